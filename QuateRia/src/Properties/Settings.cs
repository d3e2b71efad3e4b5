namespace QuateRia.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;

    /// <summary>
    /// Strongly typed accessors for the application's text, bitmaps and icon. The language pack is
    /// chosen once, from the installed culture, and every property reads through it.
    /// </summary>
    [CompilerGenerated, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        /// <summary>
        /// Cached on first access and never reset, so the pack chosen then is used until the
        /// process ends.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Null unless set through Culture; ResourceManager treats a null culture as the current UI
        /// culture of the calling thread.
        /// </summary>
        private static CultureInfo replacedResourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// The first read fixes the pack; later changes to the installed culture are not seen by
        /// this process.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // Runs only while nothing is cached. Once a manager is stored, this branch is
                // skipped even if the installed culture changes.
                if (resourceMan == null)
                {
                    // The result is compared as an exact, case-sensitive string. "zh-CN" matches,
                    // but "zh-cn" or "zh" fall through to English.
                    string installedCulture = Program.GetInstalledCulture();
                    if (installedCulture == "zh-CN")
                    {
                        // The base name must equal the embedded resource's namespace-qualified
                        // name, with the underscore form (zh_CN) rather than the culture's hyphen
                        // form.
                        resourceMan = new ResourceManager("QuateRia.res.i18n.zh_CN.Resources", typeof(Resources).Assembly);
                    }
                    else if (installedCulture == "ja-JP")
                    {
                        resourceMan = new ResourceManager("QuateRia.res.i18n.ja_JP.Resources", typeof(Resources).Assembly);
                    }
                    else if (installedCulture == "de-DE")
                    {
                        resourceMan = new ResourceManager("QuateRia.res.i18n.de_DE.Resources", typeof(Resources).Assembly);
                    }
                    else
                    {
                        // Any culture not listed above ends up here, including a null or empty
                        // result, so every key used below must also exist in the en_US pack.
                        resourceMan = new ResourceManager("QuateRia.res.i18n.en_US.Resources", typeof(Resources).Assembly);
                    }
                }
                // The same instance is returned to every caller after the first read.
                return resourceMan;
            }
        }

        /// <summary>
        /// Sets the culture passed to every lookup below. It works inside the pack already chosen
        /// and does not switch the base name picked by ResourceManager.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            // Reading this does not show which pack is in use; that depends only on the installed
            // culture at first access.
            get => replacedResourceCulture;
            set => replacedResourceCulture = value;
        }

        /// <summary>
        /// Each access looks the name up again; nothing is cached here. A name missing from the
        /// chosen pack gives null, and a stored object of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal static Bitmap _1triangleK => (Bitmap)ResourceManager.GetObject("_1triangleK", replacedResourceCulture);
        internal static Bitmap _1triangleR => (Bitmap)ResourceManager.GetObject("_1triangleR", replacedResourceCulture);
        internal static Bitmap a11 => (Bitmap)ResourceManager.GetObject("a11", replacedResourceCulture);
        internal static Bitmap a22 => (Bitmap)ResourceManager.GetObject("a22", replacedResourceCulture);
        internal static Bitmap a33 => (Bitmap)ResourceManager.GetObject("a33", replacedResourceCulture);
        internal static Bitmap about => (Bitmap)ResourceManager.GetObject("about", replacedResourceCulture);
        /// <summary>
        /// Read as Icon, not Bitmap. The entry in every pack must be stored as an icon, or the cast
        /// throws.
        /// </summary>
        internal static Icon ACMPAN_2014 => (Icon)ResourceManager.GetObject("ACMPAN_2014", replacedResourceCulture);
        internal static Bitmap ACMPAN_2014_about => (Bitmap)ResourceManager.GetObject("ACMPAN_2014_about", replacedResourceCulture);
        internal static Bitmap ACMPAN_2014_about1 => (Bitmap)ResourceManager.GetObject("ACMPAN_2014_about1", replacedResourceCulture);
        /// <summary>
        /// GetString returns null when the name is absent, so callers that format or concatenate
        /// this text receive null rather than an exception.
        /// </summary>
        internal static string copyright => ResourceManager.GetString("copyright", replacedResourceCulture);
        internal static Bitmap e11 => (Bitmap)ResourceManager.GetObject("e11", replacedResourceCulture);
        internal static Bitmap e22 => (Bitmap)ResourceManager.GetObject("e22", replacedResourceCulture);
        internal static Bitmap e22atfailure => (Bitmap)ResourceManager.GetObject("e22atfailure", replacedResourceCulture);
        internal static Bitmap e33 => (Bitmap)ResourceManager.GetObject("e33", replacedResourceCulture);

        /// <summary>
        /// The quoted key must match the resource name exactly as spelled in each language pack.
        /// Renaming the property does not rename the key, and changing the key alone makes the
        /// lookup return null.
        /// </summary>
        internal static string erorrNconsMissingInMdata => ResourceManager.GetString("erorrNconsMissingInMdata", replacedResourceCulture);
        internal static string error4HarnessWeave => ResourceManager.GetString("error4HarnessWeave", replacedResourceCulture);
        internal static string error5HarnessWeave => ResourceManager.GetString("error5HarnessWeave", replacedResourceCulture);
        internal static string error5HarnessWeaveRMS => ResourceManager.GetString("error5HarnessWeaveRMS", replacedResourceCulture);
        internal static string error8HarnessWeave => ResourceManager.GetString("error8HarnessWeave", replacedResourceCulture);
        internal static string error8HarnessWeaveRMS => ResourceManager.GetString("error8HarnessWeaveRMS", replacedResourceCulture);
        /// <summary>
        /// All error texts come from the pack chosen at first access, so one process shows its
        /// errors in a single language.
        /// </summary>
        internal static string errorAbaqusNotInstalled => ResourceManager.GetString("errorAbaqusNotInstalled", replacedResourceCulture);
        internal static string errorAbqBatchFileNotFound => ResourceManager.GetString("errorAbqBatchFileNotFound", replacedResourceCulture);
        internal static string errorAngleLoadingDataPoints => ResourceManager.GetString("errorAngleLoadingDataPoints", replacedResourceCulture);
        internal static string errorBalancedWeave => ResourceManager.GetString("errorBalancedWeave", replacedResourceCulture);
        internal static string errorCommandFolderCreate => ResourceManager.GetString("errorCommandFolderCreate", replacedResourceCulture);
        internal static string errorCyclesToFailureDataPoints => ResourceManager.GetString("errorCyclesToFailureDataPoints", replacedResourceCulture);
        internal static string errorData => ResourceManager.GetString("errorData", replacedResourceCulture);
        internal static string errorDensity => ResourceManager.GetString("errorDensity", replacedResourceCulture);
        internal static string errorDifferentDataPoints => ResourceManager.GetString("errorDifferentDataPoints", replacedResourceCulture);
        internal static string errorDirCreation => ResourceManager.GetString("errorDirCreation", replacedResourceCulture);
        internal static string errorE11E22Equal => ResourceManager.GetString("errorE11E22Equal", replacedResourceCulture);
        internal static string errorElasticConstants => ResourceManager.GetString("errorElasticConstants", replacedResourceCulture);
        internal static string errorEnvironmentExists => ResourceManager.GetString("errorEnvironmentExists", replacedResourceCulture);
        internal static string errorFiberDegradationFactor => ResourceManager.GetString("errorFiberDegradationFactor", replacedResourceCulture);
        internal static string errorFiberVolFraction => ResourceManager.GetString("errorFiberVolFraction", replacedResourceCulture);
        internal static string errorFileSave => ResourceManager.GetString("errorFileSave", replacedResourceCulture);
        internal static string errorFillTowNotEqual => ResourceManager.GetString("errorFillTowNotEqual", replacedResourceCulture);
        internal static string errorFormatDataPoints => ResourceManager.GetString("errorFormatDataPoints", replacedResourceCulture);
        internal static string errorFrequencyDataPoints => ResourceManager.GetString("errorFrequencyDataPoints", replacedResourceCulture);
        internal static string errorHelpOpen => ResourceManager.GetString("errorHelpOpen", replacedResourceCulture);
        internal static string errorInputTempAbsoluteZero => ResourceManager.GetString("errorInputTempAbsoluteZero", replacedResourceCulture);
        internal static string errorInvalidMaterialXML => ResourceManager.GetString("errorInvalidMaterialXML", replacedResourceCulture);
        internal static string errorIteration => ResourceManager.GetString("errorIteration", replacedResourceCulture);
        internal static string errorKneeStrengths => ResourceManager.GetString("errorKneeStrengths", replacedResourceCulture);
        internal static string errorLaminateExists => ResourceManager.GetString("errorLaminateExists", replacedResourceCulture);
        internal static string errorLaminateThicknessPlot => ResourceManager.GetString("errorLaminateThicknessPlot", replacedResourceCulture);
        internal static string errorMaterialFileNotCreated => ResourceManager.GetString("errorMaterialFileNotCreated", replacedResourceCulture);
        internal static string errorMaterialInvalid => ResourceManager.GetString("errorMaterialInvalid", replacedResourceCulture);
        internal static string errorMaterialName => ResourceManager.GetString("errorMaterialName", replacedResourceCulture);
        internal static string errorMaterialNull => ResourceManager.GetString("errorMaterialNull", replacedResourceCulture);
        internal static string errorMatrixDegradationFactor => ResourceManager.GetString("errorMatrixDegradationFactor", replacedResourceCulture);
        internal static string errorMdataCreationFailure => ResourceManager.GetString("errorMdataCreationFailure", replacedResourceCulture);
        internal static string errorMdataErrorCheck => ResourceManager.GetString("errorMdataErrorCheck", replacedResourceCulture);
        internal static string errorMechanicalGreaterZero => ResourceManager.GetString("errorMechanicalGreaterZero", replacedResourceCulture);
        internal static string errorMinPlotPoints => ResourceManager.GetString("errorMinPlotPoints", replacedResourceCulture);
        internal static string errorNumDataPoints => ResourceManager.GetString("errorNumDataPoints", replacedResourceCulture);
        internal static string errorOdbFileFailure => ResourceManager.GetString("errorOdbFileFailure", replacedResourceCulture);
        internal static string errorOldOnsetCriteria => ResourceManager.GetString("errorOldOnsetCriteria", replacedResourceCulture);
        internal static string errorOptimizationFailure => ResourceManager.GetString("errorOptimizationFailure", replacedResourceCulture);
        internal static string errorPermissionDirCreate => ResourceManager.GetString("errorPermissionDirCreate", replacedResourceCulture);
        internal static string errorPermissionFileSave => ResourceManager.GetString("errorPermissionFileSave", replacedResourceCulture);
        internal static string errorPostProcessFailure => ResourceManager.GetString("errorPostProcessFailure", replacedResourceCulture);
        internal static string errorPreFailFailureStress => ResourceManager.GetString("errorPreFailFailureStress", replacedResourceCulture);
        internal static string errorPreFailLinear => ResourceManager.GetString("errorPreFailLinear", replacedResourceCulture);
        internal static string errorPropsGreaterZero => ResourceManager.GetString("errorPropsGreaterZero", replacedResourceCulture);
        internal static string errorPropsLessThan => ResourceManager.GetString("errorPropsLessThan", replacedResourceCulture);
        internal static string errorShearConstants => ResourceManager.GetString("errorShearConstants", replacedResourceCulture);
        internal static string errorSsNomTp => ResourceManager.GetString("errorSsNomTp", replacedResourceCulture);
        internal static string errorStressRatioDataPoints => ResourceManager.GetString("errorStressRatioDataPoints", replacedResourceCulture);
        internal static string errorStressStrainPoints => ResourceManager.GetString("errorStressStrainPoints", replacedResourceCulture);
        internal static string errorTempMissingInMdata => ResourceManager.GetString("errorTempMissingInMdata", replacedResourceCulture);
        internal static string errorThermalGreaterZero => ResourceManager.GetString("errorThermalGreaterZero", replacedResourceCulture);
        internal static string errorTowFiberVolume => ResourceManager.GetString("errorTowFiberVolume", replacedResourceCulture);
        internal static string errorTwoDiffDataPoints => ResourceManager.GetString("errorTwoDiffDataPoints", replacedResourceCulture);
        internal static string errorUltimateStrengths => ResourceManager.GetString("errorUltimateStrengths", replacedResourceCulture);
        internal static string errorUltimateStrengthsS23 => ResourceManager.GetString("errorUltimateStrengthsS23", replacedResourceCulture);
        internal static string errorUnbalancedHarness => ResourceManager.GetString("errorUnbalancedHarness", replacedResourceCulture);
        internal static string errorUnbalancedWeave => ResourceManager.GetString("errorUnbalancedWeave", replacedResourceCulture);
        internal static string errorUnexpectedPlotResults => ResourceManager.GetString("errorUnexpectedPlotResults", replacedResourceCulture);
        internal static string errorUnknownNconsInMdata => ResourceManager.GetString("errorUnknownNconsInMdata", replacedResourceCulture);
        internal static string errorUnsupportedMdata => ResourceManager.GetString("errorUnsupportedMdata", replacedResourceCulture);
        internal static string errorUpdatingXML => ResourceManager.GetString("errorUpdatingXML", replacedResourceCulture);

        internal static Bitmap g12 => (Bitmap)ResourceManager.GetObject("g12", replacedResourceCulture);
        internal static Bitmap g13 => (Bitmap)ResourceManager.GetObject("g13", replacedResourceCulture);
        internal static Bitmap g23 => (Bitmap)ResourceManager.GetObject("g23", replacedResourceCulture);
        /// <summary>
        /// Read as a string, so the help entry must be stored as text in every pack, not as a file
        /// reference.
        /// </summary>
        internal static string HMM_Help_feSafe => ResourceManager.GetString("HMM_Help_feSafe", replacedResourceCulture);
        internal static Bitmap lmtthkstreqn => (Bitmap)ResourceManager.GetObject("lmtthkstreqn", replacedResourceCulture);

        /// <summary>
        /// Message texts below follow the same rule: the key string and the resource name in every
        /// pack must match character for character.
        /// </summary>
        internal static string msgAboutLegal => ResourceManager.GetString("msgAboutLegal", replacedResourceCulture);
        internal static string msgAddText => ResourceManager.GetString("msgAddText", replacedResourceCulture);
        internal static string msgAmbient => ResourceManager.GetString("msgAmbient", replacedResourceCulture);
        internal static string msgBeta => ResourceManager.GetString("msgBeta", replacedResourceCulture);
        internal static string msgCharLargeValue => ResourceManager.GetString("msgCharLargeValue", replacedResourceCulture);
        internal static string msgCharValue => ResourceManager.GetString("msgCharValue", replacedResourceCulture);
        internal static string msgConstantsOverwrite => ResourceManager.GetString("msgConstantsOverwrite", replacedResourceCulture);
        internal static string msgConstantsOverwriteConfirmation => ResourceManager.GetString("msgConstantsOverwriteConfirmation", replacedResourceCulture);
        internal static string msgDegradationWarning => ResourceManager.GetString("msgDegradationWarning", replacedResourceCulture);
        internal static string msgDelamGCUnit => ResourceManager.GetString("msgDelamGCUnit", replacedResourceCulture);
        internal static string msgDelamStiffUnit => ResourceManager.GetString("msgDelamStiffUnit", replacedResourceCulture);
        internal static string msgDry => ResourceManager.GetString("msgDry", replacedResourceCulture);
        internal static string msgEnvironmentDeleteConfirmation => ResourceManager.GetString("msgEnvironmentDeleteConfirmation", replacedResourceCulture);
        internal static string msgError => ResourceManager.GetString("msgError", replacedResourceCulture);
        internal static string msgFiber => ResourceManager.GetString("msgFiber", replacedResourceCulture);
        internal static string msgFiberCFH => ResourceManager.GetString("msgFiberCFH", replacedResourceCulture);
        internal static string msgFiberCFI => ResourceManager.GetString("msgFiberCFI", replacedResourceCulture);
        internal static string msgFiberCFL => ResourceManager.GetString("msgFiberCFL", replacedResourceCulture);
        internal static string msgFiberGF => ResourceManager.GetString("msgFiberGF", replacedResourceCulture);
        internal static string msgFiberKF => ResourceManager.GetString("msgFiberKF", replacedResourceCulture);
        internal static string msgFileMenuCreate => ResourceManager.GetString("msgFileMenuCreate", replacedResourceCulture);
        internal static string msgFileMenuSave => ResourceManager.GetString("msgFileMenuSave", replacedResourceCulture);
        internal static string msgFileSave => ResourceManager.GetString("msgFileSave", replacedResourceCulture);
        internal static string msgFileSaved => ResourceManager.GetString("msgFileSaved", replacedResourceCulture);
        internal static string msgFullEditLamina => ResourceManager.GetString("msgFullEditLamina", replacedResourceCulture);
        internal static string msgFullEditLaminaHeader => ResourceManager.GetString("msgFullEditLaminaHeader", replacedResourceCulture);
        internal static string msgInitialSolverStatus => ResourceManager.GetString("msgInitialSolverStatus", replacedResourceCulture);
        internal static string msgIteration => ResourceManager.GetString("msgIteration", replacedResourceCulture);
        internal static string msgLamina => ResourceManager.GetString("msgLamina", replacedResourceCulture);
        internal static string msgLocationParameter => ResourceManager.GetString("msgLocationParameter", replacedResourceCulture);
        internal static string msgLowerBound => ResourceManager.GetString("msgLowerBound", replacedResourceCulture);
        internal static string msgMaterialSaveConfirmation => ResourceManager.GetString("msgMaterialSaveConfirmation", replacedResourceCulture);
        internal static string msgMaterialSaved => ResourceManager.GetString("msgMaterialSaved", replacedResourceCulture);
        internal static string msgMatrix => ResourceManager.GetString("msgMatrix", replacedResourceCulture);
        internal static string msgMatrixBMI => ResourceManager.GetString("msgMatrixBMI", replacedResourceCulture);
        internal static string msgMatrixTPP => ResourceManager.GetString("msgMatrixTPP", replacedResourceCulture);
        internal static string msgMatrixTSP => ResourceManager.GetString("msgMatrixTSP", replacedResourceCulture);
        internal static string msgMdataErrorCheck => ResourceManager.GetString("msgMdataErrorCheck", replacedResourceCulture);
        internal static string msgMdataOverwite => ResourceManager.GetString("msgMdataOverwite", replacedResourceCulture);
        internal static string msgMdataOverwiteHeader => ResourceManager.GetString("msgMdataOverwiteHeader", replacedResourceCulture);
        internal static string msgMean => ResourceManager.GetString("msgMean", replacedResourceCulture);
        internal static string msgNone => ResourceManager.GetString("msgNone", replacedResourceCulture);
        internal static string msgNormal => ResourceManager.GetString("msgNormal", replacedResourceCulture);
        internal static string msgOldMaterialFile => ResourceManager.GetString("msgOldMaterialFile", replacedResourceCulture);
        internal static string msgOldMaterialFileHeader => ResourceManager.GetString("msgOldMaterialFileHeader", replacedResourceCulture);
        internal static string msgOptimizationFinished => ResourceManager.GetString("msgOptimizationFinished", replacedResourceCulture);
        internal static string msgOptimizationReminder => ResourceManager.GetString("msgOptimizationReminder", replacedResourceCulture);
        internal static string msgOptimizationRequired => ResourceManager.GetString("msgOptimizationRequired", replacedResourceCulture);
        internal static string msgOptimizationRequiredHeader => ResourceManager.GetString("msgOptimizationRequiredHeader", replacedResourceCulture);
        internal static string msgOptimizationRequiredStatus => ResourceManager.GetString("msgOptimizationRequiredStatus", replacedResourceCulture);
        internal static string msgPlotError => ResourceManager.GetString("msgPlotError", replacedResourceCulture);
        internal static string msgPlotWarning => ResourceManager.GetString("msgPlotWarning", replacedResourceCulture);
        internal static string msgSaveAborted => ResourceManager.GetString("msgSaveAborted", replacedResourceCulture);
        internal static string msgSaveConfirmation => ResourceManager.GetString("msgSaveConfirmation", replacedResourceCulture);
        internal static string msgSaveText => ResourceManager.GetString("msgSaveText", replacedResourceCulture);
        internal static string msgShapeParameter => ResourceManager.GetString("msgShapeParameter", replacedResourceCulture);
        internal static string msgSolverStatus => ResourceManager.GetString("msgSolverStatus", replacedResourceCulture);
        internal static string msgSolverTerminate => ResourceManager.GetString("msgSolverTerminate", replacedResourceCulture);
        internal static string msgStandardDeviation => ResourceManager.GetString("msgStandardDeviation", replacedResourceCulture);
        internal static string msgStrain => ResourceManager.GetString("msgStrain", replacedResourceCulture);
        internal static string msgStress => ResourceManager.GetString("msgStress", replacedResourceCulture);
        internal static string msgThreeParameterWeibull => ResourceManager.GetString("msgThreeParameterWeibull", replacedResourceCulture);
        internal static string msgTruncatedNormal => ResourceManager.GetString("msgTruncatedNormal", replacedResourceCulture);
        internal static string msgTwoParameterWeibull => ResourceManager.GetString("msgTwoParameterWeibull", replacedResourceCulture);
        internal static string msgUniComposite => ResourceManager.GetString("msgUniComposite", replacedResourceCulture);
        internal static string msgUnknownMaterialType => ResourceManager.GetString("msgUnknownMaterialType", replacedResourceCulture);
        internal static string msgUnknownMaterialTypeValue => ResourceManager.GetString("msgUnknownMaterialTypeValue", replacedResourceCulture);
        internal static string msgUpperBound => ResourceManager.GetString("msgUpperBound", replacedResourceCulture);
        internal static string msgWeaveDamageState => ResourceManager.GetString("msgWeaveDamageState", replacedResourceCulture);
        internal static string msgWet => ResourceManager.GetString("msgWet", replacedResourceCulture);
        internal static string msgWovenComposite => ResourceManager.GetString("msgWovenComposite", replacedResourceCulture);

        /// <summary>
        /// These keys are looked up through the same culture-selected pack as the rest, so each
        /// pack needs its own copy of every entry.
        /// </summary>
        internal static string notrans_msgXmlFilter => ResourceManager.GetString("notrans_msgXmlFilter", replacedResourceCulture);
        /// <summary>
        /// Returned as stored, with no parsing here, so any list format is up to the callers.
        /// </summary>
        internal static string notrans_SupportedVersions => ResourceManager.GetString("notrans_SupportedVersions", replacedResourceCulture);
        internal static string notrans_version => ResourceManager.GetString("notrans_version", replacedResourceCulture);
        internal static string notrans_xmlBMI => ResourceManager.GetString("notrans_xmlBMI", replacedResourceCulture);
        internal static string notrans_xmlCarbonHigh => ResourceManager.GetString("notrans_xmlCarbonHigh", replacedResourceCulture);
        internal static string notrans_xmlCarbonLow => ResourceManager.GetString("notrans_xmlCarbonLow", replacedResourceCulture);
        internal static string notrans_xmlCarbonMedium => ResourceManager.GetString("notrans_xmlCarbonMedium", replacedResourceCulture);
        internal static string notrans_xmlCFRP => ResourceManager.GetString("notrans_xmlCFRP", replacedResourceCulture);
        internal static string notrans_xmlGFRP => ResourceManager.GetString("notrans_xmlGFRP", replacedResourceCulture);
        internal static string notrans_xmlKFRP => ResourceManager.GetString("notrans_xmlKFRP", replacedResourceCulture);
        internal static string notrans_xmlThermoplasticResin => ResourceManager.GetString("notrans_xmlThermoplasticResin", replacedResourceCulture);

        /// <summary>
        /// Bitmap keys in this group are case-sensitive resource names. The trailing letters are
        /// part of the name and must appear in every pack.
        /// </summary>
        internal static Bitmap s11m => (Bitmap)ResourceManager.GetObject("s11m", replacedResourceCulture);
        internal static Bitmap s11p => (Bitmap)ResourceManager.GetObject("s11p", replacedResourceCulture);
        internal static Bitmap s12 => (Bitmap)ResourceManager.GetObject("s12", replacedResourceCulture);
        internal static Bitmap s13 => (Bitmap)ResourceManager.GetObject("s13", replacedResourceCulture);
        internal static Bitmap s22m => (Bitmap)ResourceManager.GetObject("s22m", replacedResourceCulture);
        internal static Bitmap s22p => (Bitmap)ResourceManager.GetObject("s22p", replacedResourceCulture);
        internal static Bitmap s23 => (Bitmap)ResourceManager.GetObject("s23", replacedResourceCulture);
        internal static Bitmap s33m => (Bitmap)ResourceManager.GetObject("s33m", replacedResourceCulture);
        internal static Bitmap s33p => (Bitmap)ResourceManager.GetObject("s33p", replacedResourceCulture);
        internal static Bitmap transverse_strain => (Bitmap)ResourceManager.GetObject("transverse_strain", replacedResourceCulture);
        internal static Bitmap v12 => (Bitmap)ResourceManager.GetObject("v12", replacedResourceCulture);
        internal static Bitmap v13 => (Bitmap)ResourceManager.GetObject("v13", replacedResourceCulture);
        internal static Bitmap v23 => (Bitmap)ResourceManager.GetObject("v23", replacedResourceCulture);
    }

    /// <summary>
    /// Per-user settings that keep the solver version and install location between sessions.
    /// </summary>
    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so reads and writes through Default are thread-safe.
        /// Every caller shares this one instance.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Values assigned here stay in memory until Save is called on this instance; without it
        /// they are lost when the process exits.
        /// </summary>
        public static Settings Default => defaultInstance;

        /// <summary>
        /// User scope lets the value be written at run time and stored per Windows user. Until
        /// something is assigned and saved, it reads back as an empty string, not null.
        /// </summary>
        [DebuggerNonUserCode, DefaultSettingValue(""), UserScopedSetting]
        public string currentAbqVersion
        {
            // The indexer key must equal the property name, because ApplicationSettingsBase takes
            // the setting's name from the property.
            get => (string)this["currentAbqVersion"];
            set => this["currentAbqVersion"] = value;
        }

        /// <summary>
        /// Same storage rules as currentAbqVersion: per user, empty until assigned, and kept only
        /// after Save.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue(""), DebuggerNonUserCode]
        public string currentAbqLocation
        {
            // Renaming the property without changing this key makes the indexer throw, because no
            // setting of the old name would exist.
            get => (string)this["currentAbqLocation"];
            set => this["currentAbqLocation"] = value;
        }

        public Settings() { }

        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e) { }
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e) { }
    }
}
