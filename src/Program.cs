using System;
using System.ServiceModel.Web;
using System.Threading;

namespace DaldaBex
{
    /// <summary>
    /// Self-host: serves Service1 at a fixed local address until the process is stopped.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var host = new WebServiceHost(typeof(Service1), new Uri("http://localhost:8080/Service1.svc"));
            host.Open();
            Console.WriteLine("Serving " + host.BaseAddresses[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
