/*
 * Runs the main window's work by handing it to the shared grapheft and grapheFT members. Opening a
 * file goes APPEL_FICHIER → FICHIER_OUVERT_OK, which reads the file's configuration, sets
 * FichierOuvert to 1 and rebuilds menus and display. Souris holds the mouse state between calls:
 * SOURIS_ON sets it from the grab, GLISSE_SOURIS acts on it, and SOURIS_OFF or SOURIS_EN_DEHORS
 * clears it to 0. Most redraws end in AFF_CURSEUR_FORM, which does nothing until a file is open.
 */
using System;
using System.Windows.Forms;

namespace VIEW
{
    // Another version's main window (Form_main.cs), which the program does not start. Its jobs are
    // Form1's, done by the same shared members (grapheft.Fenetre.cs); the dialogs that take only a
    // Form1 (Retic, FormCurseurY, Ajout_Annotation, Export, Form_Calcul) get what Form_main can hand them.
    public partial class Form_main
    {
        // Cursors (as Form1's): 1 vertical, 0 horizontal; horizontal pair; Y cursor channel and value
        public byte TypeCurseur = 1;
        /// <summary>
        /// Horizontal cursor pair, passed by ref to DEPLACE_CURSEUR while dragging and read by
        /// AFF_CURSEURS when drawing.
        /// </summary>
        public double CursSourisH1 = 0.30, CursSourisH2 = 0.60;
        public byte VoieCurseurY;
        /// <summary>
        /// Set by GLISSE_SOURIS when Souris is 2, from the mouse height scaled to VoieCurseurY's
        /// range.
        /// </summary>
        public float ValeurCurseurY;

        public unsafe void Init_New()
        {
            // Both headers start empty, and the four recent names read here are what Init_Form
            // puts into the menus.
            EnteteFichier = grapheft.ENTETE_VIDE();
            EnteteCompare = grapheft.ENTETE_VIDE();
            grapheft.LIRE_RECENTS(out Fichier1, out Fichier2, out Fichier3, out Fichier4);
        }

        public void SOURIS_OFF(MouseEventArgs e)
        {
            Souris = 0;
        }

        public void APPEL_FICHIER(string NomFichier, string Ficorigine, byte type)
        {
            // Stored before the call because FICHIER_OUVERT_OK reads NomFichier; only a return of
            // 0 counts as opened.
            this.NomFichier = NomFichier;
            if (grapheFT.APPEL_FICHIER(OuvrirRecord, NomFichier, Ficorigine, type, Modification, SAUVE_NOM_FICHIER, Concat) == 0)
                FICHIER_OUVERT_OK();
        }

        public void CURSEUR_ON_OFF()
        {
            // Any value other than 1 becomes 1, so the flag ends up 0 or 1.
            ValiditeCurseur = (byte)(ValiditeCurseur == 1 ? 0 : 1);
            AFF_CURSEUR_FORM();
        }

        public void Init_Form()
        {
            grapheft.TEXTES_MENUS(new ToolStrip[] { menuStrip1, toolStrip1, contextMenuStrip1 }, pictureBoxCurs, toolTip1, hScrollBarFT,
                vScrollBarCurseur, new[] { Fichier1, Fichier2, Fichier3, Fichier4 });
        }

        public void SOURIS_EN_DEHORS(EventArgs e)
        {
            Souris = 0;
        }

        public void OUVRIR_FICHIER()
        {
            // A null name leaves the window unchanged; the chosen name is also passed as its own
            // origin.
            string Nom = grapheft.CHOIX_REC(openFileDialog1, Form1.TEXTE_FORM1(25));
            if (Nom != null)
                APPEL_FICHIER(Nom, Nom, 0);
        }

        public void MODIF_CURS_XY()
        {
            // Swaps between vertical (1) and horizontal (0).
            TypeCurseur = (byte)(TypeCurseur == 1 ? 0 : 1);
            AFF_CURSEUR_FORM();
        }

