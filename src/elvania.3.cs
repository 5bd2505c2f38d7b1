/*
 * Gives the elvania page object its starting state before any request data is handled. Strings are
 * set to empty, dates to DateTime.MinValue and filter and chooser lists to new empty collections.
 * One-element row buffers are then allocated and handed to a DataStoreProvider. Next, the two
 * embedded component slots are set to GXNullWebComponent objects, the program name and description
 * are stored, and the context error code is cleared. Nothing here reads the request, the session
 * contents or the database; it only assigns defaults and creates objects.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.WebControls;
using System;
namespace GeneXus.Programs {
	public partial class elvania : GXDataArea {
		/// <summary>
		/// The order of steps matters: every H000Q2 and H000Q3 array is created before the
		/// DataStoreProvider because the provider receives references to those exact arrays.
		/// Replacing an array after the provider is built would leave the provider writing into the
		/// old one.
		/// </summary>
		public override void initialize( )
		{
			// Strings start as "" rather than null, so string comparisons and concatenations on a
			// field that has not yet been assigned do not hit a null reference.
			wcpOAV53nrograf = "";
			wcpOAV54tipo = "";
			wcpOAV51TIPCONS = "";
			wcpOAV50GEstId = "";
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			AV28ProyNom = "";
			// DateTime is a value type and cannot be null, so DateTime.MinValue is the starting
			// value for every date field here.
			AV47F_ProyFchSol = DateTime.MinValue;
			// Multi-valued filters such as state, type, priority, area and responsible start as
			// empty collections holding no selections.
			AV27ProyEstado = new GxSimpleCollection<string>();
			AV31ProyTipo = new GxSimpleCollection<string>();
			AV5desde_ProyFchSol = DateTime.MinValue;
			AV23hasta_ProyFchSol = DateTime.MinValue;
			AV29ProyPrioridad = new GxSimpleCollection<short>();
			AV32ProyTipoAreaGraf = new GxSimpleCollection<string>();
			AV30ProyResponsable = new GxSimpleCollection<string>();
			AV33RProyUsu = new GxSimpleCollection<string>();
			sDynURL = "";
			FormProcess = "";
			bodyStyle = "";
			GXKey = "";
			A476ProySolPor = "";
			A454ProyAreSol = "";
			A457ProyClie = "";
			A28ProyFchSol = DateTime.MinValue;
			A22ProyFchFin = DateTime.MinValue;
			A23ProyFchRep = DateTime.MinValue;
			A478ProyOrgCUseNom = "";
			A479ProyOrgCUseApePat = "";
			A482ProyOrgCUsuIniciales = "";
			A483ProyOrgCUsuNomC = "";
			GX_FocusControl = "";
			Form = new GXWebForm();
			sPrefix = "";
			lblTxttitulo_Jsonclick = "";
			TempTags = "";
			lblTextblockpaginado_Jsonclick = "";
			// The grid and its column object are created once here and bound to the current
			// context.
			GridContainer = new GXWebGrid( context);
			sStyleString = "";
			subGrid_Linesclass = "";
			GridColumn = new GXWebColumn();
			A16ProyId = "";
			A20ProyNom = "";
			A475ProyNomHTML = "";
			A464ProyEstadoHTML = "";
			A456ProyAvancHTML = "";
			A25ProyEstado = "";
			A21ProyEstReg = "";
			A27ProyTipoAreaGraf = "";
			A469ProyFchFinRep = DateTime.MinValue;
			A487ProyResponsableHTML = "";
			A485ProyRespHTML = "";
			lblTextblock5_Jsonclick = "";
			WebComp_Component1_Component = "";
			OldComponent1 = "";
			WebComp_Wc_Component = "";
			OldWc = "";
			lblHtml_script_Jsonclick = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			AV60Pgmname = "";
			AV59Pgmdesc = "";
			scmdbuf = "";
			lV28ProyNom = "";
			AV52Col_ProyId = new GxSimpleCollection<string>();
			A458ProyDes = "";
			// Each buffer is a one-element array: the data store writes the current row's column
			// value into element 0, and the bool array beside it records whether that column came
			// back null. A new long[1] or short[1] starts at 0, and each flag array starts at
			// false.
			H000Q2_A18ProyClieId = new long[1] ;
			H000Q2_n18ProyClieId = new bool[] {false} ;
			H000Q2_A17ProyAreSolId = new long[1] ;
			H000Q2_n17ProyAreSolId = new bool[] {false} ;
			H000Q2_A19ProyResponsable = new string[] {""} ;
			H000Q2_n19ProyResponsable = new bool[] {false} ;
			H000Q2_A458ProyDes = new string[] {""} ;
			H000Q2_n458ProyDes = new bool[] {false} ;
			H000Q2_A484ProyPerTot = new short[1] ;
			H000Q2_n484ProyPerTot = new bool[] {false} ;
			H000Q2_A473ProyHorTot = new decimal[1] ;
			H000Q2_n473ProyHorTot = new bool[] {false} ;
			H000Q2_A21ProyEstReg = new string[] {""} ;
			H000Q2_n21ProyEstReg = new bool[] {false} ;
			H000Q2_A24ProyPrioridad = new short[1] ;
			H000Q2_n24ProyPrioridad = new bool[] {false} ;
			H000Q2_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
			H000Q2_n28ProyFchSol = new bool[] {false} ;
			H000Q2_A457ProyClie = new string[] {""} ;
			H000Q2_n457ProyClie = new bool[] {false} ;
			H000Q2_A454ProyAreSol = new string[] {""} ;
			H000Q2_n454ProyAreSol = new bool[] {false} ;
			H000Q2_A476ProySolPor = new string[] {""} ;
			H000Q2_n476ProySolPor = new bool[] {false} ;
			H000Q2_A27ProyTipoAreaGraf = new string[] {""} ;
			H000Q2_n27ProyTipoAreaGraf = new bool[] {false} ;
			H000Q2_A20ProyNom = new string[] {""} ;
			H000Q2_n20ProyNom = new bool[] {false} ;
			H000Q2_A25ProyEstado = new string[] {""} ;
			H000Q2_n25ProyEstado = new bool[] {false} ;
			H000Q2_A455ProyAvance = new short[1] ;
			H000Q2_n455ProyAvance = new bool[] {false} ;
			H000Q2_A23ProyFchRep = new DateTime[] {DateTime.MinValue} ;
			H000Q2_n23ProyFchRep = new bool[] {false} ;
			H000Q2_A22ProyFchFin = new DateTime[] {DateTime.MinValue} ;
			H000Q2_n22ProyFchFin = new bool[] {false} ;
			H000Q2_A479ProyOrgCUseApePat = new string[] {""} ;
			H000Q2_n479ProyOrgCUseApePat = new bool[] {false} ;
			H000Q2_A478ProyOrgCUseNom = new string[] {""} ;
			H000Q2_n478ProyOrgCUseNom = new bool[] {false} ;
			H000Q2_A483ProyOrgCUsuNomC = new string[] {""} ;
			H000Q2_n483ProyOrgCUsuNomC = new bool[] {false} ;
			// H000Q2_A16ProyId is the only column buffer in this group without a matching
			// null-flag array, so its entry in the provider list below stands alone at the end.
			H000Q2_A16ProyId = new string[] {""} ;
			A19ProyResponsable = "";
			// The second statement returns a single count, so its buffer holds one long and has no
			// null flag.
			H000Q3_AGRID_nRecordCount = new long[1] ;
			// The session object is taken from the current context, and the request wrapper is
			// created over that same context.
			AV41WEBSESSION = context.GetSession();
			AV6HttpRequest = new GxHttpRequest( context);
			AV7AActDes = "";
			AV8AActUsu = "";
			AV9AActUsuNom = "";
			// Typed collections are built with the context, an item type name and the namespace
			// string. The GXt_ collection of the same type is created separately from
			// AV36sdt_responsables_proyectos, so the two start as distinct objects.
			AV36sdt_responsables_proyectos = new GXBaseCollection<Sdtsdt_responsables_proyectos>( context, "sdt_responsables_proyectos", "Intranetu8");
			GXt_objcol_Sdtsdt_responsables_proyectos2 = new GXBaseCollection<Sdtsdt_responsables_proyectos>( context, "sdt_responsables_proyectos", "Intranetu8");
			AV34SDT_EXCEL = new SdtSDT_EXCEL(context);
			GXt_char1 = "";
			AV22FileName = "";
			GXt_objcol_svchar3 = new GxSimpleCollection<string>();
			AV44textopagina = "";
			AV46textopagina2 = "";
			// The AV61GXV1, AV63GXV3, AV65GXV5, AV67GXV7, AV69GXV9 and AV71GXV11 collections are
			// created empty like the others. Each is paired in position with a ChosenData
			// collection or a single item of the same kind that follows it.
			AV61GXV1 = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8");
			AV35SDT_RESPONSABLE = new SdtSDT_RESPONSABLE(context);
			AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
			AV14ChosenDataResponsable = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
			AV63GXV3 = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8");
			GXt_objcol_SdtSDT_RESPONSABLE4 = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8");
			AV15ChosenDataResponsableD = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
			AV65GXV5 = new GxSimpleCollection<short>();
			AV13ChosenDataPrioridad = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
			AV67GXV7 = new GxSimpleCollection<string>();
			AV37Tipo_Proyecto = "";
			AV16ChosenDataTipo = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
			AV69GXV9 = new GxSimpleCollection<string>();
			AV21EstadoProyecto = "";
			AV12ChosenDataEstados = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
			AV71GXV11 = new GxSimpleCollection<string>();
			AV38TipoAreaGraf = "";
			AV11ChosenDataDivision = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
			GridRow = new GXWebRow();
			ClassString = "";
			StyleString = "";
			bttPageprimera_Jsonclick = "";
			bttPageanterior_Jsonclick = "";
			lblTextpaginado_Jsonclick = "";
			bttPagesiguiente_Jsonclick = "";
			bttPageultima_Jsonclick = "";
			lblBtnresponsable_Jsonclick = "";
			lblBtntareas_Jsonclick = "";
			lblBtnbuscar_Jsonclick = "";
			// Two separate message lists are created, so BackMsgLst and LclMsgLst never start out
			// as the same object.
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			ROClassString = "";
			GXCCtl = "";
			// The inner arrays are bound by position: the first array receives the project query's
			// columns and the second the row count, each value paired with its null flag.
			// Reordering, adding or dropping an entry here shifts every later column into the
			// wrong buffer, so this list must stay in step with the column order of the statements
			// in elvania__default.
			pr_default = new DataStoreProvider(context, new elvania__default(),
				new Object[][] {
					new Object[] {
						H000Q2_A18ProyClieId, H000Q2_n18ProyClieId, H000Q2_A17ProyAreSolId, H000Q2_n17ProyAreSolId, H000Q2_A19ProyResponsable, H000Q2_n19ProyResponsable, H000Q2_A458ProyDes, H000Q2_n458ProyDes, H000Q2_A484ProyPerTot, H000Q2_n484ProyPerTot,
						H000Q2_A473ProyHorTot, H000Q2_n473ProyHorTot, H000Q2_A21ProyEstReg, H000Q2_n21ProyEstReg, H000Q2_A24ProyPrioridad, H000Q2_n24ProyPrioridad, H000Q2_A28ProyFchSol, H000Q2_n28ProyFchSol, H000Q2_A457ProyClie, H000Q2_n457ProyClie,
						H000Q2_A454ProyAreSol, H000Q2_n454ProyAreSol, H000Q2_A476ProySolPor, H000Q2_n476ProySolPor, H000Q2_A27ProyTipoAreaGraf, H000Q2_n27ProyTipoAreaGraf, H000Q2_A20ProyNom, H000Q2_n20ProyNom, H000Q2_A25ProyEstado, H000Q2_n25ProyEstado,
						H000Q2_A455ProyAvance, H000Q2_n455ProyAvance, H000Q2_A23ProyFchRep, H000Q2_n23ProyFchRep, H000Q2_A22ProyFchFin, H000Q2_n22ProyFchFin, H000Q2_A479ProyOrgCUseApePat, H000Q2_n479ProyOrgCUseApePat, H000Q2_A478ProyOrgCUseNom, H000Q2_n478ProyOrgCUseNom,
						H000Q2_A483ProyOrgCUsuNomC, H000Q2_n483ProyOrgCUsuNomC, H000Q2_A16ProyId
					}
					, new Object[] {
						H000Q3_AGRID_nRecordCount
					}
				}
			);
			// Both embedded component slots hold GXNullWebComponent objects instead of null. This
			// matches the empty component names set earlier in WebComp_Component1_Component,
			// OldComponent1, WebComp_Wc_Component and OldWc.
			WebComp_Component1 = new GeneXus.Http.GXNullWebComponent();
			WebComp_Wc = new GeneXus.Http.GXNullWebComponent();
			// The name and description are assigned here and then assigned again with the same
			// values after the formulas marker, so both end as "elvania" and "Lista de Proyectos".
			AV60Pgmname = "elvania";
			AV59Pgmdesc = "Lista de Proyectos";
			/* GeneXus formulas. */
			AV60Pgmname = "elvania";
			AV59Pgmdesc = "Lista de Proyectos";
			// Gx_err lives on the shared context, so resetting it to 0 as the last step means
			// initialization finishes with no error code set.
			context.Gx_err = 0;
		}
	}
}
