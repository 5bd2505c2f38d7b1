/*
 * Inserts one row into the Auditoria table, either on the caller's thread through execute or on a
 * thread-pool thread through executeSubmit. Both paths copy the five strings into fields and run
 * initialize, which replaces nulls with empty strings and builds the data store provider. They
 * then run executePrivate, which stamps the server time, executes the insert and calls cleanup.
 * The helper class pract_guardar_auditoria__default supplies the single insert cursor and its
 * ordered parameter list.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>
   /// Writes one audit row (user, program, text, server time). executeSubmit runs it in the
   /// background on its own context.
   /// </summary>
   public class pract_guardar_auditoria : GXProcedure
   {
      /// <summary>
      /// executeSubmit uses this constructor. It builds a fresh context with its data stores loaded
      /// and sets IsMain, so cleanup closes this instance's connections when it finishes.
      /// </summary>
      public pract_guardar_auditoria( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// This constructor runs on the caller's context. IsMain is false, so cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public pract_guardar_auditoria( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_AActUsu ,
                           string aP1_AActUsuNom ,
                           string aP2_Pgmname ,
                           string aP3_Pgmdesc ,
                           string aP4_AActDes )
      {
         // The fields are set before initialize because initialize turns any null among them into
         // an empty string, and executePrivate reads them only after that.
         this.AV8AActUsu = aP0_AActUsu;
         this.AV9AActUsuNom = aP1_AActUsuNom;
         this.AV10Pgmname = aP2_Pgmname;
         this.AV11Pgmdesc = aP3_Pgmdesc;
         this.AV12AActDes = aP4_AActDes;
         // initialize must come first because it creates pr_default, which executePrivate uses for
         // the insert.
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_AActUsu ,
                                 string aP1_AActUsuNom ,
                                 string aP2_Pgmname ,
                                 string aP3_Pgmdesc ,
                                 string aP4_AActDes )
      {
         pract_guardar_auditoria objpract_guardar_auditoria;
         // A separate instance with its own context keeps the background run from sharing fields
         // or connections with this one.
         objpract_guardar_auditoria = new pract_guardar_auditoria();
         objpract_guardar_auditoria.AV8AActUsu = aP0_AActUsu;
         objpract_guardar_auditoria.AV9AActUsuNom = aP1_AActUsuNom;
         objpract_guardar_auditoria.AV10Pgmname = aP2_Pgmname;
         objpract_guardar_auditoria.AV11Pgmdesc = aP3_Pgmdesc;
         objpract_guardar_auditoria.AV12AActDes = aP4_AActDes;
         objpract_guardar_auditoria.context.SetSubmitInitialConfig(context);
         objpract_guardar_auditoria.initialize();
         // This call returns as soon as the work item is queued. The insert happens later, and any
         // exception is handled in executePrivateCatch rather than reaching this caller.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpract_guardar_auditoria);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pract_guardar_auditoria)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged under the "Design" category and then rethrown on the pool
            // thread.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The timestamp comes from the server clock, not from the caller. The four identity
         // strings are trimmed, so " jperez " becomes "jperez", while the audit text is passed as
         // given. The value array must keep the order of the parameter definitions in
         // cursorDefinitions.
         AV13FchHor = DateTimeUtil.ServerNow( context, "DEFAULT");
         /* Using cursor P00A42 */
         pr_default.execute(0, new Object[] {StringUtil.Trim( AV8AActUsu), StringUtil.Trim( AV9AActUsuNom), StringUtil.Trim( AV10Pgmname), StringUtil.Trim( AV11Pgmdesc), AV12AActDes, AV13FchHor});
         // cleanup runs inside executePrivate, so both execute and the background path close out
         // the same way.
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
         // This clears the timestamp left by any earlier run; executePrivate overwrites it before
         // the insert.
         AV13FchHor = DateTime.MinValue;
         // A null argument becomes "", so a missing user code is stored as empty text rather than
         // passed as null.
         AV8AActUsu = (AV8AActUsu==null ? "" : AV8AActUsu);
         AV9AActUsuNom = (AV9AActUsuNom==null ? "" : AV9AActUsuNom);
         AV10Pgmname = (AV10Pgmname==null ? "" : AV10Pgmname);
         AV11Pgmdesc = (AV11Pgmdesc==null ? "" : AV11Pgmdesc);
         AV12AActDes = (AV12AActDes==null ? "" : AV12AActDes);
         // The inner buffer array is empty because the insert fills no result buffers.
         pr_default = new DataStoreProvider(context, new pract_guardar_auditoria__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      string AV8AActUsu ;
      string AV9AActUsuNom ;
      string AV10Pgmname ;
      string AV11Pgmdesc ;
      string AV12AActDes ;
      DateTime AV13FchHor ;
      IGxDataStore dsDefault ;
      IDataStoreProvider pr_default ;
   }

   public class pract_guardar_auditoria__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
             new UpdateCursor(def[0])
         };
      }

      /// <summary>
      /// def is static, so all instances share one definition built on the first getCursors call;
      /// the null check keeps it from being rebuilt.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A42;
            // The string parameters are declared with sizes 20, 150, 100, 200 and 1000, followed
            // by the timestamp. Their order must follow the :name placeholders and the value array
            // built in executePrivate.
            prmP00A42 = new Object[] {
            new ParDef("AudUseCod",GXType.VarChar,20,0) ,
            new ParDef("AudUseNom",GXType.VarChar,150,0) ,
            new ParDef("AudPgmNom",GXType.VarChar,100,0) ,
            new ParDef("AudPgmDes",GXType.VarChar,200,0) ,
            new ParDef("AudTexto",GXType.VarChar,1000,0) ,
            new ParDef("AudFchHor",GXType.DateTime,8,5)
            };
            def= new CursorDef[] {
                new CursorDef("P00A42", "INSERT INTO Auditoria(AudUseCod, AudUseNom, AudPgmNom, AudPgmDes, AudTexto, AudFchHor) VALUES(:AudUseCod, :AudUseNom, :AudPgmNom, :AudPgmDes, :AudTexto, :AudFchHor)", GxErrorMask.GX_NOMASK,prmP00A42)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // P00A42 is an insert: it returns no rows.
      }

   }

}
