/*
 * Tests for the income-period editing of frmInsRedditiSolleciti. The first test shows that periods
 * are added to and removed from a working copy, and that the subject's IMPORTIRED changes only
 * when ApplicaRedditi runs, with the periods left over stored from slot zero. The second test
 * shows that a start month after the end month is rejected with a non-null result and nothing is
 * stored.
 */
using System.Data;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti;
using Xunit;

namespace DichiarazioniReddituali.Tests
{
    public class RedditiTests
    {
        [Fact]
        public void InsRedditi_RiempieIMPORTIREDDalloSlotZeroSoloConOK()
        {
            // A campaign year of its own, so no other test's settings are touched.
            var anno = new EntitaImpostazioni();
            anno.Parametro.Valore = "9014";
            anno.ParametriFigli.Add(new Entry { Key = "ANNORICHIESTA", Valore = "9013" });
            anno.ParametriFigli.Add(new Entry { Key = "ANNOPREVENTIVO", Valore = "9014" });
            // Program.DATISISTEMA is static, so this campaign stays for the rest of the run; the
            // unused year 9014 keeps it apart from other tests' settings.
            Program.DATISISTEMA.Ordinaria.Figlio.Add(anno);

            var righe = new DataTable();
            righe.Columns.Add("ID"); righe.Columns.Add("DESCRIZIONE"); righe.Columns.Add("ANNUALE"); righe.Columns.Add("OBBLIGATORIO");
            righe.Rows.Add("A1", "Lavoro dipendente", "1", "1");
            var ds = new DataSet();
            ds.Tables.Add(righe);
            var titolare = new Soggetto { TIPOSOGGETTO = "T" };
            titolare.ValorizzaElencoRedditi(ds, "0");

            var frm = new frmInsRedditiSolleciti { Componente = titolare, TipoRigo = "01",
                DICH = new DichiarazioneReddituale { TIPOCAMPAGNA = "1", ANNOCAMPAGNA = "9014" } };
            Assert.True(frm.CaricaRedditi());
            // The working copy of the A1 row, separate from titolare's own list.
            TIPOREDDITO a1 = frm.redditiInModifica[0];
            Assert.Null(frm.AggiungiPeriodo(a1, false, "1", "6", "7000"));
            Assert.Null(frm.AggiungiPeriodo(a1, false, "7", "12", "8000"));
            // Removes the January to June period, leaving only July to December.
            frm.EliminaPeriodo(a1, false, 0);
            // Nothing has been written to the subject yet, because it is updated only when the
            // changes are applied.
            Assert.Null(titolare.ElencoRedditi[0].IMPORTIRED[0]);

            frm.ApplicaRedditi();
            IMPORTIPERIODO[] salvati = titolare.ElencoRedditi[0].IMPORTIRED;
            // ANNOREDDITO takes 9013, the ANNORICHIESTA of the added year, not the campaign year
            // 9014, and the remaining period moves down into slot 0.
            Assert.Equal(new[] { "9013", "7", "12" }, new[] { salvati[0].ANNOREDDITO, salvati[0].MESEINIZIO, salvati[0].MESEFINE });
            Assert.Equal(8000, salvati[0].IMPORTO);
            Assert.Null(salvati[1]);
        }

        [Fact]
        public void InsRedditi_RifiutaMeseInizioDopoMeseFine()
        {
            var reddito = new TIPOREDDITO { IDRIGO = "A1" };
            // A start month of 7 with an end month of 3 returns an error even on a bare form with
            // no subject or declaration set.
            Assert.NotNull(new frmInsRedditiSolleciti().AggiungiPeriodo(reddito, false, "7", "3", "100"));
            Assert.Null(reddito.IMPORTIRED[0]);
        }
    }
}
