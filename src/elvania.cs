/*
 * Serves a web page that runs inside a master page, takes six parameters (nrograf, tipo, cliente,
 * GMesId, TIPCONS, GEstId) from execute or from the request, and renders a form around a paged
 * grid with filter values. A request goes through webExecute to INITWEB, which reads the first
 * request parameter and either answers an ajax call (dynamic call, new grid row or grid refresh)
 * and returns, or reads the page parameters for a plain request. For non-ajax requests webExecute
 * then builds the master page, hands it this object and runs it. ExecuteStartEvent runs PA0Q2 and,
 * only for a non-ajax request with no error, START0Q2. The methods share state through private
 * fields, with GxWebError recording a rejected call and the AV53nrograf group holding the
 * parameters that RenderHtmlOpenForm writes back into the form action.
 */
using GeneXus.Configuration;
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Data.NTier;
using GeneXus.Data;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Metadata;
namespace GeneXus.Programs {
	public partial class elvania : GXDataArea
	{
		/// <summary>
		/// Entry-point constructor: builds a fresh context, loads the data stores into it and only
		/// then looks up "AFPrivado" and "Default" from it. It marks the object as the main page
		/// and sets the default theme on that context.
		/// </summary>
		public elvania( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Constructor for use inside another object: reuses the caller's context, so the data
		/// stores are taken from it without loading them again. IsMain is false and no theme is
		/// set.
		/// </summary>
		public elvania( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Has an empty body, so calling it frees nothing.
		/// </summary>
		public void release( )
		{
		}

		/// <summary>
		/// Copies the six arguments into the same fields a request fills, then runs the web
		/// pipeline. INITWEB can overwrite these fields from request parameters when nGotPars is 0.
		/// </summary>
		public void execute( string aP0_nrograf ,
		                     string aP1_tipo ,
		                     long aP2_cliente ,
		                     long aP3_GMesId ,
		                     string aP4_TIPCONS ,
		                     string aP5_GEstId )
		{
			this.AV53nrograf = aP0_nrograf;
			this.AV54tipo = aP1_tipo;
			this.AV55cliente = aP2_cliente;
			this.AV48GMesId = aP3_GMesId;
			this.AV51TIPCONS = aP4_TIPCONS;
			this.AV50GEstId = aP5_GEstId;
			executePrivate();
		}

		void executePrivate( )
		{
			// Clears isStatic before the full webExecute pipeline runs with the values set by
			// execute.
			isStatic = false;
			webExecute();
		}

		/// <summary>
		/// Creates the four combo boxes. webExecute calls this only while initialized is 0, and
		/// before initialize.
		/// </summary>
		protected override void createObjects( )
		{
			cmbProyPrioridad = new GXCombobox();
			cmbProyEstado = new GXCombobox();
			cmbProyEstReg = new GXCombobox();
			cmbProyTipoAreaGraf = new GXCombobox();
		}

		/// <summary>
		/// Reads the first request parameter, decrypts it and picks how to answer. Ajax branches
		/// return early, so no page parameters are assigned for them; a failed IsValidAjaxCall sets
		/// GxWebError to 1 and returns.
		/// </summary>
		protected void INITWEB( )
		{
			initialize_properties( ) ;
			// Parameters are parsed from the request only when nGotPars is 0; otherwise the fields
			// keep the values they already hold, such as those passed to execute.
			if ( nGotPars == 0 )
			{
				entryPointCalled = false;
				gxfirstwebparm = GetNextPar( );
				// Keeps the value from before DecryptAjaxCall so a plain request can restore it,
				// because the decrypted form would otherwise become nrograf.
				gxfirstwebparm_bkp = gxfirstwebparm;
				gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
				if ( context.isSpaRequest( ) )
				{
					// For single-page requests JavaScript output stays off while parameters are
					// parsed and is turned back on at the end of this block.
					disableJsOutput();
				}
				// "dyncall": after validation the next parameter is handed to dyncall, and the
				// method returns without reading page parameters.
				if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
				{
					setAjaxCallMode();
					if ( ! IsValidAjaxCall( true) )
					{
						GxWebError = 1;
						return  ;
					}
					dyncall( GetNextPar( )) ;
					return  ;
				}
				else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
				{
					// "gxajaxEvt" switches to event mode; after validation the next parameter
					// replaces gxfirstwebparm and parsing continues below.
					setAjaxEventMode();
					if ( ! IsValidAjaxCall( true) )
					{
						GxWebError = 1;
						return  ;
					}
					gxfirstwebparm = GetNextPar( );
				}
				else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
				{
					// "gxfullajaxEvt" is validated and advanced like an ajax event, but no mode is
					// set here.
					if ( ! IsValidAjaxCall( true) )
					{
						GxWebError = 1;
						return  ;
					}
					gxfirstwebparm = GetNextPar( );
				}
				else
				{
					if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Grid") == 0 )
					{
						// New-row request: reads the row count, the numeric row index and its
						// string form, in that order, before validation.
						nRC_GXsfl_41 = (int)(NumberUtil.Val( GetNextPar( ), "."));
						nGXsfl_41_idx = (int)(NumberUtil.Val( GetNextPar( ), "."));
						sGXsfl_41_idx = GetNextPar( );
						setAjaxCallMode();
						if ( ! IsValidAjaxCall( true) )
						{
							GxWebError = 1;
							return  ;
						}
						gxnrGrid_newrow( ) ;
						return  ;
					}
					else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxGridRefresh_Grid") == 0 )
					{
						// Grid refresh reads 18 values in the exact order gxgrGrid_refresh takes
						// them, so the caller must send them in that order. Numbers go through
						// NumberUtil.Val with "." as separator and are cast, dates through
						// ParseDateParm, and the six collections through ajax_req_read_hidden_sdt.
						subGrid_Rows = (int)(NumberUtil.Val( GetNextPar( ), "."));
						AV28ProyNom = GetNextPar( );
						AV47F_ProyFchSol = context.localUtil.ParseDateParm( GetNextPar( ));
						AV53nrograf = GetNextPar( );
						AV54tipo = GetNextPar( );
						AV55cliente = (long)(NumberUtil.Val( GetNextPar( ), "."));
						AV48GMesId = (long)(NumberUtil.Val( GetNextPar( ), "."));
						AV51TIPCONS = GetNextPar( );
						AV50GEstId = GetNextPar( );
						AV25PageActual = (int)(NumberUtil.Val( GetNextPar( ), "."));
						ajax_req_read_hidden_sdt(GetNextPar( ), AV27ProyEstado);
						ajax_req_read_hidden_sdt(GetNextPar( ), AV31ProyTipo);
						AV5desde_ProyFchSol = context.localUtil.ParseDateParm( GetNextPar( ));
						AV23hasta_ProyFchSol = context.localUtil.ParseDateParm( GetNextPar( ));
						ajax_req_read_hidden_sdt(GetNextPar( ), AV29ProyPrioridad);
						ajax_req_read_hidden_sdt(GetNextPar( ), AV32ProyTipoAreaGraf);
						ajax_req_read_hidden_sdt(GetNextPar( ), AV30ProyResponsable);
						ajax_req_read_hidden_sdt(GetNextPar( ), AV33RProyUsu);
						setAjaxCallMode();
						if ( ! IsValidAjaxCall( true) )
						{
							GxWebError = 1;
							return  ;
						}
						gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV47F_ProyFchSol, AV53nrograf, AV54tipo, AV55cliente, AV48GMesId, AV51TIPCONS, AV50GEstId, AV25PageActual, AV27ProyEstado, AV31ProyTipo, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV29ProyPrioridad, AV32ProyTipoAreaGraf, AV30ProyResponsable, AV33RProyUsu) ;
						// The refresh answer is the JSON response accumulated in the context, and
						// nothing else is rendered.
						AddString( context.getJSONResponse( )) ;
						return  ;
					}
					else if ( ! IsValidAjaxCall( false) )
					{
						GxWebError = 1;
						return  ;
					}
					// Restores the undecrypted first parameter, since for a plain request it is
					// the nrograf value itself.
					gxfirstwebparm = gxfirstwebparm_bkp;
				}
				// Page parameters are assigned only for a plain request, not after an entry-point
				// call or in either ajax mode.
				if ( ! entryPointCalled && ! isAjaxCallMode( ) && ! isFullAjaxMode( ) )
				{
					// Each parameter is sent to the client with AssignAttri and also written as a
					// signed token in a hidden gxhash_ field. Text values are right-trimmed before
					// signing, and numbers are formatted with the picture ZZZZZZZZZ9.
					AV53nrograf = gxfirstwebparm;
					AssignAttri("", false, "AV53nrograf", AV53nrograf);
					GxWebStd.gx_hidden_field( context, "gxhash_vNROGRAF", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV53nrograf, "")), context));
					// When the first parameter is "viewer", the other five are not read and keep
					// their previous values.
					if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") != 0 )
					{
						AV54tipo = GetNextPar( );
						AssignAttri("", false, "AV54tipo", AV54tipo);
						GxWebStd.gx_hidden_field( context, "gxhash_vTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV54tipo, "")), context));
						// The cast to long drops any fraction; a parameter of "3.9" would become
						// 3.
						AV55cliente = (long)(NumberUtil.Val( GetNextPar( ), "."));
						AssignAttri("", false, "AV55cliente", StringUtil.LTrimStr( (decimal)(AV55cliente), 10, 0));
						GxWebStd.gx_hidden_field( context, "gxhash_vCLIENTE", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV55cliente), "ZZZZZZZZZ9"), context));
						AV48GMesId = (long)(NumberUtil.Val( GetNextPar( ), "."));
						AssignAttri("", false, "AV48GMesId", StringUtil.LTrimStr( (decimal)(AV48GMesId), 10, 0));
						GxWebStd.gx_hidden_field( context, "gxhash_vGMESID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV48GMesId), "ZZZZZZZZZ9"), context));
						AV51TIPCONS = GetNextPar( );
						AssignAttri("", false, "AV51TIPCONS", AV51TIPCONS);
						GxWebStd.gx_hidden_field( context, "gxhash_vTIPCONS", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV51TIPCONS, "")), context));
						AV50GEstId = GetNextPar( );
						AssignAttri("", false, "AV50GEstId", AV50GEstId);
						GxWebStd.gx_hidden_field( context, "gxhash_vGESTID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV50GEstId, "")), context));
					}
				}
				if ( context.isSpaRequest( ) )
				{
					enableJsOutput();
				}
			}
			// Runs whether or not parameters were parsed: without local storage support, the
			// current URL is pushed on the context.
			if ( ! context.IsLocalStorageSupported( ) )
			{
				context.PushCurrentUrl();
			}
		}

		/// <summary>
		/// Pipeline order: one-time setup, parameter parsing, then master-page rendering for
		/// non-ajax requests, and cleanup in every case, including after an early return from
		/// INITWEB.
		/// </summary>
		public override void webExecute( )
		{
			if ( initialized == 0 )
			{
				createObjects();
				initialize();
			}
			INITWEB( ) ;
			if ( ! isAjaxCallMode( ) )
			{
				// Loads the master page by name, giving it a new context that shares this
				// context's handle, data stores and HTTP context.
				MasterPageObj = ClassLoader.GetInstance("mpg_seg_nuevo", "GeneXus.Programs.mpg_seg_nuevo", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)}) as GXMasterPage;
				// Hands this page to the master page before it runs, so its webExecute can render
				// this data area.
				MasterPageObj.setDataArea(this,false);
				ValidateSpaRequest();
				MasterPageObj.webExecute();
				// After rendering, an ajax request with no error gets either the JSON response or,
				// if a redirect is pending, headers plus a redirect to wjLoc followed by any
				// queued ajax commands.
				if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
				{
					enableOutput();
					if ( ! context.isAjaxRequest( ) )
					{
						context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
					}
					if ( ! context.WillRedirect( ) )
					{
						AddString( context.getJSONResponse( )) ;
					}
					else
					{
						if ( context.isAjaxRequest( ) )
						{
							disableOutput();
						}
						RenderHtmlHeaders( ) ;
						context.Redirect( context.wjLoc );
						context.DispatchAjaxCommands();
					}
				}
			}
			cleanup();
		}

		/// <summary>
		/// Returns 1 in ajax call mode and 0 otherwise. For example, an ajax call returns 1 without
		/// starting, and a plain request with GxWebError set to 1 returns 0 but also skips
		/// START0Q2.
		/// </summary>
		public override short ExecuteStartEvent( )
		{
			PA0Q2( ) ;
			gxajaxcallmode = (short)(isAjaxCallMode() ? 1 : 0);
			if ( ( gxajaxcallmode == 0 ) && ( GxWebError == 0 ) )
			{
				START0Q2( ) ;
			}
			return gxajaxcallmode ;
		}

		public override void RenderHtmlHeaders( )
		{
			// Writes the head metadata from the form's Meta and Metaequiv settings.
			GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv, true);
		}

		/// <summary>
		/// Writes the title, styles, script references, body tag and form opening. For single-page
		/// requests output is switched on only around the title and around the later scripts and
		/// header HTML, and switched off again after each.
		/// </summary>
		public override void RenderHtmlOpenForm( )
		{
			if ( context.isSpaRequest( ) )
			{
				enableOutput();
			}
			context.WriteHtmlText( "<title>") ;
			context.SendWebValue( Form.Caption) ;
			context.WriteHtmlTextNl( "</title>") ;
			if ( context.isSpaRequest( ) )
			{
				disableOutput();
			}
			// A BASE element is written only when sDynURL is not empty.
			if ( StringUtil.Len( sDynURL) > 0 )
			{
				context.WriteHtmlText( "<BASE href=\"") ;
				context.WriteHtmlText( sDynURL) ;
				context.WriteHtmlText( "\" />") ;
			}
			define_styles( ) ;
			// Master page styles are added unless nGXWrapped is 1.
			if ( nGXWrapped != 1 )
			{
				MasterPageObj.master_styles();
			}
			// json2.js is added only when the browser type is 1 or 5 and the version string is
			// exactly "7.0".
			if ( context.GetBrowserType( ) == 1 || context.GetBrowserType( ) == 5 )
			{
				if ( StringUtil.StrCmp(context.GetBrowserVersion( ), "7.0") == 0 )
				{
					context.AddJavascriptSource("json2.js", "?"+context.GetBuildNumber( 139369), false, true);
				}
			}
			context.AddJavascriptSource("jquery.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("gxcfg.js", "?20208610352639", false, true);
			if ( context.isSpaRequest( ) )
			{
				enableOutput();
			}
			context.AddJavascriptSource("calendar.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("calendar-setup.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("calendar-es.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.WriteHtmlText( Form.Headerrawhtml) ;
			context.CloseHtmlHeader( );
			if ( context.isSpaRequest( ) )
			{
				disableOutput();
			}
			// Marks the form so the Enter key neither triggers an event nor is skipped.
			FormProcess = " data-HasEnter=\"false\" data-Skiponenter=\"false\"";
			context.WriteHtmlText( "<body ") ;
			bodyStyle = "background-color:" + context.BuildHTMLColor( Form.Backcolor) + ";" + "color:" + context.BuildHTMLColor( Form.Textcolor) + ";";
			// When nGXWrapped is 0 the body starts fully transparent.
			if ( nGXWrapped == 0 )
			{
				bodyStyle += "-moz-opacity:0;opacity:0;";
			}
			// A background image is appended only when Form.Background is not blank after
			// right-trimming.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Form.Background)) )
			{
				bodyStyle = bodyStyle + " background-image:url(" + context.convertURL( Form.Background) + ")";
			}
			context.WriteHtmlText( " "+"class=\"form-horizontal Form\""+" style='"+bodyStyle+"'") ;
			context.WriteHtmlText( FormProcess+">") ;
			context.skipLines(1);
			// The form posts back to the same page, carrying the six parameters comma-separated in
			// the order INITWEB reads them. For example, nrograf "A", tipo "B", cliente 5, GMesId
			// 3, TIPCONS "C" and GEstId "D" give "elvania.aspx?A,B,5,3,C,D". Text values are
			// right-trimmed and each value is URL-encoded.
			context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" tabindex=-1  class=\"form-horizontal Form\" data-gx-class=\"form-horizontal Form\" novalidate action=\"" + formatLink("elvania.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV53nrograf)) + "," + UrlEncode(StringUtil.RTrim(AV54tipo)) + "," + UrlEncode(AV55cliente.ToString()) + "," + UrlEncode(AV48GMesId.ToString()) + "," + UrlEncode(StringUtil.RTrim(AV51TIPCONS)) + "," + UrlEncode(StringUtil.RTrim(AV50GEstId)) + "\">") ;
			// Empty hidden fields for the event name, grid id and row id, which a posted event can
			// fill.
			GxWebStd.gx_hidden_field( context, "_EventName", "");
			GxWebStd.gx_hidden_field( context, "_EventGridId", "");
			GxWebStd.gx_hidden_field( context, "_EventRowId", "");
			// A hidden, disabled submit button is placed in the form.
			context.WriteHtmlText( "<input type=\"submit\" title=\"submit\" style=\"display:none\" disabled>") ;
			AssignProp("", false, "FORM", "Class", "form-horizontal Form", true);
			// Remembers whether JavaScript output was on before a single-page request turns it
			// off.
			toggleJsOutput = isJsOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
		}

		private short GRID_nEOF ;
		private short nGotPars ;
		/// <summary>
		/// 0 means no error; INITWEB sets 1 when an ajax call fails validation, and webExecute and
		/// ExecuteStartEvent then skip their later steps.
		/// </summary>
		private short GxWebError ;
		/// <summary>
		/// webExecute runs createObjects and initialize only while this is 0.
		/// </summary>
		private short initialized ;
		/// <summary>
		/// Holds the result of ExecuteStartEvent: 1 in ajax call mode, otherwise 0.
		/// </summary>
		private short gxajaxcallmode ;
		private short A455ProyAvance ;
		private short wbEnd ;
		private short wbStart ;
		private short subGrid_Backcolorstyle ;
		private short subGrid_Titlebackstyle ;
		private short A24ProyPrioridad ;
		private short A484ProyPerTot ;
		private short subGrid_Allowselection ;
		private short subGrid_Allowhovering ;
		private short subGrid_Allowcollapsing ;
		private short subGrid_Collapsed ;
		private short nCmpId ;
		private short nDonePA ;
		private short gxcookieaux ;
		private short AV10CActPrio ;
		/// <summary>
		/// Checked by RenderHtmlOpenForm: 1 skips the master page styles and 0 adds zero opacity to
		/// the body style.
		/// </summary>
		private short nGXWrapped ;
		private short subGrid_Backstyle ;
		/// <summary>
		/// Filled from a new-row request as the row count and the numeric row index.
		/// </summary>
		private int nRC_GXsfl_41 ;
		private int nGXsfl_41_idx=1 ;
		/// <summary>
		/// Row count read first in a grid refresh request and passed to gxgrGrid_refresh.
		/// </summary>
		private int subGrid_Rows ;
		private int AV25PageActual ;
		private int edtavProynom_Enabled ;
		private int subGrid_Titlebackcolor ;
		private int subGrid_Allbackcolor ;
		private int subGrid_Selectedindex ;
		private int subGrid_Selectioncolor ;
		private int subGrid_Hoveringcolor ;
		private int edtavPageactual_Visible ;
		private int edtavPageactual_Enabled ;
		private int edtavTotalpage_Visible ;
		private int AV39TotalPage ;
		private int edtavTotalpage_Enabled ;
		private int divTable8_Visible ;
		private int edtavF_proyfchsol_Visible ;
		private int edtavF_proyfchsol_Enabled ;
		private int subGrid_Islastpage ;
		private int GXPagingFrom2 ;
		private int GXPagingTo2 ;
		private int AV62GXV2 ;
		private int AV64GXV4 ;
		private int AV66GXV6 ;
		private int AV68GXV8 ;
		private int AV70GXV10 ;
		private int AV72GXV12 ;
		private int idxLst ;
		private int subGrid_Backcolor ;
		/// <summary>
		/// Both are parsed from request text and cast to long, and are written to the client with
		/// LTrimStr using ten digits.
		/// </summary>
		private long AV55cliente ;
		private long AV48GMesId ;
		private long wcpOAV55cliente ;
		private long wcpOAV48GMesId ;
		private long GRID_nFirstRecordOnPage ;
		private long GRID_nCurrentRecord ;
		private long A18ProyClieId ;
		private long A17ProyAreSolId ;
		private long GRID_nRecordCount ;
		private long AV24Id ;
		private decimal A473ProyHorTot ;
		/// <summary>
		/// The first request parameter after decryption; the backup keeps the raw text for plain
		/// requests.
		/// </summary>
		private string gxfirstwebparm ;
		private string gxfirstwebparm_bkp ;
		/// <summary>
		/// String forms of the grid row index, starting at "0001" to match nGXsfl_41_idx of 1.
		/// </summary>
		private string sGXsfl_41_idx="0001" ;
		private string sGXsfl_41_fel_idx="0001" ;
		private string sDynURL ;
		private string FormProcess ;
		private string bodyStyle ;
		private string GXKey ;
		private string A478ProyOrgCUseNom ;
		private string A479ProyOrgCUseApePat ;
		private string GX_FocusControl ;
		private string sPrefix ;
		private string divMaintable_Internalname ;
		private string lblTxttitulo_Internalname ;
		private string lblTxttitulo_Caption ;
		private string lblTxttitulo_Jsonclick ;
		private string divTable3_Internalname ;
		private string divTable1_Internalname ;
		private string edtavProynom_Internalname ;
		private string TempTags ;
		private string edtavProynom_Jsonclick ;
		private string divTable10_Internalname ;
		private string lblTextblockpaginado_Internalname ;
		private string lblTextblockpaginado_Caption ;
		private string lblTextblockpaginado_Jsonclick ;
		private string divTable2_Internalname ;
		private string sStyleString ;
		private string subGrid_Internalname ;
		private string subGrid_Class ;
		private string subGrid_Linesclass ;
		private string subGrid_Header ;
		private string divTable7_Internalname ;
		private string edtavPageactual_Internalname ;
		private string edtavPageactual_Jsonclick ;
		private string edtavTotalpage_Internalname ;
		private string edtavTotalpage_Jsonclick ;
		private string divTable8_Internalname ;
		private string lblTextblock5_Internalname ;
		private string lblTextblock5_Jsonclick ;
		private string WebComp_Component1_Component ;
		private string OldComponent1 ;
		private string divMymodal_Internalname ;
		private string WebComp_Wc_Component ;
		private string OldWc ;
		private string lblHtml_script_Internalname ;
		private string lblHtml_script_Caption ;
		private string lblHtml_script_Jsonclick ;
		private string edtavF_proyfchsol_Internalname ;
		private string edtavF_proyfchsol_Jsonclick ;
		private string sEvt ;
		private string EvtGridId ;
		private string EvtRowId ;
		private string sEvtType ;
		private string edtProyId_Internalname ;
		private string edtProyNom_Internalname ;
		private string edtProyNomHTML_Internalname ;
		private string edtProyEstadoHTML_Internalname ;
		private string edtProyAvancHTML_Internalname ;
		private string cmbProyPrioridad_Internalname ;
		private string cmbProyEstado_Internalname ;
		private string cmbProyEstReg_Internalname ;
		private string cmbProyTipoAreaGraf_Internalname ;
		private string edtProyFchFinRep_Internalname ;
		private string edtProyHorTot_Internalname ;
		private string edtProyPerTot_Internalname ;
		private string edtProyResponsableHTML_Internalname ;
		private string edtProyRespHTML_Internalname ;
		private string AV60Pgmname ;
		private string AV59Pgmdesc ;
		private string scmdbuf ;
		private string lblBtnbuscar_Caption ;
		private string lblBtnbuscar_Internalname ;
		private string lblBtntareas_Caption ;
		private string lblBtntareas_Internalname ;
		private string lblBtnresponsable_Caption ;
		private string lblBtnresponsable_Internalname ;
		private string GXt_char1 ;
		private string lblTextpaginado_Caption ;
		private string lblTextpaginado_Internalname ;
		private string tblTable9_Internalname ;
		private string ClassString ;
		private string StyleString ;
		private string bttPageprimera_Internalname ;
		private string bttPageprimera_Jsonclick ;
		private string bttPageanterior_Internalname ;
		private string bttPageanterior_Jsonclick ;
		private string lblTextpaginado_Jsonclick ;
		private string bttPagesiguiente_Internalname ;
		private string bttPagesiguiente_Jsonclick ;
		private string bttPageultima_Internalname ;
		private string bttPageultima_Jsonclick ;
		private string tblTable4_Internalname ;
		private string lblBtnresponsable_Jsonclick ;
		private string lblBtntareas_Jsonclick ;
		private string tblTable5_Internalname ;
		private string lblBtnbuscar_Jsonclick ;
		private string ROClassString ;
		private string edtProyId_Jsonclick ;
		private string edtProyNom_Jsonclick ;
		private string edtProyNomHTML_Jsonclick ;
		private string edtProyEstadoHTML_Jsonclick ;
		private string edtProyAvancHTML_Jsonclick ;
		private string GXCCtl ;
		private string cmbProyPrioridad_Jsonclick ;
		private string cmbProyEstado_Jsonclick ;
		private string cmbProyEstReg_Jsonclick ;
		private string cmbProyTipoAreaGraf_Jsonclick ;
		private string edtProyFchFinRep_Jsonclick ;
		private string edtProyHorTot_Jsonclick ;
		private string edtProyPerTot_Jsonclick ;
		private string edtProyResponsableHTML_Jsonclick ;
		private string edtProyRespHTML_Jsonclick ;
		/// <summary>
		/// The first three are filled by ParseDateParm from a grid refresh request.
		/// </summary>
		private DateTime AV47F_ProyFchSol ;
		private DateTime AV5desde_ProyFchSol ;
		private DateTime AV23hasta_ProyFchSol ;
		private DateTime A28ProyFchSol ;
		private DateTime A22ProyFchFin ;
		private DateTime A23ProyFchRep ;
		private DateTime A469ProyFchFinRep ;
		private bool entryPointCalled ;
		/// <summary>
		/// Set from isJsOutputEnabled before a single-page request disables JavaScript output.
		/// </summary>
		private bool toggleJsOutput ;
		private bool wbLoad ;
		private bool Rfr0gs ;
		private bool wbErr ;
		private bool n20ProyNom ;
		private bool n24ProyPrioridad ;
		private bool n25ProyEstado ;
		private bool n21ProyEstReg ;
		private bool n27ProyTipoAreaGraf ;
		private bool n473ProyHorTot ;
		private bool n484ProyPerTot ;
		private bool bGXsfl_41_Refreshing=false ;
		private bool gxdyncontrolsrefreshing ;
		private bool n18ProyClieId ;
		private bool n17ProyAreSolId ;
		private bool n19ProyResponsable ;
		private bool n458ProyDes ;
		private bool n28ProyFchSol ;
		private bool n457ProyClie ;
		private bool n454ProyAreSol ;
		private bool n476ProySolPor ;
		private bool n455ProyAvance ;
		private bool n23ProyFchRep ;
		private bool n22ProyFchFin ;
		private bool n479ProyOrgCUseApePat ;
		private bool n478ProyOrgCUseNom ;
		private bool n483ProyOrgCUsuNomC ;
		private bool returnInSub ;
		private bool gx_refresh_fired ;
		private string A475ProyNomHTML ;
		private string A464ProyEstadoHTML ;
		private string A456ProyAvancHTML ;
		private string A487ProyResponsableHTML ;
		private string A485ProyRespHTML ;
		/// <summary>
		/// The six page parameters, set by execute or by INITWEB, and written back into the form
		/// action in the same order.
		/// </summary>
		private string AV53nrograf ;
		private string AV54tipo ;
		private string AV51TIPCONS ;
		private string AV50GEstId ;
		private string wcpOAV53nrograf ;
		private string wcpOAV54tipo ;
		private string wcpOAV51TIPCONS ;
		private string wcpOAV50GEstId ;
		private string AV28ProyNom ;
		private string A476ProySolPor ;
		private string A454ProyAreSol ;
		private string A457ProyClie ;
		private string A482ProyOrgCUsuIniciales ;
		private string A483ProyOrgCUsuNomC ;
		private string A16ProyId ;
		private string A20ProyNom ;
		private string A25ProyEstado ;
		private string A21ProyEstReg ;
		private string A27ProyTipoAreaGraf ;
		private string lV28ProyNom ;
		private string A458ProyDes ;
		private string A19ProyResponsable ;
		private string AV7AActDes ;
		private string AV8AActUsu ;
		private string AV9AActUsuNom ;
		private string AV22FileName ;
		private string AV44textopagina ;
		private string AV46textopagina2 ;
		private string AV37Tipo_Proyecto ;
		private string AV21EstadoProyecto ;
		private string AV38TipoAreaGraf ;
		/// <summary>
		/// Filled together with the other filter collections by ajax_req_read_hidden_sdt during a
		/// grid refresh.
		/// </summary>
		private GxSimpleCollection<short> AV29ProyPrioridad ;
		private GxSimpleCollection<short> AV65GXV5 ;
		private IGxSession AV41WEBSESSION ;
		private GXWebComponent WebComp_Component1 ;
		private GXWebComponent WebComp_Wc ;
		private GXWebGrid GridContainer ;
		private GXWebRow GridRow ;
		private GXWebColumn GridColumn ;
		/// <summary>
		/// Looked up by name in both constructors from the context in use.
		/// </summary>
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Created by createObjects before the first initialize.
		/// </summary>
		private GXCombobox cmbProyPrioridad ;
		private GXCombobox cmbProyEstado ;
		private GXCombobox cmbProyEstReg ;
		private GXCombobox cmbProyTipoAreaGraf ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Each value array is paired with a bool array of the same suffix, such as
		/// H000Q2_A18ProyClieId with H000Q2_n18ProyClieId; H000Q2_A16ProyId is the one value array
		/// without a bool partner.
		/// </summary>
		private long[] H000Q2_A18ProyClieId ;
		private bool[] H000Q2_n18ProyClieId ;
		private long[] H000Q2_A17ProyAreSolId ;
		private bool[] H000Q2_n17ProyAreSolId ;
		private string[] H000Q2_A19ProyResponsable ;
		private bool[] H000Q2_n19ProyResponsable ;
		private string[] H000Q2_A458ProyDes ;
		private bool[] H000Q2_n458ProyDes ;
		private short[] H000Q2_A484ProyPerTot ;
		private bool[] H000Q2_n484ProyPerTot ;
		private decimal[] H000Q2_A473ProyHorTot ;
		private bool[] H000Q2_n473ProyHorTot ;
		private string[] H000Q2_A21ProyEstReg ;
		private bool[] H000Q2_n21ProyEstReg ;
		private short[] H000Q2_A24ProyPrioridad ;
		private bool[] H000Q2_n24ProyPrioridad ;
		private DateTime[] H000Q2_A28ProyFchSol ;
		private bool[] H000Q2_n28ProyFchSol ;
		private string[] H000Q2_A457ProyClie ;
		private bool[] H000Q2_n457ProyClie ;
		private string[] H000Q2_A454ProyAreSol ;
		private bool[] H000Q2_n454ProyAreSol ;
		private string[] H000Q2_A476ProySolPor ;
		private bool[] H000Q2_n476ProySolPor ;
		private string[] H000Q2_A27ProyTipoAreaGraf ;
		private bool[] H000Q2_n27ProyTipoAreaGraf ;
		private string[] H000Q2_A20ProyNom ;
		private bool[] H000Q2_n20ProyNom ;
		private string[] H000Q2_A25ProyEstado ;
		private bool[] H000Q2_n25ProyEstado ;
		private short[] H000Q2_A455ProyAvance ;
		private bool[] H000Q2_n455ProyAvance ;
		private DateTime[] H000Q2_A23ProyFchRep ;
		private bool[] H000Q2_n23ProyFchRep ;
		private DateTime[] H000Q2_A22ProyFchFin ;
		private bool[] H000Q2_n22ProyFchFin ;
		private string[] H000Q2_A479ProyOrgCUseApePat ;
		private bool[] H000Q2_n479ProyOrgCUseApePat ;
		private string[] H000Q2_A478ProyOrgCUseNom ;
		private bool[] H000Q2_n478ProyOrgCUseNom ;
		private string[] H000Q2_A483ProyOrgCUsuNomC ;
		private bool[] H000Q2_n483ProyOrgCUsuNomC ;
		private string[] H000Q2_A16ProyId ;
		/// <summary>
		/// A single long array holding a grid record count.
		/// </summary>
		private long[] H000Q3_AGRID_nRecordCount ;
		private GXBaseCollection<SdtSDT_RESPONSABLE> AV61GXV1 ;
		private GXBaseCollection<SdtSDT_RESPONSABLE> AV63GXV3 ;
		private GXBaseCollection<SdtSDT_RESPONSABLE> GXt_objcol_SdtSDT_RESPONSABLE4 ;
		private GXBaseCollection<Sdtsdt_responsables_proyectos> AV36sdt_responsables_proyectos ;
		private GXBaseCollection<Sdtsdt_responsables_proyectos> GXt_objcol_Sdtsdt_responsables_proyectos2 ;
		private GxSimpleCollection<string> AV27ProyEstado ;
		private GxSimpleCollection<string> AV31ProyTipo ;
		private GxSimpleCollection<string> AV32ProyTipoAreaGraf ;
		private GxSimpleCollection<string> AV30ProyResponsable ;
		private GxSimpleCollection<string> AV33RProyUsu ;
		private GxSimpleCollection<string> AV52Col_ProyId ;
		private GxSimpleCollection<string> GXt_objcol_svchar3 ;
		private GxSimpleCollection<string> AV67GXV7 ;
		private GxSimpleCollection<string> AV69GXV9 ;
		private GxSimpleCollection<string> AV71GXV11 ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV14ChosenDataResponsable ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV15ChosenDataResponsableD ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV13ChosenDataPrioridad ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV16ChosenDataTipo ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV12ChosenDataEstados ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV11ChosenDataDivision ;
		/// <summary>
		/// Supplies the meta data, caption, colors, background and raw header HTML used when the
		/// page head and form are written.
		/// </summary>
		private GXWebForm Form ;
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private SdtSdtChosen_SdtChosenItem AV17ChosenItem ;
		private SdtSDT_EXCEL AV34SDT_EXCEL ;
		private SdtSDT_RESPONSABLE AV35SDT_RESPONSABLE ;
		private GxHttpRequest AV6HttpRequest ;
	}

}
