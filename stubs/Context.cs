// Stands in for the GeneXus standard classes: the context (request, response, session, output, Ajax answer),
// settings, signing and class loading. Written from the calls of the project's code.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.WebControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Configuration
{
	// appSettings of web.config (or the test assembly's config), read once per process.
	public static class Config
	{
		static readonly Lazy<NameValueCollection> settings = new Lazy<NameValueCollection>(() => new NameValueCollection(ConfigurationManager.AppSettings));
		public static string GetValueOf(string key) => settings.Value[key] ?? "";
		public static string[] Keys => settings.Value.AllKeys;
	}
}

namespace GeneXus.Encryption
{
	public static class Crypto
	{
		static string processKey;
		public static string GetServerKey()
		{
			string k = Config.GetValueOf("ServerKey");
			if (k.Length > 0) return k;
			// No key configured: one random key for this process (tokens then hold only within it).
			return LazyInitializer.EnsureInitialized(ref processKey, () => Guid.NewGuid().ToString("N"));
		}
		public static string Sign(string text, string key)
		{
			using (var h = new HMACSHA256(Encoding.UTF8.GetBytes(key ?? "")))
				return Convert.ToBase64String(h.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
		}
		static Aes NewAes(string key)
		{
			var a = Aes.Create();
			using (var sha = SHA256.Create()) a.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
			return a;
		}
		public static string Decrypt64(string text, string key)
		{
			try
			{
				byte[] all = Convert.FromBase64String(text ?? "");
				if (all.Length < 32) return "";
				using (var a = NewAes(key))
				{
					a.IV = all.Take(16).ToArray();
					return Encoding.UTF8.GetString(a.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16));
				}
			}
			catch (FormatException) { return ""; }
			catch (CryptographicException) { return ""; }
			catch (ArgumentException) { return ""; }   // Mono's answer to a length that is no whole number of blocks
		}
	}
}

namespace GeneXus.Metadata
{
	public static class ClassLoader
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object GetInstance(string assemblyName, string className, object[] args)
			=> Activator.CreateInstance(FindType(className, Assembly.GetCallingAssembly(), assemblyName), args ?? new object[0]);

		public static Type FindType(string className, Assembly first, string assemblyName)
		{
			var cands = new List<Assembly>();
			if (first != null) cands.Add(first);
			if (!string.IsNullOrEmpty(assemblyName))
			{
				try { cands.Add(Assembly.Load(assemblyName)); }
				catch (IOException) { /* no assembly of that name: the loaded ones are searched */ }
			}
			cands.AddRange(AppDomain.CurrentDomain.GetAssemblies());
			foreach (var a in cands)
			{
				var t = a.GetType(className, false, true);
				if (t != null) return t;
			}
			throw new TypeLoadException("Class not found: " + className);
		}
	}
}

namespace GeneXus.Http
{
	public interface IGxSession
	{
		string Get(string key);
		void Set(string key, string value);
	}

	// Session over the ASP.NET session, or an in-memory dictionary when there is no HttpContext.
	public class GxSession : IGxSession
	{
		readonly HttpSessionState s;
		readonly Dictionary<string, string> m = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public GxSession(HttpSessionState session) { s = session; }
		public string Get(string key) => (s != null ? s[key] as string : m.TryGetValue(key, out var v) ? v : null) ?? "";
		public void Set(string key, string value) { if (s != null) s[key] = value; else m[key] = value; }
		internal IEnumerable<string> Keys => s != null ? s.Keys.Cast<string>().ToList() : m.Keys.ToList();
	}

	// Collects what a request changes for the Ajax JSON answer.
	public class HttpAjaxContext
	{
		readonly IGxContext ctx;
		readonly List<JObject> values = new List<JObject>();
		readonly JObject props = new JObject(), hiddens = new JObject(), grids = new JObject(), cmps = new JObject();
		string cmpId; int cmpStart;
		internal bool Refresh;
		internal bool Capturing => cmpId != null;
		public HttpAjaxContext(IGxContext context) { ctx = context; }

