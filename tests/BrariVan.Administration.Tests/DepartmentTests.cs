/*
 * Exercises the administration component's departments and department numbers against the shared
 * database. Each test creates records through one session, saves, renames one, then checks lookups
 * by id and by case-insensitive name or number with '*' wildcards. It also checks the info views,
 * duplicate detection and the populate checks, and ends by deleting a record. A fresh GUID tag in
 * every name keeps each run's records apart from data already in the database file.
 */
using System;

using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class DepartmentTests
    {
        private static Department NewDepartment(string name, string number)
        {
            Department department = new Department();
            department.Name = name;
            department.Number = number;
            return department;
        }

        private static DepartmentNumber NewNumber(string number)
        {
            DepartmentNumber departmentNumber = new DepartmentNumber();
            departmentNumber.Number = number;
            return departmentNumber;
        }

        [Fact]
        public void DepartmentsAreStoredFoundAndCheckedForDuplicates()
        {
            string tag = Guid.NewGuid().ToString("N");
            // Both departments share this number, so the number lookups below expect two matches.
            string number = "N" + tag;
            Department a = NewDepartment("Dept A " + tag, number);
            Department b = NewDepartment("Dept B " + tag, number);
            Department accented = NewDepartment("Électricité " + tag, "E" + tag);
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // Create hands back the new id as an object, hence the cast; Persist returns
                // nothing.
                int idA = (int)admin.CreateDepartment(session, a);
                admin.PersistDepartment(session, b);
                admin.CreateDepartment(session, accented);
                admin.CreateDepartmentNumber(session, NewNumber(number));
                session.SaveChanges();
                // After this rename the name Dept B must no longer be found, while the wildcard
                // lookups still count the department.
                b.Name = "Dept C " + tag;
                admin.UpdateDepartment(session, b);
                session.SaveChanges();

                // Casting to object picks the overload that looks up by id rather than by name.
                Assert.Equal(a.Name, admin.GetDepartment(session, (object)idA).Name);
                Assert.Equal(idA, admin.GetDepartment(session, "dept a " + tag).Id);
                // 'Dept * ' matches both A and C, and the test expects a result here rather than
                // an error.
                Assert.NotNull(admin.GetDepartment(session, "Dept * " + tag));
                // The lower-case accented name must find the department stored with a capital É.
                Assert.Equal(accented.Id, admin.GetDepartment(session, "électricité " + tag).Id);
                AdministrationException error = Assert.Throws<AdministrationException>(() => admin.GetDepartment(session, "Dept B " + tag));
                Assert.Equal(AdministrationErrorCode.NoDepartmentWithThatNameExists, error.ErrorCode);

                DepartmentInfo info = admin.GetDepartmentInfo(session, idA);
                Assert.Equal(number, info.Number);
                Assert.Contains(info, admin.GetAllDepartmentInfos(session));
                // Convert is expected to return the very instance created above, not a new object.
                Assert.Same(a, admin.Convert(session, info));
                Assert.Equal(2, admin.FindDepartmentsByName(session, "DEPT * " + tag).Count);
                // A and the renamed B share the number, so two departments come back.
                Assert.Equal(2, admin.GetDepartments(session, NewNumber(number)).Count);
                Assert.Equal(number, admin.FindFirstDepartmentInfo(session, NewNumber(number)).Number);
                // An unknown number gives null rather than an exception.
                Assert.Null(admin.FindFirstDepartmentInfo(session, NewNumber("none" + tag)));
                Assert.Equal(number, admin.GetDepartmentNumber(session, info).Number);

                admin.DeleteDepartment(session, b);
                session.SaveChanges();
                // After B is deleted only A remains under the wildcard.
                Assert.Single(admin.FindDepartmentsByName(session, "Dept * " + tag));
                // The id argument excludes that department. A's own name is no duplicate when the
                // id is A's, but is one with 0. The deleted department's name is free again, and
                // upper-case accented letters still match.
                Assert.False(admin.IsDuplicateDepartment(a.Name, idA));
                Assert.True(admin.IsDuplicateDepartment(a.Name, 0));
                Assert.False(admin.IsDuplicateDepartment("Dept C " + tag, 0));
                Assert.True(admin.IsDuplicateDepartment("ÉLECTRICITÉ " + tag, 0));
            });
        }

        [Fact]
        public void DepartmentNumbersAreStoredAndFillDepartments()
        {
            string tag = Guid.NewGuid().ToString("N");
            DepartmentNumber one = NewNumber("One" + tag);
            DepartmentNumber two = NewNumber("Two" + tag);
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // As with departments, Create returns the id and Persist does not.
                int idOne = (int)admin.CreateDepartmentNumber(session, one);
                admin.PersistDepartmentNumber(session, two);
                // One department carries the first number and one has none; the populate checks
                // below use both.
                int withNumber = (int)admin.CreateDepartment(session, NewDepartment("With " + tag, one.Number));
                int withoutNumber = (int)admin.CreateDepartment(session, NewDepartment("Without " + tag, null));
                session.SaveChanges();
                // Two is renamed to Three and looked up below in lower case.
                two.Number = "Three" + tag;
                admin.UpdateDepartmentNumber(session, two);
                session.SaveChanges();

                Assert.Equal(one.Number, admin.GetDepartmentNumber(session, (object)idOne).Number);
                Assert.Equal(two.Id, admin.GetDepartmentNumber(session, "three" + tag).Id);
                DepartmentNumberInfo oneInfo = admin.GetDepartmentNumberInfo(session, idOne);
                DepartmentNumberInfo threeInfo = admin.GetDepartmentNumberInfo(session, two.Id);
                Assert.Equal(one.Number, oneInfo.Number);
                Assert.Same(one, admin.Convert(session, oneInfo));
                // '*E' plus the tag matches "One" and "Three" plus the tag by their final e, case
                // ignored, but not Two's old name. Numbers from the other test carry a different
                // tag.
                Assert.Equal(2, admin.FindDepartmentNumbersByNumber(session, "*E" + tag).Count);
                Assert.Contains(one, admin.GetAllDepartmentNumbers(session));
                Assert.Contains(oneInfo, admin.GetAllDepartmentNumberInfos(session));

                DepartmentInfo with = admin.GetDepartmentInfo(session, withNumber);
                DepartmentInfo without = admin.GetDepartmentInfo(session, withoutNumber);
                // In these cases a department can populate a number only when it has a number of
                // its own and the target info is null or holds a different number.
                Assert.False(admin.CanDepartmentPopulateDepartmentNumber(without, oneInfo));
                Assert.True(admin.CanDepartmentPopulateDepartmentNumber(with, null));
                Assert.False(admin.CanDepartmentPopulateDepartmentNumber(with, oneInfo));
                Assert.True(admin.CanDepartmentPopulateDepartmentNumber(with, threeInfo));
                // In these cases a number can populate a department only when the department is
                // null or has no number yet.
                Assert.False(admin.CanDepartmentNumberPopulateDepartment(with, null));
                Assert.True(admin.CanDepartmentNumberPopulateDepartment(null, oneInfo));
                Assert.False(admin.CanDepartmentNumberPopulateDepartment(with, oneInfo));
                Assert.True(admin.CanDepartmentNumberPopulateDepartment(without, oneInfo));

                admin.DeleteDepartmentNumber(session, two);
                session.SaveChanges();
                // Unlike GetDepartment by name, which throws, a number that is no longer stored
                // gives null here.
                Assert.Null(admin.GetDepartmentNumber(session, two.Number));
            });
        }
    }
}
