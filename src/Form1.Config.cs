using System;

namespace VIEW
{
    public partial class Form1
    {
        /// <summary>
        /// Opens the settings dialog on the page and channel given (grapheft.RETICULE). Its changes show
        /// at once; OK keeps them, Exit puts back the configuration, the header's channel entries (names,
        /// functions), the scales, the titles and the time window as they were.
        /// </summary>
        public unsafe void APPEL_RETICULE(byte Page, byte Voie)
        {
            if (FichierOuvert == 0 || grapheFT.SavConf == null) return;
            if (grapheFT.RETICULE(new Retic { maForm1 = this }, this, NomFichier, Page, Voie, ref MessageEntete, ref MessageTitreEntete) != 0) RECALCUL_FORM();
            RESIZE_FORM();
        }

        /// <summary>
        /// Reads a display configuration that SAUVE_CONF wrote, chosen in a dialog, with
        /// the channel scales when the file holds them; the channels of the open file are kept.
        /// </summary>
        public void OUVRIR_CONF()
        {
            if (grapheFT.LIRE_CONF(this, null) != 0)
                RESIZE_FORM();
        }

        /// <summary>
        /// Writes the display configuration to a file chosen in a dialog: tConfig as it is,
        /// then the scales of the 245 channels (TabCalculMin, then TabCalculMax).
        /// </summary>
        public void SAUVE_CONF()
        {
            grapheFT.ECRIRE_CONF(this, null);
        }

        /// <summary>
        /// Back to the configuration of the first start (grapheft.CONF_DEFAUT), with what
        /// FICHIER_OUVERT_OK sets for the open file (grapheft.CONF_VOIES): channels, XY, screens, scales.
        /// </summary>
        public unsafe void RESET_CONF_SPT()
        {
            grapheFT.CONF_DEFAUT();
            if (FichierOuvert == 1)
                grapheFT.CONF_VOIES(OuvrirRecord);
            RESIZE_FORM();
        }
    }
}
