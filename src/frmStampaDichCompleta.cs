/*
 * Builds a paged preview of one income declaration when the form loads, using one hidden
 * ReportViewer per page and reading the public Dich, oMatricola and fDomiciliazione fields.
 * PreparaReportStampa first writes the summary text and fills slot 0 of aReports through
 * StampaDichRiepilogo. It then adds a holder form and one form per listed household member through
 * the Stampa* methods, each of which loads an embedded RDLC template into a viewer and sets its
 * parameters. iMaxIndex counts the filled slots and iCurrentPage marks the visible one, and the
 * toolbar handlers hide every viewer before showing a single one. Printing renders each filled
 * viewer as EMF and feeds it to a shared PrintDocument.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Data.Common;
using System.Data.Sql;
using iTextSharp.text;
using iTextSharp.text.pdf;
using DichiarazioniReddituali.Report;
using DichiarazioniReddituali.BusinessEntityLayer;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;


namespace DichiarazioniReddituali
{
    public partial class frmStampaDichCompleta : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container for designer-created components such as mainImageList; Dispose releases it
        /// when the form is disposed with disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Parent of every ReportViewer built in PreparaReportStampa. Each viewer is docked to fill
        /// it, so they all overlap, and visibility alone decides which page the user sees.
        /// </summary>
        private System.Windows.Forms.Panel panReports;
        /// <summary>
        /// Windows line break appended after summary lines so that rParamRiepilogo carries one
        /// statement per line. Some literals below end with the same two characters written inline.
        /// </summary>
        private const string CRLF = "\r\n";
        /// <summary>
        /// Declaration that drives every page: Nucleo.SOGGETTO is the holder and Nucleo.NUCLEO the
        /// household. It must be filled before the form is shown because the Load event reads it at
        /// once. Dich.MATRICOLA also supplies FlagLavoroAutonomo and the matricola printed on the
        /// period templates.
        /// </summary>
        public DichiarazioniReddituali.BusinessEntityLayer.Dichiarazione Dich = new DichiarazioniReddituali.BusinessEntityLayer.Dichiarazione();
        public SortedList hListaComponentiDichiarazione = new SortedList();
        /// <summary>
        /// Supplies MatricolaCompleta to the summary, spouse-waiver and CERT RED pages. The period
        /// templates read Dich.MATRICOLA instead, so each page takes its number from whichever of
        /// the two objects its method uses.
        /// </summary>
        public Matricola oMatricola = new Matricola();
        public string sTipoDichiarazione = string.Empty;
        /// <summary>
        /// Passed to the summary template through rParamDomiciliazione as the text produced by
        /// bool.ToString, that is "True" or "False".
        /// </summary>
        public bool fDomiciliazione;

        /// <summary>
        /// Standard designer disposal. An explicit Dispose (disposing true) releases the components
        /// container, and then the base Form releases its child controls and window handle. During
        /// finalization only the base part runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released here, and only when disposing. components stays
            // null if InitializeComponent never ran.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer-generated layout. A top panel holds the toolbar (First, Previous, a read-only
        /// page counter, Next, Last and Print), and panReports fills the rest of the window.
        /// panReports is added to Controls before panNavigation, so docking places the navigation
        /// bar at the top first and the report area fills what is left. The method also wires the
        /// toolbar Click handlers and the Load and FormClosed events that build and release the
        /// report pages.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStampaDichCompleta));
            this.panReports = new System.Windows.Forms.Panel();
            this.mainImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tollStripFirst = new System.Windows.Forms.ToolStripButton();
            this.tollStripPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripText = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.panNavigation = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.panNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panReports
            // 
            this.panReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panReports.Location = new System.Drawing.Point(0, 27);
            this.panReports.Name = "panReports";
            this.panReports.Size = new System.Drawing.Size(992, 563);
            this.panReports.TabIndex = 1;
            // 
            // mainImageList
            // 
            this.mainImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mainImageList.ImageStream")));
            this.mainImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.mainImageList.Images.SetKeyName(0, "fecciaFirst.jpg");
            this.mainImageList.Images.SetKeyName(1, "fecciaLast.jpg");
            this.mainImageList.Images.SetKeyName(2, "fecciaNext.jpg");
            this.mainImageList.Images.SetKeyName(3, "fecciaPrev.jpg");
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(992, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tollStripFirst
            // 
            this.tollStripFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tollStripFirst.Image = global::DichiarazioniReddituali.Properties.Resources.First;
            this.tollStripFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tollStripFirst.Name = "tollStripFirst";
            this.tollStripFirst.Size = new System.Drawing.Size(23, 22);
            this.tollStripFirst.Text = "toolStripButton1";
            this.tollStripFirst.Click += new System.EventHandler(this.tollStripFirst_Click);
            // 
            // tollStripPrevious
            // 
            this.tollStripPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tollStripPrevious.Image = global::DichiarazioniReddituali.Properties.Resources.Previous;
            this.tollStripPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tollStripPrevious.Name = "tollStripPrevious";
            this.tollStripPrevious.Size = new System.Drawing.Size(23, 22);
            this.tollStripPrevious.Text = "toolStripButton2";
            this.tollStripPrevious.Click += new System.EventHandler(this.tollStripPrevious_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripText
            // 
            this.toolStripText.Name = "toolStripText";
            this.toolStripText.ReadOnly = true;
            this.toolStripText.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripNext
            // 
            this.toolStripNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNext.Image = global::DichiarazioniReddituali.Properties.Resources.Next;
            this.toolStripNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNext.Name = "toolStripNext";
            this.toolStripNext.Size = new System.Drawing.Size(23, 22);
            this.toolStripNext.Text = "toolStripButton3";
            this.toolStripNext.Click += new System.EventHandler(this.toolStripNext_Click);
            // 
            // toolStripLast
            // 
            this.toolStripLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLast.Image = global::DichiarazioniReddituali.Properties.Resources.Last;
            this.toolStripLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLast.Name = "toolStripLast";
            this.toolStripLast.Size = new System.Drawing.Size(23, 22);
            this.toolStripLast.Text = "toolStripButton4";
            this.toolStripLast.Click += new System.EventHandler(this.toolStripLast_Click);
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::DichiarazioniReddituali.Properties.Resources.stampa;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton5";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // panNavigation
            // 
            this.panNavigation.Controls.Add(this.toolStrip1);
            this.panNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.panNavigation.Location = new System.Drawing.Point(0, 0);
            this.panNavigation.Name = "panNavigation";
            this.panNavigation.Size = new System.Drawing.Size(992, 27);
            this.panNavigation.TabIndex = 0;
            // 
            // frmStampaDichCompleta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 590);
            this.Controls.Add(this.panReports);
            this.Controls.Add(this.panNavigation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStampaDichCompleta";
            this.Text = "frmStampaDichCompleta";
            this.Load += new System.EventHandler(this.frmStampaDichCompleta_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmStampaDichCompleta_FormClosed);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panNavigation.ResumeLayout(false);
            this.panNavigation.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only creates the controls. No report is produced until the Load event, so the caller can
        /// assign Dich, oMatricola and fDomiciliazione between construction and Show.
        /// </summary>
        public frmStampaDichCompleta()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Summary viewer created in PreparaReportStampa and stored in aReports[0].
        /// StampaDichRiepilogo writes into this field rather than into a parameter, so the field
        /// must be assigned before that call.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer rptPrincipale;
        /// <summary>
        /// Field read by btnNav1_Click and btnNav2_Click. PreparaReportStampa declares a local of
        /// the same name, so the viewers it builds go into aReports and not into this field.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer rptSecondario;

        /// <summary>
        /// Page list that the toolbar walks. Slot 0 holds the summary and later slots hold the
        /// forms, filled one after another from 0 with no gaps, which lets HideReports and the
        /// print loop stop at the first null. The sixteen slots hold the summary plus at most
        /// fifteen forms.
        /// </summary>
        ReportViewer[] aReports = new ReportViewer[16];

        /// <summary>
        /// Number of filled slots in aReports. It is also the next free slot and the total shown in
        /// the "n di N" counter. It starts at 1 because slot 0 is taken by the summary, so a holder
        /// form plus two members brings it to 4.
        /// </summary>
        private int iMaxIndex = 1;
        /// <summary>
        /// Zero-based index of the visible viewer; the counter shows iCurrentPage + 1.
        /// PreparaReportStampa sets it to 0, and every navigation handler keeps it in the range 0
        /// to iMaxIndex - 1.
        /// </summary>
        private int iCurrentPage;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Disabled when page 0 is reached through First or Previous, and enabled again by Next and
        /// by Last when there is more than one page.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tollStripFirst;
        private System.Windows.Forms.ToolStripButton tollStripPrevious;

        /// <summary>
        /// Runs once, from Load. It builds the pages in a fixed order: summary, then the holder
        /// form for declaration types "1" and "7" only, then one form per listed member in NUCLEO
        /// order. Each stored form viewer is named after the slot it takes. The counter and the
        /// first visible page are set only after every slot is filled. The summary text is composed
        /// first because StampaDichRiepilogo needs it in full.
        /// </summary>
        private void PreparaReportStampa()
        {
            // Accumulates one entry for the holder and one for each listed member. It stays empty
            // when the declaration type is not "1" or "7", and in that case the summary page is
            // still built, with an empty rParamRiepilogo.
            string sRiepilogo = string.Empty;
            string condizione_dichiarata_titolare = string.Empty;
            string condizione_dichiarata_altro = string.Empty;
            string sAnagDati = string.Empty;
            string sDichiarazione = string.Empty;
            string aggiuntivo = string.Empty;
            // Controls only the summary text. When it is false, sRiepilogo stays empty, but the
            // summary viewer and the member forms are still created.
            bool fPrintPrincipale = true;
            bool fAggiungiReport;

            // Only types "1" and "7" produce holder lines in the summary and, further down, a
            // holder form page. Any other type removes both and leaves the member handling
            // unchanged.
            if (Dich.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "1" || (Dich.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "7"))
            {
                condizione_dichiarata_titolare = " titolare ";
                condizione_dichiarata_altro = "Mod. CERT. RED/T";
            }
            else
            {
                fPrintPrincipale = false;
            }

            // Holder identity in the form "<cognome> <nome>, codice fiscale <cf>,", with surname
            // and name trimmed. It goes to rParamSottoscritto on the summary and on every member
            // form, so member pages also name the holder as the signer.
            sAnagDati = Dich.Nucleo.SOGGETTO.COGNOME.Trim() + " " + Dich.Nucleo.SOGGETTO.NOME.Trim() + ", codice fiscale " + Dich.Nucleo.SOGGETTO.CODICEFISCALE + ",";

            if (fPrintPrincipale == true)
            {
                // The holder's status is appended on the same line. The label " titolare " plus
                // the extra space gives doubled spaces, as in "- il  titolare  <anag>, NON
                // POSSIEDE ...".
                sRiepilogo += "- il " + condizione_dichiarata_titolare + " " + sAnagDati;

                // Domestic and foreign totals are added and compared with zero. A sum of 0 + 0
                // gives the NON POSSIEDE sentence. Any nonzero sum, for example 1500 + 0, names
                // the form that lists the incomes, here Mod. CERT. RED/T. Amounts that cancel out
                // to zero also count as none.
                if ((Dich.Nucleo.SOGGETTO.CalcolaTotaleImporti(false) + Dich.Nucleo.SOGGETTO.CalcolaTotaleEsteri()) == 0)
                {
                    sRiepilogo += " NON POSSIEDE alcuno dei redditi elencati nella richiesta RED \r\n";
                }
                else
                {
                    sRiepilogo = sRiepilogo + " POSSIEDE i redditi riportati nel " + condizione_dichiarata_altro + CRLF;
                }
            }

            // The loop stops at the first null entry, so NUCLEO is read as a list whose used
            // entries come first, and any entry after a null is never reached. The form loop below
            // follows the same rule, so both passes see the same members.
            foreach (ANAGRAFICASOGGETTI Comp in this.Dich.Nucleo.NUCLEO)
            {

                if (Comp == null)
                {
                    // break rather than continue: a null ends the household for the summary.
                    break;
                }

                // A member is listed when not excluded, or when a spouse (TIPOSOGGETTO "C")
                // whether excluded or not. Excluded members that are not spouses produce no line
                // here and no form below.
                if (Comp.ESCLUSODICHIARAZIONE == false || Comp.TIPOSOGGETTO == "C")
                {
                    string sAnagComp = Comp.COGNOME.Trim() + " " + Comp.NOME.Trim() + ", codice fiscale " + Comp.CODICEFISCALE + ",";

                    // Any member that is not a spouse is labelled " figlio " with form RED/F,
                    // whatever its SESSO. A spouse gets RED/3C when excluded and RED/C otherwise.
                    if (Comp.TIPOSOGGETTO == "C")
                    {
                        condizione_dichiarata_titolare = " coniuge ";

                        if (Comp.ESCLUSODICHIARAZIONE == true)
                        {
                            condizione_dichiarata_altro = "Mod. CERT. RED/3C";
                        }
                        else
                        {
                            condizione_dichiarata_altro = "Mod. CERT. RED/C";
                        }
                    }
                    else
                    {
                        condizione_dichiarata_titolare = " figlio ";
                        condizione_dichiarata_altro = "Mod. CERT. RED/F";
                    }

                    // Member lines are written only when the holder's type allowed the summary.
                    // Unlike the holder, each member gets CRLF right after the identity, so the
                    // status sentence starts on its own line.
                    if (fPrintPrincipale == true)
                    {
                        sRiepilogo = sRiepilogo + "- il " + condizione_dichiarata_titolare + " " + sAnagComp + CRLF;
                        // The excluded-spouse test comes first, so a waiving spouse always gets
                        // the RINUNCIA line and never an income line, even when the income totals
                        // are nonzero.
                        if (Comp.TIPOSOGGETTO == "C" && Comp.ESCLUSODICHIARAZIONE == true)
                        {
                            sRiepilogo = sRiepilogo + "RINUNCIA a comunicare i redditi richiesti come da " + condizione_dichiarata_altro + CRLF;
                        }
                        else if ((Comp.CalcolaTotaleImporti(false) + Comp.CalcolaTotaleEsteri()) == 0)
                        {
                            sRiepilogo = sRiepilogo + " NON POSSIEDE alcuno dei redditi elencati nella richiesta RED \r\n";
                        }
                        else
                        {
                            sRiepilogo = sRiepilogo + " POSSIEDE i redditi riportati nel " + condizione_dichiarata_altro + CRLF;
                        }
                    }
                }
            }


            // The summary viewer is parented to panReports and docked to fill it, but it stays
            // hidden until every page exists; only slot 0 is made visible at the end.
            rptPrincipale = new Microsoft.Reporting.WinForms.ReportViewer();
            rptPrincipale.Parent = this.panReports;
            rptPrincipale.Visible = false;
            rptPrincipale.Dock = System.Windows.Forms.DockStyle.Fill;

            // At this point sAnagDati holds the holder identity and sRiepilogo holds the complete
            // summary, or nothing when the type is not "1" or "7".
            StampaDichRiepilogo(sAnagDati, sRiepilogo);

            // Slot 0 is written only after the summary is filled, and it stays reserved for the
            // summary, which is why iMaxIndex started at 1.
            aReports[0] = rptPrincipale;

            // Processes pending window messages so the form can repaint between the report builds.
            Application.DoEvents();

            #region StampaModRed
            // Local viewer for the holder form. It hides the rptSecondario field, which is left
            // unchanged. Its name uses the current iMaxIndex, 1 here, which is the slot it takes
            // if stored.
            Microsoft.Reporting.WinForms.ReportViewer rptSecondario = new Microsoft.Reporting.WinForms.ReportViewer();
            rptSecondario.Name = "rpt_" + Convert.ToString(iMaxIndex);
            rptSecondario.Parent = this.panReports;
            rptSecondario.Visible = false;
            rptSecondario.Dock = System.Windows.Forms.DockStyle.Fill;

            // Set to true for the holder page and cleared below when the type rules the holder
            // out. The viewer is created either way but is stored only if the flag stays true.
            fAggiungiReport = true;

            if (Dich.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "1" || Dich.Nucleo.SOGGETTO.TIPODICHIARAZIONE == "7")
            {
                // Rebuilds the same identity text as before. sDichiarazione carries the holder's
                // statement, ending with the configured ANNORICHIESTAREDDITI year.
                sAnagDati = Dich.Nucleo.SOGGETTO.COGNOME.Trim() + " " + Dich.Nucleo.SOGGETTO.NOME.Trim() + ", codice fiscale " + Dich.Nucleo.SOGGETTO.CODICEFISCALE + ",";
                sDichiarazione = "DICHIARA, sotto la propria responsabilità, che, oltre ai redditi da pensione già presenti nel casellario, ha conseguito i seguenti redditi per l'anno " + Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI;

                // DOCUMENTATO "0" selects the single-asterisk marker and any other value the
                // double one. StampaModCertRed appends the marker directly after the year in
                // rParamAsseverati.
                if (Dich.Nucleo.SOGGETTO.DOCUMENTATO == "0")
                {
                    aggiuntivo = "(*)";
                }
                else
                {
                    aggiuntivo = "(**)";
                }

                // Loads the rModNucleo1 template into the viewer first. The branch below then sets
                // a different ReportEmbeddedResource on the same viewer, so the page shows the
                // template that was set last.
                StampaModCertRed(rptSecondario, Dich.Nucleo.SOGGETTO, "Mod. CERT. RED/T", sAnagDati, aggiuntivo, sDichiarazione);

                //Per gli autonomi al posto del red viene stampato il mod. 501Aut
                if (Dich.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "2")
                {
                    // When the FlagLavoroAutonomo key reads "2", the holder page is replaced by
                    // the two-set period template built from IMPORTIRED and IMPORTIPREVENTIVO.
                    // Otherwise StampaProva loads rModAut503 with fixed parameter values.
                    StampaMod501AutAnnoPreventivo(rptSecondario, Dich.Nucleo.SOGGETTO, "Mod. Aut/503", sAnagDati, sDichiarazione);
                }
                else
                {
                    StampaProva(rptSecondario);
                }
            }
            else
            {
                // Without a holder page, the first member form takes slot 1, so no gap appears in
                // aReports.
                fAggiungiReport = false;
            }

            // Stores the holder viewer at slot 1 and moves the count from 1 to 2.
            if (fAggiungiReport)
            {
                aReports[iMaxIndex] = rptSecondario;
                iMaxIndex++;
            }

            // Second pass over the household that builds one form per listed member. It uses the
            // same null stop and inclusion rule as the summary loop, so form pages follow the same
            // order as the summary lines.
            foreach (ANAGRAFICASOGGETTI Comp in this.Dich.Nucleo.NUCLEO)
            {
                if (Comp == null)
                {
                    break;
                }

                // Lets the form repaint between member reports, which can take a moment each.
                Application.DoEvents();
                // A fresh viewer is created for every entry, including members that are then
                // skipped. A skipped viewer stays hidden inside panReports and is not stored in
                // aReports.
                rptSecondario = new Microsoft.Reporting.WinForms.ReportViewer();
                rptSecondario.Name = "rpt_" + Convert.ToString(iMaxIndex);
                rptSecondario.Parent = this.panReports;
                rptSecondario.Visible = false;
                rptSecondario.Dock = System.Windows.Forms.DockStyle.Fill;

                // Stays true throughout this loop, so every member that passes the inclusion test
                // gets a slot.
                fAggiungiReport = true;

                // Same inclusion rule as the summary: non-excluded members plus every spouse.
                if (Comp.ESCLUSODICHIARAZIONE == false || Comp.TIPOSOGGETTO == "C")
                {
                    if (Comp.TIPOSOGGETTO == "C")
                    {
                        if (Comp.ESCLUSODICHIARAZIONE == true)
                        {
                            // For a waiving spouse the sentence stops after "codice fiscale ". The
                            // code itself goes separately to the waiver template as
                            // rParamCodiceFiscale, with a trailing comma.
                            sDichiarazione = "DICHIARA, sotto la propria responsabilità, che il coniuge, " + Comp.COGNOME.Trim() + " " + Comp.NOME.Trim() + ", codice fiscale ";
                        }
                        else
                        {
                            // A spouse who is not excluded gets the full statement with fiscal
                            // code and the ANNORICHIESTAREDDITI year, matching the holder's
                            // wording.
                            sDichiarazione = "DICHIARA, sotto la propria responsabilità, che il coniuge, " + Comp.COGNOME.Trim() + " " + Comp.NOME.Trim() + ", codice fiscale " + Comp.CODICEFISCALE + ", oltre ai redditi da pensione già presenti nel casellario, ha conseguito i seguenti redditi per l'anno " + Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI;
                        }

                        // The marker is computed for every spouse but is only used when the spouse
                        // is not excluded, because the waiver method takes no marker.
                        if (Comp.DOCUMENTATO == "0")
                        {
                            aggiuntivo = "(*)";
                        }
                        else
                        {
                            aggiuntivo = "(**)";
                        }

                        if (Comp.ESCLUSODICHIARAZIONE == true)
                        {
                            // Passes sAnagDati, which still holds the holder identity, so the
                            // waiver names the holder as signer and the spouse only inside the
                            // statement.
                            StampaModCertRinunciaConiuge(rptSecondario, Comp, sAnagDati, sDichiarazione, Comp.CODICEFISCALE + ",");
                        }
                        else
                        {
                            // Same template as the holder, with letter RED/C and the spouse's own
                            // income totals.
                            StampaModCertRed(rptSecondario, Comp, "Mod. CERT. RED/C", sAnagDati, aggiuntivo, sDichiarazione);
                        }
                    }
                    else
                    {
                        // SESSO "M" gives "il figlio" and any other value gives "la figlia". The
                        // form letter stays RED/F for both.
                        if (Comp.SESSO == "M")
                        {
                            sDichiarazione = "DICHIARA, sotto la propria responsabilità, che il figlio, " + Comp.COGNOME.Trim() + " " + Comp.NOME.Trim() + ", codice fiscale " + Comp.CODICEFISCALE + ", oltre ai redditi da pensione già presenti nel casellario, ha conseguito i seguenti redditi per l'anno " + Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI;
                        }
                        else
                        {
                            sDichiarazione = "DICHIARA, sotto la propria responsabilità, che la figlia, " + Comp.COGNOME.Trim() + " " + Comp.NOME.Trim() + ", codice fiscale " + Comp.CODICEFISCALE + ", oltre ai redditi da pensione già presenti nel casellario, ha conseguito i seguenti redditi per l'anno " + Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI;
                        }

                        // Same marker rule as for the holder and spouse: "0" gives one asterisk,
                        // anything else two.
                        if (Comp.DOCUMENTATO == "0")
                        {
                            aggiuntivo = "(*)";
                        }
                        else
                        {
                            aggiuntivo = "(**)";
                        }
                        // Fills the member's page from the member's ElencoRedditi, with the holder
                        // as signer.
                        StampaModCertRed(rptSecondario, Comp, "Mod. CERT. RED/F", sAnagDati, aggiuntivo, sDichiarazione);
                    }

                    // Slot and count advance together, so with a holder page the first member
                    // lands at slot 2 and iMaxIndex becomes 3.
                    if (fAggiungiReport)
                    {
                        aReports[iMaxIndex] = rptSecondario;
                        iMaxIndex++;
                    }
                }
            }
            #endregion

            // The counter starts at "1 di N" with N equal to iMaxIndex; for example, summary,
            // holder and two members give "1 di 4". The toolbar buttons keep their designer state
            // until the first navigation click.
            toolStripText.Text = "1 di " + Convert.ToString(iMaxIndex);
            // Only the summary becomes visible; every other viewer keeps the Visible false set
            // when it was created.
            aReports[0].Visible = true;
            iCurrentPage = 0;
        }

        /// <summary>
        /// PrintPage compares its size with m_currentPageIndex to set HasMorePages.
        /// </summary>
        private IList<Stream> m_streams;
        /// <summary>
        /// Zero-based count of pages printed for the current viewer. It is reset to 0 before each
        /// Print call and advanced by PrintPage after each drawn page.
        /// </summary>
        private int m_currentPageIndex;
        /// <summary>
        /// Bytes of the latest render. They come from the "Image" format with EMF output as set in
        /// the DeviceInfo, not from PDF, and st wraps them for PrintPage.
        /// </summary>
        private byte[] pdfContent;
        /// <summary>
        /// Stream over pdfContent that PrintPage loads as a Metafile. It is created before and
        /// closed after each Print call.
        /// </summary>
        private MemoryStream st;
        /// <summary>
        /// Single PrintDocument reused for every viewer. Its PrinterSettings are copied from the
        /// PrintDialog before the loop, so all pages go to the same printer.
        /// </summary>
        PrintDocument printDoc = new PrintDocument();

        /// <summary>
        /// Answers each page request from printDoc. It loads the EMF held in st, stretches it over
        /// the full page bounds, advances the counter and sets HasMorePages from it. Any exception
        /// is swallowed, and HasMorePages then keeps its default of false, so the job ends after
        /// that page.
        /// </summary>
        private void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            try
            {
                Metafile pageImage = new Metafile(st);
                // PageBounds is the whole sheet, not the margin rectangle, so the margins built
                // into the rendered image are the only ones applied.
                ev.Graphics.DrawImage(pageImage, ev.PageBounds);
                m_currentPageIndex++;
                ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Attaches PrintPage and starts the job. PrintDocument.Print raises the page events before
        /// it returns, which lets the caller close st right afterwards.
        /// </summary>
        private void Print()
        {
            printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintPage);
            printDoc.Print();
        }

        /// <summary>
        /// Builds every page when the form first loads, so Dich and the other public fields must be
        /// set before the form is shown.
        /// </summary>
        private void frmStampaDichCompleta_Load(object sender, EventArgs e)
        {
            PreparaReportStampa();
        }


        private void LayoutControl_Layout(object sender, LayoutEventArgs e)
        {

        }

        /// <summary>
        /// Fills rptPrincipale with the rDichCompleta template: matricola, a user line, signer,
        /// summary text, today's date and the domiciliation flag. Parameter names must match those
        /// declared in the embedded RDLC. Any exception, including a name the template does not
        /// declare, is swallowed, and nothing is reported to the user.
        /// </summary>
        private void StampaDichRiepilogo(string sSottoscritto, string sRiepilogo)
        {
            try
            {
                // The resource name combines the assembly's default namespace and folder with the
                // file name, so renaming or moving the RDLC requires the same change here.
                rptPrincipale.LocalReport.ReportEmbeddedResource = "DichiarazioniReddituali.Report.rDichCompleta.rdlc";

                ReportParameter rParamRed7Bis = new ReportParameter("rParamMatricola", oMatricola.MatricolaCompleta);
                ReportParameter rParamUtente;

                // Supplier types "0", "6" and "9" put DENOMINAZIONE after the decoded type, and
                // every other type puts COGNOME and NOME there. Both decode with
                // CODICEUFFICIOFORNITORE.
                if (Program.FORNITORE.TIPOFORNITORE == "0" || Program.FORNITORE.TIPOFORNITORE == "6" || Program.FORNITORE.TIPOFORNITORE == "9")
                {
                    rParamUtente = new ReportParameter("rParamUtente", Tipologiche.DecodificaUtente(Program.FORNITORE.TIPOFORNITORE, Program.FORNITORE.CODICEUFFICIOFORNITORE) + " : " + Program.FORNITORE.DENOMINAZIONE);
                }
                else
                {
                    rParamUtente = new ReportParameter("rParamUtente", Tipologiche.DecodificaUtente(Program.FORNITORE.TIPOFORNITORE, Program.FORNITORE.CODICEUFFICIOFORNITORE) + " : " + Program.FORNITORE.COGNOME + " " + Program.FORNITORE.NOME);
                }

                // The holder identity built in PreparaReportStampa, ending with a comma.
                ReportParameter rParamSottoscritto = new ReportParameter("rParamSottoscritto", sSottoscritto);
                ReportParameter rParamRiepilogo = new ReportParameter("rParamRiepilogo", sRiepilogo);
                // Named rParamData in the template. It holds today's date with two-digit day and
                // month and a four-digit year, separated by slashes.
                ReportParameter rParamAnno = new ReportParameter("rParamData", string.Format("{0:dd/MM/yyyy}", DateTime.Now));
                ReportParameter rParamDomiciliazione = new ReportParameter("rParamDomiciliazione", this.fDomiciliazione.ToString());

                // All six values go in a single SetParameters call made before RefreshReport, so
                // the first render already uses them.
                rptPrincipale.LocalReport.SetParameters(new ReportParameter[] { rParamRed7Bis, rParamUtente, rParamSottoscritto, rParamRiepilogo, rParamAnno, rParamDomiciliazione });


                rptPrincipale.RefreshReport();
                // PrintLayout shows the page as it will print instead of the interactive layout.
                rptPrincipale.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Loads the spouse-waiver template into the given viewer with matricola, signer, a user
        /// line, the statement, the spouse's fiscal code and today's date. Unlike the summary, the
        /// user line decodes with CODICEFORNITORE and always uses DENOMINAZIONE.
        /// </summary>
        private void StampaModCertRinunciaConiuge(Microsoft.Reporting.WinForms.ReportViewer rptViewer, ANAGRAFICASOGGETTI oComp, string sSottoscritto, string dichiara, string codicefiscale)
        {
            try
            {
                rptViewer.LocalReport.ReportEmbeddedResource = "DichiarazioniReddituali.Report.rDichConiugeRinuncia.rdlc";

                ReportParameter rParamRed7Bis = new ReportParameter("rParamMatricola", oMatricola.MatricolaCompleta);
                ReportParameter rParamSottoscritto = new ReportParameter("rParamSottoscritto", sSottoscritto);
                // Uses CODICEFORNITORE, whereas the summary decodes with CODICEUFFICIOFORNITORE
                // and picks between DENOMINAZIONE and the personal name.
                ReportParameter rParamUtente = new ReportParameter("rParamUtente", Tipologiche.DecodificaUtente(Program.FORNITORE.TIPOFORNITORE, Program.FORNITORE.CODICEFORNITORE) + " : " + Program.FORNITORE.DENOMINAZIONE);
                ReportParameter rParamDichiara = new ReportParameter("rParamDichiara", dichiara);
                // Receives the fiscal code with the trailing comma already added by the caller.
                ReportParameter rParamCodiceFiscale = new ReportParameter("rParamCodiceFiscale", codicefiscale);
                ReportParameter rParamAnno = new ReportParameter("rParamData", string.Format("{0:dd/MM/yyyy}", DateTime.Now));


                //Setting the parameters
                rptViewer.LocalReport.SetParameters(new ReportParameter[] { rParamRed7Bis, rParamSottoscritto, rParamUtente, rParamDichiara, rParamCodiceFiscale, rParamAnno });


                // Same order as the summary: parameters, then refresh, then print layout.
                rptViewer.RefreshReport();
                rptViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            }
            catch (Exception ex)
            {
                // The caught message is only stored in a local, so a failed waiver page shows no
                // error.
                string a = ex.Message;
            }
        }

        /// <summary>
        /// Loads rModAut503 into the viewer with parameters par1 to par14. par2 gets ANNOPREVENTIVO
        /// and par3 ANNORICHIESTAREDDITI; the others receive fixed literal text. Nothing from the
        /// declaration or the holder reaches this template.
        /// </summary>
        private void StampaProva(Microsoft.Reporting.WinForms.ReportViewer rptViewer)
        {
            //aggiorno il template
            rptViewer.LocalReport.ReportEmbeddedResource = "DichiarazioniReddituali.Report.rModAut503.rdlc";

            //Parameters
            ReportParameter rParamMatricola = new ReportParameter("par1", "PASSAGGIO");
            // The two configured years are the only values here that come from settings.
            ReportParameter rParamAnno = new ReportParameter("par2", Program.IMPOSTAZIONI.ANNOPREVENTIVO);
            ReportParameter rDichiarazione = new ReportParameter("par3", Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI);
            ReportParameter rAnno = new ReportParameter("par4", "PASSAGGIO3");
            ReportParameter rParamRed7Bis = new ReportParameter("par5", "PASSAGGIO4");
            ReportParameter rParam501 = new ReportParameter("par6", "PASSAGGIO5");
            ReportParameter rParam502 = new ReportParameter("par7", "PASSAGGIO6");
            ReportParameter rParamSottoscritto = new ReportParameter("par8", "PASSAGGIO7");
            ReportParameter rParamUtente = new ReportParameter("par9", "PASSAGGIO8");
            ReportParameter rParamDichiara = new ReportParameter("par10", "PASSAGGIO9");
            ReportParameter rParamCodiceFiscale = new ReportParameter("par11", "PASSAGGIO11");
            ReportParameter rParamAnno2 = new ReportParameter("par12", "PASSAGGIO12");
            ReportParameter rParamAnno3 = new ReportParameter("par13", "PASSAGGIO12");
            ReportParameter rParamAnnoOptional = new ReportParameter("par14", "PASSAGGIO14");

            //Setting the parameters
            try
            {
                // Here the display mode is set before the parameters, the reverse of the other
                // methods.
                rptViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                rptViewer.LocalReport.SetParameters(new ReportParameter[] { rParamMatricola, rParamAnno, rDichiarazione, rAnno, rParam501, rParam502, rParamSottoscritto, rParamUtente, rParamDichiara, rParamCodiceFiscale, rParamAnno2, rParamAnno3, rParamAnnoOptional });
                rptViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                // Shows the inner exception's message when there is one, otherwise the outer
                // message, in an exclamation box titled "Attenzione".
                MessageBox.Show(ex.InnerException != null ? ex.InnerException.Message : ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds the rModTitPeriodi page for one person from income types A2, A3 and A4, each with
        /// up to six period rows read from IMPORTIRED. Each row becomes a period text and a
        /// formatted amount. Missing rows and missing types become empty strings, so every
        /// parameter still receives a value. Only SetParameters and the refresh are inside the try,
        /// so an exception while reading the incomes reaches the caller.
        /// </summary>
        private void StampaMod501AutAnnoCampagna(Microsoft.Reporting.WinForms.ReportViewer rptViewer, ANAGRAFICASOGGETTI oComp, string LetteraModello, string sSottoscritto, string sDichiarazione)
        {
            rptViewer.LocalReport.ReportEmbeddedResource = "DichiarazioniReddituali.Report.rModTitPeriodi.rdlc";

            // Takes the matricola from Dich.MATRICOLA, not from oMatricola as the CERT RED and
            // summary pages do.
            ReportParameter rParamMatricola = new ReportParameter("rParamMatricola", Dich.MATRICOLA.MatricolaCompleta);
            ReportParameter rParamLetteraModello = new ReportParameter("rParamLetteraModello", LetteraModello);
            ReportParameter rParamSottoscritto = new ReportParameter("rParamSottoscritto", sSottoscritto);
            ReportParameter rDichiarazione = new ReportParameter("rDichiarazione", sDichiarazione);

            // A null result sends control to the branch that fills all twelve A2 parameters with
            // empty text.
            TIPOREDDITO A2 = oComp.FindReddito("A2");

            ReportParameter rParamPeriodo1A2 = null;
            ReportParameter rParamImporto1A2 = null;
            ReportParameter rParamPeriodo2A2 = null;
            ReportParameter rParamImporto2A2 = null;
            ReportParameter rParamPeriodo3A2 = null;
            ReportParameter rParamImporto3A2 = null;
            ReportParameter rParamPeriodo4A2 = null;
            ReportParameter rParamImporto4A2 = null;
            ReportParameter rParamPeriodo5A2 = null;
            ReportParameter rParamImporto5A2 = null;
            ReportParameter rParamPeriodo6A2 = null;
            ReportParameter rParamImporto6A2 = null;

            if (A2 != null)
            {
                string sPeriodo = string.Empty;

                // Indices 0 to 5 are read directly, so IMPORTIRED must hold at least six entries.
                // Only row 0 checks NOREDDITO; the other rows print a period whenever they are
                // present.
                if ((A2.IMPORTIRED[0] != null))
                {
                    if (A2.IMPORTIRED[0].NOREDDITO == "S")
                    {
                        // NOREDDITO "S" prints the no-income sentence in the period field and
                        // leaves the amount empty.
                        sPeriodo = "Non ha redditi da dichiarare.";
                        rParamPeriodo1A2 = new ReportParameter("rParamPeriodo1A2", sPeriodo);
                        rParamImporto1A2 = new ReportParameter("rParamImporto1A2", "");
                    }
                    else
                    {
                        // Months are left-padded to two digits, so MESEINIZIO "3" and MESEFINE
                        // "12" give "dal mese 03 al mese 12". A numeric amount uses the current
                        // culture's n format; for example, 1234.5 becomes "1.234,50" under Italian
                        // settings.
                        sPeriodo = "dal mese " + A2.IMPORTIRED[0].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[0].MESEFINE.PadLeft(2, '0');
                        rParamPeriodo1A2 = new ReportParameter("rParamPeriodo1A2", sPeriodo);
                        rParamImporto1A2 = new ReportParameter("rParamImporto1A2", string.Format("{0:n}", A2.IMPORTIRED[0].IMPORTO));
                    }
                }
                else
                {
                    // A missing row 0 still produces both parameters, with empty text, because the
                    // final array names every one of them.
                    rParamPeriodo1A2 = new ReportParameter("rParamPeriodo1A2", "");
                    rParamImporto1A2 = new ReportParameter("rParamImporto1A2", "");
                }

                // Rows 1 to 5 have no NOREDDITO check: any entry present prints its months and
                // amount.
                if ((A2.IMPORTIRED[1] != null))
                {
                    sPeriodo = "dal mese " + A2.IMPORTIRED[1].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[1].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo2A2 = new ReportParameter("rParamPeriodo2A2", sPeriodo);
                    rParamImporto2A2 = new ReportParameter("rParamImporto2A2", string.Format("{0:n}", A2.IMPORTIRED[1].IMPORTO));
                }
                else
                {
                    rParamPeriodo2A2 = new ReportParameter("rParamPeriodo2A2", "");
                    rParamImporto2A2 = new ReportParameter("rParamImporto2A2", "");
                }

                if ((A2.IMPORTIRED[2] != null))
                {
                    sPeriodo = "dal mese " + A2.IMPORTIRED[2].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[2].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo3A2 = new ReportParameter("rParamPeriodo3A2", sPeriodo);
                    rParamImporto3A2 = new ReportParameter("rParamImporto3A2", string.Format("{0:n}", A2.IMPORTIRED[2].IMPORTO));
                }
                else
                {
                    rParamPeriodo3A2 = new ReportParameter("rParamPeriodo3A2", "");
                    rParamImporto3A2 = new ReportParameter("rParamImporto3A2", "");
                }

                if ((A2.IMPORTIRED[3] != null))
                {
                    sPeriodo = "dal mese " + A2.IMPORTIRED[3].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[3].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo4A2 = new ReportParameter("rParamPeriodo4A2", sPeriodo);
                    rParamImporto4A2 = new ReportParameter("rParamImporto4A2", string.Format("{0:n}", A2.IMPORTIRED[3].IMPORTO));
                }
                else
                {
                    rParamPeriodo4A2 = new ReportParameter("rParamPeriodo4A2", "");
                    rParamImporto4A2 = new ReportParameter("rParamImporto4A2", "");
                }

                if ((A2.IMPORTIRED[4] != null))
                {
                    sPeriodo = "dal mese " + A2.IMPORTIRED[4].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[4].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo5A2 = new ReportParameter("rParamPeriodo5A2", sPeriodo);
                    rParamImporto5A2 = new ReportParameter("rParamImporto5A2", string.Format("{0:n}", A2.IMPORTIRED[4].IMPORTO));
                }
                else
                {
                    rParamPeriodo5A2 = new ReportParameter("rParamPeriodo5A2", "");
                    rParamImporto5A2 = new ReportParameter("rParamImporto5A2", "");
                }

                if ((A2.IMPORTIRED[5] != null))
                {
                    sPeriodo = "dal mese " + A2.IMPORTIRED[5].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[5].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo6A2 = new ReportParameter("rParamPeriodo6A2", sPeriodo);
                    rParamImporto6A2 = new ReportParameter("rParamImporto6A2", string.Format("{0:n}", A2.IMPORTIRED[5].IMPORTO));
                }
                else
                {
                    rParamPeriodo6A2 = new ReportParameter("rParamPeriodo6A2", "");
                    rParamImporto6A2 = new ReportParameter("rParamImporto6A2", "");
                }
            }
            else
            {
                // No A2 entry: all twelve A2 parameters, six periods and six amounts, are set to
                // empty strings.
                rParamPeriodo1A2 = new ReportParameter("rParamPeriodo1A2", "");
                rParamImporto1A2 = new ReportParameter("rParamImporto1A2", "");
                rParamPeriodo2A2 = new ReportParameter("rParamPeriodo2A2", "");
                rParamImporto2A2 = new ReportParameter("rParamImporto2A2", "");
                rParamPeriodo3A2 = new ReportParameter("rParamPeriodo3A2", "");
                rParamImporto3A2 = new ReportParameter("rParamImporto3A2", "");
                rParamPeriodo4A2 = new ReportParameter("rParamPeriodo4A2", "");
                rParamImporto4A2 = new ReportParameter("rParamImporto4A2", "");
                rParamPeriodo5A2 = new ReportParameter("rParamPeriodo5A2", "");
                rParamImporto5A2 = new ReportParameter("rParamImporto5A2", "");
                rParamPeriodo6A2 = new ReportParameter("rParamPeriodo6A2", "");
                rParamImporto6A2 = new ReportParameter("rParamImporto6A2", "");
            }

            // Year label for the A3 block; A4 gets its own below. Both come from
            // ANNORICHIESTAREDDITI, and A2 has no year parameter on this template.
            ReportParameter rParamAnnoA3 = new ReportParameter("rParamAnnoA3", Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI);

            // The A3 block repeats the A2 rules under its own parameter names: row 0 may carry the
            // no-income sentence, and rows 1 to 5 print when present.
            TIPOREDDITO A3 = oComp.FindReddito("A3");

            ReportParameter rParamPeriodo1A3 = null;
            ReportParameter rParamImporto1A3 = null;
            ReportParameter rParamPeriodo2A3 = null;
            ReportParameter rParamImporto2A3 = null;
            ReportParameter rParamPeriodo3A3 = null;
            ReportParameter rParamImporto3A3 = null;
            ReportParameter rParamPeriodo4A3 = null;
            ReportParameter rParamImporto4A3 = null;
            ReportParameter rParamPeriodo5A3 = null;
            ReportParameter rParamImporto5A3 = null;
            ReportParameter rParamPeriodo6A3 = null;
            ReportParameter rParamImporto6A3 = null;

            // Same six-row handling as A2, with sPeriodo3 reused for each row.
            if ((A3 != null))
            {
                string sPeriodo3 = string.Empty;

                if ((A3.IMPORTIRED[0] != null))
                {
                    if (A3.IMPORTIRED[0].NOREDDITO == "S")
                    {
                        sPeriodo3 = "Non ha redditi da dichiarare.";
                        rParamPeriodo1A3 = new ReportParameter("rParamPeriodo1A3", sPeriodo3);
                        rParamImporto1A3 = new ReportParameter("rParamImporto1A3", "");
                    }
                    else
                    {
                        sPeriodo3 = "dal mese " + A3.IMPORTIRED[0].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[0].MESEFINE.PadLeft(2, '0');
                        rParamPeriodo1A3 = new ReportParameter("rParamPeriodo1A3", sPeriodo3);
                        rParamImporto1A3 = new ReportParameter("rParamImporto1A3", string.Format("{0:n}", A3.IMPORTIRED[0].IMPORTO));
                    }
                }
                else
                {
                    rParamPeriodo1A3 = new ReportParameter("rParamPeriodo1A3", "");
                    rParamImporto1A3 = new ReportParameter("rParamImporto1A3", "");
                }

                if ((A3.IMPORTIRED[1] != null))
                {
                    sPeriodo3 = "dal mese " + A3.IMPORTIRED[1].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[1].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo2A3 = new ReportParameter("rParamPeriodo2A3", sPeriodo3);
                    rParamImporto2A3 = new ReportParameter("rParamImporto2A3", string.Format("{0:n}", A3.IMPORTIRED[1].IMPORTO));
                }
                else
                {
                    rParamPeriodo2A3 = new ReportParameter("rParamPeriodo2A3", "");
                    rParamImporto2A3 = new ReportParameter("rParamImporto2A3", "");
                }

                if ((A3.IMPORTIRED[2] != null))
                {
                    sPeriodo3 = "dal mese " + A3.IMPORTIRED[2].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[2].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo3A3 = new ReportParameter("rParamPeriodo3A3", sPeriodo3);
                    rParamImporto3A3 = new ReportParameter("rParamImporto3A3", string.Format("{0:n}", A3.IMPORTIRED[2].IMPORTO));
                }
                else
                {
                    rParamPeriodo3A3 = new ReportParameter("rParamPeriodo3A3", "");
                    rParamImporto3A3 = new ReportParameter("rParamImporto3A3", "");
                }

                if ((A3.IMPORTIRED[3] != null))
                {
                    sPeriodo3 = "dal mese " + A3.IMPORTIRED[3].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[3].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo4A3 = new ReportParameter("rParamPeriodo4A3", sPeriodo3);
                    rParamImporto4A3 = new ReportParameter("rParamImporto4A3", string.Format("{0:n}", A3.IMPORTIRED[3].IMPORTO));
                }
                else
                {
                    rParamPeriodo4A3 = new ReportParameter("rParamPeriodo4A3", "");
                    rParamImporto4A3 = new ReportParameter("rParamImporto4A3", "");
                }

                if ((A3.IMPORTIRED[4] != null))
                {
                    sPeriodo3 = "dal mese " + A3.IMPORTIRED[4].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[4].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo5A3 = new ReportParameter("rParamPeriodo5A3", sPeriodo3);
                    rParamImporto5A3 = new ReportParameter("rParamImporto5A3", string.Format("{0:n}", A3.IMPORTIRED[4].IMPORTO));
                }
                else
                {
                    rParamPeriodo5A3 = new ReportParameter("rParamPeriodo5A3", "");
                    rParamImporto5A3 = new ReportParameter("rParamImporto5A3", "");
                }

                if ((A3.IMPORTIRED[5] != null))
                {
                    sPeriodo3 = "dal mese " + A3.IMPORTIRED[5].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[5].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo6A3 = new ReportParameter("rParamPeriodo6A3", sPeriodo3);
                    rParamImporto6A3 = new ReportParameter("rParamImporto6A3", string.Format("{0:n}", A3.IMPORTIRED[5].IMPORTO));
                }
                else
                {
                    rParamPeriodo6A3 = new ReportParameter("rParamPeriodo6A3", "");
                    rParamImporto6A3 = new ReportParameter("rParamImporto6A3", "");
                }
            }
            else
            {
                // No A3 entry: all twelve A3 parameters get empty text.
                rParamPeriodo1A3 = new ReportParameter("rParamPeriodo1A3", "");
                rParamImporto1A3 = new ReportParameter("rParamImporto1A3", "");
                rParamPeriodo2A3 = new ReportParameter("rParamPeriodo2A3", "");
                rParamImporto2A3 = new ReportParameter("rParamImporto2A3", "");
                rParamPeriodo3A3 = new ReportParameter("rParamPeriodo3A3", "");
                rParamImporto3A3 = new ReportParameter("rParamImporto3A3", "");
                rParamPeriodo4A3 = new ReportParameter("rParamPeriodo4A3", "");
                rParamImporto4A3 = new ReportParameter("rParamImporto4A3", "");
                rParamPeriodo5A3 = new ReportParameter("rParamPeriodo5A3", "");
                rParamImporto5A3 = new ReportParameter("rParamImporto5A3", "");
                rParamPeriodo6A3 = new ReportParameter("rParamPeriodo6A3", "");
                rParamImporto6A3 = new ReportParameter("rParamImporto6A3", "");
            }

            // A4 year label, again ANNORICHIESTAREDDITI.
            ReportParameter rParamAnnoA4 = new ReportParameter("rParamAnnoA4", Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI);

            // The A4 block follows the same rules as A2 and A3.
            TIPOREDDITO A4 = oComp.FindReddito("A4");

            ReportParameter rParamPeriodo1A4 = null;
            ReportParameter rParamImporto1A4 = null;
            ReportParameter rParamPeriodo2A4 = null;
            ReportParameter rParamImporto2A4 = null;
            ReportParameter rParamPeriodo3A4 = null;
            ReportParameter rParamImporto3A4 = null;
            ReportParameter rParamPeriodo4A4 = null;
            ReportParameter rParamImporto4A4 = null;
            ReportParameter rParamPeriodo5A4 = null;
            ReportParameter rParamImporto5A4 = null;
            ReportParameter rParamPeriodo6A4 = null;
            ReportParameter rParamImporto6A4 = null;

            if ((A4 != null))
            {
                string sPeriodo4 = string.Empty;

                if ((A4.IMPORTIRED[0] != null))
                {
                    if (A4.IMPORTIRED[0].NOREDDITO == "S")
                    {
                        sPeriodo4 = "Non ha redditi da dichiarare.";
                        rParamPeriodo1A4 = new ReportParameter("rParamPeriodo1A4", sPeriodo4);
                        rParamImporto1A4 = new ReportParameter("rParamImporto1A4", "");
                    }
                    else
                    {
                        sPeriodo4 = "dal mese " + A4.IMPORTIRED[0].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[0].MESEFINE.PadLeft(2, '0');
                        rParamPeriodo1A4 = new ReportParameter("rParamPeriodo1A4", sPeriodo4);
                        rParamImporto1A4 = new ReportParameter("rParamImporto1A4", string.Format("{0:n}", A4.IMPORTIRED[0].IMPORTO));
                    }
                }
                else
                {
                    rParamPeriodo1A4 = new ReportParameter("rParamPeriodo1A4", "");
                    rParamImporto1A4 = new ReportParameter("rParamImporto1A4", "");
                }

                if ((A4.IMPORTIRED[1] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIRED[1].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[1].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo2A4 = new ReportParameter("rParamPeriodo2A4", sPeriodo4);
                    rParamImporto2A4 = new ReportParameter("rParamImporto2A4", string.Format("{0:n}", A4.IMPORTIRED[1].IMPORTO));
                }
                else
                {
                    rParamPeriodo2A4 = new ReportParameter("rParamPeriodo2A4", "");
                    rParamImporto2A4 = new ReportParameter("rParamImporto2A4", "");
                }

                if ((A4.IMPORTIRED[2] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIRED[2].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[2].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo3A4 = new ReportParameter("rParamPeriodo3A4", sPeriodo4);
                    rParamImporto3A4 = new ReportParameter("rParamImporto3A4", string.Format("{0:n}", A4.IMPORTIRED[2].IMPORTO));
                }
                else
                {
                    rParamPeriodo3A4 = new ReportParameter("rParamPeriodo3A4", "");
                    rParamImporto3A4 = new ReportParameter("rParamImporto3A4", "");
                }

                if ((A4.IMPORTIRED[3] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIRED[3].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[3].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo4A4 = new ReportParameter("rParamPeriodo4A4", sPeriodo4);
                    rParamImporto4A4 = new ReportParameter("rParamImporto4A4", string.Format("{0:n}", A4.IMPORTIRED[3].IMPORTO));
                }
                else
                {
                    rParamPeriodo4A4 = new ReportParameter("rParamPeriodo4A4", "");
                    rParamImporto4A4 = new ReportParameter("rParamImporto4A4", "");
                }

                if ((A4.IMPORTIRED[4] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIRED[4].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[4].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo5A4 = new ReportParameter("rParamPeriodo5A4", sPeriodo4);
                    rParamImporto5A4 = new ReportParameter("rParamImporto5A4", string.Format("{0:n}", A4.IMPORTIRED[4].IMPORTO));
                }
                else
                {
                    rParamPeriodo5A4 = new ReportParameter("rParamPeriodo5A4", "");
                    rParamImporto5A4 = new ReportParameter("rParamImporto5A4", "");
                }

                if ((A4.IMPORTIRED[5] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIRED[5].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[5].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo6A4 = new ReportParameter("rParamPeriodo6A4", sPeriodo4);
                    rParamImporto6A4 = new ReportParameter("rParamImporto6A4", string.Format("{0:n}", A4.IMPORTIRED[5].IMPORTO));
                }
                else
                {
                    rParamPeriodo6A4 = new ReportParameter("rParamPeriodo6A4", "");
                    rParamImporto6A4 = new ReportParameter("rParamImporto6A4", "");
                }
            }
            else
            {
                // No A4 entry: all twelve A4 parameters get empty text.
                rParamPeriodo1A4 = new ReportParameter("rParamPeriodo1A4", "");
                rParamImporto1A4 = new ReportParameter("rParamImporto1A4", "");
                rParamPeriodo2A4 = new ReportParameter("rParamPeriodo2A4", "");
                rParamImporto2A4 = new ReportParameter("rParamImporto2A4", "");
                rParamPeriodo3A4 = new ReportParameter("rParamPeriodo3A4", "");
                rParamImporto3A4 = new ReportParameter("rParamImporto3A4", "");
                rParamPeriodo4A4 = new ReportParameter("rParamPeriodo4A4", "");
                rParamImporto4A4 = new ReportParameter("rParamImporto4A4", "");
                rParamPeriodo5A4 = new ReportParameter("rParamPeriodo5A4", "");
                rParamImporto5A4 = new ReportParameter("rParamImporto5A4", "");
                rParamPeriodo6A4 = new ReportParameter("rParamPeriodo6A4", "");
                rParamImporto6A4 = new ReportParameter("rParamImporto6A4", "");
            }

            // Printing date under the name rParamData, in dd/MM/yyyy form.
            ReportParameter rParamAnno = new ReportParameter("rParamData", string.Format("{0:dd/MM/yyyy}", DateTime.Now));

            //Setting the parameters
            try
            {
                rptViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                // Every parameter goes in one call, matched by name, so a name the template does
                // not declare makes the whole call fail. The message box then shows the inner
                // exception when there is one.
                rptViewer.LocalReport.SetParameters(new ReportParameter[] { rParamMatricola, rParamLetteraModello, rParamSottoscritto, rDichiarazione, rParamPeriodo1A2, rParamImporto1A2, rParamPeriodo2A2, rParamImporto2A2, rParamPeriodo3A2, rParamImporto3A2, rParamPeriodo4A2, rParamImporto4A2, rParamPeriodo5A2, rParamImporto5A2, rParamPeriodo6A2, rParamImporto6A2, rParamPeriodo1A3, rParamImporto1A3, rParamPeriodo2A3, rParamImporto2A3, rParamPeriodo3A3, rParamImporto3A3, rParamPeriodo4A3, rParamImporto4A3, rParamPeriodo5A3, rParamImporto5A3, rParamPeriodo6A3, rParamImporto6A3, rParamPeriodo1A4, rParamImporto1A4, rParamPeriodo2A4, rParamImporto2A4, rParamPeriodo3A4, rParamImporto3A4, rParamPeriodo4A4, rParamImporto4A4, rParamPeriodo5A4, rParamImporto5A4, rParamPeriodo6A4, rParamImporto6A4, rParamAnnoA3, rParamAnnoA4, rParamAnno });
                rptViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.InnerException != null ? ex.InnerException.Message : ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// Fills the holder page with the rModTitPeriodiAnni template. It takes the same A2, A3 and
        /// A4 rows as the single-year form from IMPORTIRED, plus a second set of six rows per type
        /// from IMPORTIPREVENTIVO, named with the Pre suffix. Year labels come from
        /// ANNORICHIESTAREDDITI for the first set and ANNOPREVENTIVO for the second. Only
        /// SetParameters is guarded, so RefreshReport and the display mode run even after a
        /// parameter error.
        /// </summary>
        private void StampaMod501AutAnnoPreventivo(Microsoft.Reporting.WinForms.ReportViewer rptViewer, ANAGRAFICASOGGETTI oComp, string LetteraModello, string sSottoscritto, string sDichiarazione)
        {
            rptViewer.LocalReport.ReportEmbeddedResource = "DichiarazioniReddituali.Report.rModTitPeriodiAnni.rdlc";

            ReportParameter rParamMatricola = new ReportParameter("rParamMatricola", Dich.MATRICOLA.MatricolaCompleta);
            ReportParameter rParamLetteraModello = new ReportParameter("rParamLetteraModello", LetteraModello);
            ReportParameter rParamSottoscritto = new ReportParameter("rParamSottoscritto", sSottoscritto);
            ReportParameter rDichiarazione = new ReportParameter("rDichiarazione", sDichiarazione);
            // Carries ANNORICHIESTAREDDITI, the year of the first set, under the template name
            // rParamProva.
            ReportParameter rParamProva = new ReportParameter("rParamProva", Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI);
            // Year of the A2 second set, sent under the name rParamAnnoA2Pre.
            ReportParameter rParamAnnoA2Preventivo = new ReportParameter("rParamAnnoA2Pre", Program.IMPOSTAZIONI.ANNOPREVENTIVO);

            // Both sets for A2 come from this one lookup, so a missing A2 entry empties both.
            TIPOREDDITO A2 = oComp.FindReddito("A2");

            ReportParameter rParamPeriodo1A2 = null;
            ReportParameter rParamImporto1A2 = null;
            ReportParameter rParamPeriodo2A2 = null;
            ReportParameter rParamImporto2A2 = null;
            ReportParameter rParamPeriodo3A2 = null;
            ReportParameter rParamImporto3A2 = null;
            ReportParameter rParamPeriodo4A2 = null;
            ReportParameter rParamImporto4A2 = null;
            ReportParameter rParamPeriodo5A2 = null;
            ReportParameter rParamImporto5A2 = null;
            ReportParameter rParamPeriodo6A2 = null;
            ReportParameter rParamImporto6A2 = null;

            ReportParameter rParamPeriodo1A2Pre = null;
            ReportParameter rParamImporto1A2Pre = null;
            ReportParameter rParamPeriodo2A2Pre = null;
            ReportParameter rParamImporto2A2Pre = null;
            ReportParameter rParamPeriodo3A2Pre = null;
            ReportParameter rParamImporto3A2Pre = null;
            ReportParameter rParamPeriodo4A2Pre = null;
            ReportParameter rParamImporto4A2Pre = null;
            ReportParameter rParamPeriodo5A2Pre = null;
            ReportParameter rParamImporto5A2Pre = null;
            ReportParameter rParamPeriodo6A2Pre = null;
            ReportParameter rParamImporto6A2Pre = null;


            // With an A2 entry, both sets are filled row by row. Without one, all twenty-four A2
            // parameters, twelve per set, get empty text.
            if (A2 != null)
            {
                string sPeriodoPre = string.Empty;
                string sPeriodo = string.Empty;

                // In each set only row 0 can carry the NOREDDITO "S" sentence, and rows 1 to 5
                // print whenever present. IMPORTIRED must hold at least six entries.
                if ((A2.IMPORTIRED[0] != null))
                {
                    if (A2.IMPORTIRED[0].NOREDDITO == "S")
                    {
                        sPeriodo = "Non ha redditi da dichiarare.";
                        rParamPeriodo1A2 = new ReportParameter("rParamPeriodo1A2", sPeriodo);
                        rParamImporto1A2 = new ReportParameter("rParamImporto1A2", "");
                    }
                    else
                    {
                        // With MESEINIZIO "1" and MESEFINE "6" this gives "dal mese 01 al mese
                        // 06".
                        sPeriodo = "dal mese " + A2.IMPORTIRED[0].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[0].MESEFINE.PadLeft(2, '0');
                        rParamPeriodo1A2 = new ReportParameter("rParamPeriodo1A2", sPeriodo);
                        rParamImporto1A2 = new ReportParameter("rParamImporto1A2", string.Format("{0:n}", A2.IMPORTIRED[0].IMPORTO));
                    }
                }
                else
                {
                    rParamPeriodo1A2 = new ReportParameter("rParamPeriodo1A2", "");
                    rParamImporto1A2 = new ReportParameter("rParamImporto1A2", "");
                }

                if ((A2.IMPORTIRED[1] != null))
                {
                    sPeriodo = "dal mese " + A2.IMPORTIRED[1].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[1].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo2A2 = new ReportParameter("rParamPeriodo2A2", sPeriodo);
                    rParamImporto2A2 = new ReportParameter("rParamImporto2A2", string.Format("{0:n}", A2.IMPORTIRED[1].IMPORTO));
                }
                else
                {
                    rParamPeriodo2A2 = new ReportParameter("rParamPeriodo2A2", "");
                    rParamImporto2A2 = new ReportParameter("rParamImporto2A2", "");
                }

                if ((A2.IMPORTIRED[2] != null))
                {
                    sPeriodo = "dal mese " + A2.IMPORTIRED[2].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[2].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo3A2 = new ReportParameter("rParamPeriodo3A2", sPeriodo);
                    rParamImporto3A2 = new ReportParameter("rParamImporto3A2", string.Format("{0:n}", A2.IMPORTIRED[2].IMPORTO));
                }
                else
                {
                    rParamPeriodo3A2 = new ReportParameter("rParamPeriodo3A2", "");
                    rParamImporto3A2 = new ReportParameter("rParamImporto3A2", "");
                }

                if ((A2.IMPORTIRED[3] != null))
                {
                    sPeriodo = "dal mese " + A2.IMPORTIRED[3].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[3].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo4A2 = new ReportParameter("rParamPeriodo4A2", sPeriodo);
                    rParamImporto4A2 = new ReportParameter("rParamImporto4A2", string.Format("{0:n}", A2.IMPORTIRED[3].IMPORTO));
                }
                else
                {
                    rParamPeriodo4A2 = new ReportParameter("rParamPeriodo4A2", "");
                    rParamImporto4A2 = new ReportParameter("rParamImporto4A2", "");
                }

                if ((A2.IMPORTIRED[4] != null))
                {
                    sPeriodo = "dal mese " + A2.IMPORTIRED[4].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[4].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo5A2 = new ReportParameter("rParamPeriodo5A2", sPeriodo);
                    rParamImporto5A2 = new ReportParameter("rParamImporto5A2", string.Format("{0:n}", A2.IMPORTIRED[4].IMPORTO));
                }
                else
                {
                    rParamPeriodo5A2 = new ReportParameter("rParamPeriodo5A2", "");
                    rParamImporto5A2 = new ReportParameter("rParamImporto5A2", "");
                }

                if ((A2.IMPORTIRED[5] != null))
                {
                    sPeriodo = "dal mese " + A2.IMPORTIRED[5].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIRED[5].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo6A2 = new ReportParameter("rParamPeriodo6A2", sPeriodo);
                    rParamImporto6A2 = new ReportParameter("rParamImporto6A2", string.Format("{0:n}", A2.IMPORTIRED[5].IMPORTO));
                }
                else
                {
                    rParamPeriodo6A2 = new ReportParameter("rParamPeriodo6A2", "");
                    rParamImporto6A2 = new ReportParameter("rParamImporto6A2", "");
                }

                // The second set is read from IMPORTIPREVENTIVO with the same rules and also needs
                // at least six entries.
                if ((A2.IMPORTIPREVENTIVO[0] != null))
                {
                    // NOREDDITO "S" on the first Pre row prints the no-income sentence with an
                    // empty amount, independently of the first set.
                    if (A2.IMPORTIPREVENTIVO[0].NOREDDITO == "S")
                    {
                        sPeriodoPre = "Non ha redditi da dichiarare.";
                        rParamPeriodo1A2Pre = new ReportParameter("rParamPeriodo1A2Pre", sPeriodoPre);
                        rParamImporto1A2Pre = new ReportParameter("rParamImporto1A2Pre", "");
                    }
                    else
                    {
                        // Uses its own sPeriodoPre so the first and second sets are built
                        // separately.
                        sPeriodoPre = "dal mese " + A2.IMPORTIPREVENTIVO[0].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIPREVENTIVO[0].MESEFINE.PadLeft(2, '0');
                        rParamPeriodo1A2Pre = new ReportParameter("rParamPeriodo1A2Pre", sPeriodoPre);
                        rParamImporto1A2Pre = new ReportParameter("rParamImporto1A2Pre", string.Format("{0:n}", A2.IMPORTIPREVENTIVO[0].IMPORTO));
                    }
                }
                else
                {
                    rParamPeriodo1A2Pre = new ReportParameter("rParamPeriodo1A2Pre", "");
                    rParamImporto1A2Pre = new ReportParameter("rParamImporto1A2Pre", "");
                }

                if ((A2.IMPORTIPREVENTIVO[1] != null))
                {
                    sPeriodoPre = "dal mese " + A2.IMPORTIPREVENTIVO[1].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIPREVENTIVO[1].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo2A2Pre = new ReportParameter("rParamPeriodo2A2Pre", sPeriodoPre);
                    rParamImporto2A2Pre = new ReportParameter("rParamImporto2A2Pre", string.Format("{0:n}", A2.IMPORTIPREVENTIVO[1].IMPORTO));
                }
                else
                {
                    rParamPeriodo2A2Pre = new ReportParameter("rParamPeriodo2A2Pre", "");
                    rParamImporto2A2Pre = new ReportParameter("rParamImporto2A2Pre", "");
                }

                if ((A2.IMPORTIPREVENTIVO[2] != null))
                {
                    sPeriodoPre = "dal mese " + A2.IMPORTIPREVENTIVO[2].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIPREVENTIVO[2].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo3A2Pre = new ReportParameter("rParamPeriodo3A2Pre", sPeriodoPre);
                    rParamImporto3A2Pre = new ReportParameter("rParamImporto3A2Pre", string.Format("{0:n}", A2.IMPORTIPREVENTIVO[2].IMPORTO));
                }
                else
                {
                    rParamPeriodo3A2Pre = new ReportParameter("rParamPeriodo3A2Pre", "");
                    rParamImporto3A2Pre = new ReportParameter("rParamImporto3A2Pre", "");
                }

                if ((A2.IMPORTIPREVENTIVO[3] != null))
                {
                    sPeriodoPre = "dal mese " + A2.IMPORTIPREVENTIVO[3].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIPREVENTIVO[3].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo4A2Pre = new ReportParameter("rParamPeriodo4A2Pre", sPeriodoPre);
                    rParamImporto4A2Pre = new ReportParameter("rParamImporto4A2Pre", string.Format("{0:n}", A2.IMPORTIPREVENTIVO[3].IMPORTO));
                }
                else
                {
                    rParamPeriodo4A2Pre = new ReportParameter("rParamPeriodo4A2Pre", "");
                    rParamImporto4A2Pre = new ReportParameter("rParamImporto4A2Pre", "");
                }

                if ((A2.IMPORTIPREVENTIVO[4] != null))
                {
                    sPeriodoPre = "dal mese " + A2.IMPORTIPREVENTIVO[4].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIPREVENTIVO[4].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo5A2Pre = new ReportParameter("rParamPeriodo5A2Pre", sPeriodoPre);
                    rParamImporto5A2Pre = new ReportParameter("rParamImporto5A2Pre", string.Format("{0:n}", A2.IMPORTIPREVENTIVO[4].IMPORTO));
                }
                else
                {
                    rParamPeriodo5A2Pre = new ReportParameter("rParamPeriodo5A2Pre", "");
                    rParamImporto5A2Pre = new ReportParameter("rParamImporto5A2Pre", "");
                }

                if ((A2.IMPORTIPREVENTIVO[5] != null))
                {
                    sPeriodoPre = "dal mese " + A2.IMPORTIPREVENTIVO[5].MESEINIZIO.PadLeft(2, '0') + " al mese " + A2.IMPORTIPREVENTIVO[5].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo6A2Pre = new ReportParameter("rParamPeriodo6A2Pre", sPeriodoPre);
                    rParamImporto6A2Pre = new ReportParameter("rParamImporto6A2Pre", string.Format("{0:n}", A2.IMPORTIPREVENTIVO[5].IMPORTO));
                }
                else
                {
                    rParamPeriodo6A2Pre = new ReportParameter("rParamPeriodo6A2Pre", "");
                    rParamImporto6A2Pre = new ReportParameter("rParamImporto6A2Pre", "");
                }
            }
            else
            {
                // No A2 entry: every parameter of both sets is still created with empty text, so
                // the template receives the full list.
                rParamPeriodo1A2 = new ReportParameter("rParamPeriodo1A2", "");
                rParamImporto1A2 = new ReportParameter("rParamImporto1A2", "");
                rParamPeriodo2A2 = new ReportParameter("rParamPeriodo2A2", "");
                rParamImporto2A2 = new ReportParameter("rParamImporto2A2", "");
                rParamPeriodo3A2 = new ReportParameter("rParamPeriodo3A2", "");
                rParamImporto3A2 = new ReportParameter("rParamImporto3A2", "");
                rParamPeriodo4A2 = new ReportParameter("rParamPeriodo4A2", "");
                rParamImporto4A2 = new ReportParameter("rParamImporto4A2", "");
                rParamPeriodo5A2 = new ReportParameter("rParamPeriodo5A2", "");
                rParamImporto5A2 = new ReportParameter("rParamImporto5A2", "");
                rParamPeriodo6A2 = new ReportParameter("rParamPeriodo6A2", "");
                rParamImporto6A2 = new ReportParameter("rParamImporto6A2", "");

                rParamPeriodo1A2Pre = new ReportParameter("rParamPeriodo1A2Pre", "");
                rParamImporto1A2Pre = new ReportParameter("rParamImporto1A2Pre", "");
                rParamPeriodo2A2Pre = new ReportParameter("rParamPeriodo2A2Pre", "");
                rParamImporto2A2Pre = new ReportParameter("rParamImporto2A2Pre", "");
                rParamPeriodo3A2Pre = new ReportParameter("rParamPeriodo3A2Pre", "");
                rParamImporto3A2Pre = new ReportParameter("rParamImporto3A2Pre", "");
                rParamPeriodo4A2Pre = new ReportParameter("rParamPeriodo4A2Pre", "");
                rParamImporto4A2Pre = new ReportParameter("rParamImporto4A2Pre", "");
                rParamPeriodo5A2Pre = new ReportParameter("rParamPeriodo5A2Pre", "");
                rParamImporto5A2Pre = new ReportParameter("rParamImporto5A2Pre", "");
                rParamPeriodo6A2Pre = new ReportParameter("rParamPeriodo6A2Pre", "");
                rParamImporto6A2Pre = new ReportParameter("rParamImporto6A2Pre", "");

            }

            // A3 year labels: the first set uses ANNORICHIESTAREDDITI and the Pre set
            // ANNOPREVENTIVO.
            ReportParameter rParamAnnoA3 = new ReportParameter("rParamAnnoA3", Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI);
            ReportParameter rParamAnnoA3Pre = new ReportParameter("rParamAnnoA3Pre", Program.IMPOSTAZIONI.ANNOPREVENTIVO);

            // One lookup for both A3 sets.
            TIPOREDDITO A3 = oComp.FindReddito("A3");

            ReportParameter rParamPeriodo1A3 = null;
            ReportParameter rParamImporto1A3 = null;
            ReportParameter rParamPeriodo2A3 = null;
            ReportParameter rParamImporto2A3 = null;
            ReportParameter rParamPeriodo3A3 = null;
            ReportParameter rParamImporto3A3 = null;
            ReportParameter rParamPeriodo4A3 = null;
            ReportParameter rParamImporto4A3 = null;
            ReportParameter rParamPeriodo5A3 = null;
            ReportParameter rParamImporto5A3 = null;
            ReportParameter rParamPeriodo6A3 = null;
            ReportParameter rParamImporto6A3 = null;


            ReportParameter rParamPeriodo1A3Pre = null;
            ReportParameter rParamImporto1A3Pre = null;
            ReportParameter rParamPeriodo2A3Pre = null;
            ReportParameter rParamImporto2A3Pre = null;
            ReportParameter rParamPeriodo3A3Pre = null;
            ReportParameter rParamImporto3A3Pre = null;
            ReportParameter rParamPeriodo4A3Pre = null;
            ReportParameter rParamImporto4A3Pre = null;
            ReportParameter rParamPeriodo5A3Pre = null;
            ReportParameter rParamImporto5A3Pre = null;
            ReportParameter rParamPeriodo6A3Pre = null;
            ReportParameter rParamImporto6A3Pre = null;


            // The A3 rows follow the A2 rules, with sPeriodo3 for the first set and sPeriodo3Pre
            // for the second.
            if (A3 != null)
            {
                string sPeriodo3 = string.Empty;
                string sPeriodo3Pre = string.Empty;

                if ((A3.IMPORTIRED[0] != null))
                {
                    if (A3.IMPORTIRED[0].NOREDDITO == "S")
                    {
                        sPeriodo3 = "Non ha redditi da dichiarare.";
                        rParamPeriodo1A3 = new ReportParameter("rParamPeriodo1A3", sPeriodo3);
                        rParamImporto1A3 = new ReportParameter("rParamImporto1A3", "");
                    }
                    else
                    {
                        sPeriodo3 = "dal mese " + A3.IMPORTIRED[0].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[0].MESEFINE.PadLeft(2, '0');
                        rParamPeriodo1A3 = new ReportParameter("rParamPeriodo1A3", sPeriodo3);
                        rParamImporto1A3 = new ReportParameter("rParamImporto1A3", string.Format("{0:n}", A3.IMPORTIRED[0].IMPORTO));
                    }
                }
                else
                {
                    rParamPeriodo1A3 = new ReportParameter("rParamPeriodo1A3", "");
                    rParamImporto1A3 = new ReportParameter("rParamImporto1A3", "");
                }

                if ((A3.IMPORTIRED[1] != null))
                {
                    sPeriodo3 = "dal mese " + A3.IMPORTIRED[1].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[1].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo2A3 = new ReportParameter("rParamPeriodo2A3", sPeriodo3);
                    rParamImporto2A3 = new ReportParameter("rParamImporto2A3", string.Format("{0:n}", A3.IMPORTIRED[1].IMPORTO));
                }
                else
                {
                    rParamPeriodo2A3 = new ReportParameter("rParamPeriodo2A3", "");
                    rParamImporto2A3 = new ReportParameter("rParamImporto2A3", "");
                }

                if ((A3.IMPORTIRED[2] != null))
                {
                    sPeriodo3 = "dal mese " + A3.IMPORTIRED[2].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[2].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo3A3 = new ReportParameter("rParamPeriodo3A3", sPeriodo3);
                    rParamImporto3A3 = new ReportParameter("rParamImporto3A3", string.Format("{0:n}", A3.IMPORTIRED[2].IMPORTO));
                }
                else
                {
                    rParamPeriodo3A3 = new ReportParameter("rParamPeriodo3A3", "");
                    rParamImporto3A3 = new ReportParameter("rParamImporto3A3", "");
                }

                if ((A3.IMPORTIRED[3] != null))
                {
                    sPeriodo3 = "dal mese " + A3.IMPORTIRED[3].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[3].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo4A3 = new ReportParameter("rParamPeriodo4A3", sPeriodo3);
                    rParamImporto4A3 = new ReportParameter("rParamImporto4A3", string.Format("{0:n}", A3.IMPORTIRED[3].IMPORTO));
                }
                else
                {
                    rParamPeriodo4A3 = new ReportParameter("rParamPeriodo4A3", "");
                    rParamImporto4A3 = new ReportParameter("rParamImporto4A3", "");
                }

                if ((A3.IMPORTIRED[4] != null))
                {
                    sPeriodo3 = "dal mese " + A3.IMPORTIRED[4].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[4].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo5A3 = new ReportParameter("rParamPeriodo5A3", sPeriodo3);
                    rParamImporto5A3 = new ReportParameter("rParamImporto5A3", string.Format("{0:n}", A3.IMPORTIRED[4].IMPORTO));
                }
                else
                {
                    rParamPeriodo5A3 = new ReportParameter("rParamPeriodo5A3", "");
                    rParamImporto5A3 = new ReportParameter("rParamImporto5A3", "");
                }

                if ((A3.IMPORTIRED[5] != null))
                {
                    sPeriodo3 = "dal mese " + A3.IMPORTIRED[5].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIRED[5].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo6A3 = new ReportParameter("rParamPeriodo6A3", sPeriodo3);
                    rParamImporto6A3 = new ReportParameter("rParamImporto6A3", string.Format("{0:n}", A3.IMPORTIRED[5].IMPORTO));
                }
                else
                {
                    rParamPeriodo6A3 = new ReportParameter("rParamPeriodo6A3", "");
                    rParamImporto6A3 = new ReportParameter("rParamImporto6A3", "");
                }

                // The A3 second set from IMPORTIPREVENTIVO; only its row 0 checks NOREDDITO.
                if ((A3.IMPORTIPREVENTIVO[0] != null))
                {
                    if (A3.IMPORTIPREVENTIVO[0].NOREDDITO == "S")
                    {
                        sPeriodo3Pre = "Non ha redditi da dichiarare.";
                        rParamPeriodo1A3Pre = new ReportParameter("rParamPeriodo1A3Pre", sPeriodo3Pre);
                        rParamImporto1A3Pre = new ReportParameter("rParamImporto1A3Pre", "");
                    }
                    else
                    {
                        sPeriodo3Pre = "dal mese " + A3.IMPORTIPREVENTIVO[0].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIPREVENTIVO[0].MESEFINE.PadLeft(2, '0');
                        rParamPeriodo1A3Pre = new ReportParameter("rParamPeriodo1A3Pre", sPeriodo3Pre);
                        rParamImporto1A3Pre = new ReportParameter("rParamImporto1A3Pre", string.Format("{0:n}", A3.IMPORTIPREVENTIVO[0].IMPORTO));
                    }
                }
                else
                {
                    rParamPeriodo1A3Pre = new ReportParameter("rParamPeriodo1A3Pre", "");
                    rParamImporto1A3Pre = new ReportParameter("rParamImporto1A3Pre", "");
                }

                if ((A3.IMPORTIPREVENTIVO[1] != null))
                {
                    sPeriodo3Pre = "dal mese " + A3.IMPORTIPREVENTIVO[1].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIPREVENTIVO[1].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo2A3Pre = new ReportParameter("rParamPeriodo2A3Pre", sPeriodo3Pre);
                    rParamImporto2A3Pre = new ReportParameter("rParamImporto2A3Pre", string.Format("{0:n}", A3.IMPORTIPREVENTIVO[1].IMPORTO));
                }
                else
                {
                    rParamPeriodo2A3Pre = new ReportParameter("rParamPeriodo2A3Pre", "");
                    rParamImporto2A3Pre = new ReportParameter("rParamImporto2A3Pre", "");
                }

                if ((A3.IMPORTIPREVENTIVO[2] != null))
                {
                    sPeriodo3Pre = "dal mese " + A3.IMPORTIPREVENTIVO[2].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIPREVENTIVO[2].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo3A3Pre = new ReportParameter("rParamPeriodo3A3Pre", sPeriodo3Pre);
                    rParamImporto3A3Pre = new ReportParameter("rParamImporto3A3Pre", string.Format("{0:n}", A3.IMPORTIPREVENTIVO[2].IMPORTO));
                }
                else
                {
                    rParamPeriodo3A3Pre = new ReportParameter("rParamPeriodo3A3Pre", "");
                    rParamImporto3A3Pre = new ReportParameter("rParamImporto3A3Pre", "");
                }

                if ((A3.IMPORTIPREVENTIVO[3] != null))
                {
                    sPeriodo3Pre = "dal mese " + A3.IMPORTIPREVENTIVO[3].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIPREVENTIVO[3].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo4A3Pre = new ReportParameter("rParamPeriodo4A3Pre", sPeriodo3Pre);
                    rParamImporto4A3Pre = new ReportParameter("rParamImporto4A3Pre", string.Format("{0:n}", A3.IMPORTIPREVENTIVO[3].IMPORTO));
                }
                else
                {
                    rParamPeriodo4A3Pre = new ReportParameter("rParamPeriodo4A3Pre", "");
                    rParamImporto4A3Pre = new ReportParameter("rParamImporto4A3Pre", "");
                }

                if ((A3.IMPORTIPREVENTIVO[4] != null))
                {
                    sPeriodo3Pre = "dal mese " + A3.IMPORTIPREVENTIVO[4].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIPREVENTIVO[4].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo5A3Pre = new ReportParameter("rParamPeriodo5A3Pre", sPeriodo3Pre);
                    rParamImporto5A3Pre = new ReportParameter("rParamImporto5A3Pre", string.Format("{0:n}", A3.IMPORTIPREVENTIVO[4].IMPORTO));
                }
                else
                {
                    rParamPeriodo5A3Pre = new ReportParameter("rParamPeriodo5A3Pre", "");
                    rParamImporto5A3Pre = new ReportParameter("rParamImporto5A3Pre", "");
                }

                if ((A3.IMPORTIPREVENTIVO[5] != null))
                {
                    sPeriodo3Pre = "dal mese " + A3.IMPORTIPREVENTIVO[5].MESEINIZIO.PadLeft(2, '0') + " al mese " + A3.IMPORTIPREVENTIVO[5].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo6A3Pre = new ReportParameter("rParamPeriodo6A3Pre", sPeriodo3Pre);
                    rParamImporto6A3Pre = new ReportParameter("rParamImporto6A3Pre", string.Format("{0:n}", A3.IMPORTIPREVENTIVO[5].IMPORTO));
                }
                else
                {
                    rParamPeriodo6A3Pre = new ReportParameter("rParamPeriodo6A3Pre", "");
                    rParamImporto6A3Pre = new ReportParameter("rParamImporto6A3Pre", "");
                }
            }
            else
            {
                // No A3 entry: all twenty-four A3 parameters get empty text.
                rParamPeriodo1A3 = new ReportParameter("rParamPeriodo1A3", "");
                rParamImporto1A3 = new ReportParameter("rParamImporto1A3", "");
                rParamPeriodo2A3 = new ReportParameter("rParamPeriodo2A3", "");
                rParamImporto2A3 = new ReportParameter("rParamImporto2A3", "");
                rParamPeriodo3A3 = new ReportParameter("rParamPeriodo3A3", "");
                rParamImporto3A3 = new ReportParameter("rParamImporto3A3", "");
                rParamPeriodo4A3 = new ReportParameter("rParamPeriodo4A3", "");
                rParamImporto4A3 = new ReportParameter("rParamImporto4A3", "");
                rParamPeriodo5A3 = new ReportParameter("rParamPeriodo5A3", "");
                rParamImporto5A3 = new ReportParameter("rParamImporto5A3", "");
                rParamPeriodo6A3 = new ReportParameter("rParamPeriodo6A3", "");
                rParamImporto6A3 = new ReportParameter("rParamImporto6A3", "");

                rParamPeriodo1A3Pre = new ReportParameter("rParamPeriodo1A3Pre", "");
                rParamImporto1A3Pre = new ReportParameter("rParamImporto1A3Pre", "");
                rParamPeriodo2A3Pre = new ReportParameter("rParamPeriodo2A3Pre", "");
                rParamImporto2A3Pre = new ReportParameter("rParamImporto2A3Pre", "");
                rParamPeriodo3A3Pre = new ReportParameter("rParamPeriodo3A3Pre", "");
                rParamImporto3A3Pre = new ReportParameter("rParamImporto3A3Pre", "");
                rParamPeriodo4A3Pre = new ReportParameter("rParamPeriodo4A3Pre", "");
                rParamImporto4A3Pre = new ReportParameter("rParamImporto4A3Pre", "");
                rParamPeriodo5A3Pre = new ReportParameter("rParamPeriodo5A3Pre", "");
                rParamImporto5A3Pre = new ReportParameter("rParamImporto5A3Pre", "");
                rParamPeriodo6A3Pre = new ReportParameter("rParamPeriodo6A3Pre", "");
                rParamImporto6A3Pre = new ReportParameter("rParamImporto6A3Pre", "");

            }

            // A4 year labels, set the same way as for A3.
            ReportParameter rParamAnnoA4 = new ReportParameter("rParamAnnoA4", Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI);
            ReportParameter rParamAnnoA4Pre = new ReportParameter("rParamAnnoA4Pre", Program.IMPOSTAZIONI.ANNOPREVENTIVO);


            TIPOREDDITO A4 = oComp.FindReddito("A4");

            ReportParameter rParamPeriodo1A4 = null;
            ReportParameter rParamImporto1A4 = null;
            ReportParameter rParamPeriodo2A4 = null;
            ReportParameter rParamImporto2A4 = null;
            ReportParameter rParamPeriodo3A4 = null;
            ReportParameter rParamImporto3A4 = null;
            ReportParameter rParamPeriodo4A4 = null;
            ReportParameter rParamImporto4A4 = null;
            ReportParameter rParamPeriodo5A4 = null;
            ReportParameter rParamImporto5A4 = null;
            ReportParameter rParamPeriodo6A4 = null;
            ReportParameter rParamImporto6A4 = null;

            ReportParameter rParamPeriodo1A4Pre = null;
            ReportParameter rParamImporto1A4Pre = null;
            ReportParameter rParamPeriodo2A4Pre = null;
            ReportParameter rParamImporto2A4Pre = null;
            ReportParameter rParamPeriodo3A4Pre = null;
            ReportParameter rParamImporto3A4Pre = null;
            ReportParameter rParamPeriodo4A4Pre = null;
            ReportParameter rParamImporto4A4Pre = null;
            ReportParameter rParamPeriodo5A4Pre = null;
            ReportParameter rParamImporto5A4Pre = null;
            ReportParameter rParamPeriodo6A4Pre = null;
            ReportParameter rParamImporto6A4Pre = null;


            // The A4 block reuses sPeriodo4 for both sets. Each value is read right after it is
            // built, so sharing the variable does not mix rows.
            if ((A4 != null))
            {
                string sPeriodo4 = string.Empty;

                if ((A4.IMPORTIRED[0] != null))
                {
                    if (A4.IMPORTIRED[0].NOREDDITO == "S")
                    {
                        sPeriodo4 = "Non ha redditi da dichiarare.";
                        rParamPeriodo1A4 = new ReportParameter("rParamPeriodo1A4", sPeriodo4);
                        rParamImporto1A4 = new ReportParameter("rParamImporto1A4", "");
                    }
                    else
                    {
                        sPeriodo4 = "dal mese " + A4.IMPORTIRED[0].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[0].MESEFINE.PadLeft(2, '0');
                        rParamPeriodo1A4 = new ReportParameter("rParamPeriodo1A4", sPeriodo4);
                        rParamImporto1A4 = new ReportParameter("rParamImporto1A4", string.Format("{0:n}", A4.IMPORTIRED[0].IMPORTO));
                    }
                }
                else
                {
                    rParamPeriodo1A4 = new ReportParameter("rParamPeriodo1A4", "");
                    rParamImporto1A4 = new ReportParameter("rParamImporto1A4", "");
                }

                if ((A4.IMPORTIRED[1] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIRED[1].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[1].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo2A4 = new ReportParameter("rParamPeriodo2A4", sPeriodo4);
                    rParamImporto2A4 = new ReportParameter("rParamImporto2A4", string.Format("{0:n}", A4.IMPORTIRED[1].IMPORTO));
                }
                else
                {
                    rParamPeriodo2A4 = new ReportParameter("rParamPeriodo2A4", "");
                    rParamImporto2A4 = new ReportParameter("rParamImporto2A4", "");
                }

                if ((A4.IMPORTIRED[2] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIRED[2].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[2].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo3A4 = new ReportParameter("rParamPeriodo3A4", sPeriodo4);
                    rParamImporto3A4 = new ReportParameter("rParamImporto3A4", string.Format("{0:n}", A4.IMPORTIRED[2].IMPORTO));
                }
                else
                {
                    rParamPeriodo3A4 = new ReportParameter("rParamPeriodo3A4", "");
                    rParamImporto3A4 = new ReportParameter("rParamImporto3A4", "");
                }

                if ((A4.IMPORTIRED[3] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIRED[3].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[3].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo4A4 = new ReportParameter("rParamPeriodo4A4", sPeriodo4);
                    rParamImporto4A4 = new ReportParameter("rParamImporto4A4", string.Format("{0:n}", A4.IMPORTIRED[3].IMPORTO));
                }
                else
                {
                    rParamPeriodo4A4 = new ReportParameter("rParamPeriodo4A4", "");
                    rParamImporto4A4 = new ReportParameter("rParamImporto4A4", "");
                }

                if ((A4.IMPORTIRED[4] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIRED[4].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[4].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo5A4 = new ReportParameter("rParamPeriodo5A4", sPeriodo4);
                    rParamImporto5A4 = new ReportParameter("rParamImporto5A4", string.Format("{0:n}", A4.IMPORTIRED[4].IMPORTO));
                }
                else
                {
                    rParamPeriodo5A4 = new ReportParameter("rParamPeriodo5A4", "");
                    rParamImporto5A4 = new ReportParameter("rParamImporto5A4", "");
                }

                if ((A4.IMPORTIRED[5] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIRED[5].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIRED[5].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo6A4 = new ReportParameter("rParamPeriodo6A4", sPeriodo4);
                    rParamImporto6A4 = new ReportParameter("rParamImporto6A4", string.Format("{0:n}", A4.IMPORTIRED[5].IMPORTO));
                }
                else
                {
                    rParamPeriodo6A4 = new ReportParameter("rParamPeriodo6A4", "");
                    rParamImporto6A4 = new ReportParameter("rParamImporto6A4", "");
                }

                // The A4 second set from IMPORTIPREVENTIVO, with the same row-0 rule.
                if ((A4.IMPORTIPREVENTIVO[0] != null))
                {
                    if (A4.IMPORTIPREVENTIVO[0].NOREDDITO == "S")
                    {
                        sPeriodo4 = "Non ha redditi da dichiarare.";
                        rParamPeriodo1A4Pre = new ReportParameter("rParamPeriodo1A4Pre", sPeriodo4);
                        rParamImporto1A4Pre = new ReportParameter("rParamImporto1A4Pre", "");
                    }
                    else
                    {
                        sPeriodo4 = "dal mese " + A4.IMPORTIPREVENTIVO[0].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIPREVENTIVO[0].MESEFINE.PadLeft(2, '0');
                        rParamPeriodo1A4Pre = new ReportParameter("rParamPeriodo1A4Pre", sPeriodo4);
                        rParamImporto1A4Pre = new ReportParameter("rParamImporto1A4Pre", string.Format("{0:n}", A4.IMPORTIPREVENTIVO[0].IMPORTO));
                    }
                }
                else
                {
                    rParamPeriodo1A4Pre = new ReportParameter("rParamPeriodo1A4Pre", "");
                    rParamImporto1A4Pre = new ReportParameter("rParamImporto1A4Pre", "");
                }

                if ((A4.IMPORTIPREVENTIVO[1] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIPREVENTIVO[1].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIPREVENTIVO[1].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo2A4Pre = new ReportParameter("rParamPeriodo2A4Pre", sPeriodo4);
                    rParamImporto2A4Pre = new ReportParameter("rParamImporto2A4Pre", string.Format("{0:n}", A4.IMPORTIPREVENTIVO[1].IMPORTO));
                }
                else
                {
                    rParamPeriodo2A4Pre = new ReportParameter("rParamPeriodo2A4Pre", "");
                    rParamImporto2A4Pre = new ReportParameter("rParamImporto2A4Pre", "");
                }

                if ((A4.IMPORTIPREVENTIVO[2] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIPREVENTIVO[2].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIPREVENTIVO[2].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo3A4Pre = new ReportParameter("rParamPeriodo3A4Pre", sPeriodo4);
                    rParamImporto3A4Pre = new ReportParameter("rParamImporto3A4Pre", string.Format("{0:n}", A4.IMPORTIPREVENTIVO[2].IMPORTO));
                }
                else
                {
                    rParamPeriodo3A4Pre = new ReportParameter("rParamPeriodo3A4Pre", "");
                    rParamImporto3A4Pre = new ReportParameter("rParamImporto3A4Pre", "");
                }

                if ((A4.IMPORTIPREVENTIVO[3] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIPREVENTIVO[3].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIPREVENTIVO[3].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo4A4Pre = new ReportParameter("rParamPeriodo4A4Pre", sPeriodo4);
                    rParamImporto4A4Pre = new ReportParameter("rParamImporto4A4Pre", string.Format("{0:n}", A4.IMPORTIPREVENTIVO[3].IMPORTO));
                }
                else
                {
                    rParamPeriodo4A4Pre = new ReportParameter("rParamPeriodo4A4Pre", "");
                    rParamImporto4A4Pre = new ReportParameter("rParamImporto4A4Pre", "");
                }

                if ((A4.IMPORTIPREVENTIVO[4] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIPREVENTIVO[4].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIPREVENTIVO[4].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo5A4Pre = new ReportParameter("rParamPeriodo5A4Pre", sPeriodo4);
                    rParamImporto5A4Pre = new ReportParameter("rParamImporto5A4Pre", string.Format("{0:n}", A4.IMPORTIPREVENTIVO[4].IMPORTO));
                }
                else
                {
                    rParamPeriodo5A4Pre = new ReportParameter("rParamPeriodo5A4Pre", "");
                    rParamImporto5A4Pre = new ReportParameter("rParamImporto5A4Pre", "");
                }

                if ((A4.IMPORTIPREVENTIVO[5] != null))
                {
                    sPeriodo4 = "dal mese " + A4.IMPORTIPREVENTIVO[5].MESEINIZIO.PadLeft(2, '0') + " al mese " + A4.IMPORTIPREVENTIVO[5].MESEFINE.PadLeft(2, '0');
                    rParamPeriodo6A4Pre = new ReportParameter("rParamPeriodo6A4Pre", sPeriodo4);
                    rParamImporto6A4Pre = new ReportParameter("rParamImporto6A4Pre", string.Format("{0:n}", A4.IMPORTIPREVENTIVO[5].IMPORTO));
                }
                else
                {
                    rParamPeriodo6A4Pre = new ReportParameter("rParamPeriodo6A4Pre", "");
                    rParamImporto6A4Pre = new ReportParameter("rParamImporto6A4Pre", "");
                }
            }
            else
            {
                // No A4 entry: both A4 sets get empty text.
                rParamPeriodo1A4 = new ReportParameter("rParamPeriodo1A4", "");
                rParamImporto1A4 = new ReportParameter("rParamImporto1A4", "");
                rParamPeriodo2A4 = new ReportParameter("rParamPeriodo2A4", "");
                rParamImporto2A4 = new ReportParameter("rParamImporto2A4", "");
                rParamPeriodo3A4 = new ReportParameter("rParamPeriodo3A4", "");
                rParamImporto3A4 = new ReportParameter("rParamImporto3A4", "");
                rParamPeriodo4A4 = new ReportParameter("rParamPeriodo4A4", "");
                rParamImporto4A4 = new ReportParameter("rParamImporto4A4", "");
                rParamPeriodo5A4 = new ReportParameter("rParamPeriodo5A4", "");
                rParamImporto5A4 = new ReportParameter("rParamImporto5A4", "");
                rParamPeriodo6A4 = new ReportParameter("rParamPeriodo6A4", "");
                rParamImporto6A4 = new ReportParameter("rParamImporto6A4", "");

                rParamPeriodo1A4Pre = new ReportParameter("rParamPeriodo1A4Pre", "");
                rParamImporto1A4Pre = new ReportParameter("rParamImporto1A4Pre", "");
                rParamPeriodo2A4Pre = new ReportParameter("rParamPeriodo2A4Pre", "");
                rParamImporto2A4Pre = new ReportParameter("rParamImporto2A4Pre", "");
                rParamPeriodo3A4Pre = new ReportParameter("rParamPeriodo3A4Pre", "");
                rParamImporto3A4Pre = new ReportParameter("rParamImporto3A4Pre", "");
                rParamPeriodo4A4Pre = new ReportParameter("rParamPeriodo4A4Pre", "");
                rParamImporto4A4Pre = new ReportParameter("rParamImporto4A4Pre", "");
                rParamPeriodo5A4Pre = new ReportParameter("rParamPeriodo5A4Pre", "");
                rParamImporto5A4Pre = new ReportParameter("rParamImporto5A4Pre", "");
                rParamPeriodo6A4Pre = new ReportParameter("rParamPeriodo6A4Pre", "");
                rParamImporto6A4Pre = new ReportParameter("rParamImporto6A4Pre", "");

            }

            // Printing date under rParamData, in dd/MM/yyyy form.
            ReportParameter rParamAnno = new ReportParameter("rParamData", string.Format("{0:dd/MM/yyyy}", DateTime.Now));

            //Setting the parameters

            try
            {
                // One call with every parameter. Values are matched to the template by name, so
                // the order inside the array does not matter.
                rptViewer.LocalReport.SetParameters(new ReportParameter[] { rParamMatricola, rParamLetteraModello, rParamSottoscritto, rDichiarazione, rParamProva, rParamPeriodo1A2, rParamImporto1A2, rParamPeriodo2A2, rParamImporto2A2, rParamPeriodo3A2, rParamImporto3A2, rParamPeriodo4A2, rParamImporto4A2, rParamPeriodo5A2, rParamImporto5A2, rParamPeriodo6A2, rParamImporto6A2, rParamPeriodo1A3, rParamImporto1A3, rParamPeriodo2A3, rParamImporto2A3, rParamPeriodo3A3, rParamImporto3A3, rParamPeriodo4A3, rParamImporto4A3, rParamPeriodo5A3, rParamImporto5A3, rParamPeriodo6A3, rParamImporto6A3, rParamPeriodo1A4, rParamImporto1A4, rParamPeriodo2A4, rParamImporto2A4, rParamPeriodo3A4, rParamImporto3A4, rParamPeriodo4A4, rParamImporto4A4, rParamPeriodo5A4, rParamImporto5A4, rParamPeriodo6A4, rParamImporto6A4, rParamAnnoA3, rParamAnnoA4, rParamAnno, rParamPeriodo1A2Pre, rParamImporto1A2Pre, rParamPeriodo2A2Pre, rParamImporto2A2Pre, rParamPeriodo3A2Pre, rParamImporto3A2Pre, rParamPeriodo4A2Pre, rParamImporto4A2Pre, rParamPeriodo5A2Pre, rParamImporto5A2Pre, rParamPeriodo6A2Pre, rParamImporto6A2Pre, rParamPeriodo1A3Pre, rParamImporto1A3Pre, rParamPeriodo2A3Pre, rParamImporto2A3Pre, rParamPeriodo3A3Pre, rParamImporto3A3Pre, rParamPeriodo4A3Pre, rParamImporto4A3Pre, rParamPeriodo5A3Pre, rParamImporto5A3Pre, rParamPeriodo6A3Pre, rParamImporto6A3Pre, rParamPeriodo1A4Pre, rParamImporto1A4Pre, rParamPeriodo2A4Pre, rParamImporto2A4Pre, rParamPeriodo3A4Pre, rParamImporto3A4Pre, rParamPeriodo4A4Pre, rParamImporto4A4Pre, rParamPeriodo5A4Pre, rParamImporto5A4Pre, rParamPeriodo6A4Pre, rParamImporto6A4Pre, rParamAnnoA2Preventivo, rParamAnnoA3Pre, rParamAnnoA4Pre });
            }
            catch (Exception ex)
            {
                // Only the outer message is shown here, and execution continues to the refresh
                // below.
                MessageBox.Show(ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }


            // Runs whether or not SetParameters succeeded, because it sits outside the try.
            rptViewer.RefreshReport();
            rptViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
        }

        /// <summary>
        /// Fills rModNucleo1 for one person: matricola, form letter such as "Mod. CERT. RED/C",
        /// signer, the income year with its marker, the statement, each of the twenty-two income
        /// totals and today's date. ElencoRedditi is read by position, 0 through 21, mapped in
        /// order to A1 through H5. The list must keep that order and hold at least twenty-two
        /// entries, or the message box reports the failure.
        /// </summary>
        private void StampaModCertRed(Microsoft.Reporting.WinForms.ReportViewer rptViewer, ANAGRAFICASOGGETTI oComp, string LetteraModello, string sSottoscritto, string sAsseverati, string sDichiarazione)
        {
            try
            {
                rptViewer.LocalReport.ReportEmbeddedResource = "DichiarazioniReddituali.Report.rModNucleo1.rdlc";

                ReportParameter rParamMatricola = new ReportParameter("rParamMatricola", oMatricola.MatricolaCompleta);
                ReportParameter rParamLetteraModello = new ReportParameter("rParamLetteraModello", LetteraModello);
                ReportParameter rParamSottoscritto = new ReportParameter("rParamSottoscritto", sSottoscritto);
                // The year and the marker are joined with no separator: the year followed directly
                // by "(*)" or "(**)".
                ReportParameter rParamAsseverati = new ReportParameter("rParamAsseverati", Program.IMPOSTAZIONI.ANNORICHIESTAREDDITI + sAsseverati);
                ReportParameter rDichiarazione = new ReportParameter("rDichiarazione", sDichiarazione);

                // Each total comes from CalcolaTotaleReddito(false) and uses the current culture's
                // n format, so a zero total shows as "0,00" under Italian settings.
                ReportParameter rParamA1 = new ReportParameter("rParamA1", string.Format("{0:n}", oComp.ElencoRedditi[0].CalcolaTotaleReddito(false)));
                ReportParameter rParamA2 = new ReportParameter("rParamA2", string.Format("{0:n}", oComp.ElencoRedditi[1].CalcolaTotaleReddito(false)));
                ReportParameter rParamA3 = new ReportParameter("rParamA3", string.Format("{0:n}", oComp.ElencoRedditi[2].CalcolaTotaleReddito(false)));
                ReportParameter rParamA4 = new ReportParameter("rParamA4", string.Format("{0:n}", oComp.ElencoRedditi[3].CalcolaTotaleReddito(false)));
                ReportParameter rParamB1 = new ReportParameter("rParamB1", string.Format("{0:n}", oComp.ElencoRedditi[4].CalcolaTotaleReddito(false)));
                ReportParameter rParamB2 = new ReportParameter("rParamB2", string.Format("{0:n}", oComp.ElencoRedditi[5].CalcolaTotaleReddito(false)));
                ReportParameter rParamC1 = new ReportParameter("rParamC1", string.Format("{0:n}", oComp.ElencoRedditi[6].CalcolaTotaleReddito(false)));
                ReportParameter rParamD1 = new ReportParameter("rParamD1", string.Format("{0:n}", oComp.ElencoRedditi[7].CalcolaTotaleReddito(false)));
                ReportParameter rParamE1 = new ReportParameter("rParamE1", string.Format("{0:n}", oComp.ElencoRedditi[8].CalcolaTotaleReddito(false)));
                ReportParameter rParamE2 = new ReportParameter("rParamE2", string.Format("{0:n}", oComp.ElencoRedditi[9].CalcolaTotaleReddito(false)));
                ReportParameter rParamE3 = new ReportParameter("rParamE3", string.Format("{0:n}", oComp.ElencoRedditi[10].CalcolaTotaleReddito(false)));
                ReportParameter rParamF1 = new ReportParameter("rParamF1", string.Format("{0:n}", oComp.ElencoRedditi[11].CalcolaTotaleReddito(false)));
                ReportParameter rParamF2 = new ReportParameter("rParamF2", string.Format("{0:n}", oComp.ElencoRedditi[12].CalcolaTotaleReddito(false)));
                ReportParameter rParamF3 = new ReportParameter("rParamF3", string.Format("{0:n}", oComp.ElencoRedditi[13].CalcolaTotaleReddito(false)));
                ReportParameter rParamF4 = new ReportParameter("rParamF4", string.Format("{0:n}", oComp.ElencoRedditi[14].CalcolaTotaleReddito(false)));
                ReportParameter rParamG1 = new ReportParameter("rParamG1", string.Format("{0:n}", oComp.ElencoRedditi[15].CalcolaTotaleReddito(false)));
                ReportParameter rParamG2 = new ReportParameter("rParamG2", string.Format("{0:n}", oComp.ElencoRedditi[16].CalcolaTotaleReddito(false)));
                // Positions 17 to 21 map to H1 through H5; adding an income type means changing
                // both this mapping and the parameter array.
                ReportParameter rParamH1 = new ReportParameter("rParamH1", string.Format("{0:n}", oComp.ElencoRedditi[17].CalcolaTotaleReddito(false)));
                ReportParameter rParamH2 = new ReportParameter("rParamH2", string.Format("{0:n}", oComp.ElencoRedditi[18].CalcolaTotaleReddito(false)));
                ReportParameter rParamH3 = new ReportParameter("rParamH3", string.Format("{0:n}", oComp.ElencoRedditi[19].CalcolaTotaleReddito(false)));
                ReportParameter rParamH4 = new ReportParameter("rParamH4", string.Format("{0:n}", oComp.ElencoRedditi[20].CalcolaTotaleReddito(false)));
                ReportParameter rParamH5 = new ReportParameter("rParamH5", string.Format("{0:n}", oComp.ElencoRedditi[21].CalcolaTotaleReddito(false)));
                // Printing date under rParamData, in dd/MM/yyyy form.
                ReportParameter rParamAnno = new ReportParameter("rParamData", string.Format("{0:dd/MM/yyyy}", DateTime.Now));

                //Setting the parameters
                rptViewer.LocalReport.SetParameters(new ReportParameter[] { rParamMatricola, rParamLetteraModello, rParamSottoscritto, rParamAsseverati, rDichiarazione, rParamA1, rParamA2, rParamA3, rParamA4, rParamB1, rParamB2, rParamC1, rParamD1, rParamE1, rParamE2, rParamE3, rParamF1, rParamF2, rParamF3, rParamF4, rParamG1, rParamG2, rParamH1, rParamH2, rParamH3, rParamH4, rParamH5, rParamAnno });

                //Refreshing report
                rptViewer.RefreshReport();
                rptViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            }
            catch (Exception exc)
            {
                // Errors, including an ElencoRedditi shorter than twenty-two entries, appear in an
                // exclamation box titled "Attenzione".
                MessageBox.Show(exc.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Shows rptPrincipale and hides the viewer in the rptSecondario field; btnNav1_Click does
        /// the reverse.
        /// </summary>
        private void btnNav2_Click(object sender, EventArgs e)
        {
            this.rptPrincipale.Visible = true;
            this.rptSecondario.Visible = false;
        }

        private void btnNav1_Click(object sender, EventArgs e)
        {
            this.rptPrincipale.Visible = false;
            this.rptSecondario.Visible = true;
        }

        /// <summary>
        /// Shows rptPrincipale without hiding the other viewers.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.rptPrincipale.Show();
        }

        private void btnStampa_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints every page in aReports order to one printer. After the user confirms a
        /// PrintDialog, each viewer is rendered in the "Image" format as EMF, wrapped in st and
        /// sent through Print. Cancelling the dialog prints nothing, and the loop ends at the first
        /// empty slot.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // EMF output is what PrintPage loads as a Metafile. The page size of 8.5 by 11.5
            // inches and the quarter-inch margins set the rendered image, which PrintPage then
            // stretches to the printer's page bounds.
            string deviceInfo = "<DeviceInfo>" +
                                "  <OutputFormat>EMF</OutputFormat>" +
                                "  <PageWidth>8.5in</PageWidth>" +
                                "  <PageHeight>11.5in</PageHeight>" +
                                "  <MarginTop>0.25in</MarginTop>" +
                                "  <MarginLeft>0.25in</MarginLeft>" +
                                "  <MarginRight>0.25in</MarginRight>" +
                                "  <MarginBottom>0.25in</MarginBottom>" +
                                "</DeviceInfo>";

            PrintDialog printDialog = new PrintDialog();

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // Copied once before the loop so that every viewer prints with the same settings.
                printDoc.PrinterSettings = printDialog.PrinterSettings;

                foreach (Microsoft.Reporting.WinForms.ReportViewer arepo in aReports)
                {
                    if (arepo == null)
                    {
                        // Slots are filled from 0 with no gaps, so the first null marks the end of
                        // the pages, and return leaves the handler.
                        return;
                    }
                    else
                    {
                        string mimeType;
                        string encoding;
                        string extension;
                        string[] streamids;
                        Microsoft.Reporting.WinForms.Warning[] warnings;

                        // Render returns the bytes; the MIME type, encoding, extension, stream ids
                        // and warnings it reports are not used.
                        pdfContent = arepo.LocalReport.Render("Image", deviceInfo, out mimeType, out encoding, out extension, out streamids, out warnings);

                        st = new MemoryStream(pdfContent);
                        // Reset so that page counting for this viewer starts from zero.
                        m_currentPageIndex = 0;
                        Print();

                        // Closed after Print returns; the next viewer gets a new stream over its
                        // own bytes.
                        st.Close();       
                    }
                }
            }
            
        }

        /// <summary>
        /// Hides the viewers in aReports from slot 0 up to the first empty slot. Viewers that were
        /// never stored are untouched and keep the Visible false set when they were created.
        /// </summary>
        private void HideReports()
        {
            foreach (Microsoft.Reporting.WinForms.ReportViewer arepo in aReports)
            {
                if (arepo == null)
                {
                    return;
                }

                arepo.Visible = false;
            }
        }

        /// <summary>
        /// Jumps to the summary page. It disables First and Previous, and enables Next and Last
        /// only when there is more than one page; with iMaxIndex 1 all four end up disabled.
        /// </summary>
        private void tollStripFirst_Click(object sender, EventArgs e)
        {
            HideReports();
            iCurrentPage = 0;
            aReports[0].Show();
            this.tollStripFirst.Enabled = false;
            this.tollStripPrevious.Enabled = false;
            this.toolStripNext.Enabled = this.toolStripLast.Enabled = iMaxIndex > 1;
            this.toolStripText.Text = "1 di " + Convert.ToString(iMaxIndex);
        }

        /// <summary>
        /// Moves back one page and returns immediately at page 0. With 4 pages and iCurrentPage 2,
        /// iCurrentPage becomes 1 and the counter reads "2 di 4". Moving from page 1 to page 0 also
        /// disables First and Previous.
        /// </summary>
        private void tollStripPrevious_Click(object sender, EventArgs e)
        {
            if (iCurrentPage <= 0)
            {
                return;
            }

            if (iCurrentPage == 1)
            {
                this.tollStripPrevious.Enabled = false;
                this.tollStripFirst.Enabled = false;
                this.toolStripText.Text = Convert.ToString(iCurrentPage) + " di " + Convert.ToString(iMaxIndex);
            }

            // A page after the current one now exists, so Next and Last are enabled again.
            this.toolStripNext.Enabled = true;
            this.toolStripLast.Enabled = true;
            HideReports();
            iCurrentPage--;
            aReports[iCurrentPage].Visible = true;
            this.toolStripText.Text = Convert.ToString(iCurrentPage + 1) + " di " + Convert.ToString(iMaxIndex);
        }

        /// <summary>
        /// Moves forward one page and returns immediately at the last page. With 3 pages and
        /// iCurrentPage 1, it becomes 2, which equals iMaxIndex - 1, so Next and Last are disabled
        /// and the counter ends at "3 di 3".
        /// </summary>
        private void toolStripNext_Click(object sender, EventArgs e)
        {
            if (iCurrentPage >= iMaxIndex - 1)
            {
                return;
            }

            iCurrentPage++;

            if (iCurrentPage == iMaxIndex - 1)
            {
                this.toolStripNext.Enabled = false;
                this.toolStripLast.Enabled = false;
                this.toolStripText.Text = "1 di " + Convert.ToString(iMaxIndex);
            }

            // A page before the current one now exists, so First and Previous are enabled.
            this.tollStripPrevious.Enabled = true;
            this.tollStripFirst.Enabled = true;
            HideReports();
            aReports[iCurrentPage].Visible = true;
            this.toolStripText.Text = Convert.ToString(iCurrentPage + 1) + " di " + Convert.ToString(iMaxIndex);

        }

        /// <summary>
        /// Jumps to slot iMaxIndex - 1 and disables Next and Last. First and Previous are enabled
        /// only when there is more than one page, and the counter reads "N di N".
        /// </summary>
        private void toolStripLast_Click(object sender, EventArgs e)
        {
            HideReports();
            iCurrentPage = iMaxIndex - 1;
            aReports[iMaxIndex - 1].Show();
            this.toolStripNext.Enabled = false;
            this.toolStripLast.Enabled = false;
            this.tollStripPrevious.Enabled = this.tollStripFirst.Enabled = iMaxIndex > 1;
            this.toolStripText.Text = Convert.ToString(iMaxIndex) + " di " + Convert.ToString(iMaxIndex);
        }

        private System.Windows.Forms.ImageList mainImageList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Print button; its Click handler is toolStripButton5_Click.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.ToolStripButton toolStripNext;
        private System.Windows.Forms.ToolStripButton toolStripLast;
        private Panel panNavigation;
        /// <summary>
        /// Read-only "n di N" counter, rewritten by PreparaReportStampa and by every navigation
        /// handler.
        /// </summary>
        private ToolStripTextBox toolStripText;

        /// <summary>
        /// Disposes the stored viewers from the last slot down to slot 1 and clears each slot. Slot
        /// 0, the summary viewer, is not disposed here.
        /// </summary>
        private void frmStampaDichCompleta_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The loop condition i > 0 is what leaves slot 0 out.
            for (int i = aReports.Length - 1; i > 0; i--)
            {
                if (aReports[i] != null)
                {
                    aReports[i].Dispose();
                    aReports[i] = null;
                }
            }
        }
    }
}
