using System;
using System.ServiceModel;

namespace CustomerDisplayApp
{
    public static class Program
    {
        public const string Address = "http://localhost:8005/CustomerDisplay";

        /// <summary>
        /// Opens the display service at the address and with the binding that CustomerDisplayUpdater uses.
        /// </summary>
        public static ServiceHost Open()
        {
            var host = new ServiceHost(typeof(CustomerDisplayService));
            host.AddServiceEndpoint(typeof(ICustomerDisplay), new BasicHttpBinding(), Address);
            host.Open();
            return host;
        }

        /// <summary>
        /// Runs until Enter is pressed or standard input ends.
        /// </summary>
        public static void Main()
        {
            using (var host = Open())
            {
                Console.WriteLine("Customer display listening at " + Address);
                Console.ReadLine();
            }
        }
    }
}
