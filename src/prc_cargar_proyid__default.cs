/*
 * Supplies three cursors over Proyecto and GrafDatos. P004D2 has fixed SQL. P004D3 and P004D4 get
 * their SQL from the conditional methods, which getDynamicStatement calls with the filter values.
 * Each conditional method adds a WHERE condition only for a filter that is set and records in a
 * small short array which parameters were left out. getResults copies each fetched row into the
 * caller's buffers, placing a null flag after most columns.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>
   /// Data store helper of prc_cargar_proyid: P004D2 (projects of a client), P004D3 and P004D4
   /// (chart rows, dynamic conditions).
   /// </summary>
   public class prc_cargar_proyid__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// The filters are a status collection (used when non-empty), a division (used when not blank
      /// after RTrim) and a month (used when non-zero). The flag array covers only the division and
      /// the month, in parameter order, and the status collection is returned separately as the
      /// third element. Example: ColEstId {"A"}, DivId "  " and MesId 0 give only the GEstId
      /// condition and flags {1,1}.
      /// </summary>
      protected Object[] conditional_P004D3( IGxContext context ,
                                             string A358GEstId ,
                                             GxSimpleCollection<string> AV19ColEstId ,
                                             string AV14DivId ,
                                             long AV13MesId ,
                                             string A354GDivId ,
                                             long A92GMesId )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[2];
         Object[] GXv_Object2 = new Object[3];
         scmdbuf = "SELECT GEstId, GMesId, GDivId, GProyId FROM GrafDatos";
         // An empty collection adds no status condition, so rows of every status qualify.
         if ( AV19ColEstId.Count > 0 )
         {
            AddWhere(sWhereString, "(GEstId = ANY (:AV19ColEstId))");
         }
         // RTrim runs first, so a division made only of spaces counts as not set.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14DivId)) )
         {
            AddWhere(sWhereString, "(GDivId = :AV14DivId)");
         }
         else
         {
            GXv_int1[0] = 1;
         }
         if ( AV13MesId != 0 )
         {
            AddWhere(sWhereString, "(GMesId = :AV13MesId)");
         }
         else
         {
            GXv_int1[1] = 1;
         }
         // With no filter set, sWhereString stays empty and the statement reads all of GrafDatos,
         // ordered by project and then GDatId.
         scmdbuf += sWhereString;
         scmdbuf += " ORDER BY GProyId, GDatId";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         GXv_Object2[2] = new Object[] {AV19ColEstId};
         return GXv_Object2 ;
      }

      /// <summary>
      /// This method follows the same pattern with a single status value instead of a collection,
      /// and all three parameters get a flag. Example: DivId "", MesId 3 and EstId "A" keep the
      /// month and status conditions and give flags {1,0,0}.
      /// </summary>
      protected Object[] conditional_P004D4( IGxContext context ,
                                             string AV14DivId ,
                                             long AV13MesId ,
                                             string AV15EstId ,
                                             string A354GDivId ,
                                             long A92GMesId ,
                                             string A358GEstId )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int3 = new short[3];
         Object[] GXv_Object4 = new Object[2];
         scmdbuf = "SELECT GEstId, GMesId, GDivId, GProyId FROM GrafDatos";
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14DivId)) )
         {
            AddWhere(sWhereString, "(GDivId = :AV14DivId)");
         }
         else
         {
            GXv_int3[0] = 1;
         }
         if ( AV13MesId != 0 )
         {
            AddWhere(sWhereString, "(GMesId = :AV13MesId)");
         }
         else
         {
            GXv_int3[1] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15EstId)) )
         {
            AddWhere(sWhereString, "(GEstId = :AV15EstId)");
         }
         else
         {
            GXv_int3[2] = 1;
         }
         scmdbuf += sWhereString;
         scmdbuf += " ORDER BY GProyId, GDatId";
         GXv_Object4[0] = scmdbuf;
         GXv_Object4[1] = GXv_int3;
         return GXv_Object4 ;
      }

      /// <summary>
      /// Cursor numbers follow the order in getCursors: 1 is P004D3 and 2 is P004D4. Cursor 0 has
      /// fixed SQL and falls through to the base class. The dynConstraints entries must arrive in
      /// the order of each conditional method's parameters. Convert.ToInt64 accepts the month boxed
      /// as any numeric type.
      /// </summary>
      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 1 :
                     return conditional_P004D3(context, (string)dynConstraints[0] , (GxSimpleCollection<string>)dynConstraints[1] , (string)dynConstraints[2] , Convert.ToInt64(dynConstraints[3]) , (string)dynConstraints[4] , Convert.ToInt64(dynConstraints[5]) );
               case 2 :
                     return conditional_P004D4(context, (string)dynConstraints[0] , Convert.ToInt64(dynConstraints[1]) , (string)dynConstraints[2] , (string)dynConstraints[3] , Convert.ToInt64(dynConstraints[4]) , (string)dynConstraints[5] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
            new ForEachCursor(def[0])
            ,new ForEachCursor(def[1])
            ,new ForEachCursor(def[2])
         };
      }

      /// <summary>
      /// def is static, built on the first getCursors call and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP004D2;
            // Both P004D2 parameters are always bound: the earliest request date and the client
            // id.
            prmP004D2 = new Object[] {
            new ParDef("AV20ProyFchSol",GXType.Date,8,0) ,
            new ParDef("AV18cliente",GXType.Int64,10,0)
            };
            Object[] prmP004D3;
            // Each parameter is declared to match its column: the division up to 3 characters, the
            // month as a 64-bit integer and the status as 1 character.
            prmP004D3 = new Object[] {
            new ParDef("AV14DivId",GXType.VarChar,3,0) ,
            new ParDef("AV13MesId",GXType.Int64,10,0) ,
            new ParDef("AV19ColEstId",GXType.VarChar,1,0)
            };
            Object[] prmP004D4;
            prmP004D4 = new Object[] {
            new ParDef("AV14DivId",GXType.VarChar,3,0) ,
            new ParDef("AV13MesId",GXType.Int64,10,0) ,
            new ParDef("AV15EstId",GXType.VarChar,1,0)
            };
            // P004D2 lists one client's projects requested on or after a date, in ProyId order.
            // The other two definitions carry no SQL of their own; theirs comes from the
            // conditional methods.
            def= new CursorDef[] {
              new CursorDef("P004D2", "SELECT ProyClieId, ProyFchSol, ProyTipoAreaGraf, ProyTipo, ProyEstReg, ProyId FROM Proyecto WHERE (ProyFchSol >= :AV20ProyFchSol) AND (ProyClieId = :AV18cliente) ORDER BY ProyId",false, GxErrorMask.GX_NOMASK, false, this,prmP004D2,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P004D3", "scmdbuf",false, GxErrorMask.GX_NOMASK, false, this,prmP004D3,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P004D4", "scmdbuf",false, GxErrorMask.GX_NOMASK, false, this,prmP004D4,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
      {
         switch ( cursor )
         {
               // For P004D2, each of the first five columns fills a value slot followed by its
               // null flag, so ProyFchSol goes to buf[2] with its flag in buf[3]. ProyId has no
               // flag and lands in buf[10].
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDate(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((string[]) buf[4])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((string[]) buf[6])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((string[]) buf[8])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((string[]) buf[10])[0] = rslt.getVarchar(6);
                  return;
               // P004D3 and P004D4 select the same four columns, so they share one layout. GMesId
               // in buf[2] and GProyId in buf[5] carry no null flag.
               case 1 :
               case 2 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((long[]) buf[2])[0] = rslt.getLong(2);
                  ((string[]) buf[3])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getVarchar(4);
                  return;
         }
      }

   }

}
