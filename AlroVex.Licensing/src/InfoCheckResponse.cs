/*
 * Builds a read-only snapshot from an XML reply. The constructor looks up each property's element
 * through GetText, and GetNumber parses that text to an int, which is also cast to the three enum
 * types. The lookups are independent, so element order in the reply does not matter.
 */
using System;
using System.Xml;

namespace AlroVex.Licensing
{
    /// <summary>
    /// The licence service's reply to an info check: one element per property, named as the
    /// property. A missing element leaves its property empty or 0.
    /// </summary>
    public class InfoCheckResponse
    {
        public InfoCheckResponse(XmlNode response)
        {
            LicenseType = (enumSSLicenseType)GetNumber(response, "LicenseType");
            LicenseSubtype = (enumSSLicenseSubtype)GetNumber(response, "LicenseSubtype");
            LicenseStatus = (enumSSLicenseStatus)GetNumber(response, "LicenseStatus");
            Name = GetText(response, "Name");
            Company = GetText(response, "Company");
            ProductName = GetText(response, "ProductName");
            CustomerID = GetNumber(response, "CustomerID");
            ProductID = GetNumber(response, "ProductID");
            ProdOptionID = GetNumber(response, "ProdOptionID");
        }

        public enumSSLicenseType LicenseType { get; private set; }
        public enumSSLicenseSubtype LicenseSubtype { get; private set; }
        public enumSSLicenseStatus LicenseStatus { get; private set; }
        public string Name { get; private set; }
        public string Company { get; private set; }
        public string ProductName { get; private set; }
        public int CustomerID { get; private set; }
        public int ProductID { get; private set; }
        public int ProdOptionID { get; private set; }

        private static string GetText(XmlNode response, string element)
        {
            // descendant-or-self matches the given node itself or any nested element with that
            // name, and the first match in document order wins, so a deeper duplicate is ignored.
            XmlNode node = response.SelectSingleNode("descendant-or-self::" + element);
            return node == null ? string.Empty : node.InnerText;
        }

        private static int GetNumber(XmlNode response, string element)
        {
            int value;
            // A failed parse leaves value at 0, so "abc", an empty string and an overflowing
            // "99999999999" all give 0.
            int.TryParse(GetText(response, element), out value);
            return value;
        }
    }
}
