/*
 * Recomputes the team totals of every project with one UPDATE statement and reads no rows back
 * into the program. execute runs initialize, which creates the provider with an empty buffer set.
 * It then runs executePrivate, which executes cursor 0 once and calls cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>
   /// Fills each project's totals from its team: ProyPerTot the number of members, ProyHorTot the
   /// sum of their hours (0 for a project without team). Only changed rows are written.
   /// </summary>
   public class prc_completardatos_proyectos : GXProcedure
   {
      public prc_completardatos_proyectos( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Using cursor P00A32 */
         pr_default.execute(0, new Object[] {});
         // cleanup runs right after the single statement; IsMain is false here, so the caller's
         // connections stay open.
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
         // No result buffers are registered because the update returns no rows.
         pr_default = new DataStoreProvider(context, new prc_completardatos_proyectos__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      IGxDataStore dsDefault ;
      IDataStoreProvider pr_default ;
   }

   public class prc_completardatos_proyectos__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
             new UpdateCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00A32;
            prmP00A32 = new Object[] {
            };
            // The LEFT JOIN keeps projects with no team. COUNT(T3.UseCod) ignores the null of such
            // a row and gives 0, and COALESCE turns the null SUM into 0. Example: members with
            // 10.5 and 4 hours give PerTot 2 and HorTot 14.5. IS DISTINCT FROM also treats a
            // stored NULL as different from a computed value, so null totals get filled in.
            def= new CursorDef[] {
                new CursorDef("P00A32", "UPDATE Proyecto SET ProyPerTot = T2.PerTot, ProyHorTot = T2.HorTot FROM (SELECT T1.ProyId, CAST(COUNT(T3.UseCod) AS smallint) AS PerTot, COALESCE(SUM(T3.ProyEquHoras), 0) AS HorTot FROM Proyecto T1 LEFT JOIN ProyectoEquipo T3 ON T3.ProyId = T1.ProyId GROUP BY T1.ProyId) T2 WHERE Proyecto.ProyId = T2.ProyId AND (Proyecto.ProyPerTot IS DISTINCT FROM T2.PerTot OR Proyecto.ProyHorTot IS DISTINCT FROM T2.HorTot)", GxErrorMask.GX_NOMASK,prmP00A32)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // P00A32 is an update: it returns no rows.
      }

   }

}
