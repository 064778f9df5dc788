// Stand-in for the two licence web-service proxies (the activation service of the licensing
// client and the licence service's web reference of AlroVex.Licensing), which can't be had. The
// licence server is not rebuilt: every call fails at once as an unreachable server would, with
// no network traffic.
using System;
using System.Net;
using System.Xml;

namespace com.softwarekey.Client.WebService.XmlActivationService
{
    public class XmlActivationService : IDisposable
    {
        public string Url { get; set; }

        public XmlNode ActivateInstallation(string request)
        {
            throw AlroVex.Licensing.SOLOXMLLicenseService.XmlLicenseService.Unreachable(Url);
        }

        public XmlNode DeactivateInstallation(string request)
        {
            throw AlroVex.Licensing.SOLOXMLLicenseService.XmlLicenseService.Unreachable(Url);
        }

        public void Dispose()
        {
        }
    }
}

namespace AlroVex.Licensing.SOLOXMLLicenseService
{
    public class XmlLicenseService : IDisposable
    {
        public string Url { get; set; } = "https://licensing-server.example/XmlLicenseService.asmx";

        public XmlNode InfoCheck(XmlNode request)
        {
            throw Unreachable(Url);
        }

        internal static WebException Unreachable(string url)
        {
            return new WebException(string.Format("Unable to connect to the remote server ({0}).", url), WebExceptionStatus.ConnectFailure);
        }

        public void Dispose()
        {
        }
    }
}
