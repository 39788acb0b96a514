/*
 * Holds the current license's details as process-wide static state. License.CheckLicence fills it
 * while validating the file, and Initialization.LicCheck reads Serial and Id for the online check
 * and updates Licencestatus. Values persist until overwritten, so fields from an earlier check
 * remain after a later check fails early. The shown code sets Licencestatus only to 1 or 0.
 */
using System;

namespace WebsiteOptimizationWizard.Security
{
    public static class RegisterToken
    {
        #region Private Fields

        private static string app, appver, apptype, apptypedisplay, name, company, email, serial, id;
        /// <summary>
        /// concurrent is 0 until CheckLicence reads a license, which replaces a 0 value with 1.
        /// </summary>
        private static int concurrent, licencestatus;

        /// <summary>
        /// The field names are swapped relative to the properties below: ExpireDate reads and
        /// writes expires, and Expires reads and writes expire.
        /// </summary>
        private static DateTime expires;
        private static bool expire;

        #endregion

        #region P U B L I C _ P R O P E R T I E S

        public static string App
        {
            get => app;
            set => app = value;
        }

        public static string Appver
        {
            get => appver;
            set => appver = value;
        }

        public static string AppType
        {
            get => apptype;
            set => apptype = value;
        }

        public static string ApptypeDisplay
        {
            get => apptypedisplay;
            set => apptypedisplay = value;
        }

        public static string Name
        {
            get => name;
            set => name = value;
        }

        public static string Company
        {
            get => company;
            set => company = value;
        }

        public static string Email
        {
            get => email;
            set => email = value;
        }

        public static string Serial
        {
            get => serial;
            set => serial = value;
        }

        public static string Id
        {
            get => id;
            set => id = value;
        }

        public static int Licencestatus
        {
            get => licencestatus;
            set => licencestatus = value;
        }

        public static DateTime ExpireDate
        {
            get => expires;
            set => expires = value;
        }
        public static bool Expires
        {
            get => expire;
            set => expire = value;
        }
        public static int Concurrent
        {
            get => concurrent;
            set => concurrent = value;
        }
        #endregion

    }
}
