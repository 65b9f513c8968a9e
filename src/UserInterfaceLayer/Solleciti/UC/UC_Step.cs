/*
 * Base user control for a step. It holds a shared DataPacket and declares virtual hooks for
 * validating and saving, initialising, clearing fields, moving forward and enabling controls. In
 * this base class these hooks do nothing or return true. Protected helpers replace each part of
 * the packet with a new instance, and cleanDataPacket calls all four of them. setEditDopoModifica
 * sets the image code of the selected navigation node and then refreshes the tree.
 */
using System;
using System.Windows.Forms;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir;
using DichiarazioniReddituali.BusinessEntityLayer.GestioneTreeView;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.DataAccessLayer;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    public partial class UC_Step : UserControl
    {
        public enum TipoSalva
        {
            SALVA,
            SALVA_E_CONTINUA
        }

        /// <summary>
        /// The owner must set this before any clean helper runs, because those helpers dereference
        /// it and throw while it is null.
        /// </summary>
        private DataPacket _DataPacket;
        public DataPacket DataPacket
        {
            get { return _DataPacket;  }
            set { _DataPacket = value; }
        }

        public virtual string NomeStep
        {
            get
            {
                return "";
            }
        }
        public UC_Step()
        {
        }

        /// <summary>
        /// The base version ignores both arguments and returns true, so a step that does not
        /// override it always passes.
        /// </summary>
        public virtual bool validaEsalva(Boolean finestraErrori, TipoSalva tipoSalva)
        {
            bool ok = true;
            //implementate nelle derivate
            return ok;
        }

        public virtual void inizializza()
        {
            //implementata nelle derivate
        }

        public virtual void clearField()
        {
            //implementata nelle derivate
        }

        protected virtual void caricaUC()
        {
            //implementata nelle derivate
        }

        public virtual void clearFieldFromPacket()
        {
            //implementata nelle derivate
        }

        public virtual bool avanti()
        {
            //implementata nelle derivate
            return true;
        }

        public virtual void abilitaControlli(bool abilitati)
        {
            //implementata nelle derivate
        }
        protected void cleanDichiarazione()
        {
            DataPacket.Dichiarazione = new Dichiarazione();
        }

        protected void cleanDatiComuni()
        {
            DataPacket.DatiComuni = new DatiComuni();
        }

        protected void cleanDatiScatenati()
        {
            DataPacket.DatiScatenati = new DatiScatenati();
        }

        protected void cleanDichiarazioneReddituale()
        {
            DataPacket.DichiarazioneReddituale = new DichiarazioneReddituale();
        }

        /// <summary>
        /// Replaces the four parts in order: Dichiarazione, DatiComuni, DatiScatenati, then
        /// DichiarazioneReddituale.
        /// </summary>
        public void cleanDataPacket()
        {
            cleanDichiarazione();
            cleanDatiComuni();
            cleanDatiScatenati();
            cleanDichiarazioneReddituale();
        }

        public void setEditDopoModifica(int codeImage)
        {
            // When no node is selected, nothing happens; otherwise the tree is refreshed only
            // after the image code has been set.
            Navigazione nav = Program.GestoreNav_ACQ.getSelectedNav();
            if (nav != null)
            {
                nav.image = codeImage;
                Program.GestoreNav_ACQ.aggiornaTreeView();
            }
        }
    }
}
