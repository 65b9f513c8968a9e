/*
 * Builds the income-communication certificate for a deceased pensioner as an A4 PDF with
 * iTextSharp, then writes it to the temporary PDF folder and opens it. ScriviDocumentoDecesso
 * assembles the page top-down in a memory stream: a header row with logo and model/matricola
 * block, an optional certifying-sender phrase and a centred title. Next come the declaration with
 * gender-dependent wording and the date of death, a mandatory-declaration phrase, and a grey
 * personal-data box. TipoUtente and fornitore must be set before the call. The file is saved and
 * launched only if building finished without an exception.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Reporting.WinForms;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Data.SqlServerCe;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.DataAccessLayer;

namespace DichiarazioniReddituali.Report
{
    public class StampaDecesso2013
    {
        /// <summary>
        /// Fonts are created once per instance and shared by the helpers; the colour arguments are
        /// RGB, so (0,0,230) is blue and (230,0,0) is red.
        /// </summary>
        protected Font oFontNormal_8 = FontFactory.GetFont("verdana", 8, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        protected Font oFontMonoSpaced_8 = FontFactory.GetFont("courier", 8, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        protected Font oFontBold_8 = FontFactory.GetFont("verdana", 8, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));

        protected Font oFontNormal_10 = FontFactory.GetFont("verdana", 10, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        protected Font oFontBold_10 = FontFactory.GetFont("verdana", 10, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        protected Font oFontMonoSpaced_10 = FontFactory.GetFont("courier", 11, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));

        protected Font oFontNormal_12 = FontFactory.GetFont("verdana", 12, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        protected Font oFontItalic_12 = FontFactory.GetFont("verdana", 12, Font.ITALIC, new iTextSharp.text.BaseColor(0, 0, 0));
        protected Font oFontBold_12 = FontFactory.GetFont("verdana", 12, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        protected Font oFontBold_12_Blue = FontFactory.GetFont("verdana", 12, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 230));
        protected Font oFontBold_12_RED = FontFactory.GetFont("verdana", 12, Font.BOLD, new iTextSharp.text.BaseColor(230, 0, 0));
        protected Font oFontBold_14_Red = FontFactory.GetFont("verdana", 14, Font.BOLD, new iTextSharp.text.BaseColor(230, 0, 0));
        private Font oFontNormal_12Blue = FontFactory.GetFont("verdana", 12, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 255));


        /// <summary>
        /// Users of type "A", "B" or "C" get no certifying-sender phrase. Any other value,
        /// including the empty default, makes AddPhraseEsonero dereference fornitore.
        /// </summary>
        public string TipoUtente = string.Empty;
        public ANAGRAFICAFORNITORE fornitore;

        public void ScriviDocumentoDecesso(DichiarazioneReddituale dichiarazioneRED)
        {
            // The PDF is built in memory and copied to disk only at the end, so a failed build
            // leaves no partial file.
            MemoryStream ms = new MemoryStream();

            iTextSharp.text.Document doc = new iTextSharp.text.Document(PageSize.A4);
            iTextSharp.text.pdf.PdfWriter writer = null;
            Phrase oPhrase = new Phrase();

            Table oTable;
            Cell oCell;
            bool stampaCompleta = false;
            
            try
            {
                //generoimg file pdf
                writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, ms);
                // The same helper is the page-event handler and also builds the
                // mandatory-declaration and personal-data phrases further down.
                FooterPdfPageEventHelper pageEventHelper = new FooterPdfPageEventHelper();
                writer.PageEvent = pageEventHelper;
                doc.Open();
                doc.PageCount = 1;

                // This single newline phrase is reused for every blank line below.
                oPhrase = new Phrase("\n");


                Soggetto titolare = dichiarazioneRED.Nucleo.getTitolare();

                // With no titolare in the household nothing is added to the body, yet the method
                // still sets stampaCompleta and goes on to save and open the output.
                if (titolare != null)
                {
                    //creo la tabella per i logo con 3 colonne senza bordi
                    oTable = new Table(3);
                    oTable.Border = 0;
                    oTable.Width = 100;
                    // Relative widths 40:10:40; the middle cell stays empty as a spacer between
                    // the logo and the model block.
                    oTable.SetWidths(new int[] { 40, 10, 40 });
                    oTable.Cellpadding = 0;
                    oTable.Cellspacing = 0;

                    oCell = new Cell();
                    oCell.Border = 0;
                    oCell.HorizontalAlignment = Element.ALIGN_LEFT;
                    oCell.VerticalAlignment = Element.ALIGN_TOP;
                    Cell oCell2 = new Cell();
                    oCell2.Border = 0;
                    oCell2.HorizontalAlignment = Element.ALIGN_LEFT;
                    oCell2.VerticalAlignment = Element.ALIGN_TOP;
                    Cell oCell3 = new Cell();
                    oCell3.Border = 0;
                    oCell3.HorizontalAlignment = Element.ALIGN_LEFT;
                    oCell3.VerticalAlignment = Element.ALIGN_TOP;                    

                    // If the logo file is missing, this cell stays empty and the print carries on
                    // without the logo.
                    AddLogoInps(oCell);
                    
                    AddPhraseModello(dichiarazioneRED.MATRICOLA.MatricolaCompleta, "Mod. CERT. RED/4", oCell3);

                    oTable.AddCell(oCell);
                    oTable.AddCell(oCell2);
                    oTable.AddCell(oCell3);

                    doc.Add(oTable);


                    //creo la tabella con una colonna per titolo con cassetto
                    oTable = new Table(1);
                    oTable.Border = 0;
                    oTable.Width = 100;
                    oTable.SetWidths(new int[] { 100 });
                    oTable.Cellpadding = 10;
                    oTable.Cellspacing = 0;

                    oCell = new Cell();
                    oCell.Border = 0;
                    oCell.HorizontalAlignment = Element.ALIGN_CENTER;
                    oCell.VerticalAlignment = Element.ALIGN_CENTER;
                    Phrase title = new Phrase();
                    title.Add(new Chunk("COMUNICAZIONE DEI REDDITI", oFontBold_12_Blue));
                    oCell.Add(title);

                    oTable.AddCell(oCell);

                    //inserisco riga vuota
                    oPhrase = new Phrase("\n");
                    doc.Add(oPhrase);

                    // The title table was built above but is added only after this call, so the
                    // sender phrase appears above the title.
                    AddPhraseEsonero(doc);

                    doc.Add(oTable);

                    Phrase dichiarazioni = new Phrase();
                    // In the Italian tax code the two characters at zero-based index 9 hold the
                    // birth day, increased by 40 for women. For example, "45" is above 31 and
                    // selects the feminine wording, while "05" selects the masculine one. A code
                    // too short or non-numeric there throws, and the print ends in the catch
                    // below.
                    if (int.Parse(dichiarazioneRED.SOGGETTODICHIARANTE.Substring(9, 2)) > 31)
                        dichiarazioni.Add(new Chunk(" La sottoscritta ", oFontNormal_10));
                    else
                        dichiarazioni.Add(new Chunk(" Il sottoscritto ", oFontNormal_10));


                    dichiarazioni.Add(new Chunk(dichiarazioneRED.COGNOMEDICHIARANTE + " " + dichiarazioneRED.NOMEDICHIARANTE + "  codice fiscale " + dichiarazioneRED.SOGGETTODICHIARANTE, oFontNormal_10));
                    dichiarazioni.Add(new Chunk(" nella sua qualità di " + RitornaTipoDichiarante(dichiarazioneRED.TIPODICHIARANTE, dichiarazioneRED.DSTIPODICHIARANTE), oFontNormal_10));
                    dichiarazioni.Add(new Chunk(" DICHIARA ", oFontBold_10));
                    dichiarazioni.Add(new Chunk(" sotto la propria responsabilità che", oFontNormal_10));

                    // Same tax-code rule, applied to the deceased pensioner instead of the
                    // declarant.
                    if (int.Parse(titolare.CF_RIENTRATO.Substring(9, 2)) > 31)
                        dichiarazioni.Add(new Chunk(" la pensionata ", oFontNormal_10));
                    else
                        dichiarazioni.Add(new Chunk(" il pensionato ", oFontNormal_10));

                    dichiarazioni.Add(new Chunk(titolare.COGNOME.ToUpper().Trim() + " " + titolare.NOME.ToUpper().Trim(), oFontBold_10));
                    dichiarazioni.Add(new Chunk(" , codice fiscale  " + titolare.CF_RIENTRATO.ToUpper().Trim(), oFontNormal_10));

                    string dataDecesso;
                    // An 8-character date is taken as yyyyMMdd and rewritten as dd/MM/yyyy, for
                    // example "20130415" becomes "15/04/2013", also when 'T' and a time follow it.
                    // Anything else is printed as stored.
                    if (titolare.DATAEVENTO.Length == 8 || titolare.DATAEVENTO.IndexOf('T') == 8)
                        dataDecesso = titolare.DATAEVENTO.Substring(6, 2) + "/" + titolare.DATAEVENTO.Substring(4, 2) + "/" + titolare.DATAEVENTO.Substring(0, 4);
                    else
                        dataDecesso = titolare.DATAEVENTO;

                    dichiarazioni.Add(new Chunk(" è deceduto in data " + dataDecesso, oFontNormal_10));
                    doc.Add(dichiarazioni);

                    doc.Add(oPhrase);

                    doc.Add(oPhrase);
                    doc.Add(oPhrase);
                    doc.Add(oPhrase);


                    //SENDER PHRASE
                    Phrase senderPhrase = new Phrase();
                    string senderPhraseText = "";
                    // This text reads Program.FORNITORE, whereas AddPhraseEsonero reads the
                    // fornitore field. A CAF with a blank company name is named by its person's
                    // name instead.
                    if (Program.FORNITORE.TIPOFORNITORE == "CAF")
                    {
                        if (Program.FORNITORE.DENOMINAZIONE.Trim().Length == 0)
                        {
                            senderPhraseText = "Il Centro di assistenza Fiscale : " + Program.FORNITORE.NOME.Trim() + " " + Program.FORNITORE.COGNOME.Trim();
                        }
                        else
                        {
                            senderPhraseText = "Il Centro di assistenza Fiscale : " + Program.FORNITORE.DENOMINAZIONE.Trim();
                        }
                    }
                    else
                        senderPhraseText = "Il Libero Professionista : " + Program.FORNITORE.NOME.Trim() + " " + Program.FORNITORE.COGNOME.Trim();

                    senderPhrase = pageEventHelper.ImpostaDichiarazioneObbligatoria(TipoUtente,
                                                        dichiarazioneRED.DATAPRESENTAZIONE,
                                                        titolare.TIPODICHIARAZIONE,
                                                        dichiarazioneRED.PRESENTATODA,
                                                        dichiarazioneRED.COGNOMEPRESENTAZIONE,
                                                        dichiarazioneRED.NOMEPRESENTAZIONE,
                                                        dichiarazioneRED.DSTIPOSOGGPRESENTAZIONE,
                                                        dichiarazioneRED.TIPOSOGGPRESENTAZIONE,
                                                        senderPhraseText);

                    doc.Add(senderPhrase);


                    //creo la tabella per i dati personali del certificato
                    Phrase personalInfo = new Phrase();
                    personalInfo = pageEventHelper.ScriviBloccoDAtiPersonali();

                    //creo la tabella per i dati personali del certificato con una colonna e 1 riga con bordo 1 sfondo a celle grigie
                    oTable = new Table(1, 1);
                    oTable.Border = 1;
                    oTable.Width = 100;
                    oTable.SetWidths(new int[] { 100 });
                    oTable.Cellpadding = .5f;
                    oTable.Cellspacing = .5f;

                    oCell = new Cell();
                    oCell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                    oCell.Border = 1;
                    oCell.HorizontalAlignment = Element.ALIGN_LEFT;
                    oCell.VerticalAlignment = Element.ALIGN_TOP;
                    oCell.BorderWidthLeft = 0.3f;
                    oCell.BorderWidthRight = 0.3f;
                    oCell.BorderWidthTop = 0.3f;
                    oCell.BorderWidthBottom = 0.3f;

                    oCell.Add(personalInfo);

                    oTable.AddCell(oCell);

                    doc.Add(oTable);

                    
                }

                stampaCompleta = true;
            }
            catch (Exception ex)
            {
                // Any exception while building is reported here; stampaCompleta stays false, so no
                // file is written or opened.
                System.Windows.Forms.MessageBox.Show("Errore durante la produzione della stampa: " + ex.Message, "Attenzione",
                             MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            finally
            {
                // Closing the document first makes the writer flush the finished PDF into ms, so
                // ms.ToArray below returns the complete file.
                doc.Close();

                //scrivo il file .pdf e lo passo alla componente pdf viewer
                string filename = "pdf_" + System.DateTime.Now.ToString("yyyyMMdd-hh_mm_ss") + ".pdf";
                // The file is written and opened only when the content was built without errors.
                if (stampaCompleta)
                {
                    // The name uses the 12-hour "hh" clock, and FileMode.Create replaces any
                    // existing file of that name in Program.PercorsoTempPdf.
                    FileStream fs = new FileStream(Program.PercorsoTempPdf + filename, FileMode.Create);
                    byte[] contenutoPdf = ms.ToArray();
                    fs.Write(contenutoPdf, 0, contenutoPdf.Length);
                    fs.Close();

                    // Starting a process on the .pdf path lets the shell open it with the
                    // associated viewer, which relies on UseShellExecute being true, its default
                    // on .NET Framework.
                    Process pdfProcess = new Process();
                    pdfProcess.StartInfo.FileName = Program.PercorsoTempPdf + filename;
                    pdfProcess.Start();
                }
                
                //chiudo lo stream in memoria
                ms.Close();
            }

        }
        /// <summary>
        /// Writes a sender line straight into the document, followed by "certifica quanto segue.".
        /// The line names the CAF by company name, or by person when that is blank; otherwise it
        /// names the professional. User types A, B and C skip it.
        /// </summary>
        protected void AddPhraseEsonero(Document doc)
        {
            if (TipoUtente != "A" && TipoUtente != "B" && TipoUtente != "C")
            {
                //SENDER PHRASE
                Phrase senderPhrase = new Phrase();

                if (fornitore.TIPOFORNITORE.Equals("CAF"))
                {
                    if (fornitore.DENOMINAZIONE.Trim().Length == 0)
                    {
                        senderPhrase.Add(new Chunk("Il Centro di assistenza Fiscale : " + fornitore.NOME.Trim() + " " + fornitore.COGNOME.Trim() + " \n", oFontNormal_10));
                    }
                    else
                    {
                        senderPhrase.Add(new Chunk("Il Centro di assistenza Fiscale : " + fornitore.DENOMINAZIONE.Trim() + " \n", oFontNormal_10));
                    }
                }
                else
                    senderPhrase.Add(new Chunk("Il Libero Professionista : " + fornitore.NOME + " " + fornitore.COGNOME + " \n", oFontNormal_10));


                senderPhrase.Add(new Chunk("certifica quanto segue. \n", oFontNormal_10));

                doc.Add(senderPhrase);
            }

        }

        protected void AddLogoInps(Cell range)
        {

            // A missing logo is reported and skipped rather than thrown, so the caller continues
            // with an empty cell.
            if (!System.IO.File.Exists(Program.PercorsoLogoPdf))
            {
                System.Windows.Forms.MessageBox.Show("Il file del logo INPS è stata spostato o rimosso. Impossibile produrre la stampa.", "Attenzione",
                             MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            Assembly assembly = Assembly.GetExecutingAssembly();
            iTextSharp.text.Image jpeg = iTextSharp.text.Image.GetInstance(Program.PercorsoLogoPdf);
            // Scaled to 40% of the image's native size.
            jpeg.ScalePercent(40f);
            range.Add(jpeg);
        }

        /// <summary>
        /// Stacks the model code in blue 12pt, a blank line, a small "Matricola" label and the
        /// matricola value in blue, as one phrase inside the given cell.
        /// </summary>
        protected void AddPhraseModello(string sMatricola, string codiceModello, Cell range)
        {
            Phrase oPhrase = new Phrase();

            oPhrase.Add(new Chunk(codiceModello, oFontNormal_12Blue));
            oPhrase.Add(new Chunk("\n\n"));
            oPhrase.Add(new Chunk("Matricola", oFontNormal_8));

            oPhrase.Add(new Chunk("\n"));
            oPhrase.Add(new Chunk(sMatricola, oFontNormal_12Blue));

            range.Add(oPhrase);

        }

        /// <summary>
        /// Turns the declarant type code into the wording after "nella sua qualità di". Code "A"
        /// uses the free description unless it is blank. A blank description, an unknown code or a
        /// null code yields a line of underscores. With code "A", a null descAltro throws on Trim.
        /// </summary>
        private string RitornaTipoDichiarante(string tipoD, string descAltro)
        {
            switch (tipoD)
            {
                case "C":
                    return "coniuge";
                case "F":
                    return "figlio";
                case "D":
                    return "delegato";
                case "R":
                    return "rappresentante legale";
                case "A":
                    if (descAltro.Trim().Length == 0)
                        return "______________________________";
                    else
                        return descAltro;
            }
            return "______________________________";
        }
    }
}
