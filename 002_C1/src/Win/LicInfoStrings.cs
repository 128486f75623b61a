/*
 * Holds string constants for licensing and product links: license key markers, host configuration
 * file names, registry names, web link addresses, and identifiers alongside studio display names.
 * Every member is a compile-time constant, so the class carries no state.
 */
namespace C1.Win
{
    internal class LicInfoStrings
    {
        internal const string EvalLicenseKey = "eval";
        internal const string InternalLicenseKey = "int";
        internal const string InternalCompanyName = "Sample Vendor Corp";
        internal const string InternalCustomerName = "(unknown)";
        /// <summary>
        /// These hold bare file names of host application configuration files, with no directory
        /// part.
        /// </summary>
        internal const string DevEnvCfgFileName = "devenv.exe.config";
        internal const string WebMatrixCfgFileName = "webmatrix.exe.config";
        internal const string BdsCfgFileName = "bds.exe.config";
        internal const string EnterpriseGUID = "724E8A91-AF12-4a3b-9AEB-EF89612E692E";
        internal const string EntLicRegValueName = "1";
        internal const string ProductSupportSuffix = "?subject=";
        internal const string LicenseRegKey = "Licenses";
        /// <summary>
        /// Every link constant begins with urlRoot's value, and urlPurchase and urlWebStore hold
        /// the same address.
        /// </summary>
        internal const string urlRoot = "http://www.vendor.example/";
        internal const string urlHome = "http://www.vendor.example/default.aspx";
        internal const string urlUpdates = "http://www.vendor.example/downloads";
        internal const string urlNewsgroup = "http://www.vendor.example/forums";
        internal const string urlWebStore = "http://www.vendor.example/store";
        internal const string urlResellers = "http://www.vendor.example/resellers";
        internal const string urlContactUs = "http://www.vendor.example/ContactUs";
        internal const string urlSupportOptions = "http://www.vendor.example/Support";
        internal const string urlRegister = "http://www.vendor.example/register";
        internal const string urlPurchase = "http://www.vendor.example/store";
        internal const string urlEULA = "http://www.vendor.example/EULA";
        internal const string urlSubmitIncident = "http://www.vendor.example/SubmitIncident";
        /// <summary>
        /// These three identifiers match the three name strings below only by their order; nothing
        /// in this class links them.
        /// </summary>
        internal const string dotNET_StudioGUID = "21B11D57-9478-420e-A2B2-4C6AAEF98E46";
        internal const string ASPdotNET_StudioGUID = "08F7D405-7096-4b5f-A288-F749B8C83E6A";
        internal const string Mobile_StudioGUID = "5C114645-719C-4545-891F-1DE9152952A4";
        internal const string StudioNameFindWhat = ".NET";
        internal const string ASPStudioName = "ASP.NET";
        internal const string MobileStudioName = "Mobile Devices";
        internal const string LicKeyTrigger = "\u0004\u0002";

        /// <summary>
        /// Instances carry nothing, since every member is const and is reached through the type
        /// itself.
        /// </summary>
        public LicInfoStrings()
        {
        }
    }
}
