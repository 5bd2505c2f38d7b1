/*
 * Computes paging for a grid that shows 10 rows per page. From the record count and the requested
 * page, it derives the total page count, forces the page into the range 1 to the total, and works
 * out the first and last record shown. execute takes the page by ref and writes back the corrected
 * value along with the total and two captions. initialize must run before executePrivate, because
 * it sets the row size that the division uses.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Paging of a 10-row grid: keeps the page within 1..total pages and builds both captions.
   /// </summary>
   public class prc_paginado : GXProcedure
   {
      public prc_paginado( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_Registros ,
                           ref int aP1_PageActual ,
                           out int aP2_TotalPage ,
                           out string aP3_textopagina ,
                           out string aP4_textopagina2 )
      {
         this.AV8Registros = aP0_Registros;
         this.AV9PageActual = aP1_PageActual;
         initialize();
         executePrivate();
         aP1_PageActual=this.AV9PageActual;
         aP2_TotalPage=this.AV10TotalPage;
         aP3_textopagina=this.AV11textopagina;
         aP4_textopagina2=this.AV12textopagina2;
      }

      void executePrivate( )
      {
         // A negative count is treated as zero records.
         if ( AV8Registros < 0 )
         {
            AV8Registros = 0;
         }
         // This is ceiling division done in long, so adding Rows-1 cannot overflow int. For
         // example, 25 records give (25+9)/10 = 3 pages.
         AV10TotalPage = (int)(((long)AV8Registros+AV13Rows-1)/AV13Rows);
         // Zero records give 0 pages, which is raised to 1 so the caption reads "Página 1 de 1".
         if ( AV10TotalPage < 1 )
         {
            AV10TotalPage = 1;
         }
         if ( AV9PageActual < 1 )
         {
            AV9PageActual = 1;
         }
         // A page past the end is pulled back to the last page. For example, page 5 with 25
         // records becomes page 3.
         if ( AV9PageActual > AV10TotalPage )
         {
            AV9PageActual = AV10TotalPage;
         }
         // With no records the range is shown as "0 a 0" instead of "1 a 0".
         if ( AV8Registros == 0 )
         {
            AV14Desde = 0;
            AV15Hasta = 0;
         }
         else
         {
            // For example, page 3 of 25 records gives a start of 21 and an end of 30, and the end
            // is then clipped to 25.
            AV14Desde = (AV9PageActual-1)*AV13Rows+1;
            AV15Hasta = AV9PageActual*AV13Rows;
            if ( AV15Hasta > AV8Registros )
            {
               AV15Hasta = AV8Registros;
            }
         }
         // The same example gives "Viendo 21 a 25 de 25 registros | Página 3 de 3".
         AV11textopagina = "Viendo " + StringUtil.LTrimStr( (decimal)(AV14Desde), 9, 0) + " a " + StringUtil.LTrimStr( (decimal)(AV15Hasta), 9, 0) + " de " + StringUtil.LTrimStr( (decimal)(AV8Registros), 9, 0) + " registros | Página " + StringUtil.LTrimStr( (decimal)(AV9PageActual), 8, 0) + " de " + StringUtil.LTrimStr( (decimal)(AV10TotalPage), 8, 0);
         AV12textopagina2 = "Pagina " + StringUtil.LTrimStr( (decimal)(AV9PageActual), 8, 0) + " de " + StringUtil.LTrimStr( (decimal)(AV10TotalPage), 8, 0);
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
         // This is the page size. executePrivate divides by it, so it must be non-zero.
         AV13Rows = 10;
         AV10TotalPage = 0;
         AV14Desde = 0;
         AV15Hasta = 0;
         AV11textopagina = "";
         AV12textopagina2 = "";
      }

      int AV8Registros ;
      int AV9PageActual ;
      int AV10TotalPage ;
      int AV13Rows ;
      int AV14Desde ;
      int AV15Hasta ;
      string AV11textopagina ;
      string AV12textopagina2 ;
   }

}
