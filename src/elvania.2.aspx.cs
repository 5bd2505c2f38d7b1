/*
 * Runs a paged, filtered project list page. On every request STRUP0Q0 sets the program name and
 * description, then runs the start event E180Q2. E180Q2 sets default filters and rows per page,
 * checks the user's permission, records an audit entry on GET, and fills the Chosen option lists.
 * On POST, STRUP0Q0 reads back the grid offset, rows per page and filter values that earlier
 * responses wrote as hidden fields. The paging buttons change AV25PageActual, and S192 recomputes
 * the totals and converts the page number into GRID_nFirstRecordOnPage, the offset the grid reads.
 * When a row starts, E120Q2 loads that project's responsables into the session and a web
 * component, then opens a modal.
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
      /// Finds the offset of the first record on the last page. With 10 rows per page: 23 records
      /// gives 23 % 10 = 3, so the offset is 23 - 3 = 20. 30 records takes the exact-multiple
      /// branch, giving 30 - 10 = 20. 7 records is not above one page, so the offset is 0. The
      /// method always returns 0.
      /// </summary>
      protected short subgrid_lastpage( )
      {
         GRID_nRecordCount = subGrid_fnc_Recordcount( );
         if ( GRID_nRecordCount > subGrid_fnc_Recordsperpage( ) )
         {
            // When the count divides evenly, the remainder is 0, and subtracting it would leave
            // the offset equal to the count, one page past the end. So a whole page is subtracted
            // instead.
            if ( (GRID_nRecordCount % (subGrid_fnc_Recordsperpage( ))) == 0 )
            {
               GRID_nFirstRecordOnPage = (long)(GRID_nRecordCount-subGrid_fnc_Recordsperpage( ));
            }
            else
            {
               GRID_nFirstRecordOnPage = (long)(GRID_nRecordCount-(GRID_nRecordCount % (subGrid_fnc_Recordsperpage( ))));
            }
         }
         else
         {
            GRID_nFirstRecordOnPage = 0;
         }
         // The offset goes out as a hidden field so the next POST can read it back in STRUP0Q0. It
         // is written with up to 15 digits and no decimals.
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
         // In full Ajax mode the grid is reloaded at once, with every filter value passed along,
         // so it shows the new offset.
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV47F_ProyFchSol, AV53nrograf, AV54tipo, AV55cliente, AV48GMesId, AV51TIPCONS, AV50GEstId, AV25PageActual, AV27ProyEstado, AV31ProyTipo, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV29ProyPrioridad, AV32ProyTipoAreaGraf, AV30ProyResponsable, AV33RProyUsu) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Turns a 1-based page number into a record offset. Page 3 at 10 rows gives 10 * (3 - 1) =
      /// 20. Page 0 or a negative page gives 0. No upper bound is applied, so callers are expected
      /// to pass a page that already fits the total. The method always returns 0.
      /// </summary>
      protected int subgrid_gotopage( int nPageNo )
      {
         if ( nPageNo > 0 )
         {
            GRID_nFirstRecordOnPage = (long)(subGrid_fnc_Recordsperpage( )*(nPageNo-1));
         }
         else
         {
            GRID_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV47F_ProyFchSol, AV53nrograf, AV54tipo, AV55cliente, AV48GMesId, AV51TIPCONS, AV50GEstId, AV25PageActual, AV27ProyEstado, AV31ProyTipo, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV29ProyPrioridad, AV32ProyTipoAreaGraf, AV30ProyResponsable, AV33RProyUsu) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Sets the program name and description that later code reads: the title and permission
      /// redirect in E180Q2, and the audit entry. It therefore has to run before E180Q2.
      /// </summary>
      protected void before_start_formulas( )
      {
         /* GeneXus formulas. */
         AV60Pgmname = "elvania";
         AssignAttri("", false, "AV60Pgmname", AV60Pgmname);
         AV59Pgmdesc = "Lista de Proyectos";
         AssignAttri("", false, "AV59Pgmdesc", AV59Pgmdesc);
         context.Gx_err = 0;
      }

      /// <summary>
      /// Builds the request state. It runs the formulas, then the start event, then either reads
      /// the posted values (POST) or runs dynload_actions (any other method). On POST the start
      /// event's defaults are overwritten by what the browser sent back.
      /// </summary>
      protected void STRUP0Q0( )
      {
         /* Before Start, stand alone formulas. */
         before_start_formulas( ) ;
         // The flag is 0 while E180Q2 runs and 1 once it has returned.
         context.wbGlbDoneStart = 0;
         /* Execute Start event if defined. */
         E180Q2 ();
         context.wbGlbDoneStart = 1;
         /* After Start, stand alone formulas. */
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            /* Read Subfile selected row values. */
            nRC_GXsfl_41 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_41"), ".", ","));
            // These read back the grid state that earlier responses wrote as hidden fields. Here
            // that is the offset; the posted row count and EOF flag come from the same round trip.
            GRID_nFirstRecordOnPage = (long)(context.localUtil.CToN( cgiGet( "GRID_nFirstRecordOnPage"), ".", ","));
            GRID_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRID_nEOF"), ".", ","));
            // Replaces the 10 rows that E180Q2 just set with the posted value, then writes it out
            // again so it survives the next round trip.
            subGrid_Rows = (int)(context.localUtil.CToN( cgiGet( "GRID_Rows"), ".", ","));
            GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
            /* Read variables values. */
            AV28ProyNom = cgiGet( edtavProynom_Internalname);
            AssignAttri("", false, "AV28ProyNom", AV28ProyNom);
            // Accepts a page number from 0 to 99999999. A value outside that range, such as -1,
            // adds a bad-number message, moves focus to the field, sets wbErr and resets the page
            // to 0.
            if ( ( context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ",") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ",") > Convert.ToDecimal( 99999999 )) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vPAGEACTUAL");
               GX_FocusControl = edtavPageactual_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV25PageActual = 0;
               AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
            }
            else
            {
               AV25PageActual = (int)(context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ","));
               AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
            }
            // Applies the same 0 to 99999999 range check to the total page count. A failure resets
            // the count to 0 and sets wbErr.
            if ( ( context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ",") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ",") > Convert.ToDecimal( 99999999 )) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vTOTALPAGE");
               GX_FocusControl = edtavTotalpage_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV39TotalPage = 0;
               AssignAttri("", false, "AV39TotalPage", StringUtil.LTrimStr( (decimal)(AV39TotalPage), 8, 0));
            }
            else
            {
               AV39TotalPage = (int)(context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ","));
               AssignAttri("", false, "AV39TotalPage", StringUtil.LTrimStr( (decimal)(AV39TotalPage), 8, 0));
            }
            // The date is parsed with format code 2, the same code used for CToD below. A date
            // that fails validation is reported and replaced by DateTime.MinValue.
            if ( context.localUtil.VCDate( cgiGet( edtavF_proyfchsol_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha de Solicitud"}), 1, "vF_PROYFCHSOL");
               GX_FocusControl = edtavF_proyfchsol_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV47F_ProyFchSol = DateTime.MinValue;
               AssignAttri("", false, "AV47F_ProyFchSol", context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"));
            }
            else
            {
               AV47F_ProyFchSol = context.localUtil.CToD( cgiGet( edtavF_proyfchsol_Internalname), 2);
               AssignAttri("", false, "AV47F_ProyFchSol", context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"));
            }
            /* Read saved values. */
            nGXsfl_41_idx = (int)(context.localUtil.CToN( cgiGet( subGrid_Internalname+"_ROW"), ".", ","));
            sGXsfl_41_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_41_idx), 4, 0), 4, "0");
            SubsflControlProps_412( ) ;
            // Row values are read only when a row index above 0 was posted. Otherwise the
            // A-prefixed fields keep their previous values.
            if ( nGXsfl_41_idx > 0 )
            {
               /* Read variables values. */
               A16ProyId = cgiGet( edtProyId_Internalname);
               A20ProyNom = cgiGet( edtProyNom_Internalname);
               // Each value read is paired with its n-prefixed flag set to false, so the field
               // counts as having a value rather than being null.
               n20ProyNom = false;
               A475ProyNomHTML = cgiGet( edtProyNomHTML_Internalname);
               A464ProyEstadoHTML = cgiGet( edtProyEstadoHTML_Internalname);
               A456ProyAvancHTML = cgiGet( edtProyAvancHTML_Internalname);
               cmbProyPrioridad.Name = cmbProyPrioridad_Internalname;
               cmbProyPrioridad.CurrentValue = cgiGet( cmbProyPrioridad_Internalname);
               // The priority combo keeps the raw string as its current value, while
               // A24ProyPrioridad gets it parsed as a number with "." as the decimal separator.
               A24ProyPrioridad = (short)(NumberUtil.Val( cgiGet( cmbProyPrioridad_Internalname), "."));
               n24ProyPrioridad = false;
               cmbProyEstado.Name = cmbProyEstado_Internalname;
               cmbProyEstado.CurrentValue = cgiGet( cmbProyEstado_Internalname);
               A25ProyEstado = cgiGet( cmbProyEstado_Internalname);
               n25ProyEstado = false;
               cmbProyEstReg.Name = cmbProyEstReg_Internalname;
               cmbProyEstReg.CurrentValue = cgiGet( cmbProyEstReg_Internalname);
               A21ProyEstReg = cgiGet( cmbProyEstReg_Internalname);
               n21ProyEstReg = false;
               cmbProyTipoAreaGraf.Name = cmbProyTipoAreaGraf_Internalname;
               cmbProyTipoAreaGraf.CurrentValue = cgiGet( cmbProyTipoAreaGraf_Internalname);
               A27ProyTipoAreaGraf = cgiGet( cmbProyTipoAreaGraf_Internalname);
               n27ProyTipoAreaGraf = false;
               A469ProyFchFinRep = context.localUtil.CToD( cgiGet( edtProyFchFinRep_Internalname), 2);
               A473ProyHorTot = context.localUtil.CToN( cgiGet( edtProyHorTot_Internalname), ".", ",");
               n473ProyHorTot = false;
               A484ProyPerTot = (short)(context.localUtil.CToN( cgiGet( edtProyPerTot_Internalname), ".", ","));
               n484ProyPerTot = false;
               A487ProyResponsableHTML = cgiGet( edtProyResponsableHTML_Internalname);
               A485ProyRespHTML = cgiGet( edtProyRespHTML_Internalname);
            }
            // The session key comes from the GX_SESSION_ID cookie, decrypted with the server key.
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            // If the name filter differs from the value last sent to the page, paging goes back to
            // the first record, and the page number the captions show to page 1. Otherwise the old
            // offset could point past the end of the new result.
            if ( StringUtil.StrCmp(cgiGet( "GXH_vPROYNOM"), AV28ProyNom) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
               AV25PageActual = 1;
               AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
            }
            // The date filter gets the same reset. The previously sent value is parsed with format
            // 2 and compared with the date just read.
            if ( context.localUtil.CToD( cgiGet( "GXH_vF_PROYFCHSOL"), 2) != AV47F_ProyFchSol )
            {
               GRID_nFirstRecordOnPage = 0;
               AV25PageActual = 1;
               AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
            }
         }
         else
         {
            // A request that is not a POST has no posted grid state to read.
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Runs the start event on its own, without the formulas or posted-value reading that
      /// STRUP0Q0 does.
      /// </summary>
      protected void GXStart( )
      {
         /* Execute user event: E180Q2 */
         E180Q2 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Start event. It sets defaults and page decorations, guards access, and fills every option
      /// list before the grid loads.
      /// </summary>
      protected void E180Q2( )
      {
         /* Start Routine */
         AV47F_ProyFchSol = context.localUtil.CToD( "01/12/2018", 2);
         AssignAttri("", false, "AV47F_ProyFchSol", context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"));
         Form.Headerrawhtml = Form.Headerrawhtml + "<link href=\"Chosen/chosen.css\" rel=\"stylesheet\" type=\"text/css\" />";
         Form.Headerrawhtml = Form.Headerrawhtml + "<link href=\"Chosen/chosen.min.css\" rel=\"stylesheet\" type=\"text/css\" />";
         ((StringCollection)Form.Jscriptsrc).Add("Chosen/chosen.jquery.js");
         ((StringCollection)Form.Jscriptsrc).Add("Chosen/ChosenRender.js");
         // Cleared before being used as the out parameter that receives the title markup.
         GXt_char1 = "";
         // Builds the page title from the description and a subtitle, with a link to the dashboard
         // page. The result comes back in GXt_char1.
         new prc_seg_gettitulo(context ).execute(  AV59Pgmdesc,  "Lista de proyectos, requerimientos y tareas cotidianas",  "Dashboard",  formatLink("wp_prueba_highcharts.aspx") ,  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  AV59Pgmdesc, out  GXt_char1) ;
         AssignAttri("", false, "AV59Pgmdesc", AV59Pgmdesc);
         AssignAttri("", false, "AV59Pgmdesc", AV59Pgmdesc);
         lblTxttitulo_Caption = GXt_char1;
         AssignProp("", false, lblTxttitulo_Internalname, "Caption", lblTxttitulo_Caption, true);
         // A user without the permitted action is sent to the not-authorized page, with the
         // URL-encoded description in the query string, and the form is disabled. This routine has
         // no return here, so the steps below still run.
         if ( ! new pract_accion_permitida(context).executeUdp( "AC570000000") )
         {
            CallWebObject(formatLink("wpact_no_autorizado.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV59Pgmdesc)));
            context.wjLocDisableFrm = 1;
         }
         edtavF_proyfchsol_Visible = 0;
         AssignProp("", false, edtavF_proyfchsol_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavF_proyfchsol_Visible), 5, 0), true);
         lblBtnbuscar_Caption = "<div class=\"btn Btn_Mnt bottom-filtro\" title=\"Realizar búsqueda\"><i class=\"fa fa-icon fa-color-black fa-search\" aria-hidden=\"true\"></i></div>";
         AssignProp("", false, lblBtnbuscar_Internalname, "Caption", lblBtnbuscar_Caption, true);
         lblBtntareas_Caption = "<div class=\"btn Btn_Mnt\" title=\"Lista de tareas\"><i class=\"fa fa-icon fa-align-left\" aria-hidden=\"true\"></i> Tareas</div>";
         AssignProp("", false, lblBtntareas_Internalname, "Caption", lblBtntareas_Caption, true);
         lblBtnresponsable_Caption = "";
         AssignProp("", false, lblBtnresponsable_Internalname, "Caption", lblBtnresponsable_Caption, true);
         // Clearing the script caption here means the modal toggle set by S172 only appears after
         // a row has been loaded.
         lblHtml_script_Caption = "";
         AssignProp("", false, lblHtml_script_Internalname, "Caption", lblHtml_script_Caption, true);
         // Restores the name filter from the session value SES_ProyNom.
         AV28ProyNom = AV41WEBSESSION.Get("SES_ProyNom");
         AssignAttri("", false, "AV28ProyNom", AV28ProyNom);
         divTable8_Visible = 0;
         AssignProp("", false, divTable8_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTable8_Visible), 5, 0), true);
         // Sets the initial page size to 10 rows. On POST, STRUP0Q0 replaces it with the posted
         // value.
         subGrid_Rows = 10;
         GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
         // Only a GET, the first load of the page, completes the project data and writes the audit
         // entry. Posts back to the page skip both, so one entry is written per page load.
         if ( StringUtil.StrCmp(AV6HttpRequest.Method, "GET") == 0 )
         {
            new prc_completardatos_proyectos(context ).execute(  ) ;
            AV7AActDes = "Se ha ingresado " + AV59Pgmdesc;
            AV8AActUsu = AV41WEBSESSION.Get("SES_CODIGO_USUARIO");
            AV9AActUsuNom = AV41WEBSESSION.Get("SES_NOMBRE_USUARIO");
            new pract_guardar_auditoria(context).executeSubmit( AV8AActUsu,  AV9AActUsuNom,  AV60Pgmname,  AV59Pgmdesc,  AV7AActDes) ;
         }
         /* Execute user subroutine: 'LOADRESPONSABLE' */
         S112 ();
         if (returnInSub) return;
         /* Execute user subroutine: 'LOADRESPONSABLEDESARROLLO' */
         S122 ();
         if (returnInSub) return;
         /* Execute user subroutine: 'LOADESTADO' */
         S132 ();
         if (returnInSub) return;
         /* Execute user subroutine: 'LOADPROYECTOS' */
         S142 ();
         if (returnInSub) return;
         /* Execute user subroutine: 'LOADPRIORIDAD' */
         S152 ();
         if (returnInSub) return;
         /* Execute user subroutine: 'LOADTIPO' */
         S162 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Runs as each grid row starts, while A16ProyId and A20ProyNom hold that row's project.
      /// </summary>
      protected void E120Q2( )
      {
         /* Startrow_Routine */
         /* Execute user subroutine: 'LOADLISTARESPONSABLE' */
         S182 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Loads the responsables for the current row's project and stores them in the session as
      /// JSON under ses_sdt_responsables_proyectos. It then prepares the
      /// wbc_act_responsable_proyecto component with the prefix W0093, the project id and the name,
      /// draws it in full Ajax mode, and finally toggles the modal through S172.
      /// </summary>
      protected void S182( )
      {
         /* 'LOADLISTARESPONSABLE' Routine */
         GXt_objcol_Sdtsdt_responsables_proyectos2 = AV36sdt_responsables_proyectos;
         new prc_act_cargar_responsables(context ).execute(  A16ProyId, out  GXt_objcol_Sdtsdt_responsables_proyectos2) ;
         AV36sdt_responsables_proyectos = GXt_objcol_Sdtsdt_responsables_proyectos2;
         AV41WEBSESSION.Set("ses_sdt_responsables_proyectos", AV36sdt_responsables_proyectos.ToJSonString(false));
         // The names are compared in lower case, so the component is created and initialised only
         // when a different one, or none, is loaded. Otherwise the existing instance is reused.
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wc_Component), StringUtil.Lower( "wbc_act_responsable_proyecto")) != 0 )
         {
            WebComp_Wc = getWebComponent(GetType(), "GeneXus.Programs", "wbc_act_responsable_proyecto", new Object[] {context} );
            WebComp_Wc.ComponentInit();
            WebComp_Wc.Name = "wbc_act_responsable_proyecto";
            WebComp_Wc_Component = "wbc_act_responsable_proyecto";
         }
         // By this point the component name is always non-empty, because it was either just set or
         // already equal to the component's name. The component is therefore prepared with the
         // current row's values on every call.
         if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
         {
            WebComp_Wc.setjustcreated();
            WebComp_Wc.componentprepare(new Object[] {(String)"W0093",(String)"",(string)A16ProyId,(string)A20ProyNom});
            WebComp_Wc.componentbind(new Object[] {(String)"",(String)""});
         }
         if ( isFullAjaxMode( ) )
         {
            // The drawn markup is wrapped in start and end markers keyed to the same W0093 prefix
            // passed to componentprepare.
            context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0093"+"");
            WebComp_Wc.componentdraw();
            context.httpAjaxContext.ajax_rspEndCmp();
         }
         /* Execute user subroutine: 'MOSTRARMODAL' */
         S172 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Excel export. It builds the sheet data from all nine list filters, creates a file with the
      /// base name ListaProyectos, and redirects the browser to the resulting file link.
      /// </summary>
      protected void E190Q2( )
      {
         /* Excel_Click Routine */
         new prc_generar_sdtexcel(context ).execute(  AV28ProyNom,  AV27ProyEstado,  AV31ProyTipo,  AV5desde_ProyFchSol,  AV23hasta_ProyFchSol,  AV29ProyPrioridad,  AV32ProyTipoAreaGraf,  AV30ProyResponsable,  AV33RProyUsu, out  AV34SDT_EXCEL) ;
         AssignAttri("", false, "AV28ProyNom", AV28ProyNom);
         GXt_char1 = "ListaProyectos";
         // The base name is passed by ref, so the called procedure may change GXt_char1.
         new prc_seg_generarexcel(context ).execute( ref  GXt_char1,  AV34SDT_EXCEL, out  AV22FileName) ;
         CallWebObject(formatLink(AV22FileName) );
         // Unlike the permission redirect, which sets this to 1, the form stays enabled after the
         // download.
         context.wjLocDisableFrm = 0;
      }

      /// <summary>
      /// Refresh event. It loads the project id collection from the chart filters, signs those
      /// filter values, and recomputes the paging captions.
      /// </summary>
      protected void E200Q2( )
      {
         // The flag keeps the refresh body from running twice in one request.
         if (gx_refresh_fired) return;
         gx_refresh_fired = true;
         GXt_objcol_svchar3 = AV52Col_ProyId;
         new prc_cargar_proyid(context ).execute(  AV53nrograf,  AV54tipo,  AV55cliente,  AV48GMesId,  AV51TIPCONS,  AV50GEstId, out  GXt_objcol_svchar3) ;
         AssignAttri("", false, "AV53nrograf", AV53nrograf);
         // Each chart filter is sent back with a signed token in a gxhash_v field, built from its
         // formatted text. Numbers use the "ZZZZZZZZZ9" picture, so 42 becomes eight spaces
         // followed by 42, ten characters in all.
         GxWebStd.gx_hidden_field( context, "gxhash_vNROGRAF", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV53nrograf, "")), context));
         AssignAttri("", false, "AV54tipo", AV54tipo);
         GxWebStd.gx_hidden_field( context, "gxhash_vTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV54tipo, "")), context));
         AssignAttri("", false, "AV55cliente", StringUtil.LTrimStr( (decimal)(AV55cliente), 10, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vCLIENTE", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV55cliente), "ZZZZZZZZZ9"), context));
         AssignAttri("", false, "AV48GMesId", StringUtil.LTrimStr( (decimal)(AV48GMesId), 10, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vGMESID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV48GMesId), "ZZZZZZZZZ9"), context));
         AssignAttri("", false, "AV51TIPCONS", AV51TIPCONS);
         GxWebStd.gx_hidden_field( context, "gxhash_vTIPCONS", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV51TIPCONS, "")), context));
         AssignAttri("", false, "AV50GEstId", AV50GEstId);
         GxWebStd.gx_hidden_field( context, "gxhash_vGESTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV50GEstId, "")), context));
         AV52Col_ProyId = GXt_objcol_svchar3;
         // prc_paginado receives the record count and returns the total pages and both captions.
         // The page is passed by ref, so its value after the call is the one the captions
         // describe.
         new prc_paginado(context ).execute(  subGrid_fnc_Recordcount(), ref  AV25PageActual, out  AV39TotalPage, out  AV44textopagina, out  AV46textopagina2) ;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         AssignAttri("", false, "AV39TotalPage", StringUtil.LTrimStr( (decimal)(AV39TotalPage), 8, 0));
         lblTextpaginado_Caption = AV46textopagina2;
         AssignProp("", false, lblTextpaginado_Internalname, "Caption", lblTextpaginado_Caption, true);
         lblTextblockpaginado_Caption = AV44textopagina;
         AssignProp("", false, lblTextblockpaginado_Internalname, "Caption", lblTextblockpaginado_Caption, true);
         // The page-number and total inputs are hidden, but they are still posted and
         // range-checked in STRUP0Q0.
         edtavPageactual_Visible = 0;
         AssignProp("", false, edtavPageactual_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavPageactual_Visible), 5, 0), true);
         edtavTotalpage_Visible = 0;
         AssignProp("", false, edtavTotalpage_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavTotalpage_Visible), 5, 0), true);
      }

      /// <summary>
      /// Runs when the paging plugin changes. It always returns to page 1, which is offset 0, and
      /// asks for an Ajax refresh. It does not recompute totals the way S192 does.
      /// </summary>
      protected void E130Q2( )
      {
         /* Plgpaginado_Changed Routine */
         AV25PageActual = 1;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         subgrid_gotopage( AV25PageActual) ;
         context.DoAjaxRefresh();
      }

      protected void E140Q2( )
      {
         /* Lbtnfirst_Click Routine */
         AV25PageActual = 1;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         /* Execute user subroutine: 'BUSCAR' */
         S192 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Moves one page back, for example from 3 to 2. S192 then passes the new value through
      /// prc_paginado by ref before it becomes an offset.
      /// </summary>
      protected void E150Q2( )
      {
         /* Lbtnprevious_Click Routine */
         AV25PageActual = AV25PageActual - 1;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         /* Execute user subroutine: 'BUSCAR' */
         S192 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Moves one page forward. The value goes through prc_paginado in S192 before
      /// subgrid_gotopage uses it.
      /// </summary>
      protected void E160Q2( )
      {
         /* Lbtnnext_Click Routine */
         AV25PageActual = AV25PageActual + 1;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         /* Execute user subroutine: 'BUSCAR' */
         S192 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Jumps to the last page, using the total kept from the most recent prc_paginado call.
      /// </summary>
      protected void E170Q2( )
      {
         /* Lbtnlast_Click Routine */
         AV25PageActual = AV39TotalPage;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         /* Execute user subroutine: 'BUSCAR' */
         S192 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// The order matters. prc_paginado refreshes the page and the total first, and only then does
      /// subgrid_gotopage turn the page into an offset; for example, page 2 at 10 rows gives offset
      /// 10.
      /// </summary>
      protected void S192( )
      {
         /* 'BUSCAR' Routine */
         new prc_paginado(context ).execute(  subGrid_fnc_Recordcount(), ref  AV25PageActual, out  AV39TotalPage, out  AV44textopagina, out  AV46textopagina2) ;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         AssignAttri("", false, "AV39TotalPage", StringUtil.LTrimStr( (decimal)(AV39TotalPage), 8, 0));
         subgrid_gotopage( AV25PageActual) ;
      }

      /// <summary>
      /// Puts a script into the caption that toggles the element with id MYMODAL. Because toggle
      /// flips the current state, each call shows or hides the modal.
      /// </summary>
      protected void S172( )
      {
         /* 'MOSTRARMODAL' Routine */
         lblHtml_script_Caption = "<script>$('#MYMODAL').modal('toggle')</script>";
         AssignProp("", false, lblHtml_script_Internalname, "Caption", lblHtml_script_Caption, true);
      }

      /// <summary>
      /// Turns the responsables list into Chosen items. Each item has a sequential Id starting at
      /// 1, the user code as Idv, the full name as Value, and is unselected. The loop walks the
      /// collection with 1-based Item positions, so an empty result adds nothing.
      /// </summary>
      protected void S112( )
      {
         /* 'LOADRESPONSABLE' Routine */
         AV24Id = 1;
         AV62GXV2 = 1;
         GXt_objcol_SdtSDT_RESPONSABLE4 = AV61GXV1;
         new prc_get_responsables(context ).execute( out  GXt_objcol_SdtSDT_RESPONSABLE4) ;
         AV61GXV1 = GXt_objcol_SdtSDT_RESPONSABLE4;
         while ( AV62GXV2 <= AV61GXV1.Count )
         {
            AV35SDT_RESPONSABLE = ((SdtSDT_RESPONSABLE)AV61GXV1.Item(AV62GXV2));
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            // AV24Id is a long, but Id is stored as a short.
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = AV35SDT_RESPONSABLE.gxTpr_Resusecod;
            AV17ChosenItem.gxTpr_Value = AV35SDT_RESPONSABLE.gxTpr_Resusenomcom;
            AV17ChosenItem.gxTpr_Selected = false;
            AV14ChosenDataResponsable.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1);
            AV62GXV2 = (int)(AV62GXV2+1);
         }
      }

      /// <summary>
      /// Follows the same pattern as S112, using the development responsables source and filling
      /// AV15ChosenDataResponsableD.
      /// </summary>
      protected void S122( )
      {
         /* 'LOADRESPONSABLEDESARROLLO' Routine */
         AV24Id = 1;
         AV64GXV4 = 1;
         GXt_objcol_SdtSDT_RESPONSABLE4 = AV63GXV3;
         new prc_get_responsablesdesarrollo(context ).execute( out  GXt_objcol_SdtSDT_RESPONSABLE4) ;
         AV63GXV3 = GXt_objcol_SdtSDT_RESPONSABLE4;
         while ( AV64GXV4 <= AV63GXV3.Count )
         {
            AV35SDT_RESPONSABLE = ((SdtSDT_RESPONSABLE)AV63GXV3.Item(AV64GXV4));
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = AV35SDT_RESPONSABLE.gxTpr_Resusecod;
            AV17ChosenItem.gxTpr_Value = AV35SDT_RESPONSABLE.gxTpr_Resusenomcom;
            AV17ChosenItem.gxTpr_Selected = false;
            AV15ChosenDataResponsableD.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1);
            AV64GXV4 = (int)(AV64GXV4+1);
         }
      }

      /// <summary>
      /// Builds the priority items from the numeric domain. The Idv is the value formatted to width
      /// 1 and trimmed, so 3 becomes "3". Value holds the domain's description for that value.
      /// </summary>
      protected void S152( )
      {
         /* 'LOADPRIORIDAD' Routine */
         AV24Id = 1;
         AV66GXV6 = 1;
         AV65GXV5 = gxdomaincactprio.getValues();
         while ( AV66GXV6 <= AV65GXV5.Count )
         {
            AV10CActPrio = AV65GXV5.GetNumeric(AV66GXV6);
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = StringUtil.Trim( StringUtil.Str( (decimal)(AV10CActPrio), 1, 0));
            AV17ChosenItem.gxTpr_Value = gxdomaincactprio.getDescription(context,AV10CActPrio);
            AV17ChosenItem.gxTpr_Selected = false;
            AV13ChosenDataPrioridad.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1);
            AV66GXV6 = (int)(AV66GXV6+1);
         }
      }

      /// <summary>
      /// Builds the project-type items from the domain values, with the value itself as Idv and its
      /// description as Value.
      /// </summary>
      protected void S162( )
      {
         /* 'LOADTIPO' Routine */
         AV24Id = 1;
         AV68GXV8 = 1;
         AV67GXV7 = gxdomaintipo_proyecto.getValues();
         while ( AV68GXV8 <= AV67GXV7.Count )
         {
            AV37Tipo_Proyecto = (string)(AV67GXV7.Item(AV68GXV8));
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = AV37Tipo_Proyecto;
            AV17ChosenItem.gxTpr_Value = gxdomaintipo_proyecto.getDescription(context,AV37Tipo_Proyecto);
            AV17ChosenItem.gxTpr_Selected = false;
            AV16ChosenDataTipo.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1);
            AV68GXV8 = (int)(AV68GXV8+1);
         }
      }

      /// <summary>
      /// Builds the project-state items from the state domain, with Ids numbered from 1 again
      /// because AV24Id is reset at the start.
      /// </summary>
      protected void S142( )
      {
         /* 'LOADPROYECTOS' Routine */
         AV24Id = 1;
         AV70GXV10 = 1;
         AV69GXV9 = gxdomainestadoproyecto.getValues();
         while ( AV70GXV10 <= AV69GXV9.Count )
         {
            AV21EstadoProyecto = (string)(AV69GXV9.Item(AV70GXV10));
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = AV21EstadoProyecto;
            AV17ChosenItem.gxTpr_Value = gxdomainestadoproyecto.getDescription(context,AV21EstadoProyecto);
            AV17ChosenItem.gxTpr_Selected = false;
            AV12ChosenDataEstados.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1);
            AV70GXV10 = (int)(AV70GXV10+1);
         }
      }

      /// <summary>
      /// Builds the division items from the area-type domain into AV11ChosenDataDivision.
      /// </summary>
      protected void S132( )
      {
         /* 'LOADESTADO' Routine */
         AV24Id = 1;
         AV72GXV12 = 1;
         AV71GXV11 = gxdomaintipoareagraf.getValues();
         while ( AV72GXV12 <= AV71GXV11.Count )
         {
            AV38TipoAreaGraf = (string)(AV71GXV11.Item(AV72GXV12));
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = AV38TipoAreaGraf;
            AV17ChosenItem.gxTpr_Value = gxdomaintipoareagraf.getDescription(context,AV38TipoAreaGraf);
            AV17ChosenItem.gxTpr_Selected = false;
            AV11ChosenDataDivision.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1);
            AV72GXV12 = (int)(AV72GXV12+1);
         }
      }

      /// <summary>
      /// Load event, run once per record. It sends the row and advances the current-record counter.
      /// </summary>
      private void E210Q2( )
      {
         /* Load Routine */
         sendrow_412( ) ;
         GRID_nCurrentRecord = (long)(GRID_nCurrentRecord+1);
         // The row is pushed to the client by Ajax only in full Ajax mode and only when the grid
         // is not being refreshed. The 41 is the grid number that its state fields, such as
         // nRC_GXsfl_41, also carry.
         if ( isFullAjaxMode( ) && ! bGXsfl_41_Refreshing )
         {
            DoAjaxLoad(41, GridRow);
         }
      }
   }
}
