/*
 * Stores two locations under a per-run tag, renames one, and checks lookups by id, by
 * case-insensitive name and by wildcard pattern. It also checks conversion between Location and
 * LocationInfo and the duplicate-name check, before and after a delete.
 */
using System;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class LocationTests
    {
        private static Location NewLocation(string name)
        {
            Location location = new Location();
            location.Name = name;
            return location;
        }

        [Fact]
        public void LocationsAreStoredFoundAndCheckedForDuplicates()
        {
            string tag = Guid.NewGuid().ToString("N");
            Location a = NewLocation("Site A " + tag);
            Location b = NewLocation("Site B " + tag);
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // CreateLocation returns the new id as an object, hence the cast.
                int idA = (int)admin.CreateLocation(session, a);
                admin.PersistLocation(session, b);
                session.SaveChanges();
                b.Name = "Site C " + tag;
                admin.UpdateLocation(session, b);
                session.SaveChanges();

                Assert.Equal(a.Name, admin.GetLocation(session, (object)idA).Name);
                // The lower-case name still finds the renamed location, and the old name no longer
                // matches.
                Assert.Equal(b.Id, admin.GetLocation(session, "site c " + tag).Id);
                Assert.Null(admin.GetLocation(session, "Site B " + tag));
                LocationInfo info = admin.GetLocationInfo(session, idA);
                Assert.Equal(a.Name, info.Name);
                Assert.Same(a, admin.Convert(session, info));
                Assert.Contains(a, admin.GetAllLocations(session));
                Assert.Contains(info, admin.GetAllLocationInfos(session));
                // The test expects * to match any text and the match to ignore case, so both "Site
                // A" and "Site C" match.
                Assert.Equal(2, admin.FindLocationsByName(session, "SITE * " + tag).Count);
                // The duplicate check ignores the record with the given id: with a's own id its
                // name is not a duplicate, while with b's id it is.
                Assert.False(admin.IsDuplicateLocation(a.Name, idA));
                Assert.True(admin.IsDuplicateLocation(a.Name, b.Id));

                admin.DeleteLocation(session, b);
                session.SaveChanges();
                Assert.Null(admin.GetLocation(session, b.Name));
                // Id 0 excludes no stored record, so false shows the name is no longer in use.
                Assert.False(admin.IsDuplicateLocation(b.Name, 0));
            });
        }
    }
}
