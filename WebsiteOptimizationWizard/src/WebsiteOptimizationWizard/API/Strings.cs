/*
 * Gathers the start-up and licence strings as const fields of one static class; nothing here runs,
 * and callers combine the values by concatenation or formatting. Path entries begin with a
 * backslash so they can be appended straight to a folder path. Label texts that end in ': ' expect
 * a value appended after them. The two texts with numbered placeholders must go through
 * string.Format with that many arguments.
 */
namespace WebsiteOptimizationWizard.API
{
    /// <summary>
    /// Fixed texts of the start-up and licence code: file names, the element names of the licence
    /// file (signed XML), licence type codes, and log and user texts.
    /// </summary>
    internal static class Strings
    {
        // Files (appended to AppHost.DataFolder / SharedDataFolder). The configuration is the one
        // AppHost reads.
        public const string Ban_Config = @"\config.ini";
        public const string Lic_wowlic = @"\wow.lic";
        /// <summary>
        /// Unlike the two entries above it has no leading backslash, so appending it straight to a
        /// folder path adds no separator between the folder and the name.
        /// </summary>
        public const string Lic_wowlicc = ".wow.lic.old";

        // The public key: manifest resource <assembly name>.<Lic_lic>.
        public const string Lic_Dot = ".";
        /// <summary>
        /// The resource name is built as assembly name, Lic_Dot, Lic_lic; for an assembly named
        /// MyApp that gives MyApp.PublicKey.xml, so renaming the resource file or the assembly
        /// changes the name that has to match.
        /// </summary>
        public const string Lic_lic = "PublicKey.xml";

        // Licence file: the XML-DSig signature element and the licence's elements.
        public const string Lic_SignedInfo = "Signature";
        /// <summary>
        /// Lic_SignedInfo holds the signature element's local name and this constant its namespace
        /// URI; an element matches only when both agree.
        /// </summary>
        public const string Lic_Signature = "http://www.w3.org/2000/09/xmldsig#";
        public const string Lic_App = "App";
        public const string Lic_AppType = "AppType";
        public const string Lic_Name = "Name";
        public const string Lic_Company = "Company";
        public const string Lic_Email = "Email";
        public const string Lic_Serial = "Serial";
        public const string Lic_MACAddress = "MACAddress";
        public const string Lic_Concurrent = "Concurrent";
        public const string Lic_Expire = "Expire";
        /// <summary>
        /// A custom format: MM is the month (mm would be minutes), and year, month and day are
        /// zero-padded to 4, 2 and 2 digits and joined by hyphens.
        /// </summary>
        public const string Lic_ExpireFormat = "yyyy-MM-dd";
        public const string Lic_chrs = "-";

        // Expected values and licence types.
        public const string Lic_WOW = "WebsiteOptimizationWizard";
        public const string Lic_prodSerStr = "WO";
        public const string Lic_AppType_UMAN = "UMAN";
        public const string Lic_AppType_INSTANT = "INSTANT";
        public const string Lic_AppType_UMAN_SMALL = "UMAN_SMALL";
        public const string Lic_AppType_UMAN_SRC = "UMAN_SRC";
        /// <summary>
        /// The display names follow in the same order as the four type codes above.
        /// </summary>
        public const string Lic_AppTypeDisplay_Pro = "Professional";
        public const string Lic_AppTypeDisplay_Trial = "Trial";
        public const string Lic_AppTypeDisplay_UManSmall = "Small Business";
        public const string Lic_AppTypeDisplay_UManSrc = "Source";

        // Results shown to the user (text) and their codes.
        public const string Lic_licTypeFREE = "No licence is installed.";
        /// <summary>
        /// Each user message is followed by its code; the code is a fixed upper-case token, while
        /// the message is what the user reads.
        /// </summary>
        public const string Lic_licTypeFREE_Text = "NO_LICENCE";
        public const string Lic_NoSigned = "The licence is not signed.";
        public const string Lic_NoSigned_Text = "NOT_SIGNED";
        public const string Lic_licTypeNOTVALIDMAC = "The licence is not valid on this computer.";
        public const string Lic_licTypeNOTVALIDMAC_Text = "OTHER_COMPUTER";
        public const string Lic_licTypeWRNGPRDCT = "The licence is for another product.";
        public const string Lic_licTypeWRNGPRDCT_Text = "OTHER_PRODUCT";
        public const string Lic_licTypeEXPIRED = "The licence has expired.";
        public const string Lic_licTypeEXPIRED_Text = "EXPIRED";
        /// <summary>
        /// Ends in a colon and a space so that a reason can be appended directly.
        /// </summary>
        public const string Lic_ActivationProblem = "The licence could not be checked: ";
        public const string Lic_ActivationProblem_Text = "CHECK_FAILED";

        // Log texts.
        public const string Ini_InitApp = "Initializing the application";
        public const string Lic_ActivationProblemDebug = "The licence server did not confirm the licence";
        public const string Lic_PublicKeyNotRead = "No licence file";
        public const string Lic_nosigned = "Licence without signature";
        public const string Lic_LicSoft = "Licence for another computer";
        public const string Lic_WOM = "Licence for another product";
        public const string Lic_ExpireDate = "Licence expired";
        public const string Lic_UnableOpeneFile = "Licence file not found";
        public const string Lic_FileExists = "Licence file found";
        public const string Lic_NoSignedInfo = "Licence signature missing or not for this computer";
        public const string Lic_SigFalse = "Licence signature not valid";
        public const string Lic_NoRes = "Reading the public key";
        public const string Lic_pubkeyrd = "Public key read";
        /// <summary>
        /// Composite format with one placeholder: string.Format needs at least one argument, or it
        /// throws FormatException.
        /// </summary>
        public const string Lic_noexpub = "Public key not read: {0}";
        public const string Lic_GetMac = "Reading the machine address";
        /// <summary>
        /// Two placeholders, {0} the address and {1} the interface, so it needs two format
        /// arguments.
        /// </summary>
        public const string Lic_CurrMAC = "Machine address so far: {0}, interface: {1}";
        public const string Lic_MACAdress_remstr = "Machine address not read: ";
        public const string Lic_CheckMAC = "Checking the licence's machine address";
        /// <summary>
        /// This and the labels below end in ': ' and are meant to be followed by the logged value.
        /// </summary>
        public const string Lic_TargetMAC = "Licence machine address: ";
        public const string Lic_lic_App = "Licence application: ";
        public const string Lic_License_Version = "Licence version: ";
        public const string Lic_License_Type = "Licence type: ";
        public const string Lic_License_Name = "Licence name: ";
        public const string Lic_License_Company = "Licence company: ";
        public const string Lic_License_Email = "Licence e-mail: ";
        public const string Lic_License_Serial = "Licence serial: ";
        public const string Lic_License_ID = "Licence ID: ";
        public const string Lic_License_Concurrent = "Licence concurrent users: ";
        public const string Lic_License_IsTime = "Licence expires: ";
        public const string Lic_License_TimeStr = "Licence expiry date: ";
    }
}
