// Stands in for the GeneXus standard classes: the handler bases (data area, master page, web component),
// the procedure base, GxWebStd and the web controls. They render plain HTML; no GeneXus client script exists,
// so every clickable thing posts MAINFORM with _EventName (and the row for a grid cell).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.WebControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Http
{
	public abstract class GXHttpHandler : IHttpHandler, IRequiresSessionState
	{
		protected IGxContext context;
		public bool IsMain;
		protected bool isStatic;
		readonly Dictionary<string, string> eventMetadata = new Dictionary<string, string>();

		public virtual bool IsReusable => false;
		public virtual void ProcessRequest(HttpContext httpContext)
		{
			if (context == null || context.HttpContext != httpContext) context = new GxContext(httpContext);
			webExecute();
			context.FlushOutput();
		}
		public abstract void webExecute();
		// A program with controls creates them here; a program without has none.
		protected virtual void createObjects() { }
		public virtual void initialize() { }
		public virtual void cleanup() { }
		public virtual void initialize_properties() { }
		public virtual bool SupportAjaxEvent() => false;
		public virtual void InitializeDynEvents() { }

		public msglist GX_msglist { get => context.GX_msglist; set => context.GX_msglist = value; }
		protected string GetNextPar() => context.GetNextPar();
		protected string cgiGet(string name) => context.cgiGet(name);
		// Ajax calls are not encrypted and carry no security key in this stand-in.
		protected string DecryptAjaxCall(string s) => s;
		protected bool IsValidAjaxCall(bool insideAjaxCall) => true;
		// No single-page-application mode: nothing to validate.
		protected void ValidateSpaRequest() { }
		protected void disableJsOutput() => context.JsOutputEnabled = false;
		protected void enableJsOutput() => context.JsOutputEnabled = true;
		protected bool isJsOutputEnabled() => context.JsOutputEnabled;
		protected void disableOutput() => context.OutputEnabled = false;
		protected void enableOutput() => context.OutputEnabled = true;
		protected void setAjaxCallMode() => context.AjaxCallMode = true;
		protected void setAjaxEventMode() => context.AjaxEventMode = true;
		public bool isAjaxCallMode() => context.AjaxCallMode;
		public bool isFullAjaxMode() => context.isFullAjaxMode();
		protected void AddString(string s) => context.WriteRaw(s);
		protected void flushBuffer() => context.FlushOutput();
		public void AssignAttri(string prefix, bool isMasterPage, string name, string value) => context.httpAjaxContext.ajax_rsp_assign_attri(prefix, isMasterPage, name, value);
		public void AssignProp(string prefix, bool isMasterPage, string ctrl, string prop, string value, bool sendAjax)
		{
			if (sendAjax) context.httpAjaxContext.ajax_rsp_assign_prop(prefix, isMasterPage, ctrl, prop, value);
		}
		// Kept per event (the client script that would read it does not exist here).
		protected void setEventMetadata(string evt, string json) => eventMetadata[evt] = (eventMetadata.TryGetValue(evt, out var s) ? s : "") + json;
		protected void ajax_req_read_hidden_sdt(string json, object target)
		{
			if (target is IGxCollection c) c.FromJSonString(json);
			else if (target is GxUserType u) u.FromJSonString(json);
		}
		public string GetSecureSignedToken(string prefix, string value, IGxContext ctx) => Crypto.Sign(prefix + value, Crypto.GetServerKey());
		public string GetSecureSignedToken(string prefix, DateTime value, IGxContext ctx) => GetSecureSignedToken(prefix, value.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), ctx);
		public string GetSecureSignedToken(string prefix, decimal value, IGxContext ctx) => GetSecureSignedToken(prefix, value.ToString(CultureInfo.InvariantCulture), ctx);
		public string GetSecureSignedToken(string prefix, IGxCollection value, IGxContext ctx) => GetSecureSignedToken(prefix, value.ToJSonString(false), ctx);
		public string GetSecureSignedToken(string prefix, GxUserType value, IGxContext ctx) => GetSecureSignedToken(prefix, value.ToJSonString(false), ctx);
		protected string Decrypt64(string s, string key) => Crypto.Decrypt64(s, key);
		protected void CallWebObject(string url) => context.wjLoc = url;
		// Links stay relative to the site, where every page lives.
		public string formatLink(string link) => link ?? "";
		public string UrlEncode(string s) => Uri.EscapeDataString(s ?? "");

		protected GXWebComponent getWebComponent(Type caller, string nameSpace, string className, Object[] args)
			=> (GXWebComponent)Activator.CreateInstance(ClassLoader.FindType(nameSpace + "." + className, caller.Assembly, null), args);
		protected void DoAjaxLoad(int gridId, GXWebRow row) => context.httpAjaxContext.ajax_rsp_add_row(gridId.ToString(CultureInfo.InvariantCulture), row);
	}

	public abstract class GXDataArea : GXHttpHandler
	{
		public GXMasterPage MasterPageObj;
		public abstract short ExecuteStartEvent();
		public abstract void RenderHtmlHeaders();
		public abstract void RenderHtmlOpenForm();
		public abstract void RenderHtmlContent();
		public abstract void RenderHtmlCloseForm();
		// A data area without a refresh or a drawing step of its own has nothing to run here.
		public virtual void Refresh() { }
		public virtual void Draw() { }
		// The page's form (caption, header HTML, scripts) for its master page; a page with a form returns it.
		public virtual GXWebForm GetForm() => null;
	}

	public abstract class GXMasterPage : GXHttpHandler
	{
		protected GXDataArea dataArea;
		public void setDataArea(GXDataArea area, bool wrapped) { dataArea = area; }
		// A master page without styles of its own writes none.
		public virtual void master_styles() { }
	}

	public abstract class GXWebComponent : GXHttpHandler
	{
		protected string sPrefix = "";
		public string Name { get; set; } = "";
		// A component is drawn in the request that prepares it, so there is no earlier state to tell apart.
		public void setjustcreated() { }
		public virtual void ComponentInit() { createObjects(); initialize(); }
		// A component overrides the steps it uses; one without parameters, start logic or drawing has none.
		public virtual void componentprepare(Object[] obj) { }
		public virtual void componentbind(Object[] obj) { }
		public virtual void componentstart() { }
		public virtual void componentdraw() { }
		public override void webExecute() { ComponentInit(); componentstart(); componentdraw(); }
	}

	// Placeholder until a component is loaded: it has nothing to prepare, run or draw.
	public class GXNullWebComponent : GXWebComponent
	{
		public override void ComponentInit() { }
		public override void webExecute() { }
	}
}

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;
		public virtual void initialize() { }
		public virtual void cleanup() { }
		protected void exitApplication()
		{
			if (IsMain) context.CloseConnections();
		}
		// A background run keeps the caller's culture.
		protected WaitCallback PropagateCulture(WaitCallback callback)
		{
			var c = Thread.CurrentThread.CurrentCulture;
			var ui = Thread.CurrentThread.CurrentUICulture;
			return state =>
			{
				Thread.CurrentThread.CurrentCulture = c;
				Thread.CurrentThread.CurrentUICulture = ui;
				callback(state);
			};
		}
	}
}

