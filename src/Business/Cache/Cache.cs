using System;
using System.Collections.Generic;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Cache
{
    /// <summary>
    /// Business cache: each list is loaded on its first request and kept for this instance's life.
    /// </summary>
    public class Cache : IDisposable
    {
        private readonly Dictionary<CachedEntityType, object> _entities = new Dictionary<CachedEntityType, object>();

        internal Cache()
        {
        }

        /// <summary>
        /// AllTechnicianInfoEntityType: every technician. TechnicianInfoEntityType: the caller's security group, that is
        /// every technician for an administrator, else the technicians that share the policy of the technician
        /// whose name is the caller's full name (none when there is no such technician or it has no policy).
        /// </summary>
        public object GetEntities(CachedEntityType entityType, SecurityCredentials credentials)
        {
            object entities;
            if (!_entities.TryGetValue(entityType, out entities))
            {
                entities = LoadTechnicianInfos(entityType == CachedEntityType.AllTechnicianInfoEntityType || credentials.IsAdministrator, credentials);
                _entities[entityType] = entities;
            }
            return entities;
        }

        private static TechnicianInfoCollection LoadTechnicianInfos(bool all, SecurityCredentials credentials)
        {
            TechnicianInfoCollection infos = new TechnicianInfoCollection();
            DBSession session = DBSession.OpenNew(credentials).Connect();
            try
            {
                // Policies are read first so that each technician read in the same session has its Policy filled in.
                PolicyDAO.Instance().GetAll(session);
                TechnicianCollection technicians = TechnicianDAO.Instance().GetAll(session);

                Policy callerPolicy = null;
                foreach (Technician technician in technicians)
                {
                    if (technician.Name == credentials.FullName)
                    {
                        callerPolicy = technician.Policy;
                    }
                }

                foreach (Technician technician in technicians)
                {
                    if (all || (callerPolicy != null && technician.Policy == callerPolicy))
                    {
                        infos.Add(new TechnicianInfo(technician));
                    }
                }
            }
            finally
            {
                session.Close();
            }
            return infos;
        }

        public void Dispose()
        {
        }
    }
}
