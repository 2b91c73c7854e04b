using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using System.IO;
using System;
namespace WIFIShutdown
{
    class NotHandleModule: HttpModule
    {
        /// <summary>
        /// Always returns true, so it answers every request earlier modules declined, echoing the
        /// time.
        /// </summary>
        public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
        {
            StreamWriter sw = new StreamWriter(response.Body);
            sw.WriteLine("收到!"+DateTime.Now);
            sw.Flush();
            return true;
        }
    }
}
