using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>
   /// Master page of the application's pages: a header with the page caption, the message list,
   /// then the data area's form and content.
   /// </summary>
   public class mpg_seg_nuevo : GXMasterPage
   {
      public mpg_seg_nuevo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void webExecute( )
      {
         if ( initialized == 0 )
         {
            initialize();
         }
         gxajaxcallmode = dataArea.ExecuteStartEvent();
         /* A pending redirect (no permission, the export) ends the request: the base sends it. */
         if ( ( gxajaxcallmode != 0 ) || context.WillRedirect( ) )
         {
            return  ;
         }
         if ( context.isAjaxRequest( ) )
         {
            /* Ajax event: the page runs its event and refresh; its JSON answer is written by the page. */
            dataArea.RenderHtmlContent();
            return  ;
         }
         context.WriteHtmlTextNl( "<!DOCTYPE html>") ;
         context.WriteHtmlTextNl( "<html>") ;
         dataArea.RenderHtmlHeaders();
         dataArea.RenderHtmlOpenForm();
         WB0M0( ) ;
         dataArea.RenderHtmlContent();
         if ( context.WillRedirect( ) )
         {
            return  ;
         }
         context.WriteHtmlTextNl( "</section></div>") ;
         dataArea.RenderHtmlCloseForm();
      }

      protected void WB0M0( )
      {
         context.WriteHtmlText( "<div class=\"wrapper\">") ;
         context.WriteHtmlText( "<header class=\"main-header\"><span class=\"logo\">") ;
         context.SendWebValue( dataArea.GetForm( ).Caption) ;
         context.WriteHtmlTextNl( "</span></header>") ;
         context.WriteHtmlText( "<section class=\"content\">") ;
         /* Message list of the data area (bad number, bad date) */
         context.WriteHtmlText( "<div id=\"gxErrorViewer\" class=\"ErrorViewer\">") ;
         idxLst = 1;
         while ( idxLst <= dataArea.GX_msglist.Count )
         {
            context.WriteHtmlText( "<span class=\"gx-error-message\">") ;
            context.SendWebValue( dataArea.GX_msglist.getItemText(idxLst)) ;
            context.WriteHtmlText( "</span>") ;
            idxLst = (int)(idxLst+1);
         }
         context.WriteHtmlTextNl( "</div>") ;
      }

      public override void master_styles( )
      {
         context.WriteHtmlText( "<link href=\""+context.convertURL( context.GetTheme( )+".css")+"\" rel=\"stylesheet\" type=\"text/css\" />") ;
         /* The page's body starts transparent for the GeneXus client script to reveal; no such script exists here. */
         context.WriteHtmlText( "<style>body{opacity:1 !important;}</style>") ;
      }

      public override void initialize( )
      {
         gxajaxcallmode = 0;
         idxLst = 0;
         initialized = 1;
      }

      private short initialized ;
      private short gxajaxcallmode ;
      private int idxLst ;
   }

}