		JObject Values(string prefix, bool isMasterPage)
		{
			var o = values.FirstOrDefault(v => (string)v["CmpContext"] == prefix && (bool)v["IsMasterPage"] == isMasterPage);
			if (o == null) values.Add(o = new JObject { ["CmpContext"] = prefix ?? "", ["IsMasterPage"] = isMasterPage });
			return o;
		}
		internal static JToken Token(object v) => v is IGxCollection c ? c.ToJToken() : v is GxUserType u ? u.ToJObject() : v == null ? JValue.CreateNull() : JToken.FromObject(v);
		public void ajax_rsp_assign_attri(string prefix, bool isMasterPage, string name, string value) => Values(prefix, isMasterPage)[name] = value;
		public void ajax_rsp_assign_sdt_attri(string prefix, bool isMasterPage, string name, object sdt) => Values(prefix, isMasterPage)[name] = Token(sdt);
		public void ajax_rsp_assign_prop(string prefix, bool isMasterPage, string ctrl, string prop, string value)
		{
			var o = props[prefix + ctrl] as JObject;
			if (o == null) props[prefix + ctrl] = o = new JObject();
			o[prop] = value;
		}
		public void ajax_rsp_assign_hidden(string name, string value) => hiddens[name] = value;
		public void ajax_rsp_assign_hidden_sdt(string name, object sdt) => ctx.AddHiddenField(name, Token(sdt).ToString(Formatting.None));
		public void ajax_rsp_assign_grid(string name, GXWebGrid grid) => grids[name] = grid.ToJObject();
		public void ajax_rsp_add_row(string gridName, GXWebRow row)
		{
			var g = grids[gridName] as JObject;
			if (g == null) grids[gridName] = g = new JObject { ["rows"] = new JArray() };
			((JArray)g["rows"]).Add(row.ToJObject());
		}
		// A component drawn in an Ajax answer: its HTML is cut from the output and sent under its wrapper id.
		public void ajax_rspStartCmp(string id) { cmpId = id; cmpStart = ctx.OutputLength; }
		public void ajax_rspEndCmp()
		{
			if (cmpId == null) return;
			cmps[cmpId] = ctx.CutOutput(cmpStart);
			cmpId = null;
		}
		internal JObject ToJson() => new JObject
		{
			["gxValues"] = new JArray(values), ["gxProps"] = new JArray(props), ["gxHiddens"] = hiddens,
			["gxGrids"] = grids, ["gxComponents"] = cmps, ["gxRefresh"] = Refresh
		};
	}
}

namespace GeneXus.Http.Server
{
	public class GxHttpRequest
	{
		readonly IGxContext ctx;
		public GxHttpRequest(IGxContext context) { ctx = context; }
		public string Method => ctx.GetRequestMethod();
	}

	public class GxHttpResponse
	{
		readonly IGxContext ctx;
		public GxHttpResponse(IGxContext context) { ctx = context; }
		// Without an HttpContext there is no response to carry the header.
		public void AppendHeader(string name, string value) => ctx.HttpContext?.Response.AppendHeader(name, value);
	}
}

namespace GeneXus.Application
{
	public interface IGxContext
	{
		int handle { get; }
		Dictionary<string, IGxDataStore> DataStores { get; }
		HttpContext HttpContext { get; }
		LocalUtil localUtil { get; }
		HttpAjaxContext httpAjaxContext { get; }
		GxHttpResponse GX_webresponse { get; }
		msglist GX_msglist { get; set; }
		string wjLoc { get; set; }
		int wjLocDisableFrm { get; set; }
		int nUserReturn { get; set; }
		int wbGlbDoneStart { get; set; }
		short Gx_err { get; set; }
		bool OutputEnabled { get; set; }
		bool JsOutputEnabled { get; set; }
		bool AjaxCallMode { get; set; }
		bool AjaxEventMode { get; set; }
		int OutputLength { get; }
		string ResponseText { get; }
		IGxDataStore GetDataStore(string name);
		void CloseConnections();
		void SetDefaultTheme(string theme);
		string GetTheme();
		void SetSubmitInitialConfig(IGxContext caller);
		IGxSession GetSession();
		string GetPhysicalPath();
		DateTime ServerNow();
		string GetRequestMethod();
		string GetCookie(string name);
		string cgiGet(string name);
		string GetNextPar();
		string GetMessage(string id, string lang);
		string GetMessage(string id, object[] args);
		bool isAjaxRequest();
		bool isFullAjaxMode();
		bool isSpaRequest();
		bool IsLocalStorageSupported();
		void PushCurrentUrl();
		int GetBrowserType();
		string GetBrowserVersion();
		string GetBuildNumber(int build);
		string BuildHTMLColor(int color);
		string convertURL(string url);
		void WriteHtmlText(string s);
		void WriteHtmlTextNl(string s);
		void SendWebValue(string s);
		void WriteRaw(string s);
		string CutOutput(int start);
		void skipLines(int n);
		void AddJavascriptSource(string src, string query, bool async, bool defer);
		void CloseHtmlHeader();
		void AddHiddenField(string name, string value);
		void RenderHiddenFields();
		string getJSONResponse();
		bool WillRedirect();
		void Redirect(string url);
		void DispatchAjaxCommands();
		void DoAjaxRefresh();
		void FlushOutput();
	}