namespace GeneXus.Utils
{
	public static class GxWebStd
	{
		static string A(string s) => HttpUtility.HtmlAttributeEncode(s ?? "");
		static string H(string s) => HttpUtility.HtmlEncode(s ?? "");
		static string J(string s) => (s ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;");
		static string Hide(int visible) => visible == 0 ? " style=\"display:none\"" : "";
		static string Cls(string c) => string.IsNullOrEmpty(c) ? "" : " class=\"" + A(c) + "\"";

		// The inline onclick of a clickable thing: fills the event fields and posts MAINFORM.
		public static string gx_event_onclick(string evt, string gridId, string rowId) => gx_event_onclick(evt, gridId, rowId, null);
		public static string gx_event_onclick(string evt, string gridId, string rowId, string rowField)
			=> "onclick=\"var f=document.forms['MAINFORM'];f._EventName.value='" + J(evt) + "';f._EventGridId.value='" + J(gridId) + "';f._EventRowId.value='" + J(rowId) + "';"
			+ (string.IsNullOrEmpty(rowField) ? "" : "if(f." + rowField + ")f." + rowField + ".value='" + J(rowId) + "';") + "f.submit();\"";
		static string Click(string evt) => string.IsNullOrEmpty(evt) ? "" : " " + gx_event_onclick(evt, "", "");

		public static void gx_hidden_field(IGxContext ctx, string name, string value) => ctx.AddHiddenField(name, value);
		public static void gx_div_start(IGxContext ctx, string id, int visible, string cssClass)
			=> ctx.WriteHtmlTextNl("<div id=\"" + A(id) + "\"" + Cls(cssClass) + Hide(visible) + ">");
		public static void gx_div_end(IGxContext ctx) => ctx.WriteHtmlTextNl("</div>");
		public static void gx_label_ctrl(IGxContext ctx, string id, string caption, string eventName, string cssClass, int visible, int format)
			=> ctx.WriteHtmlTextNl("<span id=\"" + A(id) + "\"" + Cls(cssClass) + Hide(visible) + Click(eventName) + ">" + (format == 1 ? caption ?? "" : H(caption)) + "</span>");
		// An invisible edit still posts its value, as a hidden input.
		public static void gx_single_line_edit(IGxContext ctx, string id, string value, string formattedValue, int visible, int enabled, string cssClass)
		{
			if (visible == 0) ctx.WriteHtmlTextNl("<input type=\"hidden\" id=\"" + A(id) + "\" name=\"" + A(id) + "\" value=\"" + A(value) + "\"/>");
			else ctx.WriteHtmlTextNl("<input type=\"text\" id=\"" + A(id) + "\" name=\"" + A(id) + "\" value=\"" + A(formattedValue ?? value) + "\"" + Cls(cssClass) + (enabled == 0 ? " readonly" : "") + "/>");
		}
		public static void gx_button_ctrl(IGxContext ctx, string id, string caption, string eventName, string cssClass)
			=> ctx.WriteHtmlTextNl("<button type=\"button\" id=\"" + A(id) + "\"" + Cls(cssClass) + Click(eventName) + ">" + H(caption) + "</button>");
		public static void gx_html_headers(IGxContext ctx, int wrapped, string icon, string extraHtml, NameValueCollection meta, NameValueCollection metaequiv, bool responsive)
		{
			var sb = new StringBuilder("<head>\n<meta charset=\"utf-8\"/>\n");
			if (responsive) sb.Append("<meta name=\"viewport\" content=\"width=device-width, initial-scale=1\"/>\n");
			foreach (string k in meta ?? new NameValueCollection()) sb.Append("<meta name=\"").Append(A(k)).Append("\" content=\"").Append(A(meta[k])).Append("\"/>\n");
			foreach (string k in metaequiv ?? new NameValueCollection()) sb.Append("<meta http-equiv=\"").Append(A(k)).Append("\" content=\"").Append(A(metaequiv[k])).Append("\"/>\n");
			if (!string.IsNullOrEmpty(icon)) sb.Append("<link rel=\"icon\" href=\"").Append(A(icon)).Append("\"/>\n");
			ctx.WriteHtmlText(sb.Append(extraHtml ?? "").ToString());
		}
	}
}

namespace GeneXus.WebControls
{
	public class GXWebForm
	{
		public string Caption = "", Headerrawhtml = "", Background = "";
		public int Textcolor, Backcolor;
		public NameValueCollection Meta = new NameValueCollection(), Metaequiv = new NameValueCollection();
		public StringCollection Jscriptsrc = new StringCollection();
	}

