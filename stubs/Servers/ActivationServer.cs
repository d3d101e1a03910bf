// Stand-in for the activation web service (SOAP over HTTP): it reads each Activate request and
// answers it with a SOAP fault that refuses; it never activates a licence.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace TalriNex.LicensingHelper
{
	internal static class ActivationServer
	{
		internal static HttpListener Start(string prefix)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Thread thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start(listener);
			return listener;
		}

		private static void Serve(object state)
		{
			HttpListener listener = (HttpListener)state;
			HttpListenerContext context;
			while ((context = Next(listener)) != null)
			{
				XmlDocument request = new XmlDocument();
				request.Load(context.Request.InputStream);
				XmlNodeList license = request.GetElementsByTagName("license", "http://tempuri.org/");
				string reason = license.Count == 0 ? null : AppLicenseProvider.DecryptText(license[0].InnerText);
				string fault = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault><faultcode>soap:Server</faultcode><faultstring>{0}</faultstring></soap:Fault></soap:Body></soap:Envelope>";
				byte[] answer = Encoding.UTF8.GetBytes(string.Format(fault, System.Security.SecurityElement.Escape(reason == null ? "Activation refused: the request is not readable" : "Activation refused for " + reason)));
				context.Response.StatusCode = 500;
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				context.Response.Close();
			}
		}

		private static HttpListenerContext Next(HttpListener listener)
		{
			try
			{
				return listener.GetContext();
			}
			catch (HttpListenerException)
			{
				return null;
			}
		}
	}
}
