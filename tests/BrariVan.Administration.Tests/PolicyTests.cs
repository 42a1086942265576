/*
 * Exercises the administration component's policy and licence-type reads against a live session.
 * The policy test stores two policies, renames one, then checks each lookup path: by id, by name,
 * as info objects, by name pattern, and through the public and default lists. It finishes by
 * deleting the renamed policy. The licence-type test checks that stored licence types match the
 * enum members one for one.
 */
using System;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class PolicyTests
    {
        [Fact]
        public void PoliciesAreStoredFoundAndDeleted()
        {
            // The GUID tag keeps names unique per run, so lookups by name and pattern match only
            // this test's rows.
            string tag = Guid.NewGuid().ToString("N");
            Policy open = new Policy();
            open.Name = "Open " + tag;
            open.IsPublic = true;
            Policy closed = new Policy();
            closed.Name = "Closed " + tag;
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // Casting the id to object selects the lookup by key rather than the overload
                // taking a name.
                int id = (int)admin.CreatePolicy(session, open);
                admin.PersistPolicy(session, closed);
                session.SaveChanges();
                // The rename after the first save makes the update path write a changed name over
                // a stored row.
                closed.Name = "Shut " + tag;
                admin.UpdatePolicy(session, closed);
                session.SaveChanges();

                // Same, not Equal: within one session the lookup hands back the instance that was
                // stored.
                Assert.Same(open, admin.GetPolicy(session, (object)id));
                // The lowercase "shut" still finds the renamed policy, so name lookup ignores
                // case.
                Assert.Same(closed, admin.GetPolicy(session, "shut " + tag));
                // The old name no longer resolves once the update has been saved.
                Assert.Null(admin.GetPolicy(session, "Closed " + tag));
                PolicyInfo info = admin.GetPolicyInfo(session, id);
                Assert.Equal(open.Name, info.Name);
                Assert.Equal(info, admin.GetPolicyInfo(session, open.Name));
                Assert.Same(open, admin.Convert(session, info));
                // The "*" acts as a wildcard, so "* tag" matches both "Open tag" and "Shut tag",
                // giving 2.
                Assert.Equal(2, admin.FindPoliciesByName(session, "* " + tag).Count);
                Assert.Single(admin.FindPolicyInfosByName(session, "OPEN " + tag));
                Assert.Contains(info, admin.GetAllPolicyInfos(session));

                // The default policy is expected to exist already, named "Default" and public.
                Policy defaultPolicy = admin.GetDefaultPolicy(session);
                Assert.Equal("Default", defaultPolicy.Name);
                Assert.True(defaultPolicy.IsPublic);
                Assert.Equal(defaultPolicy.Id, admin.GetDefaultPolicyInfo(session).Id);
                Assert.Contains(open, admin.GetAllPublicPolicies(session));
                Assert.DoesNotContain(closed, admin.GetAllPublicPolicies(session));
                Assert.Contains(info, admin.GetAllPublicPolicyInfos(session));
                Assert.DoesNotContain(admin.GetPolicyInfo(session, closed.Id), admin.GetAllPublicPolicyInfos(session));

                admin.DeletePolicy(session, closed);
                session.SaveChanges();
                // After the delete is saved, the key lookup returns null instead of throwing.
                Assert.Null(admin.GetPolicy(session, (object)closed.Id));
            });
        }

        [Fact]
        public void LicenceTypesAreSeeded()
        {
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                LicenseTypeInfoCollection infos = admin.GetAllLicenseTypeInfos(session);
                // Distinct drops enum names that share a value, and both sides are sorted so the
                // stored order does not matter.
                Assert.Equal(Enum.GetValues(typeof(LicenseTypeValue)).Cast<LicenseTypeValue>().Distinct().OrderBy(v => v),
                    infos.Select(i => i.Value).OrderBy(v => v));
                LicenseTypeInfo demo = infos.Single(i => i.Value == LicenseTypeValue.Demo);
                Assert.Equal(LicenseTypeValue.Demo, admin.Convert(session, demo).Value);
            });
        }
    }
}
