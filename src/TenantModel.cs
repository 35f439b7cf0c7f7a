/*
 * Holds a tenant's identity, display name, subdomain and a flag for payload encryption certificate
 * verification.
 */
using System;

namespace LandeRen.Foundation.Configuration
{
    public interface ITenantModel
    {
        string TenantID { get; set; }
        string TenantName { get; set; }
        bool IsPayloadEncryptionCertificateVerified { get; set; }
        string SubDomainName { get; set; }
    }

    [Serializable]
    public class TenantModel : ITenantModel
    {
        /// <summary>
        /// No initializers here, so strings start null and the flag false.
        /// </summary>
        public string TenantID { get; set; }
        public string TenantName { get; set; }
        public Boolean IsPayloadEncryptionCertificateVerified { get; set; }
        public string SubDomainName { get; set; }
    }
}
