/*
 * Reads the Administration service's settings from the component configuration named
 * "Administration". The private Section property fetches that configuration again on every access,
 * so each call reads the current settings. DeploymentSpec and the self-service settings come from
 * its subsections of the same names.
 */
using System;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Framework.Component;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// The Administration service's settings, from config/Administration.xml.
    /// </summary>
    public class AdministrationConfigurationManager
    {
        private const string ConfigurationName = "Administration";

        public DeploymentSpec DeploymentSpec
        {
            get { return new DeploymentSpec(Section.GetSubsection("DeploymentSpec", true)); }
        }

        public SelfServiceConfiguration GetSelfServiceConfiguration(SecurityCredentials credentials)
        {
            ConfigurationSection section = Section.GetSubsection("SelfService", true);
            // bool.Parse accepts only "true" or "false", in any case and with surrounding spaces;
            // any other text throws FormatException.
            return new SelfServiceConfiguration(bool.Parse(section.GetStringParameterValue("AllowAutoCreate", true)));
        }

        private static ConfigurationSection Section
        {
            get { return RampComponentConfiguration.GetComponentConfiguration(ConfigurationName); }
        }
    }
}
