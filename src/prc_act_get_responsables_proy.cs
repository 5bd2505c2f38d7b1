/*
 * Builds an HTML fragment with one div per team member of a project, reading ProyectoEquipo joined
 * to Usuario in name order. execute passes the project id in, and initialize clears the output and
 * registers the buffers. executePrivate appends one element per row and hands back the accumulated
 * string. The helper class supplies the select and the getResults mapping into the five
 * single-element arrays.
 */
using System;
using System.Net;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>
   /// The team of a project as initials badges (first letter of the first name and of the paternal
   /// surname), the full name in the tooltip.
   /// </summary>
   public class prc_act_get_responsables_proy : GXProcedure
   {
      /// <summary>
      /// Only a context-taking constructor exists, so IsMain stays false and cleanup never closes
      /// the caller's connections.
      /// </summary>
      public prc_act_get_responsables_proy( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_ProyId ,
                           out string aP1_Html )
      {
         this.AV8ProyId = aP0_ProyId;
         initialize();
         executePrivate();
         // An empty string comes back when the project has no team, since initialize sets AV9Html
         // to "" and the loop never runs.
         aP1_Html=this.AV9Html;
      }

      void executePrivate( )
      {
         /* Using cursor P00A12 */
         pr_default.execute(0, new Object[] {AV8ProyId});
         // The loop ends when getStatus returns 101, and readNext refills the buffers for each
         // pass.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A16ProyId = P00A12_A16ProyId[0];
            A500UseCod = P00A12_A500UseCod[0];
            A501UseNom = P00A12_A501UseNom[0];
            A502UseApePat = P00A12_A502UseApePat[0];
            A503UseNomC = P00A12_A503UseNomC[0];
            // Substring is 1-based here: start 1 with length 1 takes the first character of each
            // trimmed part. For example, " Maria " and "Lopez" give "ML".
            AV10Iniciales = StringUtil.Substring( StringUtil.Trim( A501UseNom), 1, 1) + StringUtil.Substring( StringUtil.Trim( A502UseApePat), 1, 1);
            // Both the tooltip and the initials are HTML-encoded, so a quote or angle bracket in a
            // name reaches the output as an entity; O'Neil becomes O&#39;Neil inside the title
            // attribute. Stylesheets match these elements by the class css_act_miembro.
            AV9Html = AV9Html + "<div class=" + '"' + "css_act_miembro" + '"' + " title=" + '"' + WebUtility.HtmlEncode( StringUtil.Trim( A503UseNomC)) + '"' + ">" + WebUtility.HtmlEncode( AV10Iniciales) + "</div>";
            pr_default.readNext(0);
         }
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         // Starting from "" lets the loop concatenate without a null check, and the empty string
         // is the result when no rows come back.
         AV9Html = "";
         AV10Iniciales = "";
         A16ProyId = "";
         A500UseCod = "";
         A501UseNom = "";
         A502UseApePat = "";
         A503UseNomC = "";
         P00A12_A16ProyId = new string[] {""} ;
         P00A12_A500UseCod = new string[] {""} ;
         P00A12_A501UseNom = new string[] {""} ;
         P00A12_A502UseApePat = new string[] {""} ;
         P00A12_A503UseNomC = new string[] {""} ;
         // The buffer order matches getResults: 0 ProyId, 1 UseCod, 2 UseNom, 3 UseApePat, 4
         // UseNomC.
         pr_default = new DataStoreProvider(context, new prc_act_get_responsables_proy__default(),
            new Object[][] {
                new Object[] {
               P00A12_A16ProyId, P00A12_A500UseCod, P00A12_A501UseNom, P00A12_A502UseApePat, P00A12_A503UseNomC
               }
            }
         );
         context.Gx_err = 0;
      }

      string AV8ProyId ;
      string AV9Html ;
      string AV10Iniciales ;
      string A16ProyId ;
      string A500UseCod ;
      string A501UseNom ;
      string A502UseApePat ;
      string A503UseNomC ;
      IGxDataStore dsDefault ;
      IDataStoreProvider pr_default ;
      string[] P00A12_A16ProyId ;
      string[] P00A12_A500UseCod ;
      string[] P00A12_A501UseNom ;
      string[] P00A12_A502UseApePat ;
      string[] P00A12_A503UseNomC ;
   }

   public class prc_act_get_responsables_proy__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
             new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// def is static and built once on first use, then shared by all instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A12;
            prmP00A12 = new Object[] {
            new ParDef("AV8ProyId",GXType.VarChar,20,0)
            };
            // The select uses the same join, filter and order as the team query in
            // prc_act_cargar_responsables. It also reads the first name and paternal surname that
            // the initials need.
            def= new CursorDef[] {
                new CursorDef("P00A12", "SELECT T1.ProyId, T1.UseCod, T2.UseNom, T2.UseApePat, T2.UseNomC FROM ProyectoEquipo T1 INNER JOIN Usuario T2 ON T2.UseCod = T1.UseCod WHERE T1.ProyId = :AV8ProyId ORDER BY T2.UseNomC, T1.UseCod",false, GxErrorMask.GX_NOMASK, false, this,prmP00A12,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // All five columns are read as varchar; columns start at 1 and buffers at 0.
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  return;
         }
      }

   }

}
