using BrariVan.Core.BOM.SystemLog;

namespace BrariVan.Core.DAO.SystemLog
{
    /// <summary>
    /// Reads <see cref="SystemLogMessage"/> records.
    /// </summary>
    public sealed class SystemLogMessageDAO : EntityDAO<SystemLogMessageDAO, SystemLogMessage>
    {
    }
}