	public class GXCombobox
	{
		readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
		public string Name = "", CurrentValue = "";
		public void addItem(string value, string description, int order) => items.Add(new KeyValuePair<string, string>(value ?? "", description ?? ""));
		public void removeAllItems() => items.Clear();
		public string getDescription(string value) => items.FirstOrDefault(kv => StringUtil.StrCmp(kv.Key, value) == 0).Value ?? value ?? "";
	}

	public class GXWebColumn
	{
		internal readonly Dictionary<string, object> Props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		public static GXWebColumn GetNew(bool isAjax) => new GXWebColumn();
		public void AddObjectProperty(string name, object value) => Props[name] = value;
		internal string Prop(string n) => Props.TryGetValue(n, out var v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;
		internal bool Visible => !(Prop("Visible") is string v) || !(v == "0" || v.Equals("false", StringComparison.OrdinalIgnoreCase));
	}

	public class GXWebRow
	{
		internal sealed class Cell { public string Name, Value, Text, Event; public bool Visible, Html; }
		internal readonly List<Cell> Cells = new List<Cell>();
		internal string Suffix = "";
		public static GXWebRow GetNew(IGxContext context, GXWebGrid grid) => new GXWebRow();
		// kind "edit": { controlName, value, formattedValue, eventName, visible, enabled, format (1 = raw HTML) };
		// kind "combo": { GXCombobox, controlName, value, eventName, visible, enabled }.
		public void AddColumnProperties(string kind, int colIdx, bool isAjax, Object[] props)
		{
			int o = kind == "combo" ? 1 : 0;
			string value = Convert.ToString(props[1 + o], CultureInfo.InvariantCulture) ?? "";
			Cells.Add(new Cell
			{
				Name = (string)props[o], Value = value,
				Text = o == 1 ? ((GXCombobox)props[0]).getDescription(value) : Convert.ToString(props[2], CultureInfo.InvariantCulture) ?? value,
				Event = (string)props[3], Visible = Convert.ToInt32(props[4]) != 0, Html = o == 0 && props.Length > 6 && Convert.ToInt32(props[6]) == 1
			});
		}
		// The row suffix is the part after the last '_' of a control name ("PROYID_0001"), else the row's position.
		internal string RowSuffix(int position)
		{
			foreach (var c in Cells)
			{
				int k = (c.Name ?? "").LastIndexOf('_');
				if (k > 0 && k < c.Name.Length - 1 && c.Name.Substring(k + 1).All(char.IsDigit)) return c.Name.Substring(k + 1);
			}
			return position.ToString("0000", CultureInfo.InvariantCulture);
		}
		internal static string BaseName(string name, string suffix) => name.EndsWith("_" + suffix) ? name.Substring(0, name.Length - suffix.Length - 1) : name;
		internal string InputName(Cell c) => c.Name.EndsWith("_" + Suffix) ? c.Name : c.Name + "_" + Suffix;
		internal JObject ToJObject()
		{
			var o = new JObject();
			foreach (var c in Cells) o[BaseName(c.Name, Suffix)] = c.Value;
			return o;
		}
	}

