/*
 * Builds and reads the two database queries behind a project list: one pages through projects with
 * their client, area and responsible user names, the other counts the same rows.
 * getDynamicStatement picks the builder by cursor index, and both builders share the FROM clause
 * and where_H000Q, so the count and the page see the same filters. Each builder returns the SQL
 * text, a flag array marking parameter positions to leave unbound, and the project id collection.
 * getCursors builds the static definitions once, and getResults copies each fetched row into the
 * caller's buffers in SELECT order.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class elvania__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds the paged list query. Its flag array has ten slots: 0 to 6 are set by where_H000Q,
      /// 7 and 8 belong to the OFFSET and LIMIT values and stay 0, and 9 is set below.
      /// </summary>
      protected Object[] conditional_H000Q2( IGxContext context ,
                                             string A16ProyId ,
                                             GxSimpleCollection<string> AV52Col_ProyId ,
                                             string AV28ProyNom ,
                                             string A20ProyNom ,
                                             string A458ProyDes ,
                                             string A457ProyClie ,
                                             string A454ProyAreSol ,
                                             string A476ProySolPor ,
                                             string A21ProyEstReg ,
                                             DateTime A28ProyFchSol ,
                                             DateTime AV47F_ProyFchSol )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[10];
         Object[] GXv_Object2 = new Object[3];
         scmdbuf = "SELECT T1.ProyClieId, T1.ProyAreSolId, T1.ProyResponsable, T1.ProyDes, T1.ProyPerTot, T1.ProyHorTot, T1.ProyEstReg, T1.ProyPrioridad, T1.ProyFchSol, T2.ClieNom AS ProyClie, T3.AreNom AS ProyAreSol, T1.ProySolPor, T1.ProyTipoAreaGraf, T1.ProyNom, T1.ProyEstado, T1.ProyAvance, T1.ProyFchRep, T1.ProyFchFin, T4.UseApePat AS ProyOrgCUseApePat, T4.UseNom AS ProyOrgCUseNom, T4.UseNomC AS ProyOrgCUsuNomC, T1.ProyId" + sFromString;
         where_H000Q(sWhereString, GXv_int1, AV28ProyNom, AV47F_ProyFchSol);
         scmdbuf += sWhereString;
         // Without a fixed order, OFFSET paging could repeat or skip projects from one page to the
         // next.
         scmdbuf += " ORDER BY T1.ProyId";
         // The value bound as GXPagingFrom2 is the number of rows skipped and GXPagingTo2 the
         // number returned; for example 20 and 10 give the 21st to 30th project by ProyId.
         scmdbuf += " OFFSET :GXPagingFrom2 LIMIT :GXPagingTo2";
         /* The third paging value serves DBMSs without OFFSET/LIMIT. */
         GXv_int1[9] = 1;
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         GXv_Object2[2] = new Object[] {AV52Col_ProyId};
         return GXv_Object2 ;
      }

      /// <summary>
      /// Builds the count query with the same FROM and conditions but no ORDER BY or paging, so the
      /// total covers every matching project, not one page; its seven flags are exactly the ones
      /// where_H000Q sets.
      /// </summary>
      protected Object[] conditional_H000Q3( IGxContext context ,
                                             string A16ProyId ,
                                             GxSimpleCollection<string> AV52Col_ProyId ,
                                             string AV28ProyNom ,
                                             string A20ProyNom ,
                                             string A458ProyDes ,
                                             string A457ProyClie ,
                                             string A454ProyAreSol ,
                                             string A476ProySolPor ,
                                             string A21ProyEstReg ,
                                             DateTime A28ProyFchSol ,
                                             DateTime AV47F_ProyFchSol )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int3 = new short[7];
         Object[] GXv_Object4 = new Object[3];
         scmdbuf = "SELECT COUNT(*)" + sFromString;
         where_H000Q(sWhereString, GXv_int3, AV28ProyNom, AV47F_ProyFchSol);
         scmdbuf += sWhereString;
         GXv_Object4[0] = scmdbuf;
         GXv_Object4[1] = GXv_int3;
         GXv_Object4[2] = new Object[] {AV52Col_ProyId};
         return GXv_Object4 ;
      }

      /* Conditions shared by H000Q2 and H000Q3; GXv_int flags the unused execute() values (date, then the six name patterns). */
      private void where_H000Q( System.Text.StringBuilder sWhereString ,
                                short[] GXv_int ,
                                string AV28ProyNom ,
                                DateTime AV47F_ProyFchSol )
      {
         // Added on every call: only projects whose id is in the collection passed as
         // AV52Col_ProyId are returned.
         AddWhere(sWhereString, "(T1.ProyId = ANY (:AV52Col_ProyId))");
         // DateTime.MinValue stands for an empty date: the filter is then left out and slot 0
         // flags the date parameter. With a date set, only projects requested on or after it
         // remain.
         if ( ! (DateTime.MinValue==AV47F_ProyFchSol) )
         {
            AddWhere(sWhereString, "(T1.ProyFchSol >= :AV47F_ProyFchSol)");
         }
         else
         {
            GXv_int[0] = 1;
         }
         // A name of only trailing spaces counts as empty. Otherwise one pattern is matched
         // against six columns joined by OR, each with its own parameter, lV28ProyNom to
         // lV28ProyNom5.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28ProyNom)) )
         {
            AddWhere(sWhereString, "(T1.ProyId like :lV28ProyNom or T1.ProyNom like :lV28ProyNom1 or T1.ProyDes like :lV28ProyNom2 or T2.ClieNom like :lV28ProyNom3 or T3.AreNom like :lV28ProyNom4 or T1.ProySolPor like :lV28ProyNom5)");
         }
         else
         {
            // All six pattern slots are flagged together, since those parameters appear only in
            // the single condition above.
            GXv_int[1] = 1;
            GXv_int[2] = 1;
            GXv_int[3] = 1;
            GXv_int[4] = 1;
            GXv_int[5] = 1;
            GXv_int[6] = 1;
         }
      }

      /// <summary>
      /// Dispatches by cursor index: 0 builds the page query, 1 the count. dynConstraints must hold
      /// eleven values in this order and type, with the id collection at index 1, the search text
      /// at 2 and the filter date at 10; a wrong type fails the cast. Other indexes go to the base
      /// class.
      /// </summary>
      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_H000Q2(context, (string)dynConstraints[0] , (GxSimpleCollection<string>)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (DateTime)dynConstraints[9] , (DateTime)dynConstraints[10] );
               case 1 :
                     return conditional_H000Q3(context, (string)dynConstraints[0] , (GxSimpleCollection<string>)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (DateTime)dynConstraints[9] , (DateTime)dynConstraints[10] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      public ICursor[] getCursors( )
      {
         // Cursor order here must match the indexes used in getDynamicStatement and getResults.
         cursorDefinitions();
         return new Cursor[] {
           new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         };
      }

      /// <summary>
      /// Static, so it is built on first use and then shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      /// <summary>
      /// LEFT JOINs keep projects that have no client, area or responsible user; the joined names
      /// then come back null.
      /// </summary>
      private const string sFromString = " FROM (((Proyecto T1 LEFT JOIN Cliente T2 ON T2.ClieId = T1.ProyClieId) LEFT JOIN Area T3 ON T3.AreId = T1.ProyAreSolId) LEFT JOIN Usuario T4 ON T4.UseCod = T1.ProyResponsable)";
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmH000Q2;
            // Parameter order follows the placeholders in the SQL: date, six patterns, offset,
            // limit, a third paging value, then the id collection; the flag slots index into this
            // list.
            prmH000Q2 = new Object[] {
            new ParDef("AV47F_ProyFchSol",GXType.Date,8,0) ,
            new ParDef("lV28ProyNom",GXType.VarChar,200,0) ,
            new ParDef("lV28ProyNom1",GXType.VarChar,200,0) ,
            new ParDef("lV28ProyNom2",GXType.VarChar,200,0) ,
            new ParDef("lV28ProyNom3",GXType.VarChar,200,0) ,
            new ParDef("lV28ProyNom4",GXType.VarChar,200,0) ,
            new ParDef("lV28ProyNom5",GXType.VarChar,200,0) ,
            new ParDef("GXPagingFrom2",GXType.Int32,9,0) ,
            new ParDef("GXPagingTo2",GXType.Int32,9,0) ,
            new ParDef("GXPagingTo2",GXType.Int32,9,0) ,
            new ParDef("AV52Col_ProyId",GXType.VarChar,20,0)
            };
            Object[] prmH000Q3;
            // Same list without the paging values, since the count query has no OFFSET or LIMIT.
            prmH000Q3 = new Object[] {
            new ParDef("AV47F_ProyFchSol",GXType.Date,8,0) ,
            new ParDef("lV28ProyNom",GXType.VarChar,200,0) ,
            new ParDef("lV28ProyNom1",GXType.VarChar,200,0) ,
            new ParDef("lV28ProyNom2",GXType.VarChar,200,0) ,
            new ParDef("lV28ProyNom3",GXType.VarChar,200,0) ,
            new ParDef("lV28ProyNom4",GXType.VarChar,200,0) ,
            new ParDef("lV28ProyNom5",GXType.VarChar,200,0) ,
            new ParDef("AV52Col_ProyId",GXType.VarChar,20,0)
            };
            // Both statements carry the name scmdbuf instead of SQL text; their text is what
            // getDynamicStatement builds for each call.
            def= new CursorDef[] {
                new CursorDef("H000Q2", "scmdbuf",false, GxErrorMask.GX_NOMASK, false, this,prmH000Q2,11, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("H000Q3", "scmdbuf",false, GxErrorMask.GX_NOMASK, false, this,prmH000Q3,1, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns 1 to 21 each fill a value slot and the next slot with its null flag, so
               // column n lands in buf[2n-2] and buf[2n-1]; for example column 10, the client
               // name, goes to buf[18] with its flag in buf[19], true for a project without a
               // client.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((long[]) buf[2])[0] = rslt.getLong(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((string[]) buf[4])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((string[]) buf[6])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((short[]) buf[8])[0] = rslt.getShort(5);
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((decimal[]) buf[10])[0] = rslt.getDecimal(6);
                  ((bool[]) buf[11])[0] = rslt.wasNull(6);
                  ((string[]) buf[12])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[13])[0] = rslt.wasNull(7);
                  ((short[]) buf[14])[0] = rslt.getShort(8);
                  ((bool[]) buf[15])[0] = rslt.wasNull(8);
                  ((DateTime[]) buf[16])[0] = rslt.getGXDate(9);
                  ((bool[]) buf[17])[0] = rslt.wasNull(9);
                  ((string[]) buf[18])[0] = rslt.getVarchar(10);
                  ((bool[]) buf[19])[0] = rslt.wasNull(10);
                  ((string[]) buf[20])[0] = rslt.getVarchar(11);
                  ((bool[]) buf[21])[0] = rslt.wasNull(11);
                  ((string[]) buf[22])[0] = rslt.getVarchar(12);
                  ((bool[]) buf[23])[0] = rslt.wasNull(12);
                  ((string[]) buf[24])[0] = rslt.getVarchar(13);
                  ((bool[]) buf[25])[0] = rslt.wasNull(13);
                  ((string[]) buf[26])[0] = rslt.getVarchar(14);
                  ((bool[]) buf[27])[0] = rslt.wasNull(14);
                  ((string[]) buf[28])[0] = rslt.getVarchar(15);
                  ((bool[]) buf[29])[0] = rslt.wasNull(15);
                  ((short[]) buf[30])[0] = rslt.getShort(16);
                  ((bool[]) buf[31])[0] = rslt.wasNull(16);
                  ((DateTime[]) buf[32])[0] = rslt.getGXDate(17);
                  ((bool[]) buf[33])[0] = rslt.wasNull(17);
                  ((DateTime[]) buf[34])[0] = rslt.getGXDate(18);
                  ((bool[]) buf[35])[0] = rslt.wasNull(18);
                  ((string[]) buf[36])[0] = rslt.getVarchar(19);
                  ((bool[]) buf[37])[0] = rslt.wasNull(19);
                  ((string[]) buf[38])[0] = rslt.getVarchar(20);
                  ((bool[]) buf[39])[0] = rslt.wasNull(20);
                  ((string[]) buf[40])[0] = rslt.getVarchar(21);
                  ((bool[]) buf[41])[0] = rslt.wasNull(21);
                  ((string[]) buf[42])[0] = rslt.getVarchar(22);
                  // The project id, column 22, is read into buf[42] without a null flag.
                  return;
               // The count query yields one row with a single value.
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
         }
      }

   }

}
