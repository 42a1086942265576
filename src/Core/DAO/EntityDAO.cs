using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using Microsoft.EntityFrameworkCore;

namespace BrariVan.Core.DAO
{
    /// <summary>
    /// Base of the DAOs: the DAO's single instance, and the reads and writes of one entity type through a session.
    /// </summary>
    public abstract class EntityDAO<TDAO, TEntity>
        where TDAO : new()
        where TEntity : BOMObject
    {
        private static readonly TDAO _instance = new TDAO();

        public static TDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// The session's entities of this type (tracked).
        /// </summary>
        protected IQueryable<TEntity> Query(DBSession session)
        {
            return session.Context.Set<TEntity>();
        }

        /// <summary>
        /// Inserts the entity at once (in the session's transaction) and returns its new id.
        /// </summary>
        public object Create(DBSession session, TEntity entity)
        {
            session.BeginWork();
            session.Context.Add(entity);
            session.Context.SaveChanges();
            return entity.Id;
        }

        /// <summary>
        /// Adds a new entity, or attaches a stored one as modified; written by SaveChanges.
        /// </summary>
        public void Persist(DBSession session, TEntity entity)
        {
            if (entity.Id == 0)
            {
                session.Context.Add(entity);
            }
            else
            {
                Update(session, entity);
            }
        }

        /// <summary>
        /// Attaches a stored entity as modified (one the session tracks already has its changes detected).
        /// Related objects the session already holds under another instance are left as they are.
        /// </summary>
        public void Update(DBSession session, TEntity entity)
        {
            if (session.Context.Entry(entity).State == EntityState.Detached)
            {
                session.Attach(entity);
                session.Context.Entry(entity).State = EntityState.Modified;
            }
        }

        /// <summary>
        /// Marks the entity for deletion; written by SaveChanges.
        /// </summary>
        public void Delete(DBSession session, TEntity entity)
        {
            session.Context.Remove(entity);
        }

        public TEntity Retrieve(DBSession session, object id)
        {
            int key = System.Convert.ToInt32(id);
            return Query(session).FirstOrDefault(e => e.Id == key);
        }
    }
}
