/*
 * Repeats a header table at the top of every PDF page through the iTextSharp start-page event. The
 * table holds a logo on the left, an empty middle column, and on the right the form code with the
 * declaration's matricola. The constructor stores the declaration and the two code parts that
 * IntestazionePagina reads, so these must be set before the first page begins. The font fields are
 * created once per handler instance and shared by the helper methods.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.Report
{
    public class HeaderPdfPageEventHandler : PdfPageEventHelper
    {
        
        /// <summary>
        /// Read on every page start for its matricola; a null value makes IntestazionePagina throw.
        /// </summary>
        public DichiarazioneReddituale DichHead;
        private string modello;
        /// <summary>
        /// Printed first in the form code, followed directly by Tipomodello.
        /// </summary>
        public string Modello { get { return modello; } set { modello = value; } }

        private string tipomodello;
        public string Tipomodello { get { return tipomodello; } set { tipomodello = value; } }

        Font oFontNormal_4 = FontFactory.GetFont("verdana", 4, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontMonoSpaced_4 = FontFactory.GetFont("courier", 4, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontBold_4 = FontFactory.GetFont("verdana", 4, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontNormal_5 = FontFactory.GetFont("verdana", 5, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontMonoSpaced_5 = FontFactory.GetFont("courier", 5, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontBold_5 = FontFactory.GetFont("verdana", 5, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontNormal_6 = FontFactory.GetFont("verdana", 6, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontMonoSpaced_6 = FontFactory.GetFont("courier", 6, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontBold_6 = FontFactory.GetFont("verdana", 6, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontNormal_8 = FontFactory.GetFont("verdana", 8, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontMonoSpaced_8 = FontFactory.GetFont("courier", 8, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontBold_8 = FontFactory.GetFont("verdana", 8, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontNormal_10 = FontFactory.GetFont("verdana", 10, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontBold_10 = FontFactory.GetFont("verdana", 10, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontMonoSpaced_10 = FontFactory.GetFont("courier", 11, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontNormal_12 = FontFactory.GetFont("verdana", 12, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontNormal_11Blue = FontFactory.GetFont("verdana", 11, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 255));
        Font oFontItalic_11 = FontFactory.GetFont("verdana", 11, Font.ITALIC, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontNormal_12Blue = FontFactory.GetFont("verdana", 12, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 255));
        Font oFontNormal_10Blue = FontFactory.GetFont("verdana", 10, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 255));
        Font oFontItalic_12 = FontFactory.GetFont("verdana", 12, Font.ITALIC, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontBold_14Blue = FontFactory.GetFont("verdana", 14, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 240));
        Font oFontBold_14 = FontFactory.GetFont("verdana", 14, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontBold_12 = FontFactory.GetFont("verdana", 12, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        Font oFontBold_12Blue = FontFactory.GetFont("verdana", 12, Font.BOLD, new iTextSharp.text.BaseColor(3, 122, 187));

        public HeaderPdfPageEventHandler(string tpModello, DichiarazioneReddituale Dich, string sModello)
        {
            DichHead = Dich;
            Tipomodello = tpModello;
            Modello = sModello;
        }

        #region Piede di pagina

        /// <summary>
        /// When the logo file is missing, a message box appears and the cell is left empty. The
        /// header is still built, so the message shows again on each following page.
        /// </summary>
        protected void AddLogoLanderio(Cell range)
        {
            if (!File.Exists(Program.PercorsoLogoPdf))
            {
                MessageBox.Show("Il file del logo LANDERIO è stata spostato o rimosso. Impossibile produrre la stampa.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            iTextSharp.text.Image JpegUrl = iTextSharp.text.Image.GetInstance(Program.PercorsoLogoPdf);
            // Scales the image to 40 percent of its own size, keeping its proportions.
            JpegUrl.ScalePercent(40f);
            //add image
            range.Add(JpegUrl);

        }

        /// <summary>
        /// Fills the cell with three lines: the form code in 12-point blue, the label Matricola in
        /// 8-point, and the matricola value in 10-point blue.
        /// </summary>
        protected void AddPhraseModello(string sMatricola, string codiceModello, Cell range)
        {
            Phrase phrase5 = new Phrase();
            phrase5.Add(new Chunk(codiceModello, oFontNormal_12Blue));
            phrase5.Add(new Chunk("\n", oFontNormal_12Blue));
            phrase5.Add(new Chunk("Matricola", oFontNormal_8));
            phrase5.Add(new Chunk("\n", oFontBold_8));
            phrase5.Add(new Chunk(sMatricola, oFontNormal_10Blue));
            range.Add(phrase5);
        }
       
        #endregion

        /// <summary>
        /// Genera l'intestazione del pdf.
        /// </summary>
        public Table IntestazionePagina()
        {
            Font oFontNormal_10 = FontFactory.GetFont("verdana", 8, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
            Font oFontBold_14 = FontFactory.GetFont("verdana", 10, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 230));
            Font oFontBold_12 = FontFactory.GetFont("verdana", 12, Font.BOLD, new iTextSharp.text.BaseColor(230, 0, 0));
            
            Table Intestazione = new Table(3);
            Intestazione.Border = 0;
            Intestazione.Width = 100;
            // The relative widths sum to 90, so the columns take 4/9, 1/9 and 4/9 of the table;
            // the logo column, for example, gets 40 / 90.
            int[] larghezzaColonne={40,10,40};
            Intestazione.SetWidths(larghezzaColonne);
            Intestazione.Cellpadding = 0;
            Intestazione.Cellspacing = 0;

            Cell range_2 = new Cell();
            range_2.Border = 0;
            range_2.HorizontalAlignment = Element.ALIGN_LEFT;
            range_2.VerticalAlignment = Element.ALIGN_TOP;

            // Left empty, it only fills the narrow middle column between logo and code.
            Cell range_3 = new Cell();
            range_3.Border = 0;
            range_3.HorizontalAlignment = Element.ALIGN_LEFT;
            range_3.VerticalAlignment = Element.ALIGN_TOP;

            Cell rangeModello = new Cell();
            rangeModello.Border = 0;
            rangeModello.HorizontalAlignment = Element.ALIGN_LEFT;
            rangeModello.VerticalAlignment = Element.ALIGN_TOP;

            AddLogoLanderio(range_2);

            // The code shown is Modello and Tipomodello joined with no separator; DichHead and its
            // MATRICOLA must not be null here.
            AddPhraseModello(DichHead.MATRICOLA.MatricolaCompleta, Modello + this.Tipomodello, rangeModello);

            // Cells fill the three columns left to right in the order added, so this order fixes
            // logo, gap, code.
            Intestazione.AddCell(range_2);
            Intestazione.AddCell(range_3);
            Intestazione.AddCell(rangeModello);

            return Intestazione;
        }

        /// <summary>
        /// Aggiunge l'intestazione della pagina al documento.
        /// </summary>
        public override void OnStartPage(PdfWriter writer, Document document)
        {

            // Builds a fresh table for each page, so the logo file is checked and loaded again
            // every time a page starts.
            Table Intestazione = IntestazionePagina();
            // Added at page start, so the header comes ahead of the content the page receives
            // afterwards.
            document.Add(Intestazione);                      
            
        }


    }
}