	// What one request shares among the contexts made over it (page, master page, components).
	sealed class GxRequest
	{
		public HttpContext Http;
		public readonly StringBuilder Out = new StringBuilder(), Written = new StringBuilder();
		public bool OutputOn = true, JsOn = true, AjaxCall, AjaxEvent, Redirected, Started;
		public string wjLoc = "", Theme = "";
		public int wjLocDisableFrm, nUserReturn, wbGlbDoneStart, ParIdx;
		public short Gx_err;
		public string[] Pars;
		public HttpAjaxContext Ajax;
		public msglist Msgs = new msglist();
		public GxSession Session;
		public Dictionary<string, IGxDataStore> Stores = new Dictionary<string, IGxDataStore>(StringComparer.OrdinalIgnoreCase);
		public readonly HashSet<string> Scripts = new HashSet<string>();
		public readonly Dictionary<string, string> Hidden = new Dictionary<string, string>();
		public readonly List<string> HiddenOrder = new List<string>();
	}

	public class GxContext : IGxContext
	{
		static int lastHandle;
		static readonly ConcurrentDictionary<int, WeakReference<GxRequest>> requests = new ConcurrentDictionary<int, WeakReference<GxRequest>>();
		static readonly LocalUtil local = new LocalUtil();
		static readonly Dictionary<string, string> messages = new Dictionary<string, string>
		{
			["GXM_badnum"] = "Número no válido", ["GXM_faildate"] = "Fecha no válida: {0}"
		};
		GxRequest r;
		public int handle { get; }

		public GxContext() : this(HttpContext.Current) { }
		public GxContext(HttpContext http)
		{
			handle = Interlocked.Increment(ref lastHandle);
			r = new GxRequest { Http = http };
			r.Ajax = new HttpAjaxContext(this);
			if (requests.Count > 1000)
				foreach (var k in requests.Where(e => !e.Value.TryGetTarget(out _)).Select(e => e.Key).ToList()) requests.TryRemove(k, out _);
			requests[handle] = new WeakReference<GxRequest>(r);
		}
		// A context over the same request as the one with this handle: it shares that request's state.
		public GxContext(int handle, Dictionary<string, IGxDataStore> dataStores, HttpContext http)
		{
			this.handle = handle;
			if (!(requests.TryGetValue(handle, out var w) && w.TryGetTarget(out r)))
			{
				r = new GxRequest { Http = http };
				r.Ajax = new HttpAjaxContext(this);
			}
			if (dataStores != null) r.Stores = dataStores;
		}

		HttpRequest Request => r.Http?.Request;
		public Dictionary<string, IGxDataStore> DataStores => r.Stores;
		public HttpContext HttpContext => r.Http;
		public LocalUtil localUtil => local;
		public HttpAjaxContext httpAjaxContext => r.Ajax;
		public GxHttpResponse GX_webresponse => new GxHttpResponse(this);
		public msglist GX_msglist { get => r.Msgs; set => r.Msgs = value; }
		public string wjLoc { get => r.wjLoc; set => r.wjLoc = value ?? ""; }
		public int wjLocDisableFrm { get => r.wjLocDisableFrm; set => r.wjLocDisableFrm = value; }
		public int nUserReturn { get => r.nUserReturn; set => r.nUserReturn = value; }
		public int wbGlbDoneStart { get => r.wbGlbDoneStart; set => r.wbGlbDoneStart = value; }
		public short Gx_err { get => r.Gx_err; set => r.Gx_err = value; }
		public bool OutputEnabled { get => r.OutputOn; set => r.OutputOn = value; }
		public bool JsOutputEnabled { get => r.JsOn; set => r.JsOn = value; }
		public bool AjaxCallMode { get => r.AjaxCall; set => r.AjaxCall = value; }
		public bool AjaxEventMode { get => r.AjaxEvent; set => r.AjaxEvent = value; }
		public int OutputLength => r.Out.Length;
		public string ResponseText => r.Written.ToString() + r.Out;

