/*
 * Builds an SdtSDT_EXCEL sheet named Proyectos. executePrivate adds ten header labels and passes
 * the nine filter values to dynParam so the helper can assemble the query. It then executes the
 * query and turns each fetched project into a row of ten text cells. Before that, execute replaces
 * any null argument with an empty string or collection, so every filter check in the helper runs
 * without a null test. The helper's conditional_P00A82 adds a WHERE condition only for each filter
 * that is set and flags the rest. getResults maps the eleven selected columns into the arrays that
 * initialize registered.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>
   /// Builds the spreadsheet of every project matching the list's filters: a header row and one
   /// row per project with the grid's columns as text. Each filter applies only when set.
   /// </summary>
   public class prc_generar_sdtexcel : GXProcedure
   {
      /// <summary>
      /// Only a context-taking constructor exists, so IsMain is false and cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public prc_generar_sdtexcel( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_ProyNom ,
                           GxSimpleCollection<string> aP1_ProyEstado ,
                           GxSimpleCollection<string> aP2_ProyTipo ,
                           DateTime aP3_desde_ProyFchSol ,
                           DateTime aP4_hasta_ProyFchSol ,
                           GxSimpleCollection<short> aP5_ProyPrioridad ,
                           GxSimpleCollection<string> aP6_ProyTipoAreaGraf ,
                           GxSimpleCollection<string> aP7_ProyResponsable ,
                           GxSimpleCollection<string> aP8_RProyUsu ,
                           out SdtSDT_EXCEL aP9_SDT_EXCEL )
      {
         // Null arguments become "" or an empty collection, which the helper reads as that filter
         // not being set.
         this.AV8ProyNom = (aP0_ProyNom==null ? "" : aP0_ProyNom);
         this.AV9ProyEstado = (aP1_ProyEstado==null ? new GxSimpleCollection<string>() : aP1_ProyEstado);
         this.AV10ProyTipo = (aP2_ProyTipo==null ? new GxSimpleCollection<string>() : aP2_ProyTipo);
         this.AV11desde_ProyFchSol = aP3_desde_ProyFchSol;
         this.AV12hasta_ProyFchSol = aP4_hasta_ProyFchSol;
         this.AV13ProyPrioridad = (aP5_ProyPrioridad==null ? new GxSimpleCollection<short>() : aP5_ProyPrioridad);
         this.AV14ProyTipoAreaGraf = (aP6_ProyTipoAreaGraf==null ? new GxSimpleCollection<string>() : aP6_ProyTipoAreaGraf);
         this.AV15ProyResponsable = (aP7_ProyResponsable==null ? new GxSimpleCollection<string>() : aP7_ProyResponsable);
         this.AV16RProyUsu = (aP8_RProyUsu==null ? new GxSimpleCollection<string>() : aP8_RProyUsu);
         // The result object is created before initialize and returned only after executePrivate.
         // With no matching project it still holds the sheet name and header row.
         this.AV17SDT_EXCEL = new SdtSDT_EXCEL(context) ;
         initialize();
         executePrivate();
         aP9_SDT_EXCEL=this.AV17SDT_EXCEL;
      }

      void executePrivate( )
      {
         AV17SDT_EXCEL.gxTpr_Hoja = "Proyectos";
         // Header labels are added in the same order as the cells of each row, so adding or moving
         // a column means changing both lists together.
         AV17SDT_EXCEL.gxTpr_Cabecera.Add("Id", 0);
         AV17SDT_EXCEL.gxTpr_Cabecera.Add("Nombre", 0);
         AV17SDT_EXCEL.gxTpr_Cabecera.Add("Estado", 0);
         AV17SDT_EXCEL.gxTpr_Cabecera.Add("Avance", 0);
         AV17SDT_EXCEL.gxTpr_Cabecera.Add("Prioridad", 0);
         AV17SDT_EXCEL.gxTpr_Cabecera.Add("Tipo área", 0);
         AV17SDT_EXCEL.gxTpr_Cabecera.Add("Fecha fin", 0);
         AV17SDT_EXCEL.gxTpr_Cabecera.Add("Horas", 0);
         AV17SDT_EXCEL.gxTpr_Cabecera.Add("Personas", 0);
         AV17SDT_EXCEL.gxTpr_Cabecera.Add("Responsable", 0);
         // The values and the TypeConstants list must follow the parameter order of
         // conditional_P00A82, because getDynamicStatement casts each entry by position.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV8ProyNom ,
                                              AV9ProyEstado ,
                                              AV10ProyTipo ,
                                              AV11desde_ProyFchSol ,
                                              AV12hasta_ProyFchSol ,
                                              AV13ProyPrioridad ,
                                              AV14ProyTipoAreaGraf ,
                                              AV15ProyResponsable ,
                                              AV16RProyUsu },
                                              new int[]{
                                              TypeConstants.STRING, TypeConstants.STRING, TypeConstants.STRING, TypeConstants.DATE, TypeConstants.DATE, TypeConstants.SHORT, TypeConstants.STRING, TypeConstants.STRING, TypeConstants.STRING
                                              }
         });
         // This builds the LIKE pattern for a prefix match: "web " becomes "web%". Only trailing
         // spaces are removed, so leading spaces stay in the pattern. When AV8ProyNom is blank the
         // helper leaves the LIKE group out of the statement.
         lV8ProyNom = StringUtil.Concat( StringUtil.RTrim( AV8ProyNom), "%", "");
         /* Using cursor P00A82 */
         pr_default.execute(0, new Object[] {lV8ProyNom, AV9ProyEstado, AV10ProyTipo, AV11desde_ProyFchSol, AV12hasta_ProyFchSol, AV13ProyPrioridad, AV14ProyTipoAreaGraf, AV15ProyResponsable, AV16RProyUsu});
         // The loop stops once getStatus returns 101, and readNext refills the eleven buffers for
         // each pass.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A16ProyId = P00A82_A16ProyId[0];
            A20ProyNom = P00A82_A20ProyNom[0];
            A25ProyEstado = P00A82_A25ProyEstado[0];
            A455ProyAvance = P00A82_A455ProyAvance[0];
            A24ProyPrioridad = P00A82_A24ProyPrioridad[0];
            A27ProyTipoAreaGraf = P00A82_A27ProyTipoAreaGraf[0];
            A22ProyFchFin = P00A82_A22ProyFchFin[0];
            A23ProyFchRep = P00A82_A23ProyFchRep[0];
            A473ProyHorTot = P00A82_A473ProyHorTot[0];
            A484ProyPerTot = P00A82_A484ProyPerTot[0];
            A483ProyOrgCUsuNomC = P00A82_A483ProyOrgCUsuNomC[0];
            // DateTime.MinValue in ProyFchRep means no rescheduled end date, so the planned
            // ProyFchFin is shown instead; otherwise the rescheduled date wins.
            A469ProyFchFinRep = ((DateTime.MinValue==A23ProyFchRep) ? A22ProyFchFin : A23ProyFchRep);
            // A new row object per project keeps rows already added from being overwritten by
            // later ones.
            AV18Fila = new SdtSDT_EXCEL_Fila(context);
            AV18Fila.gxTpr_Celdas.Add(StringUtil.Trim( A16ProyId), 0);
            AV18Fila.gxTpr_Celdas.Add(StringUtil.Trim( A20ProyNom), 0);
            // Status, priority and area type are written as their domain descriptions, not as the
            // stored codes.
            AV18Fila.gxTpr_Celdas.Add(gxdomainestadoproyecto.getDescription(context,A25ProyEstado), 0);
            // Progress is formatted to 3 digits with no decimals, then trimmed and suffixed with
            // %, so 75 becomes "75%" and 100 becomes "100%".
            AV18Fila.gxTpr_Celdas.Add(StringUtil.Trim( StringUtil.Str( (decimal)(A455ProyAvance), 3, 0))+"%", 0);
            AV18Fila.gxTpr_Celdas.Add(gxdomaincactprio.getDescription(context,A24ProyPrioridad), 0);
            AV18Fila.gxTpr_Celdas.Add(gxdomaintipoareagraf.getDescription(context,A27ProyTipoAreaGraf), 0);
            // The end date is rendered as text with "/" as the separator, using the context's
            // local settings.
            AV18Fila.gxTpr_Celdas.Add(StringUtil.Trim( context.localUtil.DToC( A469ProyFchFinRep, 2, "/")), 0);
            // Hours use up to 10 digits with 2 decimals, left-trimmed, so 14.5 becomes "14.50".
            // The people count on the next line has no decimals, so 3 becomes "3".
            AV18Fila.gxTpr_Celdas.Add(StringUtil.LTrimStr( A473ProyHorTot, 10, 2), 0);
            AV18Fila.gxTpr_Celdas.Add(StringUtil.LTrimStr( (decimal)(A484ProyPerTot), 4, 0), 0);
            // The responsible person's full name comes from the Usuario row matched on
            // ProyResponsable.
            AV18Fila.gxTpr_Celdas.Add(StringUtil.Trim( A483ProyOrgCUsuNomC), 0);
            AV17SDT_EXCEL.gxTpr_Filas.Add(AV18Fila, 0);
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
         lV8ProyNom = "";
         AV18Fila = new SdtSDT_EXCEL_Fila(context);
         A16ProyId = "";
         A20ProyNom = "";
         A25ProyEstado = "";
         A27ProyTipoAreaGraf = "";
         A22ProyFchFin = DateTime.MinValue;
         A23ProyFchRep = DateTime.MinValue;
         A469ProyFchFinRep = DateTime.MinValue;
         A483ProyOrgCUsuNomC = "";
         P00A82_A16ProyId = new string[] {""} ;
         P00A82_A20ProyNom = new string[] {""} ;
         P00A82_A25ProyEstado = new string[] {""} ;
         P00A82_A455ProyAvance = new short[1] ;
         P00A82_A24ProyPrioridad = new short[1] ;
         P00A82_A27ProyTipoAreaGraf = new string[] {""} ;
         P00A82_A22ProyFchFin = new DateTime[] {DateTime.MinValue} ;
         P00A82_A23ProyFchRep = new DateTime[] {DateTime.MinValue} ;
         P00A82_A473ProyHorTot = new decimal[1] ;
         P00A82_A484ProyPerTot = new short[1] ;
         P00A82_A483ProyOrgCUsuNomC = new string[] {""} ;
         // The buffer order is the buf index order in getResults, from 0 for ProyId through 10 for
         // the responsible person's name.
         pr_default = new DataStoreProvider(context, new prc_generar_sdtexcel__default(),
            new Object[][] {
                new Object[] {
               P00A82_A16ProyId, P00A82_A20ProyNom, P00A82_A25ProyEstado, P00A82_A455ProyAvance, P00A82_A24ProyPrioridad, P00A82_A27ProyTipoAreaGraf, P00A82_A22ProyFchFin, P00A82_A23ProyFchRep, P00A82_A473ProyHorTot, P00A82_A484ProyPerTot,
               P00A82_A483ProyOrgCUsuNomC
               }
            }
         );
         context.Gx_err = 0;
      }

      short A455ProyAvance ;
      short A24ProyPrioridad ;
      short A484ProyPerTot ;
      decimal A473ProyHorTot ;
      string AV8ProyNom ;
      string lV8ProyNom ;
      string A16ProyId ;
      string A20ProyNom ;
      string A25ProyEstado ;
      string A27ProyTipoAreaGraf ;
      string A483ProyOrgCUsuNomC ;
      DateTime AV11desde_ProyFchSol ;
      DateTime AV12hasta_ProyFchSol ;
      DateTime A22ProyFchFin ;
      DateTime A23ProyFchRep ;
      DateTime A469ProyFchFinRep ;
      IGxDataStore dsDefault ;
      IDataStoreProvider pr_default ;
      string[] P00A82_A16ProyId ;
      string[] P00A82_A20ProyNom ;
      string[] P00A82_A25ProyEstado ;
      short[] P00A82_A455ProyAvance ;
      short[] P00A82_A24ProyPrioridad ;
      string[] P00A82_A27ProyTipoAreaGraf ;
      DateTime[] P00A82_A22ProyFchFin ;
      DateTime[] P00A82_A23ProyFchRep ;
      decimal[] P00A82_A473ProyHorTot ;
      short[] P00A82_A484ProyPerTot ;
      string[] P00A82_A483ProyOrgCUsuNomC ;
      GxSimpleCollection<string> AV9ProyEstado ;
      GxSimpleCollection<string> AV10ProyTipo ;
      GxSimpleCollection<short> AV13ProyPrioridad ;
      GxSimpleCollection<string> AV14ProyTipoAreaGraf ;
      GxSimpleCollection<string> AV15ProyResponsable ;
      GxSimpleCollection<string> AV16RProyUsu ;
      SdtSDT_EXCEL AV17SDT_EXCEL ;
      SdtSDT_EXCEL_Fila AV18Fila ;
   }

   public class prc_generar_sdtexcel__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Starts from a select over Proyecto with LEFT JOINs to Cliente, Area and Usuario, so
      /// projects lacking any of them still appear; Cliente and Area are read only by the text
      /// search. Each of the nine filters adds a condition only when set; otherwise it sets its
      /// slot in GXv_int1, which follows the parameter order of prmP00A82. Example: text "web" and
      /// states {"A","C"} with everything else empty give the LIKE group, the ProyEstado condition
      /// and flags {0,0,1,1,1,1,1,1,1}.
      /// </summary>
      protected Object[] conditional_P00A82( IGxContext context ,
                                             string AV8ProyNom ,
                                             GxSimpleCollection<string> AV9ProyEstado ,
                                             GxSimpleCollection<string> AV10ProyTipo ,
                                             DateTime AV11desde_ProyFchSol ,
                                             DateTime AV12hasta_ProyFchSol ,
                                             GxSimpleCollection<short> AV13ProyPrioridad ,
                                             GxSimpleCollection<string> AV14ProyTipoAreaGraf ,
                                             GxSimpleCollection<string> AV15ProyResponsable ,
                                             GxSimpleCollection<string> AV16RProyUsu )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[9];
         Object[] GXv_Object2 = new Object[2];
         scmdbuf = "SELECT T1.ProyId, T1.ProyNom, T1.ProyEstado, T1.ProyAvance, T1.ProyPrioridad, T1.ProyTipoAreaGraf, T1.ProyFchFin, T1.ProyFchRep, T1.ProyHorTot, T1.ProyPerTot, T4.UseNomC AS ProyOrgCUsuNomC FROM (((Proyecto T1 LEFT JOIN Cliente T2 ON T2.ClieId = T1.ProyClieId) LEFT JOIN Area T3 ON T3.AreId = T1.ProyAreSolId) LEFT JOIN Usuario T4 ON T4.UseCod = T1.ProyResponsable)";
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8ProyNom)) )
         {
            // One pattern is matched against the id, name, description, client name, area name and
            // ProySolPor, and a match in any of the six is enough.
            AddWhere(sWhereString, "(T1.ProyId LIKE :lV8ProyNom OR T1.ProyNom LIKE :lV8ProyNom OR T1.ProyDes LIKE :lV8ProyNom OR T2.ClieNom LIKE :lV8ProyNom OR T3.AreNom LIKE :lV8ProyNom OR T1.ProySolPor LIKE :lV8ProyNom)");
         }
         else
         {
            GXv_int1[0] = 1;
         }
         // Collection filters use = ANY, so the project's value must be one of the listed values;
         // an empty list drops the filter instead of matching nothing.
         if ( AV9ProyEstado.Count > 0 )
         {
            AddWhere(sWhereString, "(T1.ProyEstado = ANY (:AV9ProyEstado))");
         }
         else
         {
            GXv_int1[1] = 1;
         }
         if ( AV10ProyTipo.Count > 0 )
         {
            AddWhere(sWhereString, "(T1.ProyTipo = ANY (:AV10ProyTipo))");
         }
         else
         {
            GXv_int1[2] = 1;
         }
         // DateTime.MinValue means no bound. The two dates are checked independently, so either
         // one alone gives an open-ended range, and both bounds are inclusive.
         if ( ! (DateTime.MinValue==AV11desde_ProyFchSol) )
         {
            AddWhere(sWhereString, "(T1.ProyFchSol >= :AV11desde_ProyFchSol)");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         if ( ! (DateTime.MinValue==AV12hasta_ProyFchSol) )
         {
            AddWhere(sWhereString, "(T1.ProyFchSol <= :AV12hasta_ProyFchSol)");
         }
         else
         {
            GXv_int1[4] = 1;
         }
         if ( AV13ProyPrioridad.Count > 0 )
         {
            AddWhere(sWhereString, "(T1.ProyPrioridad = ANY (:AV13ProyPrioridad))");
         }
         else
         {
            GXv_int1[5] = 1;
         }
         if ( AV14ProyTipoAreaGraf.Count > 0 )
         {
            AddWhere(sWhereString, "(T1.ProyTipoAreaGraf = ANY (:AV14ProyTipoAreaGraf))");
         }
         else
         {
            GXv_int1[6] = 1;
         }
         if ( AV15ProyResponsable.Count > 0 )
         {
            AddWhere(sWhereString, "(T1.ProyResponsable = ANY (:AV15ProyResponsable))");
         }
         else
         {
            GXv_int1[7] = 1;
         }
         if ( AV16RProyUsu.Count > 0 )
         {
            // EXISTS keeps each project once even when several of the listed users belong to its
            // team.
            AddWhere(sWhereString, "(EXISTS (SELECT 1 FROM ProyectoEquipo T5 WHERE T5.ProyId = T1.ProyId AND T5.UseCod = ANY (:AV16RProyUsu)))");
         }
         else
         {
            GXv_int1[8] = 1;
         }
         scmdbuf += sWhereString;
         // The ORDER BY is appended after the WHERE part, so rows come out in project id order
         // whatever filters apply.
         scmdbuf += " ORDER BY T1.ProyId";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     // Each cast takes the dynConstraints entry at its position in the dynParam
                     // array, so the two lists must keep the same order. Any other cursor number
                     // falls through to the base class.
                     return conditional_P00A82(context, (string)dynConstraints[0] , (GxSimpleCollection<string>)dynConstraints[1] , (GxSimpleCollection<string>)dynConstraints[2] , (DateTime)dynConstraints[3] , (DateTime)dynConstraints[4] , (GxSimpleCollection<short>)dynConstraints[5] , (GxSimpleCollection<string>)dynConstraints[6] , (GxSimpleCollection<string>)dynConstraints[7] , (GxSimpleCollection<string>)dynConstraints[8] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
             new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// def is static, built once on the first getCursors call and shared by all instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A82;
            // The nine parameters come in the same order as the GXv_int1 flags, and the text
            // pattern is declared up to 200 characters.
            prmP00A82 = new Object[] {
            new ParDef("lV8ProyNom",GXType.VarChar,200,0) ,
            new ParDef("AV9ProyEstado",GXType.VarChar,1,0) ,
            new ParDef("AV10ProyTipo",GXType.VarChar,1,0) ,
            new ParDef("AV11desde_ProyFchSol",GXType.Date,8,0) ,
            new ParDef("AV12hasta_ProyFchSol",GXType.Date,8,0) ,
            new ParDef("AV13ProyPrioridad",GXType.Int16,4,0) ,
            new ParDef("AV14ProyTipoAreaGraf",GXType.VarChar,3,0) ,
            new ParDef("AV15ProyResponsable",GXType.VarChar,20,0) ,
            new ParDef("AV16RProyUsu",GXType.VarChar,20,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00A82", "scmdbuf",false, GxErrorMask.GX_NOMASK, false, this,prmP00A82,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Eleven columns are read with no null flags. Column 11 is the UseNomC value
               // aliased as ProyOrgCUsuNomC, and it lands in buf[10].
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((short[]) buf[3])[0] = rslt.getShort(4);
                  ((short[]) buf[4])[0] = rslt.getShort(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((DateTime[]) buf[6])[0] = rslt.getGXDate(7);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDate(8);
                  ((decimal[]) buf[8])[0] = rslt.getDecimal(9);
                  ((short[]) buf[9])[0] = rslt.getShort(10);
                  ((string[]) buf[10])[0] = rslt.getVarchar(11);
                  return;
         }
      }

   }

}
