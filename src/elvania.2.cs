/*
 * Builds the "Lista de Proyectos" web panel: it sets control defaults before rendering, registers
 * the AJAX events the page can raise, and releases resources at the end of a request.
 * initialize_properties sets the theme, grid and form appearance, initial captions and the grid
 * page size. InitializeDynEvents maps each client event name to a server handler and declares
 * which variables and control properties travel in each direction. The paging, search and refresh
 * events all send the same filter variables plus the grid's paging state and page size. cleanup
 * flushes output first, then closes cursors, and closes connections only for the main object.
 */
using System.Data.Common;
using GeneXus.Utils;
using System.Web;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Mime;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data.Types;
using GeneXus.Data;
using GeneXus.Data.DataService;
using GeneXus.Data.ADO;
using GeneXus.WebControls;
using GeneXus.XML;
using GeneXus.MasterPageHandler;
using GeneXus.Encryption;
using GeneXus.Web.Security;
namespace GeneXus.Programs
{
    public partial class elvania : GXDataArea
    {
        /// <summary>
        /// Assigns default theme, control, caption, grid and form values for the panel. The
        /// assignments sit between disableJsOutput and enableJsOutput, both guarded by the same
        /// isSpaRequest check. The two calls must stay paired, because a return or exception
        /// between them would skip the enableJsOutput call for SPA requests.
        /// </summary>
        public override void initialize_properties( )
        {
            // The theme is set before init_default_properties and the field assignments, so it is
            // already in place when they run.
            context.SetDefaultTheme("TemaAdminLTE");
            if ( context.isSpaRequest( ) )
            {
               disableJsOutput();
            }
            // Runs before the assignments below, so for any field it also sets, the value assigned
            // here is the one that remains.
            init_default_properties( ) ;
            // Empty Jsonclick strings mean no client click script is attached to these grid
            // columns and edit fields by default.
            edtProyRespHTML_Jsonclick = "";
            edtProyResponsableHTML_Jsonclick = "";
            edtProyPerTot_Jsonclick = "";
            edtProyHorTot_Jsonclick = "";
            edtProyFchFinRep_Jsonclick = "";
            cmbProyTipoAreaGraf_Jsonclick = "";
            cmbProyEstReg_Jsonclick = "";
            cmbProyEstado_Jsonclick = "";
            cmbProyPrioridad_Jsonclick = "";
            edtProyAvancHTML_Jsonclick = "";
            edtProyEstadoHTML_Jsonclick = "";
            edtProyNomHTML_Jsonclick = "";
            edtProyNom_Jsonclick = "";
            edtProyId_Jsonclick = "";
            // Initial paging caption. lblTextpaginado_Caption is an output of the REFRESH and
            // BUSCAR events, so a handler can replace this literal text.
            lblTextpaginado_Caption = "Pagina 1 de 4";
            lblBtnresponsable_Caption = "BtnResponsable";
            lblBtntareas_Caption = "btntareas";
            lblBtnbuscar_Caption = "BtnBuscar";
            edtavF_proyfchsol_Jsonclick = "";
            // The date filter field starts enabled and visible, with 1 meaning on for these
            // Enabled and Visible flags.
            edtavF_proyfchsol_Enabled = 1;
            edtavF_proyfchsol_Visible = 1;
            lblHtml_script_Caption = "[HTML_script]";
            // TABLE8 starts visible, and the CLOSEPOPUP event returns divTable8_Visible as an
            // output so its handler can change it.
            divTable8_Visible = 1;
            edtavTotalpage_Jsonclick = "";
            // vTOTALPAGE and vPAGEACTUAL start enabled and visible. REFRESH and BUSCAR return both
            // Visible flags, so the server can hide or show them after a search.
            edtavTotalpage_Enabled = 1;
            edtavTotalpage_Visible = 1;
            edtavPageactual_Jsonclick = "";
            edtavPageactual_Enabled = 1;
            edtavPageactual_Visible = 1;
            subGrid_Allowcollapsing = 0;
            subGrid_Allowhovering = -1;
            subGrid_Allowselection = 1;
            subGrid_Header = "";
            // Several CSS classes in one space-separated string are applied to the grid table.
            subGrid_Class = "Table table-bordered table-hover dataTable";
            subGrid_Backcolorstyle = 0;
            // Second paging caption, also returned by REFRESH and BUSCAR, so this literal text can
            // be replaced by those events.
            lblTextblockpaginado_Caption = "Viendo 1 a 10 de 57 registros | Página 1 de 6";
            edtavProynom_Jsonclick = "";
            edtavProynom_Enabled = 1;
            lblTxttitulo_Caption = "TxtTitulo";
            Form.Headerrawhtml = "";
            Form.Background = "";
            Form.Textcolor = 0;
            // 0xFFFFFF is white in RGB, cast to int for the form background colour.
            Form.Backcolor = (int)(0xFFFFFF);
            Form.Caption = "Lista de Proyectos";
            // Sets the grid page size to 10 rows. The paging, search and refresh events send
            // subGrid_Rows as the GRID Rows property, so the server reads the page size from this
            // value.
            subGrid_Rows = 10;
            if ( context.isSpaRequest( ) )
            {
               enableJsOutput();
            }
         }

