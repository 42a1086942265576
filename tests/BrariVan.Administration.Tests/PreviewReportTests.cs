/*
 * Checks the user preview report and the culture-name parsing of language preferences. Two users,
 * each in their own department, are stored in one session. The report for the first user must show
 * that user's and department's values with readable labels. A second call for the other user must
 * show only that user's values. After the session closes, a report with no style sheet must come
 * back empty. The test then parses the configured system culture name and two fixed culture names
 * into a language preference.
 */
using System;

using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class PreviewReportTests
    {
        /// <summary>
        /// Stores a department and a user tagged with the same text and returns the new user's id;
        /// saving is left to the caller.
        /// </summary>
        private static int StoreUserInDepartment(AdminComponent admin, DBSession session, string tag)
        {
            Department department = new Department();
            department.Name = "Dept " + tag;
            department.Number = "No " + tag;
            admin.CreateDepartment(session, department);

            User user = new User();
            user.FullName = "Name " + tag;
            user.Title = "Title " + tag;
            user.Phone = "Ph " + tag;
            user.EmailAddress = tag + "@example.org";
            // The user refers to the department by name, which is how the report finds the
            // department values.
            user.Department = department.Name;
            admin.CreateUser(session, user);
            return user.Id;
        }

        [Fact]
        public void PreviewReportShowsTheUserAndDepartmentWithLocalizedLabels()
        {
            // Twelve hex characters are enough to keep the values distinct while keeping them
            // short in the rendered HTML.
            string first = Guid.NewGuid().ToString("N").Substring(0, 12);
            string second = Guid.NewGuid().ToString("N").Substring(0, 12);
            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                DBSession session = DBSession.OpenNew(Credentials);
                try
                {
                    // The session variable is replaced by the connected session, so the finally
                    // block closes the connected one.
                    using (session = session.Connect())
                    {
                        int firstId = StoreUserInDepartment(admin, session, first);
                        int secondId = StoreUserInDepartment(admin, session, second);
                        session.SaveChanges();

                        string html = admin.GetPreviewReport(session, "PreviewReports", "Administration", "User", "UserPreview.xsl", firstId);
                        foreach (string value in new string[] { "Name ", "Title ", "Ph ", "@example.org", "Dept ", "No " })
                        {
                            // Prefix values get the tag appended and the e-mail suffix gets it
                            // prepended: "Name " gives "Name <tag>", "@example.org" gives
                            // "<tag>@example.org".
                            Assert.Contains(value.EndsWith(" ") ? value + first : first + value, html);
                        }
                        foreach (string label in new string[] { "Full name", "Job title", "Telephone", "E-mail address", "Department name", "Department number" })
                        {
                            Assert.Contains(label, html);
                        }
                        // No text carrying the style sheet's base name may remain in the output;
                        // every label must have been replaced.
                        Assert.DoesNotContain("UserPreview.", html);

                        // The configuration is cached by style sheet name; the next user's values come from the queries again.
                        html = admin.GetPreviewReport(session, "PreviewReports", "Administration", "User", "UserPreview.xsl", secondId);
                        Assert.Contains("Name " + second, html);
                        Assert.Contains("No " + second, html);
                        // The second report must carry none of the first user's tag, so values
                        // from the first call do not leak into it.
                        Assert.DoesNotContain(first, html);
                    }
                }
                finally
                {
                    session.Close();
                }

                // Without a style sheet no query runs: a null session would fail any query.
                Assert.Equal(string.Empty, admin.GetPreviewReport(null, "PreviewReports", "Administration", "User", "Missing" + first + ".xsl", 1));
            }

            // The configured system language gives its language preference (user import stores it on new users).
            LanguagePreference preference = LanguagePreference.German;
            // The preference starts as German so that the English result proves the parse
            // overwrote it.
            Assert.True(LanguagePreferenceHelper.TryParseCultureName(Localization.ConfigurationManager.SystemLanguageConfiguration.SystemLanguage.CultureName, ref preference));
            Assert.Equal(LanguagePreference.English, preference);

            Assert.True(LanguagePreferenceHelper.TryParseCultureName("fr-CA", ref preference));
            Assert.Equal(LanguagePreference.French, preference);

            // A failed parse returns false and leaves the ref argument at its previous value,
            // French here.
            Assert.False(LanguagePreferenceHelper.TryParseCultureName("xx-YY", ref preference));
            Assert.Equal(LanguagePreference.French, preference);
        }
    }
}
