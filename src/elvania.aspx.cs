/*
 * Loads and pages a grid of project records for a web page. RF0Q2 runs the filtered, paged cursor
 * H000Q2. For each row it copies the columns into page attributes, builds several HTML fragments
 * for display and runs a per-row event. The subgrid_* paging methods move GRID_nFirstRecordOnPage,
 * the offset RF0Q2 reads, and then refresh the grid. subGrid_fnc_Recordcount repeats the same
 * filters on the counting cursor H000Q3, so counts and pages match. send_integrity_lvl_hashes0Q2
 * writes each row's read-only values and the page's filter variables as hidden fields, each with a
 * signed token.
 */
using System;
using System.Net;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	public partial class elvania : GeneXus.Http.GXDataArea
	{
		/// <summary>
		/// Rebuilds the grid: runs event E200Q2 first, then, unless a redirect or a user return is
		/// pending, fetches one page of rows and renders each one. It ends by calling WB0Q0 to
		/// close the grid.
		/// </summary>
		protected void RF0Q2()
		{
			initialize_formulas();
			// Multi-value controls are cleared here and set again by fix_multi_value_controls
			// further down, after the components have started.
			clear_multi_value_controls();
			// In Ajax mode the client keeps its old rows, so they are dropped before the new page
			// is added.
			if ( isAjaxCallMode( ) )
			{
				GridContainer.ClearRows();
			}
			// 41 is the grid's control number, the same number used in the nGXsfl_41_idx and
			// sGXsfl_41_idx row counters; wbEnd is set to it again after loading.
			wbStart = 41;
			/* Execute user event: E200Q2 */
			E200Q2 ();
			nGXsfl_41_idx = 1;
			// Turns the row index into a zero-padded four-character suffix, so row 1 becomes
			// "0001"; the per-row hidden fields use this suffix.
			sGXsfl_41_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_41_idx), 4, 0), 4, "0");
			SubsflControlProps_412( ) ;
			bGXsfl_41_Refreshing = true;
			// These properties describe the grid to the client: its name, CSS classes, cell
			// spacing, row colour style and page size.
			GridContainer.AddObjectProperty("GridName", "Grid");
			GridContainer.AddObjectProperty("CmpContext", "");
			GridContainer.AddObjectProperty("InMasterPage", "false");
			GridContainer.AddObjectProperty("Class", "Table table-bordered table-hover dataTable");
			GridContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
			GridContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
			GridContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Backcolorstyle), 1, 0, ".", "")));
			// With subGrid_Rows at 0, subGrid_fnc_Recordsperpage returns -1, which here stands for
			// no paging.
			GridContainer.PageSize = subGrid_fnc_Recordsperpage( );
			if ( ( ! context.WillRedirect( ) ) && ( context.nUserReturn != 1 ) )
			{
				WebComp_Component1.componentstart();
			}
			// The second web component starts only if WebComp_Wc_Component names one; an empty
			// name skips it.
			if ( ( ! context.WillRedirect( ) ) && ( context.nUserReturn != 1 ) && ( StringUtil.Len( WebComp_Wc_Component) != 0 ) )
			{
				WebComp_Wc.componentstart();
			}
			// The flag is true only while fix_multi_value_controls runs.
			gxdyncontrolsrefreshing = true;
			fix_multi_value_controls( ) ;
			gxdyncontrolsrefreshing = false;
			if ( ( ! context.WillRedirect( ) ) && ( context.nUserReturn != 1 ) )
			{
				SubsflControlProps_412( ) ;
				// Paging window: with no paging (subGrid_Rows 0) it reads from row 0 up to 10000
				// rows. Otherwise it reads from the current page offset and asks for one row more
				// than a page; for example, Rows 10 and offset 20 give from 20, to 11.
				GXPagingFrom2 = (int)(((subGrid_Rows==0) ? 0 : GRID_nFirstRecordOnPage));
				GXPagingTo2 = ((subGrid_Rows==0) ? 10000 : subGrid_fnc_Recordsperpage( )+1);
				/* Using cursor H000Q2 */
				pr_default.dynParam(0, new Object[]{new Object[]{
				A16ProyId, AV52Col_ProyId, AV28ProyNom, A20ProyNom, A458ProyDes, A457ProyClie, A454ProyAreSol, A476ProySolPor, A21ProyEstReg, A28ProyFchSol, AV47F_ProyFchSol
				},
				new int[]{
				7, 7, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 8, 10, 8
				}
				});
				// Builds a prefix pattern from the name filter by trimming trailing blanks and
				// appending "%", so "Alfa   " becomes "Alfa%". The same pattern fills six of the
				// cursor's parameters.
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				/* Using cursor H000Q2 */
				pr_default.execute(0, new Object[] {AV47F_ProyFchSol, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, GXPagingFrom2, GXPagingTo2, GXPagingTo2});
				nGXsfl_41_idx = 1;
				sGXsfl_41_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_41_idx), 4, 0), 4, "0");
				SubsflControlProps_412( ) ;
				// Status 101 means the cursor has no more rows. When paging is on, the loop also
				// stops once GRID_nCurrentRecord reaches the page size.
				while ( (pr_default.getStatus(0) != 101) && ( ( subGrid_Rows == 0 ) || ( GRID_nCurrentRecord < subGrid_fnc_Recordsperpage( ) ) ) )
				{
					// Copies the current row's columns into the page attributes. Each n-prefixed
					// flag records whether the column was null.
					A18ProyClieId = H000Q2_A18ProyClieId[0];
					n18ProyClieId = H000Q2_n18ProyClieId[0];
					A17ProyAreSolId = H000Q2_A17ProyAreSolId[0];
					n17ProyAreSolId = H000Q2_n17ProyAreSolId[0];
					A19ProyResponsable = H000Q2_A19ProyResponsable[0];
					n19ProyResponsable = H000Q2_n19ProyResponsable[0];
					A458ProyDes = H000Q2_A458ProyDes[0];
					n458ProyDes = H000Q2_n458ProyDes[0];
					A484ProyPerTot = H000Q2_A484ProyPerTot[0];
					n484ProyPerTot = H000Q2_n484ProyPerTot[0];
					A473ProyHorTot = H000Q2_A473ProyHorTot[0];
					n473ProyHorTot = H000Q2_n473ProyHorTot[0];
					A21ProyEstReg = H000Q2_A21ProyEstReg[0];
					n21ProyEstReg = H000Q2_n21ProyEstReg[0];
					A24ProyPrioridad = H000Q2_A24ProyPrioridad[0];
					n24ProyPrioridad = H000Q2_n24ProyPrioridad[0];
					A28ProyFchSol = H000Q2_A28ProyFchSol[0];
					n28ProyFchSol = H000Q2_n28ProyFchSol[0];
					A457ProyClie = H000Q2_A457ProyClie[0];
					n457ProyClie = H000Q2_n457ProyClie[0];
					A454ProyAreSol = H000Q2_A454ProyAreSol[0];
					n454ProyAreSol = H000Q2_n454ProyAreSol[0];
					A476ProySolPor = H000Q2_A476ProySolPor[0];
					n476ProySolPor = H000Q2_n476ProySolPor[0];
					A27ProyTipoAreaGraf = H000Q2_A27ProyTipoAreaGraf[0];
					n27ProyTipoAreaGraf = H000Q2_n27ProyTipoAreaGraf[0];
					A20ProyNom = H000Q2_A20ProyNom[0];
					n20ProyNom = H000Q2_n20ProyNom[0];
					A25ProyEstado = H000Q2_A25ProyEstado[0];
					n25ProyEstado = H000Q2_n25ProyEstado[0];
					A455ProyAvance = H000Q2_A455ProyAvance[0];
					n455ProyAvance = H000Q2_n455ProyAvance[0];
					A23ProyFchRep = H000Q2_A23ProyFchRep[0];
					n23ProyFchRep = H000Q2_n23ProyFchRep[0];
					A22ProyFchFin = H000Q2_A22ProyFchFin[0];
					n22ProyFchFin = H000Q2_n22ProyFchFin[0];
					A479ProyOrgCUseApePat = H000Q2_A479ProyOrgCUseApePat[0];
					n479ProyOrgCUseApePat = H000Q2_n479ProyOrgCUseApePat[0];
					A478ProyOrgCUseNom = H000Q2_A478ProyOrgCUseNom[0];
					n478ProyOrgCUseNom = H000Q2_n478ProyOrgCUseNom[0];
					A483ProyOrgCUsuNomC = H000Q2_A483ProyOrgCUsuNomC[0];
					n483ProyOrgCUsuNomC = H000Q2_n483ProyOrgCUsuNomC[0];
					A16ProyId = H000Q2_A16ProyId[0];
					A457ProyClie = H000Q2_A457ProyClie[0];
					n457ProyClie = H000Q2_n457ProyClie[0];
					A454ProyAreSol = H000Q2_A454ProyAreSol[0];
					n454ProyAreSol = H000Q2_n454ProyAreSol[0];
					A483ProyOrgCUsuNomC = H000Q2_A483ProyOrgCUsuNomC[0];
					n483ProyOrgCUsuNomC = H000Q2_n483ProyOrgCUsuNomC[0];
					A479ProyOrgCUseApePat = H000Q2_A479ProyOrgCUseApePat[0];
					n479ProyOrgCUseApePat = H000Q2_n479ProyOrgCUseApePat[0];
					A478ProyOrgCUseNom = H000Q2_A478ProyOrgCUseNom[0];
					n478ProyOrgCUseNom = H000Q2_n478ProyOrgCUseNom[0];
					// Builds the name cell. Name, requester, area and client are HTML-encoded, and
					// the last three are upper-cased. The ID and the request date, formatted with
					// "/" separators, go in as they are.
					A475ProyNomHTML = "<div class=" + '"' + "Css_act_Descr_Grid" + '"' + "><div class=" + '"' + "Css_act_Descr_Grid_Nom" + '"' + ">" + WebUtility.HtmlEncode( A20ProyNom) + " " + gxdomaintipoareagraf.getDescription(context,A27ProyTipoAreaGraf) + "</div><div class=" + '"' + "Css_act_Descr_Grid_Det" + '"' + ">ID:<b>" + A16ProyId + "</b>, Solicitado por <b>" + WebUtility.HtmlEncode( StringUtil.Upper( A476ProySolPor)) + "</b> del área <b>" + WebUtility.HtmlEncode( StringUtil.Upper( A454ProyAreSol)) + "</b> para el cliente <b>" + WebUtility.HtmlEncode( StringUtil.Upper( A457ProyClie)) + "</b> solicitado el <b>" + StringUtil.Trim( context.localUtil.DToC( A28ProyFchSol, 2, "/")) + "</b></div></div>";
					GXt_char1 = A485ProyRespHTML;
					// The responsables HTML comes back through the out parameter, using GXt_char1
					// as a temporary holder.
					new prc_act_get_responsables_proy(context ).execute( A16ProyId, out  GXt_char1) ;
					A485ProyRespHTML = GXt_char1;
					// Picks the end date to show. An unset rescheduled date (DateTime.MinValue)
					// falls back to the planned end A22ProyFchFin; any set value of A23ProyFchRep
					// wins.
					if ( DateTime.MinValue == A23ProyFchRep )
					{
						A469ProyFchFinRep = A22ProyFchFin;
					}
					else if ( ! ( DateTime.MinValue == A23ProyFchRep ) )
					{
						A469ProyFchFinRep = A23ProyFchRep;
					}
					else
					{
						A469ProyFchFinRep = DateTime.MinValue;
					}
					// Builds a green progress bar whose width and label come from A455ProyAvance
					// as a whole percent. For example, 45 gives aria-valuenow "45" and style
					// "width:45%".
					A456ProyAvancHTML = "<div class=" + '"' + "progress" + '"' + "><div class=" + '"' + "progress-bar progress-bar-green" + '"' + " role=" + '"' + "progressbar" + '"' + " aria-valuenow=" + '"' + StringUtil.Trim( StringUtil.Str( (decimal)(A455ProyAvance), 3, 0)) + '"' + " aria-valuemin=" + '"' + "0" + '"' + " aria-valuemax=" + '"' + "100" + '"' + " style=" + '"' + "width:" + StringUtil.Trim( StringUtil.Str( (decimal)(A455ProyAvance), 3, 0)) + "%" + '"' + "><span class=" + '"' + "sr-only" + '"' + ">" + StringUtil.Trim( StringUtil.Str( (decimal)(A455ProyAvance), 3, 0)) + "%</span></div></div>";
					// For each listed state code ("1" to "9", "A", "B", or blank), the colour from
					// prc_get_color_estado and the domain description form a coloured div. Any
					// other code leaves the state cell empty.
					if ( StringUtil.StrCmp(A25ProyEstado, "1") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + ";" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "2") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + ";" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "3") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + ";" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "A") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + ";" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "B") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + ";" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "4") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + ";" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "5") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + ";" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "6") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + " ;" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "7") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + " ;" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "8") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + ";" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "9") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + ";" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( String.IsNullOrEmpty(StringUtil.RTrim( A25ProyEstado)) )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute( A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=" + '"' + "css_act_est_proy" + '"' + " style=" + '"' + "color: #" + GXt_char1 + ";" + '"' + ">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else
					{
						A464ProyEstadoHTML = "";
					}
					// Initials are the first character of the first name plus the first character
					// of the paternal surname. For example, "Ana" and "Lopez" give "AL"; an empty
					// name contributes nothing.
					A482ProyOrgCUsuIniciales = StringUtil.Substring( A478ProyOrgCUseNom, 1, 1) + StringUtil.Substring( A479ProyOrgCUseApePat, 1, 1);
					// Sends the computed initials to the client as an attribute value.
					AssignAttri("", false, "A482ProyOrgCUsuIniciales", A482ProyOrgCUsuIniciales);
					// The member badge shows the encoded initials, with the encoded full name as
					// its tooltip.
					A487ProyResponsableHTML = "<div class=" + '"' + "css_act_miembro" + '"' + " title=" + '"' + WebUtility.HtmlEncode( A483ProyOrgCUsuNomC) + '"' + ">" + WebUtility.HtmlEncode( A482ProyOrgCUsuIniciales) + "</div>";
					// Runs the per-row event E210Q2 after all of the row's values are ready, then
					// moves the cursor forward.
					E210Q2 ();
					pr_default.readNext(0);
				}
				// GRID_nEOF is 1 only when the cursor ran out of rows. If the loop stopped because
				// the page was full, it stays 0, and subgrid_nextpage then allows a next page.
				GRID_nEOF = (short)(((pr_default.getStatus(0) == 101) ? 1 : 0));
				GxWebStd.gx_hidden_field( context, "GRID_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nEOF), 1, 0, ".", "")));
				// Cursor 0 is closed before WB0Q0 writes the end of the grid.
				pr_default.close(0);
				wbEnd = 41;
				WB0Q0( ) ;
			}
			bGXsfl_41_Refreshing = true;
		}

		/// <summary>
		/// For the current row suffix, writes a signed token for each read-only row value: ID,
		/// name, total hours and total people. For each page-level filter or context variable, it
		/// writes the value together with a token.
		/// </summary>
		protected void send_integrity_lvl_hashes0Q2( )
		{
			// Row tokens include sGXsfl_41_idx, so identical values on different rows get
			// different field names, for example gxhash_PROYID_0003.
			GxWebStd.gx_hidden_field( context, "gxhash_PROYID"+"_"+sGXsfl_41_idx, GetSecureSignedToken( sGXsfl_41_idx, StringUtil.RTrim( context.localUtil.Format( A16ProyId, "")), context));
			GxWebStd.gx_hidden_field( context, "gxhash_PROYNOM"+"_"+sGXsfl_41_idx, GetSecureSignedToken( sGXsfl_41_idx, StringUtil.RTrim( context.localUtil.Format( A20ProyNom, "")), context));
			GxWebStd.gx_hidden_field( context, "gxhash_PROYHORTOT"+"_"+sGXsfl_41_idx, GetSecureSignedToken( sGXsfl_41_idx, context.localUtil.Format( A473ProyHorTot, "ZZZZZZZZZZZZZZZ9.9"), context));
			GxWebStd.gx_hidden_field( context, "gxhash_PROYPERTOT"+"_"+sGXsfl_41_idx, GetSecureSignedToken( sGXsfl_41_idx, context.localUtil.Format( (decimal)(A484ProyPerTot), "ZZZ9"), context));
			// Structured variables go out as an Ajax attribute assignment during Ajax requests.
			// Otherwise they go out as a hidden structured field. In both cases the token follows.
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPROYESTADO", AV27ProyEstado);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPROYESTADO", AV27ProyEstado);
			}
			GxWebStd.gx_hidden_field( context, "gxhash_vPROYESTADO", GetSecureSignedToken( "", AV27ProyEstado, context));
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPROYTIPO", AV31ProyTipo);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPROYTIPO", AV31ProyTipo);
			}
			GxWebStd.gx_hidden_field( context, "gxhash_vPROYTIPO", GetSecureSignedToken( "", AV31ProyTipo, context));
			// The dates are written with "/" separators and signed as date values.
			GxWebStd.gx_hidden_field( context, "vDESDE_PROYFCHSOL", context.localUtil.DToC( AV5desde_ProyFchSol, 0, "/"));
			GxWebStd.gx_hidden_field( context, "gxhash_vDESDE_PROYFCHSOL", GetSecureSignedToken( "", AV5desde_ProyFchSol, context));
			GxWebStd.gx_hidden_field( context, "vHASTA_PROYFCHSOL", context.localUtil.DToC( AV23hasta_ProyFchSol, 0, "/"));
			GxWebStd.gx_hidden_field( context, "gxhash_vHASTA_PROYFCHSOL", GetSecureSignedToken( "", AV23hasta_ProyFchSol, context));
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPROYPRIORIDAD", AV29ProyPrioridad);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPROYPRIORIDAD", AV29ProyPrioridad);
			}
			GxWebStd.gx_hidden_field( context, "gxhash_vPROYPRIORIDAD", GetSecureSignedToken( "", AV29ProyPrioridad, context));
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPROYTIPOAREAGRAF", AV32ProyTipoAreaGraf);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPROYTIPOAREAGRAF", AV32ProyTipoAreaGraf);
			}
			GxWebStd.gx_hidden_field( context, "gxhash_vPROYTIPOAREAGRAF", GetSecureSignedToken( "", AV32ProyTipoAreaGraf, context));
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPROYRESPONSABLE", AV30ProyResponsable);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPROYRESPONSABLE", AV30ProyResponsable);
			}
			GxWebStd.gx_hidden_field( context, "gxhash_vPROYRESPONSABLE", GetSecureSignedToken( "", AV30ProyResponsable, context));
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vRPROYUSU", AV33RProyUsu);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vRPROYUSU", AV33RProyUsu);
			}
			GxWebStd.gx_hidden_field( context, "gxhash_vRPROYUSU", GetSecureSignedToken( "", AV33RProyUsu, context));
			GxWebStd.gx_hidden_field( context, "vNROGRAF", AV53nrograf);
			GxWebStd.gx_hidden_field( context, "gxhash_vNROGRAF", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV53nrograf, "")), context));
			GxWebStd.gx_hidden_field( context, "vTIPO", AV54tipo);
			GxWebStd.gx_hidden_field( context, "gxhash_vTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV54tipo, "")), context));
			// The numeric variables are written unformatted, but each token is computed from the
			// value formatted to ten digits, for example with the picture ZZZZZZZZZ9.
			GxWebStd.gx_hidden_field( context, "vCLIENTE", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV55cliente), 10, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vCLIENTE", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV55cliente), "ZZZZZZZZZ9"), context));
			GxWebStd.gx_hidden_field( context, "vGMESID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV48GMesId), 10, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "gxhash_vGMESID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV48GMesId), "ZZZZZZZZZ9"), context));
			GxWebStd.gx_hidden_field( context, "vTIPCONS", AV51TIPCONS);
			GxWebStd.gx_hidden_field( context, "gxhash_vTIPCONS", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV51TIPCONS, "")), context));
			GxWebStd.gx_hidden_field( context, "vGESTID", AV50GEstId);
			GxWebStd.gx_hidden_field( context, "gxhash_vGESTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV50GEstId, "")), context));
		}

		/// <summary>
		/// Number of pages, rounded up from the record count. For example, 25 records at 10 per
		/// page leave remainder 5, so Int(2.5)+1 gives 3; 20 records give exactly 2.
		/// </summary>
		protected int subGrid_fnc_Pagecount( )
		{
			GRID_nRecordCount = subGrid_fnc_Recordcount( );
			if ( ((int)((GRID_nRecordCount) % (subGrid_fnc_Recordsperpage( )))) == 0 )
			{
				return (int)(NumberUtil.Int( (long)((decimal)(GRID_nRecordCount)/ (decimal)(subGrid_fnc_Recordsperpage( )))));
			}
			return (int)(NumberUtil.Int( (long)((decimal)(GRID_nRecordCount)/ (decimal)(subGrid_fnc_Recordsperpage( ))))+1) ;
		}

		/// <summary>
		/// Counts the matching rows using cursor H000Q3. It is prepared with the same dynamic
		/// parameters and name pattern as the grid cursor but has no paging bounds. It reads the
		/// single count value and closes the cursor.
		/// </summary>
		protected int subGrid_fnc_Recordcount( )
		{
			/* Using cursor H000Q3 */
			pr_default.dynParam(1, new Object[]{new Object[]{
			A16ProyId, AV52Col_ProyId, AV28ProyNom, A20ProyNom, A458ProyDes, A457ProyClie, A454ProyAreSol, A476ProySolPor, A21ProyEstReg, A28ProyFchSol, AV47F_ProyFchSol
			},
			new int[]{
			7, 7, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 8, 10, 8
			}
			});
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			/* Using cursor H000Q3 */
			pr_default.execute(1, new Object[] {AV47F_ProyFchSol, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom});
			GRID_nRecordCount = H000Q3_AGRID_nRecordCount[0];
			pr_default.close(1);
			return (int)(GRID_nRecordCount) ;
		}

		/// <summary>
		/// The page size is subGrid_Rows when positive; -1 signals that paging is off.
		/// </summary>
		protected int subGrid_fnc_Recordsperpage( )
		{
			if ( subGrid_Rows > 0 )
			{
				return subGrid_Rows*1 ;
			}
			else
			{
				return -1 ;
			}
		}

		/// <summary>
		/// One-based page number from the offset. For example, offset 20 at 10 per page gives
		/// Int(2)+1 = 3.
		/// </summary>
		protected int subGrid_fnc_Currentpage( )
		{
			return (int)(NumberUtil.Int( (long)((decimal)(GRID_nFirstRecordOnPage)/ (decimal)(subGrid_fnc_Recordsperpage( ))))+1) ;
		}

		/// <summary>
		/// Resets the offset to the first row and publishes it as a hidden field. In full Ajax mode
		/// it then refreshes the grid with all current filters, and it always sends the footer
		/// hashes. It always returns 0.
		/// </summary>
		protected short subgrid_firstpage( )
		{
			GRID_nFirstRecordOnPage = 0;
			GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
			if ( isFullAjaxMode( ) )
			{
				gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV47F_ProyFchSol, AV53nrograf, AV54tipo, AV55cliente, AV48GMesId, AV51TIPCONS, AV50GEstId, AV25PageActual, AV27ProyEstado, AV31ProyTipo, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV29ProyPrioridad, AV32ProyTipoAreaGraf, AV30ProyResponsable, AV33RProyUsu) ;
			}
			send_integrity_footer_hashes( ) ;
			return (short)(0) ;
		}

		/// <summary>
		/// Moves forward one page only if the total count is at least one page and the last load
		/// did not reach the end. For example, count 25, page 10, offset 10 moves to offset 20.
		/// Otherwise it returns 2 and leaves the offset unchanged.
		/// </summary>
		protected short subgrid_nextpage( )
		{
			GRID_nRecordCount = subGrid_fnc_Recordcount( );
			if ( ( GRID_nRecordCount >= subGrid_fnc_Recordsperpage( ) ) && ( GRID_nEOF == 0 ) )
			{
				GRID_nFirstRecordOnPage = (long)(GRID_nFirstRecordOnPage+subGrid_fnc_Recordsperpage( ));
			}
			else
			{
				return (short)(2) ;
			}
			GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
			// The new offset is also set as a grid property, so the client container carries it as
			// well as the hidden field.
			GridContainer.AddObjectProperty("GRID_nFirstRecordOnPage", GRID_nFirstRecordOnPage);
			if ( isFullAjaxMode( ) )
			{
				gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV47F_ProyFchSol, AV53nrograf, AV54tipo, AV55cliente, AV48GMesId, AV51TIPCONS, AV50GEstId, AV25PageActual, AV27ProyEstado, AV31ProyTipo, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV29ProyPrioridad, AV32ProyTipoAreaGraf, AV30ProyResponsable, AV33RProyUsu) ;
			}
			send_integrity_footer_hashes( ) ;
			// GRID_nEOF is read again here, after the optional refresh. The method returns 2 if
			// the data is now at its end and 0 otherwise.
			return (short)(((GRID_nEOF==0) ? 0 : 2)) ;
		}

		/// <summary>
		/// Moves back one page when the offset is at least one page size. For example, offset 20 at
		/// 10 per page becomes 10, while offset 5 returns 2 and leaves the offset unchanged.
		/// </summary>
		protected short subgrid_previouspage( )
		{
			if ( GRID_nFirstRecordOnPage >= subGrid_fnc_Recordsperpage( ) )
			{
				GRID_nFirstRecordOnPage = (long)(GRID_nFirstRecordOnPage-subGrid_fnc_Recordsperpage( ));
			}
			else
			{
				return (short)(2) ;
			}
			// The updated offset is written as a hidden field. In full Ajax mode the grid is then
			// refreshed with the same filter set as the other paging methods, and the footer
			// hashes are always sent.
			GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
			if ( isFullAjaxMode( ) )
			{
				gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV47F_ProyFchSol, AV53nrograf, AV54tipo, AV55cliente, AV48GMesId, AV51TIPCONS, AV50GEstId, AV25PageActual, AV27ProyEstado, AV31ProyTipo, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV29ProyPrioridad, AV32ProyTipoAreaGraf, AV30ProyResponsable, AV33RProyUsu) ;
			}
			send_integrity_footer_hashes( ) ;
			return (short)(0) ;
		}

	}

}
