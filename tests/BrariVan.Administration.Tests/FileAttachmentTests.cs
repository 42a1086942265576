/*
 * Round-trips byte-array attachments through the administration component, addressed by repository
 * name, numeric id and file name. A repository name unique to the run keeps files from other runs
 * out of the way. Deleting one file and deleting every file under an id are each checked to remove
 * only their own files. Reads of removed files are expected to throw a BaseException or a type
 * derived from it.
 */
using System;

using BrariVan.Business.Administration;
using BrariVan.Core.Credential;
using BrariVan.Framework.ErrorHandling;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class FileAttachmentTests
    {
        [Fact]
        public void AttachmentsAreStoredReadAndDeleted()
        {
            string repository = "Attachments" + Guid.NewGuid().ToString("N");
            byte[] one = { 1, 2, 3 };
            byte[] two = { 4, 5 };
            byte[] other = { 6 };
            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                admin.CreateFileAttachment(one, repository, 1, "one.txt");
                admin.CreateFileAttachment(two, repository, 1, "two.bin");
                // The same file name under id 2 is a separate attachment from the one under id 1.
                admin.CreateFileAttachment(other, repository, 2, "one.txt");
                Assert.Equal(one, admin.GetFileAttachment(repository, 1, "one.txt"));
                Assert.Equal(two, admin.GetFileAttachment(repository, 1, "two.bin"));
                Assert.Equal(other, admin.GetFileAttachment(repository, 2, "one.txt"));

                admin.DeleteFileAttachment(repository, 1, "one.txt");
                Assert.ThrowsAny<BaseException>(() => admin.GetFileAttachment(repository, 1, "one.txt"));
                Assert.Equal(two, admin.GetFileAttachment(repository, 1, "two.bin"));

                // Removes every file under id 1 and leaves id 2's file in place.
                admin.DeleteFileAttachments(repository, 1);
                Assert.ThrowsAny<BaseException>(() => admin.GetFileAttachment(repository, 1, "two.bin"));
                Assert.Equal(other, admin.GetFileAttachment(repository, 2, "one.txt"));
                // Cleans up the last file the test created.
                admin.DeleteFileAttachments(repository, 2);
            }
        }
    }
}
