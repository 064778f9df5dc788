// Stand-in for the licensing client's web-service licence base class, its error object and the
// server result codes (com.softwarekey.Client.Licensing), which can't be had. Written from the
// callers in AlroVex.Licensing (SOLOXMLLicense).
using System;

namespace com.softwarekey.Client.Licensing
{
    public class License
    {
        protected string m_encryptionKeyId;
        protected int m_thisProductId;
        protected string m_productVersion;
        protected string m_clientKey;
        protected string m_serverKey;
        protected bool m_useWebServiceEncryption;
        protected LicenseError m_lastError = new LicenseError(0, null);

        public License(string serverKey, string clientKey, bool useWebServiceEncryption, bool verifyWebServiceResponse, int productId, string productVersion, string encryptionKeyId)
        {
            // verifyWebServiceResponse is dropped here, while the library keeps it to decide
            // whether server responses are verified.
            m_serverKey = serverKey;
            m_clientKey = clientKey;
            m_useWebServiceEncryption = useWebServiceEncryption;
            m_thisProductId = productId;
            m_productVersion = productVersion;
            m_encryptionKeyId = encryptionKeyId;
        }

        public string ProductVersion
        {
            get { return m_productVersion; }
            set { m_productVersion = value; }
        }

        public LicenseError LastError { get { return m_lastError; } }
    }

    /// <summary>
    /// Number 0 means no error.
    /// </summary>
    public class LicenseError
    {
        public LicenseError(int errorNumber, Exception errorException)
        {
            ErrorNumber = errorNumber;
            ErrorException = errorException;
        }

        public int ErrorNumber { get; private set; }
        public Exception ErrorException { get; private set; }
        public string ErrorString { get { return ErrorException == null ? string.Empty : ErrorException.Message; } }
    }

    /// <summary>
    /// Result codes of the licence web services.
    /// </summary>
    public enum ResultCodeType
    {
        Success = 0,
        Error_InvalidEncryptionKeyID = 5000,
        Error_EncryptionRequired = 5001,
        Error_SignatureRequired = 5002,
        Error_DecryptionFailure = 5003,
        Error_VerificationFailure = 5004,
        Error_InvalidParameters = 5005,
        Error_SecurityCheckFailure = 5006,
        Error_InvalidComputerID = 5007,
        Error_InvalidActivationData = 5008,
        Error_UnregisteredCustomer = 5009,
        Error_InvalidProductID = 5010,
        Error_InvalidProdOptionID = 5011,
        Error_InvalidProductVersion = 5012,
        Error_NoRemainingActivations = 5013,
        Error_InvalidOptionType = 5014,
        Error_InvalidInstallationID = 5015,
        Error_DeactivatedInstallation = 5016,
        Error_InvalidLicStatus = 5017,
        Error_NoRemainingDeactivations = 5018,
        Error_InvalidIPAddress = 5021
    }
}