	public class GXWebGrid
	{
		readonly IGxContext context;
		readonly Dictionary<string, object> props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		readonly List<GXWebColumn> columns = new List<GXWebColumn>();
		readonly List<GXWebRow> rows = new List<GXWebRow>();
		/// <summary>
		/// PageSize only travels in the grid's JSON; Render draws every added row, unlike a GeneXus
		/// grid, which shows at most PageSize rows at a time.
		/// </summary>
		public int PageSize;
		public GXWebGrid(IGxContext context) { this.context = context; }
		public void AddObjectProperty(string name, object value) => props[name] = value;
		public void AddColumnProperties(GXWebColumn col) => columns.Add(col);
		public void AddRow(GXWebRow row)
		{
			rows.Add(row);
			row.Suffix = row.RowSuffix(rows.Count);
		}
		public void ClearRows() => rows.Clear();
		string Prop(string n) => props.TryGetValue(n, out var v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;

		internal JObject ToJObject() => new JObject
		{
			["props"] = JObject.FromObject(props), ["pageSize"] = PageSize, ["rows"] = new JArray(rows.Select(r => r.ToJObject()))
		};

		// The grid as a table: a header of column titles, one row per GXWebRow; each cell shows its value and posts it
		// in a hidden input; a clickable cell posts its event with the grid ("GridId" property, else id) and row.
		public void Render(IGxContext ctx, string id)
		{
			string gridId = Prop("GridId") ?? id, rowField = (Prop("GridName") ?? "Grid").ToUpperInvariant() + "_ROW";
			var sb = new StringBuilder("<table id=\"").Append(HttpUtility.HtmlAttributeEncode(id)).Append('"');
			if (Prop("Class") != null) sb.Append(" class=\"").Append(HttpUtility.HtmlAttributeEncode(Prop("Class"))).Append('"');
			if (Prop("Cellpadding") != null) sb.Append(" cellpadding=\"").Append(Prop("Cellpadding")).Append('"');
			if (Prop("Cellspacing") != null) sb.Append(" cellspacing=\"").Append(Prop("Cellspacing")).Append('"');
			sb.Append(">\n<thead><tr>");
			foreach (var c in columns.Where(c => c.Visible))
				sb.Append("<th").Append(c.Prop("Class") != null ? " class=\"" + HttpUtility.HtmlAttributeEncode(c.Prop("Class")) + "\"" : "").Append('>')
					.Append(HttpUtility.HtmlEncode(c.Prop("Title") ?? "")).Append("</th>");
			sb.Append("</tr></thead>\n<tbody>\n");
			foreach (var r in rows)
			{
				sb.Append("<tr>");
				var hidden = new StringBuilder();
				var shown = new List<string>();
				for (int i = 0; i < r.Cells.Count; i++)
				{
					var cell = r.Cells[i];
					hidden.Append("<input type=\"hidden\" name=\"").Append(HttpUtility.HtmlAttributeEncode(r.InputName(cell))).Append("\" value=\"").Append(HttpUtility.HtmlAttributeEncode(cell.Value)).Append("\"/>");
					if (i < columns.Count && !columns[i].Visible) continue;
					string content = !cell.Visible ? "" : cell.Html ? cell.Text : HttpUtility.HtmlEncode(cell.Text);
					string click = cell.Visible && !string.IsNullOrEmpty(cell.Event) ? " " + GxWebStd.gx_event_onclick(cell.Event, gridId, r.Suffix, rowField) + " style=\"cursor:pointer\"" : "";
					shown.Add("<td" + click + ">" + content);
				}
				if (shown.Count == 0) shown.Add("<td style=\"display:none\">");
				shown[0] += hidden.ToString();
				foreach (var s in shown) sb.Append(s).Append("</td>");
				sb.Append("</tr>\n");
			}
			sb.Append("</tbody>\n</table>\n");
			ctx.WriteHtmlText(sb.ToString());
		}
	}
}

// Namespaces the program's files name in their usings; the stand-in has nothing of theirs to offer.
namespace GeneXus.Http.Client { internal static class Namespace { } }
namespace GeneXus.Mime { internal static class Namespace { } }
namespace GeneXus.Data.Types { internal static class Namespace { } }
namespace GeneXus.Data.DataService { internal static class Namespace { } }
namespace GeneXus.XML { internal static class Namespace { } }
namespace GeneXus.MasterPageHandler { internal static class Namespace { } }
namespace GeneXus.Web.Security { internal static class Namespace { } }
