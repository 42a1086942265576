/*
 * Checks that a technician's access check depends on the caller's policy. Three technicians are
 * stored, and two of them are moved into a new public policy. Access is then checked under
 * credentials built from the caller's name, with one factory instance per check. The checks cover
 * a peer in the same policy, an outsider, a technician that was never stored, a null info, and the
 * test's own credentials.
 */
using System;

using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class TechnicianAccessTests
    {
        /// <summary>
        /// Persists a technician with a demo licence type and returns it without saving; the caller
        /// saves.
        /// </summary>
        private static Technician StoreTechnician(AdminComponent admin, DBSession session, string name)
        {
            Technician technician = new Technician();
            technician.Name = name;
            admin.PersistTechnician(session, technician, LicenseTypeValue.Demo);
            return technician;
        }

        /// <summary>
        /// Opens a component for the given credentials and disposes it after the one check.
        /// </summary>
        private static bool CheckAccess(SecurityCredentials credentials, TechnicianInfo info)
        {
            using (AdminComponent admin = AdministrationFactory.GetInstance(credentials))
            {
                return admin.CheckAccessToTechnician(info);
            }
        }

        [Fact]
        public void AccessIsLimitedToTheCallersSecurityGroup()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 12);
            Technician caller, peer, outsider;
            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                DBSession session = DBSession.OpenNew(Credentials);
                try
                {
                    using (session = session.Connect())
                    {
                        // All three start in the default policy; the caller and the peer then move to a policy of their own.
                        caller = StoreTechnician(admin, session, "Caller " + tag);
                        peer = StoreTechnician(admin, session, "Peer " + tag);
                        outsider = StoreTechnician(admin, session, "Outsider " + tag);
                        session.SaveChanges();

                        Policy group = new Policy();
                        group.Name = "Group " + tag;
                        group.IsPublic = true;
                        // Each technician is removed from its current policy's list before being
                        // added to the new one, so it belongs to one policy only.
                        caller.Policy.Technicians.Remove(caller);
                        peer.Policy.Technicians.Remove(peer);
                        group.Technicians.Add(caller);
                        group.Technicians.Add(peer);
                        // Creating the policy with its technician list and saving records the new
                        // membership.
                        admin.CreatePolicy(session, group);
                        session.SaveChanges();
                    }
                }
                finally
                {
                    session.Close();
                }
            }

            // The client credentials carry the caller's name, so the check runs as that
            // technician.
            SecurityCredentials client = new SecurityCredentials(caller.Name, false);
            Assert.True(CheckAccess(client, new TechnicianInfo(caller)));
            Assert.True(CheckAccess(client, new TechnicianInfo(peer)));
            // The outsider stayed in the default policy, outside the caller's group, and is
            // refused.
            Assert.False(CheckAccess(client, new TechnicianInfo(outsider)));
            Technician unstored = new Technician();
            unstored.Name = "Unstored " + tag;
            // A technician that was never stored is not refused.
            Assert.True(CheckAccess(client, new TechnicianInfo(unstored)));
            Assert.True(CheckAccess(client, null));
            // Under the test's own credentials the outsider is allowed as well.
            Assert.True(CheckAccess(Credentials, new TechnicianInfo(outsider)));
        }
    }
}
