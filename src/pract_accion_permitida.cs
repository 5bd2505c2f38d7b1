/*
 * Answers whether the user code stored in the session under SES_CODIGO_USUARIO has a row for the
 * given action code in UsuarioAccion. execute resets state through initialize, runs the check and
 * hands the result out; executeUdp returns the same result directly. The helper class defines the
 * single parameterised query and copies its two columns into the buffers that initialize
 * registers.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>
   /// Whether the signed-in user (session entry SES_CODIGO_USUARIO) holds the given action. Nobody
   /// signed in holds none.
   /// </summary>
   public class pract_accion_permitida : GXProcedure
   {
      public pract_accion_permitida( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_AccCod ,
                           out bool aP1_Permitido )
      {
         this.AV8AccCod = aP0_AccCod;
         // initialize must run before executePrivate: it creates the data store provider the query
         // uses.
         initialize();
         executePrivate();
         aP1_Permitido=this.AV9Permitido;
      }

      public bool executeUdp( string aP0_AccCod )
      {
         execute(aP0_AccCod, out aP1_Permitido);
         return AV9Permitido ;
      }

      void executePrivate( )
      {
         // Starts false, so every early exit answers not permitted.
         AV9Permitido = false;
         AV10UseCod = StringUtil.Trim( context.GetSession().Get("SES_CODIGO_USUARIO"));
         AV8AccCod = StringUtil.Trim( (AV8AccCod==null ? "" : AV8AccCod));
         // Both codes are trimmed first, so an empty or all-space user code or action code ends
         // the check without querying.
         if ( String.IsNullOrEmpty(AV10UseCod) || String.IsNullOrEmpty(AV8AccCod) )
         {
            cleanup();
            return;
         }
         /* Using cursor P00A22 */
         pr_default.execute(0, new Object[] {AV10UseCod, AV8AccCod});
         // Any status other than 101 is taken as a row found; the fetched codes are copied but
         // only the flag is handed out.
         if ( (pr_default.getStatus(0) != 101) )
         {
            A500UseCod = P00A22_A500UseCod[0];
            A510AccCod = P00A22_A510AccCod[0];
            AV9Permitido = true;
         }
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         // The constructor sets IsMain to false, so connections stay open for the calling context.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AV10UseCod = "";
         A500UseCod = "";
         A510AccCod = "";
         P00A22_A500UseCod = new string[] {""} ;
         P00A22_A510AccCod = new string[] {""} ;
         // The inner array lists the buffers getResults fills for cursor 0: user code at buf[0],
         // action code at buf[1].
         pr_default = new DataStoreProvider(context, new pract_accion_permitida__default(),
            new Object[][] {
                new Object[] {
               P00A22_A500UseCod, P00A22_A510AccCod
               }
            }
         );
         context.Gx_err = 0;
      }

      string AV8AccCod ;
      string AV10UseCod ;
      string A500UseCod ;
      string A510AccCod ;
      bool AV9Permitido ;
      bool aP1_Permitido ;
      IGxDataStore dsDefault ;
      IDataStoreProvider pr_default ;
      string[] P00A22_A500UseCod ;
      string[] P00A22_A510AccCod ;
   }

   public class pract_accion_permitida__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
             new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A22;
            prmP00A22 = new Object[] {
            new ParDef("AV10UseCod",GXType.VarChar,20,0) ,
            new ParDef("AV8AccCod",GXType.VarChar,20,0)
            };
            // Values bind in placeholder order, user code then action code; a row exists only when
            // that exact pair is stored.
            def= new CursorDef[] {
                new CursorDef("P00A22", "SELECT UseCod, AccCod FROM UsuarioAccion WHERE UseCod = :AV10UseCod AND AccCod = :AV8AccCod",false, GxErrorMask.GX_NOMASK, false, this,prmP00A22,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  return;
         }
      }

   }

}
