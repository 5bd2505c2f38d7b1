/*
 * Holds one team member as a user code, a full name and a decimal hour count, and maps them to the
 * JSON keys UseCod, UseNomC and Horas. initialize empties the two strings; Horas keeps the decimal
 * default 0.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
namespace GeneXus.Programs {
   /// <summary>
   /// A member of a project's team: user code, full name and hours.
   /// </summary>
   public class Sdtsdt_responsables_proyectos : GxUserType
   {
      public Sdtsdt_responsables_proyectos( )
      {
         initialize();
      }

      public Sdtsdt_responsables_proyectos( IGxContext context )
      {
         // The context is stored before initialize, the same order the other JSON types here use.
         this.context = context;
         initialize();
      }

      public override void ToJSON( JObject o )
      {
         o["UseCod"] = gxTv_Sdtsdt_responsables_proyectos_Usecod;
         o["UseNomC"] = gxTv_Sdtsdt_responsables_proyectos_Usenomc;
         // Horas goes out as a JSON number, which the decimal? cast in FromJSON reads back with
         // its fraction.
         o["Horas"] = gxTv_Sdtsdt_responsables_proyectos_Horas;
      }

      public override void FromJSON( JObject o )
      {
         gxTv_Sdtsdt_responsables_proyectos_Usecod = (string)o["UseCod"] ?? "";
         gxTv_Sdtsdt_responsables_proyectos_Usenomc = (string)o["UseNomC"] ?? "";
         // A missing or null Horas reads as 0, e.g. {"UseCod":"U7","Horas":7.5} gives an empty
         // name and 7.5 hours, while {"UseCod":"U7"} gives 0 hours.
         gxTv_Sdtsdt_responsables_proyectos_Horas = (decimal?)o["Horas"] ?? 0;
      }

      public string gxTpr_Usecod { get { return gxTv_Sdtsdt_responsables_proyectos_Usecod ; } set { gxTv_Sdtsdt_responsables_proyectos_Usecod = value; } }

      public string gxTpr_Usenomc { get { return gxTv_Sdtsdt_responsables_proyectos_Usenomc ; } set { gxTv_Sdtsdt_responsables_proyectos_Usenomc = value; } }

      public decimal gxTpr_Horas { get { return gxTv_Sdtsdt_responsables_proyectos_Horas ; } set { gxTv_Sdtsdt_responsables_proyectos_Horas = value; } }

      public void initialize( )
      {
         gxTv_Sdtsdt_responsables_proyectos_Usecod = "";
         gxTv_Sdtsdt_responsables_proyectos_Usenomc = "";
      }

      protected string gxTv_Sdtsdt_responsables_proyectos_Usecod ;
      protected string gxTv_Sdtsdt_responsables_proyectos_Usenomc ;
      protected decimal gxTv_Sdtsdt_responsables_proyectos_Horas ;
   }

}
