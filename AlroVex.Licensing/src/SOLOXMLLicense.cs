/*
 * Builds on the License class from com.softwarekey.Client.Licensing to activate and deactivate an
 * installation through the XML activation web service. Each online call builds an encrypted
 * request with GetActivationRequest or GetDeactivationRequest and sends it. It then hands the
 * reply to the matching Process method, which decrypts it, checks the result code and copies
 * fields into the caller's variables. Failure is reported by returning false or an empty string,
 * with details left in m_lastError, which ALROVEXLicense reads through LastError. GetErrorMessage
 * turns a server result code into the message carried by error 9102.
 */
using System;
using System.Xml;
using AlroVex.Licensing.Properties;
using com.softwarekey.Client.Licensing;
using com.softwarekey.Client.Utils;
using com.softwarekey.Client.WebService.XmlActivationService;

namespace AlroVex.Licensing
{
    internal class SOLOXMLLicense: License
    {
        /// <summary>
        /// Passed to the base constructor as its product ID argument.
        /// </summary>
        private const int m_myProductId = 0;
        private const string m_myEncryptionKeyId = "<ENCRYPTION_KEY_ID>";

        private const int m_minIdentifierMatches = 1;

        private const string m_myClientKey = "<CLIENT_KEY>";
        private const string m_myServerKey = "<SERVER_KEY>";

        private const string m_xmlActivationServiceEndpoint = "https://secure.licensing-server.example/solo/webservices/XmlActivationService.asmx";

        public SOLOXMLLicense(): base(m_myServerKey, m_myClientKey, true, true, m_myProductId, "", "")
        {
            // Assigned after the base constructor runs, and both request builders embed
            // m_encryptionKeyId in their XML.
            m_encryptionKeyId = m_myEncryptionKeyId;
        }

        /// <summary>
        /// Builds the PLUS activation request from the licence ID, password, product ID, user codes
        /// and m_productVersion, leaves the other elements empty, and returns it encrypted. An
        /// empty return means failure: error 9001 if the text is not well-formed XML, or otherwise
        /// the error XmlHelper reported while encrypting.
        /// </summary>
        public string GetActivationRequest(int licenseId, string password, int userCode1, int userCode2)
        {
            string request = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><ActivateInstallation Type=\"PLUS\" xmlns=\"\"> <EncryptionKeyID>" + m_encryptionKeyId + "</EncryptionKeyID><PrivateData><LicenseID>" + licenseId.ToString() + "</LicenseID><Password>" + password + "</Password><SerialNumber></SerialNumber><ProductID>" + m_thisProductId + "</ProductID><ProdOptionID></ProdOptionID><UserCode1>" + userCode1.ToString() + "</UserCode1><UserCode2>" + userCode2.ToString() + "</UserCode2><RequireRegistration></RequireRegistration><ProductVersion>" + m_productVersion + "</ProductVersion><InstallationName></InstallationName><InstallationID></InstallationID><ActivationData></ActivationData></PrivateData></ActivateInstallation>";

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                // The parsed document is not used afterwards; loading only proves the text is
                // well-formed, so a password containing an unescaped < or & stops here with error
                // 9001.
                xmlDoc.LoadXml(request);
            }
            catch (Exception e)
            {
                m_lastError = new LicenseError(9001, e);
                return "";
            }

            string encryptedRequest = "";

            // Encrypts the original string rather than xmlDoc, and a non-zero ErrorNumber is the
            // only failure signal checked.
            LicenseError encryptionError = XmlHelper.EncryptWebServiceRequest(m_clientKey, m_serverKey, request, m_useWebServiceEncryption, out encryptedRequest);
            if (encryptionError.ErrorNumber != 0)
            {
                m_lastError = encryptionError;
                return "";
            }
            else
                return encryptedRequest;
        }

        /// <summary>
        /// Follows the same steps as GetActivationRequest for a request that carries only the
        /// installation ID.
        /// </summary>
        public string GetDeactivationRequest(string installationId)
        {
            string request = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><DeactivateInstallation> <EncryptionKeyID>" + m_encryptionKeyId + "</EncryptionKeyID><PrivateData><InstallationID>" + installationId + "</InstallationID></PrivateData></DeactivateInstallation>";

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.LoadXml(request);
            }
            catch (Exception e)
            {
                m_lastError = new LicenseError(9001, e);
                return "";
            }

            string encryptedRequest = "";

