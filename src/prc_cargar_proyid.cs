/*
 * Builds a list of project identifiers for a chart, picked by the chart code passed in. A caller
 * runs execute, executeUdp or executeSubmit (a thread-pool run). Each stores the arguments in
 * fields, resets working state through initialize, and lets executePrivate pick a branch. Each
 * branch fills the shared result collection AV11ColGProyId by reading one of three cursors
 * (P004D2, P004D3, P004D4) from the default data store; their row values land in the one-element
 * buffer arrays registered in initialize. Every path ends in cleanup, which closes connections
 * only when the instance owns its context.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Programs;
namespace GeneXus.Programs {
   public class prc_cargar_proyid : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context and loads the data stores, so IsMain is true and
      /// cleanup will close this context's connections.
      /// </summary>
      public prc_cargar_proyid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Used when called from another program: shares the caller's context, and IsMain false keeps
      /// cleanup from closing the caller's connections.
      /// </summary>
      public prc_cargar_proyid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous run. The result collection is created fresh here before initialize, so each
      /// call starts empty. The out parameter receives that same collection once executePrivate has
      /// filled it; a chart code matching no branch yields an empty collection.
      /// </summary>
      public void execute( string aP0_nrograf ,
                           string aP1_tipo ,
                           long aP2_cliente ,
                           long aP3_GMesId ,
                           string aP4_TIPCONS ,
                           string aP5_GEstId ,
                           out GxSimpleCollection<String> aP6_ColGProyId )
      {
         this.AV16nrograf = aP0_nrograf;
         this.AV17tipo = aP1_tipo;
         this.AV18cliente = aP2_cliente;
         this.AV10GMesId = aP3_GMesId;
         this.AV8TIPCONS = aP4_TIPCONS;
         this.AV9GEstId = aP5_GEstId;
         this.AV11ColGProyId = new GxSimpleCollection<string>() ;
         initialize();
         executePrivate();
         aP6_ColGProyId=this.AV11ColGProyId;
      }

      /// <summary>
      /// Returns the collection instead of using an out parameter. The out value lands in the
      /// aP6_ColGProyId field, and the returned AV11ColGProyId is the same object.
      /// </summary>
      public GxSimpleCollection<String> executeUdp( string aP0_nrograf ,
                                                     string aP1_tipo ,
                                                     long aP2_cliente ,
                                                     long aP3_GMesId ,
                                                     string aP4_TIPCONS ,
                                                     string aP5_GEstId )
      {
         execute(aP0_nrograf, aP1_tipo, aP2_cliente, aP3_GMesId, aP4_TIPCONS, aP5_GEstId, out aP6_ColGProyId);
         return AV11ColGProyId ;
      }

      /// <summary>
      /// Runs the query on a thread-pool thread, using a new instance with its own context,
      /// configured from this one by SetSubmitInitialConfig. The arguments are copied into that
      /// instance before its initialize, which leaves them untouched.
      /// </summary>
      public void executeSubmit( string aP0_nrograf ,
                                 string aP1_tipo ,
                                 long aP2_cliente ,
                                 long aP3_GMesId ,
                                 string aP4_TIPCONS ,
                                 string aP5_GEstId ,
                                 out GxSimpleCollection<String> aP6_ColGProyId )
      {
         prc_cargar_proyid objprc_cargar_proyid;
         objprc_cargar_proyid = new prc_cargar_proyid();
         objprc_cargar_proyid.AV16nrograf = aP0_nrograf;
         objprc_cargar_proyid.AV17tipo = aP1_tipo;
         objprc_cargar_proyid.AV18cliente = aP2_cliente;
         objprc_cargar_proyid.AV10GMesId = aP3_GMesId;
         objprc_cargar_proyid.AV8TIPCONS = aP4_TIPCONS;
         objprc_cargar_proyid.AV9GEstId = aP5_GEstId;
         objprc_cargar_proyid.AV11ColGProyId = new GxSimpleCollection<string>() ;
         objprc_cargar_proyid.context.SetSubmitInitialConfig(context);
         objprc_cargar_proyid.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_cargar_proyid);
         // The out value comes from this instance's AV11ColGProyId, not from the queued instance,
         // so it does not hold the rows the background run collects.
         aP6_ColGProyId=this.AV11ColGProyId;
      }

      /// <summary>
      /// Thread-pool callback: stateInfo is the instance built by executeSubmit. Any exception is
      /// written to the event log under the category Design and then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_cargar_proyid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      /// <summary>
      /// Dispatches on the chart code in AV16nrograf. MesId and EstId start as copies of the month
      /// and state arguments; the branches then adjust DivId, EstId or the state list before
      /// calling one of the query subroutines.
      /// </summary>
      void executePrivate( )
      {
         AV13MesId = AV10GMesId;
         AV15EstId = AV9GEstId;
         // Graf01: the value passed as the state argument is used as the division, and the state
         // is blanked before S121 queries by division and month.
         if ( StringUtil.StrCmp(AV16nrograf, "Graf01") == 0 )
         {
            AV14DivId = AV15EstId;
            AV15EstId = "";
            S121();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV16nrograf, "Graf03") == 0 )
         {
            // Graf03 filters by a list of states instead of a single one, so the division is
            // blanked and AV19ColEstId is filled according to tipo.
            AV14DivId = "";
            if ( StringUtil.StrCmp(AV17tipo, "T") == 0 )
            {
               AV15EstId = "2";
               AV19ColEstId.Add(AV15EstId, 0);
               AV15EstId = "9";
               AV19ColEstId.Add(AV15EstId, 0);
               AV15EstId = "1";
               AV19ColEstId.Add(AV15EstId, 0);
               AV15EstId = "4";
               AV19ColEstId.Add(AV15EstId, 0);
               AV15EstId = "7";
               AV19ColEstId.Add(AV15EstId, 0);
               AV15EstId = "6";
               AV19ColEstId.Add(AV15EstId, 0);
               AV15EstId = "3";
               AV19ColEstId.Add(AV15EstId, 0);
               AV15EstId = "A";
               AV19ColEstId.Add(AV15EstId, 0);
               AV15EstId = "B";
               AV19ColEstId.Add(AV15EstId, 0);
               AV15EstId = "5";
               AV19ColEstId.Add(AV15EstId, 0);
               AV15EstId = "8";
               AV19ColEstId.Add(AV15EstId, 0);
            }
            else if ( StringUtil.StrCmp(AV17tipo, "F") == 0 )
            {
               AV15EstId = "7";
               AV19ColEstId.Add(AV15EstId, 0);
            }
            S111();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV16nrograf, "Graf04") == 0 )
         {
            // Graf04 reads cursor P004D2 with a fixed request-date constant and the client
            // argument, and each returned row contributes its ProyId. The other columns are copied
            // into row fields but are not used in this method.
            AV20ProyFchSol = context.localUtil.CToD( "01/12/2018", 2);
            /* Using cursor P004D2 */
            pr_default.execute(0, new Object[] {AV20ProyFchSol, AV18cliente});
            // Status 101 from the provider ends the read loop; readNext advances the cursor and
            // refills the buffers at index 0.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A18ProyClieId = P004D2_A18ProyClieId[0];
               n18ProyClieId = P004D2_n18ProyClieId[0];
               A28ProyFchSol = P004D2_A28ProyFchSol[0];
               n28ProyFchSol = P004D2_n28ProyFchSol[0];
               A27ProyTipoAreaGraf = P004D2_A27ProyTipoAreaGraf[0];
               n27ProyTipoAreaGraf = P004D2_n27ProyTipoAreaGraf[0];
               A26ProyTipo = P004D2_A26ProyTipo[0];
               n26ProyTipo = P004D2_n26ProyTipo[0];
               A21ProyEstReg = P004D2_A21ProyEstReg[0];
               n21ProyEstReg = P004D2_n21ProyEstReg[0];
               A16ProyId = P004D2_A16ProyId[0];
               AV11ColGProyId.Add(A16ProyId, 0);
               pr_default.readNext(0);
            }
            pr_default.close(0);
         }
         else if ( ( StringUtil.StrCmp(AV16nrograf, "Graf02") == 0 ) || ( StringUtil.StrCmp(AV16nrograf, "Graf05") == 0 ) || ( StringUtil.StrCmp(AV16nrograf, "Graf06") == 0 ) || ( StringUtil.StrCmp(AV16nrograf, "Graf07") == 0 ) || ( StringUtil.StrCmp(AV16nrograf, "Graf08") == 0 ) || ( StringUtil.StrCmp(AV16nrograf, "Graf09") == 0 ) || ( StringUtil.StrCmp(AV16nrograf, "Graf10") == 0 ) )
         {
            if ( StringUtil.StrCmp(AV8TIPCONS, "B2C") == 0 )
            {
               AV14DivId = "B2C";
            }
            else if ( StringUtil.StrCmp(AV8TIPCONS, "BAN") == 0 )
            {
               AV14DivId = "BAN";
            }
            else if ( StringUtil.StrCmp(AV8TIPCONS, "COM") == 0 )
            {
               AV14DivId = "COM";
            }
            else if ( StringUtil.StrCmp(AV8TIPCONS, "COR") == 0 )
            {
               AV14DivId = "COR";
            }
            else if ( StringUtil.StrCmp(AV8TIPCONS, "FIN") == 0 )
            {
               AV14DivId = "FIN";
            }
            else if ( StringUtil.StrCmp(AV8TIPCONS, "OTR") == 0 )
            {
               AV14DivId = "OTR";
            }
            else if ( StringUtil.StrCmp(AV8TIPCONS, "TI") == 0 )
            {
               AV14DivId = "TI";
            }
            else if ( StringUtil.StrCmp(AV8TIPCONS, "TODOS") != 0 )
            {
               if ( StringUtil.StrCmp(AV8TIPCONS, "TODOSDIV") == 0 )
               {
                  AV14DivId = AV9GEstId;
                  AV15EstId = "";
               }
            }
            S121();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         // Reached by every branch, including a chart code that matched none of them.
         cleanup();
      }

      /// <summary>
      /// Reads project ids for the month and division, filtered by the state list in AV19ColEstId.
      /// dynParam hands the current filter values and their types to the cursor definition in
      /// prc_cargar_proyid__default; execute then binds division and month. Rows are appended to
      /// the result in the order the cursor returns them.
      /// </summary>
      protected void S111( )
      {
         /* Using cursor P004D3 */
         pr_default.dynParam(1, new Object[]{ new Object[]{
                                              A358GEstId ,
                                              AV19ColEstId ,
                                              AV14DivId ,
                                              AV13MesId ,
                                              A354GDivId ,
                                              A92GMesId },
                                              new int[]{
                                              TypeConstants.STRING, TypeConstants.DECIMAL, TypeConstants.STRING, TypeConstants.INT, TypeConstants.STRING, TypeConstants.DECIMAL, TypeConstants.INT
                                              }
         });
         /* Using cursor P004D3 */
         pr_default.execute(1, new Object[] {AV14DivId, AV13MesId});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A358GEstId = P004D3_A358GEstId[0];
            n358GEstId = P004D3_n358GEstId[0];
            A92GMesId = P004D3_A92GMesId[0];
            A354GDivId = P004D3_A354GDivId[0];
            n354GDivId = P004D3_n354GDivId[0];
            A91GProyId = P004D3_A91GProyId[0];
            // Only the project id is kept; the state, month and division read alongside it are
            // overwritten by the next row.
            AV11ColGProyId.Add(A91GProyId, 0);
            pr_default.readNext(1);
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Same read loop as S111 but on cursor P004D4, filtered by a single state in AV15EstId
      /// together with division and month, all three bound in execute.
      /// </summary>
      protected void S121( )
      {
         /* Using cursor P004D4 */
         pr_default.dynParam(2, new Object[]{ new Object[]{
                                              AV14DivId ,
                                              AV13MesId ,
                                              AV15EstId ,
                                              A354GDivId ,
                                              A92GMesId ,
                                              A358GEstId },
                                              new int[]{
                                              TypeConstants.STRING, TypeConstants.INT, TypeConstants.STRING, TypeConstants.STRING, TypeConstants.DECIMAL, TypeConstants.INT, TypeConstants.STRING, TypeConstants.DECIMAL
                                              }
         });
         /* Using cursor P004D4 */
         pr_default.execute(2, new Object[] {AV14DivId, AV13MesId, AV15EstId});
         while ( (pr_default.getStatus(2) != 101) )
         {
            A358GEstId = P004D4_A358GEstId[0];
            n358GEstId = P004D4_n358GEstId[0];
            A92GMesId = P004D4_A92GMesId[0];
            A354GDivId = P004D4_A354GDivId[0];
            n354GDivId = P004D4_n354GDivId[0];
            A91GProyId = P004D4_A91GProyId[0];
            AV11ColGProyId.Add(A91GProyId, 0);
            pr_default.readNext(2);
         }
         pr_default.close(2);
      }

      /// <summary>
      /// Ends every run. The connections are closed only when this instance created its own
      /// context, and exitApplication ends the procedure.
      /// </summary>
      public override void cleanup( )
      {
         // CloseOpenCursors has an empty body, so each cursor is closed by its own read loop.
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets working values and allocates one-element buffer arrays, then registers them with
      /// the provider as one group per cursor index 0, 1 and 2, in that order. The provider writes
      /// each fetched row into index 0 of these arrays, matched by position, so the order within
      /// each group must follow the columns the cursor returns.
      /// </summary>
      public override void initialize( )
      {
         AV15EstId = "";
         AV14DivId = "";
         AV19ColEstId = new GxSimpleCollection<string>();
         AV20ProyFchSol = DateTime.MinValue;
         scmdbuf = "";
         P004D2_A18ProyClieId = new long[1] ;
         P004D2_n18ProyClieId = new bool[] {false} ;
         P004D2_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
         P004D2_n28ProyFchSol = new bool[] {false} ;
         P004D2_A27ProyTipoAreaGraf = new string[] {""} ;
         P004D2_n27ProyTipoAreaGraf = new bool[] {false} ;
         P004D2_A26ProyTipo = new string[] {""} ;
         P004D2_n26ProyTipo = new bool[] {false} ;
         P004D2_A21ProyEstReg = new string[] {""} ;
         P004D2_n21ProyEstReg = new bool[] {false} ;
         P004D2_A16ProyId = new string[] {""} ;
         A28ProyFchSol = DateTime.MinValue;
         A27ProyTipoAreaGraf = "";
         A26ProyTipo = "";
         A21ProyEstReg = "";
         A16ProyId = "";
         A358GEstId = "";
         A354GDivId = "";
         P004D3_A358GEstId = new string[] {""} ;
         P004D3_n358GEstId = new bool[] {false} ;
         P004D3_A92GMesId = new long[1] ;
         P004D3_A354GDivId = new string[] {""} ;
         P004D3_n354GDivId = new bool[] {false} ;
         P004D3_A91GProyId = new string[] {""} ;
         A91GProyId = "";
         P004D4_A358GEstId = new string[] {""} ;
         P004D4_n358GEstId = new bool[] {false} ;
         P004D4_A92GMesId = new long[1] ;
         P004D4_A354GDivId = new string[] {""} ;
         P004D4_n354GDivId = new bool[] {false} ;
         P004D4_A91GProyId = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new prc_cargar_proyid__default(),
            new Object[][] {
                new Object[] {
               P004D2_A18ProyClieId, P004D2_n18ProyClieId, P004D2_A28ProyFchSol, P004D2_n28ProyFchSol, P004D2_A27ProyTipoAreaGraf, P004D2_n27ProyTipoAreaGraf, P004D2_A26ProyTipo, P004D2_n26ProyTipo, P004D2_A21ProyEstReg, P004D2_n21ProyEstReg,
               P004D2_A16ProyId
               }
               , new Object[] {
               P004D3_A358GEstId, P004D3_n358GEstId, P004D3_A92GMesId, P004D3_A354GDivId, P004D3_n354GDivId, P004D3_A91GProyId
               }
               , new Object[] {
               P004D4_A358GEstId, P004D4_n358GEstId, P004D4_A92GMesId, P004D4_A354GDivId, P004D4_n354GDivId, P004D4_A91GProyId
               }
            }
         );
         // Clears the context error code before the run starts.
         context.Gx_err = 0;
      }

      /// <summary>
      /// AV-prefixed fields hold arguments and working values. A-prefixed fields hold the current
      /// row's columns, each copied from its buffer together with the matching n-prefixed flag.
      /// </summary>
      long AV18cliente ;
      long AV10GMesId ;
      long AV13MesId ;
      long A18ProyClieId ;
      long A92GMesId ;
      string AV16nrograf ;
      string AV17tipo ;
      string AV8TIPCONS ;
      string AV9GEstId ;
      string AV15EstId ;
      string AV14DivId ;
      string scmdbuf ;
      DateTime AV20ProyFchSol ;
      DateTime A28ProyFchSol ;
      bool returnInSub ;
      bool n18ProyClieId ;
      bool n28ProyFchSol ;
      bool n27ProyTipoAreaGraf ;
      bool n26ProyTipo ;
      bool n21ProyEstReg ;
      bool n358GEstId ;
      bool n354GDivId ;
      string A27ProyTipoAreaGraf ;
      string A26ProyTipo ;
      string A21ProyEstReg ;
      string A16ProyId ;
      string A358GEstId ;
      string A354GDivId ;
      string A91GProyId ;
      IGxDataStore dsAFPrivado ;
      IGxDataStore dsDefault ;
      IDataStoreProvider pr_default ;
      long[] P004D2_A18ProyClieId ;
      bool[] P004D2_n18ProyClieId ;
      DateTime[] P004D2_A28ProyFchSol ;
      bool[] P004D2_n28ProyFchSol ;
      string[] P004D2_A27ProyTipoAreaGraf ;
      bool[] P004D2_n27ProyTipoAreaGraf ;
      string[] P004D2_A26ProyTipo ;
      bool[] P004D2_n26ProyTipo ;
      string[] P004D2_A21ProyEstReg ;
      bool[] P004D2_n21ProyEstReg ;
      string[] P004D2_A16ProyId ;
      string[] P004D3_A358GEstId ;
      bool[] P004D3_n358GEstId ;
      long[] P004D3_A92GMesId ;
      string[] P004D3_A354GDivId ;
      bool[] P004D3_n354GDivId ;
      string[] P004D3_A91GProyId ;
      string[] P004D4_A358GEstId ;
      bool[] P004D4_n358GEstId ;
      long[] P004D4_A92GMesId ;
      string[] P004D4_A354GDivId ;
      bool[] P004D4_n354GDivId ;
      string[] P004D4_A91GProyId ;
      /// <summary>
      /// Target of the out argument in executeUdp only.
      /// </summary>
      GxSimpleCollection<string> aP6_ColGProyId ;
      /// <summary>
      /// Result collection, filled by the cursor loops and handed back to the caller.
      /// </summary>
      GxSimpleCollection<string> AV11ColGProyId ;
      /// <summary>
      /// State codes S111 uses as the Graf03 filter; initialize rebuilds it empty on each run.
      /// </summary>
      GxSimpleCollection<string> AV19ColEstId ;
   }

}
