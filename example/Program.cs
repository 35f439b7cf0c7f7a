/*
 * Writes three sample objects to XML with DataContractSerializer and prints each result, then
 * reads the configuration root back from its own XML and prints how many entries it holds. The
 * known-types array is shared by the writer and the reader, so the entries, held in a list typed
 * by an interface, can be written and resolved again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using LandeRen.Foundation.Configuration;

// Lists the concrete type of the entries in the interface-typed config list, which the serializer
// needs in order to write and read them.
var knownTypes = new[] { typeof(ConfigurationModel) };

string Write<T>(T value)
{
    var stream = new MemoryStream();
    new DataContractSerializer(typeof(T), knownTypes).WriteObject(stream, value);
    // ToArray returns all bytes written, whatever the stream's position.
    var xml = Encoding.UTF8.GetString(stream.ToArray());
    Console.WriteLine(xml);
    return xml;
}

Write(new AgentActivationPolicy { policyId = "policy-1", tenantId = "tenant-1", activationLimit = "10", agentType = "desktop" });
var rootXml = Write(new ConfigurationModelRoot { config = new List<IConfigurationModel>
{
    new ConfigurationModel { applicationId = "app-1", configName = "timeout", configValue = "30" },
    new ConfigurationModel { applicationId = "app-1", configName = "retries", configValue = "3" },
} });
Write(new TenantModel { TenantID = "tenant-1", TenantName = "Example", SubDomainName = "example" });

// Reads with the same known types; here it prints 2 entries.
var root = (ConfigurationModelRoot)new DataContractSerializer(typeof(ConfigurationModelRoot), knownTypes)
    .ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(rootXml)));
Console.WriteLine($"Entries read back: {root.config.Count}");
