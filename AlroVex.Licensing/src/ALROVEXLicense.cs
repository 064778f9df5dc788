/*
 * Extends LFile with the product's activation logic by reading and writing the licence file's
 * numbered user fields and variables. Online activation first checks the licence with the server
 * through CheckLicense. It then asks SOLOXMLLicense for registration keys, validates them with
 * TCode, and stores the server's details. Offline activation validates caller-supplied keys and
 * stores only the IDs. DeactivateOnline releases the installation on the server before
 * ResetActivationStatus clears the same fields, and the properties read back the slots these
 * methods fill.
 */
using System;
using System.IO;
using System.Xml;
using SKCLNET;
using AlroVex.Licensing.SOLOXMLLicenseService;
using AlroVex.Licensing.Properties;

namespace AlroVex.Licensing
{
    public class ALROVEXLicense : LFile
    {
        /// <summary>
        /// Bit flags combined with OR into ActivateOnline's activationflags. Each set bit requires
        /// the licence type the info check reports to match.
        /// </summary>
        public const int ACTIVATION_FLAG_SINGLE = 1;
        public const int ACTIVATION_FLAG_FLOATING = 2;
        public const int ACTIVATION_FLAG_UNLIMITED = 4;
        public const int ACTIVATION_FLAG_WORKSHOP = 8;
        public const int ACTIVATION_FLAG_INTERNAL = 16;

        public string ProductName { get { return GetUserString(10); } }

        public int ProductID { get { return GetUserNumber(1); } }

        public int ProductOptionID { get { return GetUserNumber(2); } }

        public int CustomerID { get { return GetVarNum(SK_VAR_CUST_NUMBER); } }

        public int LicenseID { get { return GetVarNum(SK_VAR_CUST_PROD); } }

        /// <summary>
        /// Casts the stored number without checking it, so the 0 that ResetActivationStatus stores
        /// reads back as Single.
        /// </summary>
        public enumSSLicenseType LicenseType 
        { 
            get 
            {
                return (enumSSLicenseType) (GetUserNumber(3));
            }
        }

        public enumSSLicenseSubtype LicenseSubtype
        {
            get
            {
                return (enumSSLicenseSubtype) (GetUserNumber(4));
            }
        }

        public string InstallationID { get { return GetVarChar(SK_VAR_USER_ID); } }

        /// <summary>
        /// User number 5 is set to 1 by ActivateOnline and to 0 by ActivateOffline and
        /// ResetActivationStatus, so an offline activation reads false here.
        /// </summary>
        public bool IsActivatedOnline
        {
            get
            {
                return (!IsDemo && GetUserNumber(5) > 0); 
            }
        }

        /// <summary>
        /// Parses user date 1 with the current culture. ActivateOnline writes it with DateFormat,
        /// and ResetActivationStatus writes it with the default DateTime format.
        /// </summary>
        public DateTime CoverExpiryDate { get { return Convert.ToDateTime(GetUserDate(1)); } }

        /// <summary>
        /// Rejoins user strings 1 to 5 as written by SetUNCPath and upper-cases the whole result.
        /// </summary>
        public string UNCPath
        {
            get
            {
                return
                (GetUserString(1) +
                GetUserString(2) +
                GetUserString(3) +
                GetUserString(4) +
                GetUserString(5)).ToUpper();
            }
        }

        /// <summary>
        /// Sends the licence ID and password with ProductID 0 to the info check service and wraps
        /// the reply in an InfoCheckResponse. The InfoCheckResponse is built before the using block
        /// disposes the service.
        /// </summary>
        public InfoCheckResponse CheckLicense(int licenseid, string password)
        {
            string xmldoc;

            using (XmlLicenseService infoCheckService = new XmlLicenseService())
            {
                xmldoc = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><LicenseInfoCheck>" +
                         "<LicenseID>" + licenseid.ToString() + "</LicenseID>" +
                         "<Password>" + password + "</Password>" +
                         "<ProductID>0</ProductID>" +
                         "</LicenseInfoCheck>";

                var licenceRequest = new XmlDocument();

                licenceRequest.Load(new StringReader(xmldoc));

                var checkLicenseResponse = infoCheckService.InfoCheck(licenceRequest);

                var checkLicenseObject = new InfoCheckResponse(checkLicenseResponse);
                return checkLicenseObject;
            }
        }

