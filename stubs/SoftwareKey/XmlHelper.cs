// Stand-in for the licensing client's XML helper (com.softwarekey.Client.Utils.XmlHelper), which
// can't be had. The licence server's encryption is not rebuilt: an "encrypted" request is the
// request text in base64, and a reply is read back the same way. Written from the callers in
// AlroVex.Licensing (SOLOXMLLicense).
using System;
using System.Text;
using System.Xml;
using com.softwarekey.Client.Licensing;

namespace com.softwarekey.Client.Utils
{
    public static class XmlHelper
    {
        public static LicenseError EncryptWebServiceRequest(string clientKey, string serverKey, string request, bool encrypt, out string encryptedRequest)
        {
            encryptedRequest = encrypt ? System.Convert.ToBase64String(Encoding.UTF8.GetBytes(request)) : request;
            return new LicenseError(0, null);
        }

        public static LicenseError DecryptWebServiceResponse(string clientKey, string serverKey, XmlNode response, bool verify, bool encrypted, out XmlDocument responseDoc)
        {
            responseDoc = new XmlDocument();
            try
            {
                responseDoc.LoadXml(encrypted ? Encoding.UTF8.GetString(System.Convert.FromBase64String(response.InnerText)) : response.OuterXml);
            }
            catch (Exception e)
            {
                return new LicenseError((int)ResultCodeType.Error_DecryptionFailure, e);
            }
            return new LicenseError(0, null);
        }

        /// <summary>
        /// Leaves the value as it was when the node is missing or its text doesn't parse.
        /// </summary>
        public static void GetNodeValue(XmlDocument document, string xpath, ref int value)
        {
            int parsed;
            XmlNode node = document.SelectSingleNode(xpath);
            if (node != null && int.TryParse(node.InnerText, out parsed))
                value = parsed;
        }

        public static void GetNodeValue(XmlDocument document, string xpath, ref string value)
        {
            XmlNode node = document.SelectSingleNode(xpath);
            if (node != null)
                value = node.InnerText;
        }

        public static void GetNodeValue(XmlDocument document, string xpath, ref DateTime value)
        {
            DateTime parsed;
            XmlNode node = document.SelectSingleNode(xpath);
            if (node != null && DateTime.TryParse(node.InnerText, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsed))
                value = parsed;
        }
    }
}
