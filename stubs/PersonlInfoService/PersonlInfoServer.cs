// Stand-in for the PersonlInfo SOAP service that MerchantEmpty.PersonlInfoService calls, whose
// server cannot be reached here. It serves the PersonlInfo operation on a loopback prefix and
// answers each request from the fields that request carries.
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PersonlInfoStub
{
	public class PersonlInfoServer
	{
		private static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly XNamespace test = "http://test.org";

		/// <summary>
		/// Listens on the prefix, for instance http://127.0.0.1:9122/, and answers on a background
		/// thread until the returned listener is stopped.
		/// </summary>
		public static HttpListener Start(string prefix)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Thread thread = new Thread(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					try { context = listener.GetContext(); }
					catch (Exception) { break; }
					Answer(context);
				}
			});
			thread.IsBackground = true;
			thread.Start();
			return listener;
		}

		/// <summary>
		/// Sends the person's fields back as they came, with statusCode 0 when both FirstName and
		/// LastName were given and 1 otherwise.
		/// </summary>
		private static void Answer(HttpListenerContext context)
		{
			try
			{
				XElement request = XDocument.Load(context.Request.InputStream).Descendants(test + "PersonlInfo").First();
				bool named = !String.IsNullOrEmpty((string)request.Element(test + "FirstName"))
					&& !String.IsNullOrEmpty((string)request.Element(test + "LastName"));
				XElement status = new XElement(test + "PersonlInfoReturn",
					new XElement(test + "statusCode", named ? "0" : "1"),
					new XElement(test + "statusMessage", named ? "Success" : "FirstName and LastName are required"),
					request.Elements());
				XDocument reply = new XDocument(new XElement(soap + "Envelope",
					new XElement(soap + "Body", new XElement(test + "PersonlInfoResponse", status))));
				byte[] body = Encoding.UTF8.GetBytes(reply.ToString(SaveOptions.DisableFormatting));
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(body, 0, body.Length);
			}
			catch (Exception)
			{
				context.Response.StatusCode = 500;
			}
			finally
			{
				context.Response.Close();
			}
		}

		public static void Main(string[] args)
		{
			Start(args[0]);
			Console.WriteLine("PersonlInfo stand-in listening on " + args[0] + "; Ctrl+C stops it");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
