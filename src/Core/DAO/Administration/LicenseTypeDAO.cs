/*
 * Exposes one shared instance that reads LicenseType rows straight from the session's context. It
 * maps an info back to its entity by id, lists all types as infos ordered by id, and finds the
 * type with a given value.
 */
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads the licence types (one row per value).
    /// </summary>
    public sealed class LicenseTypeDAO
    {
        private static readonly LicenseTypeDAO _instance = new LicenseTypeDAO();

        public static LicenseTypeDAO Instance()
        {
            return _instance;
        }

        public LicenseType Convert(DBSession session, LicenseTypeInfo info)
        {
            // A null info gives null without a query, and an id with no row also gives null.
            return info == null ? null : session.Context.Set<LicenseType>().FirstOrDefault(l => l.Id == info.Id);
        }

        public LicenseTypeInfoCollection GetAllInfos(DBSession session)
        {
            LicenseTypeInfoCollection infos = new LicenseTypeInfoCollection();
            foreach (LicenseType licenseType in session.Context.Set<LicenseType>().OrderBy(l => l.Id))
            {
                infos.Add(new LicenseTypeInfo(licenseType));
            }
            return infos;
        }

        public LicenseType GetLicenseTypeByValue(DBSession session, LicenseTypeValue licenseTypeValue)
        {
            // A value that no row has gives null.
            return session.Context.Set<LicenseType>().FirstOrDefault(l => l.Value == licenseTypeValue);
        }
    }
}
