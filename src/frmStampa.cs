/*
 * Shows one of four printable declarations in a report viewer that fills the form. The caller
 * picks which one by setting a public parameter object before the form loads. On load, each
 * non-null object triggers a method that does three things: it points the viewer's local report at
 * an embedded .rdlc definition, builds named parameters from that object, the supplier in
 * Program.FORNITORE and today's date, and then sets them and refreshes. Each method replaces the
 * previous definition, so if several objects are set, the last one run stays on screen. The viewer
 * then switches to print layout.
 */
using System;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using Microsoft.Reporting.WinForms;

namespace DichiarazioniReddituali
{
    public partial class frmStampa : Form
    {
        /// <summary>
        /// Each non-null field selects its report on load, and null fields are skipped.
        /// </summary>
        public ParametriStampaDichiarazioneZerored oStampaDichZeroRed;
        public ParametriStampaDichiarazioneDecesso oStampaDichDecesso;
        public ParametriStampaDichiarazioneEspatrio oStampaDichEspatrio;
        public ParametriStampaDichiarazioneRinuncia oStampaDichRinuncia;
        /// <summary>
        /// Only StampaDichDecesso reads this, for the declarant's tax code and type, so it must be
        /// set whenever oStampaDichDecesso is set.
        /// </summary>
        public Dichiarazione Dich;

        public frmStampa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order is Espatrio, ZeroRed, Decesso, Rinuncia. If none is set, the viewer keeps the
        /// rDichDecesso definition assigned in the designer and gets no parameters here.
        /// </summary>
        private void frmStampa_Load(object sender, EventArgs e)
        {
            if (oStampaDichEspatrio != null)
            {
                StampaDichEspatrio();
            }
            if (oStampaDichZeroRed != null)
            {
                StampaDichZeroRed();
            }
            if (oStampaDichDecesso != null)
            {
                StampaDichDecesso();
            }
            if (oStampaDichRinuncia != null)
            {
                StampaDichRinuncia();
            }
            // This runs after the report is built, so the paginated print view is shown instead of
            // the normal interactive layout.
            rptViewer.SetDisplayMode(DisplayMode.PrintLayout);
        }
    
        private void StampaDichRinuncia()
        {
            try
            {
                // The definition is assigned before SetParameters because the parameter names
                // below must match the ones declared in this embedded .rdlc.
                rptViewer.LocalReport.ReportEmbeddedResource = "DichiarazioniReddituali.Report.rDichRinuncia.rdlc";

                ReportParameter rMatricola = new ReportParameter("rParamMatricola", oStampaDichRinuncia.oMatricola.MatricolaCompleta);
                // The user line joins the decoded supplier type and office code to the supplier
                // name with one space, and every report method builds it the same way.
                ReportParameter rUtente = new ReportParameter("rParamUtente", Tipologiche.DecodificaUtente(Program.FORNITORE.TIPOFORNITORE, Program.FORNITORE.CODICEUFFICIOFORNITORE) + " " + Program.FORNITORE.DENOMINAZIONE);
                ReportParameter rDati = new ReportParameter("rParamSottoscritto", oStampaDichRinuncia.GetDati());
                // The custom format pads day and month to two digits and writes a four-digit year,
                // and the slashes become the current culture's date separator.
                ReportParameter rData = new ReportParameter("rParamData", String.Format("{0:dd/MM/yyyy}", System.DateTime.Now));
                
                // All parameters go in one call, and RefreshReport then renders the report with
                // them.
                rptViewer.LocalReport.SetParameters(new ReportParameter[] { rMatricola, rUtente, rDati, rData });
                rptViewer.RefreshReport();
            }
            catch (Exception ex)
            {

            }

        }

        private void StampaDichEspatrio()
        {
            try
            {
                rptViewer.LocalReport.ReportEmbeddedResource = "DichiarazioniReddituali.Report.rDichEspatrio.rdlc";

                ReportParameter rMatricola = new ReportParameter("rParamMatricola", oStampaDichEspatrio.oMatricola.MatricolaCompleta);
                ReportParameter rUtente = new ReportParameter("rParamUtente", Tipologiche.DecodificaUtente(Program.FORNITORE.TIPOFORNITORE, Program.FORNITORE.CODICEUFFICIOFORNITORE) + " " + Program.FORNITORE.DENOMINAZIONE);
                ReportParameter rNome = new ReportParameter("rParamDatiPensionato", oStampaDichEspatrio.GetParametriPensionatoCognomeNome());
                ReportParameter rCF = new ReportParameter("rParamCodiceFiscale", oStampaDichEspatrio.GetParametriPensionatoCodiceFiscale());
                ReportParameter rDataEspatrio = new ReportParameter("rParamDataEspatrio", oStampaDichEspatrio.sDataEspatrio);
                ReportParameter rData = new ReportParameter("rParamData", String.Format("{0:dd/MM/yyyy}", System.DateTime.Now));

                rptViewer.LocalReport.SetParameters(new ReportParameter[] { rMatricola, rUtente, rNome, rCF, rDataEspatrio, rData });
                rptViewer.RefreshReport();
            }
            catch (Exception ex)
            {

            }
        }

