/*
 * Caches what one location's import looks up: existing users and technicians under several
 * case-insensitive keys, locations and departments by name, the default policy and the licence
 * counts. Initialize must run first. It copies the location's key fields, because BuildKey builds
 * each entity's key from them. It then reads every user, technician, location and department and
 * the default policy through one database session, and loads the licence counts last. BuildKey
 * resolves columns to properties through GetFieldMap, which loads each entity type's mapping once,
 * and lookups by key go through GetBOMDictionaryObject.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using BrariVan.Business.Administration;
using BrariVan.Business.Administration.BasicAdministrationImpl;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// What the importers look up during one location's import, loaded once before it starts: users and technicians
    /// by key, SID, name, internal login and domain account, the location and department names, the default policy
    /// and the licence counts. The importers keep it up to date as they go.
    /// </summary>
    public class DirectoryImporterCache : IDisposable
    {
        private readonly SecurityCredentials _credentials;
        /// <summary>
        /// Column-to-property maps per entity type, filled lazily by GetFieldMap so the data-access
        /// mapping is read once per type for the life of the cache.
        /// </summary>
        private readonly Dictionary<Type, Dictionary<string, MappedProperty>> _fieldMaps = new Dictionary<Type, Dictionary<string, MappedProperty>>();

        /// <summary>
        /// Every entity map comes from NewMap and ignores case, so keys, SIDs and logins that
        /// differ only in letter case find the same entity.
        /// </summary>
        private readonly Dictionary<string, IBOMObjectWithId> _userMap = NewMap();
        private readonly Dictionary<string, IBOMObjectWithId> _userSidMap = NewMap();
        private readonly Dictionary<string, IBOMObjectWithId> _technicianMap = NewMap();
        private readonly Dictionary<string, IBOMObjectWithId> _technicianSidMap = NewMap();
        private readonly Dictionary<string, IBOMObjectWithId> _technicianNameMap = NewMap();
        /// <summary>
        /// Users and technicians share this map and the next one; Initialize adds technicians after
        /// users, so when both hold the same account or login the technician's entry replaces the
        /// user's.
        /// </summary>
        private readonly Dictionary<string, IBOMObjectWithId> _userNTLoginMap = NewMap();
        private readonly Dictionary<string, IBOMObjectWithId> _internalLoginMap = NewMap();
        private readonly Dictionary<string, LocationInfo> _locationMap = new Dictionary<string, LocationInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, DepartmentInfo> _departmentMap = new Dictionary<string, DepartmentInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly ImportFieldCollection _userKeyFields = new ImportFieldCollection();
        private readonly ImportFieldCollection _technicianKeyFields = new ImportFieldCollection();

        public DirectoryImporterCache(SecurityCredentials credentials)
        {
            _credentials = credentials;
        }

        public Dictionary<string, IBOMObjectWithId> UserMap { get { return _userMap; } }

        public Dictionary<string, IBOMObjectWithId> UserSidMap { get { return _userSidMap; } }

        public Dictionary<string, IBOMObjectWithId> TechnicianMap { get { return _technicianMap; } }

        public Dictionary<string, IBOMObjectWithId> TechnicianSidMap { get { return _technicianSidMap; } }

        public Dictionary<string, IBOMObjectWithId> TechnicianNameMap { get { return _technicianNameMap; } }

        /// <summary>
        /// Domain accounts (DOMAIN\account) of users and technicians.
        /// </summary>
        public Dictionary<string, IBOMObjectWithId> UserNTLoginMap { get { return _userNTLoginMap; } }

        /// <summary>
        /// Internal logins of users and technicians.
        /// </summary>
        public Dictionary<string, IBOMObjectWithId> InternalLoginMap { get { return _internalLoginMap; } }

        public Dictionary<string, LocationInfo> LocationMap { get { return _locationMap; } }

        public Dictionary<string, DepartmentInfo> DepartmentMap { get { return _departmentMap; } }

        public ImportFieldCollection UserKeyFields { get { return _userKeyFields; } }

        public ImportFieldCollection TechnicianKeyFields { get { return _technicianKeyFields; } }

        public Policy DefaultPolicy { get; private set; }

        public int SelfServiceLicensesAvailableCount { get; set; }

        public int NamedLicensesAvailableCount { get; set; }

        /// <summary>
        /// Loads every map for the location's key fields, and the licence counts.
        /// </summary>
        public void Initialize(DirectoryLocation location)
        {
            // Runs before any BuildKey call below, which reads these collections; CopyKeyFields
            // clears them first, so calling Initialize again does not stack up key fields.
            CopyKeyFields(location.UserFields, _userKeyFields);
            CopyKeyFields(location.TechnicianFields, _technicianKeyFields);

            DBSession session = DBSession.OpenNew(_credentials);
            try
            {
                // The session variable is reassigned to the connected session, which the using
                // disposes and the finally below also closes, including when a load throws.
                using (session = session.Connect())
                {
                    foreach (User user in UserDAO.Instance().GetAll(session))
                    {
                        // A user whose key fields are all unmapped or empty gets an empty key,
                        // which AddEntry drops, so that user can only be found by SID or login.
                        AddEntry(_userMap, BuildKey(typeof(User), user, _userKeyFields), user);
                        AddEntry(_userSidMap, user.Sid, user);
                        // Only users with self-service settings have a domain account and internal
                        // login to index.
                        if (user.SelfService != null)
                        {
                            AddEntry(_userNTLoginMap, user.SelfService.AuthorizationInfo.Windows.DomainUser, user);
                            AddEntry(_internalLoginMap, user.SelfService.AuthorizationInfo.Internal.UserName, user);
                        }
                    }

                    foreach (Technician technician in TechnicianDAO.Instance().GetAll(session))
                    {
                        AddEntry(_technicianMap, BuildKey(typeof(Technician), technician, _technicianKeyFields), technician);
                        AddEntry(_technicianSidMap, technician.Sid, technician);
                        AddEntry(_technicianNameMap, technician.Name, technician);
                        AddEntry(_userNTLoginMap, technician.DomainUser, technician);
                        AddEntry(_internalLoginMap, technician.Login, technician);
                    }

                    // A later location with the same name (ignoring case) replaces the earlier
                    // one; the same holds for departments.
                    foreach (LocationInfo info in LocationDAO.Instance().GetAllInfos(session))
                        _locationMap[info.Name] = info;

                    foreach (DepartmentInfo info in DepartmentDAO.Instance().GetAllInfos(session))
                        _departmentMap[info.Name] = info;

                    DefaultPolicy = PolicyDAO.Instance().GetDefault(session);
                }
            }
            finally
            {
                session.Close();
            }

            // Read after the session is closed, through a separate administration instance rather
            // than the database session.
            GetLicenseCounts();
        }

        /// <summary>
        /// (Re)loads the available self-service and named technician licence counts.
        /// </summary>
        public void GetLicenseCounts()
        {
            using (Administration administration = AdministrationFactory.GetInstance(_credentials))
            {
                SelfServiceLicensesAvailableCount = administration.GetAvailableLicenseCount(LicenseTypeValue.EndUser);
                NamedLicensesAvailableCount = administration.GetAvailableLicenseCount(LicenseTypeValue.Named);
            }
        }

        /// <summary>
        /// The entry for the key, or null for a null or missing key.
        /// </summary>
        public IBOMObjectWithId GetBOMDictionaryObject(Dictionary<string, IBOMObjectWithId> map, string key)
        {
            IBOMObjectWithId entity;
            // The null check is needed because Dictionary.TryGetValue throws ArgumentNullException
            // for a null key.
            return key != null && map.TryGetValue(key, out entity) ? entity : null;
        }

        /// <summary>
        /// The entity's key in EntityImporter.BuildKey's form: |Property='value'| for each key field whose column is
        /// mapped and whose value is not empty, in field order.
        /// </summary>
        public string BuildKey(Type entityType, IBOMObjectWithId entity, ImportFieldCollection keyFields)
        {
            Dictionary<string, MappedProperty> fieldMap = GetFieldMap(entityType);
            StringBuilder builder = new StringBuilder();
            foreach (ImportField field in keyFields)
            {
                MappedProperty mapped;
                // Fields with no column, or a column the entity type does not map, add nothing to
                // the key.
                if (field.ColumnName == null || !fieldMap.TryGetValue(field.ColumnName, out mapped))
                    continue;

                string name = mapped.Name;
                // Non-public properties count too; a property name the type lacks yields a null
                // value and is skipped like an empty one.
                PropertyInfo property = entityType.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                object value = property == null ? null : property.GetValue(entity, null);
                string text = value == null ? null : value.ToString().Trim();
                // The importers store an NT account as DOMAIN\account; its directory entry's key holds the account alone.
                if (text != null && "NTACCOUNT".Equals(field.ColumnName, StringComparison.InvariantCultureIgnoreCase))
                    text = text.Substring(text.LastIndexOf('\\') + 1);
                if (!string.IsNullOrEmpty(text))
                    builder.AppendFormat("|{0}='{1}'|", name, text);
            }
            // Empty when no key field contributes; AddEntry ignores empty keys, so such entities
            // never share a key.
            return builder.ToString();
        }

        /// <summary>
        /// Holds nothing to release: Initialize and GetLicenseCounts dispose their own session and
        /// administration instances.
        /// </summary>
        public void Dispose()
        {
        }

        private Dictionary<string, MappedProperty> GetFieldMap(Type entityType)
        {
            // Column (first column of a mapped property) to property, as the importers map them.
            Dictionary<string, MappedProperty> fieldMap;
            if (!_fieldMaps.TryGetValue(entityType, out fieldMap))
            {
                using (BrariVan.Core.DataAccess.DataAccess db = DataAccessFactory.GetInstance())
                {
                    // BuildFieldsMap is the same mapping the importers use, so cached keys match
                    // those built for directory objects.
                    fieldMap = EntityImporter.BuildFieldsMap(db.GetMappedClass(entityType.FullName));
                }
                _fieldMaps[entityType] = fieldMap;
            }
            return fieldMap;
        }

        private static void CopyKeyFields(ImportFieldCollection fields, ImportFieldCollection keyFields)
        {
            // Keeps only the fields flagged as key fields, in their configured order, which sets
            // the order of the parts of each key.
            keyFields.Clear();
            foreach (ImportField field in fields)
            {
                if (field.IsKeyField)
                    keyFields.Add(field);
            }
        }

        private static void AddEntry(Dictionary<string, IBOMObjectWithId> map, string key, IBOMObjectWithId entity)
        {
            // Null and empty keys are not stored, so entities lacking a SID or login do not pile
            // up under one key; a later entity with the same key replaces the earlier one.
            if (!string.IsNullOrEmpty(key))
                map[key] = entity;
        }

        private static Dictionary<string, IBOMObjectWithId> NewMap()
        {
            return new Dictionary<string, IBOMObjectWithId>(StringComparer.OrdinalIgnoreCase);
        }
    }
}
