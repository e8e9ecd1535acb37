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
            if (SOURIS_ANNOT(e) != 0) return;
            if (FichierOuvert == 0 || BitmapCurseur == null || e.Button != MouseButtons.Left)
                return;
            if (OnEstEnModifCurseurY == 1)
            {
                Souris = 2;
                GLISSE_SOURIS(e);
                return;
            }
            if (ValiditeCurseur == 0)
                return;
            double C = POSITION_SOURIS(e);
            double D1 = Math.Abs(C - (TypeCurseur == 1 ? CursSouris1 : CursSourisH1));
            double D2 = Math.Abs(C - (TypeCurseur == 1 ? CursSouris2 : CursSourisH2));
            // Un curseur est pris a moins de 8 points de l'image
            if (Math.Min(D1, D2) * (TypeCurseur == 1 ? grapheFT.ScrollX : grapheFT.ScrollY) > 8)
                return;
            SwitchSouris = (byte)(D1 <= D2 ? 0 : 1);
            Souris = 1;
            AFF_CURSEUR_FORM();
        }

        public void SOURIS_OFF(MouseEventArgs e)
        {
            Souris = 0;
        }

        public void GLISSE_SOURIS(MouseEventArgs e)
        {
            if (Souris == 1)
            {
                double C = Math.Max(0.0, Math.Min(1.0, POSITION_SOURIS(e)));
                if (TypeCurseur == 1 && SwitchSouris == 0) CursSouris1 = C;
                else if (TypeCurseur == 1) CursSouris2 = C;
                else if (SwitchSouris == 0) CursSourisH1 = C;
                else CursSourisH2 = C;
            }
            else if (Souris == 2)
            {
                // Le curseur Y reste dans l'ecran de sa voie
                double V = grapheFT.VALEUR_Y(VoieCurseurY, e.Y * (float)BitmapCurseur.Height / pictureBoxCurs.Height);
                ValeurCurseurY = (float)Math.Max(grapheFT.TabCalculMin[VoieCurseurY], Math.Min(grapheFT.TabCalculMax[VoieCurseurY], V));
            }
            else
                return;
            AFF_CURSEUR_FORM();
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

        /// <summary>
        /// Mouse position as a fraction of the graph area: of its width for vertical cursors, of its
        /// height for horizontal ones (the cursor bitmap is drawn stretched over pictureBoxCurs).
        /// </summary>
        public double POSITION_SOURIS(MouseEventArgs e)
        {
            if (TypeCurseur == 1)
                return (e.X * (double)BitmapCurseur.Width / pictureBoxCurs.Width - grapheFT.DebutScrollX) / Math.Max(1, (int)grapheFT.ScrollX);
            return (e.Y * (double)BitmapCurseur.Height / pictureBoxCurs.Height - grapheFT.DebutScrollY) / Math.Max(1, (int)grapheFT.ScrollY);
        }

        /// <summary>
        /// Redraws both cursor layers over the graph: BitmapCurseur (the two cursors and their
        /// values) and BitmapCurseury (the Y cursor), the size of the graph bitmap.
        /// </summary>
        public void AFF_CURSEUR_FORM()
        {
            if (FichierOuvert == 0)
                return;
            Size Taille = grapheFT.NewBitmap != null ? grapheFT.NewBitmap.Size : new Size(Math.Max(1, pictureBoxCurs.Width), Math.Max(1, pictureBoxCurs.Height));
            if (BitmapCurseur == null || BitmapCurseur.Size != Taille)
            {
                BitmapCurseur = new Bitmap(Taille.Width, Taille.Height);
                gpCurseur = Graphics.FromImage(BitmapCurseur);
                BitmapCurseury = new Bitmap(Taille.Width, Taille.Height);
                gpCurseury = Graphics.FromImage(BitmapCurseury);
            }
            gpCurseur.Clear(Color.Transparent);
            gpCurseury.Clear(Color.Transparent);
            grapheFT.ValiditeCurseur = ValiditeCurseur;
            if (ValiditeCurseur == 1 && TypeCurseur == 1)
                grapheFT.AFF_CURSEUR(gpCurseur, CursSouris1, CursSouris2, SwitchSouris);
            else if (ValiditeCurseur == 1)
                grapheFT.AFF_CURSEUR_AFFICHAGE(gpCurseur, CursSourisH1, CursSourisH2, SwitchSouris, 0);
            if (ValiditeCurseurY == 1)
                grapheFT.AFF_CURSEUR_Y(gpCurseury, VoieCurseurY, ValeurCurseurY);
            // Barre des voies listees : VoieCurseurDebut de 0 a NombreVoieCurseurTotal - NombreVoieCurseurVisu
            vScrollBarCurseur.Maximum = Math.Max(0, Module1.NombreVoieCurseurTotal - Module1.NombreVoieCurseurVisu) + vScrollBarCurseur.LargeChange - 1;
            vScrollBarCurseur.Visible = ValiditeCurseur == 1 && Module1.NombreVoieCurseurTotal > Module1.NombreVoieCurseurVisu;
            pictureBoxCurs.Invalidate();
        }
    }
}
