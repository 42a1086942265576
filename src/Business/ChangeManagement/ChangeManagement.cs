using System;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.ChangeManagement
{
    /// <summary>
    /// The change management component, as far as administration uses it.
    /// </summary>
    public class ChangeManagement : IDisposable
    {
        /// <summary>
        /// True when a change management policy names the user as a reviewer.
        /// </summary>
        public bool IsChangeReviewerOnPolicy(DBSession session, User user)
        {
            return session.Context.Set<ChangeManagementPolicy>().Any(p => p.UserId == user.Id);
        }

        public void Dispose()
        {
        }
    }
}