        /// <summary>
        /// Each bit set in activationflags must match the reported type; for example, flags 2
        /// passes only a Floating licence, and flags 0 skips the type checks. Every failure
        /// surfaces as an exception, and nothing is written to the file until TCode accepts the
        /// returned keys.
        /// </summary>
        public void ActivateOnline(int licenseid, string password, string productversion, int activationflags)
        {
            try
            {
                InfoCheckResponse licenseResponse = CheckLicense(licenseid, password);

                if (Convert.ToBoolean(activationflags & ACTIVATION_FLAG_SINGLE))
                {
                    if (licenseResponse.LicenseType != enumSSLicenseType.Single)
                        throw new Exception("Cannot activate a SINGLE Licence.");
                }

                if (Convert.ToBoolean(activationflags & ACTIVATION_FLAG_FLOATING))
                {
                    if (licenseResponse.LicenseType != enumSSLicenseType.Floating)
                        throw new Exception("Cannot activate a FLOATING Licence.");
                }

                if (Convert.ToBoolean(activationflags & ACTIVATION_FLAG_UNLIMITED))
                {
                    if (licenseResponse.LicenseType != enumSSLicenseType.Unlimited)
                        throw new Exception("Cannot activate an UNLIMITED Licence.");
                }

                if (Convert.ToBoolean(activationflags & ACTIVATION_FLAG_WORKSHOP))
                {
                    if (licenseResponse.LicenseType != enumSSLicenseType.Workshop)
                        throw new Exception("Cannot activate a WORKSHOP Licence.");
                }

                if (Convert.ToBoolean(activationflags & ACTIVATION_FLAG_INTERNAL))
                {
                    if (licenseResponse.LicenseType != enumSSLicenseType.Internal)
                        throw new Exception("Cannot activate an INTERNAL Licence.");
                }

                // Checked after the type checks, so a mismatched type reports the type message
                // even for a licence that is not activated.
                if (licenseResponse.LicenseStatus != enumSSLicenseStatus.Activated)
                    throw new Exception("This licence is not valid.");

                SOLOXMLLicense solo = new SOLOXMLLicense();

                solo.ProductVersion = productversion;

                int regcode1, regcode2;
                string installationid;
                DateTime expirydate;

                int sessioncode;
                int compno;
                // Both values are read once, and the same pair is sent to the server as user codes
                // and later passed to TCode with the returned keys.
                sessioncode = TCSessionCode;
                compno = CPCompNo;

                if (!solo.ActivateOnline(licenseid, password, sessioncode, compno, out regcode1, out regcode2, out installationid, out expirydate))
                {
                    // 9102 marks a result code the server did not accept, and its exception
                    // already carries the formatted message. A failed web call is rethrown as a
                    // new WebException, so callers can tell network faults apart; any other error
                    // becomes a plain Exception.
                    if (solo.LastError.ErrorNumber == 9102)
                        throw solo.LastError.ErrorException;
                    else
                        if (solo.LastError.ErrorException is System.Net.WebException)
                            throw new System.Net.WebException(solo.LastError.ErrorString);
                        else
                            throw new Exception(solo.LastError.ErrorString);
                }

                int irc;

                if (TCode(regcode1, regcode2, sessioncode, compno, out irc) == 0)
                    throw new Exception("Invalid code entered");

                RegUser = licenseResponse.Name;
                RegCompany = licenseResponse.Company;

                SetVarChar(SK_VAR_USER_ID, installationid);
                SetVarNum(SK_VAR_CUST_PROD, licenseid);                // store the licence number
                SetVarNum(SK_VAR_CUST_NUMBER, licenseResponse.CustomerID);     // and the customer id
                SetUserNumber(1, licenseResponse.ProductID);           // the product id
                SetUserNumber(2, licenseResponse.ProdOptionID);        // and the product option id (to ensure continuity with the original licencing model)
                SetUserNumber(3, (int)licenseResponse.LicenseType);            // Licence Type
                SetUserNumber(4, (int)licenseResponse.LicenseSubtype);         // Licence Subtype
                SetUserNumber(5, 1);                                   // ActivatedOline 
                SetUserString(10, licenseResponse.ProductName);        // cache the license name
                // Stored as text in DateFormat, which CoverExpiryDate later parses back.
                SetUserDate(1, expirydate.ToString(DateFormat));       // and the expiredate

                ReOpen();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Validates caller-supplied keys with TCode before storing anything. Only the names,
        /// licence ID and customer ID are written, product fields keep what they held, and user
        /// number 5 is cleared so IsActivatedOnline reads false.
        /// </summary>
        public void ActivateOffline(int customerid, int licenseid, string name, string organisation, int sessioncode, int computerno, int regcode1, int regcode2)
        {
            int irc;

            if (TCode(regcode1, regcode2, sessioncode, computerno, out irc) == 0)
                throw new Exception("Invalid code entered");

            RegUser = name;
            RegCompany = organisation;

            SetVarNum(SK_VAR_CUST_PROD, licenseid);
            SetVarNum(SK_VAR_CUST_NUMBER, customerid);
            SetUserNumber(5, 0);

            ReOpen();
        }

        /// <summary>
        /// Writes back the empty or zero value of every field ActivateOnline sets, plus the UNC
        /// path strings. It also stamps user date 1 with the current time and sets the three trial
        /// settings before ReOpen.
        /// </summary>
        public void ResetActivationStatus()
        {
            SetVarChar(SK_VAR_USER_ID, "");
            SetVarNum(SK_VAR_CUST_PROD, 0);            // reset the licence number
            SetVarNum(SK_VAR_CUST_NUMBER, 0);          // and the customer id
            SetUserNumber(1, 0); 
            SetUserNumber(2, 0);
            SetUserNumber(3, 0); 
            SetUserNumber(4, 0); 
            SetUNCPath("");
            SetUserString(10, "");                      // cached license name
            SetUserNumber(5, 0);
            SetUserDate(1, System.DateTime.Now.ToString());

            EZTrial = true;
            UseEZTrigger = true;
            ExpireMode = "D";
            ReOpen();
        }


        /// <summary>
        /// Deactivates on the server first and clears local state only when that succeeds, so a
        /// failed call leaves the file activated. The returned dates are not used, and errors are
        /// mapped as in ActivateOnline.
        /// </summary>
        public void DeactivateOnline()
        {
            try
            {
                SOLOXMLLicense solo = new SOLOXMLLicense();
                DateTime deactivatedDate, serverDateTime;

                if (!solo.DeactivateOnline(InstallationID, out deactivatedDate, out serverDateTime))
                {
                    if (solo.LastError.ErrorNumber == 9102)
                        throw solo.LastError.ErrorException;
                    else
                        if (solo.LastError.ErrorException is System.Net.WebException)
                            throw new System.Net.WebException(solo.LastError.ErrorString);
                        else
                            throw new Exception(solo.LastError.ErrorString);
                }

                ResetActivationStatus();
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Each of user strings 1 to 5 takes the path from a 50-character offset to its end. For
        /// example, a 120-character path puts all 120 characters in string 1, characters from index
        /// 50 in string 2 and from index 100 in string 3, and leaves strings 4 and 5 as they were.
        /// A null or empty path clears all five.
        /// </summary>
        protected void SetUNCPath(string uncpath)
        {
            if (String.IsNullOrEmpty(uncpath))
            {
                SetUserString(1, "");
                SetUserString(2, "");
                SetUserString(3, "");
                SetUserString(4, "");
                SetUserString(5, "");
                return;
            }

            SetUserString(1, uncpath);

            if (uncpath.Length > 50)
                SetUserString(2, uncpath.Substring(50));

            if (uncpath.Length > 100)
                SetUserString(3, uncpath.Substring(100));

            if (uncpath.Length > 150)
                SetUserString(4, uncpath.Substring(150));

            if (uncpath.Length > 200)
                SetUserString(5, uncpath.Substring(200));
        }

    }
}
