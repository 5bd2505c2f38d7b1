/*
 * Maps the eleven project state codes, digits 1 to 9 then letters A and B, to their labels and
 * lists the codes in that order.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Domain estadoproyecto: states of a project (7 is the finished state).
   /// </summary>
   public static class gxdomainestadoproyecto
   {
      /// <summary>
      /// Keys and descriptions are parallel: a code's label sits at the same index, so both arrays
      /// must be edited together.
      /// </summary>
      private static readonly string[] keys = new string[] {
            "1" ,
            "2" ,
            "3" ,
            "4" ,
            "5" ,
            "6" ,
            "7" ,
            "8" ,
            "9" ,
            "A" ,
            "B"
      };
      private static readonly string[] descriptions = new string[] {
            "Pendiente" ,
            "En análisis" ,
            "En desarrollo" ,
            "En pruebas" ,
            "En producción" ,
            "Suspendido" ,
            "Finalizado" ,
            "Cancelado" ,
            "En espera" ,
            "En aprobación" ,
            "Rechazado"
      };

      /// <summary>
      /// The label of a value; "" for a value outside the domain.
      /// </summary>
      public static string getDescription( IGxContext context ,
                                           string key )
      {
         // Null becomes empty and trailing spaces are dropped before an exact, case-sensitive
         // match, so "7 " finds "Finalizado" while "a" does not match "A".
         int i = Array.IndexOf(keys, StringUtil.RTrim( (key==null ? "" : key)));
         return (i < 0 ? "" : descriptions[i]) ;
      }

      public static GxSimpleCollection<string> getValues( )
      {
         GxSimpleCollection<string> value = new GxSimpleCollection<string>();
         foreach ( string key in keys )
         {
            value.Add(key, 0);
         }
         return value ;
      }

   }

}
