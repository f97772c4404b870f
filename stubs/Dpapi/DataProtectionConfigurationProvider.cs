// Stand-in for the Windows DPAPI configuration provider (System.Configuration.
// DpapiProtectedConfigurationProvider, registered as "DataProtectionConfigurationProvider"), which
// throws under Mono (no Windows DPAPI) and leaves the configuration file emptied. This provider does
// the same job with System.Security.Cryptography.ProtectedData, which Mono implements (keys in a
// per-user store, or the machine store when useMachineProtection="true"). It is registered in the
// program's App.config under the same name, replacing Mono's machine.config entry:
//   <configProtectedData>
//     <providers>
//       <remove name="DataProtectionConfigurationProvider" />
//       <add name="DataProtectionConfigurationProvider"
//            type="DpapiStandIn.DataProtectionConfigurationProvider, DpapiStandIn"
//            useMachineProtection="false" keyEntropy="" />
//     </providers>
//   </configProtectedData>
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace DpapiStandIn
{
    public class DataProtectionConfigurationProvider : ProtectedConfigurationProvider
    {
        private DataProtectionScope _scope = DataProtectionScope.CurrentUser;
        private byte[] _entropy;

        public override void Initialize(string name, NameValueCollection config)
        {
            config = config ?? new NameValueCollection();
            string useMachine = config["useMachineProtection"];
            string keyEntropy = config["keyEntropy"];
            config.Remove("useMachineProtection");
            config.Remove("keyEntropy");
            base.Initialize(name, config);

            _scope = string.Equals(useMachine, "true", StringComparison.OrdinalIgnoreCase)
                ? DataProtectionScope.LocalMachine
                : DataProtectionScope.CurrentUser;
            _entropy = string.IsNullOrEmpty(keyEntropy) ? null : Encoding.UTF8.GetBytes(keyEntropy);
        }

        /// <summary>Encrypts the section's XML; the result is an EncryptedData element holding the
        /// base64 cipher text.</summary>
        public override XmlNode Encrypt(XmlNode node)
        {
            byte[] clear = Encoding.UTF8.GetBytes(node.OuterXml);
            byte[] cipher = ProtectedData.Protect(clear, _entropy, _scope);

            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml("<EncryptedData><CipherData><CipherValue>" + Convert.ToBase64String(cipher) +
                             "</CipherValue></CipherData></EncryptedData>");
            return document.DocumentElement;
        }

        /// <summary>Turns an EncryptedData element written by Encrypt back into the section's XML.</summary>
        public override XmlNode Decrypt(XmlNode encryptedNode)
        {
            // Mono hands over the whole document holding the element.
            if (encryptedNode is XmlDocument holder)
                encryptedNode = holder.DocumentElement;
            XmlElement cipherValue = encryptedNode?["CipherData"]?["CipherValue"];
            if (encryptedNode == null || encryptedNode.Name != "EncryptedData" || cipherValue == null)
                throw new ConfigurationErrorsException("The protected section has no EncryptedData/CipherData/CipherValue.");

            byte[] clear;
            try
            {
                clear = ProtectedData.Unprotect(Convert.FromBase64String(cipherValue.InnerText.Trim()), _entropy, _scope);
            }
            catch (Exception ex) when (ex is CryptographicException || ex is FormatException)
            {
                throw new ConfigurationErrorsException("The protected section cannot be decrypted with this user's or machine's key.", ex);
            }

            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(Encoding.UTF8.GetString(clear));
            return document.DocumentElement;
        }
    }
}
