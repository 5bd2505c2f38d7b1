/*
 * Serves a web page with a paged grid of projects, a name search and paging buttons, driven by
 * events posted back from the page. PA0Q2, guarded by nDonePA, builds the combos; Draw then runs
 * START0Q2, which restores and checks six signed page parameters, EVT0Q2, which loads the project
 * ids and dispatches the posted event, and WE0Q2, which refreshes through RF0Q2 unless WB0Q0
 * already marked the page loaded. sendrow_412 adds rows, renaming the shared row controls with the
 * four-digit suffix sGXsfl_41_idx. Paging state and the signed parameters travel in hidden fields
 * written by RenderHtmlCloseForm and send_integrity_footer_hashes.
 */
using System;
using System.Collections.Specialized;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Encryption;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
   public partial class elvania : GXDataArea
   {
      /// <summary>
      /// Runs its body once while nDonePA is 0: it recovers GXKey from the session cookie with the
      /// server key, builds the combos and, on full page loads only, puts the focus on the
      /// project-name field.
      /// </summary>
      protected void PA0Q2( )
      {
         if ( nDonePA == 0 )
         {
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            toggleJsOutput = isJsOutputEnabled( );
            // SPA requests build the controls with script output off; it is switched back on
            // afterwards only if isJsOutputEnabled reported it on at the start, as saved in
            // toggleJsOutput.
            if ( context.isSpaRequest( ) )
            {
               disableJsOutput();
            }
            init_web_controls( ) ;
            if ( toggleJsOutput )
            {
               if ( context.isSpaRequest( ) )
               {
                  enableJsOutput();
               }
            }
            // Ajax requests keep whatever focus the client already has.
            if ( ! context.isAjaxRequest( ) )
            {
               GX_FocusControl = edtavProynom_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
            nDonePA = 1;
         }
      }

      /// <summary>
      /// Names the shared combos with the current row suffix, e.g. suffix 0001 gives
      /// PROYPRIORIDAD_0001, then fills their items through fix_multi_value_controls.
      /// </summary>
      protected void init_web_controls( )
      {
         GXCCtl = "PROYPRIORIDAD_" + sGXsfl_41_idx;
         cmbProyPrioridad.Name = GXCCtl;
         GXCCtl = "PROYESTADO_" + sGXsfl_41_idx;
         cmbProyEstado.Name = GXCCtl;
         GXCCtl = "PROYESTREG_" + sGXsfl_41_idx;
         cmbProyEstReg.Name = GXCCtl;
         GXCCtl = "PROYTIPOAREAGRAF_" + sGXsfl_41_idx;
         cmbProyTipoAreaGraf.Name = GXCCtl;
         fix_multi_value_controls( ) ;
      }

      /// <summary>
      /// Resets the render flags that WB0Q0 and WE0Q2 test, so the request starts with nothing
      /// loaded or drawn.
      /// </summary>
      protected void START0Q2( )
      {
         wbLoad = false;
         wbEnd = 0;
         wbStart = 0;
         wbErr = false;
         if ( isFullAjaxMode( ) && ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) )
         {
            /* Read saved values: a full Ajax post carries the page parameters in its signed hidden fields, not in its URL. */
            AV53nrograf = cgiGet( "vNROGRAF");
            AV54tipo = cgiGet( "vTIPO");
            // Numeric parameters are parsed and cast to long; the posted text comes from the
            // ten-digit NToC in send_integrity_footer_hashes.
            AV55cliente = (long)(context.localUtil.CToN( cgiGet( "vCLIENTE"), ".", ","));
            AV48GMesId = (long)(context.localUtil.CToN( cgiGet( "vGMESID"), ".", ","));
            AV51TIPCONS = cgiGet( "vTIPCONS");
            AV50GEstId = cgiGet( "vGESTID");
            // Each value is signed again with the formatting send_integrity_footer_hashes used
            // (RTrim for texts, ZZZZZZZZZ9 for numbers) and compared with its gxhash_ field; one
            // mismatch sets GxWebError and skips STRUP0Q0, and RenderHtmlContent then writes
            // nothing. Changing a format on one side only makes every such post fail.
            if ( ( StringUtil.StrCmp(GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV53nrograf, "")), context), cgiGet( "gxhash_vNROGRAF")) != 0 ) || ( StringUtil.StrCmp(GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV54tipo, "")), context), cgiGet( "gxhash_vTIPO")) != 0 ) || ( StringUtil.StrCmp(GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV55cliente), "ZZZZZZZZZ9"), context), cgiGet( "gxhash_vCLIENTE")) != 0 ) || ( StringUtil.StrCmp(GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV48GMesId), "ZZZZZZZZZ9"), context), cgiGet( "gxhash_vGMESID")) != 0 ) || ( StringUtil.StrCmp(GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV51TIPCONS, "")), context), cgiGet( "gxhash_vTIPCONS")) != 0 ) || ( StringUtil.StrCmp(GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV50GEstId, "")), context), cgiGet( "gxhash_vGESTID")) != 0 ) )
            {
               GxWebError = 1;
               return  ;
            }
         }
         // Runs only after the parameters are restored, so startup sees the posted values.
         STRUP0Q0( ) ;
      }

      /// <summary>
      /// Runs the event a POST names in _EventName. Event names come with or without the GeneXus
      /// quotes ('BUSCAR' or BUSCAR); a row event was read back by STRUP0Q0 from GRID_ROW.
      /// </summary>
      protected void EVT0Q2( )
      {
         // Events are read only from POSTs, and not when a redirect is pending, the user program
         // returned (nUserReturn 1) or an error was flagged.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) && ! wbErr )
            {
               sEvt = cgiGet( "_EventName");
               EvtGridId = cgiGet( "_EventGridId");
               EvtRowId = cgiGet( "_EventRowId");
               if ( StringUtil.Len( sEvt) > 0 )
               {
                  // Quotes are removed before trimming and upper-casing, so " 'Page Siguiente' "
                  // becomes PAGE SIGUIENTE and the comparisons below can be exact.
                  sEvt = StringUtil.Upper( StringUtil.Trim( StringUtil.StringReplace( sEvt, "'", "")));
                  dynload_actions( ) ;
                  /* The paging events count the rows (S192) before Refresh (E200Q2) loads the chart's ids: load them first. */
                  GXt_objcol_svchar3 = AV52Col_ProyId;
                  // The procedure gets the six page parameters and returns the id list through the
                  // out argument; the temporary GXt_objcol_svchar3 carries it, so AV52Col_ProyId
                  // is replaced by the returned collection. This runs for every non-empty event
                  // name, including REFRESH and names no branch matches.
                  new prc_cargar_proyid(context ).execute(  AV53nrograf,  AV54tipo,  AV55cliente,  AV48GMesId,  AV51TIPCONS,  AV50GEstId, out  GXt_objcol_svchar3) ;
                  AV52Col_ProyId = GXt_objcol_svchar3;
                  // A name matching no branch does nothing beyond the id load above.
                  if ( StringUtil.StrCmp(sEvt, "BUSCAR") == 0 )
                  {
                     /* Execute user event: E130Q2 */
                     E130Q2 ();
                  }
                  else if ( StringUtil.StrCmp(sEvt, "PAGE PRIMERA") == 0 )
                  {
                     /* Execute user event: E140Q2 */
                     E140Q2 ();
                  }
                  else if ( StringUtil.StrCmp(sEvt, "PAGE ANTERIOR") == 0 )
                  {
                     /* Execute user event: E150Q2 */
                     E150Q2 ();
                  }
                  else if ( StringUtil.StrCmp(sEvt, "PAGE SIGUIENTE") == 0 )
                  {
                     /* Execute user event: E160Q2 */
                     E160Q2 ();
                  }
                  else if ( StringUtil.StrCmp(sEvt, "PAGE ULTIMA") == 0 )
                  {
                     /* Execute user event: E170Q2 */
                     E170Q2 ();
                  }
                  else if ( StringUtil.StrCmp(sEvt, "RESPONSABLE") == 0 )
                  {
                     /* Execute user event: E120Q2 */
                     E120Q2 ();
                  }
                  else if ( StringUtil.StrCmp(sEvt, "PROYHORTOT.CLICK") == 0 )
                  {
                     /* Execute user event: E230Q2 */
                     E230Q2 ();
                  }
                  else if ( StringUtil.StrCmp(sEvt, "PROYPERTOT.CLICK") == 0 )
                  {
                     /* Execute user event: E240Q2 */
                     E240Q2 ();
                  }
                  else if ( StringUtil.StrCmp(sEvt, "GENERAR EXCEL") == 0 )
                  {
                     /* Execute user event: E190Q2 */
                     E190Q2 ();
                  }
                  else if ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 )
                  {
                     /* Refresh (E200Q2 through RF0Q2) runs after every post; this only marks it asked for. */
                     Rfr0gs = true;
                  }
               }
            }
         }
      }

      /// <summary>
      /// The hours cell's click and the persons cell's click (E240Q2) both run S182, so a change to
      /// that subroutine affects both.
      /// </summary>
      protected void E230Q2( )
      {
         /* Proyhortot_Click Routine */
         /* Execute user subroutine: 'LOADLISTARESPONSABLE' */
         S182 ();
         if (returnInSub) return;
      }

      protected void E240Q2( )
      {
         /* Proypertot_Click Routine */
         /* Execute user subroutine: 'LOADLISTARESPONSABLE' */
         S182 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Ajax calls and requests where START0Q2 set GxWebError get no HTML body; otherwise the page
      /// is drawn inside the form wrapper div.
      /// </summary>
      public override void RenderHtmlContent( )
      {
         gxajaxcallmode = (short)((isAjaxCallMode( ) ? 1 : 0));
         if ( ( gxajaxcallmode == 0 ) && ( GxWebError == 0 ) )
         {
            context.WriteHtmlText( "<div class=\"gx-ct-body form-horizontal Form-fx\">") ;
            Draw( ) ;
            context.WriteHtmlText( "</div>") ;
         }
      }

      /// <summary>
      /// WS0Q2 runs the posted event before WE0Q2 refreshes, so the grid shows what the event
      /// changed.
      /// </summary>
      public override void Draw( )
      {
         WS0Q2( ) ;
         WE0Q2( ) ;
      }

      protected void WS0Q2( )
      {
         // START0Q2 runs only while the context's start flag is still 0.
         if ( context.wbGlbDoneStart == 0 )
         {
            START0Q2( ) ;
         }
         EVT0Q2( ) ;
      }

      protected void WE0Q2( )
      {
         // Refresh is skipped once WB0Q0 has set wbLoad or a redirect is pending.
         if ( ! wbLoad && ! context.WillRedirect( ) )
         {
            Refresh( ) ;
         }
      }

      public override void Refresh( )
      {
         RF0Q2( ) ;
         // Full Ajax answers resend the signed parameters so the next post passes the check in
         // START0Q2.
         if ( isFullAjaxMode( ) )
         {
            send_integrity_footer_hashes( ) ;
         }
      }

      protected void WB0Q0( )
      {
         // When the grid starts (wbStart 41) its fourteen columns are declared in the same order
         // as the column numbers sendrow_412 fills, 1 to 14; Nombre is sent hidden.
         if ( wbStart == 41 )
         {
            wbStart = 0;
            GridContainer.AddObjectProperty("GridId", "41");
            // The page size goes with the grid; sendrow_412 treats 0 as no paging.
            GridContainer.AddObjectProperty("Rows", subGrid_Rows);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Id");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Nombre");
            GridColumn.AddObjectProperty("Visible", 0);
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Proyecto");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Estado");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Avance");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Prioridad");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Estado Proyecto");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Estado Registro");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Tipo Área");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Fecha Fin");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Horas");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Personas");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Responsable");
            GridContainer.AddColumnProperties(GridColumn);
            GridColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GridColumn.AddObjectProperty("Title", "Equipo");
            GridContainer.AddColumnProperties(GridColumn);
         }
         if ( wbEnd == 41 )
         {
            // Rows sent are the next row index minus one, e.g. three rows leave the index at 4 and
            // the count at 3; the count goes back in the hidden nRC_GXsfl_41 and bounds the loop
            // in gxnrGrid_newrow.
            nRC_GXsfl_41 = (int)(nGXsfl_41_idx-1);
            GridContainer.AddObjectProperty("GRID_nEOF", GRID_nEOF);
            GridContainer.AddObjectProperty("GRID_nFirstRecordOnPage", GRID_nFirstRecordOnPage);
         }
         /* An Ajax answer carries the grid in its JSON and writes no HTML. */
         if ( isAjaxCallMode( ) || context.isAjaxRequest( ) )
         {
            if ( wbEnd == 41 )
            {
               wbEnd = 0;
               // The rows go back under the name _Grid, the same name gxnrGrid_newrow answers
               // with.
               context.httpAjaxContext.ajax_rsp_assign_grid("_Grid", GridContainer);
            }
            // wbLoad tells WE0Q2 not to refresh again in this request.
            wbLoad = true;
            return  ;
         }
         // The page markup is written only on the first pass.
         if ( ! wbLoad )
         {
            GxWebStd.gx_div_start( context, divMaintable_Internalname, 1, "container-fluid");
            GxWebStd.gx_label_ctrl( context, lblTxttitulo_Internalname, lblTxttitulo_Caption, "", "TextBlock", 1, 1);
            GxWebStd.gx_div_start( context, divTable3_Internalname, 1, "row");
            GxWebStd.gx_div_start( context, divTable1_Internalname, 1, "col-xs-12 col-sm-8 form-inline");
            GxWebStd.gx_single_line_edit( context, edtavProynom_Internalname, AV28ProyNom, StringUtil.RTrim( context.localUtil.Format( AV28ProyNom, "")), 1, edtavProynom_Enabled, "form-control Attribute");
            /* Table5: search */
            context.WriteHtmlText( "<table id=\""+tblTable5_Internalname+"\" class=\"Table\"><tr><td>") ;
            // The event strings given to these labels and buttons must equal the names EVT0Q2
            // compares after normalizing, e.g. BUSCAR and PAGE PRIMERA.
            GxWebStd.gx_label_ctrl( context, lblBtnbuscar_Internalname, lblBtnbuscar_Caption, "BUSCAR", "TextBlock", 1, 1);
            context.WriteHtmlText( "</td></tr></table>") ;
            GxWebStd.gx_div_end( context);
            GxWebStd.gx_div_start( context, divTable10_Internalname, 1, "col-xs-12 col-sm-4");
            GxWebStd.gx_label_ctrl( context, lblTextblockpaginado_Internalname, lblTextblockpaginado_Caption, "", "TextBlock", 1, 0);
            /* Table4: team and task buttons; 'LISTA TAREAS' is a client event (E220Q1) and only posts back. */
            context.WriteHtmlText( "<table id=\""+tblTable4_Internalname+"\" class=\"Table\"><tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblBtnresponsable_Internalname, lblBtnresponsable_Caption, "RESPONSABLE", "TextBlock", 1, 1);
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_label_ctrl( context, lblBtntareas_Internalname, lblBtntareas_Caption, "LISTA TAREAS", "TextBlock", 1, 1);
            context.WriteHtmlText( "</td></tr></table>") ;
            GxWebStd.gx_div_end( context);
            GxWebStd.gx_div_end( context);
            /* Div Table2: the grid */
            GxWebStd.gx_div_start( context, divTable2_Internalname, 1, "table-responsive");
            // The grid renders only once its rows are complete (wbEnd 41), and the flag is cleared
            // so it renders once.
            if ( wbEnd == 41 )
            {
               wbEnd = 0;
               // Writes the rows collected by sendrow_412 under the GRID id.
               GridContainer.Render(context, subGrid_Internalname);
            }
            GxWebStd.gx_div_end( context);
            /* Div Table7: paging */
            GxWebStd.gx_div_start( context, divTable7_Internalname, 1, "row");
            // Each page number is sent twice: as raw eight-digit NToC text and as ZZZZZZZ9 display
            // text.
            GxWebStd.gx_single_line_edit( context, edtavPageactual_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV25PageActual), 8, 0, ".", "")), context.localUtil.Format( (decimal)(AV25PageActual), "ZZZZZZZ9"), edtavPageactual_Visible, edtavPageactual_Enabled, "Attribute");
            GxWebStd.gx_single_line_edit( context, edtavTotalpage_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV39TotalPage), 8, 0, ".", "")), context.localUtil.Format( (decimal)(AV39TotalPage), "ZZZZZZZ9"), edtavTotalpage_Visible, edtavTotalpage_Enabled, "Attribute");
            ClassString = "btn btn-default btn-sm";
            context.WriteHtmlText( "<table id=\""+tblTable9_Internalname+"\" class=\"Table\"><tr><td>") ;
            GxWebStd.gx_button_ctrl( context, bttPageprimera_Internalname, "<<", "PAGE PRIMERA", ClassString);
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_button_ctrl( context, bttPageanterior_Internalname, "<", "PAGE ANTERIOR", ClassString);
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_label_ctrl( context, lblTextpaginado_Internalname, lblTextpaginado_Caption, "", "TextBlock", 1, 0);
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_button_ctrl( context, bttPagesiguiente_Internalname, ">", "PAGE SIGUIENTE", ClassString);
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_button_ctrl( context, bttPageultima_Internalname, ">>", "PAGE ULTIMA", ClassString);
            context.WriteHtmlText( "</td></tr></table>") ;
            GxWebStd.gx_div_end( context);
            /* Div Table8: tasks pop-up, shown by the client event 'LISTA TAREAS'; its component (Component1) is never named on this page. */
            GxWebStd.gx_div_start( context, divTable8_Internalname, divTable8_Visible, "Table");
            GxWebStd.gx_label_ctrl( context, lblTextblock5_Internalname, "Cerrar", "CLOSEPOPUP", "TextBlock", 1, 0);
            GxWebStd.gx_div_end( context);
            /* Div MYMODAL: the team of a project (component W0093) */
            GxWebStd.gx_div_start( context, divMymodal_Internalname, 1, "modal fade");
            GxWebStd.gx_div_start( context, "gxHTMLWrpW0093", 1, "gxwebcomponent");
            // With no component name the wrapper is written empty.
            if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
            {
               WebComp_Wc.componentdraw();
            }
            GxWebStd.gx_div_end( context);
            GxWebStd.gx_div_end( context);
            GxWebStd.gx_label_ctrl( context, lblHtml_script_Internalname, lblHtml_script_Caption, "", "", 1, 1);
            // The date uses the 99/99/9999 format that the hidden GXH_vF_PROYFCHSOL field and
            // Validv_F_proyfchsol's answer also use.
            GxWebStd.gx_single_line_edit( context, edtavF_proyfchsol_Internalname, context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"), context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"), edtavF_proyfchsol_Visible, edtavF_proyfchsol_Enabled, "Attribute");
            GxWebStd.gx_div_end( context);
         }
         wbLoad = true;
      }

      /// <summary>
      /// Writes what the next post reads back: the focus control, the filter values, the rows sent,
      /// the paging position and size, then the signed parameters, all before the form closes so
      /// they are posted with it.
      /// </summary>
      public override void RenderHtmlCloseForm( )
      {
         // GX_FocusControl is set by PA0Q2 on full page loads.
         GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
         GxWebStd.gx_hidden_field( context, "GXH_vPROYNOM", AV28ProyNom);
         GxWebStd.gx_hidden_field( context, "GXH_vF_PROYFCHSOL", context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"));
         GxWebStd.gx_hidden_field( context, "nRC_GXsfl_41", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_GXsfl_41), 8, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GRID_ROW", "");
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
         // GRID_nEOF is written as one digit and GRID_Rows with up to six, e.g. 10 rows per page
         // sends 10.
         GxWebStd.gx_hidden_field( context, "GRID_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nEOF), 1, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
         send_integrity_footer_hashes( ) ;
         context.WriteHtmlTextNl( "</form>") ;
         include_jscripts( ) ;
         context.WriteHtmlText( "</body>") ;
         context.WriteHtmlTextNl( "</html>") ;
      }

      protected void include_jscripts( )
      {
         // Script output that PA0Q2 turned off for an SPA request is turned back on here, and only
         // if it was on at the start.
         if ( toggleJsOutput )
         {
            if ( context.isSpaRequest( ) )
            {
               enableJsOutput();
            }
         }
         /* The page's own script (elvania.js) is not part of this code: nothing more to include. */
      }

      /// <summary>
      /// Writes the calendar stylesheet, then adds each form script with the build number as query
      /// string so browsers fetch new copies after a new build; the loop counts from 1 and indexes
      /// from 0.
      /// </summary>
      protected void define_styles( )
      {
         context.WriteHtmlText( "<link href=\"calendar-system.css\" rel=\"stylesheet\" type=\"text/css\" />") ;
         idxLst = 1;
         while ( idxLst <= ((StringCollection)Form.Jscriptsrc).Count )
         {
            context.AddJavascriptSource(((StringCollection)Form.Jscriptsrc)[idxLst-1], "?"+context.GetBuildNumber( 139369), true, true);
            idxLst = (int)(idxLst+1);
         }
      }

      /// <summary>
      /// Base ids of the controls; the grid's per-row ids get a row suffix in
      /// SubsflControlProps_412, and GRID is the prefix of the grid's hidden fields.
      /// </summary>
      protected void init_default_properties( )
      {
         lblTxttitulo_Internalname = "TXTTITULO";
         edtavProynom_Internalname = "vPROYNOM";
         lblBtnbuscar_Internalname = "BTNBUSCAR";
         tblTable5_Internalname = "TABLE5";
         divTable1_Internalname = "TABLE1";
         lblTextblockpaginado_Internalname = "TEXTBLOCKPAGINADO";
         lblBtnresponsable_Internalname = "BTNRESPONSABLE";
         lblBtntareas_Internalname = "BTNTAREAS";
         tblTable4_Internalname = "TABLE4";
         divTable10_Internalname = "TABLE10";
         divTable3_Internalname = "TABLE3";
         edtProyId_Internalname = "PROYID";
         edtProyNom_Internalname = "PROYNOM";
         edtProyNomHTML_Internalname = "PROYNOMHTML";
         edtProyEstadoHTML_Internalname = "PROYESTADOHTML";
         edtProyAvancHTML_Internalname = "PROYAVANCHTML";
         cmbProyPrioridad_Internalname = "PROYPRIORIDAD";
         cmbProyEstado_Internalname = "PROYESTADO";
         cmbProyEstReg_Internalname = "PROYESTREG";
         cmbProyTipoAreaGraf_Internalname = "PROYTIPOAREAGRAF";
         edtProyFchFinRep_Internalname = "PROYFCHFINREP";
         edtProyHorTot_Internalname = "PROYHORTOT";
         edtProyPerTot_Internalname = "PROYPERTOT";
         edtProyResponsableHTML_Internalname = "PROYRESPONSABLEHTML";
         edtProyRespHTML_Internalname = "PROYRESPHTML";
         divTable2_Internalname = "TABLE2";
         edtavPageactual_Internalname = "vPAGEACTUAL";
         edtavTotalpage_Internalname = "vTOTALPAGE";
         bttPageprimera_Internalname = "PAGEPRIMERA";
         bttPageanterior_Internalname = "PAGEANTERIOR";
         lblTextpaginado_Internalname = "TEXTPAGINADO";
         bttPagesiguiente_Internalname = "PAGESIGUIENTE";
         bttPageultima_Internalname = "PAGEULTIMA";
         tblTable9_Internalname = "TABLE9";
         divTable7_Internalname = "TABLE7";
         lblTextblock5_Internalname = "TEXTBLOCK5";
         divTable8_Internalname = "TABLE8";
         divMymodal_Internalname = "MYMODAL";
         lblHtml_script_Internalname = "HTML_SCRIPT";
         edtavF_proyfchsol_Internalname = "vF_PROYFCHSOL";
         divMaintable_Internalname = "MAINTABLE";
         subGrid_Internalname = "GRID";
      }

      /// <summary>
      /// AV60Pgmname and AV59Pgmdesc get the program's name and title, and the context's error code
      /// is reset to 0.
      /// </summary>
      protected void initialize_formulas( )
      {
         /* GeneXus formulas. */
         AV60Pgmname = "elvania";
         AV59Pgmdesc = "Lista de Proyectos";
         context.Gx_err = 0;
      }

      protected void clear_multi_value_controls( )
      {
         // Only Ajax requests rerun these steps here.
         if ( context.isAjaxRequest( ) )
         {
            dynload_actions( ) ;
            before_start_formulas( ) ;
         }
      }

      /// <summary>
      /// The grid's combos show their value's description: items come from the attribute domains,
      /// ProyEstReg has its two values written here.
      /// </summary>
      protected void fix_multi_value_controls( )
      {
         // Each combo is cleared before filling, so repeated calls never duplicate items.
         cmbProyPrioridad.removeAllItems();
         AV65GXV5 = gxdomaincactprio.getValues();
         idxLst = 1;
         while ( idxLst <= AV65GXV5.Count )
         {
            AV10CActPrio = AV65GXV5.GetNumeric(idxLst);
            // Priority values are written as one-digit text, the same form sendrow_412 gives
            // CurrentValue, so a row's value finds its item; e.g. 2 becomes "2".
            cmbProyPrioridad.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(AV10CActPrio), 1, 0)), gxdomaincactprio.getDescription(context,AV10CActPrio), 0);
            idxLst = (int)(idxLst+1);
         }
         cmbProyEstado.removeAllItems();
         AV69GXV9 = gxdomainestadoproyecto.getValues();
         idxLst = 1;
         while ( idxLst <= AV69GXV9.Count )
         {
            // Project-state and area-type combos take value and description from their domains, in
            // the order getValues returns them.
            AV21EstadoProyecto = (string)(AV69GXV9.Item(idxLst));
            cmbProyEstado.addItem(AV21EstadoProyecto, gxdomainestadoproyecto.getDescription(context,AV21EstadoProyecto), 0);
            idxLst = (int)(idxLst+1);
         }
         cmbProyEstReg.removeAllItems();
         cmbProyEstReg.addItem("A", "Activo", 0);
         cmbProyEstReg.addItem("I", "Inactivo", 0);
         cmbProyTipoAreaGraf.removeAllItems();
         AV71GXV11 = gxdomaintipoareagraf.getValues();
         idxLst = 1;
         while ( idxLst <= AV71GXV11.Count )
         {
            AV38TipoAreaGraf = (string)(AV71GXV11.Item(idxLst));
            cmbProyTipoAreaGraf.addItem(AV38TipoAreaGraf, gxdomaintipoareagraf.getDescription(context,AV38TipoAreaGraf), 0);
            idxLst = (int)(idxLst+1);
         }
      }

      protected void dynload_actions( )
      {
         /* No control of this page loads its values dynamically. */
      }

      /// <summary>
      /// Gives every per-row control the suffix of the current row index; sendrow_412 calls it
      /// before building a row and again after the index moves on.
      /// </summary>
      protected void SubsflControlProps_412( )
      {
         edtProyId_Internalname = "PROYID_"+sGXsfl_41_idx;
         edtProyNom_Internalname = "PROYNOM_"+sGXsfl_41_idx;
         edtProyNomHTML_Internalname = "PROYNOMHTML_"+sGXsfl_41_idx;
         edtProyEstadoHTML_Internalname = "PROYESTADOHTML_"+sGXsfl_41_idx;
         edtProyAvancHTML_Internalname = "PROYAVANCHTML_"+sGXsfl_41_idx;
         cmbProyPrioridad_Internalname = "PROYPRIORIDAD_"+sGXsfl_41_idx;
         cmbProyEstado_Internalname = "PROYESTADO_"+sGXsfl_41_idx;
         cmbProyEstReg_Internalname = "PROYESTREG_"+sGXsfl_41_idx;
         cmbProyTipoAreaGraf_Internalname = "PROYTIPOAREAGRAF_"+sGXsfl_41_idx;
         edtProyFchFinRep_Internalname = "PROYFCHFINREP_"+sGXsfl_41_idx;
         edtProyHorTot_Internalname = "PROYHORTOT_"+sGXsfl_41_idx;
         edtProyPerTot_Internalname = "PROYPERTOT_"+sGXsfl_41_idx;
         edtProyResponsableHTML_Internalname = "PROYRESPONSABLEHTML_"+sGXsfl_41_idx;
         edtProyRespHTML_Internalname = "PROYRESPHTML_"+sGXsfl_41_idx;
      }

      /// <summary>
      /// One grid row. The team badges (PROYRESPHTML) fire 'RESPONSABLE' for their row, the same
      /// pop-up as the hours and persons cells.
      /// </summary>
      protected void sendrow_412( )
      {
         SubsflControlProps_412( ) ;
         // A row is sent only if paging is off (subGrid_Rows 0) or the index is within the page,
         // e.g. with 10 rows per page index 11 is skipped.
         if ( ( subGrid_Rows * 1 == 0 ) || ( nGXsfl_41_idx <= subGrid_fnc_Recordsperpage( ) * 1 ) )
         {
            GridRow = GXWebRow.GetNew(context,GridContainer);
            GridRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtProyId_Internalname,StringUtil.RTrim( A16ProyId),StringUtil.RTrim( context.localUtil.Format( A16ProyId, "")),(string)"",(int)1,(int)0,(int)0});
            GridRow.AddColumnProperties("edit", 2, isAjaxCallMode( ), new Object[] {(string)edtProyNom_Internalname,A20ProyNom,StringUtil.RTrim( context.localUtil.Format( A20ProyNom, "")),(string)"",(int)0,(int)0,(int)0});
            GridRow.AddColumnProperties("edit", 3, isAjaxCallMode( ), new Object[] {(string)edtProyNomHTML_Internalname,A475ProyNomHTML,A475ProyNomHTML,(string)"",(int)1,(int)0,(int)1});
            GridRow.AddColumnProperties("edit", 4, isAjaxCallMode( ), new Object[] {(string)edtProyEstadoHTML_Internalname,A464ProyEstadoHTML,A464ProyEstadoHTML,(string)"",(int)1,(int)0,(int)1});
            GridRow.AddColumnProperties("edit", 5, isAjaxCallMode( ), new Object[] {(string)edtProyAvancHTML_Internalname,A456ProyAvancHTML,A456ProyAvancHTML,(string)"",(int)1,(int)0,(int)1});
            // One combo object serves all rows, so it is renamed and given this row's value before
            // it is added to each row.
            GXCCtl = "PROYPRIORIDAD_" + sGXsfl_41_idx;
            cmbProyPrioridad.Name = GXCCtl;
            cmbProyPrioridad.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(A24ProyPrioridad), 1, 0));
            GridRow.AddColumnProperties("combo", 6, isAjaxCallMode( ), new Object[] {(GXCombobox)cmbProyPrioridad,(string)cmbProyPrioridad_Internalname,StringUtil.Trim( StringUtil.Str( (decimal)(A24ProyPrioridad), 1, 0)),(string)"",(int)1,(int)0});
            GXCCtl = "PROYESTADO_" + sGXsfl_41_idx;
            cmbProyEstado.Name = GXCCtl;
            cmbProyEstado.CurrentValue = StringUtil.RTrim( A25ProyEstado);
            GridRow.AddColumnProperties("combo", 7, isAjaxCallMode( ), new Object[] {(GXCombobox)cmbProyEstado,(string)cmbProyEstado_Internalname,StringUtil.RTrim( A25ProyEstado),(string)"",(int)1,(int)0});
            GXCCtl = "PROYESTREG_" + sGXsfl_41_idx;
            cmbProyEstReg.Name = GXCCtl;
            cmbProyEstReg.CurrentValue = StringUtil.RTrim( A21ProyEstReg);
            GridRow.AddColumnProperties("combo", 8, isAjaxCallMode( ), new Object[] {(GXCombobox)cmbProyEstReg,(string)cmbProyEstReg_Internalname,StringUtil.RTrim( A21ProyEstReg),(string)"",(int)1,(int)0});
            GXCCtl = "PROYTIPOAREAGRAF_" + sGXsfl_41_idx;
            cmbProyTipoAreaGraf.Name = GXCCtl;
            cmbProyTipoAreaGraf.CurrentValue = StringUtil.RTrim( A27ProyTipoAreaGraf);
            GridRow.AddColumnProperties("combo", 9, isAjaxCallMode( ), new Object[] {(GXCombobox)cmbProyTipoAreaGraf,(string)cmbProyTipoAreaGraf_Internalname,StringUtil.RTrim( A27ProyTipoAreaGraf),(string)"",(int)1,(int)0});
            GridRow.AddColumnProperties("edit", 10, isAjaxCallMode( ), new Object[] {(string)edtProyFchFinRep_Internalname,context.localUtil.Format(A469ProyFchFinRep, "99/99/9999"),context.localUtil.Format( A469ProyFchFinRep, "99/99/9999"),(string)"",(int)1,(int)0,(int)0});
            // Hours show one decimal and persons up to four digits; these cells post
            // PROYHORTOT.CLICK and PROYPERTOT.CLICK, which EVT0Q2 dispatches.
            GridRow.AddColumnProperties("edit", 11, isAjaxCallMode( ), new Object[] {(string)edtProyHorTot_Internalname,StringUtil.LTrim( StringUtil.NToC( A473ProyHorTot, 18, 1, ".", "")),StringUtil.LTrim( context.localUtil.Format( A473ProyHorTot, "ZZZZZZZZZZZZZZZ9.9")),(string)"PROYHORTOT.CLICK",(int)1,(int)0,(int)0});
            GridRow.AddColumnProperties("edit", 12, isAjaxCallMode( ), new Object[] {(string)edtProyPerTot_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A484ProyPerTot), 4, 0, ".", "")),StringUtil.LTrim( context.localUtil.Format( (decimal)(A484ProyPerTot), "ZZZ9")),(string)"PROYPERTOT.CLICK",(int)1,(int)0,(int)0});
            GridRow.AddColumnProperties("edit", 13, isAjaxCallMode( ), new Object[] {(string)edtProyResponsableHTML_Internalname,A487ProyResponsableHTML,A487ProyResponsableHTML,(string)"",(int)1,(int)0,(int)1});
            GridRow.AddColumnProperties("edit", 14, isAjaxCallMode( ), new Object[] {(string)edtProyRespHTML_Internalname,A485ProyRespHTML,A485ProyRespHTML,(string)"RESPONSABLE",(int)1,(int)0,(int)1});
            send_integrity_lvl_hashes0Q2( ) ;
            GridContainer.AddRow(GridRow);
            // The index normally moves to the next row; on the last page it wraps to 1 once it
            // passes the page size, e.g. with 10 per page index 10 becomes 1 there and 11
            // elsewhere.
            nGXsfl_41_idx = ((subGrid_Islastpage==1)&&(nGXsfl_41_idx+1>subGrid_fnc_Recordsperpage( )) ? 1 : nGXsfl_41_idx+1);
            // The suffix is the index padded to four digits, e.g. 7 gives 0007.
            sGXsfl_41_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_41_idx), 4, 0), 4, "0");
            SubsflControlProps_412( ) ;
         }
      }

      /// <summary>
      /// Writes each of the six page parameters with its signed token in hidden fields; START0Q2
      /// signs the posted values the same way and rejects the post on any difference, so both sides
      /// must change together.
      /// </summary>
      protected void send_integrity_footer_hashes( )
      {
         GxWebStd.gx_hidden_field( context, "vNROGRAF", AV53nrograf);
         GxWebStd.gx_hidden_field( context, "gxhash_vNROGRAF", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV53nrograf, "")), context));
         GxWebStd.gx_hidden_field( context, "vTIPO", AV54tipo);
         GxWebStd.gx_hidden_field( context, "gxhash_vTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV54tipo, "")), context));
         // Numbers are sent as ten-digit NToC text but signed over their ZZZZZZZZZ9 format.
         GxWebStd.gx_hidden_field( context, "vCLIENTE", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV55cliente), 10, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vCLIENTE", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV55cliente), "ZZZZZZZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vGMESID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV48GMesId), 10, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vGMESID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV48GMesId), "ZZZZZZZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vTIPCONS", AV51TIPCONS);
         GxWebStd.gx_hidden_field( context, "gxhash_vTIPCONS", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV51TIPCONS, "")), context));
         GxWebStd.gx_hidden_field( context, "vGESTID", AV50GEstId);
         GxWebStd.gx_hidden_field( context, "gxhash_vGESTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV50GEstId, "")), context));
         // GXKey is recovered again from the session cookie after the tokens are written.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
      }

      /// <summary>
      /// Ajax grid refresh. The values come in INITWEB's order; the grid starts at the first
      /// record of AV25PageActual, the page the paging events keep.
      /// </summary>
      protected void gxgrGrid_refresh( int subGrid_Rows ,
                                       string AV28ProyNom ,
                                       DateTime AV47F_ProyFchSol ,
                                       string AV53nrograf ,
                                       string AV54tipo ,
                                       long AV55cliente ,
                                       long AV48GMesId ,
                                       string AV51TIPCONS ,
                                       string AV50GEstId ,
                                       int AV25PageActual ,
                                       GxSimpleCollection<string> AV27ProyEstado ,
                                       GxSimpleCollection<string> AV31ProyTipo ,
                                       DateTime AV5desde_ProyFchSol ,
                                       DateTime AV23hasta_ProyFchSol ,
                                       GxSimpleCollection<short> AV29ProyPrioridad ,
                                       GxSimpleCollection<string> AV32ProyTipoAreaGraf ,
                                       GxSimpleCollection<string> AV30ProyResponsable ,
                                       GxSimpleCollection<string> AV33RProyUsu )
      {
         // The arguments overwrite the page fields so RF0Q2 and the hashes see the posted state.
         this.subGrid_Rows = subGrid_Rows;
         this.AV28ProyNom = AV28ProyNom;
         this.AV47F_ProyFchSol = AV47F_ProyFchSol;
         this.AV53nrograf = AV53nrograf;
         this.AV54tipo = AV54tipo;
         this.AV55cliente = AV55cliente;
         this.AV48GMesId = AV48GMesId;
         this.AV51TIPCONS = AV51TIPCONS;
         this.AV50GEstId = AV50GEstId;
         this.AV25PageActual = AV25PageActual;
         this.AV27ProyEstado = AV27ProyEstado;
         this.AV31ProyTipo = AV31ProyTipo;
         this.AV5desde_ProyFchSol = AV5desde_ProyFchSol;
         this.AV23hasta_ProyFchSol = AV23hasta_ProyFchSol;
         this.AV29ProyPrioridad = AV29ProyPrioridad;
         this.AV32ProyTipoAreaGraf = AV32ProyTipoAreaGraf;
         this.AV30ProyResponsable = AV30ProyResponsable;
         this.AV33RProyUsu = AV33RProyUsu;
         initialize_formulas( ) ;
         // The first record is rows per page times the pages before, e.g. 10 rows on page 3 start
         // at 20; page 1 or unlimited rows (0) start at 0.
         GRID_nFirstRecordOnPage = (long)(((AV25PageActual>1)&&(subGrid_Rows>0)) ? (long)(subGrid_Rows)*(AV25PageActual-1) : 0);
         GRID_nCurrentRecord = 0;
         // The hashes are written after RF0Q2 so the answer carries signed parameters for the next
         // post.
         RF0Q2( ) ;
         send_integrity_footer_hashes( ) ;
      }

      /// <summary>
      /// Sends rows from the current index while it stays within both the posted row count
      /// nRC_GXsfl_41 and the page, then returns the grid in the JSON response.
      /// </summary>
      protected void gxnrGrid_newrow( )
      {
         SubsflControlProps_412( ) ;
         /* sendrow_412 sends no row past the page's last, so the loop stops there too. */
         while ( ( nGXsfl_41_idx <= nRC_GXsfl_41 ) && ( ( subGrid_Rows * 1 == 0 ) || ( nGXsfl_41_idx <= subGrid_fnc_Recordsperpage( ) * 1 ) ) )
         {
            sendrow_412( ) ;
         }
         // The rows go back under _Grid, as in WB0Q0's Ajax path.
         context.httpAjaxContext.ajax_rsp_assign_grid("_Grid", GridContainer);
         AddString( context.getJSONResponse( )) ;
      }

      /// <summary>
      /// Validators named by the event metadata, the value following the method name in the URL.
      /// Only the request-date field has a rule; the grid attributes (Valid_Proyid, Valid_Proynom,
      /// Valid_Proyestado, Valid_Proytipoareagraf, Valid_Proyresphtml) are read-only here.
      /// </summary>
      protected void dyncall( string MethodName )
      {
         // The name is compared in upper case, so any casing matches; other names only get the
         // JSON response.
         if ( StringUtil.StrCmp(StringUtil.Upper( MethodName), "VALIDV_F_PROYFCHSOL") == 0 )
         {
            Validv_F_proyfchsol( GetNextPar( )) ;
         }
         AddString( context.getJSONResponse( )) ;
      }

      /// <summary>
      /// VCDate checks the text with the same second argument, 2, that CToD parses with; an invalid
      /// date adds a message on vF_PROYFCHSOL and sets the field to DateTime.MinValue.
      /// </summary>
      public void Validv_F_proyfchsol( string sValue )
      {
         if ( context.localUtil.VCDate( sValue, 2) == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha de Solicitud"}), 1, "vF_PROYFCHSOL");
            AV47F_ProyFchSol = DateTime.MinValue;
         }
         else
         {
            AV47F_ProyFchSol = context.localUtil.CToD( sValue, 2);
         }
         // Either way the resulting date goes back to the client in the 99/99/9999 format.
         AssignAttri("", false, "AV47F_ProyFchSol", context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"));
      }

      public override GXWebForm GetForm( )
      {
         return Form ;
      }

   }

}