		public IGxDataStore GetDataStore(string name)
		{
			lock (r.Stores)
			{
				if (!r.Stores.TryGetValue(name, out var ds))
					r.Stores[name] = ds = new GeneXus.Data.ADO.GxDataStore(name, Config.GetValueOf("Connection-" + name));
				return ds;
			}
		}
		public void CloseConnections() { foreach (var ds in r.Stores.Values) ds.Close(); }
		public void SetDefaultTheme(string theme) => r.Theme = theme ?? "";
		public string GetTheme() => r.Theme;
		// A background run keeps the caller's session values but no longer the caller's request.
		public void SetSubmitInitialConfig(IGxContext caller)
		{
			var src = caller.GetSession() as GxSession;
			r.Http = null;
			r.Session = new GxSession(null);
			if (src != null) foreach (var k in src.Keys) r.Session.Set(k, src.Get(k));
		}
		public IGxSession GetSession() => r.Session ?? (r.Session = new GxSession(r.Http?.Session));
		public string GetPhysicalPath()
		{
			string p = r.Http != null ? HttpRuntime.AppDomainAppPath : null;
			return string.IsNullOrEmpty(p) ? Directory.GetCurrentDirectory() : p;
		}
		public DateTime ServerNow() { var n = DateTime.Now; return new DateTime(n.Year, n.Month, n.Day, n.Hour, n.Minute, n.Second); }
		public string GetRequestMethod() => Request?.HttpMethod ?? "";
		public string GetCookie(string name) => Request?.Cookies[name]?.Value ?? "";
		public string cgiGet(string name) => Request == null ? "" : Request.Unvalidated.Form[name] ?? "";
		string[] Pars => r.Pars ?? (r.Pars = Request == null || Request.Url.Query.Length < 2 ? new string[0]
			: Request.Url.Query.Substring(1).Split(',').Select(HttpUtility.UrlDecode).ToArray());
		public string GetNextPar() => r.ParIdx < Pars.Length ? Pars[r.ParIdx++] : "";
		/// <summary>
		/// The lang argument is ignored in this stub, and only two ids have a text, so any other id
		/// comes back unchanged; GeneXus looks the text up in the message resources of the
		/// requested language.
		/// </summary>
		public string GetMessage(string id, string lang) => messages.TryGetValue(id, out var t) ? t : id;
		public string GetMessage(string id, object[] args) => string.Format(GetMessage(id, ""), args ?? new object[0]);
		public bool isFullAjaxMode() => Pars.Length > 0 && Pars[0] == "gxfullajaxEvt";
		public bool isAjaxRequest() => r.AjaxCall || r.AjaxEvent || isFullAjaxMode() || (Pars.Length > 0 && Pars[0] == "gxajaxEvt") || Request?.Headers["GxAjaxRequest"] == "1";
		// No single-page-application mode here.
		public bool isSpaRequest() => false;
		// The server has no browser local storage.
		public bool IsLocalStorageSupported() => false;
		// Keeps the visited URL and the one before it in the session, for a return link.
		public void PushCurrentUrl()
		{
			if (Request == null) return;
			var s = GetSession();
			string cur = Request.Url.PathAndQuery;
			if (s.Get("gxCurrentUrl") != cur) s.Set("gxPreviousUrl", s.Get("gxCurrentUrl"));
			s.Set("gxCurrentUrl", cur);
		}
		// No browser-specific script is sent: the browser is not told apart.
		public int GetBrowserType() => 0;
		public string GetBrowserVersion() => Request?.Browser?.Version ?? "";
		public string GetBuildNumber(int build) => build.ToString(CultureInfo.InvariantCulture);
		public string BuildHTMLColor(int color) => "#" + (color & 0xFFFFFF).ToString("X6");
		public string convertURL(string url) => url ?? "";

