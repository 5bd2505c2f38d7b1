/*
 * Holds one row's cell texts as a string collection and converts it to and from a JSON object
 * whose only key, Celdas, is an array; initialize creates the empty collection both JSON methods
 * use.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
namespace GeneXus.Programs {
   /// <summary>
   /// A row of SDT_EXCEL: its cell texts, left to right.
   /// </summary>
   public class SdtSDT_EXCEL_Fila : GxUserType
   {
      public SdtSDT_EXCEL_Fila( )
      {
         initialize();
      }

      public SdtSDT_EXCEL_Fila( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      public override void ToJSON( JObject o )
      {
         o["Celdas"] = JArray.Parse( gxTv_SdtSDT_EXCEL_Fila_Celdas.ToJSonString(false));
      }

      public override void FromJSON( JObject o )
      {
         // A missing Celdas key is read as an empty array, e.g. {} gives a row with no cells.
         gxTv_SdtSDT_EXCEL_Fila_Celdas.FromJSonString( (o["Celdas"] ?? new JArray()).ToString());
      }

      public GxSimpleCollection<string> gxTpr_Celdas { get { return gxTv_SdtSDT_EXCEL_Fila_Celdas ; } set { gxTv_SdtSDT_EXCEL_Fila_Celdas = value; } }

      public void initialize( )
      {
         gxTv_SdtSDT_EXCEL_Fila_Celdas = new GxSimpleCollection<string>();
      }

      protected GxSimpleCollection<string> gxTv_SdtSDT_EXCEL_Fila_Celdas ;
   }

}
