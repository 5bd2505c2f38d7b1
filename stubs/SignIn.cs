/*
   Sign-in stand-in. The real login page belongs to the larger application; this handler only does what it
   leaves behind for the project list: the signed-in user's code and name in the session.
   login.aspx?USERCODE[,PAGE]  (PAGE is a site-relative URL, by default the project list).
   It grants nothing: pract_accion_permitida still decides from the allowed-actions table.
*/
using System;
using System.Configuration;
using System.Web;
using System.Web.SessionState;
using Npgsql;

namespace GeneXus.Security.StandIn
{
   public class SignIn : IHttpHandler, IRequiresSessionState
   {
      public bool IsReusable => false;

      public void ProcessRequest( HttpContext ctx )
      {
         string query = HttpUtility.UrlDecode(ctx.Request.Url.Query.TrimStart('?'));
         int comma = query.IndexOf(',');
         string code = (comma < 0 ? query : query.Substring(0, comma)).Trim();
         string page = comma < 0 ? "" : query.Substring(comma + 1);
         if ( page.Length == 0 || page.Contains(":") || page.StartsWith("/") || page.StartsWith("\\") )
         {
            page = "elvania.aspx?Graf04,T,1,0,TODOS,";
         }
         string name = null;
         using ( var cn = new NpgsqlConnection(ConfigurationManager.AppSettings["Connection-Default"]) )
         {
            cn.Open();
            using ( var cmd = new NpgsqlCommand("SELECT UseNomC FROM Usuario WHERE UseCod = @code", cn) )
            {
               cmd.Parameters.AddWithValue("code", code);
               name = cmd.ExecuteScalar() as string;
            }
         }
         if ( name == null )
         {
            ctx.Response.StatusCode = 403;
            ctx.Response.ContentType = "text/plain";
            ctx.Response.Write("Unknown user.");
            return;
         }
         ctx.Session["SES_CODIGO_USUARIO"] = code;
         ctx.Session["SES_NOMBRE_USUARIO"] = name.Trim();
         ctx.Response.Redirect(page, false);
      }
   }
}
