/*
 * Maps the three priority codes to their labels and lists the codes, with codes and labels held in
 * parallel arrays matched by position.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Domain cactprio: priorities.
   /// </summary>
   public static class gxdomaincactprio
   {
      private static readonly short[] keys = new short[] {
            1 ,
            2 ,
            3
      };
      private static readonly string[] descriptions = new string[] {
            "Alta" ,
            "Media" ,
            "Baja"
      };

      /// <summary>
      /// The label of a value; "" for a value outside the domain.
      /// </summary>
      public static string getDescription( IGxContext context ,
                                           short key )
      {
         // Key 2 sits at index 1 and returns "Media"; a key such as 0 or 4 is not found and yields
         // the empty string.
         int i = Array.IndexOf(keys, key);
         return (i < 0 ? "" : descriptions[i]) ;
      }

      public static GxSimpleCollection<short> getValues( )
      {
         GxSimpleCollection<short> value = new GxSimpleCollection<short>();
         foreach ( short key in keys )
         {
            value.Add(key, 0);
         }
         return value ;
      }

   }

}
