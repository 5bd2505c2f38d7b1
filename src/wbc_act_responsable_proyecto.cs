/*
 * Renders a modal dialog that lists one project's team members and their hours, drawn as a
 * component inside a host page. The host passes the control prefixes, the project id and the
 * project name through componentprepare. The first componentstart, or componentdraw when start was
 * skipped, runs the Start event once to refill the member collection from JSON kept in the web
 * session. WB0S0 then writes the dialog HTML once per prepare. ComponentInit has to come first,
 * since initialize creates the session handle and the collection that Start uses.
 */
using System;
using System.Net;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   /// <summary>
   /// Web component of the team pop-up: the project's name and its team, as loaded by the
   /// calling page into the session entry "ses_sdt_responsables_proyectos".
   /// </summary>
   public class wbc_act_responsable_proyecto : GXWebComponent
   {
      public wbc_act_responsable_proyecto( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Runs initialize before init_default_properties; both must run before componentprepare,
      /// because Start reads the session handle and the collection that initialize creates.
      /// </summary>
      public override void ComponentInit( )
      {
         initialize();
         init_default_properties( ) ;
      }

      /// <summary>
      /// obj holds, in order, the component prefix, the subfile prefix, the project id and the
      /// project name; each is cast to string, so an entry of another type throws.
      /// </summary>
      public override void componentprepare( Object[] obj )
      {
         // Clearing wbLoad here and nDoneStart below lets a later prepare reload the team and
         // redraw the dialog for the new project.
         wbLoad = false;
         sCompPrefix = (string)obj[0];
         sSFPrefix = (string)obj[1];
         sPrefix = sCompPrefix + sSFPrefix;
         AV8ProyId = (string)obj[2];
         AV9ProyNom = (string)obj[3];
         nDoneStart = 0;
      }

      public override void componentbind( Object[] obj )
      {
         /* The page binds no attribute of its own to the component's parameters ("" each). */
         wcpOAV8ProyId = AV8ProyId;
         wcpOAV9ProyNom = AV9ProyNom;
      }

      public override void componentstart( )
      {
         // nDoneStart limits Start to once per prepare, whether it is reached from here or from
         // componentdraw.
         if ( nDoneStart == 0 )
         {
            /* Execute Start event if defined. */
            E110S2 ();
            nDoneStart = 1;
         }
      }

      /// <summary>
      /// Start event: reads back the team the page stored as JSON in the session.
      /// </summary>
      protected void E110S2( )
      {
         /* Start Routine */
         AV10sdt_responsables_proyectos.Clear();
         AV12Json = AV11WebSession.Get("ses_sdt_responsables_proyectos");
         // An empty or blank entry leaves the collection as it was cleared above, so WB0S0 shows
         // the no-team message rather than members from an earlier Start.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12Json)) )
         {
            AV10sdt_responsables_proyectos.FromJSonString(AV12Json);
         }
      }

      public override void componentdraw( )
      {
         // A host that draws without calling start still gets the team loaded before any HTML is
         // written.
         if ( nDoneStart == 0 )
         {
            componentstart( ) ;
         }
         WB0S0( ) ;
      }

      protected void WB0S0( )
      {
         if ( ! wbLoad )
         {
            // Opens the outer div that the last gx_div_end closes; the modal-content and
            // modal-header divs are written as raw HTML and closed by hand, so each open below has
            // a matching close.
            GxWebStd.gx_div_start( context, sPrefix+divMaintable_Internalname, 1, "modal-dialog");
            context.WriteHtmlText( "<div class=\"modal-content\"><div class=\"modal-header\">") ;
            // The caption is raw HTML, so the name and id are right-trimmed and HTML-encoded; a
            // name such as A&B is written as A&amp;B.
            lblTitulo_Caption = "<h4 class=\"modal-title\">Equipo del proyecto <b>" + WebUtility.HtmlEncode( StringUtil.RTrim( AV9ProyNom)) + "</b> (ID: " + WebUtility.HtmlEncode( StringUtil.RTrim( AV8ProyId)) + ")</h4>";
            GxWebStd.gx_label_ctrl( context, sPrefix+lblTitulo_Internalname, lblTitulo_Caption, "", "TextBlock", 1, 1);
            context.WriteHtmlText( "</div>") ;
            GxWebStd.gx_div_start( context, sPrefix+divEquipo_Internalname, 1, "modal-body");
            // With Count 0 the loop below never runs, so this message is the only content of the
            // body.
            if ( AV10sdt_responsables_proyectos.Count == 0 )
            {
               GxWebStd.gx_label_ctrl( context, sPrefix+"SINEQUIPO", "El proyecto no tiene equipo asignado.", "", "TextBlock", 1, 0);
            }
            AV13GXV1 = 1;
            while ( AV13GXV1 <= AV10sdt_responsables_proyectos.Count )
            {
               AV14sdt_responsable = ((Sdtsdt_responsables_proyectos)AV10sdt_responsables_proyectos.Item(AV13GXV1));
               // Hours go through Str with width 10 and one decimal, then Trim drops the padding,
               // so 8 is shown as 8.0 horas; the name and user code are encoded as in the title.
               lblMiembro_Caption = "<div class=\"css_act_miembro_linea\"><b>" + WebUtility.HtmlEncode( StringUtil.RTrim( AV14sdt_responsable.gxTpr_Usenomc)) + "</b> (" + WebUtility.HtmlEncode( StringUtil.RTrim( AV14sdt_responsable.gxTpr_Usecod)) + "): " + StringUtil.Trim( StringUtil.Str( AV14sdt_responsable.gxTpr_Horas, 10, 1)) + " horas</div>";
               // Each row gets its own id from a four-digit index suffix: the third member becomes
               // the prefix plus MIEMBRO_0003.
               GxWebStd.gx_label_ctrl( context, sPrefix+lblMiembro_Internalname+"_"+StringUtil.PadL( StringUtil.LTrimStr( (decimal)(AV13GXV1), 4, 0), 4, "0"), lblMiembro_Caption, "", "TextBlock", 1, 1);
               AV13GXV1 = (int)(AV13GXV1+1);
            }
            GxWebStd.gx_div_end( context);
            context.WriteHtmlText( "</div>") ;
            GxWebStd.gx_div_end( context);
         }
         wbLoad = true;
      }

      protected void init_default_properties( )
      {
         divMaintable_Internalname = "MAINTABLE";
         lblTitulo_Internalname = "TITULO";
         divEquipo_Internalname = "EQUIPO";
         lblMiembro_Internalname = "MIEMBRO";
      }

      public override void initialize( )
      {
         sCompPrefix = "";
         sSFPrefix = "";
         sPrefix = "";
         AV8ProyId = "";
         AV9ProyNom = "";
         wcpOAV8ProyId = "";
         wcpOAV9ProyNom = "";
         AV12Json = "";
         lblTitulo_Caption = "";
         lblMiembro_Caption = "";
         AV11WebSession = context.GetSession();
         AV10sdt_responsables_proyectos = new GXBaseCollection<Sdtsdt_responsables_proyectos>( context, "sdt_responsables_proyectos", "Intranetu8");
         AV14sdt_responsable = new Sdtsdt_responsables_proyectos(context);
      }

      private short nDoneStart ;
      private int AV13GXV1 ;
      private string sCompPrefix ;
      private string sSFPrefix ;
      private string divMaintable_Internalname ;
      private string lblTitulo_Internalname ;
      private string lblTitulo_Caption ;
      private string divEquipo_Internalname ;
      private string lblMiembro_Internalname ;
      private string lblMiembro_Caption ;
      private string AV8ProyId ;
      private string AV9ProyNom ;
      private string wcpOAV8ProyId ;
      private string wcpOAV9ProyNom ;
      private string AV12Json ;
      private bool wbLoad ;
      private IGxSession AV11WebSession ;
      private GXBaseCollection<Sdtsdt_responsables_proyectos> AV10sdt_responsables_proyectos ;
      private Sdtsdt_responsables_proyectos AV14sdt_responsable ;
   }

}
