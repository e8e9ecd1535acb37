using System;

namespace VIEW
{
    public partial class Form1
    {
        /// <summary>Excel 0, text 1, CSV 2: the file is chosen in saveFileDialog1, then the Export window
        /// offers Total or one sample out of n, and the annotations.</summary>
        public void EXPORT(byte TypeFichier)
        {
            if (FichierOuvert != 0)
                grapheft.EXPORT(this, saveFileDialog1, NomFichier, TypeFichier);
        }

        /// <summary>Proposes the recording's folder and name with the extension of the export:
        /// Excel 0 (.xls), text 1 (.txt), CSV 2 (.csv), bitmap 3 (.bmp).</summary>
        public void CALCUL_NOM_EXPORT(byte TypeFichier)
        {
            grapheft.NOM_EXPORT(saveFileDialog1, NomFichier, TypeFichier);
        }

        /// <summary>The graph with its cursors as shown, saved as a bitmap file.</summary>
        public void FAIRE_BITMAP()
        {
            if (FichierOuvert != 0)
                grapheFT.FAIRE_BITMAP(saveFileDialog1, NomFichier, pictureBoxFT.Size, BitmapCurseur, BitmapCurseury);
        }

        /// <summary>
        /// Page NumeroDeLaPage of NombreDePageTotal: that part of the window APPEL_IMPRESSION saved is
        /// computed and drawn on the page; after the last one the window is put back.
        /// </summary>
        public void IMPRESSION(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (!grapheFT.IMPRESSION(e, SaveOrigine_Fenetre, SaveDuree_Fenetre, ref NumeroDeLaPage, NombreDePageTotal))
                RECALCUL_FORM();
        }
    }
}
