/*
 * Integration tests for the component's user operations: lookups, deletion rules, per-session
 * record locks and changes to self-service licences. Every step runs in its own session through
 * TestSession.InSession, and names come from a per-test GUID tag. NewUser gives a user a
 * self-service seat through reflection, because the component is expected to refuse to grant one.
 * IsLicensed reads the flag back in a separate session, so it sees only changes that were
 * committed. The lock test nests one InSession inside another to get two live sessions at once.
 */
using System;
using System.Linq;
using System.Reflection;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using Microsoft.EntityFrameworkCore;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class UserTests
    {
        /// <summary>
        /// Builds each lookup field from the tag, sets the seat flag as asked, persists the user
        /// and saves. Callers then use the user's Id.
        /// </summary>
        private static User NewUser(string tag, bool licensed)
        {
            User user = new User();
            user.FullName = "Ann " + tag;
            user.Department = "Dept " + tag;
            user.Sid = "S-1-" + tag;
            user.SelfService.AuthorizationInfo.Internal.UserName = "ann" + tag;
            user.SelfService.AuthorizationInfo.Windows.DomainUser = "DOM\\ann" + tag;
            // A seat cannot be granted through the component (the licence server refuses); the test writes it.
            typeof(User).GetField("_selfServiceIsLicensed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(user, licensed);
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                admin.PersistUser(session, user);
                session.SaveChanges();
            });
            return user;
        }

        /// <summary>
        /// Runs in its own session, so it sees only changes that have already been committed.
        /// </summary>
        private static bool IsLicensed(int id)
        {
            bool licensed = false;
            InSession(delegate(AdminComponent admin, DBSession session) { licensed = admin.GetUser(session, (object)id).SelfService.IsLicensed; });
            return licensed;
        }

        [Fact]
        public void UsersAreStoredAndFound()
        {
            string tag = Guid.NewGuid().ToString("N");
            User user = new User();
            user.FullName = "Bob " + tag;
            user.Department = "Dept " + tag;
            user.Sid = "S-1-" + tag;
            user.SelfService.AuthorizationInfo.Internal.UserName = "bob" + tag;
            user.SelfService.AuthorizationInfo.Windows.DomainUser = "DOM\\bob" + tag;
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // Saved before the Asset is added, so user.Id is set for the asset's UserId.
                admin.CreateUser(session, user);
                session.SaveChanges();
                session.Context.Add(new Asset { Name = "PC " + tag, UserId = user.Id });
                session.SaveChanges();
            });

            InSession(delegate(AdminComponent admin, DBSession session)
            {
                int id = user.Id;
                User stored = admin.GetUser(session, (object)id);
                Assert.Equal("bob" + tag, stored.SelfService.AuthorizationInfo.Internal.UserName);
                // Converting the info has to return the same instance this session already loaded.
                Assert.Same(stored, admin.Convert(session, admin.GetUserInfo(session, id)));
                Assert.Equal(user.FullName, admin.GetUserInfo(session, id).Name);
                Assert.Same(stored, admin.GetUserByLogin(session, "BOB" + tag));
                Assert.Single(admin.FindUsersByLogin(session, "bob" + tag));
                Assert.Same(stored, admin.GetByDomainUser(session, "dom\\bob" + tag));
                // The asterisk matches an empty run here, so "DOM\bob*<tag>" still finds
                // "DOM\bob<tag>".
                Assert.Single(admin.FindByDomainUser(session, "DOM\\bob*" + tag));
                Assert.Same(stored, admin.GetUserBySID(session, "S-1-" + tag));
                Assert.Single(admin.FindBySID(session, "S-1-" + tag));
                Assert.Same(stored, admin.GetUserByFullName(session, "bob " + tag));
                Assert.Contains(stored, admin.GetAllUsers(session));
                Assert.Single(admin.GetUsers(session, new DepartmentInfo("Dept " + tag)));
                Assert.Equal(1, admin.GetAssetCount(session, stored));
                UserWithInvoiceInfo withInvoice = admin.GetUserWithInvoiceInfo(session, id);
                Assert.Equal("PC " + tag, withInvoice.Assets.Single().Name);
                // No other session holds this user, so asking for a lock succeeds. UnlockUser then
                // reports that it released it.
                Assert.True(admin.GetUser(session, (object)id, true).WasLocked);
                Assert.True(admin.UnlockUser(session, stored));
            });

            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                Assert.False(admin.IsUserLoginIdAvailable("bob" + tag));
                Assert.True(admin.IsUserLoginIdAvailable("free" + tag));
                // The test expects an empty login id to throw some exception, not to return false.
                Assert.ThrowsAny<Exception>(() => admin.IsUserLoginIdAvailable(""));
                string domainUser;
                Assert.True(admin.TryGetDomainUserBySid("S-1-" + tag, out domainUser));
                Assert.Equal("DOM\\bob" + tag, domainUser);
                Assert.False(admin.TryGetDomainUserBySid("S-9-" + tag, out domainUser));
            }
        }

        [Fact]
        public void DeleteUserClearsReviewerReferencesOrIsRefusedForPolicyReviewers()
        {
            string tag = Guid.NewGuid().ToString("N");
            User user = NewUser("a" + tag, false);
            User reviewer = NewUser("b" + tag, false);
            RequestForChange request = new RequestForChange();
            Decision decision = new Decision();
            ChangeManagementPolicy policyEntry = new ChangeManagementPolicy { UserId = reviewer.Id };
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                session.Context.Add(request);
                session.SaveChanges();
                // The request is saved first so that its Id can be put on the decision.
                decision.ChangeRequestId = request.Id;
                decision.ReviewerUserId = user.Id;
                session.Context.AddRange(decision, policyEntry);
                session.SaveChanges();
            });

            InSession(delegate(AdminComponent admin, DBSession session)
            {
                AdministrationException refused = Assert.Throws<AdministrationException>(
                    () => admin.DeleteUser(session, admin.GetUser(session, (object)reviewer.Id)));
                Assert.Equal(AdministrationErrorCode.UserBelongsToChangeManagementPolicyError, refused.ErrorCode);
                admin.DeleteUser(session, admin.GetUser(session, (object)user.Id));
                session.SaveChanges();
            });

            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Assert.Null(admin.GetUser(session, (object)user.Id));
                Assert.NotNull(admin.GetUser(session, (object)reviewer.Id));
                // AsNoTracking forces a read from the database, so the cleared ReviewerUserId is
                // checked as stored.
                Assert.Null(session.Context.Set<Decision>().AsNoTracking().Single(d => d.Id == decision.Id).ReviewerUserId);
                // The test expects the request's VersionCount to read 1 after the deletion.
                Assert.Equal(1, session.Context.Set<RequestForChange>().AsNoTracking().Single(r => r.Id == request.Id).VersionCount);
                // The refused deletion must leave the policy entry's UserId unchanged.
                Assert.Equal(reviewer.Id, session.Context.Set<ChangeManagementPolicy>().AsNoTracking().Single(p => p.Id == policyEntry.Id).UserId);
            });
        }

        [Fact]
        public void UserLocksAndBatchSelfServiceChange()
        {
            string tag = Guid.NewGuid().ToString("N");
            User u1 = NewUser("1" + tag, true);
            User u2 = NewUser("2" + tag, true);
            User u3 = NewUser("3" + tag, true);
            IdCollection ids = new IdCollection();
            ids.AddRange(new int[] { u1.Id, u2.Id, u3.Id });

            // The outer session, other, takes the lock on u2. Locking twice from the same session
            // still reports success.
            InSession(delegate(AdminComponent admin, DBSession other)
            {
                Assert.True(admin.LockUserById(other, u2.Id, "elsewhere").WasLocked);
                Assert.True(admin.LockUserById(other, u2.Id, "elsewhere").WasLocked);
                InSession(delegate(AdminComponent admin2, DBSession session)
                {
                    // The nested session is separate, so its attempt on u2 fails even though the
                    // outer component, admin, is used. The outcome follows the session passed in.
                    Assert.False(admin.LockUserById(session, u2.Id, "mine").WasLocked);
                    Assert.False(admin.GetUser(session, (object)u2.Id, true).WasLocked);
                    Assert.False(admin.UnlockUser(session, admin.GetUser(session, (object)u2.Id)));
                    // Nobody holds u1, so this session gets the lock and then releases it.
                    Assert.True(admin.GetUser(session, (object)u1.Id, true).WasLocked);
                    Assert.True(admin.UnlockUser(session, admin.GetUser(session, (object)u1.Id)));

                    IdCollection notEnough, failedToLock, unknown;
                    // Each batch step runs in the inner session, where u2 cannot be locked, so u2
                    // always ends up in failedToLock.
                    admin.ChangeUserSelfServiceLicenseInBatch(session, ids, false, true, out notEnough, out failedToLock, out unknown);
                    Assert.Equal(new int[] { u2.Id }, failedToLock.ToArray());
                    // A separate session already sees the result, so the batch commits by itself
                    // without a SaveChanges here. With these flags, u1 and u3 keep their seats.
                    Assert.True(IsLicensed(u1.Id) && IsLicensed(u3.Id));

                    // With both flags false, u1 and u3 lose their seats. u2 keeps its seat because
                    // it could not be locked.
                    admin.ChangeUserSelfServiceLicenseInBatch(session, ids, false, false, out notEnough, out failedToLock, out unknown);
                    Assert.Equal(new int[] { u2.Id }, failedToLock.ToArray());
                    Assert.Empty(notEnough);
                    Assert.Empty(unknown);
                    Assert.False(IsLicensed(u1.Id) || IsLicensed(u3.Id));
                    Assert.True(IsLicensed(u2.Id));

                    IdCollection one = new IdCollection();
                    one.Add(u1.Id);
                    // With the first flag true, u1 is refused for lack of seats and lands in
                    // notEnough, and its seat stays off.
                    admin.ChangeUserSelfServiceLicenseInBatch(session, one, true, false, out notEnough, out failedToLock, out unknown);
                    Assert.Equal(new int[] { u1.Id }, notEnough.ToArray());
                    Assert.False(IsLicensed(u1.Id));
                });
                // Releases the outer lock, so the check below finds no lock left on any of the
                // three users.
                admin.UnlockUserById(other, u2.Id);
            });

            // No lock is left behind: a new identifier gets every user.
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                foreach (int id in ids)
                {
                    // A new lock identifier, "check", must succeed for each user. Each lock is
                    // released at once.
                    Assert.True(admin.LockUserById(session, id, "check").WasLocked);
                    admin.UnlockUserById(session, id);
                }
            });
        }

        [Fact]
        public void SelfServiceSeatsCannotBeGrantedButCanBeRevoked()
        {
            string tag = Guid.NewGuid().ToString("N");
            User licensed = NewUser("l" + tag, true);
            User unlicensed = NewUser("u" + tag, false);
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                User user = admin.GetUser(session, (object)licensed.Id);
                admin.AllocateSelfServiceLicense(session, user, false);
                Assert.False(user.SelfService.IsLicensed);
                session.SaveChanges();
                // Granting a seat to an unlicensed user is refused with
                // LicenseUnavailableException.
                Assert.Throws<LicenseUnavailableException>(
                    () => admin.AllocateSelfServiceLicense(session, admin.GetUser(session, (object)unlicensed.Id), true));
            });
            Assert.False(IsLicensed(licensed.Id));

            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                Assert.True(admin.IsSelfServiceAutoCreateAllowed());
                User noLogin = new User();
                noLogin.FullName = "Auto " + tag;
                Assert.IsType<ArgumentException>(Assert.Throws<AdministrationException>(() => admin.AutoCreateSelfServiceUser(noLogin)).InnerException);
                User noName = new User();
                noName.SelfService.AuthorizationInfo.Internal.UserName = "auto" + tag;
                Assert.IsType<ArgumentException>(Assert.Throws<AdministrationException>(() => admin.AutoCreateSelfServiceUser(noName)).InnerException);
                User auto = new User();
                auto.FullName = "Auto " + tag;
                auto.SelfService.AuthorizationInfo.Internal.UserName = "auto" + tag;
                // With both fields set, the call gets past validation and fails on the licence
                // instead.
                Assert.Throws<LicenseUnavailableException>(() => admin.AutoCreateSelfServiceUser(auto));
                // The login is still free afterwards, so the refused auto-create stored nothing.
                Assert.True(admin.IsUserLoginIdAvailable("auto" + tag));
            }
        }
    }
}
