/*
 * Runs the site's procedures directly and checks their results against the test database, which
 * Scalar reads and writes through Npgsql with the Connection-Default setting. Test parallelization
 * is off for the assembly, so these writes and the page tests' audit counts do not overlap.
 */
using System.Configuration;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using GeneXus.Utils;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elvania.Tests
{
	public class ProcedureTests
	{
		/// <summary>
		/// Opens a new connection per query, returns the first column of the first row, and closes
		/// the connection on return.
		/// </summary>
		internal static object Scalar( string sql )
		{
			using ( var cn = new NpgsqlConnection( ConfigurationManager.AppSettings["Connection-Default"]) )
			{
				cn.Open();
				return new NpgsqlCommand( sql, cn).ExecuteScalar();
			}
		}

		[Theory]
		[InlineData("Graf01", "", 0, 0, "", "BAN", "P001 P001 P002")]
		[InlineData("Graf03", "T", 0, 202501, "", "", "P001 P002 P020")]
		[InlineData("Graf03", "F", 0, 0, "", "", "P002 P003")]
		[InlineData("Graf03", "X", 0, 0, "", "", "P001 P001 P002 P003 P020")]
		[InlineData("Graf02", "", 0, 0, "TI", "", "P003")]
		[InlineData("Graf05", "", 0, 0, "TODOSDIV", "COM", "P020")]
		[InlineData("Graf07", "", 0, 0, "TODOS", "2", "P001 P001")]
		[InlineData("Graf04", "", 1, 0, "", "", "P001 P002 P003 P004 P005 P006 P007 P008 P009 P010 P011 P012")]
		[InlineData("Graf99", "T", 1, 0, "TODOS", "BAN", "")]
		public void CargarProyIdPicksTheIdsOfEachChartCode( string nrograf, string tipo, long cliente, long mes, string tipcons, string estId, string expected )
		{
			GxSimpleCollection<string> ids = new prc_cargar_proyid().executeUdp( nrograf, tipo, cliente, mes, tipcons, estId);
			// GeneXus collections are indexed from 1, so items 1 to Count are read; sorting makes
			// the check independent of insertion order, and duplicates such as P001 P001 are kept.
			var got = Enumerable.Range( 1, ids.Count).Select( i => (string)ids.Item( i)).OrderBy( s => s);
			Assert.Equal( expected, string.Join( " ", got));
		}

		[Theory]
		[InlineData(12, 5, 2, 2, "Viendo 11 a 12 de 12 registros | Página 2 de 2", "Pagina 2 de 2")]
		[InlineData(12, -3, 1, 2, "Viendo 1 a 10 de 12 registros | Página 1 de 2", "Pagina 1 de 2")]
		[InlineData(0, 4, 1, 1, "Viendo 0 a 0 de 0 registros | Página 1 de 1", "Pagina 1 de 1")]
		public void PaginadoKeepsThePageWithinTheTotal( int count, int page, int expectedPage, int expectedTotal, string text, string text2 )
		{
			// Page is both input and output: with 12 rows, 5 is clamped to 2 and -3 to 1; with no
			// rows the total is still 1.
			new prc_paginado( new GxContext()).execute( count, ref page, out int total, out string t1, out string t2);
			Assert.Equal( expectedPage, page);
			Assert.Equal( expectedTotal, total);
			Assert.Equal( text, t1);
			Assert.Equal( text2, t2);
		}

		[Fact]
		public void CompletarDatosCountsEachProjectsTeam( )
		{
			// Stale totals are written first, so the asserts show every project was recomputed,
			// including P003 dropping to zero.
			Scalar( "UPDATE Proyecto SET ProyPerTot = 9, ProyHorTot = 99");
			IGxContext context = new GxContext();
			// The procedure uses this context's data stores, and its connections are closed before
			// the values are read back through Scalar's own connection.
			DataStoreUtil.LoadDataStores( context);
			new prc_completardatos_proyectos( context).execute();
			context.CloseConnections();
			Assert.Equal( "2 14.50", Scalar( "SELECT ProyPerTot || ' ' || ProyHorTot FROM Proyecto WHERE ProyId = 'P001'"));
			Assert.Equal( "1 8.00", Scalar( "SELECT ProyPerTot || ' ' || ProyHorTot FROM Proyecto WHERE ProyId = 'P002'"));
			Assert.Equal( "0 0.00", Scalar( "SELECT ProyPerTot || ' ' || ProyHorTot FROM Proyecto WHERE ProyId = 'P003'"));
		}
	}
}
