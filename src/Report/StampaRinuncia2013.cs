/*
 * Builds a one-page A4 PDF in which the holder returned by the declaration's Nucleo renounces
 * communicating the incomes requested for the campaign year, then saves it to the temp PDF folder
 * and opens it. ScriviDocumento drives the flow: it renders into a MemoryStream through iTextSharp
 * and uses the protected helpers for the logo, the model header and the optional provider
 * certification. It gets the provider paragraph and the personal-data block from
 * FooterPdfPageEventHelper. Errors while building are shown in a message box and stop the file
 * from being saved.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using iTextSharp.text;
using Color = iTextSharp.text.BaseColor;
using iTextSharp.text.pdf;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.Report
{
    #region STAMPA Rinuncia 2013
    public class StampaRinuncia2013
    {
        #region Properties

        /// <summary>
        /// Read only by AddPhraseEsonero; when TipoUtente is not A, B or C it must be assigned
        /// before ScriviDocumento, or the dereference throws and the catch block cancels the PDF.
        /// </summary>
        public ANAGRAFICAFORNITORE fornitore;

        /// <summary>
        /// The values A, B and C suppress the provider certification paragraph; the value is also
        /// passed to the page helper that builds the provider paragraph.
        /// </summary>
        public string TipoUtente = string.Empty;
        #endregion

        #region Font

        protected Font oFontNormal_8 = FontFactory.GetFont("verdana", 8, iTextSharp.text.Font.NORMAL, new Color(0, 0, 0));
        protected Font oFontMonoSpaced_8 = FontFactory.GetFont("courier", 8, iTextSharp.text.Font.NORMAL, new Color(0, 0, 0));
        protected Font oFontBold_8 = FontFactory.GetFont("verdana", 8, iTextSharp.text.Font.BOLD, new Color(0, 0, 0));
        protected Font oFontNormal_10 = FontFactory.GetFont("verdana", 10, iTextSharp.text.Font.NORMAL, new Color(0, 0, 0));
        protected Font oFontBold_10 = FontFactory.GetFont("verdana", 10, iTextSharp.text.Font.BOLD, new Color(0, 0, 0));
        /// <summary>
        /// Courier at size 11, bold.
        /// </summary>
        protected Font oFontMonoSpaced_10 = FontFactory.GetFont("courier", 11, iTextSharp.text.Font.BOLD, new Color(0, 0, 0));
        protected Font oFontNormal_12 = FontFactory.GetFont("verdana", 12, iTextSharp.text.Font.NORMAL, new Color(0, 0, 0));
        protected Font oFontItalic_12 = FontFactory.GetFont("verdana", 12, iTextSharp.text.Font.ITALIC, new Color(0, 0, 0));
        protected Font oFontBold_12 = FontFactory.GetFont("verdana", 12, iTextSharp.text.Font.BOLD, new Color(0, 0, 0));
        protected Font oFontBold_12_Blue = FontFactory.GetFont("verdana", 12, iTextSharp.text.Font.BOLD, new Color(0, 0,230));
        protected Font oFontBold_12_RED = FontFactory.GetFont("verdana", 12, iTextSharp.text.Font.BOLD, new Color(230, 0, 0));
        protected Font oFontBold_14_Red = FontFactory.GetFont("verdana", 14, iTextSharp.text.Font.BOLD, new Color(230, 0, 0));
        #endregion
        /// <summary>
        /// Blue used for the model code and the matricola in the header.
        /// </summary>
        private Font oFontNormal_12Blue = FontFactory.GetFont("verdana", 12, iTextSharp.text.Font.NORMAL, new Color(0, 0, 255));
       

        /// <summary>
        /// Set fornitore and TipoUtente before calling. The page helper is attached before Open,
        /// content is added only while the document is open, and the bytes go to disk only after
        /// Close in the finally block.
        /// </summary>
        public void ScriviDocumento(DichiarazioneReddituale dichiarazioneRED)
        {
            // Buffering in memory lets the finally block save the bytes only once the whole page
            // has been built.
            MemoryStream stampaCert1 = new MemoryStream();
            bool erroreStampa = false;

            Document doc = new Document(PageSize.A4);
            iTextSharp.text.pdf.PdfWriter writer = null;

            try
            {
                #region Impostazione Documento Stampa
                writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, stampaCert1);

                // The same helper instance handles page events and later supplies the provider
                // paragraph and the personal-data block.
                FooterPdfPageEventHelper helper = new FooterPdfPageEventHelper();
                writer.PageEvent = helper;
                doc.Open();
                doc.PageCount = 1;
                #endregion

                Soggetto soggetto = dichiarazioneRED.Nucleo.getTitolare();

                #region Controllo dati incompleti non stampo nulla.
                // With no holder the whole body is skipped and no content is added.
                if (soggetto != null)
                {

                    #region Intestazioni e Campi Anagrafici
                    // Three-column header at full width; relative widths 40, 10, 40 give 40/90 of
                    // the width to logo and model, with an empty spacer column between them.
                    Table tableLogoModello = new Table(3);
                    tableLogoModello.Border = Rectangle.NO_BORDER;
                    tableLogoModello.Width = 100;
                    tableLogoModello.SetWidths(new int[] { 40, 10, 40 });
                    tableLogoModello.Cellpadding = 0;
                    tableLogoModello.Cellspacing = 0;

                    Cell cellProtocollo = new Cell();
                    cellProtocollo.Border = Rectangle.NO_BORDER;
                    cellProtocollo.HorizontalAlignment = Element.ALIGN_LEFT;
                    cellProtocollo.VerticalAlignment = Element.ALIGN_TOP;

                    Cell cellVuota = new Cell();
                    cellVuota.Border = Rectangle.NO_BORDER;
                    cellVuota.HorizontalAlignment = Element.ALIGN_LEFT;
                    cellVuota.VerticalAlignment = Element.ALIGN_TOP;

                    Cell cellDatiPersonali = new Cell();
                    cellDatiPersonali.Border = Rectangle.NO_BORDER;
                    cellDatiPersonali.HorizontalAlignment = Element.ALIGN_LEFT;
                    cellDatiPersonali.VerticalAlignment = Element.ALIGN_TOP;

                    // Fills the left column with the logo; the right column gets the model code
                    // and the full matricola.
                    AddLogoInps(cellProtocollo);
                    AddPhraseModello(dichiarazioneRED.MATRICOLA.MatricolaCompleta, "Mod. CERT. RED/3", cellDatiPersonali);

                    tableLogoModello.AddCell(cellProtocollo);
                    tableLogoModello.AddCell(cellVuota);
                    tableLogoModello.AddCell(cellDatiPersonali);

                    doc.Add(tableLogoModello);

                    // One newline phrase is reused, and each Add inserts another blank line.
                    Phrase rigoBianco = new Phrase("\n");
                    doc.Add(rigoBianco);
                    doc.Add(rigoBianco); 
                    #endregion

                      // Adds nothing for user types A, B and C.
                      AddPhraseEsonero(doc, soggetto.NOME.ToUpper().Trim(), soggetto.COGNOME.ToUpper().Trim(), soggetto.CF_RIENTRATO.ToUpper().Trim());
                    doc.Add(rigoBianco);

                    Phrase Dichiarazione = new Phrase();
                    // In the Italian tax code, characters 9 and 10 are the birth day, with 40
                    // added for women. So 41 means a woman born on the 1st and picks the feminine
                    // form, while 15 picks the masculine one. A code shorter than 11 characters,
                    // or with non-digits there, throws; the catch then shows an error and no PDF
                    // is saved.
                    if (int.Parse(soggetto.CF_RIENTRATO.Substring(9, 2)) > 31)
                    {
                        Dichiarazione.Add(new Chunk(" La sottoscritta ", oFontNormal_10));
                    }
                    else
                    {
                        Dichiarazione.Add(new Chunk(" Il sottoscritto ", oFontNormal_10));
                    }

                    Dichiarazione.Add(new Chunk(soggetto.COGNOME.ToUpper().Trim() + " " + soggetto.NOME.ToUpper().Trim(), oFontBold_10));
                    Dichiarazione.Add(new Chunk(", codice fiscale  " +soggetto.CF_RIENTRATO.ToUpper().Trim(), oFontNormal_10));
                    doc.Add(Dichiarazione);
                    doc.Add(rigoBianco);

                    #region Intestazione dichiarazioni
                    Phrase Intestazione = new Phrase();

                    Intestazione.Add(new Chunk("RINUNCIA", oFontBold_12_RED));
                    Intestazione.Add(new Chunk("\n"));
                    // The year comes from the ANNORICHIESTA system parameter for the declaration's
                    // campaign type and year.
                    Intestazione.Add(new Chunk("a comunicare i redditi richiesti per l'anno " + Program.DATISISTEMA.GetParametro(dichiarazioneRED.TIPOCAMPAGNA, dichiarazioneRED.ANNOCAMPAGNA, "ANNORICHIESTA").Valore + ", nella consapevolezza che ciò determina la cessazione delle prestazioni ad essi collegate.", oFontNormal_10));
                   

                    doc.Add(Intestazione);
                    doc.Add(rigoBianco);
                    doc.Add(rigoBianco);
                    doc.Add(rigoBianco);
                    doc.Add(rigoBianco);
                    #endregion

                    #region Rigo Fornitore modello presentato
                    Phrase RigoFornitore = new Phrase();

                    // Built from Program.FORNITORE, not from the fornitore field used by
                    // AddPhraseEsonero. A CAF with a blank DENOMINAZIONE is named by first and
                    // last name, and every non-CAF provider is labelled as a freelance
                    // professional.
                    string TipoSoggPresenta = "";
                    if (Program.FORNITORE.TIPOFORNITORE == "CAF")
                    {
                        if (Program.FORNITORE.DENOMINAZIONE.Trim().Length == 0)
                        {
                            TipoSoggPresenta = "Il Centro di assistenza Fiscale : " + Program.FORNITORE.NOME.Trim() + " " + Program.FORNITORE.COGNOME.Trim();
                        }
                        else
                        {
                            TipoSoggPresenta = "Il Centro di assistenza Fiscale : " + Program.FORNITORE.DENOMINAZIONE.Trim();
                        }
                    }

                    else
                    {
                        TipoSoggPresenta = "Il Libero Professionista : " + Program.FORNITORE.NOME.Trim() + " " + Program.FORNITORE.COGNOME.Trim();
                    }

                    // The helper builds the paragraph from the user type, presentation date,
                    // declaration type and presenter details, with TipoSoggPresenta as its last
                    // input.
                    RigoFornitore = helper.ImpostaDichiarazioneObbligatoria(this.TipoUtente, dichiarazioneRED.DATAPRESENTAZIONE, soggetto.TIPODICHIARAZIONE, dichiarazioneRED.PRESENTATODA, dichiarazioneRED.COGNOMEPRESENTAZIONE, dichiarazioneRED.NOMEPRESENTAZIONE, dichiarazioneRED.DSTIPOSOGGPRESENTAZIONE, dichiarazioneRED.TIPOSOGGPRESENTAZIONE, TipoSoggPresenta);
                    doc.Add(RigoFornitore);
                    #endregion

                    #region Tabella Dati Personali
                    Phrase DatiRiconsegna = helper.ScriviBloccoDAtiPersonali();

                    //INIZIO - BORDO
                    Table tableBordo = new Table(1, 1);
                    tableBordo.Border = Rectangle.BOX;
                    tableBordo.Width = 100;
                    tableBordo.SetWidths(new int[] { 100 });
                    tableBordo.Cellpadding = 0.5f;
                    tableBordo.Cellspacing = 0.5f;

                    Cell cella = new Cell();
                    cella.BackgroundColor = Color.LightGray;
                    cella.Border = Rectangle.BOX;
                    cella.HorizontalAlignment = Element.ALIGN_LEFT;
                    cella.VerticalAlignment = Element.ALIGN_TOP;
                    cella.BorderWidthLeft = 0.3f;
                    cella.BorderWidthRight = 0.3f;
                    cella.BorderWidthTop = 0.3f;
                    cella.BorderWidthBottom = 0.3f;
                    cella.Add(DatiRiconsegna);

                    tableBordo.AddCell(cella);

                    doc.Add(tableBordo);
                    #endregion

                }
                #endregion
            }
            catch (Exception ex)
            {
                // Marks the failure so the finally block skips saving and opening the incomplete
                // PDF.
                erroreStampa = true;
                MessageBox.Show("Errore durante la generazione della stampa: " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing finishes the PDF inside stampaCert1, so its bytes are read only after
                // this call.
                doc.Close();
                #region Da copia TEMP genero PDF temp
                if (!erroreStampa)
                {
                    // hh is the 12-hour clock, so a print at 14:05:09 is named
                    // pdf_<date>-02_05_09.pdf; FileMode.Create replaces any file already at that
                    // path.
                    string sNameFilePdf = "pdf_" + DateTime.Now.ToString("yyyyMMdd-hh_mm_ss") + ".pdf";

                    FileStream stampaMod3 = new FileStream(Program.PercorsoTempPdf + sNameFilePdf, FileMode.Create);
                    // MemoryStream.ToArray returns the content even if closing the document also
                    // closed this stream.
                    byte[] contenutoPdf = stampaCert1.ToArray();
                    stampaMod3.Write(contenutoPdf, 0, contenutoPdf.Length);
                    stampaMod3.Close();
                    // Starting the file path opens the PDF in the program the system associates
                    // with .pdf files.
                    System.Diagnostics.Process Proc = new System.Diagnostics.Process();
                    Proc.StartInfo.FileName = Program.PercorsoTempPdf + sNameFilePdf;
                    Proc.Start();
                }
                stampaCert1.Close();
                #endregion

            }


        }

        #region metodi di stampa

        /// <summary>
        /// Writes the provider's statement that it will send the pensioner's data to INPS, only for
        /// user types other than A, B and C. It reads this.fornitore: a CAF is named by
        /// DENOMINAZIONE, or by first and last name when that is blank. Any other provider is named
        /// by first and last name without trimming.
        /// </summary>
        protected void AddPhraseEsonero(Document doc, string Nome, string Cognome, string CodFisc)
        {
            if (this.TipoUtente != "A" && this.TipoUtente != "B" && this.TipoUtente != "C")
            {
                Phrase Dichiarazione = new Phrase();
                if (fornitore.TIPOFORNITORE.Equals("CAF"))
                {
                    if (fornitore.DENOMINAZIONE.Trim().Length == 0)
                    {
                        Dichiarazione.Add(new Chunk("Il Centro di assistenza Fiscale : " + fornitore.NOME.Trim() + " " + fornitore.COGNOME.Trim() + " \n", oFontNormal_10));
                    }
                    else
                    {
                        Dichiarazione.Add(new Chunk("Il Centro di assistenza Fiscale : " + fornitore.DENOMINAZIONE.Trim() + " \n", oFontNormal_10));
                    }
                }
                else
                {
                    Dichiarazione.Add(new Chunk("Il Libero Professionista : " + fornitore.NOME + " " + fornitore.COGNOME + " \n", oFontNormal_10));
                }

                Dichiarazione.Add(new Chunk("certifica che il pensionato " + Nome + " " + Cognome + " " + CodFisc + " ha dichiarato quanto è sotto riportato e si impegna a trasmettere questi dati all’INPS, esonerando l'interessato da ogni ulteriore incombenza. \n", oFontNormal_10));
                doc.Add(Dichiarazione);
            }
        }

        protected void AddLogoInps(Cell range)
        {
            // When the logo is missing, a warning is shown and the cell stays empty, but the rest
            // of the document is still produced.
            if (!File.Exists(Program.PercorsoLogoPdf))
            {
                MessageBox.Show("Il file del logo INPS è stata spostato o rimosso. Impossibile produrre la stampa.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            System.Reflection.Assembly ass = Assembly.GetExecutingAssembly();
            
            iTextSharp.text.Image pdf = iTextSharp.text.Image.GetInstance(Program.PercorsoLogoPdf);
            // Scales the image to 40% of its natural size.
            pdf.ScalePercent(40);
            range.Add(pdf);
        }

        /// <summary>
        /// Stacks the model code in blue, a blank line, a small Matricola label and the matricola
        /// value in blue, all in the given cell.
        /// </summary>
        protected void AddPhraseModello (string sMatricola, string codiceModello, Cell range)
        {

            Phrase ModelloFormattazione = new Phrase();
            ModelloFormattazione.Add(new Chunk(codiceModello, oFontNormal_12Blue));
            ModelloFormattazione.Add(new Chunk("\n\n"));
            ModelloFormattazione.Add(new Chunk("Matricola", oFontNormal_8));
            ModelloFormattazione.Add(new Chunk("\n")); 
            ModelloFormattazione.Add(new Chunk(sMatricola, oFontNormal_12Blue));          
            range.Add(ModelloFormattazione);
        }
        #endregion
    }
    #endregion
}
