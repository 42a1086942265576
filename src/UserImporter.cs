/*
 * Imports one directory object as a User, either creating a new user or updating an existing one
 * through the EntityImporter base. Lookup tries the object's SID map first and then a key built
 * from the object. Creation fills the fields, rejects duplicates found in the shared Cache,
 * assigns a self-service license and then stores the user. Login, NT account and password flag
 * columns are settled here and return early, while department, location and password values are
 * prepared and then passed on to the base. The Cache maps and its license count are state shared
 * across the users imported.
 */
namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
  using System;
  using BrariVan.Core.BOM;
  using BrariVan.Core.BOM.SystemLog;
  using BrariVan.Core.DataAccess;
  using BrariVan.Core.DirectoryImporter;
  using BrariVan.Core.DirectoryImporter.BasicDirectoryImporterImpl;
  using BrariVan.Core.Localization;
  using BrariVan.Core.SystemLog;
  using BrariVan.Framework.ErrorHandling;
  using BrariVan.Utility.Common.Logging;
  using BrariVan.Utility.Encryption;
  using User=BrariVan.Core.BOM.Administration.User;
  using AuthorizationType=BrariVan.Core.BOM.Administration.AuthorizationType;
  using AuthorizationInfo=BrariVan.Core.BOM.Administration.AuthorizationInfo;
  using BrariVan.Utility.Common;

  internal class UserImporter : EntityImporter
  {
    /// <summary>
    /// System log message ids, each used as a message id and details id pair in
    /// SystemLogHelper.Create when license assignment is skipped or fails.
    /// </summary>
    private const int DisabledUserNoSelfServiceMetadataId = 7062;
    private const int DisabledUserNoSelfServiceDetailsMetadataId = 7092;
    private const int SelfServiceLicensesOverMetadataId = 7063;
    private const int SelfServiceLicensesOverDetailsMetadataId = 7102;
    private const int SelfServiceLicensesUnavailableMetadataId = 7064;
    private const int SelfServiceLicensesUnavailableDetailsMetadataId = 7103;
    private const int SelfServiceLoginMissingMetadataId = 7065;
    private const int SelfServiceLoginMissingDetailsMetadataId = 7104;

    private const int SelfServiceNotAvailableDetailsMetadataId = 7064;
    private const int SelfServiceNotAvailableMetadataId = 7065;

    #region Constructor

    /// <summary>
    /// Marks User as the entity type this importer works with.
    /// </summary>
    public UserImporter(DirectoryObject obj, ImportFieldCollection fields) : base(obj, fields)
    {
      EntityType = typeof(User);
    }

    #endregion

		#region Methods

    /// <summary>
    /// Returns null with a result code when the fields cannot be filled or a user with the same key
    /// fields is already cached, and the created user with Added otherwise.
    /// </summary>
    protected override IBOMObjectWithId CreateEntity(DBSession dbSession, out DirectoryObjectProcessResult result)
    {
      User user = new User();

      if (!UpdateEntityFields(dbSession, user))
      {
        result = DirectoryObjectProcessResult.ObjectNotRecognizableDCLoginNameIds;
        return null;
      }

      // The key is made from Cache.UserKeyFields of the freshly filled user, so a second directory
      // object with equal values in those fields is ignored as a duplicate.
      string key = Cache.BuildKey(typeof(User), user, Cache.UserKeyFields);
      IBOMObjectWithId existingUser = Cache.GetBOMDictionaryObject(Cache.UserMap, key);
      if (existingUser != null)
      {
        Log.Warn("Duplicate entry was about to be created for userId {0}.", existingUser.Id);
        result = DirectoryObjectProcessResult.DuplicateIgnored;
        return null;
      }

      using (Administration administration= AdministrationFactory.GetInstance(dbSession.Credentials))
      {
        // License assignment runs before CreateUser, and the license problems it handles are only
        // logged and do not stop creation.
        AssignSelfServiceLicense(dbSession, administration, user);
        // A non-empty domain user selects Windows authorization; otherwise Internal is chosen,
        // even when the internal login is also empty.
        user.SelfService.AuthorizationType = ValueUtility.IsEmptyOrNullString(user.SelfService.AuthorizationInfo.Windows.DomainUser) ? AuthorizationType.Internal : AuthorizationType.Windows;
        // Starts at the default and is passed by ref to be filled from the system language culture
        // name; the parse result is ignored.
        LanguagePreference languagePreference = default(LanguagePreference);
        LanguagePreferenceHelper.TryParseCultureName(Localization.ConfigurationManager.SystemLanguageConfiguration.SystemLanguage.CultureName, ref languagePreference);
        user.LanguagePreference = languagePreference;
        administration.CreateUser(dbSession, user);
      }
      result = DirectoryObjectProcessResult.Added;
      return user;
    }

    protected override void PersistEntity(DBSession dbSession, IBOMObjectWithId entity)
    {
      PersistUser(dbSession, entity);
    }

    /// <summary>
    /// Only a User with a nonzero Id reports its self-service license flag; anything else,
    /// including a non-User entity, counts as unlicensed.
    /// </summary>
    protected override bool IsEntityLicensed(IBOMObjectWithId entity)
    {
      User user = entity as User;
      bool userIsLicensed = false;
      if (user != null && user.Id != 0)
      {
        userIsLicensed = user.SelfService.IsLicensed;
      }

      return userIsLicensed;
    }

    protected override String GetEntityId(IBOMObjectWithId entity)
    {
      User user = entity as User;
      return user == null ? null : user.Id.ToString();
    }

    /// <summary>
    /// LOGIN, password flags and NTACCOUNT are handled fully here, returning whether the value
    /// changed and setting oldValue only then. DEPT, LOCATION, PASSWORD and unknown columns fall
    /// through to the base call with the possibly transformed newValue.
    /// </summary>
    protected override bool UpdateEntityField(DBSession dbSession, IBOMObjectWithId entity, String columnName, String newValue, out String oldValue)
    {
      oldValue = null;
      User user = entity as User;

      if (user == null)
      {
        Log.Error("Entity id={0} passed into UserImporter.UpdateEntityField is {1} not a User.", entity.Id, entity.GetType());
        return false;
      }

      bool columnModified = false;

      switch (columnName)
      {
        case "DEPT":
          if (newValue != null)
          {
            // Makes sure the department exists; the value is then still passed to the base call
            // below.
            FindOrCreateDepartment(dbSession, newValue);
          }
          break;
        case "LOCATION":
          if (newValue != null)
          {
            FindOrCreateLocation(dbSession, newValue);
          }
          break;
        case "LOGIN":
          {
            String login = newValue;
            // An empty or null login is always accepted and clears the name; a non-empty one is
            // applied only if IsInternalLoginDuplicate reports no clash for this user id.
            if (login != user.SelfService.AuthorizationInfo.Internal.UserName)
            {
              if (string.IsNullOrEmpty(login) || !IsInternalLoginDuplicate(user.Id, InvalidObjectId, login))
              {
                oldValue = user.SelfService.AuthorizationInfo.Internal.UserName;
                user.SelfService.AuthorizationInfo.Internal.UserName = login;
                if (!string.IsNullOrEmpty(login))
                {
                  // Registers the user under the new login in the shared cache map; the entry for
                  // the old login is not removed here.
                  Cache.InternalLoginMap[login] = user;
                }
                columnModified = true;
              }
            }
          }
          return columnModified;
        case "PASSWORD":
          // Encrypts the value before the base call, so the base receives the encrypted form.
          newValue = ComponentEncryption.EncryptData(newValue);
          break;
        case "CannotChangePassword":
          {
            // Only the exact string "True" sets the flag. "true", null or any other value means
            // false, because the comparison with bool.TrueString is ordinal and case-sensitive.
            bool cannotChangePassword = bool.TrueString.Equals(newValue);
            if (user.SelfService.CannotChangePassword != cannotChangePassword)
            {
              oldValue = user.SelfService.CannotChangePassword.ToString();
              user.SelfService.CannotChangePassword = cannotChangePassword;
              columnModified = true;
            }
          }
          return columnModified;
        case "MustChangePassword":
          {
            bool mustChangePassword = bool.TrueString.Equals(newValue);
            if (user.SelfService.MustChangePassword != mustChangePassword)
            {
              oldValue = user.SelfService.MustChangePassword.ToString();
              user.SelfService.MustChangePassword = mustChangePassword;
              columnModified = true;
            }
          }
          return columnModified;
        case "NTACCOUNT":
          {
            String ntAccount = null;
            // Example: newValue "jdoe" with FlatDomainName "CORP" gives "CORP\jdoe"; with no flat
            // domain it stays "jdoe"; an empty newValue gives null, which clears the domain user.
            if (ValueUtility.IsNotEmptyOrNullString(newValue))
            {
              ntAccount = ValueUtility.IsEmptyOrNullString(FlatDomainName) ? newValue : FlatDomainName + "\\" + newValue;
            }

            if (ntAccount != user.SelfService.AuthorizationInfo.Windows.DomainUser)
            {
              if (ValueUtility.IsEmptyOrNullString(ntAccount) || !IsNTLoginDuplicate(user.Id, ntAccount))
              {
                oldValue = user.SelfService.AuthorizationInfo.Windows.DomainUser;
                user.SelfService.AuthorizationInfo.Windows.DomainUser = ntAccount;
                if (ValueUtility.IsNotEmptyOrNullString(ntAccount))
                {
                  Cache.UserNTLoginMap[ntAccount]= user;
                }

                // Records the new and previous account in the maps of values changed by this
                // import.
                _updatedValuesMap["NTACCOUNT"]=ntAccount;
                _previousValuesMap["NTACCOUNT"]= oldValue;

                columnModified = true;
              }
            }
          }
          return columnModified;
      }
      return base.UpdateEntityField(dbSession, entity, columnName, newValue, out oldValue);
    }

    protected override bool UpdateEntityFields(DBSession dbSession, IBOMObjectWithId entity) 
    {
      // After the base fills the fields successfully, a user with no internal login always ends
      // with MustChangePassword false, and that cleared value is recorded in the updated values
      // map.
      bool result = base.UpdateEntityFields(dbSession, entity);
      if (result) 
      {
        User user = entity as User;
        if (ValueUtility.IsEmptyOrNullString(user.SelfService.AuthorizationInfo.Internal.UserName)) 
        {
          user.SelfService.MustChangePassword = false;
          _updatedValuesMap["MustChangePassword"] = bool.FalseString;
        }
      }
      return result;
    }

    protected override bool TryGetDictionaryEntity(out IBOMObjectWithId entity)
    {
      // A SID match takes precedence; the key built from the directory object is used only when no
      // SID entry is found.
      if (!TryGetSidEntity(out entity))
      {
        entity = Cache.GetBOMDictionaryObject(Cache.UserMap, BuildKey(DirectoryObject));
      }

      return entity != null;
    }

    private bool TryGetSidEntity(out IBOMObjectWithId entity)
    {
      entity = null;
      String objectSid = DirectoryObject.GetFieldValue("objectSid");
      // Objects without an objectSid value skip the SID map and return false.
      if (!String.IsNullOrEmpty(objectSid))
      {
        entity = Cache.GetBOMDictionaryObject(Cache.UserSidMap, objectSid);
      }
      return entity != null;
    }

    #endregion

		#region Helper methods

    /// <summary>
    /// Allocation needs, in order, an allocation mode other than NoAllocation, a self-service
    /// license, an enabled object and a positive cached available count. Each failed check writes a
    /// warning or error to the system log and assigns nothing.
    /// </summary>
    private void AssignSelfServiceLicense(DBSession dbSession, Administration administration, User user)
    {
      if (DirectoryObject.LicenseAllocation == LicenseAllocationType.NoAllocation)
        return;
      if (!IsSelfServiceLicensed)
      {
        SystemLogHelper.Create(Context.Import, EventType.Warning, SelfServiceLoginMissingMetadataId, SelfServiceNotAvailableDetailsMetadataId, user.FullName);
      }
      else
      {
        try
        {
          if (IsObjectDisabled)
          {
            SystemLogHelper.Create(Context.Import, EventType.Warning, DisabledUserNoSelfServiceMetadataId, DisabledUserNoSelfServiceDetailsMetadataId, user.FullName);
          }
          else if (Cache.SelfServiceLicensesAvailableCount <= 0)
          {
            SystemLogHelper.Create(Context.Import, EventType.Error, SelfServiceLicensesOverMetadataId, SelfServiceLicensesOverDetailsMetadataId, user.FullName);
          }
          else
          {
            AuthorizationInfo authorizationInfo = user.SelfService.AuthorizationInfo;
            string internalUserName = authorizationInfo.Internal.UserName;
            string domainUser = authorizationInfo.Windows.DomainUser;
            if (ValueUtility.IsEmptyOrNullString(internalUserName) && ValueUtility.IsEmptyOrNullString(domainUser))
            {
              // Missing both logins is logged as an error, but the allocation below still goes
              // ahead.
              SystemLogHelper.Create(Context.Import, EventType.Error, SelfServiceLoginMissingMetadataId, SelfServiceLoginMissingDetailsMetadataId, user.FullName);
            }
            administration.AllocateSelfServiceLicense(dbSession, user, true);
            // The cached counter drops only after a successful allocation, for example 3 available
            // becomes 2, so later users in the same import see the reduced count.
            --Cache.SelfServiceLicensesAvailableCount; 
          }            
        }
        catch (LicenseUnavailableException ex)
        {
          // The counter is not decremented here; the failure is logged, Cache.GetLicenseCounts is
          // called, and user creation continues.
          Log.Warn("Self-service license was not assigned to user {0} because license was not available", user.FullName);
          SystemLogHelper.Create(Context.Import, EventType.Error, SelfServiceLicensesUnavailableMetadataId, SelfServiceLicensesUnavailableDetailsMetadataId, new string[] { user.FullName }, ErrorUtility.GetExceptionReport(ex));
          Cache.GetLicenseCounts();
        }
      }
    }

    #endregion
  }
}
