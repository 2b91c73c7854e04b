using System.Linq;
using System.Net;
using System.ServiceProcess;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
namespace WIFIShutdown
{
    public partial class Service1 : ServiceBase
    {
        private HttpServer.HttpServer _server;

        public Service1()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            _server = new HttpServer.HttpServer();
            // Order matters: ShutdownModule goes first, and NotHandleModule answers whatever it
            // returns false for.
            _server.Add(new ShutdownModule());
            _server.Add(new NotHandleModule());
            // Listens on every local interface, port 5151.
            _server.Start(IPAddress.Any, 5151);
        }

        protected override void OnStop()
        {
            _server.Stop();
           
        }
    }
}
