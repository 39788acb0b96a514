/*
 * Validates a signed XML license file and loads its fields into the static RegisterToken.
 * CheckLicence reads an RSA public key embedded as an assembly resource and verifies the file's
 * XML signature, including that the signature covers the whole document. It then matches a hashed
 * MAC address in the license against this machine's adapters before reading the owner, serial,
 * concurrency and expiry. It returns an integer code from 0 to 6, which Initialization.LicCheck
 * turns into user-facing text. Separate helpers report the first active adapter's MAC address,
 * compute lowercase hex MD5 hashes, and deactivate the license online by renaming the file.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

// ReSharper disable once CheckNamespace
namespace WebsiteOptimizationWizard.Security
{
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;
    using System.Windows.Forms;

    using NLog;

    using WebsiteOptimizationWizard.API;

    public class License
    {
        /// <summary>
        /// The first failing check decides the code, and 0 means every check passed. RegisterToken
        /// fields are written as the checks proceed, so on 4 or 5 they already hold the license's
        /// data. Exceptions from loading the XML, reading a missing required element or parsing the
        /// date are not caught here and reach LicCheck's catch.
        /// </summary>
        public static int CheckLicence(string inAppPath)
        {
            string pubKey = ReadPubKeyFromResource();

            string xmlKey = pubKey;
            // FromXmlString replaces this key with whatever key the XML describes, so the size
            // given here does not decide the key used.
            RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(1024);

            rsaKey.FromXmlString(xmlKey);
            XmlDocument lic = new XmlDocument();

            if (!File.Exists(inAppPath))
            {
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_UnableOpeneFile);
                return 1;
            }

            AppHost.WriteLog(LogLevel.Debug, Strings.Lic_FileExists);
            lic.Load(inAppPath);

            SignedXml signedXml = new SignedXml(lic);

            XmlNode nodeList;

            try
            {
                // With no matching element the indexer yields null and LoadXml throws, so a file
                // with a missing or malformed signature element returns 2.
                nodeList = lic.GetElementsByTagName(Strings.Lic_SignedInfo, Strings.Lic_Signature)[0];

                signedXml.LoadXml((XmlElement)nodeList);
            }
            catch
            {
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_NoSignedInfo);
                return 2;
            }
            // The license has NOT been signed if the CheckSignature method returns false.
            if (!signedXml.CheckSignature(rsaKey) || !SignatureCoversDocument(signedXml, lic))
            {
                // CheckSignature verifies only the content the signature references, so
                // SignatureCoversDocument also requires a reference to the whole document or its
                // root element.
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_SigFalse);
                return 6;
            }

            // Check mac-address
            if (CheckForSoftLicense(lic))
            {
                // Required elements are read with SelectSingleNode(...).InnerText. A missing
                // element gives null, and the InnerText access then throws out of this method.
                RegisterToken.App = lic.DocumentElement.SelectSingleNode(Strings.Lic_App).InnerText;
                RegisterToken.AppType = lic.DocumentElement.SelectSingleNode(Strings.Lic_AppType).InnerText;
                // An AppType that matches none of the four values leaves ApptypeDisplay unchanged.
                if (RegisterToken.AppType == Strings.Lic_AppType_UMAN)
                {
                    RegisterToken.ApptypeDisplay = Strings.Lic_AppTypeDisplay_Pro;
                }
                else if (RegisterToken.AppType == Strings.Lic_AppType_INSTANT)
                {
                    RegisterToken.ApptypeDisplay = Strings.Lic_AppTypeDisplay_Trial;
                }
                else if (RegisterToken.AppType == Strings.Lic_AppType_UMAN_SMALL)
                {
                    RegisterToken.ApptypeDisplay = Strings.Lic_AppTypeDisplay_UManSmall;
                }
                else if (RegisterToken.AppType == Strings.Lic_AppType_UMAN_SRC)
                {
                    RegisterToken.ApptypeDisplay = Strings.Lic_AppTypeDisplay_UManSrc;
                }

                RegisterToken.Name = lic.DocumentElement.SelectSingleNode(Strings.Lic_Name).InnerText;
                RegisterToken.Company = lic.DocumentElement.SelectSingleNode(Strings.Lic_Company).InnerText;
                RegisterToken.Email = lic.DocumentElement.SelectSingleNode(Strings.Lic_Email).InnerText;
                RegisterToken.Serial = lic.DocumentElement.SelectSingleNode(Strings.Lic_Serial).InnerText;
                RegisterToken.Id = lic.DocumentElement.SelectSingleNode(Strings.Lic_MACAddress).InnerText;

                string concurrent;
                try
                {
                    // Concurrent is optional. A missing element, an empty value or a non-number
                    // all give 1, and an explicit 0 is raised to 1. Example: "5" gives 5, "0"
                    // gives 1, and "x" makes Convert.ToInt32 throw, which the catch turns into 1.
                    concurrent = lic.DocumentElement.SelectSingleNode(Strings.Lic_Concurrent).InnerText;
                    if (concurrent != string.Empty)
                    {
                        int myVar = Convert.ToInt32(concurrent);
                        RegisterToken.Concurrent = myVar == 0 ? 1 : myVar;
                    }
                    else
                    {
                        RegisterToken.Concurrent = 1;
                    }
                }
                catch
                {
                    RegisterToken.Concurrent = 1;
                }

                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_lic_App + RegisterToken.App);
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_Version + RegisterToken.Appver);
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_Type + RegisterToken.Appver);
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_Name + RegisterToken.Name);
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_Company + RegisterToken.Company);
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_Email + RegisterToken.Email);
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_Serial + RegisterToken.Serial);
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_ID + RegisterToken.Id);
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_Concurrent + RegisterToken.Concurrent.ToString());

                // The concurrent variable is reused for the expiry text. An empty value means the
                // license does not expire. Otherwise ParseExact throws on any other format, and a
                // date earlier than now returns 5 before the product check runs.
                concurrent = lic.DocumentElement.SelectSingleNode(Strings.Lic_Expire).InnerText;
                if (concurrent != string.Empty)
                {
                    RegisterToken.Expires = true;
                    RegisterToken.ExpireDate = DateTime.ParseExact(concurrent, Strings.Lic_ExpireFormat, System.Globalization.CultureInfo.CurrentCulture);
                    AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_IsTime + RegisterToken.Expires.ToString());
                    AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_TimeStr + RegisterToken.ExpireDate.ToString());
                    if (RegisterToken.ExpireDate < DateTime.Now)
                    {
                        return 5;
                    }
                }
                else
                {
                    RegisterToken.Expires = false;
                    AppHost.WriteLog(LogLevel.Debug, Strings.Lic_License_IsTime + RegisterToken.Expires.ToString());
                }

                // Substring(0, 2) throws for a serial shorter than two characters. The license is
                // accepted only when App and the first two serial characters both match.
                string prodSerStr = RegisterToken.Serial.Substring(0, 2);
                if (RegisterToken.App == Strings.Lic_WOW && prodSerStr == Strings.Lic_prodSerStr)
                {
                    RegisterToken.Licencestatus = 1;
                    return 0;
                }
                else
                {
                    RegisterToken.Licencestatus = 0;
                }

                return 4;
            }

            // Reached when no adapter's MAC hash equals the license's stored value.
            AppHost.WriteLog(LogLevel.Debug, Strings.Lic_NoSignedInfo);
            return 3;
        }

        /// <summary>
        /// Returns true as soon as one reference covers the whole document. An empty URI and
        /// "#xpointer(/)" both mean the entire document, and "#id" counts only when the element
        /// with that Id is the root element. References with a null URI are skipped, and with no
        /// qualifying reference the result is false. Example: references "#part", which names a
        /// child element, and null give false; adding "" gives true.
        /// </summary>
        private static bool SignatureCoversDocument(SignedXml signedXml, XmlDocument doc)
        {
            foreach (Reference reference in signedXml.SignedInfo.References)
            {
                string uri = reference.Uri;
                if (uri == null)
                {
                    continue;
                }

                if (uri.Length == 0 || uri == "#xpointer(/)")
                {
                    return true;
                }

                if (uri[0] == '#' && signedXml.GetIdElement(doc, uri.Substring(1)) == doc.DocumentElement)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the key XML from a manifest resource whose name joins the calling assembly's
        /// simple name, a separator and a resource name taken from Strings. On any failure it logs
        /// the error and returns a fixed Strings value in place of the key, which CheckLicence then
        /// passes to FromXmlString.
        /// </summary>
        private static string ReadPubKeyFromResource()
        {
            Logger l = AppHost.AppLog;
            string b64Key = Strings.Lic_NoRes;
            l.Debug(b64Key);

            string xmlPubKey = string.Empty;
            try
            {
                Assembly assem = Assembly.GetCallingAssembly();
                string b64Cert = Strings.Lic_lic;
                string ln = assem.GetName().Name + Strings.Lic_Dot + b64Cert;

                // A missing resource yields a null stream, so the StreamReader constructor throws
                // and the catch below handles it.
                StreamReader reader = new StreamReader(assem.GetManifestResourceStream(ln));
                xmlPubKey = reader.ReadToEnd();
                reader.Close();

                AppHost.AppLog.Debug(Strings.Lic_pubkeyrd);

                return xmlPubKey;
            }
            catch (Exception ex)
            {
                AppHost.AppLog.Error(string.Format(Strings.Lic_noexpub, ex.Message.ToString()));
                return Strings.Lic_AppType_INSTANT;
            }
        }

        /// <summary>
        /// Retrieve mac address to control if it use per one computer
        /// </summary>
        public static string GetMachineID_NEW()
        {
            // Returns the MAC of the first adapter that is Ethernet or Wi-Fi and up, as
            // PhysicalAddress.ToString gives it: uppercase hex with no separators. It returns an
            // empty string when no adapter qualifies or enumeration throws. This value is not
            // hashed, whereas CheckForSoftLicense compares MD5 hashes.
            string macAdresses = string.Empty;

            AppHost.WriteLog(LogLevel.Debug, Strings.Lic_GetMac);

            try
            {
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                int i;
                for (i = 0; i < nics.Length; i++)
                {
                    NetworkInterface currentNic = nics[i];

                    AppHost.WriteLog(LogLevel.Debug, string.Format(Strings.Lic_CurrMAC, macAdresses, currentNic.NetworkInterfaceType));

                    if (currentNic.NetworkInterfaceType != NetworkInterfaceType.Ethernet &&
                        currentNic.NetworkInterfaceType != NetworkInterfaceType.Wireless80211) continue;

                    if (currentNic.OperationalStatus != OperationalStatus.Up) continue;

                    macAdresses = currentNic.GetPhysicalAddress().ToString();
                    break;
                }
            }
            catch (Exception ex)
            {
                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_MACAdress_remstr + ex.Message);
            }

            return macAdresses;
        }

        /// <summary>
        /// Accepts the license when the MD5 of any adapter's MAC string equals the license's stored
        /// value, whatever the adapter's type or state. The stored value must match MakeMD5Hash's
        /// lowercase output exactly, because the comparison is an ordinal string match.
        /// </summary>
        private static bool CheckForSoftLicense(XmlDocument c)
        {
            AppHost.WriteLog(LogLevel.Debug, Strings.Lic_CheckMAC);

            string targetMD5 = c.DocumentElement.SelectSingleNode(Strings.Lic_MACAddress).InnerText;
            AppHost.WriteLog(LogLevel.Debug, Strings.Lic_TargetMAC + targetMD5);
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            for (int i = 0; i < nics.Length; i++)
            {
                if (MakeMD5Hash(nics[i].GetPhysicalAddress().ToString()) == targetMD5)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// BitConverter.ToString gives hyphen-separated uppercase pairs such as "0A-1B". Replace
        /// then removes the Strings.Lic_chrs sequence, and the result is lowercased.
        /// </summary>
        public static string MakeMD5Hash(string inString)
        {
            MD5CryptoServiceProvider cryptHandler = new MD5CryptoServiceProvider();
            byte[] bs = Encoding.UTF8.GetBytes(inString);
            string retVal = BitConverter.ToString(cryptHandler.ComputeHash(bs)).Replace(Strings.Lic_chrs, string.Empty).ToLower();

            return retVal;
        }

        /// <summary>
        /// Returns 1 after the server confirms deactivation and the license file is renamed with a
        /// new GUID in its name, so the next CheckLicence finds no file and returns 1. Returns 90
        /// when the server declines or anything throws, including a failed rename after the server
        /// call succeeded.
        /// </summary>
        public static async Task<int> DeactivateLicense()
        {
            try
            {
#pragma warning disable CA1416
                if (await APIClient.DeactivateLicense().ConfigureAwait(true))
                {
                    Guid g = Guid.Empty;
                    g = Guid.NewGuid();
                    File.Move((AppHost.SharedDataFolder + Strings.Lic_wowlic), AppHost.SharedDataFolder + g.ToString() + Strings.Lic_wowlicc);
                    return 1;
                }
                else
                {
                    return 90;
                }
#pragma warning restore CA1416
            }
            catch
            {
                return 90;
            }
        }
    }
}
