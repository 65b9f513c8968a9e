/*
 * Produces a "zero income" declaration PDF for a household's holder with iTextSharp and opens it.
 * ScriviDocumento writes into a MemoryStream in a fixed order: a header table with logo and model
 * code, an optional supplier certification paragraph, the title, the holder sentence, the
 * no-income statement, then the presenter phrase and a grey personal-data box, both built by
 * FooterPdfPageEventHelper, which is also the page event handler. Only if every step succeeds are
 * the bytes saved under Program.PercorsoTempPdf and opened; any exception shows a message and
 * writes no file. fornitore must be set whenever TipoUtente is not A, B or C.
 */
using System;
using System.IO;

using iTextSharp.text;
using Color = iTextSharp.text.BaseColor;
using iTextSharp.text.pdf;
using DichiarazioniReddituali.DataAccessLayer;
using System.Windows.Forms;
using System.Reflection;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.Report
{
    public class StampaZeroRedditi2013
    {
        /// <summary>
        /// Values A, B and C suppress the certification paragraph; any other value, including the
        /// empty default, prints it and so needs fornitore.
        /// </summary>
        public String TipoUtente = String.Empty;
        /// <summary>
        /// Read only by AddPhraseEsonero; if it is null there, the access throws and the whole
        /// print ends in the catch.
        /// </summary>
        public ANAGRAFICAFORNITORE fornitore;

        #region Font Standard
        /// <summary>
        /// All fonts are black Verdana or Courier except the blue and red variants; sizes are in
        /// points.
        /// </summary>
        protected Font oFontNormal_8 = FontFactory.GetFont("verdana", 8, Font.NORMAL, new Color(0, 0, 0));
        protected Font oFontMonoSpaced_8 = FontFactory.GetFont("courier", 8, Font.NORMAL, new Color(0, 0, 0));
        protected Font oFontBold_8 = FontFactory.GetFont("verdana", 8, Font.BOLD, new Color(0, 0, 0));

        protected Font oFontNormal_10 = FontFactory.GetFont("verdana", 10, Font.NORMAL, new Color(0, 0, 0));
        protected Font oFontBold_10 = FontFactory.GetFont("verdana", 10, Font.BOLD, new Color(0, 0, 0));
        /// <summary>
        /// This one is 11-point bold Courier.
        /// </summary>
        protected Font oFontMonoSpaced_10 = FontFactory.GetFont("courier", 11, Font.BOLD, new Color(0, 0, 0));

        protected Font oFontNormal_12 = FontFactory.GetFont("verdana", 12, Font.NORMAL, new Color(0, 0, 0));
        protected Font oFontItalic_12 = FontFactory.GetFont("verdana", 12, Font.ITALIC, new Color(0, 0, 0));
        protected Font oFontBold_12 = FontFactory.GetFont("verdana", 12, Font.BOLD, new Color(0, 0, 0));
        protected Font oFontBold_12_Blue = FontFactory.GetFont("verdana", 12, Font.BOLD, new Color(0, 0, 230));

        protected Font oFontBold_12_RED = FontFactory.GetFont("verdana", 12, Font.BOLD, new Color(230, 0, 0));
        protected Font oFontBold_14_Red = FontFactory.GetFont("verdana", 14, Font.BOLD, new Color(230, 0, 0));


        /// <summary>
        /// Blue fonts used only by AddPhraseModello for the model code and the matricola.
        /// </summary>
        private Font oFontNormal_12Blue = FontFactory.GetFont("verdana", 12, Font.NORMAL, new Color(0, 0, 255));
        private Font oFontNormal_10Blue = FontFactory.GetFont("verdana", 10, Font.NORMAL, new Color(0, 0, 255));
        #endregion

        public void ScriviDocumento(DichiarazioneReddituale dichiarazioneRED)
        {
            // The PDF is built in memory and written to disk only after completion, so a failed
            // run leaves no partial file.
            MemoryStream outputStream = new MemoryStream();
            Document document = new Document(PageSize.A4);
            PdfWriter writer = null;
            bool completato = false;

            try
            {
                writer = PdfWriter.GetInstance(document, outputStream);

                // The same helper serves as page event handler and later builds the presenter
                // phrase and the personal-data block.
                FooterPdfPageEventHelper oHeaderFooter = new FooterPdfPageEventHelper();
                writer.PageEvent = oHeaderFooter;
                // Aggiungo una pagina al documento PDF
                document.Open();
                document.PageCount = 1;

                Phrase rigaVuota = new Phrase("\n");
                // The holder is required: if getTitolare returns null, the first access to it
                // throws and nothing is saved.
                Soggetto titolare = dichiarazioneRED.Nucleo.getTitolare();

                #region Creazione Parte Superiore del modello
                // Three columns with relative widths 40, 10 and 40; the middle cell stays empty as
                // a gap between logo and model code.
                Table layout1 = new Table(3);
                layout1.Border = 0;
                layout1.Width = 100;
                layout1.SetWidths(new int[] { 40, 10, 40 });
                layout1.Cellpadding = 0;
                layout1.Cellspacing = 0;

                Cell layout1_cell1 = new Cell();
                layout1_cell1.Border = 0;
                layout1_cell1.HorizontalAlignment = Cell.ALIGN_LEFT;
                layout1_cell1.VerticalAlignment = Cell.ALIGN_TOP;

                Cell layout1_cell2 = new Cell();
                layout1_cell2.Border = 0;
                layout1_cell2.HorizontalAlignment = Cell.ALIGN_LEFT;
                layout1_cell2.VerticalAlignment = Cell.ALIGN_TOP;

                Cell layout1_cell3 = new Cell();
                layout1_cell3.Border = 0;
                layout1_cell3.HorizontalAlignment = Cell.ALIGN_LEFT;
                layout1_cell3.VerticalAlignment = Cell.ALIGN_TOP;
                                
                //Aggiungo la Logo Inps
                AddLogoInps(layout1_cell1);                

                //Aggiungo matricola e codice modello
                AddPhraseModello(dichiarazioneRED.MATRICOLA.MatricolaCompleta, "Mod. CERT. RED/0", dichiarazioneRED.TIPOANNULLAMENTO.Trim() != "0", layout1_cell3);

                // Cells fill the row in the order they are added: logo on the left, spacer, model
                // box on the right.
                layout1.AddCell(layout1_cell1);
                layout1.AddCell(layout1_cell2);
                layout1.AddCell(layout1_cell3);
                document.Add(layout1);
                #endregion

                #region Intestazione
                // A single centred cell holds the blue title; it is added to the document only
                // after the certification paragraph.
                Table intestazione = new Table(1);
                intestazione.Border = 0;
                intestazione.Width = 100;
                intestazione.SetWidths(new int[] { 100 });
                intestazione.Cellpadding = 10;
                intestazione.Cellspacing = 0;

                Cell intestazione_cell = new Cell();
                intestazione_cell.Border = 0;
                intestazione_cell.HorizontalAlignment = Cell.ALIGN_CENTER;
                intestazione_cell.VerticalAlignment = Cell.ALIGN_CENTER;

                Phrase intestazione_cell_ph = new Phrase();
                intestazione_cell_ph.Add(new Chunk("COMUNICAZIONE DEI REDDITI", oFontBold_12_Blue));
                intestazione_cell.Add(intestazione_cell_ph);
                intestazione.AddCell(intestazione_cell);

                rigaVuota = new Phrase("\n");
                document.Add(rigaVuota);
                document.Add(rigaVuota);
                // Placed after the blank lines and before the title, so the supplier's
                // certification appears above the heading.
                AddPhraseEsonero(document);
                document.Add(intestazione);
                #endregion

                //Aggiungo i dati del titolare
                Phrase soggPh = new Phrase();
                // In the Italian fiscal code, characters 10 and 11 hold the birth day, with 40
                // added for women, so a value above 31 selects the feminine form; e.g. 45 gives La
                // sottoscritta and 05 gives Il sottoscritto. A non-numeric pair throws
                // FormatException.
                if (int.Parse(titolare.CF_RIENTRATO.Substring(9, 2)) > 31)
                {
                    soggPh.Add(new Chunk(" La sottoscritta ", oFontNormal_10));
                }
                else
                {
                    soggPh.Add(new Chunk(" Il sottoscritto ", oFontNormal_10));
                }
                soggPh.Add(new Chunk(titolare.COGNOME.ToUpper() + " " + titolare.NOME.ToUpper(), oFontBold_10));
                soggPh.Add(new Chunk(", codice fiscale  " + titolare.CF_RIENTRATO.ToUpper(), oFontNormal_10));
                document.Add(soggPh);
                document.Add(rigaVuota);

                Phrase dichPh = new Phrase();
                // The declared year is the ANNORICHIESTA parameter for the declaration's campaign
                // type and year.
                dichPh.Add(new Chunk(" DICHIARA, sotto la propria responsabilità, che, per l'anno " + Program.DATISISTEMA.GetParametro(dichiarazioneRED.TIPOCAMPAGNA, dichiarazioneRED.ANNOCAMPAGNA, "ANNORICHIESTA").Valore + ", tutti i soggetti della dichiarazione non hanno conseguito alcun reddito.", oFontNormal_10));
                document.Add(dichPh);

                document.Add(rigaVuota);
                document.Add(rigaVuota);
                document.Add(rigaVuota);
                document.Add(rigaVuota);

                #region Dati Dichiarazione
                Phrase esenteDich = new Phrase();
                // Supplier description passed to the helper: a CAF uses its denomination, or its
                // name and surname when the denomination is blank, and any other supplier type is
                // described as a freelance professional. This reads Program.FORNITORE, not the
                // fornitore field.
                String testoEx = "";

                //Se il soggetto è un CAF uso la denominazione, se vuota nome e cognome
                if (Program.FORNITORE.TIPOFORNITORE == "CAF")
                {
                    if (Program.FORNITORE.DENOMINAZIONE.Trim().Length == 0)
                    {
                        testoEx = "Il Centro di assistenza Fiscale : " + Program.FORNITORE.NOME.Trim() + " " + Program.FORNITORE.COGNOME.Trim();
                    }
                    else
                    {
                        testoEx = "Il Centro di assistenza Fiscale : " + Program.FORNITORE.DENOMINAZIONE.Trim();
                    }
                }
                else
                {
                    testoEx = "Il Libero Professionista : " + Program.FORNITORE.NOME.Trim() + " " + Program.FORNITORE.COGNOME.Trim();
                }
                #endregion

                #region Sezione tipologia soggetto

                //Tipo di Soggetto obbligato alla presentazione della DSU
                Phrase descDichiarazione = oHeaderFooter.ImpostaDichiarazioneObbligatoria(
                                                                                TipoUtente, 
                                                                                dichiarazioneRED.DATAPRESENTAZIONE, 
                                                                                titolare.TIPODICHIARAZIONE, 
                                                                                dichiarazioneRED.PRESENTATODA, 
                                                                                dichiarazioneRED.COGNOMEPRESENTAZIONE, 
                                                                                dichiarazioneRED.NOMEPRESENTAZIONE, 
                                                                                dichiarazioneRED.DSTIPOSOGGPRESENTAZIONE, 
                                                                                dichiarazioneRED.TIPOSOGGPRESENTAZIONE, 
                                                                                testoEx);

                // The helper combines user type, presentation date, the holder's declaration type
                // and the presenter details into one phrase.
                document.Add(descDichiarazione);
                #endregion

                #region Dati Titolare Compilazione
                Phrase datiPersonali = oHeaderFooter.ScriviBloccoDAtiPersonali();
                // One column and one row with a top border only, holding the grey box with the
                // personal-data text from the helper.
                Table layout2 = new Table(1, 1);
                layout2.Border = Rectangle.TOP_BORDER;
                layout2.Width = 100;
                layout2.SetWidths(new int[] { 100 });
                layout2.Cellpadding = 0.5f;
                layout2.Cellspacing = 0.5f;

                Cell layout2_r2_c1 = new Cell();
                layout2_r2_c1.BackgroundColor = Color.LightGray;
                layout2_r2_c1.Border = 1;
                layout2_r2_c1.HorizontalAlignment = Cell.ALIGN_LEFT;
                layout2_r2_c1.VerticalAlignment = Cell.ALIGN_TOP;
                layout2_r2_c1.BorderWidthLeft = 0.3f;
                layout2_r2_c1.BorderWidthRight = 0.3f;
                layout2_r2_c1.BorderWidthTop = 0.3f;
                layout2_r2_c1.BorderWidthBottom = 0.3f;

                layout2_r2_c1.Add(datiPersonali);

                layout2.AddCell(layout2_r2_c1);
                document.Add(layout2);
                #endregion
                // Reached only if every step above ran without throwing; finally checks it to
                // decide whether a file is written.
                completato = true;
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, so the method returns normally in both cases.
                MessageBox.Show("Errore durante la produzione della stampa: " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing the document flushes the remaining PDF content into outputStream, so the
                // bytes are complete only after this; it also runs after a failure.
                document.Close();

                if (completato)
                {
                    // Scrivo il flusso in un file.
                    String nomePDF = "pdf_" + DateTime.Now.ToString("yyyyMMdd-hh_mm_ss") + ".pdf";
                    // The name is pdf_ plus the current date and time to the second, with hh
                    // giving the 12-hour hour; FileMode.Create overwrites any file with the same
                    // name.
                    FileStream fsPdf = new FileStream(Program.PercorsoTempPdf + nomePDF, FileMode.Create);
                    // MemoryStream.ToArray returns the written bytes even after the stream has
                    // been closed.
                    byte[] bPdf = outputStream.ToArray();
                    fsPdf.Write(bPdf, 0, bPdf.Length);
                    fsPdf.Close();

                    //apri display pdf
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = Program.PercorsoTempPdf + nomePDF;
                    // Starts the PDF file itself, relying on the shell to open it with the program
                    // associated with .pdf.
                    p.Start();
                }

                // Pulisco il buffer.
                outputStream.Close();
            }
        }
        /// <summary>
        /// Writes the supplier certification paragraph for user types other than A, B and C. Unlike
        /// ScriviDocumento, it reads the fornitore field, and it trims the names only in the CAF
        /// branch.
        /// </summary>
        protected void AddPhraseEsonero(Document doc)
        {
            if (TipoUtente != "A" && TipoUtente != "B" && TipoUtente != "C")
            {
                Phrase esenteDich = new Phrase();

                // A CAF with a blank denomination falls back to name and surname.
                if (fornitore.TIPOFORNITORE.Equals("CAF"))
                {
                    if (fornitore.DENOMINAZIONE.Trim().Length == 0)
                    {
                        esenteDich.Add(new Chunk("Il Centro di assistenza Fiscale : " + fornitore.NOME.Trim() + " " + fornitore.COGNOME.Trim() + " \n", oFontNormal_10));
                    }
                    else
                    {
                        esenteDich.Add(new Chunk("Il Centro di assistenza Fiscale : " + fornitore.DENOMINAZIONE.Trim() + " \n", oFontNormal_10));
                    }
                }
                else
                {
                    esenteDich.Add(new Chunk("Il Libero Professionista : " + fornitore.NOME+ " " +fornitore.COGNOME + " \n", oFontNormal_10));
                }

                esenteDich.Add(new Chunk("certifica che il pensionato sotto indicato ha dichiarato quanto è sotto riportato e si impegna a trasmettere questi dati all’INPS, esonerando l'interessato da ogni ulteriore incombenza. \n", oFontNormal_10));
                doc.Add(esenteDich);
            }
        }
        /// <summary>
        /// If the logo file is missing, the user is warned and the cell stays empty; the rest of
        /// the document is still produced.
        /// </summary>
        protected void AddLogoInps(Cell range)
        {
            //Verifico se il file del logo inps è stato rimosso o spostato
            if (!File.Exists(Program.PercorsoLogoPdf))
            {
                MessageBox.Show("Il file del logo INPS è stata spostato o rimosso. Impossibile produrre la stampa.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            iTextSharp.text.Image logoInps = iTextSharp.text.Image.GetInstance(Program.PercorsoLogoPdf);
            // Scaled to 40 percent of the image's native size.
            logoInps.ScalePercent(40);
            range.Add(logoInps);
        }
        /// <summary>
        /// Fills the right header cell with the model code, a Matricola label and the matricola. A
        /// red ANNULLAMENTO line is added when annullato is true, which the caller sets when the
        /// trimmed TIPOANNULLAMENTO is not 0.
        /// </summary>
        protected void AddPhraseModello(String sMatricola, String codiceModello, Boolean annullato, Cell range)
        {
            Phrase soggPh = new Phrase();
            soggPh.Add(new Chunk(codiceModello, oFontNormal_12Blue));
            soggPh.Add(new Chunk("\n\n"));
            soggPh.Add(new Chunk("Matricola", oFontNormal_8));
            soggPh.Add(new Chunk("\n"));
            soggPh.Add(new Chunk(sMatricola, oFontNormal_10Blue));
            if (annullato)
            {
                soggPh.Add(new Chunk("\n"));
                soggPh.Add(new Chunk("ANNULLAMENTO", oFontBold_12_RED));
            }
            range.Add(soggPh);
        }
    }
}
