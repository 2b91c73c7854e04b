// Stand-in for the HttpServer library, which no registry serves: only the members that src/ calls,
// handed on to System.Net.HttpListener.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Threading;
using HttpServer.HttpModules;
using HttpServer.Sessions;

namespace HttpServer
{
    public class HttpServer
    {
        private readonly List<HttpModule> _modules = new List<HttpModule>();
        private readonly HttpListener _listener = new HttpListener();

        public void Add(HttpModule module)
        {
            _modules.Add(module);
        }

        public void Start(IPAddress address, int port)
        {
            string host = address.Equals(IPAddress.Any) ? "*" : address.ToString();
            _listener.Prefixes.Add("http://" + host + ":" + port + "/");
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // Stop closed the listener
                }
                Request request = new Request { QueryString = new HttpInput(context.Request.QueryString) };
                Response response = new Response { Body = new MemoryStream() };
                foreach (HttpModule module in _modules)
                {
                    // Modules get null for the session in this stub, whereas the real HttpServer
                    // library hands each module a session object.
                    if (module.Process(request, response, null))
                    {
                        break;
                    }
                }
                response.Body.Position = 0;
                response.Body.CopyTo(context.Response.OutputStream);
                context.Response.Close();
            }
        }

        private class Request : IHttpRequest
        {
            public HttpInput QueryString { get; set; }
        }

        private class Response : IHttpResponse
        {
            public Stream Body { get; set; }
        }
    }

    public interface IHttpRequest
    {
        HttpInput QueryString { get; }
    }

    public interface IHttpResponse
    {
        Stream Body { get; }
    }

    public class HttpInput
    {
        private readonly NameValueCollection _values;

        public HttpInput(NameValueCollection values)
        {
            _values = values;
        }

        public HttpInputItem this[string name]
        {
            get
            {
                string value = _values[name];
                return value == null ? null : new HttpInputItem { Value = value };
            }
        }
    }

    public class HttpInputItem
    {
        public string Value { get; set; }
    }
}

namespace HttpServer.HttpModules
{
    public abstract class HttpModule
    {
        public abstract bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session);
    }
}

namespace HttpServer.Sessions
{
    public interface IHttpSession
    {
    }
}
