/*
 * Signs in under the full name from the first argument, or a fixed default, and gets the
 * Administration component for those credentials. It prints the component's instance information
 * and its count of Named licences. It then saves a new technician with a Demo licence in one
 * database session and reads it back by name in a second session. Each session is connected inside
 * a using block and closed in finally. The component is disposed when the outer using ends.
 */
using System;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.Component;

namespace AdministrationExample
{
    /// <summary>
    /// Does the host's part: takes credentials, gets the component, makes and reads a record, prints them and
    /// disposes the component.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string fullName = args.Length > 0 ? args[0] : "Example Administrator";
            SecurityCredentials credentials = new SecurityCredentials(fullName, true);

            using (Administration administration = AdministrationFactory.GetInstance(credentials))
            {
                InstanceInformation information = administration.GetInstanceInformation();
                Console.WriteLine("Service: " + information.ServiceName + " (" + information.ServiceType + ", "
                                  + information.InstanceType + "), implementation " + information.ImplementationClassName
                                  + " " + information.AssemblyVersion);
                Console.WriteLine("Named licences in total: " + administration.GetTotalLicenseCount(LicenseTypeValue.Named));

                // The name carries the time to the second, so it changes from run to run; the
                // second session finds the record by this name.
                string name = "Example Technician " + DateTime.Now.ToString("yyyyMMddHHmmss");
                DBSession session = DBSession.OpenNew(credentials);
                try
                {
                    // Connect's result replaces session, so the finally block closes the connected
                    // session, not the one OpenNew returned.
                    using (session = session.Connect())
                    {
                        Technician technician = new Technician();
                        technician.Name = name;
                        // Ticks make the login differ on each run, even within the same second.
                        technician.Login = "example" + DateTime.Now.Ticks;
                        administration.PersistTechnician(session, technician, LicenseTypeValue.Demo);
                        // Writes the technician while this session is still open, so the next
                        // session can read it back.
                        session.SaveChanges();
                    }
                }
                finally
                {
                    session.Close();
                }

                // A new session is needed because the first one was closed in finally.
                session = DBSession.OpenNew(credentials);
                try
                {
                    using (session = session.Connect())
                    {
                        Technician stored = administration.GetTechnicianByName(session, name);
                        Console.WriteLine("Stored technician " + stored.Id + ": " + stored.Name + ", login " + stored.Login
                                          + ", licence " + stored.LicenseType.Value + ", policy " + stored.Policy.Name);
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
