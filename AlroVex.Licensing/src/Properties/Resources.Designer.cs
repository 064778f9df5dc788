using System.Reflection;

namespace AlroVex.Licensing.Properties {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Resources;
    using System.Globalization;
    using System.Runtime.CompilerServices;
   
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [DebuggerNonUserCode()]
    [CompilerGenerated()]
    internal class Resources {
        
        private static ResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("AlroVex.Licensing.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string stringError5000InvalidEncryptionKeyID {
            get {
                return ResourceManager.GetString("stringError5000InvalidEncryptionKeyID", resourceCulture);
            }
        }

        internal static string stringError5001EncryptionRequired {
            get {
                return ResourceManager.GetString("stringError5001EncryptionRequired", resourceCulture);
            }
        }

        internal static string stringError5002SignatureRequired {
            get {
                return ResourceManager.GetString("stringError5002SignatureRequired", resourceCulture);
            }
        }

        internal static string stringError5003DecryptionFailure {
            get {
                return ResourceManager.GetString("stringError5003DecryptionFailure", resourceCulture);
            }
        }

        internal static string stringError5004VerificationFailure {
            get {
                return ResourceManager.GetString("stringError5004VerificationFailure", resourceCulture);
            }
        }

        internal static string stringError5005InvalidParameters {
            get {
                return ResourceManager.GetString("stringError5005InvalidParameters", resourceCulture);
            }
        }

        internal static string stringError5006SecurityCheckFailure {
            get {
                return ResourceManager.GetString("stringError5006SecurityCheckFailure", resourceCulture);
            }
        }

        internal static string stringError5007InvalidComputerID {
            get {
                return ResourceManager.GetString("stringError5007InvalidComputerID", resourceCulture);
            }
        }

        internal static string stringError5008InvalidActivationData {
            get {
                return ResourceManager.GetString("stringError5008InvalidActivationData", resourceCulture);
            }
        }

        internal static string stringError5009UnregisteredCustomer {
            get {
                return ResourceManager.GetString("stringError5009UnregisteredCustomer", resourceCulture);
            }
        }

        internal static string stringError5010InvalidProductID {
            get {
                return ResourceManager.GetString("stringError5010InvalidProductID", resourceCulture);
            }
        }

        internal static string stringError5011InvalidProdOptionID {
            get {
                return ResourceManager.GetString("stringError5011InvalidProdOptionID", resourceCulture);
            }
        }

        internal static string stringError5012InvalidProductVersion {
            get {
                return ResourceManager.GetString("stringError5012InvalidProductVersion", resourceCulture);
            }
        }

        internal static string stringError5013NoRemainingActivations {
            get {
                return ResourceManager.GetString("stringError5013NoRemainingActivations", resourceCulture);
            }
        }

        internal static string stringError5014InvalidOptionType {
            get {
                return ResourceManager.GetString("stringError5014InvalidOptionType", resourceCulture);
            }
        }

        internal static string stringError5015InvalidInstallationID {
            get {
                return ResourceManager.GetString("stringError5015InvalidInstallationID", resourceCulture);
            }
        }

        internal static string stringError5016DeactivatedInstallation {
            get {
                return ResourceManager.GetString("stringError5016DeactivatedInstallation", resourceCulture);
            }
        }

        internal static string stringError5017InvalidLicenseStatus {
            get {
                return ResourceManager.GetString("stringError5017InvalidLicenseStatus", resourceCulture);
            }
        }

        internal static string stringError5018NoRemainingDeactivations {
            get {
                return ResourceManager.GetString("stringError5018NoRemainingDeactivations", resourceCulture);
            }
        }
        
        internal static string stringError5021InvalidIPAddress {
            get {
                return ResourceManager.GetString("stringError5021InvalidIPAddress", resourceCulture);
            }
        }

        internal static string stringErrorWebServiceErrorMsg {
            get {
                return ResourceManager.GetString("stringErrorWebServiceErrorMsg", resourceCulture);
            }
        }

        internal static string stringErrorWebServiceReturnedAnError {
            get {
                return ResourceManager.GetString("stringErrorWebServiceReturnedAnError", resourceCulture);
            }
        }

    }
}
