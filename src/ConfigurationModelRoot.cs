/*
 * Wraps a list of configuration entries; the list is null until assigned, since nothing
 * initializes it.
 */
using System;
using System.Collections.Generic;

namespace LandeRen.Foundation.Configuration
{
    public interface IConfigurationModelRoot
    {
        List<IConfigurationModel> config { get; set; }
    }

    [Serializable]
    public class ConfigurationModelRoot : IConfigurationModelRoot
    {
        public List<IConfigurationModel> config { get; set; }
    }
}
