using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        /// <summary>
        /// From Init_Form: the context menu (create an annotation) on the graph, and the File menu
        /// item that saves them shown only while there are new annotations.
        /// </summary>
        public void INIT_MENU_ANNOT()
        {
            pictureBoxCurs.ContextMenuStrip = contextMenuStrip1;
            sauverFichierAvecAnnotationToolStripMenuItem.Visible = Module1.NombreAnnotEnPlus != 0;
        }

        /// <summary>
        /// From SOURIS_ON: the point pressed is kept (in graph bitmap pixels) for the context menu;
        /// while the annotation window is open a left click places the current text there and is
        /// taken (1), so the cursors do not move.
        /// </summary>
        public byte SOURIS_ANNOT(MouseEventArgs e)
        {
            if (FichierOuvert == 0 || grapheFT.NewBitmap == null)
                return 0;
            SauvePositionXAnnot = e.X * grapheFT.NewBitmap.Width / Math.Max(1, pictureBoxCurs.Width);
            SauvePositionYAnnot = e.Y * grapheFT.NewBitmap.Height / Math.Max(1, pictureBoxCurs.Height);
            if (OnVaAjouterUneAnnotation == 0 || e.Button != MouseButtons.Left)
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
            if (FichierOuvert == 0)
                return;
            if (FormAnnotOuvert == 0)
                APPEL_ANNOT();
            if (grapheFT.AJOUT_ANNOT(SauvePositionXAnnot, SauvePositionYAnnot, AnnotVerticale) == 0)
                return;
            sauverFichierAvecAnnotationToolStripMenuItem.Visible = true;
            FormAnnot.buttonSave.Visible = FormAnnot.buttonEfface.Visible = true;
            RESIZE_FORM();
        }

        /// <summary>
        /// Writes the recording open with all its annotations (block after the samples), which
        /// OUVRIR_REC reads back; nothing is left to save then.
        /// </summary>
        public unsafe void SAVE_ANNOT()
        {
            if (FichierOuvert == 0)
                return;
            if (grapheft.ECRIRE_ANNOT(OuvrirRecord.VraiNomFichier ?? OuvrirRecord.NomFichier, EnteteFichier) == 0)
            {
                MessageBox.Show(Ajout_Annotation.TEXTE_ANNOT(7) + "\n" + OuvrirRecord.NomFichier, "VIEW", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            sauverFichierAvecAnnotationToolStripMenuItem.Visible = false;
            if (FormAnnotOuvert == 1)
                FormAnnot.buttonSave.Visible = FormAnnot.buttonEfface.Visible = false;
        }
    }
}
