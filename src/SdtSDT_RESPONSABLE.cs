/*
 * Holds a user code and a full name as two strings and maps them to the JSON keys ResUseCod and
 * ResUseNomCom; initialize starts both as empty strings.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
namespace GeneXus.Programs {
   /// <summary>
   /// A responsible user: code and full name.
   /// </summary>
   public class SdtSDT_RESPONSABLE : GxUserType
   {
      public SdtSDT_RESPONSABLE( )
      {
         initialize();
      }

      public SdtSDT_RESPONSABLE( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      public override void ToJSON( JObject o )
      {
         // These keys must match the ones FromJSON reads, or a round trip loses the values.
         o["ResUseCod"] = gxTv_SdtSDT_RESPONSABLE_Resusecod;
         o["ResUseNomCom"] = gxTv_SdtSDT_RESPONSABLE_Resusenomcom;
      }

      public override void FromJSON( JObject o )
      {
         // A missing or null key becomes an empty string, so {"ResUseCod":"U1"} gives code U1 and
         // an empty name.
         gxTv_SdtSDT_RESPONSABLE_Resusecod = (string)o["ResUseCod"] ?? "";
         gxTv_SdtSDT_RESPONSABLE_Resusenomcom = (string)o["ResUseNomCom"] ?? "";
      }

      public string gxTpr_Resusecod { get { return gxTv_SdtSDT_RESPONSABLE_Resusecod ; } set { gxTv_SdtSDT_RESPONSABLE_Resusecod = value; } }

      public string gxTpr_Resusenomcom { get { return gxTv_SdtSDT_RESPONSABLE_Resusenomcom ; } set { gxTv_SdtSDT_RESPONSABLE_Resusenomcom = value; } }

      public void initialize( )
      {
         gxTv_SdtSDT_RESPONSABLE_Resusecod = "";
         gxTv_SdtSDT_RESPONSABLE_Resusenomcom = "";
      }

      protected string gxTv_SdtSDT_RESPONSABLE_Resusecod ;
      protected string gxTv_SdtSDT_RESPONSABLE_Resusenomcom ;
   }

}
