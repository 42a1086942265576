/*
 * Gives the tests one set of credentials and a helper that runs a delegate with a new component
 * and a newly connected session.
 */
using System;
using BrariVan.Business.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    /// <summary>
    /// What the tests share: administrator credentials, and a call on the component in a connected session.
    /// </summary>
    internal static class TestSession
    {
        internal static readonly SecurityCredentials Credentials = new SecurityCredentials("Test Administrator", true);

        /// <summary>
        /// Opens a component and a session and connects it, then runs the body. It closes the
        /// session in the finally block even if the body throws. It never calls SaveChanges, so
        /// each body must save its own changes.
        /// </summary>
        internal static void InSession(Action<AdminComponent, DBSession> body)
        {
            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                DBSession session = DBSession.OpenNew(Credentials);
                try
                {
                    // The using replaces session with the connected one, so the finally closes
                    // that one. If Connect throws, the finally closes the session from OpenNew
                    // instead.
                    using (session = session.Connect())
                    {
                        body(admin, session);
                    }
                }
                finally
                {
                    session.Close();
                }
            }
        }
    }
}
