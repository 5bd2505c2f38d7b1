/*
 * Reads a project's team from ProyectoEquipo joined to Usuario and returns it as a collection of
 * Sdtsdt_responsables_proyectos items. execute creates the empty collection, and initialize
 * registers single-element arrays as the cursor's buffers. executePrivate walks the cursor,
 * copying each row out of those arrays into a new item. The helper class holds the select and
 * getResults, which maps columns into the arrays in the order initialize registered them.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>
   /// The team of a project: each member's code, full name and hours, ordered by name.
   /// </summary>
   public class prc_act_cargar_responsables : GXProcedure
   {
      /// <summary>
      /// Only a context-taking constructor exists, so IsMain is false and cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public prc_act_cargar_responsables( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_ProyId ,
                           out GXBaseCollection<Sdtsdt_responsables_proyectos> aP1_sdt_responsables_proyectos )
      {
         this.AV8ProyId = aP0_ProyId;
         // The collection is created before initialize and handed out only after executePrivate. A
         // project with no team therefore yields an empty collection, not null.
         this.AV9sdt_responsables_proyectos = new GXBaseCollection<Sdtsdt_responsables_proyectos>( context, "sdt_responsables_proyectos", "Intranetu8") ;
         initialize();
         executePrivate();
         aP1_sdt_responsables_proyectos=this.AV9sdt_responsables_proyectos;
      }

      void executePrivate( )
      {
         /* Using cursor P00A72 */
         pr_default.execute(0, new Object[] {AV8ProyId});
         // The loop ends when getStatus returns 101. readNext at the end of each pass refills the
         // single-element buffers with the next row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A16ProyId = P00A72_A16ProyId[0];
            A500UseCod = P00A72_A500UseCod[0];
            A503UseNomC = P00A72_A503UseNomC[0];
            A505ProyEquHoras = P00A72_A505ProyEquHoras[0];
            // A new item per row is required. Reusing one object would add the same reference
            // repeatedly, and every entry would show the last row.
            AV10Item = new Sdtsdt_responsables_proyectos(context);
            AV10Item.gxTpr_Usecod = StringUtil.Trim( A500UseCod);
            AV10Item.gxTpr_Usenomc = StringUtil.Trim( A503UseNomC);
            // Hours are copied as read, with no trimming or rounding; only the two text fields are
            // trimmed.
            AV10Item.gxTpr_Horas = A505ProyEquHoras;
            AV9sdt_responsables_proyectos.Add(AV10Item, 0);
            pr_default.readNext(0);
         }
         // Cursor 0 is closed before cleanup, once the loop has consumed all rows.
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
         AV10Item = new Sdtsdt_responsables_proyectos(context);
         A16ProyId = "";
         A500UseCod = "";
         A503UseNomC = "";
         P00A72_A16ProyId = new string[] {""} ;
         P00A72_A500UseCod = new string[] {""} ;
         P00A72_A503UseNomC = new string[] {""} ;
         P00A72_A505ProyEquHoras = new decimal[1] ;
         // The buffer order here is the index order used by getResults: 0 ProyId, 1 UseCod, 2
         // UseNomC, 3 ProyEquHoras.
         pr_default = new DataStoreProvider(context, new prc_act_cargar_responsables__default(),
            new Object[][] {
                new Object[] {
               P00A72_A16ProyId, P00A72_A500UseCod, P00A72_A503UseNomC, P00A72_A505ProyEquHoras
               }
            }
         );
         context.Gx_err = 0;
      }

      decimal A505ProyEquHoras ;
      string AV8ProyId ;
      string A16ProyId ;
      string A500UseCod ;
      string A503UseNomC ;
      IGxDataStore dsDefault ;
      IDataStoreProvider pr_default ;
      string[] P00A72_A16ProyId ;
      string[] P00A72_A500UseCod ;
      string[] P00A72_A503UseNomC ;
      decimal[] P00A72_A505ProyEquHoras ;
      Sdtsdt_responsables_proyectos AV10Item ;
      GXBaseCollection<Sdtsdt_responsables_proyectos> AV9sdt_responsables_proyectos ;
   }

   public class prc_act_cargar_responsables__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
             new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// def is static and built once on the first getCursors call, then shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A72;
            prmP00A72 = new Object[] {
            new ParDef("AV8ProyId",GXType.VarChar,20,0)
            };
            // The inner join drops team rows whose UseCod has no Usuario row. Ordering by UseCod
            // after the name keeps members with equal names in a stable order.
            def= new CursorDef[] {
                new CursorDef("P00A72", "SELECT T1.ProyId, T1.UseCod, T2.UseNomC, T1.ProyEquHoras FROM ProyectoEquipo T1 INNER JOIN Usuario T2 ON T2.UseCod = T1.UseCod WHERE T1.ProyId = :AV8ProyId ORDER BY T2.UseNomC, T1.UseCod",false, GxErrorMask.GX_NOMASK, false, this,prmP00A72,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Columns are numbered from 1 and buffers from 0, so column 4, ProyEquHoras, lands in
         // buf[3] as a decimal.
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                  return;
         }
      }

   }

}
