/*
 * Generic base that uses EntityDAO's Query and Retrieve to read entities as typed collections or
 * as info objects. All name searches go through MatchName, which turns a user pattern into an
 * escaped SQL LIKE, and the single-result lookups take the first match. Infos are built by
 * reflection, through the info type's constructor that takes the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using Microsoft.EntityFrameworkCore;

namespace BrariVan.Core.DAO
{
    /// <summary>
    /// Base of the DAOs of entities with an info view: reads by id, by name and all, as entities or infos.
    /// </summary>
    public abstract class BaseDAO<TDAO, TEntity, TInfo, TCollection, TInfoCollection> : EntityDAO<TDAO, TEntity>
        where TDAO : new()
        where TEntity : BOMObject
        where TInfo : BOMInfo
        where TCollection : BOMCollection<TEntity>, new()
        where TInfoCollection : BOMCollection<TInfo>, new()
    {
        /// <summary>
        /// The property FindByName and Get(name) match on.
        /// </summary>
        protected virtual string NameProperty
        {
            // Derived DAOs override this to match on another column, such as Number or FullName.
            get { return "Name"; }
        }

        /// <summary>
        /// The entities whose property matches the whole value, ignoring case; '*' is a wildcard.
        /// </summary>
        protected TCollection MatchName(DBSession session, string property, string value)
        {
            if (value == null)
            {
                // A null value gives an empty collection instead of a query.
                return new TCollection();
            }
            // The escape character and LIKE's own % and _ are escaped first so they match
            // literally, then * becomes %. For example, "a_b*" becomes "a\_b%", which matches
            // "a_bcd" but not "axbcd". Backslashes must be escaped first, or the escapes added for
            // % and _ would be doubled.
            string pattern = value.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_").Replace('*', '%');
            // EF.Property picks the column by name at run time, so a name that is not mapped fails
            // only when the query runs.
            return ToCollection(Query(session).Where(e => EF.Functions.Like(EF.Property<string>(e, property), pattern, "\\")));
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
            // TInfo needs a public constructor that takes the entity; otherwise Activator throws
            // at run time.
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
        /// The first of the entities, or null.
        /// </summary>
        protected static TEntity First(TCollection entities)
        {
            return entities.Count > 0 ? entities[0] : null;
        }

        public TInfo RetrieveInfo(DBSession session, object id)
        {
            return ToInfo(Retrieve(session, id));
        }

        public TEntity Convert(DBSession session, TInfo info)
        {
            // A null info gives null without a query.
            return info == null ? null : Retrieve(session, info.Id);
        }

        public TCollection GetAll(DBSession session)
        {
            return ToCollection(Query(session).OrderBy(e => e.Id));
        }

        public TInfoCollection GetAllInfos(DBSession session)
        {
            return ToInfoCollection(GetAll(session));
        }

        public TCollection FindByName(DBSession session, string name)
        {
            return MatchName(session, NameProperty, name);
        }

        public TEntity Get(DBSession session, string name)
        {
            return First(FindByName(session, name));
        }
    }
}
