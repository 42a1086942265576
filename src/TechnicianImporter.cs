/*
 * Imports technicians from directory objects by overriding the EntityImporter steps that create,
 * find, validate, update, license and persist entities. Lookups run against the shared Cache maps:
 * name, key, SID, internal login and NT login. New or changed technicians are written back into
 * those maps, so later directory objects in the same run see them. A new technician is built in
 * three steps: its fields are filled through the base UpdateEntityFields, then it is checked
 * against existing keys, then it is saved with a license type chosen from the directory object's
 * allocation and the cached license counts. Login clashes with users or other technicians are
 * settled in UpdateLogin and recorded in the system log.
 */
using System;
using System.Collections.Generic;

using BrariVan.Utility.Common.Logging;

using BrariVan.Core.Localization;
using BrariVan.Core.SystemLog;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Search;

using BrariVan.Business.Cache;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Encryption;

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
    /// <summary>
    /// Technician-specific importer: every override casts the entity to Technician, and most of
    /// them fall back to the base class or fail when the cast gives null.
    /// </summary>
    class TechnicianImporter : EntityImporter
    {
        /// <summary>
        /// Pairs of metadata ids passed to SystemLogHelper.Create: the first of each pair
        /// identifies the event and the Details one its detail text.
        /// </summary>
        private const int DisabledTechnicianNoSelfServiceMetadataId = 7193;
        private const int DisabledTechnicianNoSelfServiceDetailsMetadataId = 7194;

        private const int UserLoginConflictMetadataId = 7060;
        private const int UserLoginConflictDetailsMetadataId = 7090;

        private const int TechLoginConflictMetadataId = 7061;
        private const int TechLoginConflictDetailsMetadataId = 7091;

        private const int TechNameConflictMetadataId = 7107;
        private const int TechNameConflictDetailsMetadataId = 7108;

        private const int NamedLicensesOverMetadataId = 7097;
        private const int NamedLicensesOverDetailsMetadataId = 7197;
        private const int NamedLicensesUnavailableMetadataId = 7112;
        private const int NamedLicensesUnavailableDetailsMetadataId = 7113;
        private const int ConcurrentLicensesOverMetadataId = 7106;
        private const int ConcurrentLicensesUnavailableMetadataId = 7110;
        private const int ConcurrentLicensesUnavailableDetailsMetadataId = 7111;

        /// <summary>
        /// Import field whose ColumnName is exactly "NAME". It stays null when no such field is
        /// mapped.
        /// </summary>
        private BrariVan.Core.DirectoryImporter.ImportField _nameColumnMapping;

        public TechnicianImporter(BrariVan.Core.DirectoryImporter.DirectoryObject obj, BrariVan.Core.DirectoryImporter.ImportFieldCollection fields)
            : base(obj, fields)
        {
            // Tells the base importer which entity type it is working with.
            EntityType = typeof(Technician);

            _fieldInfoMap = null;
            FindNameColumnMapping();
        }

        private void FindNameColumnMapping()
        {
            // The loop does not stop at a match, so if several fields are named "NAME", the last
            // one wins. The match is case-sensitive.
            foreach (BrariVan.Core.DirectoryImporter.ImportField columnMapping in _fields)
            {
                if ("NAME".Equals(columnMapping.ColumnName))
                {
                    _nameColumnMapping = columnMapping;
                }
            }
        }

        /// <summary>
        /// Returns the saved technician with result Created. It returns null with Error for an
        /// empty name or failed field updates, and null with Skipped when the name or the built key
        /// already exists.
        /// </summary>
        protected override IBOMObjectWithId CreateEntity(DBSession dbSession, out BrariVan.Core.DirectoryImporter.DirectoryObjectProcessResult result)
        {
            string techName = TruncateValue("NAME", DirectoryObject.GetFieldValue(_nameColumnMapping));
            if (ValueUtility.IsEmptyOrNullString(techName))
            {
                Log.Error("Technician's name can't be empty. The following Directory Object will be ignored: {0}", DirectoryObject);
                result = BrariVan.Core.DirectoryImporter.DirectoryObjectProcessResult.Error;
                return null;
            }

            // Uses the same truncated name that is stored in TechnicianNameMap after creation, so
            // both sides compare alike.
            Technician t = this.Cache.GetBOMDictionaryObject(Cache.TechnicianNameMap, techName) as Technician;
            if (t != null)
            {
                Log.Error("Technician with name '{0}' exists, can't create a new one.", techName);
                SystemLogHelper.Create(Context.DirectoryImporter, EventType.Error, TechNameConflictMetadataId, TechNameConflictDetailsMetadataId, new string[] { t.Name, techName });
                result = BrariVan.Core.DirectoryImporter.DirectoryObjectProcessResult.Skipped;

                return null;
            }

            // connect session for persitence/updating of the object
            EntityImporter.ConnectDBSession(ref dbSession);

            t = new Technician();

            if (!UpdateEntityFields(dbSession, t))
            {
                result = BrariVan.Core.DirectoryImporter.DirectoryObjectProcessResult.Error;
                return null;
            }

            // The key is built only after the fields are filled, because it is derived from the
            // populated technician's TechnicianKeyFields.
            string key = Cache.BuildKey(typeof(Technician), t, Cache.TechnicianKeyFields);
            IBOMObjectWithId existingTechnician = Cache.GetBOMDictionaryObject(Cache.TechnicianMap, key);
            if (existingTechnician != null)
            {
                Log.Warn("Duplicate entry was about to be created for techId {0}.", existingTechnician.Id);
                result = BrariVan.Core.DirectoryImporter.DirectoryObjectProcessResult.Skipped;
                return null;
            }

            CreateTechnician(dbSession, t);

            // Registers the name after a successful save, so a later directory object with the
            // same name takes the Skipped branch above.
            Cache.TechnicianNameMap[techName] = t;

            result = BrariVan.Core.DirectoryImporter.DirectoryObjectProcessResult.Created;
            return t;
        }

        /// <summary>
        /// Lookup order is objectSid first, then the "cn" value in the name map, then the key built
        /// from the directory object. The first hit is returned.
        /// </summary>
        protected override bool TryGetDictionaryEntity(out IBOMObjectWithId entity)
        {
            if (!TryGetSidEntity(out entity))
            {
                // This path reads the "cn" attribute directly and does not apply TruncateValue,
                // unlike CreateEntity's name lookup.
                entity = Cache.GetBOMDictionaryObject(Cache.TechnicianNameMap, DirectoryObject.GetFieldValue("cn")) ??
                    Cache.GetBOMDictionaryObject(Cache.TechnicianMap, BuildKey(DirectoryObject));
            }
            return entity != null;
        }

        protected override bool IsEntityValid(IBOMObjectWithId entity)
        {
            Technician technician = entity as Technician;
            // Non-technician entities are judged by the base rules; a technician is valid only if
            // it has a name.
            if (technician == null)
                return base.IsEntityValid(entity);

            if (ValueUtility.IsEmptyOrNullString(technician.Name))
            {
                Log.Error("Technician's name can't be empty. The following Directory Object will be ignored: {0}", DirectoryObject);
                return false;
            }
            
            return true;
        }

        protected override void PersistEntity(DBSession dbSession, IBOMObjectWithId entity)
        {
            Technician t = entity as Technician;
            PersistTechnician(dbSession, t);
        }

        /// <summary>
        /// DEPT and PASSWORD do their own preparation and then break to the base update. LOGIN,
        /// NTACCOUNT and RATE are handled fully here and return directly. Other columns go straight
        /// to the base.
        /// </summary>
        protected override bool UpdateEntityField(DBSession dbSession, IBOMObjectWithId entity, string columnName, string newValue, out string oldValue)
        {
            oldValue = null;
            Technician technician = entity as Technician;

            if (technician == null)
            {
                Log.Error("Entity id={0} passed into TechnicianImporter.UpdateEntityField is {1} not a Technician.", entity.Id, entity.GetType());
                return false;
            }

            bool valueChanged = false;
            switch (columnName)
            {
                case "DEPT":
                    // A null department value creates nothing, but it is still passed on to the
                    // base update.
                    if (newValue != null)
                        FindOrCreateDepartment(dbSession, newValue);
                    break;
                case "LOGIN":
                    oldValue = technician.Login;
                    // oldValue is captured before UpdateLogin possibly replaces or clears the
                    // login.
                    return UpdateLogin(dbSession, technician, TruncateValue(columnName, newValue));

                case "NTACCOUNT":
                    string ntUser = null;
                    if (ValueUtility.IsNotEmptyOrNullString(newValue))
                    {
                        // The flat domain name is prefixed when it is set; for example,
                        // FlatDomainName "CORP" and value "jsmith" give "CORP\jsmith". An empty
                        // value leaves ntUser null.
                        ntUser = !ValueUtility.IsEmptyOrNullString(FlatDomainName) ? FlatDomainName + "\\" + newValue : newValue;
                    }
                    // String equality here is ordinal and case-sensitive, so a change in case only
                    // counts as a new account.
                    if (ntUser != technician.DomainUser)
                    {
                        // Clearing the account is always applied. A non-empty account is applied
                        // only when IsNTLoginDuplicate reports no other owner, and otherwise
                        // valueChanged stays false.
                        if (ValueUtility.IsEmptyOrNullString(ntUser) || !IsNTLoginDuplicate(technician.Id, ntUser))
                        {
                            oldValue = technician.DomainUser;
                            technician.DomainUser = ntUser;
                            if (ValueUtility.IsNotEmptyOrNullString(ntUser))
                                Cache.UserNTLoginMap[ntUser] = technician;
                            // Records the new and previous NT account in the importer's value maps
                            // alongside the change.
                            _updatedValuesMap["NTACCOUNT"] = ntUser;
                            _previousValuesMap["NTACCOUNT"] = oldValue;
                            valueChanged = true;
                        }
                    }
                    return valueChanged;

                case "PASSWORD":
                    // The plain password is replaced by its encrypted form before the base update
                    // stores and compares it.
                    newValue = ComponentEncryption.EncryptData(newValue);
                    break;
                case "RATE":
                    double? oldRateValue = technician.Rate;
                    double rateValue;
                    // Empty or unparsable text clears the rate. For example, an old rate of 50
                    // with new text "abc" sets Rate to null, oldValue to "50" and returns true.
                    // Double.TryParse uses the current culture.
                    if (ValueUtility.IsEmptyOrNullString(newValue) || !Double.TryParse(newValue, out rateValue))
                    {
                        if (oldRateValue.HasValue)
                        {
                            oldValue = oldRateValue.ToString();
                            technician.Rate = null;
                            valueChanged = true;
                        }
                    }
                    else
                    {
                        // Counts as a change when there was no rate before or the number differs.
                        // For example, old 50 and new "50" return false, but Rate is still
                        // assigned.
                        valueChanged = !oldRateValue.HasValue || rateValue != oldRateValue.Value;
                        technician.Rate = rateValue;
                    }
                    return valueChanged;
            }

            return base.UpdateEntityField(dbSession, entity, columnName, newValue, out oldValue);
        }

        protected override bool IsEntityLicensed(IBOMObjectWithId entity)
        {
            Technician technician = entity as Technician;
            bool result = false;

            // A technician with Id 0 is treated as unlicensed without looking at its license type.
            if (technician != null && technician.Id != 0)
            {
                result = technician.LicenseType.Value != LicenseTypeValue.NoLicense;
            }

            return result;
        }

        protected override string GetEntityId(IBOMObjectWithId entity)
        {
            Technician technician = entity as Technician;

            // Non-technician entities have no id string here.
            if (technician == null)
                return null;
            else
                return technician.Id.ToString();
        }

        #region helper methods

        /// <summary>
        /// Empty or missing objectSid values skip the SID map lookup entirely.
        /// </summary>
        private bool TryGetSidEntity(out IBOMObjectWithId entity)
        {
            entity = null;
            string sid = DirectoryObject.GetFieldValue("objectSid");
            if (!ValueUtility.IsEmptyOrNullString(sid))
                entity = Cache.GetBOMDictionaryObject(Cache.TechnicianSidMap, sid);

            return entity != null;
        }

        private void CreateTechnician(DBSession dbSession, Technician technician)
        {
            // An email address turns on a 160-character text message limit. The authorization type
            // becomes Windows when a domain user is set and BrariVan otherwise.
            if (!ValueUtility.IsEmptyOrNullString(technician.TextMessage.EmailAddress))
                technician.TextMessage.MaxMessageLength = 160;
            technician.AuthorizationType = ValueUtility.IsEmptyOrNullString(technician.DomainUser) ? AuthorizationType.BrariVan : AuthorizationType.Windows;

            // The technician joins the default policy before it is persisted.
            Cache.DefaultPolicy.Technicians.Add(technician);

            using (Administration administration = AdministrationFactory.GetInstance(dbSession.Credentials))
            {
                // The license type is chosen before the save so that it can be passed to
                // PersistTechnician.
                LicenseTypeValue licenseType = GetLicenseType(technician);

                try
                {
                    administration.PersistTechnician(dbSession, technician, licenseType);

                    if (licenseType == LicenseTypeValue.Named)
                    {
                        // Keeps the cached count in step within the run. For example, with 1 named
                        // license left, this drops it to 0, and GetLicenseType then stops choosing
                        // Named for later technicians.
                        --this.Cache.NamedLicensesAvailableCount;
                    }
                }
                catch (LicenseUnavailableException luaEx)
                {
                    // Each license shortage is logged as a warning. Only Named and Concurrent also
                    // write a system-log entry with the exception report.
                    switch (licenseType)
                    {
                        case LicenseTypeValue.Named:
                            Log.Warn("Named license was not assigned to technician {0} because license was not available", technician.Name);
                            SystemLogHelper.Create(Context.DirectoryImporter,
                                EventType.Warning,
                                NamedLicensesUnavailableMetadataId,
                                NamedLicensesUnavailableDetailsMetadataId,
                                new string[] { technician.Name },
                                ErrorUtility.GetExceptionReport(luaEx));
                            break;

                        case LicenseTypeValue.Concurrent:
                            Log.Warn("Concurrent license was not assigned to technician {0} because license was not available", technician.Name);
                            SystemLogHelper.Create(Context.DirectoryImporter,
                                EventType.Warning,
                                ConcurrentLicensesUnavailableMetadataId,
                                ConcurrentLicensesUnavailableDetailsMetadataId,
                                new string[] { technician.Name },
                                ErrorUtility.GetExceptionReport(luaEx));
                            break;

                        default:
                            Log.Warn("License of type {0} was not assigned to technician {1} because license was not available",
                                licenseType.ToString(), technician.Name);
                            break;
                    }

                    // Reloads the license counts after a failed assignment, so the cached counts
                    // are refreshed rather than kept from earlier.
                    Cache.GetLicenseCounts();
                }
            }

        }
        /// <summary>
        /// Returns NoLicense for a disabled directory object, after logging an error. Named is
        /// returned only when named licensing is available and the cached count is above zero.
        /// Concurrent is returned only when concurrent licensing is available. Any other allocation
        /// gives NoLicense.
        /// </summary>
        private LicenseTypeValue GetLicenseType(Technician technician)
        {
            LicenseTypeValue licenseType = LicenseTypeValue.NoLicense;

            if (IsObjectDisabled)
            {
                SystemLogHelper.Create(Context.DirectoryImporter,
                    EventType.Error,
                    DisabledTechnicianNoSelfServiceMetadataId,
                    DisabledTechnicianNoSelfServiceDetailsMetadataId,
                    new string[] { technician.Name });
                Log.Info("Disabled tech, no license:" + technician.Name);
            }
            else
            {
                switch (DirectoryObject.LicenseAllocation)
                {
                    case BrariVan.Core.DirectoryImporter.LicenseAllocationType.Named:
                        {
                            if (IsNamedTechnicianLicensed)
                            {
                                // A count of 0 or below logs the over-limit event and leaves the
                                // type as NoLicense.
                                if (this.Cache.NamedLicensesAvailableCount > 0)
                                {
                                    licenseType = LicenseTypeValue.Named;
                                }
                                else
                                {
                                    SystemLogHelper.Create(Context.DirectoryImporter,
                                        EventType.Error,
                                        NamedLicensesOverMetadataId,
                                        NamedLicensesOverDetailsMetadataId,
                                        new string[] { technician.Name });
                                }
                            }
                            else
                            {
                                SystemLogHelper.Create(Context.DirectoryImporter,
                                    EventType.Error,
                                    NamedLicensesUnavailableMetadataId,
                                    NamedLicensesUnavailableDetailsMetadataId,
                                    new string[] { technician.Name });
                            }
                        }
                        break;

                    case BrariVan.Core.DirectoryImporter.LicenseAllocationType.Concurrent:
                        {
                            if (IsConcurrentTechnicianLicensed)
                            {
                                licenseType = LicenseTypeValue.Concurrent;
                            }
                            else
                            {
                                // This event is logged without the details id or the technician
                                // name.
                                SystemLogHelper.Create(Context.DirectoryImporter, EventType.Error, ConcurrentLicensesUnavailableMetadataId);
                            }
                        }
                        break;

                    default:
                        licenseType = LicenseTypeValue.NoLicense;
                        break;
                }
            }

            return licenseType;
        }

        /// <summary>
        /// Returns whether the technician's login counts as changed, and settles ownership of the
        /// login. A free login is assigned. A login held by a user is taken away from that user. A
        /// login held by another technician is kept by that technician, and this technician is left
        /// with none.
        /// </summary>
        private bool UpdateLogin(DBSession dbSession, Technician technician, String loginName)
        {
            // The comparison ignores case, so "JSmith" against "jsmith" starts as unchanged.
            bool result = !String.Equals(technician.Login, loginName, StringComparison.CurrentCultureIgnoreCase);

            // An empty login clears the technician's login without touching InternalLoginMap.
            if (ValueUtility.IsEmptyOrNullString(loginName))
            {
                technician.Login = null;
                return result;
            }

            IBOMObjectWithId entity = FindEntityByInternalLogin(loginName);
            if (entity == null)
            {
                technician.Login = loginName;
                Cache.InternalLoginMap[loginName] = technician;
            }
            else if (entity is User)
            {
                // clear internal logins of the users having the same login as technician has
                User user = entity as User;

                // The user is attached to the session before its self-service login is changed
                // below.
                dbSession.Attach(user);

                SystemLogHelper.Create(Context.DirectoryImporter,
                    EventType.Error,
                    UserLoginConflictMetadataId,
                    UserLoginConflictDetailsMetadataId,
                    new String[] { user.FullName, user.SelfService.AuthorizationInfo.Internal.UserName, technician.Name, loginName});

                // The user loses its internal user name and is no longer required to change its
                // password. The login then passes to the technician, so result is forced to true.
                user.SelfService.AuthorizationInfo.Internal.UserName = null;
                user.SelfService.MustChangePassword = false;
                
                result = true;

                technician.Login = loginName;
                Cache.InternalLoginMap.Remove(loginName);
                Cache.InternalLoginMap[loginName] = technician;
            }
            else
            {
                Technician existingTech = entity as Technician;
                // When the holder is this same technician, or the entity is neither a User nor a
                // Technician, nothing changes and the case-insensitive comparison decides the
                // result.
                if (existingTech != null && existingTech.Id != technician.Id)
                {
                    SystemLogHelper.Create(Context.DirectoryImporter,
                        EventType.Error,
                        TechLoginConflictMetadataId,
                        TechLoginConflictDetailsMetadataId,
                        new String[] { existingTech.Name, existingTech.Login, technician.Name, existingTech.Login});
                    // Reports a change only when the technician had a login to lose before it is
                    // cleared.
                    result = !ValueUtility.IsEmptyOrNullString(technician.Login);
                    technician.Login = null;
                }
            }

            return result;
        }

        #endregion
    }
}
