// Stand-in for the radio-database web service that RRSOAP (RRSOAP.SOAP over RR.RRWsdlPortType) calls.
// SOAP 1.1 over HTTP on 127.0.0.1, in the document/literal shape that Mono's WCF client sends and reads
// (Mono ignores the contract's Rpc/Encoded style). Every reply is computed from the XML data file for
// each request; an empty user name, an unknown id or an unknown operation gets a SOAP fault (HTTP 500).
// Usage: mono RRServer.exe <port> <data file>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace RRServer
{
	public static class Server
	{
		static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
		static readonly XNamespace Ns = "http://api.radioreference.com/soap2";
		static readonly XNamespace No = XNamespace.None;

		public static int Main(string[] args)
		{
			if (args.Length != 2 || !int.TryParse(args[0], out int port) || !File.Exists(args[1]))
			{
				Console.Error.WriteLine("usage: RRServer <port> <data file>");
				return 2;
			}
			Start(port, args[1]);
			Console.WriteLine("serving {0} at http://127.0.0.1:{1}/soap/index.php", args[1], port);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>Starts answering on http://127.0.0.1:port/ (any path) on a background thread.</summary>
		public static HttpListener Start(int port, string dataFile)
		{
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					try { context = listener.GetContext(); } catch (Exception) { break; }
					ThreadPool.QueueUserWorkItem(_ => Serve(context, dataFile));
				}
			}) { IsBackground = true }.Start();
			return listener;
		}

		static void Serve(HttpListenerContext context, string dataFile)
		{
			XElement body;
			try
			{
				XElement request = XDocument.Load(context.Request.InputStream).Root.Element(Env + "Body").Elements().First();
				body = new XElement(Ns + (request.Name.LocalName + "Response"), Answer(request, XDocument.Load(dataFile).Root));
				context.Response.StatusCode = 200;
			}
			catch (Exception e)
			{
				body = new XElement(Env + "Fault",
					new XElement("faultcode", e is FaultException ? "soap:Client" : "soap:Server"),
					new XElement("faultstring", e.Message));
				context.Response.StatusCode = 500;
			}
			var reply = new XElement(Env + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Env), new XElement(Env + "Body", body));
			byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(SaveOptions.DisableFormatting));
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		class FaultException : Exception
		{
			public FaultException(string message) : base(message) { }
		}

		// A parameter of the request by its local name (Mono sends them in the contract namespace, others may not).
		static string Arg(XElement request, string name)
		{
			return (string)request.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
		}

		static XElement Find(XElement data, string element, string key, string value)
		{
			return data.Elements(element).FirstOrDefault(e => (string)e.Attribute(key) == value)
				?? throw new FaultException("unknown " + key + " " + value);
		}

		// The attributes named, as elements in the given namespace, in the order the client's class declares them.
		static XElement[] Fields(XElement source, XNamespace ns, params string[] names)
		{
			return names.Where(n => source.Attribute(n) != null).Select(n => new XElement(ns + n, source.Attribute(n).Value)).ToArray();
		}

		static object Answer(XElement request, XElement data)
		{
			if (string.IsNullOrEmpty(Arg(request, "username")))
				throw new FaultException("user name required");
			XElement result = new XElement(Ns + "return");
			switch (request.Name.LocalName)
			{
				case "getUserData":
					result.Add(new XElement(No + "username", Arg(request, "username")), Fields(data, No, "subExpireDate"));
					break;
				case "getTrsDetails":
					result.Add(Details(Find(data, "system", "sid", Arg(request, "sid"))));
					break;
				case "getTrsSites":
					result.Add(Find(data, "system", "sid", Arg(request, "sid")).Elements("site").Select(Site));
					break;
				case "getTrsTalkgroups":
					result.Add(Find(data, "system", "sid", Arg(request, "sid")).Elements("talkgroup")
						.Where(t => Arg(request, "tgDec") == "0" || (string)t.Attribute("tgDec") == Arg(request, "tgDec"))
						.Select(Talkgroup));
					break;
				case "getTrsBySysid":
					// system ids are hex; compare them as numbers so that case and leading zeros do not matter
					uint wanted = Convert.ToUInt32(Arg(request, "sysid"), 16);
					result.Add(data.Elements("system")
						.Where(s => s.Elements("sysid").Any(i => Convert.ToUInt32((string)i.Attribute("sysid"), 16) == wanted))
						.Select(s => new XElement(Ns + "TrsListDef", Fields(s, Ns, "sid", "sName", "sType", "sFlavor"))));
					break;
				case "getCountyInfo":
					XElement county = Find(data, "county", "ctid", Arg(request, "ctid"));
					result.Add(Fields(county, Ns, "ctid", "countyName"), new XElement(Ns + "trsList", data.Elements("system")
						.Where(s => ((string)s.Attribute("ctid") ?? "").Split(' ').Contains((string)county.Attribute("ctid")))
						.Select(s => new XElement(Ns + "TrsListDef", Fields(s, Ns, "sid", "sName", "sType", "sFlavor")))));
					break;
				case "getMetroAreaInfo":
					result.Add(Find(data, "metro", "mid", Arg(request, "mid")).Elements("county")
						.Select(c => Find(data, "county", "ctid", (string)c.Attribute("ctid")))
						.Select(c => new XElement(Ns + "County", Fields(c, No, "ctid"), new XElement(No + "name", (string)c.Attribute("countyName")))));
					break;
				default:
					throw new FaultException("operation not served: " + request.Name.LocalName);
			}
			return result;
		}

		// Trs: its own members are unqualified; those of trsSysidDef, TrsFleetmap and trsBandplanDef are qualified.
		static object[] Details(XElement system)
		{
			return new object[] {
				Fields(system, No, "sType", "sFlavor", "sName"),
				system.Elements("sysid").Select(i => new XElement(No + "sysid", Fields(i, Ns, "sysid", "wacn"))),
				system.Elements("fleetmap").Select(f => new XElement(No + "fleetmap", Fields(f, Ns, "b0", "b1", "b2", "b3", "b4", "b5", "b6", "b7"))),
				system.Elements("bandplan").Select(b => new XElement(No + "bandplan", Fields(b, Ns, "base", "spacing", "offset"))),
			};
		}

		static XElement Site(XElement site)
		{
			XElement[] plans = site.Elements("bandplan").Select(b => new XElement(Ns + "trsBandplanDef", Fields(b, Ns, "base", "spacing", "offset"))).ToArray();
			return new XElement(Ns + "TrsSite",
				Fields(site, Ns, "siteId", "siteNumber", "siteDescr", "zoneNumber", "rfss", "siteLocation"),
				new XElement(Ns + "siteFreqs", site.Elements("freq").Select(f => new XElement(Ns + "TrsSiteFreq", Fields(f, No, "lcn", "freq", "use")))),
				plans.Length > 0 ? new XElement(Ns + "bandplan", plans) : null);
		}

		static XElement Talkgroup(XElement group)
		{
			return new XElement(Ns + "Talkgroup",
				Fields(group, Ns, "tgDec", "tgDescr", "tgAlpha"),
				new XElement(Ns + "tags", group.Elements("tag").Select(t => new XElement(Ns + "tag", Fields(t, No, "tagDescr")))),
				Fields(group, Ns, "tgDate"));
		}
	}
}
