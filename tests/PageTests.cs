/*
 * Drives the running site over HTTP and checks what its list page answers. Site wraps an
 * HttpClient that keeps cookies and does not follow redirects, logs in from its constructor, and
 * after each Get or Post stores the status, redirect target and decoded body. Post rebuilds the
 * form from the raw HTML of the previous answer, so on any Site a Get or Post must come before it.
 * The tests chain these calls and assert on project ids, captions, the team modal, the exported
 * sheet, the JSON of ajax calls and audit rows counted through ProcedureTests.Scalar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Elvania.Tests
{
	/// <summary>
	/// A browser of the started site (ELVANIA_URL): keeps the session cookie and the last page's form.
	/// </summary>
	public class Site
	{
		/// <summary>
		/// Relative path that Get reads by default and that every Post sends its form to, so posts
		/// go to the list page whatever Get last read.
		/// </summary>
		const string List = "elvania.aspx?Graf04,T,1,0,TODOS,";
		readonly HttpClient client;
		/// <summary>
		/// Set by Answer from the latest response; Location is null when that response has no
		/// Location header.
		/// </summary>
		public HttpStatusCode Status;
		public string Location, Body;
		/// <summary>
		/// Raw HTML of the latest response; Post parses inputs from this and decodes each value
		/// itself, so the already decoded Body would have values decoded twice.
		/// </summary>
		string html;

		public Site( string user )
		{
			var cookies = new CookieContainer();
			// Redirects stay visible as a Found status plus Location, which the not-authorized and
			// export tests assert; the container carries the login session cookie across calls.
			client = new HttpClient( new HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = false });
			// Without ELVANIA_URL the local address is used.
			client.BaseAddress = new Uri( Environment.GetEnvironmentVariable( "ELVANIA_URL") ?? "http://127.0.0.1:8081/");
			// The browser also carries another application's GX_SESSION_ID, which the page cannot read.
			cookies.Add( client.BaseAddress, new Cookie( "GX_SESSION_ID", Convert.ToBase64String( new byte[40])));
			// A null user skips login and gives an anonymous browser that still carries the extra
			// cookie.
			if ( user != null )
				Get( "login.aspx?" + user);
		}

		public Site Get( string path = List )
		{
			// Blocks on the request; with no argument it reads the list page.
			return Answer( client.GetAsync( path).Result);
		}

		/// <summary>Posts the last page's form back, as a browser sends it, with the event (and the row) named as the page's onclick does.</summary>
		public Site Post( string evt, string row = "", params string[] fields )
		{
			// Only inputs whose name attribute comes before a value attribute are matched; for a
			// repeated name the first one wins, and values are HTML-decoded as a browser would
			// submit them.
			var form = Regex.Matches( html, "<input[^>]*\\bname=\"([^\"]*)\"[^>]*\\bvalue=\"([^\"]*)\"").Cast<Match>()
				.GroupBy( m => m.Groups[1].Value).ToDictionary( g => g.Key, g => WebUtility.HtmlDecode( g.First().Groups[2].Value));
			form["_EventName"] = evt;
			// The grid id is sent only when a row is named; an empty row sends an empty grid id.
			form["_EventGridId"] = row == "" ? "" : "41";
			// Both fields get the row suffix, such as "0001", which the tests use for P001's line.
			form["_EventRowId"] = form["GRID_ROW"] = row;
			// Extra fields come as name, value pairs and replace parsed inputs of the same name;
			// an odd count throws on the last name.
			for ( int i = 0; i < fields.Length; i += 2 )
				form[fields[i]] = fields[i + 1];
			return Answer( client.PostAsync( List, new FormUrlEncodedContent( form)).Result);
		}

		public byte[] Bytes( string path )
		{
			// Bypasses Answer, so Status, Location and Body still describe the previous page.
			return client.GetByteArrayAsync( path).Result;
		}

		Site Answer( HttpResponseMessage rsp )
		{
			Status = rsp.StatusCode;
			Location = rsp.Headers.Location?.ToString();
			html = rsp.Content.ReadAsStringAsync().Result;
			Body = WebUtility.HtmlDecode( html);
			return this;
		}

		public string[] Ids( )
		{
			// Project ids of the grid rows in page order, taken from the PROYID_ inputs of the
			// decoded body.
			return Regex.Matches( Body, "name=\"PROYID_\\d+\" value=\"(\\w+)\"").Cast<Match>().Select( m => m.Groups[1].Value).ToArray();
		}
	}

	public class PageTests
	{
		[Fact]
		public void OpenTheListShowsTheFirstPageOfTheChartsProjects( )
		{
			// Twelve projects match, so at ten per page the first page holds P001 to P010 and both
			// captions say page 1 of 2.
			var site = new Site( "ADMIN").Get();
			Assert.Equal( HttpStatusCode.OK, site.Status);
			Assert.Contains( "<h1>Lista de Proyectos <small>", site.Body);
			Assert.Equal( "P001 P002 P003 P004 P005 P006 P007 P008 P009 P010", string.Join( " ", site.Ids()));
			Assert.Contains( "Viendo 1 a 10 de 12 registros | Página 1 de 2", site.Body);
			Assert.Contains( "Pagina 1 de 2", site.Body);
			Assert.Contains( "para el cliente <b>BANCO ANDINO</b> solicitado el <b>10/01/2019</b>", site.Body);
			Assert.Contains( "title=\"Ana Perez Soto\">AP</div>", site.Body);
			Assert.Contains( "title=\"Jorge Vega Lara\">JV</div>", site.Body);
			Assert.Contains( "\">Finalizado</div>", site.Body);
			// The end date is the rescheduled one when set (P001), else the planned one (P002).
			Assert.Contains( "name=\"PROYFCHFINREP_0001\" value=\"15/09/2025\"", site.Body);
			Assert.Contains( "name=\"PROYFCHFINREP_0002\" value=\"31/03/2025\"", site.Body);
		}

		[Theory]
		[InlineData("NOPERM")]
		[InlineData(null)]
		public void WithoutTheActionTheUserIsSentToNotAuthorized( string user )
		{
			var site = new Site( user).Get();
			// Found is seen only because the client does not follow redirects.
			Assert.Equal( HttpStatusCode.Found, site.Status);
			Assert.EndsWith( "wpact_no_autorizado.aspx?Lista%20de%20Proyectos", site.Location);
		}

		[Fact]
		public void SearchKeepsTheProjectsStartingWithTheText( )
		{
			// Searching from page 2 still shows the single match from row 1, so a search restarts
			// paging.
			var site = new Site( "ADMIN").Get().Post( "PAGE SIGUIENTE").Post( "'BUSCAR'", "", "vPROYNOM", "Portal");
			Assert.Equal( "P002", string.Join( " ", site.Ids()));
			Assert.Contains( "Viendo 1 a 1 de 1 registros | Página 1 de 1", site.Body);
			Assert.Equal( new[] { "P001", "P003" }, site.Post( "BUSCAR", "", "vPROYNOM", "Marta").Ids());
			// A filter typed and not searched still takes the grid and its captions back to page 1 on the next post.
			site = new Site( "ADMIN").Get().Post( "PAGE SIGUIENTE").Post( "PROYHORTOT.CLICK", "0001", "vPROYNOM", "P0");
			Assert.Equal( "P001", site.Ids()[0]);
			Assert.Contains( "Viendo 1 a 10 de 12 registros | Página 1 de 2", site.Body);
		}

		[Fact]
		public void PagingMovesTheGridAndTheCaptions( )
		{
			var site = new Site( "ADMIN").Get().Post( "PAGE SIGUIENTE");
			// Page 2 of 12 rows holds rows 11 and 12; another next stays there, and last and first
			// jump to the ends.
			Assert.Equal( "P011 P012", string.Join( " ", site.Ids()));
			Assert.Contains( "Viendo 11 a 12 de 12 registros | Página 2 de 2", site.Body);
			Assert.Equal( "P011", site.Post( "PAGE SIGUIENTE").Ids()[0]);
			Assert.Equal( "P001", site.Post( "PAGE ANTERIOR").Ids()[0]);
			Assert.Equal( "P011", site.Post( "PAGE ULTIMA").Ids()[0]);
			Assert.Equal( "P001", site.Post( "PAGE PRIMERA").Ids()[0]);
			Assert.Contains( "Pagina 1 de 2", site.Body);
		}

		[Fact]
		public void ARowsTotalsOpenItsTeamInTheModal( )
		{
			var site = new Site( "ADMIN").Get().Post( "PROYHORTOT.CLICK", "0001");
			// The text from the modal's id onward is checked, because the grid also shows member
			// names as titles.
			string modal = site.Body.Substring( site.Body.IndexOf( "id=\"MYMODAL\""));
			Assert.Contains( "Migracion core", modal);
			Assert.Contains( "Carla Diaz Mora", modal);
			Assert.Contains( "Jorge Vega Lara", modal);
			Assert.Contains( "$('#MYMODAL').modal('toggle')", site.Body);
			modal = site.Post( "PROYPERTOT.CLICK", "0002").Body;
			modal = modal.Substring( modal.IndexOf( "id=\"MYMODAL\""));
			Assert.Contains( "Portal clientes", modal);
			Assert.Contains( "Carla Diaz Mora", modal);
			// P002's team differs from P001's, so the modal is rebuilt for the clicked row.
			Assert.DoesNotContain( "Jorge Vega Lara", modal);
		}

		[Fact]
		public void ExportSendsTheBrowserToASheetOfEveryMatchingProject( )
		{
			var site = new Site( "ADMIN").Get().Post( "GENERAR EXCEL");
			Assert.Equal( HttpStatusCode.Found, site.Status);
			Assert.EndsWith( ".xlsx", site.Location);
			using ( var doc = SpreadsheetDocument.Open( new MemoryStream( site.Bytes( site.Location)), false) )
			{
				var rows = doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<Row>().Select( r => r.InnerText).ToList();
				// A header row plus fourteen data rows; the sheet reaches P020, which the
				// twelve-row grid list never shows.
				Assert.Equal( 15, rows.Count);
				Assert.StartsWith( "Id", rows[0]);
				Assert.StartsWith( "P001Migracion core", rows[1]);
				Assert.StartsWith( "P020", rows[14]);
			}
		}

		[Fact]
		public void AjaxGridRefreshAnswersTheRequestedPageAsJson( )
		{
			// The refresh is expected to answer page 2, P011 and P012, as the captions confirm.
			var site = new Site( "ADMIN").Get( "elvania.aspx?gxajaxGridRefresh_Grid,10,,01/12/2018,Graf04,T,1,0,TODOS,,2,[],[],,,[],[],[],[]");
			var rows = (JArray)JObject.Parse( site.Body)["gxGrids"]["_Grid"]["rows"];
			Assert.Equal( new[] { "P011", "P012" }, rows.Select( r => (string)r["PROYID"]));
			Assert.Contains( "Viendo 11 a 12 de 12 registros", site.Body);
		}

		[Theory]
		[InlineData("gxajaxNewRow_Grid,12,9,0009", "gxHiddens", "gxhash_PROYID_0010")]
		[InlineData("gxajaxEvt,Graf04,T,1,0,TODOS,", "gxProps", "Viendo 1 a 10 de 12 registros")]
		[InlineData("gxfullajaxEvt", "gxValues", "Lista de Proyectos")]
		[InlineData("dyncall,Validv_F_proyfchsol", "gxValues", "AV47F_ProyFchSol")]
		public void EachAjaxEntryPointAnswersJson( string call, string part, string expected )
		{
			var site = new Site( "ADMIN").Get( "elvania.aspx?" + call);
			// The expected text must appear inside the named top-level property of the JSON
			// answer.
			Assert.Contains( expected, JObject.Parse( site.Body)[part].ToString());
		}

		[Fact]
		public void BadPageNumberOrDateShowsTheMessageAndIsReset( )
		{
			// A negative page number shows the number message and the field comes back as 1.
			var site = new Site( "ADMIN").Get().Post( "PAGE SIGUIENTE", "", "vPAGEACTUAL", "-5");
			Assert.Contains( "Número no válido", site.Body);
			Assert.Contains( "name=\"vPAGEACTUAL\" value=\"1\"", site.Body);
			// An impossible date shows the date message and the field comes back empty.
			site = site.Post( "REFRESH", "", "vF_PROYFCHSOL", "99/99/2020");
			Assert.Contains( "Fecha no válida: Fecha de Solicitud", site.Body);
			Assert.Contains( "name=\"vF_PROYFCHSOL\" value=\"\"", site.Body);
		}

		[Fact]
		public void AGetWritesOneAuditRowAndAPostNone( )
		{
			var site = new Site( "ADMIN");
			long before = Audits();
			site.Get();
			// The count is polled up to 50 times 100 ms, so a row written shortly after the
			// response is still seen.
			Assert.Equal( before + 1, WaitFor( () => Audits(), before + 1));
			// The newest row by AudId carries the user code, user name, program and text.
			Assert.Equal( "ADMIN Ana Perez Soto elvania Se ha ingresado Lista de Proyectos", ProcedureTests.Scalar( "SELECT AudUseCod || ' ' || AudUseNom || ' ' || AudPgmNom || ' ' || AudTexto FROM Auditoria ORDER BY AudId DESC LIMIT 1"));
			site.Post( "PAGE SIGUIENTE");
			// A fixed wait gives any audit write from the post time to appear before checking the
			// count did not change.
			Thread.Sleep( 1000);
			Assert.Equal( before + 1, Audits());
		}

		static long Audits( )
		{
			return (long)ProcedureTests.Scalar( "SELECT COUNT(*) FROM Auditoria");
		}

		/// <summary>
		/// Returns the first read equal to expected, or the last read after 50 retries, so the
		/// caller's Assert.Equal reports the actual count on timeout.
		/// </summary>
		static long WaitFor( Func<long> read, long expected )
		{
			long got = read();
			for ( int i = 0; i < 50 && got != expected; i++ )
			{
				Thread.Sleep( 100);
				got = read();
			}
			return got;
		}
	}
}
