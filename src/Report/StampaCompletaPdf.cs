/*
 * Builds a declaration's income communication as an A4 PDF with iTextSharp, copies it to a
 * temporary file and opens it. CreaStampa drives the run. It writes an opening section from
 * CaricaComunicazioneRedditi and the footer handler's blocks. Then each family member gets a page
 * with a model header, a statement from CaricaDichiarazione and the income grid from
 * Tabella_Tiporigo, and the holder also gets a periods page from Tabella_Periodi. Every helper
 * appends to the same open Document, so call order is page order. Dich and the operator labels
 * must be set first, and Modello is rewritten for each member.
 */
using iTextSharp.text;
using Color = iTextSharp.text.BaseColor;
using iTextSharp.text.pdf;
using DichiarazioniReddituali.BusinessEntityLayer;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
 using System.Diagnostics;


namespace DichiarazioniReddituali.Report
{
    /// <summary>
    /// One instance holds the declaration, the operator labels and a set of fonts for a print run.
    /// Configure it through its public members, then call CreaStampa. The class keeps state between
    /// calls only in its fields; of these, the run itself changes only Modello.
    /// </summary>
    public class StampaCompletaPdf
    {
        #region Variabili

        private string vSpace = "\n\n";

        /// <summary>
        /// Prefix of the model code shown in headers. CreaStampa passes it to the header handler at
        /// the start, then overwrites it for each member with "Mod. Aut/503" or "Mod. CERT. RED/".
        /// After one run it keeps the value chosen for the last member, and a second call on the
        /// same instance starts its header handler from that value.
        /// </summary>
        public string Modello = "Mod. CERT. RED/";
        /// <summary>
        /// Kind of user, passed to the footer's mandatory-declaration block and tested by
        /// AddPhraseEsonero. It is "D" and nothing in this class reassigns it, so the A, B and C
        /// exclusion in AddPhraseEsonero does not apply to any call made from here.
        /// </summary>
        private string TipoUtente = "D";
        private string sTipoModello = "1";
        /// <summary>
        /// The declaration being printed. Every layout method reads Nucleo, MATRICOLA,
        /// TIPOCAMPAGNA, ANNOCAMPAGNA or the presenter fields through it, so it must be assigned
        /// before CreaStampa is called.
        /// </summary>
        public BusinessEntityLayer.DichiarazioneReddituale Dich = null;

        //Dati STAMPA CERTIFICATO RED
        public string UtentePerif { get; set; }
        /// <summary>
        /// Operator's first name, trimmed and printed in the operator line. It must be non-null
        /// whenever the supplier is not a CAF, or is a CAF with a blank DenominazioneCAF, because
        /// Trim is called on it in those cases.
        /// </summary>
        public string NomeLPR { get; set; }
        /// <summary>
        /// Operator's surname, used together with NomeLPR in the operator line under the same
        /// conditions. It must be non-null in the same cases, since it is trimmed without a check.
        /// </summary>
        public string CognomeLPR { get; set; }
        /// <summary>
        /// Name of the assistance centre. When Program.FORNITORE.TIPOFORNITORE is "CAF" it is
        /// trimmed before any test, so it must be non-null then. A value that trims to empty makes
        /// the operator line fall back to NomeLPR and CognomeLPR.
        /// </summary>
        public string DenominazioneCAF { get; set; }

        // Definizione stili
        protected Font oFontNormal_8 = FontFactory.GetFont("verdana", 8, Font.NORMAL, new Color(0, 0, 0));
        /// <summary>
        /// Color here is iTextSharp's BaseColor, aliased among the usings, with channels from 0 to
        /// 255, so (0, 0, 0) is black. Each font field is created once per instance through
        /// FontFactory with the Verdana or Courier family name.
        /// </summary>
        protected Font oFontMonoSpaced_8 = FontFactory.GetFont("courier", 8, Font.NORMAL, new Color(0, 0, 0));
        protected Font oFontBold_8 = FontFactory.GetFont("verdana", 8, Font.BOLD, new Color(0, 0, 0));
        /// <summary>
        /// Despite the 10 in its name, this font is 11-point bold Courier; the size argument is
        /// what iTextSharp uses.
        /// </summary>
        protected Font oFontMonoSpaced_10 = FontFactory.GetFont("courier", 11, Font.BOLD, new Color(0, 0, 0));
        protected Font oFontNormal_12 = FontFactory.GetFont("verdana", 12, Font.NORMAL, new Color(0, 0, 0));
        protected Font oFontItalic_12 = FontFactory.GetFont("verdana", 12, Font.ITALIC, new Color(0, 0, 0));
        protected Font oFontBold_12 = FontFactory.GetFont("verdana", 12, Font.BOLD, new Color(0, 0, 0));
        /// <summary>
        /// Blue here is (0, 0, 230) and red is (230, 0, 0), slightly darker than the full-intensity
        /// blue (0, 0, 255) used by the two private fonts below.
        /// </summary>
        protected Font oFontBold_10_Blue = FontFactory.GetFont("verdana", 10, Font.BOLD, new Color(0, 0, 230));
        protected Font oFontBold_12_RED = FontFactory.GetFont("verdana", 12, Font.BOLD, new Color(230, 0, 0));
        protected Font oFontBold_14_Red = FontFactory.GetFont("verdana", 14, Font.BOLD, new Color(230, 0, 0));
        /// <summary>
        /// The two private blue fonts are used by AddPhraseModello: 12-point for the model code and
        /// 10-point for the matricola. The "00" literals are plain zeros, giving pure blue.
        /// </summary>
        private Font oFontNormal_12Blue = FontFactory.GetFont("verdana", 12, Font.NORMAL, new Color(00, 00, 255));
        private Font oFontNormal_10Blue = FontFactory.GetFont("verdana", 10, Font.NORMAL, new Color(00, 00, 255));

        #endregion
        #region Public method

