using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        /// <summary>1 vertical (time) cursors, 0 horizontal (value) cursors: the Hor/Ver button.</summary>
        public byte TypeCurseur = 1;
        /// <summary>Horizontal cursors as fractions of the graph height from its top.</summary>
        public double CursSourisH1 = 0.30, CursSourisH2 = 0.60;
        /// <summary>Y cursor: its channel and value, chosen in FormCurseurY and moved by the mouse.</summary>
        public byte VoieCurseurY;
        public float ValeurCurseurY;

        // Souris : 1 pendant le deplacement d'un curseur, 2 pendant celui du curseur Y
        public void SOURIS_ON(MouseEventArgs e)
        {
            if (SOURIS_ANNOT(e) != 0 || FichierOuvert == 0 || BitmapCurseur == null || e.Button != MouseButtons.Left) return;
            Souris = grapheFT.SOURIS_PRISE(OnEstEnModifCurseurY, ValiditeCurseur, POSITION_SOURIS(e), TypeCurseur, CursSouris1, CursSouris2, CursSourisH1, CursSourisH2, ref SwitchSouris);
            if (Souris == 2) GLISSE_SOURIS(e);
            else if (Souris == 1) AFF_CURSEUR_FORM();
        }

        public void SOURIS_OFF(MouseEventArgs e)
        {
            Souris = 0;
        }

        public void GLISSE_SOURIS(MouseEventArgs e)
        {
            if (Souris == 1) grapheft.DEPLACE_CURSEUR(POSITION_SOURIS(e), TypeCurseur, SwitchSouris, ref CursSouris1, ref CursSouris2, ref CursSourisH1, ref CursSourisH2);
            else if (Souris == 2) ValeurCurseurY = grapheFT.VALEUR_Y_SOURIS(VoieCurseurY, e.Y, BitmapCurseur.Height, pictureBoxCurs.Height);
            if (Souris != 0) AFF_CURSEUR_FORM();
        }

        public void SOURIS_EN_DEHORS(EventArgs e)
        {
            Souris = 0;
        }

        public void CURSEUR_ON_OFF()
        {
            ValiditeCurseur = (byte)(ValiditeCurseur == 1 ? 0 : 1);
            AFF_CURSEUR_FORM();
        }

        public void MODIF_CURS_XY()
        {
            TypeCurseur = (byte)(TypeCurseur == 1 ? 0 : 1);
            AFF_CURSEUR_FORM();
        }

        /// <summary>Mouse position as a fraction of the graph area (grapheft.POSITION_SOURIS).</summary>
        public double POSITION_SOURIS(MouseEventArgs e)
        {
            return grapheFT.POSITION_SOURIS(e, TypeCurseur, BitmapCurseur.Size, pictureBoxCurs.Size);
        }

        /// <summary>
        /// Redraws both cursor layers over the graph: BitmapCurseur (the two cursors and their
        /// values) and BitmapCurseury (the Y cursor), the size of the graph bitmap.
        /// </summary>
        public void AFF_CURSEUR_FORM()
        {
            if (FichierOuvert == 0) return;
            grapheFT.CALQUES_CURSEUR(pictureBoxCurs.Size, ref BitmapCurseur, ref gpCurseur, ref BitmapCurseury, ref gpCurseury);
            grapheFT.AFF_CURSEURS(pictureBoxCurs, gpCurseur, gpCurseury, vScrollBarCurseur, ValiditeCurseur, TypeCurseur, CursSouris1, CursSouris2,
                CursSourisH1, CursSourisH2, SwitchSouris, ValiditeCurseurY, VoieCurseurY, ValeurCurseurY);
        }
    }
}
