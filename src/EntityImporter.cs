/*
 * Imports one directory object, either a technician or a user, into the database as a new or
 * updated entity. Process picks the concrete importer by item type, copies the cache, credentials
 * and script text from the import state into it, and calls DoProcessResult. That method builds a
 * key from the key fields, may run a script that overrides field values or skips the object, and
 * rejects keys already seen in the shared id map. ProcessEntity then finds or creates the entity,
 * copies changed values onto it by reflection and saves it. The changed values and the values they
 * replaced are collected per object and handed back to the import state for Add and Update
 * results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using System.Text;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Licensing;
using BrariVan.Core.SystemLog;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
    /// <summary>
    /// Subclasses supply how to find, create, validate, license-check and persist one kind of
    /// entity. This base runs the shared flow and records field changes by column name.
    /// </summary>
    internal abstract class EntityImporter
    {
        /// <summary>
        /// Written into both the updated and the previous values maps for a PASSWORD column, so the
        /// change records never carry the actual password values.
        /// </summary>
        protected const string PasswordSubstitutionValue = "********";
        /// <summary>
        /// Metadata ids passed to SystemLogHelper.Create when an object is skipped. The details id
        /// is paired with the object's path.
        /// </summary>
        private const int InsufficientDataEntitySkippedMetadataId = 7195;
        private const int EntitySkippedDetailsMetadataId = 7196;
        private const int DuplicateEntitySkippedMetadataId = 7066;
        private const int DuplicateEntitySkippedDetailsMetadataId = 7114;
        private const int EmptyKeySkippedMetadataId = 7095;
        private const int EntityProcessedMetadataId = 7067;
        private const int EntitySkippedViaScriptMetadataId = 7068;
        /// <summary>
        /// Passing this as the caller's own id means "not yet saved", so any matching login counts
        /// as a duplicate.
        /// </summary>
        protected const int InvalidObjectId = 0;

        #region Private members

        /// <summary>
        /// Column-name to value overrides set by the import script through OnSetTIField. They take
        /// precedence over directory values in BuildParamValue. They also force the field to be
        /// written in UpdateEntityFields, even when its mapping is disabled or invalid.
        /// </summary>
        private readonly StringDictionary _scriptValuesMap;
        /// <summary>
        /// Built lazily by FieldInfoMap. It maps the first column name of each mapped property to
        /// that property.
        /// </summary>
        protected Dictionary<string, MappedProperty> _fieldInfoMap;
        protected ImportFieldCollection _fields;
        private MappedClass _mappedClass;
        /// <summary>
        /// Column name to new value for every field this importer changed, plus "ID". Process hands
        /// it to the import state.
        /// </summary>
        protected StringDictionary _updatedValuesMap;
        /// <summary>
        /// Column name to the value each change replaced, plus "ID" for updates. It is kept only
        /// for Update results.
        /// </summary>
        protected StringDictionary _previousValuesMap;

        /// <summary>
        /// A null value means the license has not been queried yet. Being static, the answer is
        /// fetched once and reused by every later importer, whatever credentials it carries.
        /// </summary>
        private static bool? _isConcurrentTechnicianLicensed;
        private static bool? _isNamedTechnicianLicensed;
        private static bool? _isSelfServiceLicensed;

        #endregion

        #region Properties

        internal DirectoryImporterCache Cache { get; private set; }

        /// <summary>
        /// Stays true until ProcessEntity finds an existing entity. Fields marked UseOnCreation are
        /// written only while it is true.
        /// </summary>
        private bool IsNewEntity { get; set; }

        protected Type EntityType { get; set; }

        protected bool IsObjectDisabled
        {
            get { return DirectoryObject.IsDisabled; }
        }

        protected SecurityCredentials Credentials { get; set; }

        public string FlatDomainName { get; set; }

        /// <summary>
        /// Loaded once from the database by the full name of EntityType and then cached. EntityType
        /// must be set before the first access.
        /// </summary>
        public MappedClass MappedClass
        {
            get
            {
                if (_mappedClass == null)
                {
                    using (DataAccess db = DataAccessFactory.GetInstance())
                    {
                        _mappedClass = db.GetMappedClass(EntityType.FullName);
                    }
                }

                return _mappedClass;
            }
        }

        /// <summary>
        /// Clears _mappedClass before building, so the map comes from a freshly loaded mapped class
        /// rather than one cached earlier. After the first build, both the map and the class stay
        /// cached.
        /// </summary>
        public Dictionary<string, MappedProperty> FieldInfoMap
        {
            get
            {
                if (_fieldInfoMap == null)
                {
                    _mappedClass = null;
                    _fieldInfoMap = BuildFieldsMap(MappedClass);
                }

                return _fieldInfoMap;
            }
        }

        protected DirectoryObject DirectoryObject { get; private set; }

        /// <summary>
        /// Asks licensing once, using the current Credentials, and then serves the answer from the
        /// static cache. The two properties below work the same way.
        /// </summary>
        protected bool IsSelfServiceLicensed
        {
            get
            {
                if (_isSelfServiceLicensed == null)
                {
                    using (Licensing licensing = LicensingFactory.GetInstance(Credentials))
                    {
                        _isSelfServiceLicensed = licensing.GetLicense().IsItemLicensed(LicenseItemName.WebEndUsers);
                    }
                }

                return _isSelfServiceLicensed.Value;
            }
        }

        protected bool IsNamedTechnicianLicensed
        {
            get
            {
                if (_isNamedTechnicianLicensed == null)
                {
                    using (Licensing licensing = LicensingFactory.GetInstance(Credentials))
                    {
                        _isNamedTechnicianLicensed = licensing.GetLicense().IsItemLicensed(LicenseItemName.NamedUsers);
                    }
                }

                return _isNamedTechnicianLicensed.Value;
            }
        }

        protected bool IsConcurrentTechnicianLicensed
        {
            get
            {
                if (_isConcurrentTechnicianLicensed == null)
                {
                    using (Licensing licensing = LicensingFactory.GetInstance(Credentials))
                    {
                        _isConcurrentTechnicianLicensed =
                            licensing.GetLicense().IsItemLicensed(LicenseItemName.ConcurrentUsers);
                    }
                }

                return _isConcurrentTechnicianLicensed.Value;
            }
        }

        private string ScriptText { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Cache, Credentials and ScriptText are not set here. Process fills them in before
        /// DoProcessResult runs, and key building and session work depend on them.
        /// </summary>
        protected EntityImporter(DirectoryObject obj, ImportFieldCollection fields)
        {
            DirectoryObject = obj;
            _fields = fields;
            _scriptValuesMap = new StringDictionary();
            _updatedValuesMap = new StringDictionary();
            _previousValuesMap = new StringDictionary();
            IsNewEntity = true;
            FlatDomainName = null;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Entries that are not a MappedProperty, or that have no columns, are left out. When two
        /// properties share a first column, the later one overwrites the earlier.
        /// </summary>
        public static Dictionary<string, MappedProperty> BuildFieldsMap(MappedClass mappedClass)
        {
            var fieldsMap = new Dictionary<string, MappedProperty>();

            foreach(DictionaryEntry de in mappedClass.MappedProperties)
            {
                var mappedProperty = de.Value as MappedProperty;
                if (mappedProperty != null && mappedProperty.Columns != null && mappedProperty.Columns.Count > 0)
                    fieldsMap[mappedProperty.Columns[0].ToString()] = mappedProperty;
            }

            return fieldsMap;
        }

        /// <summary>
        /// Turns a property name into its backing field name. For example, "FullName" becomes
        /// "_fullName", while "_id", null and "" come back unchanged. The invariant culture keeps
        /// the lower-casing independent of the machine locale.
        /// </summary>
        public static string ConvertFromPropertyToFieldName(string name)
        {
            if (String.IsNullOrEmpty(name) || name.StartsWith("_"))
                return name;

            return "_" + name.Substring(0, 1).ToLower(CultureInfo.InvariantCulture) + name.Substring(1);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// An empty script value also falls back to DefaultValue, because the empty check runs
        /// after the choice of source. The result is then trimmed and cut to the column length.
        /// </summary>
        protected string BuildParamValue(ImportField field)
        {
            string value;
            if (_scriptValuesMap.ContainsKey(field.ColumnName))
                value = _scriptValuesMap[field.ColumnName];
            else
                value = DirectoryObject.GetFieldValue(field);

            if (string.IsNullOrEmpty(value))
                value = field.DefaultValue;
            return TruncateValue(field.ColumnName, value);
        }

        /// <summary>
        /// The length comes from the column's mapped property. A column that is unmapped, has no
        /// length, or has a length of zero or less gets its value back untouched, not even trimmed,
        /// and an error is logged. For example, with length 5, " Smithson " trims to "Smithson" and
        /// is then cut to "Smith".
        /// </summary>
        protected string TruncateValue(string columnName, string value)
        {
            if (IsNonStringColumn(columnName))
                return value;

            int length = -1;
            if (!String.IsNullOrEmpty(columnName) && FieldInfoMap.ContainsKey(columnName) && FieldInfoMap[columnName].Length.HasValue)
                length = FieldInfoMap[columnName].Length.Value;

            if (length <= 0)
            {
                Log.Error(
                    "Length of property {0} is {1}. Will return value '{2}' as is.",
                    columnName, length, value);
                return value;
            }

            if (value != null)
            {
                value = value.Trim();
                if (value.Length > length)
                    value = value.Substring(0, length);
            }

            return value;
        }

        /// <summary>
        /// Matched case-insensitively. Values of these columns skip both trimming and truncation.
        /// </summary>
        private bool IsNonStringColumn(string columnName)
        {
            string[] nonStringColumns = {
                                            "RATE",
                                            "MustChangePassword",
                                            "CannotChangePassword"
                                        };
            foreach (string nonStringColumn in nonStringColumns)
            {
                if (nonStringColumn.Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Relies on the subclass lookup. The out value is returned whatever TryGetDictionaryEntity
        /// reports, and ProcessEntity attaches a found entity once more.
        /// </summary>
        protected virtual IBOMObjectWithId FindFirstEntity(DBSession dbSession)
        {
            IBOMObjectWithId entity;
            if (TryGetDictionaryEntity(out entity))
                dbSession.Attach(entity);
            return entity;
        }

        /// <summary>
        /// A field is skipped unless the script set it, or it is enabled and valid and is either
        /// not creation-only or the entity is new. Only the first recorded change per column is
        /// kept. The method returns true when something changed, or when the object is disabled and
        /// the entity is licensed, so such an entity still goes through PersistEntity without any
        /// field change.
        /// </summary>
        protected virtual bool UpdateEntityFields(DBSession dbSession, IBOMObjectWithId entity)
        {
            foreach (ImportField field in _fields)
            {
                if (!_scriptValuesMap.ContainsKey(field.ColumnName) &&
                    (!field.IsMappingEnabled ||
                     !field.IsMappingValid ||
                     (field.UseOnCreation && !IsNewEntity)))
                    continue;

                string newValue = BuildParamValue(field);
                string oldValue;

                if (UpdateEntityField(dbSession, entity, field.ColumnName, newValue, out oldValue) &&
                    !_updatedValuesMap.ContainsKey(field.ColumnName))
                {
                    if ("PASSWORD".Equals(field.ColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        _updatedValuesMap[field.ColumnName] = PasswordSubstitutionValue;
                        _previousValuesMap[field.ColumnName] = PasswordSubstitutionValue;
                    }
                    else
                    {
                        _updatedValuesMap[field.ColumnName] = newValue;
                        _previousValuesMap[field.ColumnName] = oldValue;
                    }
                }
            }

            return IsObjectDisabled && IsEntityLicensed(entity) || _updatedValuesMap.Count > 0;
        }

        /// <summary>
        /// Maps the column to a property name through FieldInfoMap, then to a backing field name
        /// through ConvertFromPropertyToFieldName, and reads and writes that field by reflection on
        /// EntityType. The comparison is on strings: the old value's ToString against the new
        /// string, so a null field and a null new value count as unchanged. The field must accept a
        /// string, since the new value is set as one. An unmapped column or a missing field returns
        /// false with oldValue null.
        /// </summary>
        protected virtual bool UpdateEntityField(DBSession dbSession, IBOMObjectWithId entity, string columnName, string newValue, out string oldValue)
        {
            oldValue = null;
            string fieldName = ConvertFromPropertyToFieldName(FindFieldName(columnName));
            bool isFieldUpdated = false;
            if (!String.IsNullOrEmpty(fieldName))
            {
                const BindingFlags includeNonPublic = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

                FieldInfo entityFieldInfo = EntityType.GetField(fieldName, includeNonPublic);

                if (entityFieldInfo != null)
                {
                    object oldFieldValue = entityFieldInfo.GetValue(entity);
                    if (oldFieldValue != null)
                        oldValue = oldFieldValue.ToString();

                    isFieldUpdated = (oldValue != newValue);

                    if (isFieldUpdated)
                        entityFieldInfo.SetValue(entity, newValue);
                }
            }

            return isFieldUpdated;
        }

        /// <summary>
        /// Returns null for an empty or unmapped column, and callers treat that as "skip this
        /// field".
        /// </summary>
        protected string FindFieldName(string columnName)
        {
            if (string.IsNullOrEmpty(columnName) || !FieldInfoMap.ContainsKey(columnName))
                return null;

            return FieldInfoMap[columnName].Name;
        }

        /// <summary>
        /// Creates the location through Administration only when its name is not yet in the cache.
        /// The session is connected first, if needed.
        /// </summary>
        protected void FindOrCreateLocation(DBSession dbSession, string locationName)
        {
            if (Cache.LocationMap.ContainsKey(locationName))
                return;

            ConnectDBSession(ref dbSession);

            using (Administration administration = AdministrationFactory.GetInstance(dbSession.Credentials))
            {
                // The location is cached only after it has been persisted, so a failed persist is
                // retried by later entries.
                Location location = new Location();
                location.Name = locationName;
                administration.PersistLocation(dbSession, location);
                Cache.LocationMap.Add(locationName, new LocationInfo(locationName));
            }
        }

        /// <summary>
        /// Uses the same cache check, connect and persist steps as FindOrCreateLocation, applied to
        /// departments.
        /// </summary>
        protected void FindOrCreateDepartment(DBSession dbSession, string departmentName)
        {
            if (Cache.DepartmentMap.ContainsKey(departmentName))
                return;

            ConnectDBSession(ref dbSession);

            using (Administration administration = AdministrationFactory.GetInstance(dbSession.Credentials))
            {
                Department department = new Department();
                department.Name = departmentName;
                administration.PersistDepartment(dbSession, department);
                // As with locations, a department is cached only after it has been persisted.
                Cache.DepartmentMap.Add(departmentName, new DepartmentInfo(departmentName));
            }
        }

        protected abstract void PersistEntity(DBSession session, IBOMObjectWithId entity);

        /// <summary>
        /// When no entity is made, this returns null and the reason is put in result. ProcessEntity
        /// logs only the SkipEntityWithInsufficientData reason and passes any result through.
        /// </summary>
        protected abstract IBOMObjectWithId CreateEntity(DBSession session, out DirectoryObjectProcessResult result);

        /// <summary>
        /// Checked just before SaveChanges. A false result turns the outcome into
        /// SkipEntityWithInsufficientData and nothing is saved.
        /// </summary>
        protected virtual bool IsEntityValid(IBOMObjectWithId entity)
        {
            return true;
        }

        /// <summary>
        /// FindFirstEntity uses the out value whatever this returns, so a miss must leave it null.
        /// </summary>
        protected abstract bool TryGetDictionaryEntity(out IBOMObjectWithId entity);

        /// <summary>
        /// Used by UpdateEntityFields so that a disabled object with a licensed entity is still
        /// persisted.
        /// </summary>
        protected abstract bool IsEntityLicensed(IBOMObjectWithId entity);
        
        /// <summary>
        /// The id is recorded under the "ID" key of the updated values map and, for updates, of the
        /// previous values map.
        /// </summary>
        protected abstract string GetEntityId(IBOMObjectWithId entity);
        #endregion

        #region Public methods

        /// <summary>
        /// Creates TechnicianImporter or UserImporter depending on DirectoryObject type and uses it to process this DirectoryObject
        /// </summary>
        /// <param name="reader">Reader representing the DirectoryObject's DirectoryLocation</param>
        /// <param name="o">DirectoryObject that needs to be processed</param>
        /// <param name="state">Contains cache, idMap, state of current import and can be used to obtain other state-related params</param>
        public static DirectoryObjectProcessResult Process(
            SecurityCredentials credentials,
            DirectoryReaderBase reader,
            DirectoryObject o,
            DirectoryImportState state)
        {
            // Only Technician and User item types are handled. Any other type is logged and
            // returns Fail before an importer exists.
            EntityImporter importer;
            switch (o.ItemType)
            {
                case ItemType.Technician:
                    importer = new TechnicianImporter(o, reader.DirectoryLocation.TechnicianFields);
                    importer.FlatDomainName = state.FlatDomainName;
                    break;
                case ItemType.User:
                    importer = new UserImporter(o, reader.DirectoryLocation.UserFields);
                    importer.FlatDomainName = state.FlatDomainName;
                    break;
                default:
                    Log.Error("Incorrect ItemType detected: {0}. Skipping", o.ItemType);
                    return DirectoryObjectProcessResult.Fail;
            }

            // These must be set before DoProcessResult. Cache backs the login and location
            // lookups, Credentials opens the session, and ScriptText decides whether a script
            // runs.
            importer.Cache = state.Cache;
            importer.Credentials = credentials;
            importer.ScriptText = state.ScriptText;

            Log.Debug("Processing DirectoryObject {0}.", o.Path);

            DirectoryObjectProcessResult result = importer.DoProcessResult(reader, state.IdMap);

            Log.Debug("DirectoryObjectProcessResult: {0}", result);
            
            // The maps reach the state only when something was recorded. Add stores just the new
            // values, and Update also stores the previous ones. Other results, including Fail
            // after an exception, leave the state untouched.
            if (importer._updatedValuesMap.Count > 0)
            {
                switch (result)
                {
                    //object was added
                    case DirectoryObjectProcessResult.Add: 
                        state.UpdatedObjectValuesMap[o] = importer._updatedValuesMap;
                        break;
                    //object was updated
                    case DirectoryObjectProcessResult.Update: 
                        state.UpdatedObjectValuesMap[o] = importer._updatedValuesMap;
                        state.PreviousObjectValuesMap[o] = importer._previousValuesMap;
                        break;
                }
            }

            return result;
        }

        #endregion

        #region Private methods

        private DirectoryObjectProcessResult DoProcessResult(DirectoryReaderBase reader, StringDictionary idMap)
        {
            // The importer's key is joined with the reader's key. The result is empty only when no
            // key field yields a value and the reader adds nothing. The key is built before the
            // script runs, so script overrides do not change it.
            string key = BuildKey(DirectoryObject) + reader.BuildKey(DirectoryObject);
            if (string.IsNullOrEmpty(key))
            {
                SystemLogHelper.Create(
                    Context.ThirdPartyDBIntegration,
                    EventType.Information,
                    EmptyKeySkippedMetadataId,
                    EntitySkippedDetailsMetadataId,
                    DirectoryObject.Path);

                return DirectoryObjectProcessResult.SkipInvalidKey;
            }

            // The runner reads directory values through OnGetDsField and writes overrides through
            // OnSetTIField into _scriptValuesMap, which field building uses later. ShouldSkip is
            // reset before the run, and the script may set it.
            if (!ValueUtility.IsEmptyOrNullString(ScriptText))
            {
                var runner = new DirectoryImporterScriptController();
                runner.GetField += OnGetDsField;
                runner.SetField += OnSetTIField;
                runner.ShouldSkip = false;
                runner.ScriptText = ScriptText;

                runner.Run();

                if (runner.ShouldSkip)
                {
                    SystemLogHelper.Create(
                        Context.ThirdPartyDBIntegration,
                        EventType.Information,
                        EntitySkippedViaScriptMetadataId,
                        key);

                    return DirectoryObjectProcessResult.ScriptBlockedProcess;
                }
            }

            // The class-name prefix keeps a technician and a user with equal keys apart. A second
            // object with the same key in one import is logged with the duplicate id and reported
            // as SkipInvalidKey. Only key presence matters, so the map value stays null.
            string mapKey = MappedClass.ClassName + "/" + key;
            if (idMap.ContainsKey(mapKey))
            {
                SystemLogHelper.Create(Context.ThirdPartyDBIntegration,
                                       EventType.Information,
                                       DuplicateEntitySkippedMetadataId,
                                       EntitySkippedDetailsMetadataId,
                                       DirectoryObject.Path);

                return DirectoryObjectProcessResult.SkipInvalidKey;
            }

            DirectoryObjectProcessResult result = ProcessEntity();

            // id is cached only when result is either Insert or Update
            if ((result == DirectoryObjectProcessResult.Update) || (result == DirectoryObjectProcessResult.Add))
                idMap[mapKey] = null;

            return result;
        }

        /// <summary>
        /// Opens one session per object and always disconnects and closes it in finally, including
        /// on the early returns. The session is connected only when something must be written, and
        /// SaveChanges runs only if it was connected. Any exception is logged and turns into Fail.
        /// </summary>
        private DirectoryObjectProcessResult ProcessEntity()
        {
            DirectoryObjectProcessResult result;
            IBOMObjectWithId entity = null;

            DBSession dbSession = DBSession.OpenNew(Credentials);

            try
            {
                entity = FindFirstEntity(dbSession);

                if (entity == null)
                {
                    // A disabled directory object with no matching entity is never created.
                    if (IsObjectDisabled)
                        return DirectoryObjectProcessResult.Skip;

                    // Connects before CreateEntity, so a created entity is saved by the
                    // SaveChanges below.
                    ConnectDBSession(ref dbSession);
                    entity = CreateEntity(dbSession, out result);

                    if (entity == null)
                    {
                        if (result == DirectoryObjectProcessResult.SkipEntityWithInsufficientData)
                            SystemLogHelper.Create(Context.ThirdPartyDBIntegration,
                                                   EventType.Information,
                                                   InsufficientDataEntitySkippedMetadataId,
                                                   EntitySkippedDetailsMetadataId,
                                                   DirectoryObject.Path);

                        return result;
                    }
                }
                else
                {
                    dbSession.Attach(entity);
                    // From here on, creation-only fields are skipped by UpdateEntityFields.
                    IsNewEntity = false;

                    if (UpdateEntityFields(dbSession, entity))
                    {
                        ConnectDBSession(ref dbSession);
                        PersistEntity(dbSession, entity);
                        result = DirectoryObjectProcessResult.Update;
                    }
                    else
                    {
                        // An existing entity with nothing to write is reported as
                        // SkipEntityWithInsufficientData and is not persisted.
                        return DirectoryObjectProcessResult.SkipEntityWithInsufficientData;
                    }
                    _previousValuesMap["ID"] = GetEntityId(entity);
                }
                // Set for both new and updated entities, so an Add or Update result always brings
                // a non-empty updated values map to Process.
                _updatedValuesMap["ID"] = GetEntityId(entity);
                if (dbSession.IsConnected)
                {
                    if (IsEntityValid(entity))
                    {
                        dbSession.SaveChanges();
                    }
                    else
                    {
                        // The entity was already persisted through PersistEntity, but the pending
                        // changes are not saved when validation fails.
                        result = DirectoryObjectProcessResult.SkipEntityWithInsufficientData;
                    }
                }

                dbSession.Detach(entity);
            }
            catch(Exception ex)
            {
                if(entity == null)
                    Log.Error(ex, "Entity processing failed");
                else
                    Log.Error(ex, "Processing entity {0} of type {1}", entity.Id, entity.GetType());

                result = DirectoryObjectProcessResult.Fail;
            }
            finally
            {
                dbSession.Disconnect();
                dbSession.Close();
            }

            return result;
        }

        /// <summary>
        /// The column name is translated for technicians. Later calls for the same column overwrite
        /// earlier ones.
        /// </summary>
        private void OnSetTIField(string fieldName, string value)
        {
            _scriptValuesMap[TranslateScriptColumnName(fieldName)] = value;
        }

        private string OnGetDsField(string fieldName)
        {
            return DirectoryObject.GetFieldValue(fieldName);
        }

        private string TranslateScriptColumnName(string fieldName)
        {
            // The comparison is case-sensitive, so only the exact "FULLNAME" becomes "NAME".
            if (DirectoryObject.ItemType == ItemType.Technician && string.Equals(fieldName, "FULLNAME"))
                return "NAME";
            return fieldName;
        }

        #region NTLogin check

        protected bool IsNTLoginDuplicate(int userId, string ntAccountName)
        {
            // Only the cached NT login map is consulted. A technician found under that login does
            // not count as a duplicate here.
            IBOMObjectWithId entity = FindEntityByNTLogin(ntAccountName);

            if (entity is User)
            {
                // Example: with userId 0, any cached user holding the login gives true. With
                // userId 12, only a user whose Id is not 12 gives true.
                if (userId == InvalidObjectId)
                    return true;

                return entity.Id != userId;
            }

            return false;
        }

        #endregion

        #region Login name check

        /// <summary>
        /// Used to check if there is an entity in the system with the same internal login name.
        /// </summary>
        protected bool IsInternalLoginDuplicate(int userId, int techId, string loginName)
        {
            // One shared login map holds both users and technicians, and the id for the found
            // entity's type is compared. Example: with userId 12 and techId 0, a login held by
            // technician 12 still returns true.
            IBOMObjectWithId entity = FindEntityByInternalLogin(loginName);

            if (entity is User)
            {
                if (userId == InvalidObjectId)
                    return true;

                return entity.Id != userId;
            }

            if (entity is Technician)
            {
                if (techId == InvalidObjectId)
                    return true;

                return entity.Id != techId;
            }

            return false;
        }

        #endregion

        #region Find entity by a particular field

        private IBOMObjectWithId FindEntityByNTLogin(string ntAccountName)
        {
            IBOMObjectWithId entity;
            // A cache miss yields null, which both duplicate checks treat as "no duplicate".
            return !Cache.UserNTLoginMap.TryGetValue(ntAccountName, out entity) ? null : entity;
        }

        protected IBOMObjectWithId FindEntityByInternalLogin(string loginName)
        {
            IBOMObjectWithId entity;
            return !Cache.InternalLoginMap.TryGetValue(loginName, out entity) ? null : entity;
        }

        #endregion

        /// <summary>
        /// Only key fields whose column is mapped and whose truncated value is non-empty
        /// contribute, in _fields order. Example: a key column mapped to property Login with value
        /// "abc" adds "|Login='abc'|".
        /// </summary>
        public string BuildKey(DirectoryObject o)
        {
            var builder = new StringBuilder();

            foreach (ImportField field in _fields)
            {
                if (!field.IsKeyField)
                    continue;

                string name = FindFieldName(field.ColumnName);

                if (String.IsNullOrEmpty(name))
                    continue;

                string value = TruncateValue(field.ColumnName, o.GetFieldValue(field));
                if (!String.IsNullOrEmpty(value))
                    builder.AppendFormat("|{0}='{1}'|", name, value);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Replaces the reference with whatever Connect returns, so callers must keep using the
        /// updated variable.
        /// </summary>
        protected static void ConnectDBSession(ref DBSession dbSession)
        {
            if (!dbSession.IsConnected)
                dbSession = dbSession.Connect();
        }

        protected void PersistTechnician(DBSession dbSession, Technician technician)
        {
            using (Administration administration = AdministrationFactory.GetInstance(dbSession.Credentials))
            {
                // A disabled object is persisted with license type None. Otherwise the
                // technician's own license type is kept.
                LicenseTypeValue licenseType = IsObjectDisabled
                                                   ? LicenseTypeValue.None
                                                   : technician.LicenseType.Value;
                administration.PersistTechnician(dbSession, technician, licenseType);
            }
        }

        protected void PersistUser(DBSession dbSession, IBOMObjectWithId entity)
        {
            using (Administration administration = AdministrationFactory.GetInstance(dbSession.Credentials))
            {
                // The user is locked by id before any write. When the lock is not obtained, the
                // method logs and returns without persisting or unlocking.
                User lockedUser = administration.LockUserById(dbSession, entity.Id, "EntityImporter");
                if (!lockedUser.WasLocked)
                {
                    Log.Error("User {0} is locked and can not be updated", lockedUser.FullName);
                    return;
                }

                try
                {
                    User user = entity as User;
                    // For a disabled object, the self-service license call is made with false
                    // before the user is persisted.
                    if (IsObjectDisabled)
                        administration.AllocateSelfServiceLicense(dbSession, user, false);

                    administration.PersistUser(dbSession, user);
                }
                finally
                {
                    // The unlock runs only after a successful lock, and it runs even when
                    // persisting throws.
                    administration.UnlockUserById(dbSession, entity.Id);
                }
            }
        }

        #endregion
    }
}
