/*
 * Reads the service's deployment settings from one configuration section, looking each value up
 * again on every property access rather than storing it. ImplementationClass and
 * InstanceCreationStrategy pass true to the lookup, and InterceptorClass passes false.
 */
using System;
using BrariVan.Core.Configuration;
using BrariVan.Framework.Component;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// How the service is deployed: its implementation class, how instances of it are obtained, and an optional
    /// interceptor class.
    /// </summary>
    public class DeploymentSpec
    {
        private readonly ConfigurationSection _section;

        internal DeploymentSpec(ConfigurationSection section)
        {
            _section = section;
        }

        public string ImplementationClass
        {
            get { return _section.GetStringParameterValue("ImplementationClass", true); }
        }

        public InstanceCreationStrategyType InstanceCreationStrategy
        {
            get
            {
                // Enum.Parse is case-sensitive here, so text that matches no
                // InstanceCreationStrategyType member exactly throws ArgumentException on every
                // read.
                return (InstanceCreationStrategyType)Enum.Parse(typeof(InstanceCreationStrategyType),
                                                                _section.GetStringParameterValue("InstanceCreationStrategy", true));
            }
        }

        public string InterceptorClass
        {
            get { return _section.GetStringParameterValue("InterceptorClass", false); }
        }
    }
}