        public void FICHIER_OUVERT_OK()
        {
            DateTrigger = grapheFT.CONF_FICHIER(OuvrirRecord, NomFichier, this, backgroundWorker1, out MessageEntete, out MessageEntSimplifie, out MessageTitreEntete);
            // Set after CONF_FICHIER and before the redraws, because AFF_CURSEUR_FORM and the
            // mouse handlers do nothing while it is 0.
            FichierOuvert = 1;
            Init_Form();
            RECALCUL_FORM();
        }

        public void SOURIS_ON(MouseEventArgs e)
        {
            // An annotation click takes precedence over the cursors. The bitmap test is needed
            // because POSITION_SOURIS reads BitmapCurseur.Size.
            if (SOURIS_ANNOT(e) != 0 || FichierOuvert == 0 || BitmapCurseur == null || e.Button != MouseButtons.Left) return;
            Souris = grapheFT.SOURIS_PRISE(OnEstEnModifCurseurY, ValiditeCurseur, POSITION_SOURIS(e), TypeCurseur, CursSouris1, CursSouris2, CursSourisH1, CursSourisH2, ref SwitchSouris);
            // For 2, the drag step runs at once so the Y value follows the first click; for 1, the
            // grab alone is redrawn.
            if (Souris == 2) GLISSE_SOURIS(e);
            else if (Souris == 1) AFF_CURSEUR_FORM();
        }

        public void Modification()
        {
            // A nonzero result needs a full recalculation; otherwise only the layout is redone.
            if (grapheFT.MODIFICATION(progressBar1, ref FichierOuvert) != 0)
                RECALCUL_FORM();
            else
                RESIZE_FORM();
        }

        public void GLISSE_SOURIS(MouseEventArgs e)
        {
            // For 2, the Y value is found from e.Y by comparing the bitmap height with the picture
            // box height.
            if (Souris == 1) grapheft.DEPLACE_CURSEUR(POSITION_SOURIS(e), TypeCurseur, SwitchSouris, ref CursSouris1, ref CursSouris2, ref CursSourisH1, ref CursSourisH2);
            else if (Souris == 2) ValeurCurseurY = grapheFT.VALEUR_Y_SOURIS(VoieCurseurY, e.Y, BitmapCurseur.Height, pictureBoxCurs.Height);
            if (Souris != 0) AFF_CURSEUR_FORM();
        }

        public void RESIZE_FORM()
        {
            // Nothing happens while grapheFT is null; the cursors are redrawn only when DIMENSIONS
            // returns nonzero.
            if (grapheFT != null && grapheFT.DIMENSIONS(hScrollBarFT, vScrollBarCurseur, pictureBoxFT, pictureBoxCurs,
                FichierOuvert, MessageEntete, MessageTitreEntete, ref LargeurImage, ref HauteurImage) != 0)
                AFF_CURSEUR_FORM();
        }

        public double POSITION_SOURIS(MouseEventArgs e)
        {
            // Needs BitmapCurseur to be non-null; SOURIS_ON checks this before calling.
            return grapheFT.POSITION_SOURIS(e, TypeCurseur, BitmapCurseur.Size, pictureBoxCurs.Size);
        }

        public void TIMER1()
        {
            string Fichier = ArgumentDemarrage;
            // Cleared before opening, so a later tick does not open the startup file again.
            ArgumentDemarrage = null;
            if (Fichier != null) APPEL_FICHIER(Fichier, Fichier, 0);
            if (grapheFT != null) grapheFT.FIN_CALCUL(progressBar1, DemandeCalcul, RESIZE_FORM);
        }

        public void AFF_CURSEUR_FORM()
        {
            if (FichierOuvert == 0) return;
            // The cursor layers are rebuilt to the picture box's current size before each draw.
            grapheFT.CALQUES_CURSEUR(pictureBoxCurs.Size, ref BitmapCurseur, ref gpCurseur, ref BitmapCurseury, ref gpCurseury);
            grapheFT.AFF_CURSEURS(pictureBoxCurs, gpCurseur, gpCurseury, vScrollBarCurseur, ValiditeCurseur, TypeCurseur, CursSouris1, CursSouris2,
                CursSourisH1, CursSourisH2, SwitchSouris, ValiditeCurseurY, VoieCurseurY, ValeurCurseurY);
        }