		public void WriteHtmlText(string s)
		{
			if (!r.OutputOn || (isAjaxRequest() && !r.Ajax.Capturing) || string.IsNullOrEmpty(s)) return;
			int k = r.HiddenOrder.Count > 0 ? s.IndexOf("</form>", StringComparison.OrdinalIgnoreCase) : -1;
			if (k < 0) { r.Out.Append(s); return; }
			r.Out.Append(s, 0, k);
			RenderHiddenFields();
			r.Out.Append(s, k, s.Length - k);
		}
		public void WriteHtmlTextNl(string s) => WriteHtmlText(s + "\n");
		public void SendWebValue(string s) => WriteHtmlText(HttpUtility.HtmlEncode(s ?? ""));
		public void WriteRaw(string s) => r.Out.Append(s);
		public string CutOutput(int start)
		{
			string s = r.Out.ToString(start, r.Out.Length - start);
			r.Out.Length = start;
			return s;
		}
		public void skipLines(int n) => WriteHtmlText(new string('\n', Math.Max(n, 0)));
		public void AddJavascriptSource(string src, string query, bool async, bool defer)
		{
			if (r.Scripts.Add(src))
				WriteHtmlTextNl("<script type=\"text/javascript\" src=\"" + HttpUtility.HtmlAttributeEncode(src + query) + "\"" + (async ? " async" : "") + (defer ? " defer" : "") + "></script>");
		}
		public void CloseHtmlHeader() => WriteHtmlTextNl("</head>");
		// One value per name, last write wins; written into the form at its close (or sent in an Ajax answer).
		public void AddHiddenField(string name, string value)
		{
			if (isAjaxRequest()) { r.Ajax.ajax_rsp_assign_hidden(name, value); return; }
			if (!r.Hidden.ContainsKey(name)) r.HiddenOrder.Add(name);
			r.Hidden[name] = value ?? "";
		}
		public void RenderHiddenFields()
		{
			var sb = new StringBuilder();
			foreach (var n in r.HiddenOrder)
				sb.Append("<input type=\"hidden\" name=\"").Append(HttpUtility.HtmlAttributeEncode(n)).Append("\" id=\"").Append(HttpUtility.HtmlAttributeEncode(n))
					.Append("\" value=\"").Append(HttpUtility.HtmlAttributeEncode(r.Hidden[n])).Append("\"/>\n");
			r.HiddenOrder.Clear();
			r.Hidden.Clear();
			r.Out.Append(sb);
		}
		public string getJSONResponse()
		{
			var o = r.Ajax.ToJson();
			var m = new JArray();
			for (int i = 1; i <= r.Msgs.Count; i++)
				m.Add(new JObject { ["text"] = r.Msgs.getItemText(i), ["type"] = r.Msgs.getItemType(i), ["att"] = r.Msgs.getItemAtt(i) });
			o["gxMessages"] = m;
			if (WillRedirect()) o["gxRedirect"] = r.wjLoc;
			return o.ToString(Formatting.None);
		}
		public bool WillRedirect() => r.wjLoc.Length > 0;
		public void Redirect(string url) => r.wjLoc = url ?? "";
		public void DispatchAjaxCommands() => WriteRaw(getJSONResponse());
		public void DoAjaxRefresh() => r.Ajax.Refresh = true;
		// Writes the buffered output; a pending redirect outside Ajax becomes a 302 and the HTML is dropped.
		public void FlushOutput()
		{
			var resp = r.Http?.Response;
			if (r.Redirected) { r.Out.Clear(); return; }
			if (WillRedirect() && !isAjaxRequest())
			{
				r.Out.Clear();
				r.Redirected = true;
				if (resp != null) { resp.StatusCode = 302; resp.RedirectLocation = r.wjLoc; }
				else r.Written.Append("Location: " + r.wjLoc);
				return;
			}
			string s = r.Out.ToString();
			r.Out.Clear();
			if (resp == null) { r.Written.Append(s); return; }
			if (!r.Started)
			{
				r.Started = true;
				resp.ContentType = isAjaxRequest() ? "application/json" : "text/html";
				resp.ContentEncoding = Encoding.UTF8;
			}
			resp.Write(s);
		}
	}

