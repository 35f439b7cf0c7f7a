/*
 * Describes an agent activation policy as an interface plus a data-contract class whose every
 * member is serialized, even when empty or false.
 */
using System.Runtime.Serialization;

namespace LandeRen.Foundation.Configuration
{
    public interface IAgentActivationPolicy
    {
        string policyId { get; set; }
        string activationCode { get; set; }
        string tenantId { get; set; }
        /// <summary>
        /// The limit, like the dates below, is a plain string; nothing here parses or validates it.
        /// </summary>
        string activationLimit { get; set; }
        string agentType { get; set; }
        string activationDate { get; set; }
        string expirationDate { get; set; }
        bool revoked { get; set; }
    }

    [DataContract()]
    public class AgentActivationPolicy : IAgentActivationPolicy
    {
        /// <summary>
        /// Initializers apply on construction only; DataContractSerializer skips them when reading,
        /// so a member absent from input stays null.
        /// </summary>
        [DataMember(EmitDefaultValue = true)]
        public string policyId { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string activationCode { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string tenantId { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string activationLimit { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string agentType { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string activationDate { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string expirationDate { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public bool revoked { get; set; } = false;
    }
}
