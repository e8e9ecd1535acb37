using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace VIEW
{
    // Jobs of the main window, shared by Form1 and Form_main (another version's main window with
    // the same controls and fields): each form hands its controls and fields to these members.
    public partial class grapheft
    {
        static unsafe byte* MessFenetre = Module1.CONVERT_TEXTE(
            "Enregistrements (*.rec)|*.rec|Tous les fichiers (*.*)|*.*\0Recordings (*.rec)|*.rec|All files (*.*)|*.*\0" +
            "Aufzeichnungen (*.rec)|*.rec|Alle Dateien (*.*)|*.*\0Registrazioni (*.rec)|*.rec|Tutti i file (*.*)|*.*\0" +
            "Erreur de somme de contrôle : le fichier est peut-être abîmé\0Checksum error: the file may be damaged\0" +
            "Prüfsummenfehler: die Datei ist vielleicht beschädigt\0Errore di checksum: il file potrebbe essere danneggiato\0" +
            "Enregistrement à comparer\0Recording to compare\0Zu vergleichende Aufzeichnung\0Registrazione da confrontare\0" +
            "Ouvrez d'abord un enregistrement\0Open a recording first\0Öffnen Sie zuerst eine Aufzeichnung\0Aprire prima una registrazione\0" +
            "L'aide n'a pas pu être ouverte. Le fichier d'aide est :\0Help could not be opened. The help file is:\0" +
            "Die Hilfe konnte nicht geöffnet werden. Die Hilfedatei ist:\0Impossibile aprire la guida. Il file della guida è:\0" +
            "Configurations (*.cfg)|*.cfg\0Configurations (*.cfg)|*.cfg\0Konfigurationen (*.cfg)|*.cfg\0Configurazioni (*.cfg)|*.cfg\0" +
            "Ce fichier n'est pas une configuration\0This file is not a configuration\0Diese Datei ist keine Konfiguration\0" +
            "Questo file non è una configurazione\0");

        static unsafe string TEXTE_FENETRE(byte NumMess)
        {
            return Module1.TEXTE_MESS(MessFenetre, NumMess);
        }

        // Init_New: a header zeroed in unmanaged memory
        public static unsafe t_EnteteREC_GlobalTotal* ENTETE_VIDE()
        {
            t_EnteteREC_GlobalTotal* E = (t_EnteteREC_GlobalTotal*)Module1.@new((uint)sizeof(t_EnteteREC_GlobalTotal));
            Module1.memset((byte*)E, 0, (uint)sizeof(t_EnteteREC_GlobalTotal));
            return E;
        }

        // Init_New: what the last run stored, the recent files V1..V4, the window geometry and the language
        public static void LIRE_RECENTS(out string V1, out string V2, out string V3, out string V4)
        {
            V1 = Module1.LIRE_CLE("V1");
            V2 = Module1.LIRE_CLE("V2");
            V3 = Module1.LIRE_CLE("V3");
            V4 = Module1.LIRE_CLE("V4");
            Module1.LIRE_GEOMETRIE();
        }

        // Menu items in the order of Form1.TEXTE_FORM1 (name + "ToolStripMenuItem"), tool buttons with their tooltip
        static readonly string[] NomsMenus = { "fichier", "ouvrir", "sauverFichierAvecAnnotation", "concatenation", "ouvConf", "sauveConf",
            "initConf", "Exportbitmap", "Exportexcell", "ExportCSV", "Exporttexte", "dossierCSV", "impression", "page", "quit", "graphique",
            "reticule", "compara", "option", "langue", "delimiteurCSV", "aide", "aideDétaillé", "aPropos", "créeUneAnnotattion" };
        static readonly string[] NomsBoutons = { "toolStripOuvrir", "toolStripCurseur", "toolStripButtonXY", "toolStripButtonZoomOff",
            "toolStripEntreCurseur", "toolStripButtonZoomOn", "toolStripButtonPleinePage", "toolStripCurseurY", "toolStripButtonPopriete",
            "toolStripButtonAdd", "toolStripButtonAide", "toolStripButtonAjoutAnnot", "toolStripMinMax" };
        static readonly byte[] NumBoutons = { 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 21, 35, 36 };

        static ToolStripItem ELEMENT(ToolStrip[] Barres, string Nom)
        {
            foreach (ToolStrip B in Barres)
            {
                ToolStripItem T = ELEMENT(B.Items, Nom);
                if (T != null) return T;
            }
            return null;
        }

        // The item named Nom among Liste and their sub-menus
        static ToolStripItem ELEMENT(ToolStripItemCollection Liste, string Nom)
        {
            foreach (ToolStripItem T in Liste)
            {
                ToolStripItem S = (T.Name == Nom) ? T : (T is ToolStripDropDownItem) ? ELEMENT(((ToolStripDropDownItem)T).DropDownItems, Nom) : null;
                if (S != null) return S;
            }
            return null;
        }

        /// <summary>
        /// Init_Form: texts of the menus (menu, tool and context strips in Barres), tool buttons and
        /// tooltips in the language Module1.Langue; the context menu (create an annotation) on the
        /// graph, save with annotations shown while there are new ones; the recent files shown when named.
        /// </summary>
        public static void TEXTES_MENUS(ToolStrip[] Barres, PictureBox Courbes, ToolTip Bulles, Control Defil, Control DefilCurseur, string[] Recents)
        {
            for (byte i = 0; i < NomsMenus.Length; i++)
                ELEMENT(Barres, NomsMenus[i] + "ToolStripMenuItem").Text = Form1.TEXTE_FORM1(i);
            ELEMENT(Barres, "pageToolStripMenuItem").Text += " : " + Module1.NombreDePageImprimante;
            Courbes.ContextMenuStrip = (ContextMenuStrip)Barres[2];
            ELEMENT(Barres, "sauverFichierAvecAnnotationToolStripMenuItem").Visible = Module1.NombreAnnotEnPlus != 0;
            for (int i = 0; i < NomsBoutons.Length; i++)
                ELEMENT(Barres, NomsBoutons[i]).ToolTipText = Form1.TEXTE_FORM1(NumBoutons[i]);
            ELEMENT(Barres, "toolStripButtonAjoutAnnot").Text = Form1.TEXTE_FORM1(35);
            Bulles.SetToolTip(Defil, Form1.TEXTE_FORM1(15));
            Bulles.SetToolTip(DefilCurseur, Form1.TEXTE_FORM1(26));
            for (int i = 0; i < 4; i++)
            {
                ToolStripItem Recent = ELEMENT(Barres, "val" + (i + 1) + "ToolStripMenuItem");
                Recent.Text = Recents[i];
                Recent.Visible = !string.IsNullOrEmpty(Recents[i]);
            }
        }

        // A recording chosen in the open dialog D (OUVRIR_FICHIER, OUVRE_COMPAR), null when cancelled
        public static string CHOIX_REC(OpenFileDialog D, string Titre)
        {
            D.Filter = TEXTE_FENETRE(0);
            D.Title = Titre;
            D.FileName = "";
            return D.ShowDialog() == DialogResult.OK ? D.FileName : null;
        }

        /// <summary>
        /// APPEL_FICHIER: the reader is reset, the window told (Modification) and the name kept
        /// before concatenation, which runs before OUVRIR_REC so the joined file is read; script
        /// errors are shown once. 0 when the file opened.
        /// </summary>
        public unsafe byte APPEL_FICHIER(OuvreREC O, string NomFichier, string Ficorigine, byte type, Action Modification,
            Action<string> SAUVE_NOM_FICHIER, Action<string> Concat)
        {
            // Order matters. The reader is reset before the names are set, and concatenation runs
            // before OUVRIR_REC so the reader opens the joined file.
            O.Reset(); // Effacement de ce qui a déjà été éventuellement ouvert
            O.FicCompar = 0;
            Modification();
            SAUVE_NOM_FICHIER(NomFichier);
            O.NomFichier = NomFichier;
            O.VraiNomFichier = Ficorigine;
            Concat(NomFichier); // concatenation automatique ...
            byte ret = O.OUVRIR_REC(type);
            Scripts = O.Scripts;
            // The 40 bytes from offset 4 of Scripts are scanned. Any byte equal to 1 shows
            // ErreurScript for that block, and the block is then zeroed so the same errors are not
            // shown again.
            if (Module1.ValiditeAngelScript == (int)tModeCour.EnMarche)
            {
                byte i;
                i = 0;
                while (i < 40)
                {
                    if (*((byte*)Scripts + 4 + i) == 1)
                    {
                        ErreurScript ErreurForm = null;
                        ErreurForm = new ErreurScript((byte*)Scripts + 4);
                        ErreurForm.ShowDialog();
                        Module1.memset((byte*)Scripts + 4, 0, 40);
                        break;
                    }

                    i++;
                }
            }
            return ret;
        }

        /// <summary>
        /// FICHIER_OUVERT_OK and RESET_CONF_SPT: the open file's channels in SavConf (the chosen
        /// ones shown), XY, the logic lines shown, the screens of the chosen layout, scales again.
        /// </summary>
        public unsafe void CONF_VOIES(OuvreREC O)
        {
            tConfig* C = SavConf;
            C->OnOff240Fichier = new tOn_Off_240();
            for (byte i = 0; i < 245; i++)
            {
                if (i < EnteteFichier->NombreVoieTotal)
                    Module1.AJOUT_ONOFF(&C->OnOff240Fichier, i);
                if (Module1.TST_B_ONOFF(O.VoiesChoisies, i) != 0)
                    Module1.AJOUT_ONOFF(&C->OnOff240, i);
                else
                    Module1.ENLEVE_ONOFF(&C->OnOff240, i);
            }
            C->XY_Actif = O.XY;
            C->NombreVoieLogigue = 0;
            for (int b = 0; b < 16 && EnteteFichier->VoieLogique != 0; b++)
                C->NombreVoieLogigue += (byte)((C->LogShowit >> b) & 1);
            Module1.SavConf = C;
            Module1.VALID_INIT_RET(EnteteFichier->NombreEcran, 0);
            CalibreAFaire = 1;
        }

        /// <summary>
        /// FICHIER_OUVERT_OK: after OUVRIR_REC opened a file, its channels, titles, the whole file
        /// in the window, and the background computation started; the trigger date is returned.
        /// </summary>
        public unsafe DateTime CONF_FICHIER(OuvreREC O, string NomFichier, Form Fenetre, BackgroundWorker Calcul,
            out string MessageEntete, out string MessageEntSimplifie, out string MessageTitreEntete)
        {
            CONF_VOIES(O);
            TypeCalibre = O.TypeCalibre;
            NomFichierAvecRepertoire = NomFichier;
            DateTrigger = new DateTime(1970, 1, 1).AddSeconds(EnteteFichier->TempsDebut);
            MessageEntete = MessageEntSimplifie = Path.GetFileName(NomFichier);
            MessageTitreEntete = "";
            Fenetre.Text = "VIEW - " + NomFichier;
            Module1.Setup[0] = 0.0;
            Module1.Setup[1] = 1.0;
            if (!Calcul.IsBusy)
                Calcul.RunWorkerAsync();
            return (DateTime)DateTrigger;
        }

        // The computation running is asked to stop and waited for (10 s at most)
        public void ARRET_CALCUL()
        {
            ArretDemander = 1;
            for (int i = 0; CalculTerminer == 1 && i < 5000; i++)
                Thread.Sleep(2);
        }

        /// <summary>
        /// Modification: the computation running is stopped; 0 when no file is open any more
        /// (FichierOuvert 0, progress hidden), else 1 with the file's new channels shown and scales to set again.
        /// </summary>
        public unsafe byte MODIFICATION(ProgressBar Barre, ref byte FichierOuvert)
        {
            ARRET_CALCUL();
            if (EnteteFichier->F1 == 0)
            {
                FichierOuvert = 0;
                Barre.Visible = false;
                return 0;
            }
            tConfig* C = SavConf;
            for (byte i = 0; i < EnteteFichier->NombreVoieTotal; i++)
                if (Module1.TST_B_ONOFF(C->OnOff240Fichier, i) == 0)
                {
                    Module1.AJOUT_ONOFF(&C->OnOff240Fichier, i);
                    Module1.AJOUT_ONOFF(&C->OnOff240, i);
                }
            CalibreAFaire = 1;
            return 1;
        }

        /// <summary>
        /// RESIZE_FORM: scroll bars from Setup, the graph bitmap at the size of Courbes (0 when
        /// under 20 pixels), drawn again when a computation is done, both boxes painted again.
        /// </summary>
        public unsafe byte DIMENSIONS(HScrollBar Defil, VScrollBar DefilCurseur, PictureBox Courbes, PictureBox Curseurs,
            byte FichierOuvert, string MessageEntete, string MessageTitreEntete, ref int Largeur, ref int Hauteur)
        {
            int Max = Defil.Maximum;
            Defil.Visible = FichierOuvert == 1 && Module1.Setup[1] < 1.0;
            Defil.LargeChange = Math.Max(1, (int)(Module1.Setup[1] * Max));
            Defil.SmallChange = Math.Max(1, Defil.LargeChange / 10);
            Defil.Value = Math.Max(0, Math.Min(Max, (int)(Module1.Setup[0] * Max)));
            if (DefilCurseur.Dock != DockStyle.Right) // beside the graph: docked before Courbes fills what is left
            {
                DefilCurseur.Dock = DockStyle.Right;
                Courbes.Parent.Controls.SetChildIndex(DefilCurseur, Courbes.Parent.Controls.GetChildIndex(Courbes));
            }
            DefilCurseur.Visible = FichierOuvert == 1 && Module1.NombreVoieCurseurTotal > Module1.NombreVoieCurseurVisu;
            int L = Courbes.ClientSize.Width, H = Courbes.ClientSize.Height;
            if (L < 20 || H < 20)
                return 0;
            if (NewBitmap == null || NewBitmap.Width != L || NewBitmap.Height != H)
            {
                if (gp != null) gp.Dispose();
                NewBitmap = new Bitmap(L, H);
                gp = Graphics.FromImage(NewBitmap);
            }
            Largeur = LargeurImage = L;
            Hauteur = HauteurImage = H;
            if (FichierOuvert == 1 && CalculTerminer == 2 && PointeurCyclique != 0)
            {
                TitreGraphique = MessageEntete ?? "";
                TitreGraphique2 = MessageTitreEntete ?? "";
                TRACER_GRAPHE();
            }
            Courbes.Invalidate();
            Curseurs.Invalidate();
            return 1;
        }

        /// <summary>
        /// TIMER1: progress of the computation and, when it is done (CalculTerminer 2, 3 after a
        /// checksum error), its values converted and the window drawn (Dessin).
        /// </summary>
        public void FIN_CALCUL(ProgressBar Barre, byte DemandeCalcul, Action Dessin)
        {
            if (!Barre.Visible)
                return;
            Barre.Value = Math.Max(0, Math.Min(100, (int)(Progression * 100)));
            if (DemandeCalcul != 0)
                return;
            byte Erreur = CalculTerminer;
            if (Erreur == 3)
            {
                PointeurCyclique = 1000;
                CalculTerminer = 2;
            }
            if (CalculTerminer != 2 || PointeurCyclique == 0)
                return;
            Barre.Visible = false;
            RECUP_AVEC_FONCTION();
            Dessin();
            if (Erreur == 3)
                MessageBox.Show(TEXTE_FENETRE(1), "VIEW", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Mouse position as a fraction of the graph area: of its width for vertical cursors (Type 1),
        /// of its height for horizontal ones (the cursor layer Calque is drawn stretched over Boite).
        /// </summary>
        public double POSITION_SOURIS(MouseEventArgs e, byte Type, Size Calque, Size Boite)
        {
            if (Type == 1)
                return (e.X * (double)Calque.Width / Boite.Width - DebutScrollX) / Math.Max(1, (int)ScrollX);
            return (e.Y * (double)Calque.Height / Boite.Height - DebutScrollY) / Math.Max(1, (int)ScrollY);
        }

        /// <summary>
        /// SOURIS_ON: what the press moves (Souris): 2 the Y cursor while it is being changed, 1 the
        /// cursor nearer C within 8 pixels (Switch 0 or 1, of the vertical pair C1 C2 for Type 1,
        /// else of the horizontal pair H1 H2), 0 nothing.
        /// </summary>
        public byte SOURIS_PRISE(byte ModifCurseurY, byte Valide, double C, byte Type, double C1, double C2, double H1, double H2, ref byte Switch)
        {
            if (ModifCurseurY == 1)
                return 2;
            if (Valide == 0)
                return 0;
            double D1 = Math.Abs(C - (Type == 1 ? C1 : H1));
            double D2 = Math.Abs(C - (Type == 1 ? C2 : H2));
            // Un curseur est pris a moins de 8 points de l'image
            if (Math.Min(D1, D2) * (Type == 1 ? ScrollX : ScrollY) > 8)
                return 0;
            Switch = (byte)(D1 <= D2 ? 0 : 1);
            return 1;
        }

        // GLISSE_SOURIS: cursor Switch of the pair of type Type (1 vertical) moved to C, kept in 0..1
        public static void DEPLACE_CURSEUR(double C, byte Type, byte Switch, ref double C1, ref double C2, ref double H1, ref double H2)
        {
            C = Math.Max(0.0, Math.Min(1.0, C));
            if (Type == 1 && Switch == 0) C1 = C;
            else if (Type == 1) C2 = C;
            else if (Switch == 0) H1 = C;
            else H2 = C;
        }

        // GLISSE_SOURIS: value of the Y cursor at Y in the box, kept in the screen of its channel
        public float VALEUR_Y_SOURIS(byte Voie, int Y, int HauteurCalque, int HauteurBoite)
        {
            double V = VALEUR_Y(Voie, Y * (float)HauteurCalque / HauteurBoite);
            return (float)Math.Max(TabCalculMin[Voie], Math.Min(TabCalculMax[Voie], V));
        }

        // AFF_CURSEUR_FORM: both cursor layers the size of the graph bitmap (of Defaut before it), cleared
        public void CALQUES_CURSEUR(Size Defaut, ref Bitmap Calque, ref Graphics G, ref Bitmap CalqueY, ref Graphics GY)
        {
            Size Taille = NewBitmap != null ? NewBitmap.Size : new Size(Math.Max(1, Defaut.Width), Math.Max(1, Defaut.Height));
            if (Calque == null || Calque.Size != Taille)
            {
                if (G != null) G.Dispose();
                if (GY != null) GY.Dispose();
                Calque = new Bitmap(Taille.Width, Taille.Height);
                G = Graphics.FromImage(Calque);
                CalqueY = new Bitmap(Taille.Width, Taille.Height);
                GY = Graphics.FromImage(CalqueY);
            }
            G.Clear(Color.Transparent);
            GY.Clear(Color.Transparent);
        }

        /// <summary>
        /// AFF_CURSEUR_FORM: the two cursors and their values on G (vertical C1 C2 for Type 1, else
        /// horizontal H1 H2), the Y cursor on GY (both shown in Boite), and the bar of the channels listed: VoieCurseurDebut
        /// from 0 to NombreVoieCurseurTotal - NombreVoieCurseurVisu.
        /// </summary>
        public void AFF_CURSEURS(Control Boite, Graphics G, Graphics GY, VScrollBar Barre, byte Valide, byte Type, double C1, double C2, double H1,
            double H2, byte Switch, byte ValideY, byte VoieY, float ValeurY)
        {
            ValiditeCurseur = Valide;
            if (Valide == 1 && Type == 1)
                AFF_CURSEUR(G, C1, C2, Switch);
            else if (Valide == 1)
                AFF_CURSEUR_AFFICHAGE(G, H1, H2, Switch, 0);
            if (ValideY == 1)
                AFF_CURSEUR_Y(GY, VoieY, ValeurY);
            Barre.Maximum = Math.Max(0, Module1.NombreVoieCurseurTotal - Module1.NombreVoieCurseurVisu) + Barre.LargeChange - 1;
            Barre.Visible = Valide == 1 && Module1.NombreVoieCurseurTotal > Module1.NombreVoieCurseurVisu;
            Boite.Invalidate();
        }

        /// <summary>
        /// SOURIS_ANNOT: the point pressed kept in graph bitmap pixels (X, Y) for the context menu;
        /// 1 when it places an annotation (left button while the annotation window adds them).
        /// </summary>
        public byte POINT_ANNOT(MouseEventArgs e, Size Boite, byte FichierOuvert, byte Ajout, ref int X, ref int Y)
        {
            if (FichierOuvert == 0 || NewBitmap == null)
                return 0;
            X = e.X * NewBitmap.Width / Math.Max(1, Boite.Width);
            Y = e.Y * NewBitmap.Height / Math.Max(1, Boite.Height);
            return (byte)(Ajout != 0 && e.Button == MouseButtons.Left ? 1 : 0);
        }

        // SAVE_ANNOT: the recording open written with all its annotations; 0 with a message when it cannot be
        public static unsafe byte SAUVER_ANNOT(OuvreREC O, t_EnteteREC_GlobalTotal* E)
        {
            if (ECRIRE_ANNOT(O.VraiNomFichier ?? O.NomFichier, E) != 0)
                return 1;
            MessageBox.Show(Ajout_Annotation.TEXTE_ANNOT(7) + "\n" + O.NomFichier, "VIEW", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 0;
        }

        // CREATION_ANNOTATION: the current text placed at X, Y (AJOUT_ANNOT); 1 when placed, with save offered
        public byte NOUVELLE_ANNOT(int X, int Y, byte Verticale, ToolStripItem Menu, Ajout_Annotation Annot)
        {
            if (AJOUT_ANNOT(X, Y, Verticale) == 0)
                return 0;
            BOUTONS_ANNOT(Menu, Annot, 1, true);
            return 1;
        }

        // Save with annotations (menu item, and the save and erase buttons of the annotation window when open)
        public static void BOUTONS_ANNOT(ToolStripItem Menu, Ajout_Annotation Annot, byte AnnotOuvert, bool Visible)
        {
            Menu.Visible = Visible;
            if (AnnotOuvert == 1)
                Annot.buttonSave.Visible = Annot.buttonEfface.Visible = Visible;
        }

        /// <summary>
        /// OUVRE_COMPAR: a second recording read into Compar and E (every channel, no dialog); O.FicCompar
        /// 1 has it drawn over the open one until APPEL_FICHIER opens another file. 1 when one was chosen.
        /// </summary>
        public static unsafe byte OUVRE_COMPAR(OpenFileDialog D, byte FichierOuvert, ref OuvreREC Compar, t_EnteteREC_GlobalTotal* E, OuvreREC O)
        {
            if (FichierOuvert == 0)
            {
                MessageBox.Show(TEXTE_FENETRE(3), Form1.TEXTE_FORM1(17), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
            string Nom = CHOIX_REC(D, TEXTE_FENETRE(2));
            if (Nom == null)
                return 0;
            if (Compar == null)
                Compar = new OuvreREC();
            Compar.EnteteFichier = E;
            Compar.NomFichier = Compar.VraiNomFichier = Nom;
            Compar.FicCompar = 1;
            O.FicCompar = (byte)(Compar.OUVRIR_REC(1) == 0 ? 1 : 0);
            return 1;
        }

        // APPEL_CHM: detailed help, help/VIEW.html beside the program (on Unix handed to the desktop's
        // opener, xdg-open), or where it is when it cannot be shown
        public static void APPEL_CHM()
        {
            string Aide = Path.Combine(Path.Combine(Application.StartupPath, "help"), "VIEW.html");
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + Aide + "\"") { UseShellExecute = false });
                else
                    System.Diagnostics.Process.Start(Aide);
            }
            catch (Exception)
            {
                MessageBox.Show(TEXTE_FENETRE(4) + "\n" + Aide, Form1.TEXTE_FORM1(22), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// APPEL_RETICULE: the settings dialog Reglages on the page and channel given. Its changes show at
        /// once; OK keeps them, Exit puts back the configuration, the header's channel entries (names,
        /// functions) with the functions' values, the scales and the titles as they were; 1 when the time window must be put back too.
        /// </summary>
        public unsafe byte RETICULE(Retic Reglages, Form Proprio, string NomFichier, byte Page, byte Voie, ref string MessageEntete, ref string MessageTitreEntete)
        {
            tConfig* C = SavConf;
            Module1.SavConf = C;
            int Taille = sizeof(tConfig), TailleEntete = sizeof(t_EnteteREC_GlobalTotal) - 104;
            byte* Copie = (byte*)Module1.@new((uint)(Taille + TailleEntete));
            Buffer.MemoryCopy(C, Copie, Taille, Taille);
            Buffer.MemoryCopy((byte*)EnteteFichier + 104, Copie + Taille, TailleEntete, TailleEntete);
            float[] Min = (float[])TabCalculMin.Clone(), Max = (float[])TabCalculMax.Clone();
            string Entete = MessageEntete, Titre = MessageTitreEntete;
            double Origine = Module1.Setup[0], Duree = Module1.Setup[1];
            byte Recalcul = 0;

            Reglages.SavConf = C;
            Reglages.FontBase = FontBaseDetemps;
            Reglages.NomFichier = NomFichier;
            Reglages.PageAAfficher = Page;
            Reglages.NumeroVoie = Voie;
            Reglages.PremiereInit();
            Reglages.ShowDialog(Proprio);

            if (Reglages.OnAModifierLaConfig != 1)
            {
                Buffer.MemoryCopy(Copie, C, Taille, Taille);
                Buffer.MemoryCopy(Copie + Taille, (byte*)EnteteFichier + 104, TailleEntete, TailleEntete);
                TabCalculMin = Min;
                TabCalculMax = Max;
                RECUP_AVEC_FONCTION(); // the function channels' values, from the entries put back
                MessageEntete = Entete;
                MessageTitreEntete = Titre;
                if (Origine != Module1.Setup[0] || Duree != Module1.Setup[1])
                {
                    Module1.Setup[0] = Origine;
                    Module1.Setup[1] = Duree;
                    Recalcul = 1;
                }
            }
            Module1.free(Copie);
            return Recalcul;
        }

        // A configuration file: NomConf, else the one chosen in D (titled Form1.TEXTE_FORM1(Titre)), null when cancelled
        static string NOM_CONF(FileDialog D, Form Proprio, string NomConf, byte Titre)
        {
            D.Filter = TEXTE_FENETRE(5);
            D.Title = Form1.TEXTE_FORM1(Titre);
            if (NomConf == null && D.ShowDialog(Proprio) == DialogResult.OK)
                NomConf = D.FileName;
            return NomConf;
        }

        /// <summary>
        /// OUVRIR_CONF: a display configuration that ECRIRE_CONF wrote (NomConf, else chosen in a dialog),
        /// with the channel scales when the file holds them; the channels of the open file are kept. 1 when read.
        /// </summary>
        public unsafe byte LIRE_CONF(Form Proprio, string NomConf)
        {
            NomConf = NOM_CONF(new OpenFileDialog(), Proprio, NomConf, 4);
            if (NomConf == null)
                return 0;
            byte[] Octets = File.Exists(NomConf) ? File.ReadAllBytes(NomConf) : new byte[0];
            int Taille = sizeof(tConfig), Echelles = 2 * 245 * sizeof(float);
            if (Octets.Length != Taille && Octets.Length != Taille + Echelles)
            {
                MessageBox.Show(TEXTE_FENETRE(6) + "\n" + NomConf, "VIEW", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            tConfig* C = SavConf;
            tOn_Off_240 Fichier = C->OnOff240Fichier;
            Marshal.Copy(Octets, 0, (IntPtr)C, Taille);
            C->OnOff240Fichier = Fichier;
            if (Octets.Length > Taille)
            {
                Buffer.BlockCopy(Octets, Taille, TabCalculMin, 0, Echelles / 2);
                Buffer.BlockCopy(Octets, Taille + Echelles / 2, TabCalculMax, 0, Echelles / 2);
            }
            Module1.COHER_RETIC_(&C->retEcran);
            return 1;
        }

        /// <summary>
        /// SAUVE_CONF: the display configuration written to NomConf, else a file chosen in a dialog:
        /// tConfig as it is, then the scales of the 245 channels (TabCalculMin, then TabCalculMax).
        /// </summary>
        public unsafe void ECRIRE_CONF(Form Proprio, string NomConf)
        {
            NomConf = NOM_CONF(new SaveFileDialog(), Proprio, NomConf, 5);
            if (NomConf == null)
                return;
            int Taille = sizeof(tConfig), Echelles = 245 * sizeof(float);
            byte[] Octets = new byte[Taille + 2 * Echelles];
            Marshal.Copy((IntPtr)SavConf, Octets, 0, Taille);
            Buffer.BlockCopy(TabCalculMin, 0, Octets, Taille, Echelles);
            Buffer.BlockCopy(TabCalculMax, 0, Octets, Taille + Echelles, Echelles);
            File.WriteAllBytes(NomConf, Octets);
        }

        // AJOUT_MATH: the measurement window F opened beside the graph of Proprio; 1 (FormCalculOuvert)
        public static byte OUVRE_CALCUL(Form_Calcul F, Form Proprio)
        {
            F.Init();
            F.StartPosition = FormStartPosition.Manual;
            F.Location = new Point(Math.Max(0, Proprio.Right - F.Width - 20), Proprio.Top + 80);
            F.Show(Proprio);
            return 1;
        }

        /// <summary>
        /// EXPORT: Excel 0, text 1, CSV 2 of the recording NomFichier to a file chosen in D, then the
        /// Export window (its Owner the main window) offers Total or one sample out of n, and the annotations.
        /// </summary>
        public static void EXPORT(Form Proprio, SaveFileDialog D, string NomFichier, byte TypeFichier)
        {
            NOM_EXPORT(D, NomFichier, TypeFichier);
            if (D.ShowDialog() != DialogResult.OK) return;
            Export MonExport = new Export();
            MonExport.Owner = Proprio;
            MonExport.FichierExport = D.FileName;
            MonExport.TypeFichier = TypeFichier;
            MonExport.TypeInterface = 1;
            MonExport.INIT();
            MonExport.ShowDialog();
            MonExport.Dispose();
        }

        /// <summary>CALCUL_NOM_EXPORT: D proposes the recording's folder and name with the extension of the
        /// export: Excel 0 (.xls), text 1 (.txt), CSV 2 (.csv), bitmap 3 (.bmp).</summary>
        public static void NOM_EXPORT(SaveFileDialog D, string NomFichier, byte TypeFichier)
        {
            string[] Filtres = { "Excel (*.xls)|*.xls", "Texte (*.txt)|*.txt", "CSV (*.csv)|*.csv",
                "Bitmap (*.bmp)|*.bmp" };
            string[] Extensions = { "xls", "txt", "csv", "bmp" };
            D.Filter = Filtres[TypeFichier];
            D.FilterIndex = 1;
            D.DefaultExt = Extensions[TypeFichier];
            D.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(NomFichier));
            D.FileName = Path.GetFileNameWithoutExtension(NomFichier) + "." + Extensions[TypeFichier];
        }

        // FAIRE_BITMAP: the graph with its cursor layers as shown (Taille), saved as a bitmap file chosen in D
        public void FAIRE_BITMAP(SaveFileDialog D, string NomFichier, Size Taille, Bitmap Calque, Bitmap CalqueY)
        {
            NOM_EXPORT(D, NomFichier, 3);
            if (D.ShowDialog() != DialogResult.OK) return;
            Bitmap Image = new Bitmap(Taille.Width, Taille.Height);
            using (Graphics g = Graphics.FromImage(Image))
            {
                g.DrawImage(NewBitmap, 0, 0, Image.Width, Image.Height);
                g.DrawImage(Calque, 0, 0, Image.Width, Image.Height);
                g.DrawImage(CalqueY, 0, 0, Image.Width, Image.Height);
            }
            Image.Save(D.FileName, ImageFormat.Bmp);
            Image.Dispose();
        }

        /// <summary>
        /// IMPRESSION: page Numero of Total: that part of the window Origine, Duree (kept by
        /// APPEL_IMPRESSION) is computed and drawn on the page; after the last one the window is put
        /// back and false returned (the window is to be computed again).
        /// </summary>
        public unsafe bool IMPRESSION(System.Drawing.Printing.PrintPageEventArgs e, double Origine, double Duree, ref short Numero, short Total)
        {
            Module1.Setup[0] = Origine + Numero * (Duree / Total);
            Module1.Setup[1] = Duree / Total;
            ARRET_CALCUL();
            ArretDemander = 0;
            CALCUL_GRAPH_FT_MEM();
            RECUP_AVEC_FONCTION();
            TRACER_GRAPHE();
            Rectangle Page = e.MarginBounds;
            float k = Math.Min((float)Page.Width / NewBitmap.Width, (float)Page.Height / NewBitmap.Height);
            e.Graphics.DrawImage(NewBitmap, Page.X, Page.Y, NewBitmap.Width * k, NewBitmap.Height * k);
            Numero++;
            e.HasMorePages = Numero < Total;
            if (e.HasMorePages)
                return true;
            Module1.Setup[0] = Origine;
            Module1.Setup[1] = Duree;
            return false;
        }
    }
}
