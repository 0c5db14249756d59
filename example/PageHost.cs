using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Example
{
    /// <summary>
    /// Hosts ASP.NET in this process, runs one request for a page of the example folder and writes
    /// its HTML to standard output. Arguments: the page (Default.aspx when none is given), then an
    /// optional query string.
    /// </summary>
    public class PageHost : MarshalByRefObject
    {
        public void ProcessRequest(string page, string query)
        {
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, Console.Out));
            Console.Out.Flush();
        }

        static void Main(string[] args)
        {
            // This program lies in example/bin/, so the application is the folder above it.
            string folder = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetFullPath(typeof(PageHost).Assembly.Location)));
            PageHost host = (PageHost)ApplicationHost.CreateApplicationHost(typeof(PageHost), "/", folder);
            host.ProcessRequest(args.Length > 0 ? args[0] : "Default.aspx", args.Length > 1 ? args[1] : "");
        }
    }
}
