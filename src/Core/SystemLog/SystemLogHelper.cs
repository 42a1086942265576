using System;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.SystemLog
{
    /// <summary>
    /// Writes system log messages. Each message is stored at once, in its own session.
    /// </summary>
    public static class SystemLogHelper
    {
        private static readonly SecurityCredentials Credentials = new SecurityCredentials("SystemLog", true);

        /// <summary>
        /// Stores a message given by its metadata id, with its parameters.
        /// </summary>
        public static void Create(Context context, EventType eventType, int metadataId, params string[] parameters)
        {
            Create(context, eventType, metadataId, 0, parameters, null);
        }

        /// <summary>
        /// Stores a message given by its metadata id and the metadata id of its details, with its parameters.
        /// </summary>
        public static void Create(Context context, EventType eventType, int metadataId, int detailsMetadataId, params string[] parameters)
        {
            Create(context, eventType, metadataId, detailsMetadataId, parameters, null);
        }

        /// <summary>
        /// Stores a message with its parameters and details text (e.g. an exception report).
        /// </summary>
        public static void Create(Context context, EventType eventType, int metadataId, int detailsMetadataId, string[] parameters, string details)
        {
            SystemLogMessage message = new SystemLogMessage();
            message.Context = context;
            message.EventType = eventType;
            message.MetadataId = metadataId;
            message.DetailsMetadataId = detailsMetadataId;
            message.Parameters = parameters;
            message.Details = details;
            message.Time = DateTime.UtcNow;

            DBSession session = DBSession.OpenNew(Credentials);
            try
            {
                session.Context.Add(message);
                session.SaveChanges();
            }
            finally
            {
                session.Close();
            }
        }
    }
}
