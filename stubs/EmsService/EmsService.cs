// Stand-in for the EMS licence web service, written from the project's callers (EMSClient). It is a
// licence server, so this stand-in grants nothing: it listens on 127.0.0.1 at the port it is given
// and answers every request (login, entitlement, activation, revocation, search) with
// 401 Unauthorized and an EMS failure reply.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace EmsService
{
	/// <summary>A refusing EMS web service on this machine.</summary>
	public sealed class EmsServer : IDisposable
	{
		/// <summary>The EMS failure reply that every request gets.</summary>
		public const string RefusalReply =
			"<?xml version=\"1.0\" encoding=\"UTF-8\"?><EMSResponse><stat>fail</stat><code>401</code>"
			+ "<desc>Refused: this EMS stand-in grants no entitlement, activation or revocation.</desc></EMSResponse>";

		private readonly HttpListener _listener = new HttpListener();
		private readonly Thread _thread;

		public EmsServer(int port)
		{
			Uri = new Uri("http://127.0.0.1:" + port + "/");
			_listener.Prefixes.Add(Uri.ToString());
			_listener.Start();
			_thread = new Thread(Serve) { IsBackground = true, Name = "EMS stand-in" };
			_thread.Start();
		}

		/// <summary>The root address of the service.</summary>
		public Uri Uri { get; }

		/// <summary>How many requests were refused.</summary>
		public int RefusedRequests { get; private set; }

		private void Serve()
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
					return; // stopped
				}

				RefusedRequests++;
				byte[] body = Encoding.UTF8.GetBytes(RefusalReply);
				context.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
				context.Response.ContentType = "application/xml";
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		public void Dispose()
		{
			if (_listener.IsListening)
				_listener.Stop();
			_listener.Close();
		}
	}
}