            LicenseError encryptionError = XmlHelper.EncryptWebServiceRequest(m_clientKey, m_serverKey, request, m_useWebServiceEncryption, out encryptedRequest);
            if (encryptionError.ErrorNumber != 0)
            {
                m_lastError = encryptionError;
                return "";
            }
            else
                return encryptedRequest;
        }

        /// <summary>
        /// All out values get defaults first (zero codes, an empty installation ID and the current
        /// time), so they are assigned even on a false return. Callers must check the return value
        /// and m_lastError rather than trust these defaults.
        /// </summary>
        public bool ActivateOnline(int licenseId, string password, int userCode1, int userCode2, out int activationCode1, out int activationCode2, out string installationId, out DateTime expirationDate)
        {
            XmlNode response;

            string request = "";

            installationId = "";
            activationCode1 = 0;
            activationCode2 = 0;
            expirationDate = DateTime.Now;

            request = GetActivationRequest(licenseId, password, userCode1, userCode2);
            // GetActivationRequest has already set m_lastError when it returns an empty string.
            if ("" == request)
                return false;

            XmlActivationService webService;

            try
            {
                webService = new XmlActivationService();
                webService.Url = m_xmlActivationServiceEndpoint;
            }
            catch (Exception e)
            {
                // 9100 means the service proxy could not be created or given its URL. 9101 means
                // the call itself failed; a network fault keeps its WebException as the inner
                // exception, which ALROVEXLicense checks for.
                m_lastError = new LicenseError(9100, e);
                return false;
            }

            try
            {
                response = webService.ActivateInstallation(request);
            }
            catch (Exception e)
            {
                m_lastError = new LicenseError(9101, e);
                return false;
            }

            // Only a reply that decrypts and carries a success code overwrites the defaults in the
            // out values.
            return ProcessActivationResponse(response, ref activationCode1, ref activationCode2, ref installationId, ref expirationDate);
        }

        /// <summary>
        /// Mirrors ActivateOnline with the deactivation request and reply, and both dates default
        /// to the current time.
        /// </summary>
        public bool DeactivateOnline(string installationId, out DateTime deactivatedDate, out DateTime serverDateTime)
        {
            XmlNode response;

            string request = "";

            deactivatedDate = DateTime.Now;
            serverDateTime = DateTime.Now;

            request = GetDeactivationRequest(installationId);
            if ("" == request)
                return false;

            XmlActivationService webService;

            try
            {
                webService = new XmlActivationService();
                webService.Url = m_xmlActivationServiceEndpoint;
            }
            catch (Exception e)
            {
                m_lastError = new LicenseError(9100, e);
                return false;
            }

            try
            {
                response = webService.DeactivateInstallation(request);
            }
            catch (Exception e)
            {
                m_lastError = new LicenseError(9101, e);
                return false;
            }

            return ProcessDeactivationResponse(response, ref deactivatedDate, ref serverDateTime);
        }

        /// <summary>
        /// Decrypts the reply, then reads PrivateData/ResultCode. Any value other than Success
        /// becomes error 9102 with the text from GetErrorMessage. Only after success are the two
        /// registration keys, the installation ID and the expiry date read into the ref arguments.
        /// </summary>
        public bool ProcessActivationResponse(XmlNode response, ref int activationCode1, ref int activationCode2, ref string installationId, ref DateTime expirationDate)
        {
            XmlDocument responseDoc = new XmlDocument();
            string errorString;

            // A decryption error is stored exactly as XmlHelper returned it, not as 9102, so
            // ALROVEXLicense reports it by its ErrorString instead of rethrowing its exception.
            LicenseError decryptionError = XmlHelper.DecryptWebServiceResponse(m_clientKey, m_serverKey, response, false, m_useWebServiceEncryption, out responseDoc);
            if (decryptionError.ErrorNumber != 0)
            {
                m_lastError = decryptionError;
                return false;
            }

            int resultCode = 0;

            // The descendant axis finds the ActivateInstallation element at any depth of the
            // decrypted document.
            XmlHelper.GetNodeValue(responseDoc, "descendant::ActivateInstallation/PrivateData/ResultCode", ref resultCode);
            if (resultCode != (int) ResultCodeType.Success)
            {
                errorString = GetErrorMessage(resultCode);
                m_lastError = new LicenseError(9102, new Exception(errorString));
                return false;
            }

            XmlHelper.GetNodeValue(responseDoc, "descendant::ActivateInstallation/PrivateData/RegistrationKey1", ref activationCode1);
            XmlHelper.GetNodeValue(responseDoc, "descendant::ActivateInstallation/PrivateData/RegistrationKey2", ref activationCode2);
            XmlHelper.GetNodeValue(responseDoc, "descendant::ActivateInstallation/PrivateData/InstallationID", ref installationId);
            XmlHelper.GetNodeValue(responseDoc, "descendant::ActivateInstallation/PrivateData/ExpirationDate", ref expirationDate);

            return true;
        }

        /// <summary>
        /// Follows the same steps as ProcessActivationResponse for the DeactivateInstallation
        /// element, reading DeactivatedDate and ServerDateTime after a success code.
        /// </summary>
        public bool ProcessDeactivationResponse(XmlNode response, ref DateTime deactivatedDate, ref DateTime serverDateTime)
        {
            XmlDocument responseDoc = new XmlDocument();
            string errorString;

            LicenseError decryptionError = XmlHelper.DecryptWebServiceResponse(m_clientKey, m_serverKey, response, false, m_useWebServiceEncryption, out responseDoc);
            if (decryptionError.ErrorNumber != 0)
            {
                m_lastError = decryptionError;
                return false;
            }

            int resultCode = 0;

            XmlHelper.GetNodeValue(responseDoc, "descendant::DeactivateInstallation/PrivateData/ResultCode", ref resultCode);
            if (resultCode != (int)ResultCodeType.Success)
            {
                errorString = GetErrorMessage(resultCode);
                m_lastError = new LicenseError(9102, new Exception(errorString));
                return false;
            }

            XmlHelper.GetNodeValue(responseDoc, "descendant::DeactivateInstallation/PrivateData/DeactivatedDate", ref deactivatedDate);
            XmlHelper.GetNodeValue(responseDoc, "descendant::DeactivateInstallation/PrivateData/ServerDateTime", ref serverDateTime);

            return true;
        }
        /// <summary>
        /// Maps a ResultCodeType error to its resource message. The result is
        /// stringErrorWebServiceErrorMsg formatted with the number as argument 0 and the text as
        /// argument 1, so that resource decides how both appear.
        /// </summary>
        private string GetErrorMessage(int errorNumber)
        {
            string errorString = null;
            switch (errorNumber)
            {
                case (int) ResultCodeType.Error_InvalidEncryptionKeyID:
                    errorString = Resources.stringError5000InvalidEncryptionKeyID;
                    break;

                case (int) ResultCodeType.Error_EncryptionRequired:
                    errorString = Resources.stringError5001EncryptionRequired;
                    break;

                case (int) ResultCodeType.Error_SignatureRequired:
                    errorString = Resources.stringError5002SignatureRequired;
                    break;

                case (int) ResultCodeType.Error_DecryptionFailure:
                    errorString = Resources.stringError5003DecryptionFailure;
                    break;

                case (int) ResultCodeType.Error_VerificationFailure:
                    errorString = Resources.stringError5004VerificationFailure;
                    break;

                case (int) ResultCodeType.Error_InvalidParameters:
                    errorString = Resources.stringError5005InvalidParameters;
                    break;

                case (int) ResultCodeType.Error_SecurityCheckFailure:
                    errorString = Resources.stringError5006SecurityCheckFailure;
                    break;

                case (int) ResultCodeType.Error_InvalidComputerID:
                    errorString = Resources.stringError5007InvalidComputerID;
                    break;

                case (int) ResultCodeType.Error_InvalidActivationData:
                    errorString = Resources.stringError5008InvalidActivationData;
                    break;

                case (int) ResultCodeType.Error_UnregisteredCustomer:
                    errorString = Resources.stringError5009UnregisteredCustomer;
                    break;

                case (int) ResultCodeType.Error_InvalidProductID:
                    errorString = Resources.stringError5010InvalidProductID;
                    break;

                case (int) ResultCodeType.Error_InvalidProdOptionID:
                    errorString = Resources.stringError5011InvalidProdOptionID;
                    break;

                case (int) ResultCodeType.Error_InvalidProductVersion:
                    errorString = Resources.stringError5012InvalidProductVersion;
                    break;

                case (int) ResultCodeType.Error_NoRemainingActivations:
                    errorString = Resources.stringError5013NoRemainingActivations;
                    break;

                case (int) ResultCodeType.Error_InvalidOptionType:
                    errorString = Resources.stringError5014InvalidOptionType;
                    break;

                case (int) ResultCodeType.Error_InvalidInstallationID:
                    errorString = Resources.stringError5015InvalidInstallationID;
                    break;

                case (int) ResultCodeType.Error_DeactivatedInstallation:
                    errorString = Resources.stringError5016DeactivatedInstallation;
                    break;

                case (int) ResultCodeType.Error_InvalidLicStatus:
                    errorString = Resources.stringError5017InvalidLicenseStatus;
                    break;

                case (int) ResultCodeType.Error_NoRemainingDeactivations:
                    errorString = Resources.stringError5018NoRemainingDeactivations;
                    break;

                case (int) ResultCodeType.Error_InvalidIPAddress:
                    errorString = Resources.stringError5021InvalidIPAddress;
                    break;

                // A code with no case still reports its number through the format string, with
                // empty text as argument 1.
                default:
                    errorString = "";
                    break;
            }

            return string.Format(Resources.stringErrorWebServiceErrorMsg, errorNumber, errorString);
        }

    }
}