        /// <summary>
        /// Crea un file pdf con tutte le comunicazioni di reddito della richiesta, utilizzando il parametro presenti in testa all'oggetto
        /// </summary>
        public void CreaStampa()
        {
            // CreaStampa builds the whole PDF in this memory buffer. The file is written only once
            // the document is closed and layout finished without an exception, so a failure midway
            // leaves no partial file behind.
            MemoryStream ms = new System.IO.MemoryStream();
            // define new document
            Document doc = new Document(PageSize.A4);
            PdfWriter writer = null;
            // Starts true and is cleared only by the catch block. The finally block reads it to
            // decide whether to write the file and launch the viewer.
            bool stampaRiuscita = true;
            try
            {
                // get the document writer
                writer = PdfWriter.GetInstance(doc, ms);
                // add event help
                FooterPdfPageEventHelper footerPdfPage = new FooterPdfPageEventHelper();
                // The footer helper is also used directly below. Its
                // ImpostaDichiarazioneObbligatoria and ScriviBloccoDAtiPersonali return phrases
                // that become body text on the opening pages.
                writer.PageEvent = footerPdfPage;

                HeaderPdfPageEventHandler pageEvent = new HeaderPdfPageEventHandler("1", Dich, Modello);
                // In iTextSharp a second assignment to PageEvent does not replace the first
                // handler: the writer wraps both in a forwarder, so footer and header events both
                // fire on the opening pages. The header handler is created with "1", the
                // declaration and the current Modello.
                writer.PageEvent = pageEvent;


                // Content and page events work only after Open. Setting PageCount to 1 sets the
                // page number before the first page is produced, so numbering in the event
                // handlers starts from one.
                doc.Open();
                doc.PageCount = 1;
                // Single blank line used as a spacer between the blocks of the opening section.
                Phrase oSpazio1 = new Phrase("\n");
                 
                Table aTableDetails = pageEvent.IntestazionePagina();

               
             

                // Adds the opening block: operator certification, title, the signer line and the
                // statement listing every member's status. Nothing is added if the family has no
                // holder and the campaign type is not "2".
                CaricaComunicazioneRedditi(ref doc);
                doc.Add(oSpazio1);


                // Operator line handed to the footer's mandatory-declaration block. It is built
                // with the same three-way rule that AddPhraseEsonero uses for its own opening
                // line.
                string vutenteperif = "";

                // CAF suppliers are labelled by centre name, or by operator name when the centre
                // name trims to empty. Any other supplier type is labelled as a freelance
                // professional with the operator's name. Example: a DenominazioneCAF made only of
                // spaces has trimmed length 0, so the line uses NomeLPR and CognomeLPR.
                if (Program.FORNITORE.TIPOFORNITORE == "CAF")
                {
                    if (this.DenominazioneCAF.Trim().Length == 0)
                    {
                        vutenteperif = "Il Centro di assistenza Fiscale : " + NomeLPR.Trim() + " " + CognomeLPR.Trim();
                    }
                    else
                    {
                        vutenteperif = "Il Centro di assistenza Fiscale : " + this.DenominazioneCAF.Trim();
                    }
                }
                else
                {
                    vutenteperif = "Il Libero Professionista : " + NomeLPR.Trim() + " " + CognomeLPR.Trim();
                }


                // The count from TotaleComponentiDichiarazione picks one of three branches. Up to
                // 4 or above 13 goes to the first, 5 to 12 to the second, and exactly 13 to the
                // third, so every count reaches one of them. Each branch adds the
                // mandatory-declaration phrase and a grey framed personal-data block. They differ
                // only in where page breaks fall and in which cell border widths are set. The
                // count method is called again in each condition.
                if (Dich.TotaleComponentiDichiarazione() <= 4 || Dich.TotaleComponentiDichiarazione() > 13)
                {
                    Phrase pNota = new Phrase();
                    // The phrase comes from the footer handler, built from the presentation date,
                    // type, presenter and the operator line. The empty Phrase created just above
                    // is replaced by this return value.
                    pNota = footerPdfPage.ImpostaDichiarazioneObbligatoria(TipoUtente,
                            Dich.DATAPRESENTAZIONE, Dich.TIPODICHIARAZIONE, Dich.PRESENTATODA,
                            Dich.COGNOMEPRESENTAZIONE, Dich.NOMEPRESENTAZIONE,
                            Dich.DSTIPOSOGGPRESENTAZIONE, Dich.TIPOSOGGPRESENTAZIONE,
                            vutenteperif);
                    doc.Add(pNota);
                    
                    doc.Add(oSpazio1);
                    // In this branch the test holds for counts of 3 and 4 and for counts above 13,
                    // so the personal-data block then starts on a new page. For 0 to 2 members it
                    // follows the mandatory text on the same page.
                    if (Dich.TotaleComponentiDichiarazione() >= 3)
                    {
                        doc.NewPage();
                    }

                    // Body text of the personal-data block, supplied by the footer handler; this
                    // class only frames it.
                    Phrase pDatiPersonali = footerPdfPage.ScriviBloccoDAtiPersonali();

                    // A table of one column and one row whose single grey cell frames the
                    // personal-data phrase. Width 100 is a percentage, so the frame spans the full
                    // text width.
                    Table AreaDatiPersonali = new Table(1, 1);

                    AreaDatiPersonali.Width = 100;
                    AreaDatiPersonali.Border = 1;
                    AreaDatiPersonali.SetWidths(new int[] { 100 });

                    // Half-point padding and spacing keep the text close to the thin 0.3 borders.
                    AreaDatiPersonali.Cellpadding = 0.5f;
                    AreaDatiPersonali.Cellspacing = 0.5f;


                    Cell cellDatiPersonali = new Cell();

                    // Color.LightGray is BaseColor's predefined light grey. This branch sets all
                    // four border widths to 0.3, while the other two branches set only the left
                    // one.
                    cellDatiPersonali.BackgroundColor = Color.LightGray;
                    cellDatiPersonali.Border = 1;
                    cellDatiPersonali.HorizontalAlignment = Element.ALIGN_LEFT;
                    cellDatiPersonali.VerticalAlignment = Element.ALIGN_TOP;
                    cellDatiPersonali.BorderWidthLeft = 0.3f;
                    cellDatiPersonali.BorderWidthRight = 0.3f;
                    cellDatiPersonali.BorderWidthTop = 0.3f;
                    cellDatiPersonali.BorderWidthBottom = 0.3f;

                    // The phrase goes into the cell rather than straight into the document, so the
                    // grey background and borders surround it.
                    cellDatiPersonali.Add(pDatiPersonali);

                    AreaDatiPersonali.AddCell(cellDatiPersonali);

                    doc.Add(AreaDatiPersonali);

                    pNota.Clear();
                    
                }
                else if (Dich.TotaleComponentiDichiarazione() > 4 && Dich.TotaleComponentiDichiarazione() < 13)
                {


                    Phrase pNota = new Phrase();
                    pNota = footerPdfPage.ImpostaDichiarazioneObbligatoria(TipoUtente,
                                            Dich.DATAPRESENTAZIONE, Dich.TIPODICHIARAZIONE, Dich.PRESENTATODA,
                                            Dich.COGNOMEPRESENTAZIONE, Dich.NOMEPRESENTAZIONE,
                                            Dich.DSTIPOSOGGPRESENTAZIONE, Dich.TIPOSOGGPRESENTAZIONE,
                                            vutenteperif);
                    doc.Add(pNota);
                    doc.NewPage();
                    doc.Add(oSpazio1);

                    doc.Add(oSpazio1);
                    // Here the count is at least 5, so this test always holds, and a second page
                    // break comes after the two spacer lines, before the personal-data block.
                    if (Dich.TotaleComponentiDichiarazione() >= 3)
                    {
                        doc.NewPage();
                    }

                    Phrase pDatiPersonali = footerPdfPage.ScriviBloccoDAtiPersonali();

                    Table AreaDatiPersonali = new Table(1, 1);

                    AreaDatiPersonali.Width = 100;
                    AreaDatiPersonali.Border = 1;
                    AreaDatiPersonali.SetWidths(new int[] { 100 });

                    AreaDatiPersonali.Cellpadding = 0.5f;
                    AreaDatiPersonali.Cellspacing = 0.5f;


                    Cell cellDatiPersonali = new Cell();

                    cellDatiPersonali.BackgroundColor = Color.LightGray;
                    cellDatiPersonali.Border = 1;
                    cellDatiPersonali.HorizontalAlignment = Element.ALIGN_LEFT;
                    cellDatiPersonali.VerticalAlignment = Element.ALIGN_TOP;
                    cellDatiPersonali.BorderWidthLeft = 0.3f;
                    cellDatiPersonali.Add(pDatiPersonali);

                    AreaDatiPersonali.AddCell(cellDatiPersonali);

                    doc.Add(AreaDatiPersonali);

                    pNota.Clear();
                }
                else if (Dich.TotaleComponentiDichiarazione() == 13)
                {
                    doc.NewPage();
                    Phrase pNota = new Phrase();
                    pNota = footerPdfPage.ImpostaDichiarazioneObbligatoria(TipoUtente,
                                             Dich.DATAPRESENTAZIONE, Dich.TIPODICHIARAZIONE, Dich.PRESENTATODA,
                                             Dich.COGNOMEPRESENTAZIONE, Dich.NOMEPRESENTAZIONE,
                                             Dich.DSTIPOSOGGPRESENTAZIONE, Dich.TIPOSOGGPRESENTAZIONE,
                                             vutenteperif);
                    doc.Add(pNota);
                    doc.Add(oSpazio1);

                    if (Dich.TotaleComponentiDichiarazione() >= 3)
                    {
                        doc.NewPage();
                    }

                    Phrase pDatiPersonali = footerPdfPage.ScriviBloccoDAtiPersonali();

                    Table AreaDatiPersonali = new Table(1, 1);

                    AreaDatiPersonali.Width = 100;
                    AreaDatiPersonali.Border = 1;
                    AreaDatiPersonali.SetWidths(new int[] { 100 });

                    AreaDatiPersonali.Cellpadding = 0.5f;
                    AreaDatiPersonali.Cellspacing = 0.5f;


                    Cell cellDatiPersonali = new Cell();

                    cellDatiPersonali.BackgroundColor = Color.LightGray;
                    cellDatiPersonali.Border = 1;
                    cellDatiPersonali.HorizontalAlignment = Element.ALIGN_LEFT;
                    cellDatiPersonali.VerticalAlignment = Element.ALIGN_TOP;
                    cellDatiPersonali.BorderWidthLeft = 0.3f;
                    cellDatiPersonali.Add(pDatiPersonali);

                    AreaDatiPersonali.AddCell(cellDatiPersonali);

                    doc.Add(AreaDatiPersonali);

                    pNota.Clear();
                }
                // Suffix joined to the model code in each member's header. It stays empty for the
                // holder printed on Mod. Aut/503.
                string TipoModello = "";
                // Assigning null removes every registered page event, so from here on the footer
                // and header handlers no longer fire. Each member page instead gets its header as
                // an ordinary table built by IntestazionePagina and added as body content.
                writer.PageEvent = null;
                oSpazio1 = new Phrase("\n\n");
                // Each member gets one or more pages, in the order of COMPONENTIFAMIGLIA. The
                // first null entry ends the loop, so members stored after a null slot are not
                // printed.
                foreach (Soggetto datiCompRedditi in Dich.Nucleo.COMPONENTIFAMIGLIA)
                {
                    if (datiCompRedditi == null)
                        break;
                    // Every member starts on a fresh page. For the holder with FlagLavoroAutonomo
                    // "2", nothing is added after this break in the branch below; that holder's
                    // content comes from the periods page opened further down.
                    doc.NewPage();                  
                   // The holder ("T") with flag "2" takes the Mod. Aut/503 heading with no suffix,
                   // and gets neither statement nor income grid here. Every other case uses "Mod.
                   // CERT. RED/" with the member's TIPOSOGGETTO as suffix.
                   if (datiCompRedditi.TIPOSOGGETTO == "T"
                    && Dich.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2")
                    {
                        Modello = "Mod. Aut/503";
                        TipoModello = "";
                    }
                    else
                    {
                        Modello = "Mod. CERT. RED/";
                        TipoModello = datiCompRedditi.TIPOSOGGETTO;

                        // A spouse marked ESCLUSODICHIARAZIONE gets the suffix "3C" instead of
                        // "C". Tabella_Tiporigo also returns early for such a spouse, so that page
                        // carries the header and the renunciation statement only.
                        if (datiCompRedditi.TIPOSOGGETTO == "C"
                        && datiCompRedditi.ESCLUSODICHIARAZIONE == true)
                            TipoModello = "3C";


                        // IntestazionePagina takes no arguments and reads the handler's Modello
                        // and Tipomodello fields. Both are therefore assigned before the call, so
                        // the table added next shows this member's model.
                        pageEvent.Modello = Modello;
                        pageEvent.Tipomodello = TipoModello;
                        aTableDetails = pageEvent.IntestazionePagina();

                        doc.Add(aTableDetails);

                        // The holder is looked up again for each member. It is the signer of the
                        // statement on every member page, not only on the holder's own page.
                        Soggetto titolare = Dich.Nucleo.getTitolare();

                        // With no holder in the family, the statement is written only for campaign
                        // type "2", using a Soggetto filled from the declarant's fiscal code and
                        // names, as CaricaComunicazioneRedditi does. Otherwise the member page
                        // goes straight from header to grid.
                        if (titolare != null || Dich.TIPOCAMPAGNA == "2")
                        {
                            if (Dich.TIPOCAMPAGNA == "2" && titolare == null)
                            {
                                titolare = new Soggetto()
                                {
                                    CF_RIENTRATO = Dich.SOGGETTODICHIARANTE,
                                    NOME = Dich.NOMEDICHIARANTE,
                                    COGNOME = Dich.COGNOMEDICHIARANTE
                                };
                            }
                            // Signer line and the DICHIARA statement about this member, worded by
                            // member type and by whether the member has any income.
                            CaricaDichiarazione(ref doc, titolare, datiCompRedditi);
                        }
                        // Income grid for this member, grouped in blocks A to H. It is skipped
                        // inside the method for an excluded spouse.
                        Tabella_Tiporigo(ref doc, datiCompRedditi, TipoModello);
                    }

                    // After the holder's page, a periods page follows. With flag "0" it appears
                    // only if A2, A3 or A4 qualifies as tested below; with any other flag it is
                    // always added.
                    if (datiCompRedditi.TIPOSOGGETTO == "T")
                    {
                        if (Dich.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "0")
                        {
                            // A2, A3 and A4 are the three income types whose periods
                            // Tabella_Periodi lists. Their FindReddito results are dereferenced
                            // without a check, so each code must be present for the holder.
                            TIPOREDDITO A2 = datiCompRedditi.FindReddito("A2");
                            TIPOREDDITO A3 = datiCompRedditi.FindReddito("A3");
                            TIPOREDDITO A4 = datiCompRedditi.FindReddito("A4");
                            // Turns true as soon as any of the three types qualifies. A later type
                            // that does not qualify cannot reset it.
                            bool CTRapelloPeriodi = false;

                            // Only a type whose first period slot is filled is considered. It
                            // qualifies if CalcolaTotaleReddito(false) is above zero or NOREDDITO
                            // is "S". Example: A3 with total 0 and NOREDDITO "S" qualifies; A2
                            // with total 0 and NOREDDITO "N" does not.
                            if (A2.IMPORTIRED[0] != null)
                            {
                                if (A2.CalcolaTotaleReddito(false) > 0
                                    || A2.NOREDDITO == "S")
                                {
                                    CTRapelloPeriodi = true;
                                }
                            }
                            if (A3.IMPORTIRED[0] != null)
                            {
                                if (A3.CalcolaTotaleReddito(false) > 0
                                    || A3.NOREDDITO == "S")
                                {
                                    CTRapelloPeriodi = true;
                                }
                            }
                            if (A4.IMPORTIRED[0] != null)
                            {
                                if (A4.CalcolaTotaleReddito(false) > 0
                                    || A4.NOREDDITO == "S")
                                {
                                    CTRapelloPeriodi = true;
                                }
                            }
                            if (CTRapelloPeriodi)
                            {
                                // The periods page: a fresh page, a header whose model suffix
                                // marks the periods form, then the table of periods.
                                doc.NewPage();
                                string sTipoModellodef = string.Empty;
                                if (Dich.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2")
                                {
                                    Modello = "Mod. Aut/503";
                                    sTipoModellodef = "";
                                }
                                else
                                {
                                    Modello = "Mod. CERT. RED/";
                                    sTipoModellodef = "P";
                                }

                                pageEvent.Modello = Modello;
                                pageEvent.Tipomodello = sTipoModellodef;
                                aTableDetails = pageEvent.IntestazionePagina();

                                doc.Add(aTableDetails);
                                // Periods table for the holder, built from the A2, A3 and A4
                                // entries.
                                Tabella_Periodi(ref doc, datiCompRedditi);
                            }
                        }
                        else
                        {
                            // For any flag other than "0", the periods page is added even if none
                            // of A2 to A4 has periods. In that case Tabella_Periodi prints only
                            // its heading row.
                            doc.NewPage();
                            string sTipoModellodef = string.Empty;
                            // This comparison trims the key first, unlike the other flag tests, so
                            // a key of "2" followed by spaces also selects Mod. Aut/503 here.
                            if (Dich.MATRICOLA.FlagLavoroAutonomo.Key.ToString().Trim() == "2")
                            {
                                Modello = "Mod. Aut/503";
                                sTipoModellodef = "";
                            }
                            else
                            {
                                Modello = "Mod. CERT. RED/";
                                sTipoModellodef = "P";
                            }
                            pageEvent.Modello = Modello;
                            pageEvent.Tipomodello = sTipoModellodef;
                            aTableDetails = pageEvent.IntestazionePagina();

                            // As on member pages, the header is added as body content because page
                            // events were removed before the loop.
                            doc.Add(aTableDetails);

                            Tabella_Periodi(ref doc, datiCompRedditi);
                        }

                    }
                }
            }
            catch (Exception err)
            {
                // The inner exception's message is preferred when there is one, otherwise the
                // outer message is shown. Clearing stampaRiuscita stops the finally block from
                // writing or opening a file.
                string msg = err.InnerException != null ? err.InnerException.Message : err.Message;
                stampaRiuscita = false;
                // The error is reported in a modal box and not rethrown, so CreaStampa returns
                // normally and a caller cannot tell from the call alone that printing failed.
                MessageBox.Show(msg, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The document must be closed before its bytes are read, because closing is what
                // writes the PDF trailer into ms. ToArray still works on a MemoryStream after
                // the writer has closed it.
                doc.Close();
                
                // The file is written and opened only when the layout completed without errors.
                if (stampaRiuscita)
                {
                    // The name is "pdf_" followed by the date as eight digits, a dash, and the
                    // time as hh_mm_ss. hh is the 12-hour clock, so 15:04:05 and 03:04:05 both
                    // give "03_04_05". Two prints within the same second also get the same name,
                    // and FileMode.Create then replaces the earlier file.
                    string filepdf_nome = "pdf_" + DateTime.Now.ToString("yyyyMMdd-hh_mm_ss") + ".pdf";
                    // Program.PercorsoTempPdf is joined by plain concatenation, so it must end
                    // with a directory separator for the file to land inside that folder. An
                    // exception from here on is not caught, since the finally block is outside the
                    // try.
                    System.IO.FileStream fs = new System.IO.FileStream (Program.PercorsoTempPdf +  filepdf_nome  , System.IO.FileMode.Create);
                    // ToArray copies the whole buffer from the start regardless of the stream's
                    // position, so the complete document is written.
                    byte[] contenutoPdf = ms.ToArray();
                    fs.Write(contenutoPdf, 0, contenutoPdf.Length);
                    // The file is closed before the viewer starts, so its contents are complete
                    // and not held open by this process.
                    fs.Close();
                    //Creo un processo e gli passo il file PDF appena creato
                    Process p = new Process();
                    p.StartInfo.FileName = Program.PercorsoTempPdf + filepdf_nome;
                    // StartInfo keeps its defaults apart from the file name. On .NET Framework
                    // UseShellExecute defaults to true, so the shell opens the file with the
                    // program registered for PDF files.
                    p.Start();
                }

                // ms is closed only after the file has been written and the viewer started, since
                // ToArray is read from it just above.
                ms.Close();
            }

        }

        #endregion

        #region Private method


        /// <summary>
        /// Builds a three-column header row: the INPS logo on the left, an empty middle cell, and
        /// on the right the model code with the matricola. The row is appended to doc. Widths
        /// 40/10/40 are relative, so the columns take 4/9, 1/9 and 4/9 of the width, about 44, 11
        /// and 44 percent. tipoModello is joined to Modello, so "Mod. CERT. RED/" with "C" reads
        /// "Mod. CERT. RED/C".
        /// </summary>
        private void Intestazione_Pagina(ref Document doc, string tipoModello)
        {
            Font headFont = FontFactory.GetFont("verdana", 8, Font.NORMAL, new Color(0, 0, 0));
            Font headTitFont = FontFactory.GetFont("verdana", 10, Font.BOLD, new Color(0, 0, 230));
            Font headMarkFont = FontFactory.GetFont("verdana", 12, Font.BOLD, new Color(230, 0, 0));


            // Width 100 is a percentage of the text width. Border, padding and spacing are all
            // zero so the row reads as a plain heading, not a box.
            Table aTableDetails = new Table(3);

            aTableDetails.Width = 100;
            aTableDetails.Border = 0;
            aTableDetails.SetWidths(new int[] { 40, 10, 40 });

            aTableDetails.Cellpadding = 0;
            aTableDetails.Cellspacing = 0;

            Cell range_1 = new Cell();

            range_1.Border = 0;
            range_1.HorizontalAlignment = Element.ALIGN_LEFT;
            range_1.VerticalAlignment = Element.ALIGN_TOP;

            Cell range_2 = new Cell();

            range_2.Border = 0;
            range_2.HorizontalAlignment = Element.ALIGN_LEFT;
            range_2.VerticalAlignment = Element.ALIGN_TOP;

            Cell range_3 = new Cell();

            range_3.Border = 0;
            range_3.HorizontalAlignment = Element.ALIGN_LEFT;
            range_3.VerticalAlignment = Element.ALIGN_TOP;


            // If the logo file is missing, AddLogoInps shows a message and leaves range_1 empty.
            // The row is still built and added.
            AddLogoInps(range_1);

            // Dich.MATRICOLA must be set, since its MatricolaCompleta is printed under the model
            // code.
            AddPhraseModello(Dich.MATRICOLA.MatricolaCompleta, Modello + tipoModello, range_3);



            aTableDetails.AddCell(range_1);

            // The middle cell stays empty and only separates logo and model code. Cells must be
            // added left to right because the table fills its columns in order.
            aTableDetails.AddCell(range_2);

            aTableDetails.AddCell(range_3);


            doc.Add(aTableDetails);

        }

        /// <summary>
        /// Crea il blocco di intestazione e le informazioni generali
        /// </summary>
        /// <param name="doc"></param>
        private void CaricaComunicazioneRedditi(ref Document doc)
        {
            // Nothing is written unless the family has a holder or the campaign type is "2". All
            // text, including the certification and the title, depends on this test.
            Soggetto titolare = Dich.Nucleo.getTitolare();

            if (titolare != null || Dich.TIPOCAMPAGNA == "2")
            {
                Font pieFontRegular = FontFactory.GetFont("verdana", 8, Font.NORMAL, new Color(0, 0, 0));
                Font pieFontBold = FontFactory.GetFont("verdana", 8, Font.BOLD, new Color(0, 0, 0));

                Font headTitFont = FontFactory.GetFont("verdana", 10, Font.BOLD, new Color(0, 0, 230));



                // One-column title table with 10-point padding, holding the centred blue heading.
                // It is added after the operator's certification, so the certification sits above
                // the title.
                Table aTableDetails = new Table(1);
                aTableDetails.Width = 100;
                aTableDetails.Border = 0;
                aTableDetails.SetWidths(new int[] { 100 });

                aTableDetails.Cellpadding = 10;
                aTableDetails.Cellspacing = 0;


                Cell range_11 = new Cell();

                range_11.Border = 0;
                range_11.HorizontalAlignment = Element.ALIGN_CENTER;
                range_11.VerticalAlignment = Element.ALIGN_CENTER;



                Phrase pHead = new Phrase();
                pHead.Add(new Chunk(("COMUNICAZIONE DEI REDDITI"), headTitFont));

                range_11.Add(pHead);

                aTableDetails.AddCell(range_11);


                // A blank line before the certification separates it from the top of the page.
                Phrase oSpazio1 = new Phrase("\n");

                doc.Add(oSpazio1);

                // Reached with no holder only when TIPOCAMPAGNA is "2", because of the enclosing
                // test. The declarant's fiscal code and names take the holder's place as signer.
                if (titolare == null)
                {
                    titolare = new Soggetto()
                    {
                        CF_RIENTRATO = Dich.SOGGETTODICHIARANTE,
                        COGNOME = Dich.COGNOMEDICHIARANTE,
                        NOME = Dich.NOMEDICHIARANTE
                    };
                }
                // Passes fiscal code, surname and name in that order, and AddPhraseEsonero prints
                // them as name, surname, fiscal code. COGNOME and NOME must be non-null, since
                // ToUpper is called on them.
                AddPhraseEsonero(doc, titolare.CF_RIENTRATO, titolare.COGNOME.ToUpper(), titolare.NOME.ToUpper());

                doc.Add(aTableDetails);

                // Collects the DICHIARA text for the holder and for every other member in a single
                // phrase. It is added to doc only after the member loop, so the statement is
                // written in one piece.
                Phrase dichiarazioneDichiarante = new Phrase();

                // Campaign type "2" lists the holder's status only when the family really has a
                // holder. With a Soggetto built from the declarant fields, only the signer line
                // and the year line come before the other members.
                if (Dich.TIPOCAMPAGNA == "2")
                {
                    if (titolare == null)
                    {
                        titolare = new Soggetto()
                        {
                            CF_RIENTRATO = Dich.SOGGETTODICHIARANTE,
                            COGNOME = Dich.COGNOMEDICHIARANTE,
                            NOME = Dich.NOMEDICHIARANTE
                        };
                    }

                    Phrase dettaglioDichiarante = new Phrase();

                    // Characters 10 and 11 of an Italian fiscal code are the birth day, to which
                    // 40 is added for women, so a value above 31 selects the feminine wording.
                    // Example: "45" gives "La sottoscritta" and "07" gives "Il sottoscritto". The
                    // code must have at least 11 characters with digits in those places, or
                    // Substring or int.Parse throws.
                    if (int.Parse(titolare.CF_RIENTRATO.Substring(9, 2)) > 31)
                    {
                        dettaglioDichiarante.Add(new Chunk(" La sottoscritta ", oFontNormal_8));
                    }
                    else
                    {
                        dettaglioDichiarante.Add(new Chunk(" Il sottoscritto ", oFontNormal_8));
                    }

                    dettaglioDichiarante.Add(new Chunk(titolare.COGNOME.ToUpper() + " " + titolare.NOME.ToUpper(), oFontBold_8));
                    dettaglioDichiarante.Add(new Chunk(", codice fiscale  " + titolare.CF_RIENTRATO.ToUpper(), oFontNormal_8));

                    doc.Add(dettaglioDichiarante);

                    // The year is the ANNORICHIESTA system parameter for this campaign type and
                    // year. GetParametro's result is dereferenced without a check, so the
                    // parameter must exist.
                    dichiarazioneDichiarante.Add(new Chunk(" DICHIARA, che per l'anno " + Program.DATISISTEMA.GetParametro(Dich.TIPOCAMPAGNA, Dich.ANNOCAMPAGNA, "ANNORICHIESTA").Valore, oFontNormal_8));
                    dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                    // The family is asked for the holder again, instead of testing the local
                    // titolare, which cannot be null here. As a result only a real holder gets the
                    // status lines.
                    if (Dich.Nucleo.getTitolare() != null)
                    {
                        dichiarazioneDichiarante.Add(new Chunk("- il titolare " + titolare.COGNOME.ToUpper() + " " + titolare.NOME.ToUpper() + ", codice fiscale " + titolare.CF_RIENTRATO, oFontNormal_8));
                        // A positive CalcolaTotaleImporti(false) means the holder has incomes to
                        // report. With flag "2" the text points to Mod. Aut/503 and omits the
                        // optional-income and certification lines. Otherwise it points to Mod.
                        // CERT. RED/T and states whether all optional incomes were declared
                        // (DICHIARATO "1") and whether the statement is asseverata (DOCUMENTATO
                        // "1") or autocertificata.
                        if (titolare.CalcolaTotaleImporti(false) > 0)
                        {
                            if (Dich.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2")
                            {
                                dichiarazioneDichiarante.Add(new Chunk("  POSSIEDE i redditi riportati nel Mod. Aut/503 ", oFontNormal_8));
                                dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                            }
                            else
                            {
                                dichiarazioneDichiarante.Add(new Chunk("  POSSIEDE i redditi riportati nel Mod. CERT. RED/T ", oFontNormal_8));
                                dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                                if (titolare.DICHIARATO == "1")
                                {
                                    dichiarazioneDichiarante.Add(new Chunk("   ha dichiarato tutti i redditi facoltativi;", oFontNormal_8));
                                }
                                else
                                {
                                    dichiarazioneDichiarante.Add(new Chunk("   non ha dichiarato i redditi facoltativi;", oFontNormal_8));
                                }
                                if (titolare.DOCUMENTATO == "1")
                                {
                                    dichiarazioneDichiarante.Add(new Chunk(" ha effettuato una dichiarazione asseverata ai sensi del DPR 445/2000", oFontNormal_8));
                                }
                                else
                                {
                                    dichiarazioneDichiarante.Add(new Chunk(" ha effettuato una dichiarazione autocertificata ai sensi del DPR 445/2000", oFontNormal_8));
                                }
                            }
                        }
                        else
                        {
                            dichiarazioneDichiarante.Add(new Chunk("   NON POSSIEDE alcuno dei redditi elencati nella richiesta RED", oFontNormal_8));
                        }
                    }
                }
                else
                {
                    // For any other campaign type, the signer and holder lines are the same as
                    // above, but the holder's status is always included. A transfer-abroad note is
                    // added when DATAEVENTO is set.
                    Phrase dettaglioDichiarante1 = new Phrase();
                    if (int.Parse(titolare.CF_RIENTRATO.Substring(9, 2)) > 31)
                    {
                        dettaglioDichiarante1.Add(new Chunk(" La sottoscritta ", oFontNormal_8));
                    }
                    else
                    {
                        dettaglioDichiarante1.Add(new Chunk(" Il sottoscritto ", oFontNormal_8));
                    }
                    dettaglioDichiarante1.Add(new Chunk(titolare.COGNOME.ToUpper() + " " + titolare.NOME.ToUpper(), oFontBold_8));
                    dettaglioDichiarante1.Add(new Chunk(", codice fiscale  " + titolare.CF_RIENTRATO.ToUpper(), oFontNormal_8));

                    doc.Add(dettaglioDichiarante1);


                    dichiarazioneDichiarante.Add(new Chunk(" DICHIARA, che per l'anno " + Program.DATISISTEMA.GetParametro(Dich.TIPOCAMPAGNA, Dich.ANNOCAMPAGNA, "ANNORICHIESTA").Valore, oFontNormal_8));
                    dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));

                    // The holder line is followed by a line break here, so the status text starts
                    // on its own line.
                    dichiarazioneDichiarante.Add(new Chunk("- il titolare " + titolare.COGNOME.ToUpper() + " " + titolare.NOME.ToUpper() + ", codice fiscale " + titolare.CF_RIENTRATO, oFontNormal_8));
                    dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                    if (titolare.CalcolaTotaleImporti(false) > 0)
                    {
                        if (Dich.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2")
                        {
                            dichiarazioneDichiarante.Add(new Chunk("  POSSIEDE i redditi riportati nel Mod. Aut/503 ", oFontNormal_8));
                            dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        }
                        else
                        {
                                dichiarazioneDichiarante.Add(new Chunk("  POSSIEDE i redditi riportati nel Mod. CERT. RED/T ", oFontNormal_8));
                                dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                                if (titolare.DICHIARATO == "1")
                            {
                                dichiarazioneDichiarante.Add(new Chunk("  ha dichiarato tutti i redditi facoltativi;", oFontNormal_8));
                            }
                            else
                            {
                                dichiarazioneDichiarante.Add(new Chunk("  non ha dichiarato i redditi facoltativi;", oFontNormal_8));
                            }
                            if (titolare.DOCUMENTATO == "1")
                            {
                                dichiarazioneDichiarante.Add(new Chunk(" ha effettuato una dichiarazione asseverata ai sensi del DPR 445/2000", oFontNormal_8));
                            }
                            else
                            {
                                dichiarazioneDichiarante.Add(new Chunk(" ha effettuato una dichiarazione autocertificata ai sensi del DPR 445/2000", oFontNormal_8));
                            }
                        }
                    }
                    else
                    {
                        dichiarazioneDichiarante.Add(new Chunk("   NON POSSIEDE alcuno dei redditi elencati nella richiesta RED", oFontNormal_8));
                    }

                    // DATAEVENTO is read as eight characters: four for the year, two for the
                    // month, two for the day. It is printed as day/month/year. A non-blank value
                    // shorter than eight characters makes Substring throw.
                    if (titolare.DATAEVENTO != null && titolare.DATAEVENTO.Trim() != "")
                    {
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        dichiarazioneDichiarante.Add(new Chunk(" - Ha effettuato una segnalazione di trasferimento all'estero nell'anno corrente con decorrenza ", oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("   " + titolare.DATAEVENTO.Substring(6, 2) + "/" + titolare.DATAEVENTO.Substring(4, 2) + "/" + titolare.DATAEVENTO.Substring(0, 4) + ", e che pertanto la nuova residenza è: ", oFontNormal_8));
                        // The new address is taken from the RE_ fields and printed in two lines.
                        // RE_Stato must be non-null because it is trimmed.
                        dichiarazioneDichiarante.Add(new Chunk("   " + titolare.RE_Indirizzo + " " + titolare.RE_NumeroCivico + " " + titolare.RE_CAP, oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("   " + titolare.RE_Comune + " - " + titolare.RE_DescEstesaStato + titolare.RE_Stato.Trim() + ")", oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                    }
                }

                // Adds one status entry for each member other than the holder, who was described
                // above. The first null slot stops the loop, as in CreaStampa.
                foreach (Soggetto datiSoggetto1 in Dich.Nucleo.COMPONENTIFAMIGLIA)
                {
                    if (datiSoggetto1 == null)
                        break;
                    // For a spouse marked ESCLUSODICHIARAZIONE, renunciation is stated whatever
                    // the amounts. Otherwise the optional-income and certification lines appear
                    // only when the spouse's total is positive.
                    if (datiSoggetto1.TIPOSOGGETTO == "C")
                    {
                        dichiarazioneDichiarante.Add(new Chunk("\n- il coniuge " + datiSoggetto1.COGNOME.ToUpper() + " " + datiSoggetto1.NOME.ToUpper() + ", codice fiscale " + datiSoggetto1.CF_RIENTRATO, oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        if (datiSoggetto1.ESCLUSODICHIARAZIONE)
                        {
                            dichiarazioneDichiarante.Add(new Chunk("   RINUNCIA a comunicare i redditi richiesti  come da Mod. CERT. RED/3C", oFontNormal_8));
                            dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        }
                        else if (datiSoggetto1.CalcolaTotaleImporti(false) > 0)
                        {
                            dichiarazioneDichiarante.Add(new Chunk("   POSSIEDE i redditi riportati nel Mod. CERT. RED/C ", oFontNormal_8));
                            dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                            if (datiSoggetto1.DICHIARATO == "1")
                            {
                                dichiarazioneDichiarante.Add(new Chunk("   ha dichiarato tutti i redditi facoltativi;", oFontNormal_8));
                            }
                            else
                            {
                                dichiarazioneDichiarante.Add(new Chunk("   non ha dichiarato i redditi facoltativi;", oFontNormal_8));
                            }
                            if (datiSoggetto1.DOCUMENTATO == "1")
                            {
                                dichiarazioneDichiarante.Add(new Chunk(" ha effettuato una dichiarazione asseverata ai sensi del DPR 445/2000", oFontNormal_8));
                            }
                            else
                            {
                                dichiarazioneDichiarante.Add(new Chunk(" ha effettuato una dichiarazione autocertificata ai sensi del DPR 445/2000", oFontNormal_8));
                            }
                        }
                        else
                        {
                            dichiarazioneDichiarante.Add(new Chunk("   NON POSSIEDE alcuno dei redditi elencati nella richiesta RED", oFontNormal_8));
                        }
                    }
                    else if (datiSoggetto1.TIPOSOGGETTO != "T")
                    {
                        dichiarazioneDichiarante.Add(new Chunk("- il familiare " + datiSoggetto1.COGNOME.ToUpper() + " " + datiSoggetto1.NOME.ToUpper() + ", codice fiscale " + datiSoggetto1.CF_RIENTRATO, oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        if (datiSoggetto1.CalcolaTotaleImporti(false) > 0)
                        {
                            dichiarazioneDichiarante.Add(new Chunk("   POSSIEDE i redditi riportati nel Mod. CERT. RED/F ", oFontNormal_8));

                            dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        }
                        else
                        {
                            dichiarazioneDichiarante.Add(new Chunk("   NON POSSIEDE alcuno dei redditi elencati nella richiesta RED", oFontNormal_8));
                            dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        }
                        if (datiSoggetto1.DICHIARATO == "1")
                        {
                            dichiarazioneDichiarante.Add(new Chunk("   ha dichiarato tutti i redditi facoltativi;", oFontNormal_8));
                        }
                        else
                        {
                            dichiarazioneDichiarante.Add(new Chunk("   non ha dichiarato i redditi facoltativi;", oFontNormal_8));
                        }
                        if (datiSoggetto1.DOCUMENTATO == "1")
                        {
                            dichiarazioneDichiarante.Add(new Chunk(" ha effettuato una dichiarazione asseverata ai sensi del DPR 445/2000", oFontNormal_8));
                        }
                        else
                        {
                            dichiarazioneDichiarante.Add(new Chunk(" ha effettuato una dichiarazione autocertificata ai sensi del DPR 445/2000", oFontNormal_8));
                        }

                    }

                }
                // The complete statement for all members is written here, after the signer line
                // added earlier.
                doc.Add(dichiarazioneDichiarante);

            }



        }

        /// <summary>
        /// Puts the logo image, read from Program.PercorsoLogoPdf, into the given cell at 40
        /// percent of its natural size; an image 300 points wide is drawn 120 wide. A missing file
        /// is reported in a message box and the method returns with the cell empty, while the
        /// caller's layout goes on.
        /// </summary>
        protected void AddLogoInps(Cell range)
        {
            if (!File.Exists(Program.PercorsoLogoPdf))
            {
                MessageBox.Show("Il file del logo INPS è stata spostato o rimosso. Impossibile produrre la stampa.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Assembly executing = Assembly.GetExecutingAssembly();

            iTextSharp.text.Image imgLogoINPS = iTextSharp.text.Image.GetInstance(Program.PercorsoLogoPdf);
            imgLogoINPS.ScalePercent(40f);
            range.Add(imgLogoINPS);
        }

        /// <summary>
        /// Fills the cell with three lines: the model code in 12-point blue, the label "Matricola"
        /// in 8-point black, and sMatricola in 10-point blue. Example: Modello "Mod. CERT. RED/"
        /// joined with "T" gives the first line "Mod. CERT. RED/T".
        /// </summary>
        protected void AddPhraseModello(string sMatricola, string codiceModello, Cell range)
        {
            Phrase objPhrase = new Phrase();
            objPhrase.Add(new Chunk(codiceModello, oFontNormal_12Blue));
            objPhrase.Add(new Chunk("\n", oFontNormal_12Blue));
            objPhrase.Add(new Chunk("Matricola", oFontNormal_8));
            objPhrase.Add(new Chunk("\n"));
            objPhrase.Add(new Chunk(sMatricola, oFontNormal_10Blue));
            range.Add(objPhrase);


        }

        /// <summary>
        /// Crea il blocco inferire con i dati dei redditi posseduti da tutti i componenti della famiglia
        /// </summary>
        /// <param name="doc"></param>
        private void CaricaDichiarazione(ref Document doc, Soggetto titolare, Soggetto datiRedSoggetto)
        {
            // Writes the signer line for titolare and then the DICHIARA statement about
            // datiRedSoggetto. The wording depends on the member type and on whether
            // CalcolaTotaleImporti(false) is above zero. With a null titolare nothing is added, so
            // the member page goes from header to grid.
            if (titolare != null)
            {
                // Of these local fonts only pieFontBold is used, for the signer's name. That name
                // is therefore 10-point bold while the surrounding text is 8-point.
                Font pieFontRegular = FontFactory.GetFont("verdana", 10, Font.NORMAL, new Color(0, 0, 0));
                Font pieFontBold = FontFactory.GetFont("verdana", 10, Font.BOLD, new Color(0, 0, 0));
                Font headTitFont = FontFactory.GetFont("verdana", 10, Font.BOLD, new Color(0, 0, 230));


                Phrase oSpazio1 = new Phrase("\n");
                doc.Add(oSpazio1);

                Phrase dettaglioDichiarante1 = new Phrase();
                // Same feminine or masculine choice from the fiscal code's birth-day digits as in
                // CaricaComunicazioneRedditi, with the same need for digits at those places.
                if (int.Parse(titolare.CF_RIENTRATO.Substring(9, 2)) > 31)
                {
                    dettaglioDichiarante1.Add(new Chunk(" La sottoscritta ", oFontNormal_8));
                }
                else
                {
                    dettaglioDichiarante1.Add(new Chunk(" Il sottoscritto ", oFontNormal_8));

                }
                dettaglioDichiarante1.Add(new Chunk(titolare.COGNOME.ToUpper() + " " + titolare.NOME.ToUpper(), pieFontBold));
                dettaglioDichiarante1.Add(new Chunk(", codice fiscale  " + titolare.CF_RIENTRATO.ToUpper(), oFontNormal_8));

                doc.Add(dettaglioDichiarante1);

                doc.Add(oSpazio1);

                // Fixed wording placed before the name of any member that is neither holder nor
                // spouse.
                string sSoggettoDatoDAPersona = "il familiare ";
                Phrase dichiarazioneDichiarante = new Phrase();


                // For the holder, the statement is about the signer's own incomes beyond the
                // pensions already recorded. It ends with "ha conseguito" or "non ha conseguito"
                // and the ANNORICHIESTA year.
                if (datiRedSoggetto.TIPOSOGGETTO == "T")
                {
                    if (datiRedSoggetto.CalcolaTotaleImporti(false) > 0)
                    {
                        dichiarazioneDichiarante.Add(new Chunk("DICHIARA, sotto la propria responsabilità, che, oltre ai redditi da pensione già\u00A0 presenti nel casellario,", oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        dichiarazioneDichiarante.Add(new Chunk("ha conseguito i seguenti redditi per l'anno " + Program.DATISISTEMA.GetParametro(Dich.TIPOCAMPAGNA, Dich.ANNOCAMPAGNA, "ANNORICHIESTA").Valore + ":", oFontNormal_8));
                    }
                    else
                    {
                        dichiarazioneDichiarante.Add(new Chunk("DICHIARA, sotto la propria responsabilità, che, oltre ai redditi da pensione già\u00A0 presenti nel casellario,", oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        dichiarazioneDichiarante.Add(new Chunk("non ha conseguito alcun reddito per l'anno " + Program.DATISISTEMA.GetParametro(Dich.TIPOCAMPAGNA, Dich.ANNOCAMPAGNA, "ANNORICHIESTA").Valore + ":", oFontNormal_8));
                    }
                }
                else if (datiRedSoggetto.TIPOSOGGETTO == "C")
                {
                    // For an excluded spouse, the text gives the renunciation, the year, and its
                    // effect on linked benefits. Amounts are not consulted.
                    if (datiRedSoggetto.ESCLUSODICHIARAZIONE)
                    {
                        dichiarazioneDichiarante.Add(new Chunk("DICHIARA, sotto la propria responsabilità,", oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        dichiarazioneDichiarante.Add(new Chunk("che il coniuge " + datiRedSoggetto.COGNOME + " " + datiRedSoggetto.NOME + ", codice fiscale " + datiRedSoggetto.CF_RIENTRATO, oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        dichiarazioneDichiarante.Add(new Chunk("RINUNCIA", pieFontBold));
                        dichiarazioneDichiarante.Add(new Chunk(" a comunicare i redditi richiesti per l’anno " + Program.DATISISTEMA.GetParametro(Dich.TIPOCAMPAGNA, Dich.ANNOCAMPAGNA, "ANNORICHIESTA").Valore + ",", oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        dichiarazioneDichiarante.Add(new Chunk("nella consapevolezza che ciò determina la cessazione delle prestazioni ad essi collegate.", oFontNormal_8));
                    }
                    else
                    {
                        // For a spouse who is not excluded, the text names the spouse and states
                        // whether any income beyond pensions was earned, based on the
                        // positive-total test.
                        if (datiRedSoggetto.CalcolaTotaleImporti(false) > 0)
                        {
                            dichiarazioneDichiarante.Add(new Chunk("DICHIARA, sotto la propria responsabilità, che il coniuge " + datiRedSoggetto.COGNOME + " " + datiRedSoggetto.NOME + ", codice fiscale " + datiRedSoggetto.CF_RIENTRATO, oFontNormal_8));
                            dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                            dichiarazioneDichiarante.Add(new Chunk("oltre ai redditi da pensione già\u00A0 presenti nel casellario, ha conseguito i seguenti redditi per l'anno " + Program.DATISISTEMA.GetParametro(Dich.TIPOCAMPAGNA, Dich.ANNOCAMPAGNA, "ANNORICHIESTA").Valore + ":", oFontNormal_8));
                        }
                        else
                        {
                            dichiarazioneDichiarante.Add(new Chunk("DICHIARA, sotto la propria responsabilità, che il coniuge " + datiRedSoggetto.COGNOME + " " + datiRedSoggetto.NOME + ", codice fiscale " + datiRedSoggetto.CF_RIENTRATO, oFontNormal_8));
                            dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                            dichiarazioneDichiarante.Add(new Chunk("oltre ai redditi da pensione già\u00A0 presenti nel casellario, non ha conseguito alcun reddito per l'anno " + Program.DATISISTEMA.GetParametro(Dich.TIPOCAMPAGNA, Dich.ANNOCAMPAGNA, "ANNORICHIESTA").Valore + ":", oFontNormal_8));
                        }
                    }
                }
                else
                {
                    // Any other member is introduced with "il familiare" and follows the same
                    // positive-total test as the spouse.
                    if (datiRedSoggetto.CalcolaTotaleImporti(false) > 0)
                    {
                        dichiarazioneDichiarante.Add(new Chunk("DICHIARA, sotto la propria responsabilità, che " + sSoggettoDatoDAPersona + datiRedSoggetto.COGNOME + " " + datiRedSoggetto.NOME + ", codice fiscale " + datiRedSoggetto.CF_RIENTRATO, oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        dichiarazioneDichiarante.Add(new Chunk("oltre ai redditi da pensione già\u00A0 presenti nel casellario,  ha conseguito i seguenti redditi per l'anno " + Program.DATISISTEMA.GetParametro(Dich.TIPOCAMPAGNA, Dich.ANNOCAMPAGNA, "ANNORICHIESTA").Valore + ":", oFontNormal_8));

                    }
                    else
                    {
                        dichiarazioneDichiarante.Add(new Chunk("DICHIARA, sotto la propria responsabilità, che " + sSoggettoDatoDAPersona + datiRedSoggetto.COGNOME + " " + datiRedSoggetto.NOME + ", codice fiscale " + datiRedSoggetto.CF_RIENTRATO, oFontNormal_8));
                        dichiarazioneDichiarante.Add(new Chunk("\n", oFontBold_8));
                        dichiarazioneDichiarante.Add(new Chunk("oltre ai redditi da pensione già\u00A0 presenti nel casellario,  non ha conseguito alcun reddito per l'anno " + Program.DATISISTEMA.GetParametro(Dich.TIPOCAMPAGNA, Dich.ANNOCAMPAGNA, "ANNORICHIESTA").Valore + ":", oFontNormal_8));
                    }
                }
                // The signer line and this statement are the first content on the member's page
                // after its header.
                doc.Add(dichiarazioneDichiarante);

            }

        }

        /// <summary>
        /// Tabella dove sono riportati tutti gli importi presenti nel casellario raggruppati per tipologia di reddito posseduti da tutti i componenti della famiglia
        /// </summary>
        /// <param name="doc"></param>
        private void Tabella_Tiporigo(ref Document doc, Soggetto datiRedSoggetto, string tipoModello)
        {
            // Excluded spouses get no grid, matching their renunciation text. Otherwise the grid
            // has a heading row and 22 income rows taken from fixed positions 0 to 21 of
            // ElencoRedditi. Each block's letter cell spans its rows: A 4, B 2, C 1, D 1, E 3, F
            // 4, G 2, H 5. ElencoRedditi must hold at least 22 entries in that order, or indexing
            // throws.
            if (datiRedSoggetto.TIPOSOGGETTO == "C" && datiRedSoggetto.ESCLUSODICHIARAZIONE)
                return;




            Font fontData = FontFactory.GetFont("verdana", 8, Font.NORMAL, new Color(0, 0, 0));
            Font fontDataBold = FontFactory.GetFont("verdana", 10, Font.BOLD, new Color(0, 0, 230));


            // Widths 5/82/13 sum to 100, so they are the percent shares of the letter, description
            // and amount columns. Table(3, 12) sets only the initial row count; iTextSharp's Table
            // adds rows as cells arrive, so the 23 rows fit.
            Table aTableDetails = new Table(3, 12);
            aTableDetails.Width = 100;
            aTableDetails.Border = 1;
            aTableDetails.SetWidths(new int[] { 5, 82, 13 });

            aTableDetails.Cellpadding = 0.5f;
            aTableDetails.Cellspacing = 0.5f;

            aTableDetails.BorderWidthRight = 0.3f;


            // Heading row: an empty letter cell, "Tipologia dei Redditi" and "Importo" in bold
            // blue, all added before any income row.
            Cell rho4 = new Cell();

            rho4.Border = 1;
            rho4.HorizontalAlignment = Element.ALIGN_LEFT;
            rho4.VerticalAlignment = Element.ALIGN_TOP;
            rho4.BorderWidthLeft = 0.3f;

            Cell rho5 = new Cell();

            rho5.Border = 1;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;

            Cell rho6 = new Cell();

            rho6.Border = 1;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;


            Phrase nota01 = new Phrase("", fontDataBold);
            Phrase nota02 = new Phrase("Tipologia dei Redditi", fontDataBold);
            Phrase nota03 = new Phrase("Importo ", fontDataBold);


            rho6.Add(nota03);
            rho5.Add(nota02);
            rho4.Add(nota01);
            aTableDetails.AddCell(rho4);
            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);



            Phrase tipologiaRedditi = new Phrase();

            //BloccoA
            rho4 = new Cell();

            rho4.Border = 1;
            rho4.HorizontalAlignment = Element.ALIGN_CENTER;
            rho4.VerticalAlignment = Element.ALIGN_CENTER;
            rho4.BorderWidthLeft = 0.3f;
            rho4.BorderWidthRight = 0.3f;

            TIPOREDDITO curTipoReddito = null;
            // The A letter cell spans 4 rows, for entries 0 to 3. The next three entries add only
            // description and amount cells, which fill the two free columns of those rows.
            rho4.Rowspan = 4;
            int totReddito = 0;
            nota01 = new Phrase("A", fontDataBold);
            rho4.Add(nota01);

            curTipoReddito = datiRedSoggetto.ElencoRedditi[0];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);




            // The same amount rule applies to every row below. When the member has DICHIARATO "0"
            // and the type has OBBLIGATORIO "0" with a zero total, the cell reads "NON RILEVANTE".
            // Otherwise the integer total is printed with ",00" appended: 1250 becomes "1250,00"
            // and a zero mandatory total becomes "0,00". int.ToString adds no thousands separator.
            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            // Letter, description and amount go in that order. Adding them in any other order
            // would shift cells into the wrong columns.
            aTableDetails.AddCell(rho4);
            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);

            #region B
            curTipoReddito = datiRedSoggetto.ElencoRedditi[1];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);

            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);

            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region C

            curTipoReddito = datiRedSoggetto.ElencoRedditi[2];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);

            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);

            #endregion
            #region D
            curTipoReddito = datiRedSoggetto.ElencoRedditi[3];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion

            #region B1
            curTipoReddito = datiRedSoggetto.ElencoRedditi[4];
            //BloccoB
            rho4 = new Cell();

            rho4.Border = 1;
            // The B letter cell spans 2 rows, for entries 4 and 5.
            rho4.Rowspan = 2;

            rho4.HorizontalAlignment = Element.ALIGN_CENTER;
            rho4.VerticalAlignment = Element.ALIGN_CENTER;
            rho4.BorderWidthLeft = 0.3f;
            rho4.BorderWidthRight = 0.3f;

            nota01 = new Phrase("B", fontDataBold);
            rho4.Add(nota01);
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);





            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho4);
            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region B2
            curTipoReddito = datiRedSoggetto.ElencoRedditi[5];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region C1
            curTipoReddito = datiRedSoggetto.ElencoRedditi[6];

            //BloccoC
            rho4 = new Cell();

            // C and D, entries 6 and 7, are single rows, so their letter cells keep the default
            // span of one.
            rho4.Border = 1;
            rho4.HorizontalAlignment = Element.ALIGN_CENTER;
            rho4.VerticalAlignment = Element.ALIGN_CENTER;
            rho4.BorderWidthLeft = 0.3f;
            rho4.BorderWidthRight = 0.3f;
            nota01 = new Phrase("C", fontDataBold);
            rho4.Add(nota01);
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);




            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho4);
            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region D1
            curTipoReddito = datiRedSoggetto.ElencoRedditi[7];
            //BloccoD
            rho4 = new Cell();

            rho4.Border = 1;
            rho4.HorizontalAlignment = Element.ALIGN_CENTER;
            rho4.VerticalAlignment = Element.ALIGN_CENTER;
            rho4.BorderWidthLeft = 0.3f;
            rho4.BorderWidthRight = 0.3f;
            nota01 = new Phrase("D", fontDataBold);
            rho4.Add(nota01);
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho4);
            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region E1
            curTipoReddito = datiRedSoggetto.ElencoRedditi[8];
            rho4 = new Cell();

            rho4.Border = 1;
            rho4.HorizontalAlignment = Element.ALIGN_CENTER;
            rho4.VerticalAlignment = Element.ALIGN_CENTER;
            rho4.BorderWidthLeft = 0.3f;
            rho4.BorderWidthRight = 0.3f;
            // The E letter cell spans 3 rows, for entries 8 to 10.
            rho4.Rowspan = 3;
            nota01 = new Phrase("E", fontDataBold);
            rho4.Add(nota01);
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);





            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho4);
            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region E2
            curTipoReddito = datiRedSoggetto.ElencoRedditi[9];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);




            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region E3
            curTipoReddito = datiRedSoggetto.ElencoRedditi[10];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);

            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion



            #region F1
            //BloccoF
            curTipoReddito = datiRedSoggetto.ElencoRedditi[11];
            rho4 = new Cell();

            rho4.Border = 1;
            rho4.HorizontalAlignment = Element.ALIGN_CENTER;
            rho4.VerticalAlignment = Element.ALIGN_CENTER;
            rho4.BorderWidthLeft = 0.3f;
            rho4.BorderWidthRight = 0.3f;
            // The F letter cell spans 4 rows, for entries 11 to 14.
            rho4.Rowspan = 4;
            nota01 = new Phrase("F", fontDataBold);
            rho4.Add(nota01);
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);





            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho4);
            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region F2
            curTipoReddito = datiRedSoggetto.ElencoRedditi[12];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region F3
            curTipoReddito = datiRedSoggetto.ElencoRedditi[13];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region F4
            curTipoReddito = datiRedSoggetto.ElencoRedditi[14];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);

            #endregion
            #region G
            //BloccoG
            curTipoReddito = datiRedSoggetto.ElencoRedditi[15];
            rho4 = new Cell();

            rho4.Border = 1;
            rho4.HorizontalAlignment = Element.ALIGN_CENTER;
            rho4.VerticalAlignment = Element.ALIGN_CENTER;
            rho4.BorderWidthLeft = 0.3f;
            rho4.BorderWidthRight = 0.3f;
            // The G letter cell spans 2 rows, for entries 15 and 16.
            rho4.Rowspan = 2;
            nota01 = new Phrase("G", fontDataBold);
            rho4.Add(nota01);

            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);





            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho4);
            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region G1
            curTipoReddito = datiRedSoggetto.ElencoRedditi[16];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region H
            //BloccoH
            curTipoReddito = datiRedSoggetto.ElencoRedditi[17];
            rho4 = new Cell();

            rho4.Border = 1;
            rho4.HorizontalAlignment = Element.ALIGN_CENTER;
            rho4.VerticalAlignment = Element.ALIGN_CENTER;
            rho4.BorderWidthLeft = 0.3f;
            rho4.BorderWidthRight = 0.3f;
            // H is the last block and spans 5 rows, entries 17 to 21. Its letter cell gets a
            // bottom border so the grid closes along the left column.
            rho4.BorderWidthBottom = 0.3f;
            rho4.Rowspan = 5;
            nota01 = new Phrase("H", fontDataBold);
            rho4.Add(nota01);

            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);





            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho4);
            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region H1
            curTipoReddito = datiRedSoggetto.ElencoRedditi[18];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);
            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region H2
            curTipoReddito = datiRedSoggetto.ElencoRedditi[19];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region H3
            curTipoReddito = datiRedSoggetto.ElencoRedditi[20];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            #region H4
            curTipoReddito = datiRedSoggetto.ElencoRedditi[21];
            nota01 = new Phrase(curTipoReddito.DESCRIZIONE, fontData);

            rho5 = new Cell();

            rho5.Border = 1;
            rho5.BorderWidthRight = 0.3f;
            // Entry 21 is the grid's last row, so its description and amount cells get bottom
            // borders that close the frame.
            rho5.BorderWidthBottom = 0.3f;
            rho5.HorizontalAlignment = Element.ALIGN_LEFT;
            rho5.VerticalAlignment = Element.ALIGN_TOP;
            rho5.Add(nota01);


            totReddito = curTipoReddito.CalcolaTotaleReddito(false);
            if (datiRedSoggetto.DICHIARATO == "0")
            {
                if (curTipoReddito.OBBLIGATORIO == "0" && totReddito == 0)
                {
                    nota01 = new Phrase("NON RILEVANTE", fontData);
                }
                else
                {
                    nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
                }
            }
            else
            {
                nota01 = new Phrase(totReddito.ToString() + ",00", fontData);
            }



            rho6 = new Cell();

            rho6.Border = 1;
            rho6.BorderWidthRight = 0.3f;
            rho6.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho6.VerticalAlignment = Element.ALIGN_TOP;
            rho6.BorderWidthBottom = 0.3f;
            rho6.Add(nota01);


            aTableDetails.AddCell(rho5);
            aTableDetails.AddCell(rho6);
            #endregion
            // A blank line after the grid separates it from anything added next on the same page.
            Phrase nota02a = new Phrase();

            nota02a.Add(new Chunk("\n", fontData));


            doc.Add(aTableDetails);
            doc.Add(nota02a);
        }

        /// <summary>
        /// Writes the operator's certification. The operator line is chosen as in CreaStampa: CAF
        /// name, operator name when the CAF name is blank, or freelance professional. A sentence
        /// follows naming the pensioner as name, surname and fiscal code, and stating that the
        /// operator will send the data to INPS. Nothing is written for TipoUtente A, B or C.
        /// </summary>
        protected void AddPhraseEsonero(Document doc, string cfPresentante, string cognomePresentante, string nomePresentante)
        {
            // The operator text goes through the same null-sensitive Trim calls as in CreaStampa,
            // so the operator properties must be set as described there.
            if (TipoUtente != "A" && TipoUtente != "B" && TipoUtente != "C")
            {
                Phrase objPhrase = new Phrase();
                if (Program.FORNITORE.TIPOFORNITORE == "CAF")
                {
                    if (this.DenominazioneCAF.Trim().Length == 0)
                    {

                        objPhrase.Add(new Chunk(("Il Centro di assistenza Fiscale : " + NomeLPR.Trim() + " " + CognomeLPR.Trim()), oFontNormal_8));

                        objPhrase.Add(new Chunk("\n", oFontNormal_8));
                    }
                    else
                    {

                        objPhrase.Add(new Chunk(("Il Centro di assistenza Fiscale : " + this.DenominazioneCAF.Trim()), oFontNormal_8));

                        objPhrase.Add(new Chunk("\n", oFontNormal_8));
                    }
                }
                else
                {
                    objPhrase.Add(new Chunk(("Il Libero Professionista : " + NomeLPR.Trim() + " " + CognomeLPR.Trim()), oFontNormal_8));

                    objPhrase.Add(new Chunk("\n", oFontNormal_8));
                }

                objPhrase.Add(new Chunk("certifica che il pensionato " + nomePresentante + " " + cognomePresentante + " " + cfPresentante + " ha dichiarato quanto è sotto riportato e si impegna a trasmettere questi dati all’INPS, esonerando l'interessato da ogni ulteriore incombenza.", oFontNormal_8));

                doc.Add(objPhrase);
            }

        }

        /// <summary>
        /// Analisi dei vari periodi riportati negli importi dei redditi
        /// </summary>
        /// <param name="doc"></param>
        private void Tabella_Periodi(ref Document doc, Soggetto datiSoggetto)
        {

            // Lays out one member's periods table. It starts with a heading row, then adds a group
            // for each of A2, A3 and A4 that has at least one declared entry, with the type name
            // in a first-column cell spanning the group. A group shows an ANNORICHIESTA year
            // heading and a row per period in IMPORTIRED. With flag 2 it also shows an
            // ANNOPREVENTIVO heading and the periods in IMPORTIPREVENTIVO.
            Font fontData = FontFactory.GetFont("verdana", 8, Font.NORMAL, new Color(0, 0, 0));
            Font fontDataBold = FontFactory.GetFont("verdana", 10, Font.BOLD, new Color(0, 0, 230));
            Font fontDataBoldNoBlue = FontFactory.GetFont("verdana", 10, Font.BOLD, new Color(0, 0, 0));


            Table aTableDetails = new Table(3, 12);
            aTableDetails.Width = 100;
            aTableDetails.Border = 1;
            // Widths 40/48/12 sum to 100, giving the type name, period and amount columns their
            // percent shares of the table width.
            aTableDetails.SetWidths(new int[] { 40, 48, 12 });

            aTableDetails.Cellpadding = 0.5f;
            aTableDetails.Cellspacing = 0.5f;

            aTableDetails.BorderWidthRight = 0.3f;


            Cell rho1 = new Cell();

            rho1.Border = 1;
            rho1.HorizontalAlignment = Element.ALIGN_LEFT;
            rho1.VerticalAlignment = Element.ALIGN_TOP;
            rho1.BorderWidthLeft = 0.3f;

            Cell rho2 = new Cell();

            rho2.Border = 1;
            rho2.HorizontalAlignment = Element.ALIGN_LEFT;
            rho2.VerticalAlignment = Element.ALIGN_TOP;

            Cell rho3 = new Cell();

            rho3.Border = 1;
            rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
            rho3.VerticalAlignment = Element.ALIGN_TOP;


            Phrase nota01 = new Phrase("Tipologie di redditi", fontDataBold);
            Phrase nota02 = new Phrase("Periodi", fontDataBold);
            Phrase nota03 = new Phrase("Importo", fontDataBold);

            rho3.Add(nota03);
            rho2.Add(nota02);
            rho1.Add(nota01);
            aTableDetails.AddCell(rho1);
            aTableDetails.AddCell(rho2);
            aTableDetails.AddCell(rho3);

            // FlagLavoroAutonomo.Key is parsed as an integer. A non-numeric key throws
            // FormatException, which reaches the catch in CreaStampa.
            int Tiporeddito = int.Parse(Dich.MATRICOLA.FlagLavoroAutonomo.Key.ToString());


            // For each type, the count with false decides whether its group is printed, and the
            // count with true sizes the label's row span. FindReddito must find all three codes,
            // since the results are used without checks.
            TIPOREDDITO pDett1 = datiSoggetto.FindReddito("A2");
            int nreditoA2 = pDett1.NumeroRedditiDichiarati(false);
            int nreditoA2_cert_red = pDett1.NumeroRedditiDichiarati(true);
            TIPOREDDITO pDett2 = datiSoggetto.FindReddito("A3");
            int nreditoA3 = pDett2.NumeroRedditiDichiarati(false);
            int nreditoA3_cert_red = pDett2.NumeroRedditiDichiarati(true);
            TIPOREDDITO pDett3 = datiSoggetto.FindReddito("A4");
            int nreditoA4 = pDett3.NumeroRedditiDichiarati(false);
            int nreditoA4_cert_red = pDett3.NumeroRedditiDichiarati(true);
            // Shared position counter for the period loops. It is reset to zero before each loop,
            // because every loop uses it to detect its first and last slots.
            int i = 0;
            if (nreditoA2 > 0)
            {
                if (Tiporeddito.Equals(2))
                {
                    rho1 = new Cell();

                    rho1.Border = 1;
                    rho1.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho1.VerticalAlignment = Element.ALIGN_CENTER;
                    rho1.BorderWidthLeft = 0.3f;
                    rho1.BorderWidthRight = 0.3f;
                    // The label spans the count from NumeroRedditiDichiarati(true) plus 2 for the
                    // two year-heading rows. For example, a count of 3 gives a span of 5.
                    rho1.Rowspan = nreditoA2_cert_red + 2;
                    nota01 = new Phrase("A2 - Lavoro dipendente all'estero", fontDataBoldNoBlue);
                    rho1.Add(nota01);



                    // The first row of the group holds the requested year in the period column and
                    // an empty amount cell.
                    nota01 = new Phrase("Anno " + Program.DATISISTEMA.GetParametro(datiSoggetto.TIPOCAMPAGNA, datiSoggetto.ANNOCAMPAGNA, "ANNORICHIESTA").Valore, fontData);

                    rho2 = new Cell();

                    rho2.Border = 1;
                    rho2.BorderWidthRight = 0.3f;
                    rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho2.VerticalAlignment = Element.ALIGN_TOP;
                    rho2.Add(nota01);

                    rho3 = new Cell();

                    rho3.Border = 1;
                    rho3.BorderWidthRight = 0.3f;
                    rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                    rho3.VerticalAlignment = Element.ALIGN_TOP;

                    aTableDetails.AddCell(rho1);
                    aTableDetails.AddCell(rho2);
                    aTableDetails.AddCell(rho3);
                    i = 0;
                    // Each period row is added one step late. A pair of cells is built for the
                    // current entry and added at the start of the next iteration, or at once when
                    // it is the array's last slot. A null slot after the first flushes the pending
                    // pair with a bottom border and stops. Example: [p1, p2, null] adds p1's row
                    // on reading p2, adds p2's row at the null, then stops. The first slot is read
                    // without a check, so it must be filled.
                    foreach (IMPORTIPERIODO dett in pDett1.IMPORTIRED)
                    {
                        if (i > 0)
                        {
                            if (dett == null)
                            {
                                rho2.BorderWidthBottom = 0.3f;
                                rho3.BorderWidthBottom = 0.3f;
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);
                                break;
                            }
                            else
                            {
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);
                            }
                        }

                        // Months are left-padded to two digits, so a period from "3" to "12"
                        // prints as "dal mese 03 al mese 12".
                        nota01 = new Phrase("dal mese " + dett.MESEINIZIO.PadLeft(2, '0') + " al mese " + dett.MESEFINE.PadLeft(2, '0'), fontData);

                        rho2 = new Cell();

                        rho2.Border = 1;
                        rho2.BorderWidthRight = 0.3f;
                        rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                        rho2.VerticalAlignment = Element.ALIGN_TOP;
                        rho2.Add(nota01);
                        // Same idea as the income grid, but using the period's own flags. "NON
                        // RILEVANTE" appears only when the member has DICHIARATO "0" and the
                        // period has FACOLTATIVO "0" and IMPORTO 0; otherwise IMPORTO is printed
                        // with ",00", so 800 reads "800,00".
                        if (datiSoggetto.DICHIARATO == "0")
                        {
                            if (dett.FACOLTATIVO == "0" && dett.IMPORTO == 0)
                            {
                                nota01 = new Phrase("NON RILEVANTE", fontData);
                            }
                            else
                            {
                                nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                            }
                        }
                        else
                        {
                            nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                        }
                        rho3 = new Cell();

                        rho3.Border = 1;
                        rho3.BorderWidthRight = 0.3f;
                        rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                        rho3.VerticalAlignment = Element.ALIGN_TOP;
                        rho3.Add(nota01);
                        if (i == pDett1.IMPORTIRED.Count() - 1)
                        {
                            rho2.BorderWidthBottom = 0.3f;
                            rho3.BorderWidthBottom = 0.3f;
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        i++;

                    }

                    // Second year heading, from the ANNOPREVENTIVO parameter. It exists only in
                    // the flag 2 layout and opens the rows from IMPORTIPREVENTIVO.
                    nota01 = new Phrase("Anno " + Program.DATISISTEMA.GetParametro(datiSoggetto.TIPOCAMPAGNA, datiSoggetto.ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore, fontData);

                    rho2 = new Cell();

                    rho2.Border = 1;
                    rho2.BorderWidthRight = 0.3f;
                    rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho2.VerticalAlignment = Element.ALIGN_TOP;
                    rho2.Add(nota01);

                    rho3 = new Cell();

                    rho3.Border = 1;
                    rho3.BorderWidthRight = 0.3f;
                    rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                    rho3.VerticalAlignment = Element.ALIGN_TOP;


                    aTableDetails.AddCell(rho2);
                    aTableDetails.AddCell(rho3);
                    i = 0;
                    // Same delayed-add pattern over IMPORTIPREVENTIVO. The extra null check after
                    // the first-slot test ends the loop before anything is read when the first
                    // slot is empty, leaving only the heading row.
                    foreach (IMPORTIPERIODO dett in pDett1.IMPORTIPREVENTIVO)
                    {
                        if (i > 0)
                        {
                            if (dett == null)
                            {
                                rho2.BorderWidthBottom = 0.3f;
                                rho3.BorderWidthBottom = 0.3f;
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);
                                break;
                            }
                            else
                            {
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);
                            }
                        }
                        if (dett == null)
                            break;
                        // The padding and the amount rule below are the same as for the requested
                        // year's periods.
                        nota01 = new Phrase("dal mese " + dett.MESEINIZIO.PadLeft(2, '0') + " al mese " + dett.MESEFINE.PadLeft(2, '0'), fontData);

                        rho2 = new Cell();

                        rho2.Border = 1;
                        rho2.BorderWidthRight = 0.3f;
                        rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                        rho2.VerticalAlignment = Element.ALIGN_TOP;
                        rho2.Add(nota01);
                        if (datiSoggetto.DICHIARATO == "0")
                        {
                            if (dett.FACOLTATIVO == "0" && dett.IMPORTO == 0)
                            {
                                nota01 = new Phrase("NON RILEVANTE", fontData);
                            }
                            else
                            {
                                nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                            }
                        }
                        else
                        {
                            nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                        }
                        rho3 = new Cell();

                        rho3.Border = 1;
                        rho3.BorderWidthRight = 0.3f;
                        rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                        rho3.VerticalAlignment = Element.ALIGN_TOP;

                        rho3.Add(nota01);

                        if (i == pDett1.IMPORTIRED.Count() - 1)
                        {
                            rho2.BorderWidthBottom = 0.3f;
                            rho3.BorderWidthBottom = 0.3f;
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        i++;

                    }
                }
                else
                {
                    rho1 = new Cell();


                    rho1.Border = 1;
                    rho1.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho1.VerticalAlignment = Element.ALIGN_CENTER;
                    rho1.BorderWidthLeft = 0.3f;
                    rho1.BorderWidthRight = 0.3f;
                    rho1.BorderWidthBottom = 0.3f;
                    // Without flag 2 there is a single year heading, so the span is the count plus
                    // 1. The label also gets its own bottom border, because no ANNOPREVENTIVO rows
                    // follow to close the group.
                    rho1.Rowspan = nreditoA2_cert_red + 1;

                    nota01 = new Phrase("A2 - Lavoro dipendente all'estero", fontDataBoldNoBlue);
                    rho1.Add(nota01);


                    nota01 = new Phrase("Anno " + Program.DATISISTEMA.GetParametro(datiSoggetto.TIPOCAMPAGNA, datiSoggetto.ANNOCAMPAGNA, "ANNORICHIESTA").Valore, fontData);

                    rho2 = new Cell();

                    rho2.Border = 1;
                    rho2.BorderWidthRight = 0.3f;
                    rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho2.VerticalAlignment = Element.ALIGN_TOP;
                    rho2.Add(nota01);

                    rho3 = new Cell();

                    rho3.Border = 1;
                    rho3.BorderWidthRight = 0.3f;
                    rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                    rho3.VerticalAlignment = Element.ALIGN_TOP;

                    aTableDetails.AddCell(rho1);
                    aTableDetails.AddCell(rho2);
                    aTableDetails.AddCell(rho3);
                    i = 0;
                    // Same delayed-add loop as in the flag 2 layout, over IMPORTIRED only. It
                    // needs the same front-filled array with a non-null first slot.
                    foreach (IMPORTIPERIODO dett in pDett1.IMPORTIRED)
                    {
                        if (i > 0)
                        {
                            if (dett == null)
                            {
                                rho2.BorderWidthBottom = 0.3f;
                                rho3.BorderWidthBottom = 0.3f;
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);

                                break;
                            }
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        nota01 = new Phrase("dal mese " + dett.MESEINIZIO.PadLeft(2, '0') + " al mese " + dett.MESEFINE.PadLeft(2, '0'), fontData);

                        rho2 = new Cell();

                        rho2.Border = 1;
                        rho2.BorderWidthRight = 0.3f;
                        rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                        rho2.VerticalAlignment = Element.ALIGN_TOP;
                        rho2.Add(nota01);
                        if (datiSoggetto.DICHIARATO == "0")
                        {
                            if (dett.FACOLTATIVO == "0" && dett.IMPORTO == 0)
                            {
                                nota01 = new Phrase("NON RILEVANTE", fontData);
                            }
                            else
                            {
                                nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                            }
                        }
                        else
                        {
                            nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                        }
                        rho3 = new Cell();

                        rho3.Border = 1;
                        rho3.BorderWidthRight = 0.3f;
                        rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                        rho3.VerticalAlignment = Element.ALIGN_TOP;
                        rho3.Add(nota01);
                        if (i == pDett1.IMPORTIRED.Count() - 1)
                        {
                            rho2.BorderWidthBottom = 0.3f;
                            rho3.BorderWidthBottom = 0.3f;
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        i++;

                    }
                }
            }
            // The A3 group repeats the A2 layout with pDett2's arrays and the "A3 - Lavoro
            // autonomo" label. Its rows come after any A2 rows in the same table.
            if (nreditoA3 > 0)
            {
                if (Tiporeddito.Equals(2))
                {
                    rho1 = new Cell();

                    rho1.Border = 1;
                    rho1.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho1.VerticalAlignment = Element.ALIGN_CENTER;
                    rho1.BorderWidthLeft = 0.3f;
                    rho1.BorderWidthRight = 0.3f;
                    // As for A2, the span is the count from NumeroRedditiDichiarati(true) plus 2
                    // for the two year headings.
                    rho1.Rowspan = nreditoA3_cert_red + 2;
                    nota01 = new Phrase("A3 - Lavoro autonomo", fontDataBoldNoBlue);
                    rho1.Add(nota01);

                    nota01 = new Phrase("Anno " + Program.DATISISTEMA.GetParametro(datiSoggetto.TIPOCAMPAGNA, datiSoggetto.ANNOCAMPAGNA, "ANNORICHIESTA").Valore, fontData);

                    rho2 = new Cell();

                    rho2.Border = 1;
                    rho2.BorderWidthRight = 0.3f;
                    rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho2.VerticalAlignment = Element.ALIGN_TOP;
                    rho2.Add(nota01);

                    rho3 = new Cell();

                    rho3.Border = 1;
                    rho3.BorderWidthRight = 0.3f;
                    rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                    rho3.VerticalAlignment = Element.ALIGN_TOP;

                    aTableDetails.AddCell(rho1);
                    aTableDetails.AddCell(rho2);
                    aTableDetails.AddCell(rho3);
                    i = 0;
                    foreach (IMPORTIPERIODO dett in pDett2.IMPORTIRED)
                    {
                        if (i > 0)
                        {
                            if (dett == null)
                            {
                                rho2.BorderWidthBottom = 0.3f;
                                rho3.BorderWidthBottom = 0.3f;
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);

                                break;
                            }
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        nota01 = new Phrase("dal mese " + dett.MESEINIZIO.PadLeft(2, '0') + " al mese " + dett.MESEFINE.PadLeft(2, '0'), fontData);

                        rho2 = new Cell();

                        rho2.Border = 1;
                        rho2.BorderWidthRight = 0.3f;
                        rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                        rho2.VerticalAlignment = Element.ALIGN_TOP;
                        rho2.Add(nota01);
                        if (datiSoggetto.DICHIARATO == "0")
                        {
                            if (dett.FACOLTATIVO == "0" && dett.IMPORTO == 0)
                            {
                                nota01 = new Phrase("NON RILEVANTE", fontData);
                            }
                            else
                            {
                                nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                            }
                        }
                        else
                        {
                            nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                        }
                        rho3 = new Cell();

                        rho3.Border = 1;
                        rho3.BorderWidthRight = 0.3f;
                        rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                        rho3.VerticalAlignment = Element.ALIGN_TOP;

                        rho3.Add(nota01);
                        if (i == pDett1.IMPORTIRED.Count() - 1)
                        {
                            rho2.BorderWidthBottom = 0.3f;
                            rho3.BorderWidthBottom = 0.3f;
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        i++;

                    }

                    nota01 = new Phrase("Anno " + Program.DATISISTEMA.GetParametro(datiSoggetto.TIPOCAMPAGNA, datiSoggetto.ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore, fontData);

                    rho2 = new Cell();

                    rho2.Border = 1;
                    rho2.BorderWidthRight = 0.3f;
                    rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho2.VerticalAlignment = Element.ALIGN_TOP;
                    rho2.Add(nota01);

                    rho3 = new Cell();

                    rho3.Border = 1;
                    rho3.BorderWidthRight = 0.3f;
                    rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                    rho3.VerticalAlignment = Element.ALIGN_TOP;

                    aTableDetails.AddCell(rho2);
                    aTableDetails.AddCell(rho3);

                    i = 0;
                    // Estimate periods for A3 follow the same null-ended, one-step-late pattern as
                    // the A2 estimate loop.
                    foreach (IMPORTIPERIODO dett in pDett2.IMPORTIPREVENTIVO)
                    {
                        if (i > 0)
                        {
                            if (dett == null)
                            {
                                rho2.BorderWidthBottom = 0.3f;
                                rho3.BorderWidthBottom = 0.3f;
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);

                                break;
                            }
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        if (dett == null)
                            break;
                        nota01 = new Phrase("dal mese " + dett.MESEINIZIO.PadLeft(2, '0') + " al mese " + dett.MESEFINE.PadLeft(2, '0'), fontData);

                        rho2 = new Cell();

                        rho2.Border = 1;
                        rho2.BorderWidthRight = 0.3f;
                        rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                        rho2.VerticalAlignment = Element.ALIGN_TOP;
                        rho2.Add(nota01);
                        if (datiSoggetto.DICHIARATO == "0")
                        {
                            if (dett.FACOLTATIVO == "0" && dett.IMPORTO == 0)
                            {
                                nota01 = new Phrase("NON RILEVANTE", fontData);
                            }
                            else
                            {
                                nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                            }
                        }
                        else
                        {
                            nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                        }
                        rho3 = new Cell();

                        rho3.Border = 1;
                        rho3.BorderWidthRight = 0.3f;
                        rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                        rho3.VerticalAlignment = Element.ALIGN_TOP;

                        rho3.Add(nota01);
                        if (i == pDett1.IMPORTIRED.Count() - 1)
                        {
                            rho2.BorderWidthBottom = 0.3f;
                            rho3.BorderWidthBottom = 0.3f;
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        i++;


                    }
                }
                else
                {
                    rho1 = new Cell();

                    rho1.Border = 1;
                    rho1.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho1.VerticalAlignment = Element.ALIGN_CENTER;
                    rho1.BorderWidthLeft = 0.3f;
                    rho1.BorderWidthRight = 0.3f;
                    rho1.BorderWidthBottom = 0.3f;
                    // Single-heading layout for A3: the span is the count plus 1, and the label
                    // has a bottom border.
                    rho1.Rowspan = nreditoA3_cert_red + 1;
                    nota01 = new Phrase("A3 - Lavoro autonomo", fontDataBoldNoBlue);
                    rho1.Add(nota01);

                    nota01 = new Phrase("Anno " + Program.DATISISTEMA.GetParametro(datiSoggetto.TIPOCAMPAGNA, datiSoggetto.ANNOCAMPAGNA, "ANNORICHIESTA").Valore, fontData);

                    rho2 = new Cell();

                    rho2.Border = 1;
                    rho2.BorderWidthRight = 0.3f;
                    rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho2.VerticalAlignment = Element.ALIGN_TOP;
                    rho2.Add(nota01);

                    rho3 = new Cell();

                    rho3.Border = 1;
                    rho3.BorderWidthRight = 0.3f;
                    rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                    rho3.VerticalAlignment = Element.ALIGN_TOP;

                    aTableDetails.AddCell(rho1);
                    aTableDetails.AddCell(rho2);
                    aTableDetails.AddCell(rho3);
                    i = 0;
                    foreach (IMPORTIPERIODO dett in pDett2.IMPORTIRED)
                    {
                        if (i > 0)
                        {
                            if (dett == null)
                            {
                                rho2.BorderWidthBottom = 0.3f;
                                rho3.BorderWidthBottom = 0.3f;
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);

                                break;
                            }
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }

                        nota01 = new Phrase("dal mese " + dett.MESEINIZIO.PadLeft(2, '0') + " al mese " + dett.MESEFINE.PadLeft(2, '0'), fontData);

                        rho2 = new Cell();

                        rho2.Border = 1;
                        rho2.BorderWidthRight = 0.3f;
                        rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                        rho2.VerticalAlignment = Element.ALIGN_TOP;
                        rho2.Add(nota01);
                        if (datiSoggetto.DICHIARATO == "0")
                        {
                            if (dett.FACOLTATIVO == "0" && dett.IMPORTO == 0)
                            {
                                nota01 = new Phrase("NON RILEVANTE", fontData);
                            }
                            else
                            {
                                nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                            }
                        }
                        else
                        {
                            nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                        }
                        rho3 = new Cell();

                        rho3.Border = 1;
                        rho3.BorderWidthRight = 0.3f;
                        rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                        rho3.VerticalAlignment = Element.ALIGN_TOP;

                        rho3.Add(nota01);
                        if (i == pDett1.IMPORTIRED.Count() - 1)
                        {
                            rho2.BorderWidthBottom = 0.3f;
                            rho3.BorderWidthBottom = 0.3f;
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        i++;

                    }
                }
            }
            // The A4 group repeats the layout with pDett3's arrays and the "A4 - Lavoro
            // parasubordinato" label. Here the flag 2 label also sets its own bottom border.
            if (nreditoA4 > 0)
            {
                if (Tiporeddito.Equals(2))
                {
                    rho1 = new Cell();

                    rho1.Border = 1;
                    rho1.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho1.VerticalAlignment = Element.ALIGN_CENTER;
                    rho1.BorderWidthLeft = 0.3f;
                    rho1.BorderWidthRight = 0.3f;
                    rho1.BorderWidthBottom = 0.3f;
                    // The span is again the count with true plus 2, covering both year headings of
                    // the A4 group.
                    rho1.Rowspan = nreditoA4_cert_red + 2;
                    nota01 = new Phrase("A4 - Lavoro parasubordinato", fontDataBoldNoBlue);
                    rho1.Add(nota01);

                    nota01 = new Phrase("Anno " + Program.DATISISTEMA.GetParametro(datiSoggetto.TIPOCAMPAGNA, datiSoggetto.ANNOCAMPAGNA, "ANNORICHIESTA").Valore, fontData);

                    rho2 = new Cell();

                    rho2.Border = 1;
                    rho2.BorderWidthRight = 0.3f;
                    rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho2.VerticalAlignment = Element.ALIGN_TOP;
                    rho2.Add(nota01);

                    rho3 = new Cell();

                    rho3.Border = 1;
                    rho3.BorderWidthRight = 0.3f;
                    rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                    rho3.VerticalAlignment = Element.ALIGN_TOP;

                    aTableDetails.AddCell(rho1);
                    aTableDetails.AddCell(rho2);
                    aTableDetails.AddCell(rho3);
                    i = 0;
                    foreach (IMPORTIPERIODO dett in pDett3.IMPORTIRED)
                    {
                        if (i > 0)
                        {
                            if (dett == null)
                            {
                                rho2.BorderWidthBottom = 0.3f;
                                rho3.BorderWidthBottom = 0.3f;
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);

                                break;
                            }
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        nota01 = new Phrase("dal mese " + dett.MESEINIZIO.PadLeft(2, '0') + " al mese " + dett.MESEFINE.PadLeft(2, '0'), fontData);

                        rho2 = new Cell();

                        rho2.Border = 1;
                        rho2.BorderWidthRight = 0.3f;
                        rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                        rho2.VerticalAlignment = Element.ALIGN_TOP;
                        rho2.Add(nota01);
                        if (datiSoggetto.DICHIARATO == "0")
                        {
                            if (dett.FACOLTATIVO == "0" && dett.IMPORTO == 0)
                            {
                                nota01 = new Phrase("NON RILEVANTE", fontData);
                            }
                            else
                            {
                                nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                            }
                        }
                        else
                        {
                            nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                        }
                        rho3 = new Cell();

                        rho3.Border = 1;
                        rho3.BorderWidthRight = 0.3f;
                        rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                        rho3.VerticalAlignment = Element.ALIGN_TOP;

                        rho3.Add(nota01);
                        if (i == pDett1.IMPORTIRED.Count() - 1)
                        {
                            rho2.BorderWidthBottom = 0.3f;
                            rho3.BorderWidthBottom = 0.3f;
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        i++;

                    }


                    nota01 = new Phrase("Anno " + Program.DATISISTEMA.GetParametro(datiSoggetto.TIPOCAMPAGNA, datiSoggetto.ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore, fontData);

                    rho2 = new Cell();

                    rho2.Border = 1;
                    rho2.BorderWidthRight = 0.3f;
                    rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho2.VerticalAlignment = Element.ALIGN_TOP;
                    rho2.Add(nota01);

                    rho3 = new Cell();

                    rho3.Border = 1;
                    rho3.BorderWidthRight = 0.3f;
                    rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                    rho3.VerticalAlignment = Element.ALIGN_TOP;

                    aTableDetails.AddCell(rho2);
                    aTableDetails.AddCell(rho3);
                    i = 0;
                    // Estimate periods for A4, handled like the other estimate loops, with a null
                    // first slot leaving only the heading.
                    foreach (IMPORTIPERIODO dett in pDett3.IMPORTIPREVENTIVO)
                    {
                        if (i > 0)
                        {
                            if (dett == null)
                            {
                                rho2.BorderWidthBottom = 0.3f;
                                rho3.BorderWidthBottom = 0.3f;
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);

                                break;
                            }
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        if (dett == null)
                            break;
                        nota01 = new Phrase("dal mese " + dett.MESEINIZIO.PadLeft(2, '0') + " al mese " + dett.MESEFINE.PadLeft(2, '0'), fontData);

                        rho2 = new Cell();

                        rho2.Border = 1;
                        rho2.BorderWidthRight = 0.3f;
                        rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                        rho2.VerticalAlignment = Element.ALIGN_TOP;
                        rho2.Add(nota01);
                        if (datiSoggetto.DICHIARATO == "0")
                        {
                            if (dett.FACOLTATIVO == "0" && dett.IMPORTO == 0)
                            {
                                nota01 = new Phrase("NON RILEVANTE", fontData);
                            }
                            else
                            {
                                nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                            }
                        }
                        else
                        {
                            nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                        }
                        rho3 = new Cell();

                        rho3.Border = 1;
                        rho3.BorderWidthRight = 0.3f;
                        rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                        rho3.VerticalAlignment = Element.ALIGN_TOP;

                        rho3.Add(nota01);
                        if (i == pDett1.IMPORTIRED.Count() - 1)
                        {
                            rho2.BorderWidthBottom = 0.3f;
                            rho3.BorderWidthBottom = 0.3f;
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        i++;

                    }

                }
                else
                {
                    rho1 = new Cell();

                    rho1.Border = 1;
                    rho1.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho1.VerticalAlignment = Element.ALIGN_CENTER;
                    rho1.BorderWidthLeft = 0.3f;
                    rho1.BorderWidthRight = 0.3f;
                    rho1.BorderWidthBottom = 0.3f;
                    // Single-heading layout for A4: the span is the count plus 1, the same rule as
                    // for A2 and A3.
                    rho1.Rowspan = nreditoA4_cert_red + 1;

                    nota01 = new Phrase("A4 - Lavoro parasubordinato", fontDataBoldNoBlue);
                    rho1.Add(nota01);

                    nota01 = new Phrase("Anno " + Program.DATISISTEMA.GetParametro(datiSoggetto.TIPOCAMPAGNA, datiSoggetto.ANNOCAMPAGNA, "ANNORICHIESTA").Valore, fontData);

                    rho2 = new Cell();

                    rho2.Border = 1;
                    rho2.BorderWidthRight = 0.3f;
                    rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                    rho2.VerticalAlignment = Element.ALIGN_TOP;
                    rho2.Add(nota01);

                    rho3 = new Cell();

                    rho3.Border = 1;
                    rho3.BorderWidthRight = 0.3f;
                    rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                    rho3.VerticalAlignment = Element.ALIGN_TOP;

                    aTableDetails.AddCell(rho1);
                    aTableDetails.AddCell(rho2);
                    aTableDetails.AddCell(rho3);
                    i = 0;
                    foreach (IMPORTIPERIODO dett in pDett3.IMPORTIRED)
                    {
                        if (i > 0)
                        {
                            if (dett == null)
                            {
                                rho2.BorderWidthBottom = 0.3f;
                                rho3.BorderWidthBottom = 0.3f;
                                aTableDetails.AddCell(rho2);
                                aTableDetails.AddCell(rho3);

                                break;
                            }
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        nota01 = new Phrase("dal mese " + dett.MESEINIZIO.PadLeft(2, '0') + " al mese " + dett.MESEFINE.PadLeft(2, '0'), fontData);

                        rho2 = new Cell();

                        rho2.Border = 1;
                        rho2.BorderWidthRight = 0.3f;
                        rho2.HorizontalAlignment = Element.ALIGN_LEFT;
                        rho2.VerticalAlignment = Element.ALIGN_TOP;
                        rho2.Add(nota01);
                        if (datiSoggetto.DICHIARATO == "0")
                        {
                            if (dett.FACOLTATIVO == "0" && dett.IMPORTO == 0)
                            {
                                nota01 = new Phrase("NON RILEVANTE", fontData);
                            }
                            else
                            {
                                nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                            }
                        }
                        else
                        {
                            nota01 = new Phrase(dett.IMPORTO.ToString() + ",00", fontData);
                        }
                        rho3 = new Cell();

                        rho3.Border = 1;
                        rho3.BorderWidthRight = 0.3f;
                        rho3.HorizontalAlignment = Element.ALIGN_RIGHT;
                        rho3.VerticalAlignment = Element.ALIGN_TOP;

                        rho3.Add(nota01);
                        if (i == pDett1.IMPORTIRED.Count() - 1)
                        {
                            rho2.BorderWidthBottom = 0.3f;
                            rho3.BorderWidthBottom = 0.3f;
                            aTableDetails.AddCell(rho2);
                            aTableDetails.AddCell(rho3);
                        }
                        i++;

                    }
                }
            }
            // The table is added once, after all groups, so the heading row and the A2, A3 and A4
            // groups appear in that order inside one table.
            doc.Add(aTableDetails);
        }

        #endregion



    }


}
