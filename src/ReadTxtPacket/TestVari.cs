/*
 * Helpers that read RED packets and Excel sheets and write test files.
 * scriviCF_TXT_2012_Solleciti_Packet reads a TXT packet through LeggiPacchettoTxt. When the
 * outcome is OK, it writes into the Pacchetti\Test folder a file that lists each declaration's
 * holder fiscal code as a quoted, comma-separated list in parentheses. setSavePathTest fills the
 * static pathDirCorrente and pathPacchetti fields and must run before they are read, which the
 * packet method does first. getSoggettiFromExcel turns the rows of one worksheet into
 * SoggettoRigaScompattata objects, flagging bad birth dates and missing matricola values rather
 * than dropping the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.OleDb;
using System.Data;
using DichiarazioniReddituali.BusinessEntityLayer;
using System.Security.Cryptography;

namespace DichiarazioniReddituali.ReadTxtPacket
{
    public static class TestVari
    {
        /// <summary>
        /// Both paths are set by setSavePathTest and end with a backslash, so file names can be
        /// appended to them directly.
        /// </summary>
        public static string pathDirCorrente = "";
        public static string pathPacchetti = "";

        public static void scriviCF_TXT_2012_Solleciti_Packet(string pathFilePacket)
        {
            // trovo la directory dove devo salvare i files dei codici fiscali
            setSavePathTest();

            // Leggo il packetto
            LeggiPacchettoTxt lpt = new LeggiPacchettoTxt();
            EntityPacket ep = lpt.getEntityPacket(pathFilePacket, "2", "2012", false, 2);

            //if Esito è positivo
            List<DichiarazioneReddituale> ldr = ep.ListaDichiarazioni;
            LeggiPacchettoTxt.EsitoCreazioneEntityPacket esitoEp = ep.Esito;
            // Any other outcome writes nothing and returns without signalling.
            if ( esitoEp == LeggiPacchettoTxt.EsitoCreazioneEntityPacket.OK)
            {
                // Exceptions raised while building or writing the file reach the empty catch below
                // and are discarded, so the caller receives no error.
                try
                {
                    // Ends equal to ldr.Count and is printed in the header line.
                    int numCfTitolari = 0; // nunero codici fiscali titolari trovati

                    foreach (DichiarazioneReddituale dr in ldr)
                    {
                        numCfTitolari++;
                    }

                    // Prepara il contenuto del file .txt dei codici fiscali titolari
                    StringBuilder sb = new StringBuilder();
                    // PadRight only pads: a file name longer than 30 characters is kept whole and
                    // shifts the rest of the line.
                    sb.AppendLine("Pacchetto: " + Path.GetFileName(pathFilePacket).PadRight(30, ' ') + "  Tipo Campagna: " + "Sollecito".PadRight(20, ' ') + " Anno Campagna: " + "2012".PadRight(10, ' ') + " NumeroCF_Titolari: " + numCfTitolari);
                    // AppendLine writes the "\n" and then a line terminator, which leaves one
                    // empty line.
                    sb.AppendLine("\n");

                    List<string> lsCodFisTit = new List<string>();

                    // A declaration with no holder still adds a placeholder of sixteen A
                    // characters. The list therefore keeps one entry per declaration and matches
                    // the count in the header.
                    foreach (DichiarazioneReddituale dr in ldr)
                    {
                        // leggo il codice fiscale del titolare
                        string cfTit = (dr.Nucleo.getTitolare() != null) ? dr.Nucleo.getTitolare().CODICEFISCALE : "AAAAAAAAAAAAAAAA";
                        lsCodFisTit.Add(cfTit);
                    }

                    // lsCodFisTit dovrebbe contenere ora tutti i codici fiscali dei titolari di questo pacchetto
                    sb.Append("(");
                    // No comma follows the last item: three codes give ('X','Y','Z'), and an empty
                    // packet gives ().
                    int count = 0;
                    foreach (string cftit in lsCodFisTit)
                    {
                        count ++;
                        sb.Append("'" + cftit + "'");
                        if (count != lsCodFisTit.Count)
                            sb.Append(",");
                    }

                    sb.Append(")");
                    sb.AppendLine("\n");

                    string fileText = sb.ToString();

                    // ora scrivo nella directory di test trovata il file nuovo
                    string filename = "CF_Titolari_" + Path.GetFileNameWithoutExtension(pathFilePacket) + ".txt";
                    // pathDirCorrente already ends with a backslash, so plain concatenation forms
                    // the path. A file with the same name is overwritten.
                    string fullPathFilename = pathDirCorrente + filename;

                    // Encoding.UTF8 makes the writer emit a UTF-8 byte-order mark before the text.
                    StreamWriter outfile = new StreamWriter(fullPathFilename, false, Encoding.UTF8);
                    try
                    {
                        // memorizzo la stringa
                        outfile.Write(fileText);
                    }
                    finally
                    {
                        if (outfile != null)                        
                            outfile.Dispose();                        
                    }
                }
                catch
                { }
            }
        }

        private static void setSavePathTest()
        {
            // TrimEnd with this array strips any number of trailing backslashes from PATHFILE, and
            // then exactly one is added.
            char[] cchar = { '\\' };

            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(Program.Global_AppPath + "\\Pacchetti\\Test");

            // la directory corrente sarà la sottocartella di test dei pacchetti
            pathDirCorrente = Path.Combine(Program.Global_AppPath, "Pacchetti\\Test\\");
            // indovino tramite la configurazione il path della directory base dei pacchetti
            pathPacchetti =    DichiarazioniReddituali.Properties.Settings.Default.PATHFILE.TrimEnd(cchar) + "\\";
        }

        public static List<SoggettoRigaScompattata> getSoggettiFromExcel(string PathXLS, string worksheetName)
        {
            List<SoggettoRigaScompattata> retVal = new List<SoggettoRigaScompattata>();

            // Jet 4.0 with Excel 8.0 reads .xls workbooks. IMEX=1 reads mixed-type columns as
            // text. HDR=NO returns the first row as data, which is why the loop below starts at
            // row 1.
            string csPathXLS = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};" + "Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO\"", PathXLS);

            OleDbConnection cnn = null;
            OleDbCommand cmd = null;
            OleDbDataAdapter da = null;
            try
            {
                cnn = new OleDbConnection(csPathXLS);
                cnn.Open();
                // Removing ']' keeps the name inside the bracketed identifier, and the '$' suffix
                // is how Jet addresses a whole worksheet.
                cmd = new OleDbCommand("SELECT * FROM [" + (worksheetName ?? "").Replace("]", string.Empty) + "$]", cnn);
                cmd.CommandType = System.Data.CommandType.Text;
                da = new OleDbDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);

                // Row 0 is the sheet's heading row and is skipped. Every remaining row yields one
                // object, even when it has errors.
                for (int i = 1; i < dt.Rows.Count; i++)
                {
                    SoggettoRigaScompattata ssr = new SoggettoRigaScompattata();
                    string cellVal = "";
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        cellVal = dt.Rows[i][j].ToString().Trim();
                        // Only columns 0, 2–5 and 10–12 are mapped; all others are ignored.
                        switch (j)
                        {
                            case 0:
                                ssr.CodiceFiscale = cellVal; //CF
                                break;

                            case 2:
                                ssr.Soggetto = cellVal;
                                break;

                            case 3:
                                ssr.Cognome = cellVal;
                                break;

                            case 4:
                                ssr.Nome = cellVal;
                                break;

                            case 5:
                                try
                                {
                                    // DateTime.Parse uses the current culture, so a cell such as
                                    // 03/04/1950 is read day-first or month-first depending on the
                                    // machine. A value that cannot be parsed becomes MinValue and
                                    // is flagged.
                                    ssr.DataDiNascita = DateTime.Parse(cellVal);
                                }
                                catch
                                {
                                    ssr.DataDiNascita = DateTime.MinValue;
                                    ssr.errori.Add(SoggettoRigaScompattata.TipoErrore.DataDiNascita);
                                }
                                break;

                            case 10:
                                ssr.StatoCivileConfermato = cellVal;
                                break;

                            case 11:
                                try
                                {
                                    // A non-numeric or empty cell falls back to 1 without
                                    // recording an error.
                                    ssr.EntePensionistico = Int32.Parse(cellVal);
                                }
                                catch
                                {
                                    ssr.EntePensionistico = 1;
                                }
                                break;
                            case 12:
                                // An empty cell leaves Matricola unset and records a Matricola
                                // error.
                                if (!string.IsNullOrEmpty(cellVal))
                                    ssr.Matricola = cellVal;
                                else
                                    ssr.errori.Add(SoggettoRigaScompattata.TipoErrore.Matricola);
                                break;
                            default:
                                break;
                        }
                    }
                    retVal.Add(ssr);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including opening the workbook, is rethrown with the path in the
                // message and the original exception as the inner exception.
                throw new InvalidOperationException("Lettura del foglio Excel non riuscita: " + PathXLS, ex);
            }
            finally
            {
                // Runs on success and failure alike. The connection is closed only if it reached
                // the Open state, and each object is disposed only if it was created.
                if (cnn != null && cnn.State == ConnectionState.Open)
                {
                    cnn.Close();
                }

                if (cnn != null) cnn.Dispose();
                if (cmd != null) cmd.Dispose();
                if (da != null) da.Dispose();
            }



            return retVal;
        }

        public static void scriviRigaTXT2012Solleciti(string pathFilePacket, List<SoggettoRigaScompattata> srs)
        { 
        }
    }
}
