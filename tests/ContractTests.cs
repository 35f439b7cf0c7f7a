/*
 * Round-trips the contract types through DataContractSerializer and checks the XML shape, which
 * includes element counts, xsi:nil markers and escaped backing-field element names. Write and Read
 * share one serializer setup that has ConfigurationModel as a known type. Most tests also write
 * the read-back object again and expect the identical XML, which shows that nothing is lost on the
 * way.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Linq;
using LandeRen.Foundation.Configuration;
using Xunit;

public class ContractTests
{
    /// <summary>
    /// Namespace of the nil attribute that the serializer writes on null members.
    /// </summary>
    static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

    static DataContractSerializer Serializer<T>() => new DataContractSerializer(typeof(T), new[] { typeof(ConfigurationModel) });

    static string Write<T>(T value)
    {
        var stream = new MemoryStream();
        Serializer<T>().WriteObject(stream, value);
        return Encoding.UTF8.GetString(stream.ToArray());
    }

    static T Read<T>(string xml) => (T)Serializer<T>().ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(xml)));

    [Fact]
    public void PolicyWritesEveryMemberAndReadsBack()
    {
        var policy = new AgentActivationPolicy { policyId = "p1", tenantId = "t1", activationLimit = "5", agentType = null, revoked = true };
        var xml = Write(policy);
        // ToDictionary throws on duplicate local names, so this also checks that each member name
        // appears once.
        var members = XDocument.Parse(xml).Root.Elements().ToDictionary(e => e.Name.LocalName);
        // Eight elements are expected even with agentType null, because the null member is written
        // as an element marked nil rather than left out.
        Assert.Equal(8, members.Count);
        Assert.Equal("true", (string)members["agentType"].Attribute(Xsi + "nil"));
        var back = Read<AgentActivationPolicy>(xml);
        Assert.True(back.revoked);
        Assert.Null(back.agentType);
        Assert.Equal(xml, Write(back));

        // The test expects a default-constructed policy to write the same eight elements, none of
        // them nil, with revoked as false.
        var empty = XDocument.Parse(Write(new AgentActivationPolicy())).Root.Elements().ToList();
        Assert.Equal(8, empty.Count);
        Assert.All(empty, e => Assert.Null(e.Attribute(Xsi + "nil")));
        Assert.Equal("false", empty.Single(e => e.Name.LocalName == "revoked").Value);
    }

    [Fact]
    public void ConfigurationEntryRequiresApplicationId()
    {
        var xml = Write(new ConfigurationModel { applicationId = "app", configName = "n", configValue = "v", status = null });
        Assert.Equal(xml, Write(Read<ConfigurationModel>(xml)));

        var doc = XDocument.Parse(xml);
        var applicationId = doc.Root.Elements().Single(e => e.Name.LocalName == "applicationId");
        // An empty applicationId is read back as "", so only the element's presence is checked.
        applicationId.Value = "";
        Assert.Equal("", Read<ConfigurationModel>(doc.ToString()).applicationId);
        applicationId.Remove();
        // Without the applicationId element, ReadObject throws SerializationException.
        Assert.Throws<SerializationException>(() => Read<ConfigurationModel>(doc.ToString()));
    }

    [Fact]
    public void RootCarriesItsEntries()
    {
        var root = new ConfigurationModelRoot { config = new List<IConfigurationModel>
        {
            new ConfigurationModel { applicationId = "a", configName = "x" },
            new ConfigurationModel { applicationId = "b", configValue = "y" },
        } };
        var xml = Write(root);
        // Expects the list under its escaped backing-field name instead of "config".
        Assert.Contains("_x003C_config_x003E_k__BackingField", xml);
        var back = Read<ConfigurationModelRoot>(xml);
        Assert.Equal(new[] { "a", "b" }, back.config.Select(c => c.applicationId));
        Assert.Equal(xml, Write(back));
        // A root written with no list reads back with a null config, not an empty one.
        Assert.Null(Read<ConfigurationModelRoot>(Write(new ConfigurationModelRoot())).config);
    }

    [Fact]
    public void TenantRoundTripsAndKeepsDefaults()
    {
        var xml = Write(new TenantModel { TenantID = "t1", IsPayloadEncryptionCertificateVerified = true });
        Assert.Contains("_x003C_TenantID_x003E_k__BackingField", xml);
        var back = Read<TenantModel>(xml);
        Assert.Equal("t1", back.TenantID);
        Assert.True(back.IsPayloadEncryptionCertificateVerified);
        Assert.Null(back.TenantName);
        Assert.Null(back.SubDomainName);
        // A default tenant reads back with the verification flag false.
        Assert.False(Read<TenantModel>(Write(new TenantModel())).IsPayloadEncryptionCertificateVerified);
    }
}