        private void StampaDichDecesso()
        {
            try
            {
                rptViewer.LocalReport.ReportEmbeddedResource = "DichiarazioniReddituali.Report.rDichDecesso.rdlc";

                ReportParameter rMatricola = new ReportParameter("rParamMatricola", oStampaDichDecesso.oMatricola.MatricolaCompleta);
                ReportParameter rUtente = new ReportParameter("rParamUtente", Tipologiche.DecodificaUtente(Program.FORNITORE.TIPOFORNITORE, Program.FORNITORE.CODICEUFFICIOFORNITORE) + " " + Program.FORNITORE.DENOMINAZIONE);
                ReportParameter rCodFisc = new ReportParameter("rParamCfDichiarante", Dich.SOGGETTODICHIARANTE);
                ReportParameter rTipoDich = null;
                // Maps the declarant type code to the text printed in the report. C and F get
                // fixed words, A uses the free-text description, and any other code also uses the
                // description as stored.
                switch (Dich.TIPODICHIARANTE) {
                    case "C":
                        rTipoDich = new ReportParameter("rParamTipoDichiarante", "coniuge");
                        break;
                    case "F":
                        rTipoDich = new ReportParameter("rParamTipoDichiarante", "familiare");
                        break;
                    case "A":
                        // For A, a description that is empty or only whitespace is replaced by a
                        // row of underscores, so the printed form shows a blank line instead of
                        // nothing.
                        if (Dich.DSTIPODICHIARANTE.Trim().Length == 0)
                        {
                            rTipoDich = new ReportParameter("rParamTipoDichiarante", "___________________________________________________");
                            break;
                        }
                        rTipoDich = new ReportParameter("rParamTipoDichiarante", Dich.DSTIPODICHIARANTE);
                        break;
                    default:
                        rTipoDich = new ReportParameter("rParamTipoDichiarante", Dich.DSTIPODICHIARANTE);
                        break;
                }
                ReportParameter rNome = new ReportParameter("rParamDatiPensionato", oStampaDichDecesso.GetParametriPensionatoCognomeNome());
                // A comma is appended to the tax code here, which the Espatrio report does not do.
                ReportParameter rCF = new ReportParameter("rParamCodiceFiscale", oStampaDichDecesso.GetParametriPensionatoCodiceFiscale() +",");
                ReportParameter rDataDecesso = new ReportParameter("rParamDataDecesso", oStampaDichDecesso.sDataDecesso);
                ReportParameter rData = new ReportParameter("rParamData", String.Format("{0:dd/MM/yyyy}", System.DateTime.Now));

                // rTipoDich is never null at this point, because every branch of the switch,
                // including default, assigns it.
                rptViewer.LocalReport.SetParameters(new ReportParameter[] { rMatricola, rUtente, rCodFisc, rTipoDich, rNome, rCF, rDataDecesso, rData });
                rptViewer.RefreshReport();
            }
            catch (Exception ex)
            {

            }
        }

        private void StampaDichZeroRed()
        {
            try
            {
                rptViewer.LocalReport.ReportEmbeddedResource = "DichiarazioniReddituali.Report.rDichZeroRed.rdlc";

                ReportParameter rMatricola = new ReportParameter("rParamMatricola", oStampaDichZeroRed.oMatricola.MatricolaCompleta);
                ReportParameter rUtente = new ReportParameter("rParamUtente", Tipologiche.DecodificaUtente(Program.FORNITORE.TIPOFORNITORE, Program.FORNITORE.CODICEUFFICIOFORNITORE) + " " + Program.FORNITORE.DENOMINAZIONE);
                ReportParameter rDati = new ReportParameter("rParamSottoscritto", oStampaDichZeroRed.GetDati());
                // The declaration text gets a dash and a space in front, so for example "ABC"
                // becomes "- ABC".
                ReportParameter rDichiara = new ReportParameter("rParamDichiara","- " + oStampaDichZeroRed.sDichiarazioneZeroRed);
                ReportParameter rData = new ReportParameter("rParamData", String.Format("{0:dd/MM/yyyy}", System.DateTime.Now));

                rptViewer.LocalReport.SetParameters(new ReportParameter[] { rMatricola, rUtente, rDati, rDichiara, rData });
                rptViewer.RefreshReport();
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// The designer attaches this to the viewer's Load event. It does nothing, and all report
        /// setup happens in frmStampa_Load.
        /// </summary>
        private void rptViewer_Load(object sender, EventArgs e)
        {

        }
    }
}