	public class LocalUtil
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		// Date order: 1 = year/month/day; otherwise day/month/year (this application's order).
		static bool TryDate(string s, int fmt, out DateTime d)
		{
			d = DateTime.MinValue;
			s = (s ?? "").Trim();
			if (s.Trim('/', '-', '.', ' ', '0').Length == 0) return true;
			string[] p = s.Split(' ')[0].Split('/', '-', '.');
			int a, b, c;
			if (p.Length == 1 && p[0].Length == 8) p = new[] { p[0].Substring(0, 4), p[0].Substring(4, 2), p[0].Substring(6, 2) };
			if (p.Length != 3 || !int.TryParse(p[0], NumberStyles.None, Inv, out a) || !int.TryParse(p[1], NumberStyles.None, Inv, out b) || !int.TryParse(p[2], NumberStyles.None, Inv, out c)) return false;
			if (fmt == 1 || p[0].Length == 4) { int t = a; a = c; c = t; }
			if (c < 100) c += c < 50 ? 2000 : 1900;
			if (c < 1 || c > 9999 || b < 1 || b > 12 || a < 1 || a > DateTime.DaysInMonth(c, b)) return false;
			d = new DateTime(c, b, a);
			return true;
		}
		public DateTime CToD(string s, int fmt) => TryDate(s, fmt, out var d) ? d : DateTime.MinValue;
		public short VCDate(string s, int fmt) => (short)(TryDate(s, fmt, out _) ? 1 : 0);
		// URL dates come as yyyymmdd, yyyy/mm/dd or dd/mm/yyyy.
		public DateTime ParseDateParm(string s) => CToD(s, 2);
		public string DToC(DateTime d, int fmt, string sep)
		{
			if (d == DateTime.MinValue) return "";
			return fmt == 1 ? d.ToString("yyyy'" + sep + "'MM'" + sep + "'dd", Inv) : d.ToString("dd'" + sep + "'MM'" + sep + "'yyyy", Inv);
		}
		public decimal CToN(string s, string decSep, string thousandSep) => NumberUtil.Val((s ?? "").Replace(thousandSep ?? "", "").Replace(decSep ?? ".", "."), ".");
		public string Format(string s, string picture) => picture == "@!" ? (s ?? "").ToUpperInvariant() : s ?? "";
		public string Format(DateTime d, string picture)
		{
			if (d == DateTime.MinValue) return "";
			string s = picture.StartsWith("99/99/99") && !picture.StartsWith("99/99/9999") ? d.ToString("dd/MM/yy", Inv) : DToC(d, 2, "/");
			int t = picture.IndexOf(' ');
			return t < 0 ? s : s + " " + d.ToString(picture.Length - t > 6 ? "HH:mm:ss" : "HH:mm", Inv);
		}
		// Numeric pictures: Z is a suppressed leading zero, 9 a digit always shown, '.' the decimal point.
		public string Format(decimal n, string picture)
		{
			if (string.IsNullOrEmpty(picture)) return n.ToString(Inv);
			int dot = picture.IndexOf('.'), dec = dot < 0 ? 0 : picture.Length - dot - 1;
			string ip = dot < 0 ? picture : picture.Substring(0, dot);
			string v = Math.Round(Math.Abs(n), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, Inv);
			int vdot = v.IndexOf('.');
			string digits = (vdot < 0 ? v : v.Substring(0, vdot)).TrimStart('0');
			var sb = new StringBuilder();
			int di = digits.Length - 1;
			for (int i = ip.Length - 1; i >= 0; i--)
			{
				char pc = ip[i];
				if (pc != 'Z' && pc != '9') { sb.Insert(0, di >= 0 ? pc : ' '); continue; }
				sb.Insert(0, di >= 0 ? digits[di--] : pc == '9' ? '0' : ' ');
			}
			if (di >= 0) sb.Insert(0, digits.Substring(0, di + 1));
			if (n < 0 && Math.Round(n, dec) != 0)
			{
				int k = 0;
				while (k < sb.Length && sb[k] == ' ') k++;
				if (k > 0) sb[k - 1] = '-'; else sb.Insert(0, '-');
			}
			if (dec > 0) sb.Append('.').Append(v.Substring(vdot + 1));
			return sb.ToString();
		}
	}
}
