using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Domain tipo_proyecto: kinds of work: project, requirement, everyday task.
   /// </summary>
   public static class gxdomaintipo_proyecto
   {
      private static readonly string[] keys = new string[] {
            "P" ,
            "R" ,
            "T"
      };
      private static readonly string[] descriptions = new string[] {
            "Proyecto" ,
            "Requerimiento" ,
            "Tarea cotidiana"
      };

      /// <summary>
      /// The label of a value; "" for a value outside the domain.
      /// </summary>
      public static string getDescription( IGxContext context ,
                                           string key )
      {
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
