/*
 * Describes one configuration entry, identified by application, category, subcategory, type and
 * name, with its value and status; the class serializes all members, including empty ones.
 */
using System.Runtime.Serialization;

namespace LandeRen.Foundation.Configuration
{
    public interface IConfigurationModel
    {
        string applicationId { get; set; }
        string configCategory { get; set; }
        string configSubCategory { get; set; }
        string configType { get; set; }
        string configName { get; set; }
        string configValue { get; set; }
        string status { get; set; }
    }

    [DataContract()]
    public class ConfigurationModel : IConfigurationModel
    {
        /// <summary>
        /// Marked required, so DataContractSerializer throws during deserialization when
        /// applicationId is absent from the input; the other members may be missing.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public string applicationId { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string configCategory { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string configSubCategory { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string configType { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string configName { get; set; } = "";
        /// <summary>
        /// The value is kept as text whatever the entry's type.
        /// </summary>
        [DataMember(EmitDefaultValue = true)]
        public string configValue { get; set; } = "";
        [DataMember(EmitDefaultValue = true)]
        public string status { get; set; } = "";
    }
}
