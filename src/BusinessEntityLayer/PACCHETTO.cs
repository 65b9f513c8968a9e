namespace DichiarazioniReddituali.BusinessEntityLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;

    using DataAccessLayer;

    /// <summary>
    /// The pacchetto.
    /// </summary>
    internal class PACCHETTO
    {
        

        /// <summary>
        /// The presa visione.
        /// </summary>
        public string PRESAVISIONE = "1";

        /// <summary>
        /// The totale record pacchetto.
        /// </summary>
        public static int TotaleRecordPacchetto = 800;

        /// <summary>
        /// The id.
        /// </summary>
        public int ID;

        /// <summary>
        /// The nomefilexml.
        /// </summary>
        public string NOMEFILEXML;

        /// <summary>
        /// The nomefilecompresso.
        /// </summary>
        public string NOMEFILECOMPRESSO;

        /// <summary>
        /// The fase.
        /// </summary>
        public string FASE;

        /// <summary>
        /// The datacreazione.
        /// </summary>
        public string DATACREAZIONE;

        /// <summary>
        /// The note.
        /// </summary>
        public string NOTE;

        /// <summary>
        /// The sbloccato.
        /// </summary>
        public string SBLOCCATO;

        /// <summary>
        /// The datasblocco.
        /// </summary>
        public string DATASBLOCCO;

        /// <summary>
        /// The totaledichiarazioni.
        /// </summary>
        public int TOTALEDICHIARAZIONI;

        /// <summary>
        /// The versione.
        /// </summary>
        public string VERSIONE;

        /// <summary>
        /// The path file.
        /// </summary>
        public string pathFile;

        /// <summary>
        /// The proceduraacquisizione.
        /// </summary>
        public string PROCEDURAACQUISIZIONE;

        /// <summary>
        /// The annocampagna.
        /// </summary>
        public string ANNOCAMPAGNA;

        /// <summary>
        /// The annoreddito.
        /// </summary>
        public string ANNOREDDITO;

        /// <summary>
        /// The tipocampagna.
        /// </summary>
        public string TIPOCAMPAGNA;

        /// <summary>
        /// The cartella controllo.
        /// </summary>
        public string cartellaControllo = string.Empty;

        /// <summary>
        /// The cartella log.
        /// </summary>
        public string cartellaLog = string.Empty;

        /// <summary>
        /// The cartella trasm.
        /// </summary>
        public string cartellaTrasm = string.Empty;

        /// <summary>
        /// The cartella elab.
        /// </summary>
        public string cartellaElab = string.Empty;

        /// <summary>
        /// The cartella elab errore.
        /// </summary>
        public string cartellaElabErrore = string.Empty;

        /// <summary>
        /// The nome file log.
        /// </summary>
        public string nomeFileLog = string.Empty;

        /// <summary>
        /// The esiti.
        /// </summary>
        public TabellaCodificaEsiti Esiti = Program.ErroriEsiti;

        /// <summary>
        /// The parametri.
        /// </summary>
        private Parametri parametri = new Parametri();

        /// <summary>
        /// The fornitore.
        /// </summary>
        public ANAGRAFICAFORNITORE Fornitore = new ANAGRAFICAFORNITORE();

        /// <summary>
        /// The dichiarazioni pacchetto.
        /// </summary>
        public List<DichiarazioneReddituale> DichiarazioniPacchetto = new List<DichiarazioneReddituale>();

        /// <summary>
        /// The scarta pacchetto.
        /// </summary>
        public bool ScartaPacchetto;

        /// <summary>
        /// The fornitore errato.
        /// </summary>
        public bool FornitoreErrato;

        /// <summary>
        /// The lista errori.
        /// </summary>
        public List<Entry> ListaErrori = new List<Entry>();

        /// <summary>
        /// The lista warning.
        /// </summary>
        public List<Entry> ListaWarning = new List<Entry>();

        /// <summary>
        /// The controlla dichiarazione 9.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool ControllaDichiarazione9()
        {
            // Returns false as soon as one declaration in the package has a holder in its
            // household and type "9"; an empty package returns true.
            foreach (DichiarazioneReddituale d in this.DichiarazioniPacchetto)
            {
                if (d.Nucleo.getTitolare() != null && d.TIPODICHIARAZIONE == "9")
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The add errore.
        /// </summary>
        /// <param name="codice">
        /// The codice.
        /// </param>
        /// <param name="Descrizione">
        /// The descrizione.
        /// </param>
        public void AddErrore(string codice, string Descrizione)
        {
            // Errors and warnings share the Entry shape: the code goes in Valore and the
            // description in err.
            Entry e = new Entry();
            e.Valore = codice;
            e.err = Descrizione;
            this.ListaErrori.Add(e);
        }

        /// <summary>
        /// The add warning.
        /// </summary>
        /// <param name="codice">
        /// The codice.
        /// </param>
        /// <param name="Descrizione">
        /// The descrizione.
        /// </param>
        public void AddWarning(string codice, string Descrizione)
        {
            Entry e = new Entry();
            e.Valore = codice;
            e.err = Descrizione;
            this.ListaWarning.Add(e);
        }

        /// <summary>
        /// The valorizza.
        /// </summary>
        /// <param name="riga">
        /// The riga.
        /// </param>
        public void Valorizza(DataRow riga)
        {
            // Every column is read through ToString, so a NULL column becomes an empty string;
            // only ID is parsed and throws if it is not an integer. TOTALEDICHIARAZIONI is not
            // read back here and keeps its previous value.
            this.ID = int.Parse(riga["ID"].ToString());
            this.NOMEFILEXML = riga["NOMEFILEXML"].ToString();
            this.NOMEFILECOMPRESSO = riga["NOMEFILECOMPRESSO"].ToString();
            this.FASE = riga["FASE"].ToString();
            this.DATACREAZIONE = riga["DATACREAZIONE"].ToString();
            this.NOTE = riga["NOTE"].ToString();
            this.SBLOCCATO = riga["SBLOCCATO"].ToString();
            this.DATASBLOCCO = riga["DATASBLOCCO"].ToString();
            this.VERSIONE = riga["VERSIONE"].ToString();
            this.ANNOREDDITO = riga["ANNOREDDITO"].ToString();
            this.TIPOCAMPAGNA = riga["TIPOCAMPAGNA"].ToString();
            // The column FLAGPRESAVISIONE overwrites the default of "1" set on the field.
            this.PRESAVISIONE = riga["FLAGPRESAVISIONE"].ToString();
        }

        /// <summary>
        /// The inserisci in tabella.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool InserisciInTabella()
        {
            GestioneQuery ges = new GestioneQuery();
            // Values are joined into the statement as quoted literals, so each text field goes
            // through EscapeSql; the creation date comes from the database clock through
            // getdate(), not from the client.
            string query = "insert into PACCHETTI (" +
                           "  NOMEFILEXML,NOMEFILECOMPRESSO,FASE,DATACREAZIONE,TOTALEDICHIARAZIONI,NOTE,SBLOCCATO,VERSIONE,ANNOREDDITO,TIPOCAMPAGNA,FLAGPRESAVISIONE) " + "values ('" +
                           EscapeSql(NOMEFILEXML) + "','" + EscapeSql(NOMEFILECOMPRESSO) + "','" + EscapeSql(FASE) + "', getdate(),'" +
                           TOTALEDICHIARAZIONI.ToString()
                           + "','" +
                           EscapeSql(NOTE) + "','" +
                           EscapeSql(SBLOCCATO) + "','" +
                           EscapeSql(VERSIONE) + "','" + EscapeSql(ANNOREDDITO) + "','" +
                           EscapeSql(TIPOCAMPAGNA) +
                           "','" + EscapeSql(PRESAVISIONE) + "')";
            return ges.AggiornaTabelle(query);
        }

        /// <summary>
        /// The ricerca nome file compresso.
        /// </summary>
        public void RicercaNomeFileCompresso()
        {
            GestioneQuery ges = new GestioneQuery();
            // Only the first matching row is loaded; when nothing is found or the search returns
            // null, the fields keep their current values.
            string query = "SELECT * FROM PACCHETTI WHERE NOMEFILECOMPRESSO = '" + EscapeSql(this.NOMEFILECOMPRESSO) + "'";
            DataSet ds = ges.EseguiRicerca(query);
            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.Valorizza(ds.Tables[0].Rows[0]);
                }
            }
        }

        /// <summary>
        /// The aggiorna sblocco pacchetto.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool AggiornaSbloccoPacchetto()
        {
            GestioneQuery ges = new GestioneQuery();
            // Needs ID to be loaded first, for example by RicercaNomeFileCompresso; with the
            // default ID of 0 the update targets the row with ID 0.
            string query = "UPDATE PACCHETTI SET SBLOCCATO = 'S' ,DATASBLOCCO = GETDATE() " + "WHERE ID = " + this.ID + string.Empty;
            return ges.AggiornaTabelle(query);
        }

        /// <summary>
        /// The creaCartellaControllo.
        /// </summary>
        private void creaCartellaControllo()
        {
            // Must run before the other folder methods, because they all build their paths under
            // cartellaControllo. Example: folder "C:\Work" gives "C:\Work/Controllo/Esito".
            this.cartellaControllo = this.parametri.nomeCartella + "/Controllo";
            // CreateDirectory does nothing if the folder already exists, so calling it again on
            // each start is harmless.
            Directory.CreateDirectory(this.cartellaControllo);
        }

        /// <summary>
        /// The creaCartellaLog.
        /// </summary>
        private void creaCartellaLog()
        {
            this.cartellaLog = this.cartellaControllo + "/Esito";
            Directory.CreateDirectory(this.cartellaLog);
        }

        /// <summary>
        /// The creaCartellaTrasmessi.
        /// </summary>
        private void creaCartellaTrasmessi()
        {
            this.cartellaTrasm = this.cartellaControllo + "/Trasm";
            Directory.CreateDirectory(this.cartellaTrasm);
        }

        /// <summary>
        /// The creaCartellaElaborati.
        /// </summary>
        private void creaCartellaElaborati()
        {
            this.cartellaElab = this.cartellaControllo + "/Elab";
            Directory.CreateDirectory(this.cartellaElab);
        }

        /// <summary>
        /// The creaCartellaElabErrore.
        /// </summary>
        private void creaCartellaElabErrore()
        {
            this.cartellaElabErrore = this.cartellaControllo + "/ElabConErrore";
            Directory.CreateDirectory(this.cartellaElabErrore);
        }

        /// <summary>
        /// The leggiParametri.
        /// </summary>
        public void LeggiParametri()
        {
            // The shared error text is cleared even when there are no arguments; in that case no
            // folder is created and the folder fields stay empty.
            Program.Errori = string.Empty;
            if (Program.Arguments.Length > 0)
            {
                // A first argument of the form "folder,file" supplies both the working folder and
                // the package file name; without a comma it is only the folder.
                if (Program.Arguments[0] != null && Program.Arguments[0].Contains(","))
                {
                    string[] arg = Program.Arguments[0].Split(new char[] { ',' });

                    this.parametri.nomeCartella = arg[0].Trim();
                    if (Program.Arguments.Length > 0)
                    {
                        // Reads the second part of the split. A first argument that is only
                        // "folder," gives an empty file name after Trim.
                        this.parametri.nomeFile = arg[1].Trim();
                    }
                }
                else
                {
                    this.parametri.nomeCartella = Program.Arguments[0].ToString().Trim();
                }

                // Order matters: Controllo is created first and its path is then used by the four
                // subfolders.
                this.creaCartellaControllo();
                this.creaCartellaLog();
                this.creaCartellaElaborati();
                this.creaCartellaTrasmessi();
                this.creaCartellaElabErrore();
            }
        }

        /// <summary>
        /// The ricerca dichiarazioni.
        /// </summary>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int RicercaDichiarazioni()
        {
            // Picks at most TotaleRecordPacchetto declarations (800 by default) for the current
            // campaign year and type.
            string query = " SELECT TOP(" + TotaleRecordPacchetto + ") MATRICOLA FROM " + NomiTabelle.Dichiarazioni + " WHERE ANNOCAMPAGNA ='" + EscapeSql(this.ANNOCAMPAGNA) +
                           "'  AND TIPOCAMPAGNA ='" + EscapeSql(this.TIPOCAMPAGNA) + "'";
            // Acquired or annulled-not-yet-sent declarations of this campaign only;
            // AggiornaDichiarazioniPAcchetto repeats the same condition and order so that both pick
            // the same rows.
            query += " AND (FLAGSTATOLAVORAZIONE IN('A') OR (FLAGANNULLATA = 'S' AND FLAGSTATOLAVORAZIONE != 'C')) ORDER BY MATRICOLA";

            GestioneQuery ges = new GestioneQuery();
            DataSet ds = ges.EseguiRicerca(query);
            if (ds != null)
            {
                foreach (DataRow d in ds.Tables[0].Rows)
                {
                    // Each row is loaded in full through CaricaDichiarazione, with the phase set
                    // to "M", and appended to any declarations already in the list.
                    DichiarazioneReddituale dichiarazioneReddituale = new DichiarazioneReddituale();
                    dichiarazioneReddituale.ANNOCAMPAGNA = this.ANNOCAMPAGNA;
                    dichiarazioneReddituale.TIPOCAMPAGNA = this.TIPOCAMPAGNA;
                    ParametriMatricola pm = new ParametriMatricola();
                    pm.ANNOCAMPAGNA = this.ANNOCAMPAGNA;
                    pm.TIPOCAMPAGNA = this.TIPOCAMPAGNA;
                    dichiarazioneReddituale.MATRICOLA = new Matricola(d["MATRICOLA"].ToString(), pm);
                    // ID_RIGHI and RIGHI both take the key of the row type derived from the
                    // matricola.
                    dichiarazioneReddituale.ID_RIGHI = dichiarazioneReddituale.MATRICOLA.TipoRigo.Key.ToString();
                    dichiarazioneReddituale.RIGHI = dichiarazioneReddituale.MATRICOLA.TipoRigo.Key.ToString();
                    dichiarazioneReddituale.FASEDICHIARAZIONE = "M";
                    dichiarazioneReddituale.CaricaDichiarazione();
                    this.DichiarazioniPacchetto.Add(dichiarazioneReddituale);
                }
            }
            else
            {
                // A null result returns 0 and leaves the list unchanged; otherwise the count is
                // the number of rows read, not the size of the list.
                return 0;
            }

            return ds.Tables[0].Rows.Count;
        }

        /// <summary>
        /// The aggiorna dichiarazioni pacchetto.
        /// </summary>
        /// <param name="NomefilePacchetto">
        /// The nomefile pacchetto.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool AggiornaDichiarazioniPAcchetto(string NomefilePacchetto)
        {
            string query = string.Empty;
            // Status A becomes T (transmitted) and a cancelled declaration becomes C; any other
            // status is kept. Each selected row is tagged with the package file name and today's
            // date, written in the local short date format.
            query = "UPDATE " + NomiTabelle.Dichiarazioni + " SET   FLAGSTATOLAVORAZIONE =  (CASE  WHEN (FLAGSTATOLAVORAZIONE ='A') THEN 'T' " + "\twhen (FLAGANNULLATA = 'S') then 'C' " +
                    "\telse FLAGSTATOLAVORAZIONE " + "\tEND  ) , PACCHETTO = '" + EscapeSql(NomefilePacchetto) +
                    "',  DATATRASMISSIONE = '" + DateTime.Now.ToShortDateString() + "'  WHERE ANNOCAMPAGNA ='" + EscapeSql(this.ANNOCAMPAGNA) + "' AND TIPOCAMPAGNA ='" +
                    EscapeSql(this.TIPOCAMPAGNA) + "'";
            // The subquery uses the same TOP, filter and order as RicercaDichiarazioni, so it picks
            // the same declarations that were loaded.
            query += " AND MATRICOLA IN ( SELECT TOP(" + TotaleRecordPacchetto + ") MATRICOLA FROM " + NomiTabelle.Dichiarazioni + " WHERE ANNOCAMPAGNA ='" +
              EscapeSql(this.ANNOCAMPAGNA) + "' AND TIPOCAMPAGNA ='" + EscapeSql(this.TIPOCAMPAGNA) + "'";
            query += " AND (FLAGSTATOLAVORAZIONE IN('A') OR (FLAGANNULLATA = 'S' AND FLAGSTATOLAVORAZIONE != 'C')) ORDER BY MATRICOLA)";

            GestioneQuery ges = new GestioneQuery();
            return ges.AggiornaTabelle(query);
        }

        /// <summary>
        /// The ricercadichiazione.
        /// </summary>
        /// <param name="matricola">
        /// The matricola.
        /// </param>
        /// <returns>
        /// The <see cref="DichiarazioneReddituale"/>.
        /// </returns>
        public DichiarazioneReddituale ricercadichiazione(string matricola)
        {
            foreach (DichiarazioneReddituale d in this.DichiarazioniPacchetto)
            {
                // Compares the full matricola exactly, case included; returns the first match, or
                // null when nothing matches.
                if (d.MATRICOLA.MatricolaCompleta == matricola)
                {
                    return d;
                }
            }

            return null;
        }

        /// <summary>
        /// Doubles the single quotes of a value written into a SQL string literal.
        /// </summary>
        /// <param name="valore">
        /// The valore.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string EscapeSql(string valore)
        {
            // Only single quotes are doubled, so the value is safe to place inside '...'; null is
            // passed through as it is.
            return valore == null ? null : valore.Replace("'", "''");
        }

        /// <summary>
        /// The parametri.
        /// </summary>
        private class Parametri
        {
            /// <summary>
            /// The nome cartella.
            /// </summary>
            public string nomeCartella = string.Empty;

            /// <summary>
            /// The nome file del pacchetto
            /// </summary>
            public string nomeFile = string.Empty;
        }
    }
}