         /// <summary>
         /// Returning true declares that the panel handles AJAX events, the ones whose metadata
         /// InitializeDynEvents registers.
         /// </summary>
         public override bool SupportAjaxEvent( )
         {
            return true ;
         }

         /// <summary>
         /// Each event is registered by two consecutive setEventMetadata calls with the same name.
         /// The first string opens an object with the handler and iparms and leaves it unclosed.
         /// The second starts with ",oparms:" and ends with "}", so the two pieces only form a
         /// complete description when joined in this order. Entries use av for the variable, fld
         /// for the form field, ctrl and prop for a control property, and pic for a picture mask.
         /// </summary>
         public override void InitializeDynEvents( )
         {
            // REFRESH receives the grid's first record on the page, its EOF flag, the page size,
            // the current page and every filter variable. It returns the page counters, both
            // paging captions and the visibility of the two page fields.
            setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:'',hsh:true},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:'',hsh:true},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:'',hsh:true},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:'',hsh:true},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:'',hsh:true},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:'',hsh:true},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:'',hsh:true},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:'',hsh:true},{av:'AV53nrograf',fld:'vNROGRAF',pic:'',hsh:true},{av:'AV54tipo',fld:'vTIPO',pic:'',hsh:true},{av:'AV55cliente',fld:'vCLIENTE',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV48GMesId',fld:'vGMESID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV51TIPCONS',fld:'vTIPCONS',pic:'',hsh:true},{av:'AV50GEstId',fld:'vGESTID',pic:'',hsh:true}]");
            setEventMetadata("REFRESH",",oparms:[{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'},{av:'edtavPageactual_Visible',ctrl:'vPAGEACTUAL',prop:'Visible'},{av:'edtavTotalpage_Visible',ctrl:'vTOTALPAGE',prop:'Visible'}]}");
            // 'LISTA TAREAS' exchanges no values in either direction.
            setEventMetadata("'LISTA TAREAS'","{handler:'E220Q1',iparms:[]");
            setEventMetadata("'LISTA TAREAS'",",oparms:[]}");
            // 'RESPONSABLE' receives the row's project id and name. It returns the WC control and
            // the HTML_SCRIPT caption, so the handler can load content into WC and emit script
            // through that label.
            setEventMetadata("'RESPONSABLE'","{handler:'E120Q2',iparms:[{av:'A16ProyId',fld:'PROYID',pic:'',hsh:true},{av:'A20ProyNom',fld:'PROYNOM',pic:'',hsh:true}]");
            setEventMetadata("'RESPONSABLE'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
            // A click on the row's total hours sends that value with the project id and name. It
            // returns the same WC and HTML_SCRIPT outputs as 'RESPONSABLE'.
            setEventMetadata("PROYHORTOT.CLICK","{handler:'E230Q2',iparms:[{av:'A473ProyHorTot',fld:'PROYHORTOT',pic:'ZZZZZZZZZZZZZZZ9.9',hsh:true},{av:'A16ProyId',fld:'PROYID',pic:'',hsh:true},{av:'A20ProyNom',fld:'PROYNOM',pic:'',hsh:true}]");
            setEventMetadata("PROYHORTOT.CLICK",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
            // A click on the row's total people also sends the row's total hours. Its four inputs
            // are one more than the hours click, and its outputs are the same.
            setEventMetadata("PROYPERTOT.CLICK","{handler:'E240Q2',iparms:[{av:'A484ProyPerTot',fld:'PROYPERTOT',pic:'ZZZ9',hsh:true},{av:'A16ProyId',fld:'PROYID',pic:'',hsh:true},{av:'A20ProyNom',fld:'PROYNOM',pic:'',hsh:true},{av:'A473ProyHorTot',fld:'PROYHORTOT',pic:'ZZZZZZZZZZZZZZZ9.9',hsh:true}]");
            setEventMetadata("PROYPERTOT.CLICK",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
            // 'GENERAR EXCEL' sends only the name filter and the hashed filter variables, without
            // paging state or page size, and declares no outputs.
            setEventMetadata("'GENERAR EXCEL'","{handler:'E190Q2',iparms:[{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:'',hsh:true},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:'',hsh:true},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:'',hsh:true},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:'',hsh:true},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:'',hsh:true},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:'',hsh:true},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:'',hsh:true},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:'',hsh:true}]");
            setEventMetadata("'GENERAR EXCEL'",",oparms:[]}");
            // 'BUSCAR' takes the same inputs as REFRESH in a different order and returns the same
            // six outputs, so both leave the page counters and captions consistent.
            setEventMetadata("'BUSCAR'","{handler:'E130Q2',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV53nrograf',fld:'vNROGRAF',pic:'',hsh:true},{av:'AV54tipo',fld:'vTIPO',pic:'',hsh:true},{av:'AV55cliente',fld:'vCLIENTE',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV48GMesId',fld:'vGMESID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV51TIPCONS',fld:'vTIPCONS',pic:'',hsh:true},{av:'AV50GEstId',fld:'vGESTID',pic:'',hsh:true},{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:'',hsh:true},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:'',hsh:true},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:'',hsh:true},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:'',hsh:true},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:'',hsh:true},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:'',hsh:true},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:'',hsh:true},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:'',hsh:true}]");
            setEventMetadata("'BUSCAR'",",oparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'},{av:'edtavPageactual_Visible',ctrl:'vPAGEACTUAL',prop:'Visible'},{av:'edtavTotalpage_Visible',ctrl:'vTOTALPAGE',prop:'Visible'}]}");
            // 'PAGE PRIMERA' sends the full paging and filter set but returns only vPAGEACTUAL and
            // vTOTALPAGE. Unlike BUSCAR, it does not return the paging captions or the Visible
            // flags.
            setEventMetadata("'PAGE PRIMERA'","{handler:'E140Q2',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV53nrograf',fld:'vNROGRAF',pic:'',hsh:true},{av:'AV54tipo',fld:'vTIPO',pic:'',hsh:true},{av:'AV55cliente',fld:'vCLIENTE',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV48GMesId',fld:'vGMESID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV51TIPCONS',fld:'vTIPCONS',pic:'',hsh:true},{av:'AV50GEstId',fld:'vGESTID',pic:'',hsh:true},{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:'',hsh:true},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:'',hsh:true},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:'',hsh:true},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:'',hsh:true},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:'',hsh:true},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:'',hsh:true},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:'',hsh:true},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:'',hsh:true}]");
            setEventMetadata("'PAGE PRIMERA'",",oparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'}]}");
            // 'PAGE ANTERIOR' lists vPAGEACTUAL first among its inputs, since the previous page is
            // worked out from the current one.
            setEventMetadata("'PAGE ANTERIOR'","{handler:'E150Q2',iparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV53nrograf',fld:'vNROGRAF',pic:'',hsh:true},{av:'AV54tipo',fld:'vTIPO',pic:'',hsh:true},{av:'AV55cliente',fld:'vCLIENTE',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV48GMesId',fld:'vGMESID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV51TIPCONS',fld:'vTIPCONS',pic:'',hsh:true},{av:'AV50GEstId',fld:'vGESTID',pic:'',hsh:true},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:'',hsh:true},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:'',hsh:true},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:'',hsh:true},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:'',hsh:true},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:'',hsh:true},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:'',hsh:true},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:'',hsh:true},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:'',hsh:true}]");
            setEventMetadata("'PAGE ANTERIOR'",",oparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'}]}");
            // 'PAGE SIGUIENTE' mirrors 'PAGE ANTERIOR' with the same inputs and the same two
            // page-number outputs.
            setEventMetadata("'PAGE SIGUIENTE'","{handler:'E160Q2',iparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV53nrograf',fld:'vNROGRAF',pic:'',hsh:true},{av:'AV54tipo',fld:'vTIPO',pic:'',hsh:true},{av:'AV55cliente',fld:'vCLIENTE',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV48GMesId',fld:'vGMESID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV51TIPCONS',fld:'vTIPCONS',pic:'',hsh:true},{av:'AV50GEstId',fld:'vGESTID',pic:'',hsh:true},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:'',hsh:true},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:'',hsh:true},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:'',hsh:true},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:'',hsh:true},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:'',hsh:true},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:'',hsh:true},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:'',hsh:true},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:'',hsh:true}]");
            setEventMetadata("'PAGE SIGUIENTE'",",oparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'}]}");
            // 'PAGE ULTIMA' lists vTOTALPAGE first, since the last page is taken from the total
            // page count.
            setEventMetadata("'PAGE ULTIMA'","{handler:'E170Q2',iparms:[{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV53nrograf',fld:'vNROGRAF',pic:'',hsh:true},{av:'AV54tipo',fld:'vTIPO',pic:'',hsh:true},{av:'AV55cliente',fld:'vCLIENTE',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV48GMesId',fld:'vGMESID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV51TIPCONS',fld:'vTIPCONS',pic:'',hsh:true},{av:'AV50GEstId',fld:'vGESTID',pic:'',hsh:true},{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:'',hsh:true},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:'',hsh:true},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:'',hsh:true},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:'',hsh:true},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:'',hsh:true},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:'',hsh:true},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:'',hsh:true},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:'',hsh:true}]");
            setEventMetadata("'PAGE ULTIMA'",",oparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'}]}");
            // 'CLOSEPOPUP' sends nothing and returns only TABLE8's Visible property.
            setEventMetadata("'CLOSEPOPUP'","{handler:'E110Q1',iparms:[]");
            setEventMetadata("'CLOSEPOPUP'",",oparms:[{av:'divTable8_Visible',ctrl:'TABLE8',prop:'Visible'}]}");
            // The validation events that follow send and return no values.
            setEventMetadata("VALIDV_F_PROYFCHSOL","{handler:'Validv_F_proyfchsol',iparms:[]");
            setEventMetadata("VALIDV_F_PROYFCHSOL",",oparms:[]}");
            setEventMetadata("VALID_PROYID","{handler:'Valid_Proyid',iparms:[]");
            setEventMetadata("VALID_PROYID",",oparms:[]}");
            setEventMetadata("VALID_PROYNOM","{handler:'Valid_Proynom',iparms:[]");
            setEventMetadata("VALID_PROYNOM",",oparms:[]}");
            setEventMetadata("VALID_PROYESTADO","{handler:'Valid_Proyestado',iparms:[]");
            setEventMetadata("VALID_PROYESTADO",",oparms:[]}");
            setEventMetadata("VALID_PROYTIPOAREAGRAF","{handler:'Valid_Proytipoareagraf',iparms:[]");
            setEventMetadata("VALID_PROYTIPOAREAGRAF",",oparms:[]}");
            setEventMetadata("NULL","{handler:'Valid_Proyresphtml',iparms:[]");
            setEventMetadata("NULL",",oparms:[]}");
         }

         /// <summary>
         /// Releases per-request resources. It flushes buffered output first, then closes cursors,
         /// and closes the context's connections only when IsMain is true; otherwise the
         /// connections are left open.
         /// </summary>
         public override void cleanup( )
         {
            base.flushBuffer();
            CloseOpenCursors();
            if ( IsMain )
            {
               context.CloseConnections() ;
            }
         }

         protected void CloseOpenCursors( )
         {
         }

   }
}
