/*
 * Carries an update result: a success flag starting true and an affected-row count starting at
 * zero.
 */
namespace DichiarazioniReddituali.DataAccessLayer
{
    internal class EsitoUpdate
    {
        public bool Esito { get; set; }
        public int RigheAffette { get; set; }

        public EsitoUpdate()
        {
            this.Esito = true;
            this.RigheAffette = 0;
        }
    }
}
