using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using Microsoft.EntityFrameworkCore;

namespace BrariVan.Core.DAO
{
    /// <summary>
    /// Base of the DAOs: reads and writes one entity type through a session.
    /// </summary>
    public abstract class BaseDAO<TDAO, TEntity, TInfo, TCollection, TInfoCollection>
        where TDAO : new()
        where TEntity : BOMObject
        where TInfo : BOMInfo
        where TCollection : BOMCollection<TEntity>, new()
        where TInfoCollection : BOMCollection<TInfo>, new()
    {
        private static readonly TDAO _instance = new TDAO();

        public static TDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// The property FindByName and Get(name) match on.
        /// </summary>
        protected virtual string NameProperty
        {
            get { return "Name"; }
        }

        /// <summary>
        /// The session's entities of this type (tracked).
        /// </summary>
        protected IQueryable<TEntity> Query(DBSession session)
        {
            return session.Context.Set<TEntity>();
        }

        /// <summary>
        /// The entities whose property matches the whole value, ignoring case; '*' is a wildcard.
        /// </summary>
        protected TCollection MatchName(DBSession session, string property, string value)
        {
            return ToCollection(Match(Query(session), property, value));
        }

        /// <summary>
        /// Filters on a string property: whole value, ignoring case, '*' as wildcard.
        /// </summary>
        protected static IQueryable<T> Match<T>(IQueryable<T> query, string property, string value)
        {
            if (value == null)
            {
                return query.Where(e => false);
            }
            string pattern = value.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_").Replace('*', '%');
            return query.Where(e => EF.Functions.Like(EF.Property<string>(e, property), pattern, "\\"));
        }

        protected static TCollection ToCollection(IEnumerable<TEntity> entities)
        {
            TCollection collection = new TCollection();
            foreach (TEntity entity in entities)
            {
                collection.Add(entity);
            }
            return collection;
        }

        protected static TInfo ToInfo(TEntity entity)
        {
            return entity == null ? null : (TInfo)Activator.CreateInstance(typeof(TInfo), entity);
        }

        protected static TInfoCollection ToInfoCollection(IEnumerable<TEntity> entities)
        {
            TInfoCollection collection = new TInfoCollection();
            foreach (TEntity entity in entities)
            {
                collection.Add(ToInfo(entity));
            }
            return collection;
        }

        /// <summary>
        /// Inserts the entity at once (in the session's transaction) and returns its new id.
        /// </summary>
        public virtual object Create(DBSession session, TEntity entity)
        {
            session.BeginWork();
            session.Context.Add(entity);
            session.Context.SaveChanges();
            return entity.Id;
        }

        /// <summary>
        /// Adds a new entity, or attaches a stored one as modified; written by SaveChanges.
        /// </summary>
        public virtual void Persist(DBSession session, TEntity entity)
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
        /// </summary>
        public virtual void Update(DBSession session, TEntity entity)
        {
            if (session.Context.Entry(entity).State == EntityState.Detached)
            {
                session.Context.Attach(entity);
                session.Context.Entry(entity).State = EntityState.Modified;
            }
        }

        public virtual void Delete(DBSession session, TEntity entity)
        {
            session.Context.Remove(entity);
        }

        public virtual TEntity Retrieve(DBSession session, object id)
        {
            int key = System.Convert.ToInt32(id);
            return Query(session).FirstOrDefault(e => e.Id == key);
        }

        public virtual TInfo RetrieveInfo(DBSession session, object id)
        {
            return ToInfo(Retrieve(session, id));
        }

        public virtual TEntity Convert(DBSession session, TInfo info)
        {
            return info == null ? null : Retrieve(session, info.Id);
        }

        public virtual TCollection GetAll(DBSession session)
        {
            return ToCollection(Query(session).OrderBy(e => e.Id));
        }

        public virtual TInfoCollection GetAllInfos(DBSession session)
        {
            return ToInfoCollection(Query(session).OrderBy(e => e.Id));
        }

        public virtual TCollection FindByName(DBSession session, string name)
        {
            return MatchName(session, NameProperty, name);
        }

        public virtual TEntity Get(DBSession session, string name)
        {
            TCollection matches = FindByName(session, name);
            return matches.Count > 0 ? matches[0] : null;
        }
    }
}
