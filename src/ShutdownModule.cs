using System;
using System.Diagnostics;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;

namespace WIFIShutdown
{
    class ShutdownModule : HttpModule
    {
        /// <summary>
        /// Acts only on instruct=shutdown, in any letter case; a missing or different instruct, or
        /// any exception, returns false.
        /// </summary>
        public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
        {
            try
            {
                HttpInputItem instruct = request.QueryString["instruct"];
                if (instruct != null)
                {
                    if (string.Compare(instruct.Value, "shutdown", true) == 0)
                    {
                        // -s shuts down, -t 0 without delay; the reply is written afterwards.
                        System.Diagnostics.Process.Start(@"c:/windows/system32/shutdown.exe", @"-s -t 0");
                        System.IO.StreamWriter sw = new System.IO.StreamWriter(response.Body);
                        sw.WriteLine("调用完毕," + DateTime.Now);
                        sw.Flush();
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
