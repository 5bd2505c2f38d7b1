/*
 * Builds an .xlsx workbook from an SDT_EXCEL and saves it under the web root's PublicTempStorage
 * folder. The caller's name is reduced to letters, digits, '_' and '-'. A timestamp, a
 * process-wide counter and a GUID are then added so that each call gets its own file. One sheet is
 * created, and S111 appends first the header row, if it has cells, and then each data row. Row
 * numbers come from AV14Fila, a counter shared across the S111 calls; ColumnName turns column
 * numbers into letters, and XmlText removes characters XML cannot hold. The caller gets back the
 * generated name and a relative link.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
namespace GeneXus.Programs {
   /// <summary>
   /// Writes an SDT_EXCEL as an .xlsx (one sheet, header row first, text cells) into the web
   /// root's PublicTempStorage folder under a name of its own; returns the file's link.
   /// </summary>
   public class prc_seg_generarexcel : GXProcedure
   {
      public prc_seg_generarexcel( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// aP0_Nombre is both input and output: it goes in as the wanted base name and comes back as
      /// the generated file name.
      /// </summary>
      public void execute( ref string aP0_Nombre ,
                           SdtSDT_EXCEL aP1_SDT_EXCEL ,
                           out string aP2_FileName )
      {
         this.AV8Nombre = aP0_Nombre;
         this.AV9SDT_EXCEL = aP1_SDT_EXCEL;
         initialize();
         executePrivate();
         aP0_Nombre=this.AV8Nombre;
         aP2_FileName=this.AV10FileName;
      }

      void executePrivate( )
      {
         AV11Base = new StringBuilder();
         // Only letters, digits, '_' and '-' are kept. For example, "Informe 2/3" becomes
         // "Informe23".
         foreach ( char c in StringUtil.Trim( (AV8Nombre==null ? "" : AV8Nombre)) )
         {
            if ( Char.IsLetterOrDigit( c) || ( c == '_' ) || ( c == '-' ) )
            {
               AV11Base.Append( c);
            }
         }
         // If nothing survives the filter, including when the name is null or blank, "Excel" is
         // used as the base.
         if ( AV11Base.Length == 0 )
         {
            AV11Base.Append( "Excel");
         }
         AV12Carpeta = Path.Combine( context.GetPhysicalPath(), "PublicTempStorage");
         // CreateDirectory also succeeds when the folder already exists.
         Directory.CreateDirectory( AV12Carpeta);
         // The name takes the form base_timestamp_counter_guid.xlsx. Interlocked.Increment on the
         // static counter gives concurrent calls in one process different numbers, and the GUID
         // adds further uniqueness.
         AV8Nombre = AV11Base.ToString() + "_" + DateTime.Now.ToString( "yyyyMMddHHmmss") + "_" + StringUtil.Trim( StringUtil.Str( (decimal)(Interlocked.Increment( ref gxSecuencia)), 10, 0)) + "_" + Guid.NewGuid().ToString( "N") + ".xlsx";
         // The using block disposes the document, which finishes writing the file. The link is
         // therefore set only after the block ends.
         using ( SpreadsheetDocument doc = SpreadsheetDocument.Create( Path.Combine( AV12Carpeta, AV8Nombre), SpreadsheetDocumentType.Workbook) )
         {
            WorkbookPart wbPart = doc.AddWorkbookPart();
            wbPart.Workbook = new Workbook();
            WorksheetPart wsPart = wbPart.AddNewPart<WorksheetPart>();
            SheetData sheetData = new SheetData();
            wsPart.Worksheet = new Worksheet( sheetData);
            // The Sheet entry links the workbook to the worksheet part through the part's
            // relationship id.
            Sheets sheets = wbPart.Workbook.AppendChild( new Sheets());
            AV13Hoja = StringUtil.Trim( AV9SDT_EXCEL.gxTpr_Hoja);
            // An empty or blank sheet name falls back to "Hoja1".
            sheets.Append( new Sheet() { Id = wbPart.GetIdOfPart( wsPart), SheetId = 1, Name = (String.IsNullOrEmpty( AV13Hoja) ? "Hoja1" : AV13Hoja) });
            // The counter is reset here, and S111 increments it before each row, so the first
            // written row is row 1.
            AV14Fila = 0;
            // An empty header writes no row, so the first data row becomes row 1.
            if ( AV9SDT_EXCEL.gxTpr_Cabecera.Count > 0 )
            {
               S111( sheetData, AV9SDT_EXCEL.gxTpr_Cabecera);
            }
            AV15i = 1;
            // The collections are read with indexes starting at 1.
            while ( AV15i <= AV9SDT_EXCEL.gxTpr_Filas.Count )
            {
               S111( sheetData, ((SdtSDT_EXCEL_Fila)AV9SDT_EXCEL.gxTpr_Filas.Item(AV15i)).gxTpr_Celdas);
               AV15i = (int)(AV15i+1);
            }
            wbPart.Workbook.Save();
         }
         AV10FileName = "PublicTempStorage/" + AV8Nombre;
         cleanup();
      }

      /// <summary>
      /// Appends one row of inline-string cells.
      /// </summary>
      protected void S111( SheetData sheetData ,
                           GxSimpleCollection<string> celdas )
      {
         // Each call takes the next row number. For example, the second call writes row 2 with
         // cells A2, B2 and so on.
         AV14Fila = (uint)(AV14Fila+1);
         Row row = new Row() { RowIndex = AV14Fila };
         AV16j = 1;
         while ( AV16j <= celdas.Count )
         {
            // Every value is stored as an inline string, so all cells are text and no
            // shared-string table is needed.
            Cell cell = new Cell() { CellReference = ColumnName( AV16j) + AV14Fila.ToString(), DataType = CellValues.InlineString };
            // Preserve keeps leading and trailing spaces in the cell text.
            cell.InlineString = new InlineString( new Text( XmlText( (string)celdas.Item(AV16j))) { Space = SpaceProcessingModeValues.Preserve });
            row.Append( cell);
            AV16j = (int)(AV16j+1);
         }
         sheetData.Append( row);
      }

      private static string ColumnName( int col )
      {
         string name = "";
         while ( col > 0 )
         {
            // This converts the number to column letters with 1 as A and 26 as Z. For example,
            // with 28: (27%26)=1 gives 'B' and col becomes 1, then (0%26)=0 gives 'A', so the
            // result is "AB".
            name = (char)('A' + (col-1) % 26) + name;
            col = (col-1) / 26;
         }
         return name ;
      }

      /// <summary>
      /// Drops the control characters XML cannot hold.
      /// </summary>
      private static string XmlText( string s )
      {
         StringBuilder sb = new StringBuilder();
         foreach ( char c in (s==null ? "" : s) )
         {
            // Characters from the space upward are kept, plus tab, LF and CR; other control
            // characters are dropped. A null input yields an empty string.
            if ( ( c >= ' ' ) || ( c == '\t' ) || ( c == '\n' ) || ( c == '\r' ) )
            {
               sb.Append( c);
            }
         }
         return sb.ToString() ;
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
         AV10FileName = "";
         AV12Carpeta = "";
         AV13Hoja = "";
         AV11Base = new StringBuilder();
      }

      /// <summary>
      /// The counter is static, so every instance in the process shares it.
      /// </summary>
      private static int gxSecuencia ;
      uint AV14Fila ;
      int AV15i ;
      int AV16j ;
      string AV8Nombre ;
      string AV10FileName ;
      string AV12Carpeta ;
      string AV13Hoja ;
      StringBuilder AV11Base ;
      SdtSDT_EXCEL AV9SDT_EXCEL ;
   }

}
