using System;
using System.IO;
using System.ServiceModel;
using MinoTia.Security.Authorization.PolicyAdministrationPoint;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests {
    // Base of the test classes: hosts the stand-in server in the test, on a directory file of its own, and a client that talks to it.
    public abstract class StandIn : IDisposable {
        public const string Address = "http://localhost:8741/PolicyAdministrationPoint";
        public readonly string DirectoryFile = Path.GetTempFileName();
        public ServiceHost Host;
        public readonly AdministrativeFunctionsClient Client;

        protected StandIn() {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "directory.txt"), DirectoryFile, true);
            Host = PolicyAdministrationStandIn.Program.Start(Address, DirectoryFile);
            Client = new AdministrativeFunctionsClient("BasicHttpBinding_IAdministrativeFunctions", Address);
        }

        public void Dispose() {
            Client.Abort();
            Host.Close();
            File.Delete(DirectoryFile);
        }
    }
}
