// Stand-in for the licensing client's XML helper (com.softwarekey.Client.Utils.XmlHelper), which
// can't be had. The licence server's encryption is not rebuilt: an "encrypted" request is the
// request text in base64. No reply is ever read, as the web service stand-ins never answer
// (WebServices.cs). Written from the callers in AlroVex.Licensing (SOLOXMLLicense).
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
            return new LicenseError((int)ResultCodeType.Error_DecryptionFailure, null);
        }

        // Called only after a reply has been read, which never happens here.
        public static void GetNodeValue(XmlDocument document, string xpath, ref int value) { }

        public static void GetNodeValue(XmlDocument document, string xpath, ref string value) { }

        public static void GetNodeValue(XmlDocument document, string xpath, ref DateTime value) { }
    }
}
