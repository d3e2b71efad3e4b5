/*
 * Holds the resource accessor for localized strings, bitmaps and an icon, and the per-user
 * application settings. Resources builds one ResourceManager on first use, choosing among four
 * language-specific resource sets by comparing the string from Program.GetInstalledCulture()
 * against three exact culture names, and using the English set for anything else. Every resource
 * property then looks its key up in that one manager, passing the Culture value, and casts the
 * result to string, Bitmap or Icon. Settings is separate: a synchronized shared instance exposes
 * two user-scoped strings that ApplicationSettingsBase reads and writes by property name.
 */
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
    /// The GeneratedCode attribute names the strongly typed resource builder, so rerunning that
    /// tool writes a fresh class body and the culture switch inside ResourceManager would have to
    /// be put back by hand; DebuggerNonUserCode makes the debugger step over these members when
    /// Just My Code is on.
    /// </summary>
    [CompilerGenerated, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        /// <summary>
        /// Cached manager, null until the first read of ResourceManager; nothing in this class
        /// resets it, so the set chosen on that first read serves the whole process.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every lookup below; it stays null unless Culture is set, and a null
        /// culture makes ResourceManager use the thread's current UI culture when searching the
        /// chosen set.
        /// </summary>
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Hidden from IntelliSense under default editor settings, but still callable from any code
        /// in the assembly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // Lazy creation with no lock: the choice of set is made once, on whichever thread
                // first reads this property, and later calls skip the whole branch.
                if (resourceMan == null)
                {
                    // The returned string is compared exactly, so only the three literal culture
                    // names below select a non-English set.
                    string installedCulture = Program.GetInstalledCulture();
                    // Comparison is ordinal and case-sensitive: "zh-CN" selects the Chinese set,
                    // while "zh-TW", "zh-cn" or "de-AT" match nothing and fall through to English.
                    if (installedCulture == "zh-CN")
                    {
                        // The base name is the default namespace plus the folder path and file
                        // name of the embedded resource, joined by dots; if it does not match a
                        // manifest resource name in this assembly, the first lookup throws
                        // MissingManifestResourceException.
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
                        // Default branch, taken for any other value, including null, an empty
                        // string or a neutral name such as "de".
                        resourceMan = new ResourceManager("QuateRia.res.i18n.en_US.Resources", typeof(Resources).Assembly);
                    }
                }
                // From here on the same manager instance is returned, so a change in installed
                // culture after the first call has no effect until the process restarts.
                return resourceMan;
            }
        }

        /// <summary>
        /// Lets callers steer culture lookup within the already chosen set; it cannot switch to
        /// another of the four base names, because those are fixed when resourceMan is first built.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            // Each resource property reads this field on every call, so a new value applies to
            // every lookup made after it is set.
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>
        /// Each Bitmap property fetches the object stored under its own name and casts it; a
        /// missing key yields null, and an entry of another type throws InvalidCastException at
        /// this cast.
        /// </summary>
        internal static Bitmap _1triangleK => (Bitmap)ResourceManager.GetObject("_1triangleK", resourceCulture);
        internal static Bitmap _1triangleR => (Bitmap)ResourceManager.GetObject("_1triangleR", resourceCulture);
        internal static Bitmap a11 => (Bitmap)ResourceManager.GetObject("a11", resourceCulture);
        internal static Bitmap a22 => (Bitmap)ResourceManager.GetObject("a22", resourceCulture);
        internal static Bitmap a33 => (Bitmap)ResourceManager.GetObject("a33", resourceCulture);
        internal static Bitmap about => (Bitmap)ResourceManager.GetObject("about", resourceCulture);
        /// <summary>
        /// Same lookup as the bitmaps, but the stored object must be an Icon.
        /// </summary>
        internal static Icon ACMPAN_2014 => (Icon)ResourceManager.GetObject("ACMPAN_2014", resourceCulture);
        internal static Bitmap ACMPAN_2014_about => (Bitmap)ResourceManager.GetObject("ACMPAN_2014_about", resourceCulture);
        internal static Bitmap ACMPAN_2014_about1 => (Bitmap)ResourceManager.GetObject("ACMPAN_2014_about1", resourceCulture);
        /// <summary>
        /// String lookups return null when the key is absent from both the chosen set and its
        /// neutral fallback, so callers see null rather than an exception.
        /// </summary>
        internal static string copyright => ResourceManager.GetString("copyright", resourceCulture);
        internal static Bitmap e11 => (Bitmap)ResourceManager.GetObject("e11", resourceCulture);
        internal static Bitmap e22 => (Bitmap)ResourceManager.GetObject("e22", resourceCulture);
        internal static Bitmap e22atfailure => (Bitmap)ResourceManager.GetObject("e22atfailure", resourceCulture);
        internal static Bitmap e33 => (Bitmap)ResourceManager.GetObject("e33", resourceCulture);

        /// <summary>
        /// Key strings must match the entry names in the resource files exactly, including
        /// misspellings such as this one; renaming a property is harmless, but changing the quoted
        /// key breaks the lookup.
        /// </summary>
        internal static string erorrNconsMissingInMdata => ResourceManager.GetString("erorrNconsMissingInMdata", resourceCulture);
        internal static string error4HarnessWeave => ResourceManager.GetString("error4HarnessWeave", resourceCulture);
        internal static string error5HarnessWeave => ResourceManager.GetString("error5HarnessWeave", resourceCulture);
        internal static string error5HarnessWeaveRMS => ResourceManager.GetString("error5HarnessWeaveRMS", resourceCulture);
        internal static string error8HarnessWeave => ResourceManager.GetString("error8HarnessWeave", resourceCulture);
        internal static string error8HarnessWeaveRMS => ResourceManager.GetString("error8HarnessWeaveRMS", resourceCulture);
        internal static string errorAbaqusNotInstalled => ResourceManager.GetString("errorAbaqusNotInstalled", resourceCulture);
        internal static string errorAbqBatchFileNotFound => ResourceManager.GetString("errorAbqBatchFileNotFound", resourceCulture);
        internal static string errorAngleLoadingDataPoints => ResourceManager.GetString("errorAngleLoadingDataPoints", resourceCulture);
        internal static string errorBalancedWeave => ResourceManager.GetString("errorBalancedWeave", resourceCulture);
        internal static string errorCommandFolderCreate => ResourceManager.GetString("errorCommandFolderCreate", resourceCulture);
        internal static string errorCyclesToFailureDataPoints => ResourceManager.GetString("errorCyclesToFailureDataPoints", resourceCulture);
        internal static string errorData => ResourceManager.GetString("errorData", resourceCulture);
        internal static string errorDensity => ResourceManager.GetString("errorDensity", resourceCulture);
        internal static string errorDifferentDataPoints => ResourceManager.GetString("errorDifferentDataPoints", resourceCulture);
        internal static string errorDirCreation => ResourceManager.GetString("errorDirCreation", resourceCulture);
        internal static string errorE11E22Equal => ResourceManager.GetString("errorE11E22Equal", resourceCulture);
        internal static string errorElasticConstants => ResourceManager.GetString("errorElasticConstants", resourceCulture);
        internal static string errorEnvironmentExists => ResourceManager.GetString("errorEnvironmentExists", resourceCulture);
        internal static string errorFiberDegradationFactor => ResourceManager.GetString("errorFiberDegradationFactor", resourceCulture);
        internal static string errorFiberVolFraction => ResourceManager.GetString("errorFiberVolFraction", resourceCulture);
        internal static string errorFileSave => ResourceManager.GetString("errorFileSave", resourceCulture);
        internal static string errorFillTowNotEqual => ResourceManager.GetString("errorFillTowNotEqual", resourceCulture);
        internal static string errorFormatDataPoints => ResourceManager.GetString("errorFormatDataPoints", resourceCulture);
        internal static string errorFrequencyDataPoints => ResourceManager.GetString("errorFrequencyDataPoints", resourceCulture);
        internal static string errorHelpOpen => ResourceManager.GetString("errorHelpOpen", resourceCulture);
        internal static string errorInputTempAbsoluteZero => ResourceManager.GetString("errorInputTempAbsoluteZero", resourceCulture);
        internal static string errorInvalidMaterialXML => ResourceManager.GetString("errorInvalidMaterialXML", resourceCulture);
        internal static string errorIteration => ResourceManager.GetString("errorIteration", resourceCulture);
        internal static string errorKneeStrengths => ResourceManager.GetString("errorKneeStrengths", resourceCulture);
        internal static string errorLaminateExists => ResourceManager.GetString("errorLaminateExists", resourceCulture);
        internal static string errorLaminateThicknessPlot => ResourceManager.GetString("errorLaminateThicknessPlot", resourceCulture);
        internal static string errorMaterialFileNotCreated => ResourceManager.GetString("errorMaterialFileNotCreated", resourceCulture);
        internal static string errorMaterialInvalid => ResourceManager.GetString("errorMaterialInvalid", resourceCulture);
        internal static string errorMaterialName => ResourceManager.GetString("errorMaterialName", resourceCulture);
        internal static string errorMaterialNull => ResourceManager.GetString("errorMaterialNull", resourceCulture);
        internal static string errorMatrixDegradationFactor => ResourceManager.GetString("errorMatrixDegradationFactor", resourceCulture);
        internal static string errorMdataCreationFailure => ResourceManager.GetString("errorMdataCreationFailure", resourceCulture);
        internal static string errorMdataErrorCheck => ResourceManager.GetString("errorMdataErrorCheck", resourceCulture);
        internal static string errorMechanicalGreaterZero => ResourceManager.GetString("errorMechanicalGreaterZero", resourceCulture);
        internal static string errorMinPlotPoints => ResourceManager.GetString("errorMinPlotPoints", resourceCulture);
        internal static string errorNumDataPoints => ResourceManager.GetString("errorNumDataPoints", resourceCulture);
        internal static string errorOdbFileFailure => ResourceManager.GetString("errorOdbFileFailure", resourceCulture);
        internal static string errorOldOnsetCriteria => ResourceManager.GetString("errorOldOnsetCriteria", resourceCulture);
        internal static string errorOptimizationFailure => ResourceManager.GetString("errorOptimizationFailure", resourceCulture);
        internal static string errorPermissionDirCreate => ResourceManager.GetString("errorPermissionDirCreate", resourceCulture);
        internal static string errorPermissionFileSave => ResourceManager.GetString("errorPermissionFileSave", resourceCulture);
        internal static string errorPostProcessFailure => ResourceManager.GetString("errorPostProcessFailure", resourceCulture);
        internal static string errorPreFailFailureStress => ResourceManager.GetString("errorPreFailFailureStress", resourceCulture);
        internal static string errorPreFailLinear => ResourceManager.GetString("errorPreFailLinear", resourceCulture);
        internal static string errorPropsGreaterZero => ResourceManager.GetString("errorPropsGreaterZero", resourceCulture);
        internal static string errorPropsLessThan => ResourceManager.GetString("errorPropsLessThan", resourceCulture);
        internal static string errorShearConstants => ResourceManager.GetString("errorShearConstants", resourceCulture);
        internal static string errorSsNomTp => ResourceManager.GetString("errorSsNomTp", resourceCulture);
        internal static string errorStressRatioDataPoints => ResourceManager.GetString("errorStressRatioDataPoints", resourceCulture);
        internal static string errorStressStrainPoints => ResourceManager.GetString("errorStressStrainPoints", resourceCulture);
        internal static string errorTempMissingInMdata => ResourceManager.GetString("errorTempMissingInMdata", resourceCulture);
        internal static string errorThermalGreaterZero => ResourceManager.GetString("errorThermalGreaterZero", resourceCulture);
        internal static string errorTowFiberVolume => ResourceManager.GetString("errorTowFiberVolume", resourceCulture);
        internal static string errorTwoDiffDataPoints => ResourceManager.GetString("errorTwoDiffDataPoints", resourceCulture);
        internal static string errorUltimateStrengths => ResourceManager.GetString("errorUltimateStrengths", resourceCulture);
        internal static string errorUltimateStrengthsS23 => ResourceManager.GetString("errorUltimateStrengthsS23", resourceCulture);
        internal static string errorUnbalancedHarness => ResourceManager.GetString("errorUnbalancedHarness", resourceCulture);
        internal static string errorUnbalancedWeave => ResourceManager.GetString("errorUnbalancedWeave", resourceCulture);
        internal static string errorUnexpectedPlotResults => ResourceManager.GetString("errorUnexpectedPlotResults", resourceCulture);
        internal static string errorUnknownNconsInMdata => ResourceManager.GetString("errorUnknownNconsInMdata", resourceCulture);
        internal static string errorUnsupportedMdata => ResourceManager.GetString("errorUnsupportedMdata", resourceCulture);
        internal static string errorUpdatingXML => ResourceManager.GetString("errorUpdatingXML", resourceCulture);

        /// <summary>
        /// Further bitmap entries, fetched and cast in the same way as those above.
        /// </summary>
        internal static Bitmap g12 => (Bitmap)ResourceManager.GetObject("g12", resourceCulture);
        internal static Bitmap g13 => (Bitmap)ResourceManager.GetObject("g13", resourceCulture);
        internal static Bitmap g23 => (Bitmap)ResourceManager.GetObject("g23", resourceCulture);
        /// <summary>
        /// A string entry fetched through the same language-specific manager, so each of the four
        /// sets needs its own copy of this key.
        /// </summary>
        internal static string HMM_Help_feSafe => ResourceManager.GetString("HMM_Help_feSafe", resourceCulture);
        internal static Bitmap lmtthkstreqn => (Bitmap)ResourceManager.GetObject("lmtthkstreqn", resourceCulture);

        /// <summary>
        /// Message strings used for dialogs, labels and status text; each is read fresh from the
        /// manager on every access, so nothing here caches a translated value.
        /// </summary>
        internal static string msgAboutLegal => ResourceManager.GetString("msgAboutLegal", resourceCulture);
        internal static string msgAddText => ResourceManager.GetString("msgAddText", resourceCulture);
        internal static string msgAmbient => ResourceManager.GetString("msgAmbient", resourceCulture);
        internal static string msgBeta => ResourceManager.GetString("msgBeta", resourceCulture);
        internal static string msgCharLargeValue => ResourceManager.GetString("msgCharLargeValue", resourceCulture);
        internal static string msgCharValue => ResourceManager.GetString("msgCharValue", resourceCulture);
        internal static string msgConstantsOverwrite => ResourceManager.GetString("msgConstantsOverwrite", resourceCulture);
        internal static string msgConstantsOverwriteConfirmation => ResourceManager.GetString("msgConstantsOverwriteConfirmation", resourceCulture);
        internal static string msgDegradationWarning => ResourceManager.GetString("msgDegradationWarning", resourceCulture);
        internal static string msgDelamGCUnit => ResourceManager.GetString("msgDelamGCUnit", resourceCulture);
        internal static string msgDelamStiffUnit => ResourceManager.GetString("msgDelamStiffUnit", resourceCulture);
        internal static string msgDry => ResourceManager.GetString("msgDry", resourceCulture);
        internal static string msgEnvironmentDeleteConfirmation => ResourceManager.GetString("msgEnvironmentDeleteConfirmation", resourceCulture);
        internal static string msgError => ResourceManager.GetString("msgError", resourceCulture);
        internal static string msgFiber => ResourceManager.GetString("msgFiber", resourceCulture);
        internal static string msgFiberCFH => ResourceManager.GetString("msgFiberCFH", resourceCulture);
        internal static string msgFiberCFI => ResourceManager.GetString("msgFiberCFI", resourceCulture);
        internal static string msgFiberCFL => ResourceManager.GetString("msgFiberCFL", resourceCulture);
        internal static string msgFiberGF => ResourceManager.GetString("msgFiberGF", resourceCulture);
        internal static string msgFiberKF => ResourceManager.GetString("msgFiberKF", resourceCulture);
        internal static string msgFileMenuCreate => ResourceManager.GetString("msgFileMenuCreate", resourceCulture);
        internal static string msgFileMenuSave => ResourceManager.GetString("msgFileMenuSave", resourceCulture);
        internal static string msgFileSave => ResourceManager.GetString("msgFileSave", resourceCulture);
        internal static string msgFileSaved => ResourceManager.GetString("msgFileSaved", resourceCulture);
        internal static string msgFullEditLamina => ResourceManager.GetString("msgFullEditLamina", resourceCulture);
        internal static string msgFullEditLaminaHeader => ResourceManager.GetString("msgFullEditLaminaHeader", resourceCulture);
        internal static string msgInitialSolverStatus => ResourceManager.GetString("msgInitialSolverStatus", resourceCulture);
        internal static string msgIteration => ResourceManager.GetString("msgIteration", resourceCulture);
        internal static string msgLamina => ResourceManager.GetString("msgLamina", resourceCulture);
        internal static string msgLocationParameter => ResourceManager.GetString("msgLocationParameter", resourceCulture);
        internal static string msgLowerBound => ResourceManager.GetString("msgLowerBound", resourceCulture);
        internal static string msgMaterialSaveConfirmation => ResourceManager.GetString("msgMaterialSaveConfirmation", resourceCulture);
        internal static string msgMaterialSaved => ResourceManager.GetString("msgMaterialSaved", resourceCulture);
        internal static string msgMatrix => ResourceManager.GetString("msgMatrix", resourceCulture);
        internal static string msgMatrixBMI => ResourceManager.GetString("msgMatrixBMI", resourceCulture);
        internal static string msgMatrixTPP => ResourceManager.GetString("msgMatrixTPP", resourceCulture);
        internal static string msgMatrixTSP => ResourceManager.GetString("msgMatrixTSP", resourceCulture);
        internal static string msgMdataErrorCheck => ResourceManager.GetString("msgMdataErrorCheck", resourceCulture);
        /// <summary>
        /// The key keeps the spelling found in the resource file; correcting it here alone would
        /// make the property return null.
        /// </summary>
        internal static string msgMdataOverwite => ResourceManager.GetString("msgMdataOverwite", resourceCulture);
        internal static string msgMdataOverwiteHeader => ResourceManager.GetString("msgMdataOverwiteHeader", resourceCulture);
        internal static string msgMean => ResourceManager.GetString("msgMean", resourceCulture);
        internal static string msgNone => ResourceManager.GetString("msgNone", resourceCulture);
        internal static string msgNormal => ResourceManager.GetString("msgNormal", resourceCulture);
        internal static string msgOldMaterialFile => ResourceManager.GetString("msgOldMaterialFile", resourceCulture);
        internal static string msgOldMaterialFileHeader => ResourceManager.GetString("msgOldMaterialFileHeader", resourceCulture);
        internal static string msgOptimizationFinished => ResourceManager.GetString("msgOptimizationFinished", resourceCulture);
        internal static string msgOptimizationReminder => ResourceManager.GetString("msgOptimizationReminder", resourceCulture);
        internal static string msgOptimizationRequired => ResourceManager.GetString("msgOptimizationRequired", resourceCulture);
        internal static string msgOptimizationRequiredHeader => ResourceManager.GetString("msgOptimizationRequiredHeader", resourceCulture);
        internal static string msgOptimizationRequiredStatus => ResourceManager.GetString("msgOptimizationRequiredStatus", resourceCulture);
        internal static string msgPlotError => ResourceManager.GetString("msgPlotError", resourceCulture);
        internal static string msgPlotWarning => ResourceManager.GetString("msgPlotWarning", resourceCulture);
        internal static string msgSaveAborted => ResourceManager.GetString("msgSaveAborted", resourceCulture);
        internal static string msgSaveConfirmation => ResourceManager.GetString("msgSaveConfirmation", resourceCulture);
        internal static string msgSaveText => ResourceManager.GetString("msgSaveText", resourceCulture);
        internal static string msgShapeParameter => ResourceManager.GetString("msgShapeParameter", resourceCulture);
        internal static string msgSolverStatus => ResourceManager.GetString("msgSolverStatus", resourceCulture);
        internal static string msgSolverTerminate => ResourceManager.GetString("msgSolverTerminate", resourceCulture);
        internal static string msgStandardDeviation => ResourceManager.GetString("msgStandardDeviation", resourceCulture);
        internal static string msgStrain => ResourceManager.GetString("msgStrain", resourceCulture);
        internal static string msgStress => ResourceManager.GetString("msgStress", resourceCulture);
        internal static string msgThreeParameterWeibull => ResourceManager.GetString("msgThreeParameterWeibull", resourceCulture);
        internal static string msgTruncatedNormal => ResourceManager.GetString("msgTruncatedNormal", resourceCulture);
        internal static string msgTwoParameterWeibull => ResourceManager.GetString("msgTwoParameterWeibull", resourceCulture);
        internal static string msgUniComposite => ResourceManager.GetString("msgUniComposite", resourceCulture);
        internal static string msgUnknownMaterialType => ResourceManager.GetString("msgUnknownMaterialType", resourceCulture);
        internal static string msgUnknownMaterialTypeValue => ResourceManager.GetString("msgUnknownMaterialTypeValue", resourceCulture);
        internal static string msgUpperBound => ResourceManager.GetString("msgUpperBound", resourceCulture);
        internal static string msgWeaveDamageState => ResourceManager.GetString("msgWeaveDamageState", resourceCulture);
        internal static string msgWet => ResourceManager.GetString("msgWet", resourceCulture);
        internal static string msgWovenComposite => ResourceManager.GetString("msgWovenComposite", resourceCulture);

        /// <summary>
        /// Entries with this prefix still go through the culture-chosen manager, so every one of
        /// the four resource sets has to define them, or GetString returns null in that language.
        /// </summary>
        internal static string notrans_msgXmlFilter => ResourceManager.GetString("notrans_msgXmlFilter", resourceCulture);
        internal static string notrans_SupportedVersions => ResourceManager.GetString("notrans_SupportedVersions", resourceCulture);
        internal static string notrans_version => ResourceManager.GetString("notrans_version", resourceCulture);
        internal static string notrans_xmlBMI => ResourceManager.GetString("notrans_xmlBMI", resourceCulture);
        internal static string notrans_xmlCarbonHigh => ResourceManager.GetString("notrans_xmlCarbonHigh", resourceCulture);
        internal static string notrans_xmlCarbonLow => ResourceManager.GetString("notrans_xmlCarbonLow", resourceCulture);
        internal static string notrans_xmlCarbonMedium => ResourceManager.GetString("notrans_xmlCarbonMedium", resourceCulture);
        internal static string notrans_xmlCFRP => ResourceManager.GetString("notrans_xmlCFRP", resourceCulture);
        internal static string notrans_xmlGFRP => ResourceManager.GetString("notrans_xmlGFRP", resourceCulture);
        internal static string notrans_xmlKFRP => ResourceManager.GetString("notrans_xmlKFRP", resourceCulture);
        internal static string notrans_xmlThermoplasticResin => ResourceManager.GetString("notrans_xmlThermoplasticResin", resourceCulture);

        /// <summary>
        /// Last group of bitmap entries, looked up by exact name and cast to Bitmap like the
        /// others.
        /// </summary>
        internal static Bitmap s11m => (Bitmap)ResourceManager.GetObject("s11m", resourceCulture);
        internal static Bitmap s11p => (Bitmap)ResourceManager.GetObject("s11p", resourceCulture);
        internal static Bitmap s12 => (Bitmap)ResourceManager.GetObject("s12", resourceCulture);
        internal static Bitmap s13 => (Bitmap)ResourceManager.GetObject("s13", resourceCulture);
        internal static Bitmap s22m => (Bitmap)ResourceManager.GetObject("s22m", resourceCulture);
        internal static Bitmap s22p => (Bitmap)ResourceManager.GetObject("s22p", resourceCulture);
        internal static Bitmap s23 => (Bitmap)ResourceManager.GetObject("s23", resourceCulture);
        internal static Bitmap s33m => (Bitmap)ResourceManager.GetObject("s33m", resourceCulture);
        internal static Bitmap s33p => (Bitmap)ResourceManager.GetObject("s33p", resourceCulture);
        internal static Bitmap transverse_strain => (Bitmap)ResourceManager.GetObject("transverse_strain", resourceCulture);
        internal static Bitmap v12 => (Bitmap)ResourceManager.GetObject("v12", resourceCulture);
        internal static Bitmap v13 => (Bitmap)ResourceManager.GetObject("v13", resourceCulture);
        internal static Bitmap v23 => (Bitmap)ResourceManager.GetObject("v23", resourceCulture);
    }

    /// <summary>
    /// Generated by the settings designer; the property names below are the setting names that
    /// ApplicationSettingsBase stores, so renaming a property renames the stored setting.
    /// </summary>
    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Built once when the class is first used and wrapped by Synchronized, so reads and writes
        /// through this instance are serialized across threads.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Shared entry point; code that constructs its own Settings gets a separate,
        /// unsynchronized instance instead.
        /// </summary>
        public static Settings Default => defaultInstance;

        /// <summary>
        /// UserScopedSetting makes the value per-user and writable at run time; DefaultSettingValue
        /// supplies the value returned while nothing has been stored for the current user.
        /// </summary>
        [DebuggerNonUserCode, DefaultSettingValue(""), UserScopedSetting]
        public string currentAbqVersion
        {
            // The indexer key must equal the property name, because ApplicationSettingsBase
            // registers settings by reflecting over these properties; the cast assumes the stored
            // value is a string.
            get => (string)this["currentAbqVersion"];
            // Assignment raises SettingChanging, then updates the in-memory value; it reaches the
            // user's configuration file only when Save is called on this instance.
            set => this["currentAbqVersion"] = value;
        }

        /// <summary>
        /// Second per-user string, stored and defaulted the same way as currentAbqVersion.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue(""), DebuggerNonUserCode]
        public string currentAbqLocation
        {
            // Read through the indexer under the property's own name and cast to string, as with
            // the version setting.
            get => (string)this["currentAbqLocation"];
            // Like the version setter, this changes only the in-memory value until Save is called.
            set => this["currentAbqLocation"] = value;
        }

        public Settings() { }

        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e) { }
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e) { }
    }
}
