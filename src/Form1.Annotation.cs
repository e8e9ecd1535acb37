using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        /// <summary>
        /// From SOURIS_ON: the point pressed is kept (in graph bitmap pixels) for the context menu;
        /// while the annotation window is open a left click places the current text there and is
        /// taken (1), so the cursors do not move.
        /// </summary>
        public byte SOURIS_ANNOT(MouseEventArgs e)
        {
            if (grapheFT.POINT_ANNOT(e, pictureBoxCurs.Size, FichierOuvert, OnVaAjouterUneAnnotation, ref SauvePositionXAnnot, ref SauvePositionYAnnot) == 0)
                return 0;
            CREATION_ANNOTATION();
            return 1;
        }

        /// <summary>
        /// Places the current text of the annotation window (opened if needed) at the point kept by
        /// SOURIS_ANNOT, then offers to save and erase it.
        /// </summary>
        public void CREATION_ANNOTATION()
        {
            if (FichierOuvert == 0) return;
            if (FormAnnotOuvert == 0) APPEL_ANNOT();
            if (grapheFT.NOUVELLE_ANNOT(SauvePositionXAnnot, SauvePositionYAnnot, AnnotVerticale, sauverFichierAvecAnnotationToolStripMenuItem, FormAnnot) != 0)
                RESIZE_FORM();
        }

        /// <summary>
        /// Writes the recording open with all its annotations (block after the samples), which
        /// OUVRIR_REC reads back; nothing is left to save then.
        /// </summary>
        public unsafe void SAVE_ANNOT()
        {
            if (FichierOuvert != 0 && grapheft.SAUVER_ANNOT(OuvrirRecord, EnteteFichier) != 0)
                grapheft.BOUTONS_ANNOT(sauverFichierAvecAnnotationToolStripMenuItem, FormAnnot, FormAnnotOuvert, false);
        }
    }
}
