/*
 * Lists every user who is the ProyResponsable of at least one project, as a collection of
 * SDT_RESPONSABLE items holding the trimmed code and full name. execute creates the empty
 * collection, initialize wires the data-store provider to one-element buffer arrays, and
 * executePrivate walks the cursor. For each row, the helper class's getResults fills those
 * buffers, and the loop copies them into a new item. The helper's cursor definition is static, so
 * it is built on first use and then shared by every instance.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>
   /// The users that are some project's responsible (ProyResponsable), ordered by name.
   /// </summary>
   public class prc_get_responsables : GXProcedure
   {
      public prc_get_responsables( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( out GXBaseCollection<SdtSDT_RESPONSABLE> aP0_SDT_RESPONSABLE )
      {
         // The collection is created before initialize, which never touches it, so the caller gets
         // a non-null collection even when no rows come back.
         this.AV8SDT_RESPONSABLE = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8") ;
         initialize();
         executePrivate();
         aP0_SDT_RESPONSABLE=this.AV8SDT_RESPONSABLE;
      }

      void executePrivate( )
      {
         /* Using cursor P00A52 */
         pr_default.execute(0, new Object[] {});
         // Status 101 means the cursor has no more rows. If the query returns nothing, the loop
         // body never runs and the collection stays empty.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The buffers hold only the current row, so they are copied into fields before
            // readNext overwrites them.
            A500UseCod = P00A52_A500UseCod[0];
            A503UseNomC = P00A52_A503UseNomC[0];
            AV9Item = new SdtSDT_RESPONSABLE(context);
            // Both values are trimmed, because database text may carry padding spaces.
            AV9Item.gxTpr_Resusecod = StringUtil.Trim( A500UseCod);
            AV9Item.gxTpr_Resusenomcom = StringUtil.Trim( A503UseNomC);
            AV8SDT_RESPONSABLE.Add(AV9Item, 0);
            pr_default.readNext(0);
         }
         // The cursor is closed before cleanup, so it is released even though exitApplication
         // follows.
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
         AV9Item = new SdtSDT_RESPONSABLE(context);
         A500UseCod = "";
         A503UseNomC = "";
         // These one-element arrays are the buffers that getResults writes into as buf[0] and
         // buf[1]. The order in which they are passed to the provider below must match that
         // indexing.
         P00A52_A500UseCod = new string[] {""} ;
         P00A52_A503UseNomC = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new prc_get_responsables__default(),
            new Object[][] {
                new Object[] {
               P00A52_A500UseCod, P00A52_A503UseNomC
               }
            }
         );
         context.Gx_err = 0;
      }

      string A500UseCod ;
      string A503UseNomC ;
      IGxDataStore dsDefault ;
      IDataStoreProvider pr_default ;
      string[] P00A52_A500UseCod ;
      string[] P00A52_A503UseNomC ;
      SdtSDT_RESPONSABLE AV9Item ;
      GXBaseCollection<SdtSDT_RESPONSABLE> AV8SDT_RESPONSABLE ;
   }

   /// <summary>
   /// Supplies the SQL and the row mapping for the provider that prc_get_responsables uses.
   /// </summary>
   public class prc_get_responsables__default : DataStoreHelperBase, IDataStoreHelper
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
         // The definition is built only while def is still null, so later calls reuse the same
         // static array.
         if ( def == null )
         {
            Object[] prmP00A52;
            prmP00A52 = new Object[] {
            };
            // Because the filter uses EXISTS, a user who is responsible for several projects
            // appears once. Users with the same name are ordered by code, which keeps the order
            // stable.
            def= new CursorDef[] {
                new CursorDef("P00A52", "SELECT T1.UseCod, T1.UseNomC FROM Usuario T1 WHERE EXISTS (SELECT 1 FROM Proyecto T2 WHERE T2.ProyResponsable = T1.UseCod) ORDER BY T1.UseNomC, T1.UseCod",false, GxErrorMask.GX_NOMASK, false, this,prmP00A52,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 (UseCod) goes to buf[0] and column 2 (UseNomC) goes to buf[1], matching
               // the buffer order given in initialize.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  return;
         }
      }

   }

}