        public byte SOURIS_ANNOT(MouseEventArgs e)
        {
            // A return of 1 tells SOURIS_ON that the click went to an annotation.
            if (grapheFT.POINT_ANNOT(e, pictureBoxCurs.Size, FichierOuvert, OnVaAjouterUneAnnotation, ref SauvePositionXAnnot, ref SauvePositionYAnnot) == 0)
                return 0;
            CREATION_ANNOTATION();
            return 1;
        }

        public unsafe void OUVRE_COMPAR()
        {
            if (grapheft.OUVRE_COMPAR(openFileDialog1, FichierOuvert, ref OuvreCompar, EnteteCompare, OuvrirRecord) != 0)
                RESIZE_FORM();
        }

        public void CREATION_ANNOTATION()
        {
            if (FichierOuvert == 0) return;
            // The annotation window is opened first if needed, because NOUVELLE_ANNOT receives
            // FormAnnot.
            if (FormAnnotOuvert == 0) APPEL_ANNOT();
            if (grapheFT.NOUVELLE_ANNOT(SauvePositionXAnnot, SauvePositionYAnnot, AnnotVerticale, sauverFichierAvecAnnotationToolStripMenuItem, FormAnnot) != 0)
                RESIZE_FORM();
        }

        public void APPEL_CHM()
        {
            grapheft.APPEL_CHM();
        }

        public unsafe void SAVE_ANNOT()
        {
            // The annotation buttons are reset only when the save reports success.
            if (FichierOuvert != 0 && grapheft.SAUVER_ANNOT(OuvrirRecord, EnteteFichier) != 0)
                grapheft.BOUTONS_ANNOT(sauverFichierAvecAnnotationToolStripMenuItem, FormAnnot, FormAnnotOuvert, false);
        }

        public void AJOUT_MATH()
        {
            // Works as a toggle: closes an open calculation window, or creates one linked back
            // through maForm_main and records whether it opened.
            if (FormCalculOuvert == 1 && FormCalcul != null)
                FormCalcul.Close();
            else
                FormCalculOuvert = grapheft.OUVRE_CALCUL(FormCalcul = new Form_Calcul { maForm_main = this }, this);
        }

        public void SAUVE_CONF()
        {
            grapheFT.ECRIRE_CONF(this, null);
        }

        public void EXPORT(byte TypeFichier)
        {
            if (FichierOuvert != 0)
                grapheft.EXPORT(this, saveFileDialog1, NomFichier, TypeFichier);
        }

        public unsafe void APPEL_RETICULE(byte Page, byte Voie)
        {
            if (FichierOuvert == 0 || grapheFT.SavConf == null) return;
            // The layout is always redone after the dialog, and RECALCUL_FORM runs first only when
            // RETICULE returns nonzero.
            if (grapheFT.RETICULE(new Retic(), this, NomFichier, Page, Voie, ref MessageEntete, ref MessageTitreEntete) != 0) RECALCUL_FORM();
            RESIZE_FORM();
        }

        public void FAIRE_BITMAP()
        {
            if (FichierOuvert != 0)
                grapheFT.FAIRE_BITMAP(saveFileDialog1, NomFichier, pictureBoxFT.Size, BitmapCurseur, BitmapCurseury);
        }

        public void OUVRIR_CONF()
        {
            if (grapheFT.LIRE_CONF(this, null) != 0)
                RESIZE_FORM();
        }

        public void IMPRESSION(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // When IMPRESSION returns false, the display is recalculated.
            if (!grapheFT.IMPRESSION(e, SaveOrigine_Fenetre, SaveDuree_Fenetre, ref NumeroDeLaPage, NombreDePageTotal))
                RECALCUL_FORM();
        }

        public unsafe void RESET_CONF_SPT()
        {
            grapheFT.CONF_DEFAUT();
            // The channel configuration is applied again only while a file is open, on top of the
            // defaults.
            if (FichierOuvert == 1)
                grapheFT.CONF_VOIES(OuvrirRecord);
            RESIZE_FORM();
        }

        public void CALCUL_NOM_EXPORT(byte TypeFichier)
        {
            grapheft.NOM_EXPORT(saveFileDialog1, NomFichier, TypeFichier);
        }
    }
}
