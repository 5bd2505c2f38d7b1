/*
 * Returns the hex colour, without '#', in which a project state code is shown. The caller passes
 * the code to execute, which stores it, resets the colour in initialize and then runs the
 * comparison chain in executePrivate. Codes "1" to "9", "A" and "B" each get their own colour, and
 * every other value gets one shared fallback colour.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Colour (hex, without '#') in which a project state is shown.
   /// </summary>
   public class prc_get_color_estado : GXProcedure
   {
      public prc_get_color_estado( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The input is stored before initialize runs, because initialize only resets AV9Color. The
      /// output is read after executePrivate has set it.
      /// </summary>
      public void execute( string aP0_ProyEstado ,
                           out string aP1_Color )
      {
         this.AV8ProyEstado = aP0_ProyEstado;
         initialize();
         executePrivate();
         aP1_Color=this.AV9Color;
      }

      void executePrivate( )
      {
         // A null code becomes empty, and surrounding spaces are removed, so " 3 " is matched as
         // "3".
         AV8ProyEstado = StringUtil.Trim( (AV8ProyEstado==null ? "" : AV8ProyEstado));
         if ( StringUtil.StrCmp(AV8ProyEstado, "1") == 0 )
         {
            AV9Color = "F39C12";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "2") == 0 )
         {
            AV9Color = "00C0EF";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "3") == 0 )
         {
            AV9Color = "3C8DBC";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "4") == 0 )
         {
            AV9Color = "605CA8";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "5") == 0 )
         {
            AV9Color = "39CCCC";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "6") == 0 )
         {
            AV9Color = "D81B60";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "7") == 0 )
         {
            AV9Color = "00A65A";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "8") == 0 )
         {
            AV9Color = "DD4B39";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "9") == 0 )
         {
            AV9Color = "FF851B";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "A") == 0 )
         {
            AV9Color = "0073B7";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "B") == 0 )
         {
            AV9Color = "111111";
         }
         else
         {
            // Any unmatched code lands here, including null, empty or blank input.
            AV9Color = "777777";
         }
         // This ends the run: connections are closed only when the procedure runs as main, and
         // exitApplication is always called.
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AV9Color = "";
      }

      string AV8ProyEstado ;
      string AV9Color ;
   }

}
