namespace MCT_Melmedex.Properties
{
    using System;

    /// <summary>
    /// Strongly typed access to the strings in Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MCT_Melmedex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Looks up a localized string similar to CFRP.
        /// </summary>
        internal static string cfrp
        {
            get { return ResourceManager.GetString("cfrp", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Cannot read {0}..
        /// </summary>
        internal static string errorDoubleConversion
        {
            get { return ResourceManager.GetString("errorDoubleConversion", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Unsupported material file version:.
        /// </summary>
        internal static string errorInvalidVersion
        {
            get { return ResourceManager.GetString("errorInvalidVersion", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Error in material file {0}..
        /// </summary>
        internal static string errorMaterialFile
        {
            get { return ResourceManager.GetString("errorMaterialFile", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to {0}The attribute {1} of element {2} is missing..
        /// </summary>
        internal static string errorMissingAttribute
        {
            get { return ResourceManager.GetString("errorMissingAttribute", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to {0}The element {1} is missing in {2}..
        /// </summary>
        internal static string errorMissingElement
        {
            get { return ResourceManager.GetString("errorMissingElement", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Give the path of an existing material file..
        /// </summary>
        internal static string errorValidPath
        {
            get { return ResourceManager.GetString("errorValidPath", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to The file {0} could not be read as XML..
        /// </summary>
        internal static string errorXml
        {
            get { return ResourceManager.GetString("errorXml", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to {0}No {1} element found..
        /// </summary>
        internal static string errorXmlElement
        {
            get { return ResourceManager.GetString("errorXmlElement", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to GFRP.
        /// </summary>
        internal static string gfrp
        {
            get { return ResourceManager.GetString("gfrp", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to KFRP.
        /// </summary>
        internal static string kfrp
        {
            get { return ResourceManager.GetString("kfrp", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to ambient.
        /// </summary>
        internal static string msgAmbient
        {
            get { return ResourceManager.GetString("msgAmbient", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to dry.
        /// </summary>
        internal static string msgDry
        {
            get { return ResourceManager.GetString("msgDry", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Carbon fiber, high modulus.
        /// </summary>
        internal static string msgFiberCFH
        {
            get { return ResourceManager.GetString("msgFiberCFH", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Carbon fiber, intermediate modulus.
        /// </summary>
        internal static string msgFiberCFI
        {
            get { return ResourceManager.GetString("msgFiberCFI", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Carbon fiber, low modulus.
        /// </summary>
        internal static string msgFiberCFL
        {
            get { return ResourceManager.GetString("msgFiberCFL", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Glass fiber.
        /// </summary>
        internal static string msgFiberGF
        {
            get { return ResourceManager.GetString("msgFiberGF", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Kevlar fiber.
        /// </summary>
        internal static string msgFiberKF
        {
            get { return ResourceManager.GetString("msgFiberKF", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Fiber volume fraction:.
        /// </summary>
        internal static string msgFiberVolumeFraction
        {
            get { return ResourceManager.GetString("msgFiberVolumeFraction", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to {0}-harness satin weave.
        /// </summary>
        internal static string msgHarnessSatin
        {
            get { return ResourceManager.GetString("msgHarnessSatin", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Reference temperature:.
        /// </summary>
        internal static string msgMaterialConstantTemp
        {
            get { return ResourceManager.GetString("msgMaterialConstantTemp", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Material type:.
        /// </summary>
        internal static string msgMaterialConstantType
        {
            get { return ResourceManager.GetString("msgMaterialConstantType", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to BMI.
        /// </summary>
        internal static string msgMatrixBMI
        {
            get { return ResourceManager.GetString("msgMatrixBMI", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Thermoplastic polymer.
        /// </summary>
        internal static string msgMatrixTPP
        {
            get { return ResourceManager.GetString("msgMatrixTPP", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Thermoset polymer.
        /// </summary>
        internal static string msgMatrixTSP
        {
            get { return ResourceManager.GetString("msgMatrixTSP", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to plain weave.
        /// </summary>
        internal static string msgPlainWeave
        {
            get { return ResourceManager.GetString("msgPlainWeave", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to unidirectional.
        /// </summary>
        internal static string msgUnidirectional
        {
            get { return ResourceManager.GetString("msgUnidirectional", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string msgUnknown
        {
            get { return ResourceManager.GetString("msgUnknown", resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to wet.
        /// </summary>
        internal static string msgWet
        {
            get { return ResourceManager.GetString("msgWet", resourceCulture); }
        }
    }
}
