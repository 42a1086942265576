using System;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.SystemLog
{
    /// <summary>
    /// Writes and reads <see cref="SystemLogMessage"/> records.
    /// </summary>
    public sealed class SystemLogMessageDAO
    {
        private static readonly SystemLogMessageDAO _instance = new SystemLogMessageDAO();

        public static SystemLogMessageDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Inserts the message at once, in the session's transaction, and returns its new id.
        /// </summary>
        public object Create(DBSession session, SystemLogMessage message)
        {
            session.BeginWork();
            session.Context.Add(message);
            session.Context.SaveChanges();
            return message.Id;
        }

        public SystemLogMessage Retrieve(DBSession session, object id)
        {
            return session.Context.Set<SystemLogMessage>().Find(Convert.ToInt32(id));
        }
    }
}
