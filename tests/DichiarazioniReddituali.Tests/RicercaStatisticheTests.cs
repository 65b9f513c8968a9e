/*
 * Integration tests for the static search and statistics queries of frmRicerca and frmStatistiche,
 * run against a real SQLite file. xUnit builds a new instance for each test, so each test gets a
 * fresh database from the constructor and Dispose deletes it afterwards. The "DB" collection runs
 * them one at a time because Crea changes the global connection string.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti;
using Xunit;

namespace DichiarazioniReddituali.Tests
{
    [Collection("DB")]
    public class RicercaStatisticheTests : IDisposable
    {
        /// <summary>
        /// A GUID in the file name gives every test instance its own database file in the temp
        /// folder.
        /// </summary>
        private readonly string db = Path.Combine(Path.GetTempPath(), "ricstat_" + Guid.NewGuid().ToString("N") + ".sdf");

        // Database from DB/DichiarazioniReddituali.sql with two declarations of campaign 2014/1:
        // one acquisita (holder RSSMRA80A01H501U), one bozza (holder VRDGPP70A01H501X).
        public RicercaStatisticheTests()
        {
            string sql = "INSERT INTO DICHIARAZIONI (MATRICOLA,ANNOCAMPAGNA,TIPOCAMPAGNA,FLAGSTATOLAVORAZIONE,FLAGANNULLATA,TIPODICHIARAZIONE,PACCHETTO,DATAACQUISIZIONE) VALUES ('MAT1','2014','1','A','N','1','','2014-05-02 10:00:00');\n"
                + "INSERT INTO DICHIARAZIONI (MATRICOLA,ANNOCAMPAGNA,TIPOCAMPAGNA,FLAGSTATOLAVORAZIONE,FLAGANNULLATA,TIPODICHIARAZIONE,PACCHETTO,DATAACQUISIZIONE) VALUES ('MAT2','2014','1','B','N','1','','2014-05-03 10:00:00');\n"
                + "INSERT INTO ANAGRAFICASOGGETTI (MATRICOLA,CODICEFISCALE,ANNOCAMPAGNA,TIPOCAMPAGNA,COGNOME,NOME,TIPOSOGGETTO,DOCUMENTATO,DICHIARATO,TIPODICHIARAZIONE,CF_RIENTRATO) VALUES ('MAT1','RSSMRA80A01H501U','2014','1','ROSSI','MARIO','T','N','S','1','RSSMRA80A01H501U');\n"
                + "INSERT INTO ANAGRAFICASOGGETTI (MATRICOLA,CODICEFISCALE,ANNOCAMPAGNA,TIPOCAMPAGNA,COGNOME,NOME,TIPOSOGGETTO,DOCUMENTATO,DICHIARATO,TIPODICHIARAZIONE,CF_RIENTRATO) VALUES ('MAT2','VRDGPP70A01H501X','2014','1','VERDI','GIUSEPPE','T','N','S','1','VRDGPP70A01H501X');\n";
            // Crea also repoints Program.Global_ConnectionString at this file.
            DatabaseDiProva.Crea(db, sql);
        }

        public void Dispose()
        {
            File.Delete(db);
        }

        [Fact]
        public void CercaDichiarazioni_TrovaPerCodiceFiscaleDelTitolare()
        {
            // The holder's fiscal code matches only MAT1, even though MAT2 is in the same
            // campaign.
            DataTable trovate = frmRicerca.CercaDichiarazioni("1", "2014", "", "RSSMRA80A01H501U");
            Assert.Equal(new[] { "MAT1" }, trovate.Rows.Cast<DataRow>().Select(r => r["MATRICOLA"].ToString()));
            Assert.Equal("ROSSI", trovate.Rows[0]["COGNOME"].ToString());

            // A fiscal code with no matching subject gives an empty table rather than null.
            Assert.Empty(frmRicerca.CercaDichiarazioni("1", "2014", "", "BNCLRA85A41H501Z").Rows);
        }

        [Fact]
        public void CalcolaStatistiche_ContaLeDichiarazioniPerStato()
        {
            DataTable conteggi = frmStatistiche.CalcolaStatistiche("1", "2014");
            // Single throws unless exactly one row has the given label, so each label must appear
            // exactly once in the result.
            Func<string, int> numero = voce => (int)conteggi.Rows.Cast<DataRow>().Single(r => r["VOCE"].ToString() == voce)["NUMERO"];

            // The total counts both declarations, whatever their state.
            Assert.Equal(2, numero("Dichiarazioni salvate"));
            Assert.Equal(1, numero("Stato: Acquisita"));
            Assert.Equal(1, numero("Stato: Bozza"));
            // A state with no declarations is still listed, with a count of zero.
            Assert.Equal(0, numero("Stato: Trasmessa"));
        }
    }
}
