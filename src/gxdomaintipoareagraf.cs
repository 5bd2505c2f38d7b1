/*
 * Maps the seven chart division codes to their labels and lists the codes in array order.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Domain tipoareagraf: divisions of the dashboard charts.
   /// </summary>
   public static class gxdomaintipoareagraf
   {
      private static readonly string[] keys = new string[] {
            "B2C" ,
            "BAN" ,
            "COM" ,
            "COR" ,
            "FIN" ,
            "OTR" ,
            "TI"
      };
      /// <summary>
      /// Labels match keys by index; "B2C" is its own label.
      /// </summary>
      private static readonly string[] descriptions = new string[] {
            "B2C" ,
            "Banca" ,
            "Comercial" ,
            "Corporativo" ,
            "Finanzas" ,
            "Otros" ,
            "Tecnología de la información"
      };

      /// <summary>
      /// The label of a value; "" for a value outside the domain.
      /// </summary>
      public static string getDescription( IGxContext context ,
                                           string key )
      {
         // Only trailing spaces are dropped, so "TI " gives "Tecnología de la información" while "
         // TI" or "ti" give the empty string.
         int i = Array.IndexOf(keys, StringUtil.RTrim( (key==null ? "" : key)));
         return (i < 0 ? "" : descriptions[i]) ;
      }

      /// <summary>
      /// Codes come back in the order listed in keys.
      /// </summary>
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
