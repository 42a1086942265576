/*
 * Reads the directory locations from the DirectoryImport configuration and supplies the steps of
 * one import run. It checks a location's field mappings against the entity's EF mapping, creates
 * the LDAP reader, counts each object's outcome into a DirectoryImportState, and writes that state
 * to the system log. The counters that UpdateImportStateResult raises are the ones
 * LogImportResults reports. The only state kept between calls is what the caller's
 * DirectoryLocation and DirectoryImportState carry.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using BrariVan.Business.Administration.BasicAdministrationImpl;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter.BasicDirectoryImporterImpl;
using BrariVan.Core.SystemLog;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Stubs.Ldap;
using BrariVan.Utility.Common;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// The directory locations of config/DirectoryImport.xml and the steps of importing one.
    /// </summary>
    public static class DirectoryImportManager
    {
        private const string ConfigurationName = "DirectoryImport";
        /// <summary>
        /// These are message and details id pairs for SystemLogHelper.Create: the results pair is
        /// for the run tally and the processed pair is for each changed object.
        /// </summary>
        private const int ImportResultsMetadataId = 7058;
        private const int ImportResultsDetailsMetadataId = 7089;
        private const int ObjectProcessedMetadataId = 7067;
        private const int ObjectProcessedDetailsMetadataId = 7093;

        /// <summary>
        /// Builds one location per subsection of Locations. A missing configuration or a missing
        /// Locations section gives an empty collection.
        /// </summary>
        public static DirectoryLocationCollection GetAllDirectoryLocations()
        {
            DirectoryLocationCollection locations = new DirectoryLocationCollection();
            ConfigurationSection root = RampComponentConfiguration.GetComponentConfiguration(ConfigurationName);
            ConfigurationSection section = root == null ? null : root.GetSubsection("Locations", false);
            if (section == null)
                return locations;

            foreach (ConfigurationSection s in section.GetSubsections())
            {
                DirectoryLocation location = new DirectoryLocation();
                // Enum.Parse is case-sensitive here and throws when the text names no
                // DirectoryType member.
                location.DirectoryType = (DirectoryType)Enum.Parse(typeof(DirectoryType), s.GetStringParameterValue("DirectoryType", true));
                location.Location = s.GetStringParameterValue("Location", true);
                location.UserName = s.GetStringParameterValue("UserName", false);
                // These flags are true only for the text "true" in any case. Anything else,
                // including a missing value, reads as false.
                location.IsEnabled = IsTrue(s.GetStringParameterValue("Enabled", false));
                location.ShouldPrependDomainName = IsTrue(s.GetStringParameterValue("PrependDomainName", false));
                location.UserObjectClass = s.GetStringParameterValue("UserObjectClass", false);
                location.UserFilter = s.GetStringParameterValue("UserFilter", false);
                location.TechnicianFilter = s.GetStringParameterValue("TechnicianFilter", false);
                // An empty or missing allocation becomes NoAllocation.
                location.UserLicenseAllocation = ParseAllocation(s.GetStringParameterValue("UserLicenseAllocation", false));
                location.TechnicianLicenseAllocation = ParseAllocation(s.GetStringParameterValue("TechnicianLicenseAllocation", false));
                location.ScriptFile = s.GetStringParameterValue("ScriptFile", false);
                ReadFields(s.GetSubsection("UserFields", false), location.UserFields);
                ReadFields(s.GetSubsection("TechnicianFields", false), location.TechnicianFields);
                locations.Add(location);
            }
            return locations;
        }

        public static bool CanProcessLocation(DirectoryLocation location)
        {
            // Only the Enabled flag decides.
            return location.IsEnabled;
        }

        /// <summary>
        /// Marks each mapping valid when its column is a mapped column of the entity and an attribute is named.
        /// Throws when a kind of object is left without a valid key field.
        /// </summary>
        public static void ValidateFieldMappings(DirectoryLocation location)
        {
            // Users are checked before technicians, so a user mapping without a valid key field
            // throws before the technician fields are marked.
            ValidateFields(location, typeof(User), location.UserFields);
            ValidateFields(location, typeof(Technician), location.TechnicianFields);
        }

        /// <summary>
        /// The location's filter script, or null when it has none.
        /// </summary>
        public static string LoadScriptText(DirectoryLocation location)
        {
            // No script file means null, and no file is read.
            if (ValueUtility.IsEmptyOrNullString(location.ScriptFile))
                return null;
            // A rooted ScriptFile is used as it stands, because Path.Combine returns it unchanged.
            // ReadAllText throws when the file is missing.
            return File.ReadAllText(Path.Combine(RampComponentConfiguration.ConfigurationFolder, location.ScriptFile));
        }

        public static DirectoryReaderBase CreateReader(DirectoryLocation location)
        {
            return CreateReader(location, null);
        }

        /// <summary>
        /// A reader of the objects matching the LDAP filter only (null: the location's users and technicians).
        /// </summary>
        public static DirectoryReaderBase CreateReader(DirectoryLocation location, string objectClassFilter)
        {
            // Every location gets the LDAP reader, whatever its DirectoryType says.
            return new LdapDirectoryReader(location, objectClassFilter);
        }

        public static void UpdateImportStateResult(DirectoryImportState state, DirectoryObjectProcessResult result, bool isCheckpointObject)
        {
            // A checkpoint object counts only as a checkpoint, whatever its result.
            if (isCheckpointObject)
            {
                state.CheckpointCount++;
                return;
            }

            switch (result)
            {
                case DirectoryObjectProcessResult.Add:
                    state.AddedCount++;
                    break;
                case DirectoryObjectProcessResult.Update:
                    state.UpdatedCount++;
                    break;
                // Fail and Error both count as failures. Every other result, including any not
                // named here, counts as skipped.
                case DirectoryObjectProcessResult.Fail:
                case DirectoryObjectProcessResult.Error:
                    state.FailedCount++;
                    break;
                default:
                    state.SkippedCount++;
                    break;
            }
        }

        /// <summary>
        /// Writes the location's tally and run kind, then one message per added or updated object with its values.
        /// </summary>
        public static void LogImportResults(DirectoryLocation location, DirectoryImportState state, bool isRequestedMonitoringCycle)
        {
            // The tally is logged as location, run kind, added, updated, skipped, failed and
            // checkpoints, in that order.
            SystemLogHelper.Create(Context.DirectoryImporter, EventType.Information, ImportResultsMetadataId,
                                   ImportResultsDetailsMetadataId, location.Location,
                                   isRequestedMonitoringCycle ? "Monitoring cycle" : "Import",
                                   state.AddedCount.ToString(), state.UpdatedCount.ToString(),
                                   state.SkippedCount.ToString(), state.FailedCount.ToString(),
                                   state.CheckpointCount.ToString());

            // Each entry of UpdatedObjectValuesMap gets one message. An object missing from
            // PreviousObjectValuesMap leaves previous null, so its values are logged without "was"
            // parts.
            foreach (KeyValuePair<DirectoryObject, StringDictionary> entry in state.UpdatedObjectValuesMap)
            {
                StringDictionary previous;
                state.PreviousObjectValuesMap.TryGetValue(entry.Key, out previous);
                SystemLogHelper.Create(Context.DirectoryImporter, EventType.Information, ObjectProcessedMetadataId,
                                       ObjectProcessedDetailsMetadataId, entry.Key.Path, FormatValues(entry.Value, previous));
            }
        }

        /// <summary>
        /// The names of the attributes the location's directory holds.
        /// </summary>
        public static StringList FetchDirectorySchema(DirectoryLocation location)
        {
            // Each call opens its own connection, separate from any reader's.
            return LdapServer.Connect(location.Location).GetSchema();
        }

        private static void ValidateFields(DirectoryLocation location, Type entityType, ImportFieldCollection fields)
        {
            Dictionary<string, MappedProperty> columns;
            // The DataAccess is disposed as soon as the map is built, and only the map is kept.
            using (BrariVan.Core.DataAccess.DataAccess db = DataAccessFactory.GetInstance())
            {
                columns = EntityImporter.BuildFieldsMap(db.GetMappedClass(entityType.FullName));
            }

            // With an empty field list this stays false, so a kind of object with no fields
            // configured also throws.
            bool hasKeyField = false;
            foreach (ImportField field in fields)
            {
                // IsMappingEnabled plays no part here, so a disabled key field still counts.
                // Example: a key field whose column is in the map but whose attribute is empty is
                // marked invalid. If it is the only key field, the method throws after all fields
                // have been marked.
                field.IsMappingValid = field.ColumnName != null && columns.ContainsKey(field.ColumnName) &&
                                       ValueUtility.IsNotEmptyOrNullString(field.AttributeName);
                hasKeyField |= field.IsKeyField && field.IsMappingValid;
            }

            if (!hasKeyField)
                throw new BaseException(ErrorCode.ConfigurationError, location.Location, entityType.Name);
        }

        private static void ReadFields(ConfigurationSection section, ImportFieldCollection fields)
        {
            if (section == null)
                return;

            // <Parameter name="COLUMN" attribute="..." default="..." enabled="true" useOnCreation="false" keyField="false" />
            foreach (ConfigurationParameter parameter in section.GetParameters().Values)
            {
                ImportField field = new ImportField();
                // The parameter's name is the entity column. The other settings are its XML
                // attributes, and a missing one reads as null, so its flag is false.
                field.ColumnName = parameter.Name;
                field.AttributeName = GetAttribute(parameter, "attribute");
                field.DefaultValue = GetAttribute(parameter, "default");
                field.IsMappingEnabled = IsTrue(GetAttribute(parameter, "enabled"));
                field.UseOnCreation = IsTrue(GetAttribute(parameter, "useOnCreation"));
                field.IsKeyField = IsTrue(GetAttribute(parameter, "keyField"));
                fields.Add(field);
            }
        }

        private static string GetAttribute(ConfigurationParameter parameter, string name)
        {
            ConfigurationAttribute attribute = parameter.GetAttribute(name);
            // A parameter without the attribute gives null.
            return attribute == null ? null : attribute.Value;
        }

        private static bool IsTrue(string value)
        {
            // "true" and "TRUE" pass, but "1", "yes" and null do not.
            return string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        private static LicenseAllocationType ParseAllocation(string value)
        {
            // Numeric text also parses. Any other text that names no member makes Enum.Parse
            // throw.
            return ValueUtility.IsEmptyOrNullString(value)
                       ? LicenseAllocationType.NoAllocation
                       : (LicenseAllocationType)Enum.Parse(typeof(LicenseAllocationType), value);
        }

        private static string FormatValues(StringDictionary values, StringDictionary previous)
        {
            List<string> columns = new List<string>();
            // StringDictionary returns its keys in lowercase, so the logged column names come out
            // lowercased.
            foreach (string column in values.Keys)
                columns.Add(column);
            // An ordinal sort keeps the message order stable. Example: values city='Rome',
            // name='Ann' with previous name='Anne' give "city='Rome'; name='Ann' (was 'Anne')".
            columns.Sort(StringComparer.Ordinal);

            StringBuilder text = new StringBuilder();
            foreach (string column in columns)
            {
                if (text.Length > 0)
                    text.Append("; ");
                // A column absent from the previous values is shown with its new value alone.
                if (previous != null && previous.ContainsKey(column))
                    text.AppendFormat("{0}='{1}' (was '{2}')", column, values[column], previous[column]);
                else
                    text.AppendFormat("{0}='{1}'", column, values[column]);
            }
            return text.ToString();
        }
    }
}
