/*
 * Holds one list option as a short order number, two strings (Idv and Value) and a chosen flag,
 * and maps them to the JSON keys Id, Idv, Value and Selected. initialize only sets the two
 * strings; Id and Selected keep the field defaults 0 and false.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
namespace GeneXus.Programs {
   /// <summary>
   /// An option of a multi-select filter list: order number, value, label and whether it is chosen.
   /// </summary>
   public class SdtSdtChosen_SdtChosenItem : GxUserType
   {
      public SdtSdtChosen_SdtChosenItem( )
      {
         initialize();
      }

      public SdtSdtChosen_SdtChosenItem( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      public override void ToJSON( JObject o )
      {
         // Id is written as a JSON number and Selected as a JSON boolean, the types the nullable
         // casts in FromJSON read back.
         o["Id"] = gxTv_SdtSdtChosen_SdtChosenItem_Id;
         o["Idv"] = gxTv_SdtSdtChosen_SdtChosenItem_Idv;
         o["Value"] = gxTv_SdtSdtChosen_SdtChosenItem_Value;
         o["Selected"] = gxTv_SdtSdtChosen_SdtChosenItem_Selected;
      }

      public override void FromJSON( JObject o )
      {
         // Each missing or null key falls back: Id to 0, the strings to empty and Selected to
         // false, e.g. {"Idv":"A","Selected":true} gives Id 0 and an empty Value. A number outside
         // the short range makes this cast throw.
         gxTv_SdtSdtChosen_SdtChosenItem_Id = (short?)o["Id"] ?? 0;
         gxTv_SdtSdtChosen_SdtChosenItem_Idv = (string)o["Idv"] ?? "";
         gxTv_SdtSdtChosen_SdtChosenItem_Value = (string)o["Value"] ?? "";
         gxTv_SdtSdtChosen_SdtChosenItem_Selected = (bool?)o["Selected"] ?? false;
      }

      public short gxTpr_Id { get { return gxTv_SdtSdtChosen_SdtChosenItem_Id ; } set { gxTv_SdtSdtChosen_SdtChosenItem_Id = value; } }

      public string gxTpr_Idv { get { return gxTv_SdtSdtChosen_SdtChosenItem_Idv ; } set { gxTv_SdtSdtChosen_SdtChosenItem_Idv = value; } }

      public string gxTpr_Value { get { return gxTv_SdtSdtChosen_SdtChosenItem_Value ; } set { gxTv_SdtSdtChosen_SdtChosenItem_Value = value; } }

      public bool gxTpr_Selected { get { return gxTv_SdtSdtChosen_SdtChosenItem_Selected ; } set { gxTv_SdtSdtChosen_SdtChosenItem_Selected = value; } }

      public void initialize( )
      {
         gxTv_SdtSdtChosen_SdtChosenItem_Idv = "";
         gxTv_SdtSdtChosen_SdtChosenItem_Value = "";
      }

      protected short gxTv_SdtSdtChosen_SdtChosenItem_Id ;
      protected string gxTv_SdtSdtChosen_SdtChosenItem_Idv ;
      protected string gxTv_SdtSdtChosen_SdtChosenItem_Value ;
      protected bool gxTv_SdtSdtChosen_SdtChosenItem_Selected ;
   }

}
