/*
 * Adds policy reads to the base DAO: the public policies ordered by id, the default policy, and
 * name lookups. Each comes as entities and as infos, and the info variants only convert the entity
 * results.
 */
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes policies.
    /// </summary>
    public sealed class PolicyDAO : BaseDAO<PolicyDAO, Policy, PolicyInfo, PolicyCollection, PolicyInfoCollection>
    {
        public PolicyCollection GetAllPublic(DBSession session)
        {
            return ToCollection(Query(session).Where(p => p.IsPublic).OrderBy(p => p.Id));
        }

        public PolicyInfoCollection GetAllPublicInfos(DBSession session)
        {
            return ToInfoCollection(GetAllPublic(session));
        }

        public Policy GetDefault(DBSession session)
        {
            // With no default policy this is null, and GetDefaultInfo passes the null on. When
            // several are marked default, the first one the unordered query yields is taken.
            return Query(session).FirstOrDefault(p => p.IsDefault);
        }

        public PolicyInfo GetDefaultInfo(DBSession session)
        {
            return ToInfo(GetDefault(session));
        }

        public PolicyInfo GetInfo(DBSession session, string name)
        {
            return ToInfo(Get(session, name));
        }

        public PolicyCollection GetPoliciesByName(DBSession session, string name)
        {
            return FindByName(session, name);
        }

        public PolicyInfoCollection GetPolicyInfosByName(DBSession session, string name)
        {
            return ToInfoCollection(FindByName(session, name));
        }
    }
}
