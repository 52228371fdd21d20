// Stand-in for the policy administration server: hosts PolicyAdministrationService on basicHttpBinding.
using System;
using System.IO;
using System.ServiceModel;
using MinoTia.Security.Authorization.PolicyAdministrationPoint;

namespace PolicyAdministrationStandIn {
    public static class Program {
        public const string DefaultAddress = "http://localhost:8731/PolicyAdministrationPoint";

        public static ServiceHost Start(string address, string directoryFile) {
            var host = new ServiceHost(new PolicyAdministrationService(directoryFile), new Uri(address));
            host.AddServiceEndpoint(typeof(IAdministrativeFunctions), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, "");
            host.Open();
            return host;
        }

        public static void Main(string[] args) {
            string address = args.Length > 0 ? args[0] : DefaultAddress;
            string directoryFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "directory.txt");
            Start(address, directoryFile);
            Console.WriteLine("Listening on " + address);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
