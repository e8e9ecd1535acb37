using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        public void OUVRIR_FICHIER()
        {
            string Nom = grapheft.CHOIX_REC(openFileDialog1, TEXTE_FORM1(25));
            if (Nom != null)
                APPEL_FICHIER(Nom, Nom, 0);
        }

        /// <summary>
        /// After OUVRIR_REC opened a file: its channels in SavConf (the chosen ones shown), the
        /// screens of the chosen layout, titles, whole-file window, then the computation.
        /// </summary>
        public void FICHIER_OUVERT_OK()
        {
            DateTrigger = grapheFT.CONF_FICHIER(OuvrirRecord, NomFichier, this, backgroundWorker1, out MessageEntete, out MessageEntSimplifie, out MessageTitreEntete);
            FichierOuvert = 1;
            Init_Form();
            RECALCUL_FORM();
        }

        /// <summary>
        /// The recording changes (another file, a function added): the computation running is
        /// stopped; a file still open gets its new channels shown and is computed again.
        /// </summary>
        public void Modification()
        {
            if (grapheFT.MODIFICATION(progressBar1, ref FichierOuvert) != 0)
                RECALCUL_FORM();
            else
                RESIZE_FORM();
        }

        /// <summary>
        /// Layout for the window size: scroll bars from Setup, bitmaps at the size of pictureBoxFT,
        /// then the graph drawn again when a computation is done, and the cursors over it.
        /// </summary>
        public void RESIZE_FORM()
        {
            if (grapheFT != null && grapheFT.DIMENSIONS(hScrollBarFT, vScrollBarCurseur, pictureBoxFT, pictureBoxCurs,
                FichierOuvert, MessageEntete, MessageTitreEntete, ref LargeurImage, ref HauteurImage) != 0)
                AFF_CURSEUR_FORM();
        }

        /// <summary>
        /// Every 10 ms: opens the file named at start, shows the progress of the computation and,
        /// when it is done (CalculTerminer 2, 3 after a checksum error), converts and draws it.
        /// </summary>
        public void TIMER1()
        {
            string Fichier = ArgumentDemarrage;
            ArgumentDemarrage = null;
            if (Fichier != null) APPEL_FICHIER(Fichier, Fichier, 0);
            if (grapheFT != null) grapheFT.FIN_CALCUL(progressBar1, DemandeCalcul, RESIZE_FORM);
        }
    }
}
