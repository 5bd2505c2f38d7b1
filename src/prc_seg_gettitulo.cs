/*
 * Builds the HTML for a page header: a title with an optional subtitle, then a breadcrumb list.
 * execute packs the seven text and link pairs into two parallel arrays. executePrivate walks those
 * arrays in order, HTML-encoding every text and link, and then adds the current page as the active
 * last item. The result is returned as one string.
 */
using System;
using System.Net;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Page header: the title with its subtitle and a breadcrumb of up to seven (text, link) items
   /// followed by the current page. Items without text are left out.
   /// </summary>
   public class prc_seg_gettitulo : GXProcedure
   {
      public prc_seg_gettitulo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Titulo ,
                           string aP1_SubTitulo ,
                           string aP2_Texto1 ,
                           string aP3_Link1 ,
                           string aP4_Texto2 ,
                           string aP5_Link2 ,
                           string aP6_Texto3 ,
                           string aP7_Link3 ,
                           string aP8_Texto4 ,
                           string aP9_Link4 ,
                           string aP10_Texto5 ,
                           string aP11_Link5 ,
                           string aP12_Texto6 ,
                           string aP13_Link6 ,
                           string aP14_Texto7 ,
                           string aP15_Link7 ,
                           string aP16_Actual ,
                           out string aP17_Html )
      {
         this.AV8Titulo = aP0_Titulo;
         this.AV9SubTitulo = aP1_SubTitulo;
         // Textos[i] and Links[i] belong together by index, and both arrays always have seven
         // entries.
         this.AV10Textos = new string[] {aP2_Texto1, aP4_Texto2, aP6_Texto3, aP8_Texto4, aP10_Texto5, aP12_Texto6, aP14_Texto7};
         this.AV11Links = new string[] {aP3_Link1, aP5_Link2, aP7_Link3, aP9_Link4, aP11_Link5, aP13_Link6, aP15_Link7};
         this.AV12Actual = aP16_Actual;
         initialize();
         executePrivate();
         aP17_Html=this.AV13Html;
      }

      void executePrivate( )
      {
         // The title is always written, even when it is empty. HtmlEncode escapes markup
         // characters, so user text cannot inject tags.
         AV13Html = "<section class=\"content-header\"><h1>" + WebUtility.HtmlEncode( StringUtil.Trim( AV8Titulo));
         // A blank subtitle produces no small element.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9SubTitulo)) )
         {
            AV13Html = AV13Html + " <small>" + WebUtility.HtmlEncode( StringUtil.Trim( AV9SubTitulo)) + "</small>";
         }
         AV13Html = AV13Html + "</h1><ol class=\"breadcrumb\">";
         AV14i = 0;
         while ( AV14i < AV10Textos.Length )
         {
            // A null text or link is treated as empty, and both are trimmed.
            AV15Texto = StringUtil.Trim( (AV10Textos[AV14i]==null ? "" : AV10Textos[AV14i]));
            AV16Link = StringUtil.Trim( (AV11Links[AV14i]==null ? "" : AV11Links[AV14i]));
            // An item is skipped when its text is empty, even if it has a link.
            if ( ! String.IsNullOrEmpty(AV15Texto) )
            {
               // An item without a link is rendered as plain text in the list.
               if ( String.IsNullOrEmpty(AV16Link) )
               {
                  AV13Html = AV13Html + "<li>" + WebUtility.HtmlEncode( AV15Texto) + "</li>";
               }
               else
               {
                  // The link is encoded too, so a quote cannot close the href attribute early. For
                  // example, a"b becomes a&quot;b.
                  AV13Html = AV13Html + "<li><a href=\"" + WebUtility.HtmlEncode( AV16Link) + "\">" + WebUtility.HtmlEncode( AV15Texto) + "</a></li>";
               }
            }
            AV14i = (int)(AV14i+1);
         }
         // The current page is added last and marked active, but only when it is not blank.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12Actual)) )
         {
            AV13Html = AV13Html + "<li class=\"active\">" + WebUtility.HtmlEncode( StringUtil.Trim( AV12Actual)) + "</li>";
         }
         // Closes the list and the section opened above, whatever items were added.
         AV13Html = AV13Html + "</ol></section>";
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
         AV13Html = "";
         AV15Texto = "";
         AV16Link = "";
      }

      int AV14i ;
      string AV8Titulo ;
      string AV9SubTitulo ;
      string AV12Actual ;
      string AV13Html ;
      string AV15Texto ;
      string AV16Link ;
      string[] AV10Textos ;
      string[] AV11Links ;
   }

}
