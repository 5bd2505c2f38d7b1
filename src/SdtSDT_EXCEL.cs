/*
 * Holds a sheet name, a list of header texts and a list of SdtSDT_EXCEL_Fila rows, and converts
 * them to and from a JSON object with the keys Hoja, Cabecera and Filas. Both constructors call
 * initialize, which creates the empty collections that ToJSON and FromJSON use.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
namespace GeneXus.Programs {
   /// <summary>
   /// A spreadsheet to export: sheet name, header texts and rows of cell texts.
   /// </summary>
   public class SdtSDT_EXCEL : GxUserType
   {
      public SdtSDT_EXCEL( )
      {
         initialize();
      }

      public SdtSDT_EXCEL( IGxContext context )
      {
         // The context is stored before initialize because the row collection is created with it.
         this.context = context;
         initialize();
      }

      public override void ToJSON( JObject o )
      {
         o["Hoja"] = gxTv_SdtSDT_EXCEL_Hoja;
         // Each collection writes itself as text, which is parsed back into a JArray so the lists
         // nest as JSON arrays rather than strings; a collection set to null through its property
         // would make this call fail.
         o["Cabecera"] = JArray.Parse( gxTv_SdtSDT_EXCEL_Cabecera.ToJSonString(false));
         o["Filas"] = JArray.Parse( gxTv_SdtSDT_EXCEL_Filas.ToJSonString(false));
      }

      public override void FromJSON( JObject o )
      {
         // A missing or null Hoja becomes an empty string, and a missing list is read as an empty
         // array, e.g. {"Hoja":"Datos"} gives no headers and no rows.
         gxTv_SdtSDT_EXCEL_Hoja = (string)o["Hoja"] ?? "";
         gxTv_SdtSDT_EXCEL_Cabecera.FromJSonString( (o["Cabecera"] ?? new JArray()).ToString());
         gxTv_SdtSDT_EXCEL_Filas.FromJSonString( (o["Filas"] ?? new JArray()).ToString());
      }

      public string gxTpr_Hoja { get { return gxTv_SdtSDT_EXCEL_Hoja ; } set { gxTv_SdtSDT_EXCEL_Hoja = value; } }

      public GxSimpleCollection<string> gxTpr_Cabecera { get { return gxTv_SdtSDT_EXCEL_Cabecera ; } set { gxTv_SdtSDT_EXCEL_Cabecera = value; } }

      public GXBaseCollection<SdtSDT_EXCEL_Fila> gxTpr_Filas { get { return gxTv_SdtSDT_EXCEL_Filas ; } set { gxTv_SdtSDT_EXCEL_Filas = value; } }

      public void initialize( )
      {
         gxTv_SdtSDT_EXCEL_Hoja = "";
         gxTv_SdtSDT_EXCEL_Cabecera = new GxSimpleCollection<string>();
         gxTv_SdtSDT_EXCEL_Filas = new GXBaseCollection<SdtSDT_EXCEL_Fila>( context, "SDT_EXCEL.Fila", "Intranetu8");
      }

      protected string gxTv_SdtSDT_EXCEL_Hoja ;
      protected GxSimpleCollection<string> gxTv_SdtSDT_EXCEL_Cabecera ;
      protected GXBaseCollection<SdtSDT_EXCEL_Fila> gxTv_SdtSDT_EXCEL_Filas ;
   }

}
