using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public partial class grapheft
    {
        /// <summary>
        /// After FonctionNew stored function Module1.NumeroNewFonction: its channel joins the header's
        /// channels and the displayed and file channel sets (graph, cursors, exports, settings), the
        /// first one added is kept in PremiereFonctionAjoutee, and its scale is set at the next drawing
        /// (the caller's Modification computes the graph again).
        /// </summary>
        public unsafe void AJOUT_FONCTION()
        {
            byte Numero = (byte)(EnteteFichier->NombreVoie + Module1.NumeroNewFonction);
            EnteteFichier->NombreVoieTotal = (byte)(Numero + 1);
            EnteteFichier->NombreFonction = (byte)(Module1.NumeroNewFonction + 1);
            if (Module1.PremiereFonctionAjoutee < 0)
                Module1.PremiereFonctionAjoutee = Numero;
            Module1.NumeroNewFonction++;
            Module1.AJOUT_ONOFF(&SavConf->OnOff240, Numero);
            Module1.AJOUT_ONOFF(&SavConf->OnOff240Fichier, Numero);
            CalibreAFaire = 1;
        }
    }
}
