/*
 * Main window of a viewer for record files: it opens files, joining split segments first, zooms
 * and scrolls a display window, and exports, prints and annotates. The visible window is two
 * doubles at Module1.Setup, origin then duration, as fractions of the whole record. Zoom and
 * scroll handlers rewrite them and call RECALCUL_FORM, which stops any running pass and raises
 * DemandeCalcul, so the endless CALCUL_BACKGROUND loop on backgroundWorker1 runs
 * grapheFT.CALCUL_GRAPH_FT_MEM. Paint handlers stretch grapheFT.NewBitmap and the cursor bitmaps
 * over two stacked picture boxes, and most event handlers just forward to one method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Microsoft.Win32;
using System.ComponentModel;
using System.Threading;
using System.Data;

namespace VIEW
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// The order matters. PremiereInit builds grapheFT and gives it EnteteFichier, then the
        /// last lines give the same header to a new OuvreREC. The constructor dereferences
        /// EnteteFichier, so the pointer must be valid once the three init calls have run.
        /// </summary>
        public unsafe Form1()
        {
            InitializeComponent();
            Init_New();
            Init_Form();
            PremiereInit();

            OuvrirRecord = new OuvreREC();
            OuvrirRecord.EnteteFichier = EnteteFichier;
            // F1 is the handle that Module1._close and Module1._open work with. CONCATENATION also
            // sets it to 0 after closing the file.
            EnteteFichier->F1 = 0;
        }

        // Enchainement de fonction

        public unsafe void PremiereInit()
        {
            Conc = new concatene();

            //
            // Efface le repertoire
            //
            string DataPath = System.IO.Path.GetTempPath();

            // Deletes the SEF_MEM folder under the temp path, with everything in it. Any failure,
            // including a missing folder, is swallowed so start-up goes on.
            DataPath += "SEF_MEM";

            try
            {
                Directory.Delete(DataPath, true);
            }
            catch (Exception)
            {
            }


            // Repairs the saved geometry: negative positions become 0, and a width or height of
            // 300 or less falls back to 800 by 600.
            if (Module1.PosGraX < 0)
            {
                Module1.PosGraX = 0;
            }

            if (Module1.PosGraY < 0)
            {
                Module1.PosGraY = 0;
            }

            if (Module1.LargeurGra <= 300)
            {
                Module1.LargeurGra = 800;
            }

            if (Module1.HauteurGra <= 300)
            {
                Module1.HauteurGra = 600;
            }

            int LargeurEcran = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int HauteurEcran = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;


            // A window that would run past the primary screen is moved to 0 and given the full
            // screen size on that axis. Example: on a 1920-wide screen, X 1500 plus width 800
            // gives 2300 > 1920, so X becomes 0 and the width 1920.
            if (Module1.PosGraX + Module1.LargeurGra > LargeurEcran)
            {
                Module1.PosGraX = 0;
                Module1.LargeurGra = (ushort)LargeurEcran;
            }

            if (Module1.PosGraY + Module1.HauteurGra > HauteurEcran)
            {
                Module1.PosGraY = 0;
                Module1.HauteurGra = (ushort)HauteurEcran;
            }

            this.Location = new System.Drawing.Point(Module1.PosGraX, Module1.PosGraY);
            this.Size = new System.Drawing.Size(Module1.LargeurGra, Module1.HauteurGra);

            CursSouris1 = 0.30f;
            CursSouris2 = 0.60f;

            grapheFT = new grapheft();
            Module1.PremiereFonctionAjoutee = -1;

            grapheFT.maForm1 = this;

            grapheFT.EnteteFichier = EnteteFichier;
            progressBar1.Visible = false; // until a computation runs
            RESIZE_FORM();
        }

        /// <summary>
        /// Called from Dispose. Copies the current location and size into the same Module1 fields
        /// that PremiereInit checks, then calls SAUVE_GEOMETRIE.
        /// </summary>
        public void ARRET_Form()
        {
            Size taille;

            Module1.PosGraX = this.Location.X;
            Module1.PosGraY = this.Location.Y;
            taille = this.Size;
            Module1.LargeurGra = (ushort)(taille.Width);
            Module1.HauteurGra = (ushort)(taille.Height);
            Module1.SAUVE_GEOMETRIE();


        }

        /// <summary>
        /// Shows the help form modally and disposes it once it closes.
        /// </summary>
        public void APPEL_HELP()
        {
            HelpForm FormHelp = null;

            FormHelp = new HelpForm();
            FormHelp.ShowDialog();
            FormHelp.Dispose();

        }

        /// <summary>
        /// Toggles the annotation window. If FormAnnotOuvert is 1, the open window is closed.
        /// Otherwise a new window owned by this form is built, the cursor layer gets a cross
        /// pointer, and the window is placed at the saved PosAnnotX/PosAnnotY. FIN_ANNOT is what
        /// clears the flag and the pointer again.
        /// </summary>
        public void APPEL_ANNOT()
        {

            if (FormAnnotOuvert == 1)
            {
                FormAnnot.Close();
            }
            else
            {
                pictureBoxCurs.Cursor = Cursors.Cross;

                FormAnnot = new Ajout_Annotation();
                FormAnnot.Owner = this;

                FormAnnotOuvert = 1;

                int PositionX;
                int PositionY;
                int LargeurEcran;
                int HauteurEcran;

                PositionX = Module1.PosAnnotX;
                PositionY = Module1.PosAnnotY;

                LargeurEcran = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                HauteurEcran = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

                // A saved position within 30 pixels of the primary screen's right or bottom edge,
                // or past it, is reset to 0 on that axis. Example: on a 1920-wide screen, X 1900 >
                // 1890 becomes 0.
                if (PositionX > (LargeurEcran - 30))
                {
                    PositionX = 0;
                }

                if (PositionY > (HauteurEcran - 30))
                {
                    PositionY = 0;
                }



                Point MonPoint = new Point(PositionX, PositionY);
                FormAnnot.Location = MonPoint;


                FormAnnot.Init_Annot();
                FormAnnot.Show();
            }


        }


        /// <summary>
        /// Undoes the state set by APPEL_ANNOT: no annotation placement is pending, the pointer is
        /// back to default, and the window counts as closed, so the next click opens a new one.
        /// </summary>
        public void FIN_ANNOT()
        {

            OnVaAjouterUneAnnotation = 0;
            pictureBoxCurs.Cursor = Cursors.Default;
            FormAnnotOuvert = 0;

        }


        // dans le cadre de l'interface annotation curseur Y
        public void FIN_CURSEURY()
        {

            // Counterpart of AFFICH_CURSEURY: clears the edit flag and the window flag and
            // restores the default pointer.
            OnEstEnModifCurseurY = 0;
            pictureBoxCurs.Cursor = Cursors.Default;
            FormCurseurYOuvert = 0;

        }



        /// <summary>
        /// Uses the same toggle and placement rules as APPEL_ANNOT, including the shared
        /// PosAnnotX/PosAnnotY, but for the Y cursor window. OnEstEnModifCurseurY is raised before
        /// Show, and the pointer on the cursor layer becomes a hand.
        /// </summary>
        public void AFFICH_CURSEURY()
        {
            if (FormCurseurYOuvert == 1)
            {
                Form_CurseurY.Close();
            }
            else
            {

                Form_CurseurY = new FormCurseurY();
                Form_CurseurY.Owner = this;

                FormCurseurYOuvert = 1;

                int PositionX;
                int PositionY;
                int LargeurEcran;
                int HauteurEcran;

                PositionX = Module1.PosAnnotX;
                PositionY = Module1.PosAnnotY;

                LargeurEcran = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                HauteurEcran = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

                if (PositionX > (LargeurEcran - 30))
                {
                    PositionX = 0;
                }

                if (PositionY > (HauteurEcran - 30))
                {
                    PositionY = 0;
                }


                Point MonPoint = new Point(PositionX, PositionY);
                Form_CurseurY.Location = MonPoint;

                OnEstEnModifCurseurY = 1;

                Form_CurseurY.Init_CurseurY();
                Form_CurseurY.Show();

                pictureBoxCurs.Cursor = Cursors.Hand;

            }

        }

        public void CHANGE_SCROLL_CURSEUR()
        {
            // Ignored while a horizontal scroll is waiting for its paint; see CHANGEMENT_SCROLL.
            if (ModScrollEnCours == 1) return;

            int PositionCurseur = vScrollBarCurseur.Value;

            // Keeps the visible block of channels from passing the last one. Example: 20 channels
            // in total, 8 visible and a scroll value of 15 give 23 > 20, so the first shown
            // channel becomes 12.
            if (PositionCurseur + Module1.NombreVoieCurseurVisu > Module1.NombreVoieCurseurTotal)
            {
                PositionCurseur = Module1.NombreVoieCurseurTotal - Module1.NombreVoieCurseurVisu;
            }


            Module1.VoieCurseurDebut = (short)PositionCurseur;

            RESIZE_FORM();
        }
        /// <summary>
        /// Joins a split record: the segments NomFichier, NomFichier+"0", NomFichier+"00" and so on
        /// are read in order until a name does not exist, and each is appended to
        /// NomFichier+"Temp000". The segments are then deleted and the temporary file is renamed to
        /// NomFichier. A bargraphe window shows the name and progress of each segment.
        /// </summary>
        public void Concatener(string NomFichier)
        {
            string NomConcat = null;
            bargraphe barreavancement = null;
            BinaryReader LecteurSegment = null;
            FileStream FluxSegment = null;

            System.Byte i;
            byte[] Tampon = null;

            // renommer le fichier avec Temp000
            NomConcat = NomFichier + "Temp000";
            string NomBase = NomFichier;

            // Counts the segments copied. The delete loop counts it back down.
            i = 0;




            barreavancement = new bargraphe();
            barreavancement.label1.Text = NomBase;
            barreavancement.Show();


            barreavancement.label1.Text = NomBase;
            barreavancement.progressBar2.Value = 0;
            Thread.Sleep(100);


            double Pourcentage = 0;
            BinaryWriter FichierSortie = null;


            try
            {


                // An existing temporary file is deleted so File.Create starts from an empty file.
                if (File.Exists(NomConcat))
                {
                    File.Delete(NomConcat);
                }
                FichierSortie = new BinaryWriter(File.Create(NomConcat));


                System.Byte FinDuFichier;
                FinDuFichier = 1;
                do
                {

                    if (File.Exists(NomBase))
                    {
                        barreavancement.label1.Text = NomBase;
                        FluxSegment = File.Open(NomBase, FileMode.Open, FileAccess.Read, FileShare.Read);
                        LecteurSegment = new BinaryReader(FluxSegment);

                        do
                        {
                            Tampon = LecteurSegment.ReadBytes(10000);
                            FichierSortie.Write(Tampon);

                            // Each pass copies up to 10000 bytes. Progress is the read position
                            // over the segment length; for example, 30000 of 120000 bytes gives
                            // 30000*100/120000 = 25.
                            Pourcentage = (FluxSegment.Position) * 100;
                            Pourcentage = Pourcentage / Math.Max(FluxSegment.Length, 1); // an empty segment shows 0
                            barreavancement.progressBar2.Value = (Int32)Pourcentage;
                        }
                        while (FluxSegment.Position < FluxSegment.Length);
                        if (LecteurSegment != null)
                        {
                            LecteurSegment.Close();
                        }
                        // Segment names grow by one "0" each time: x.rec, x.rec0, x.rec00.
                        NomBase += "0";
                        i++;
                    }
                    else
                    {
                        FinDuFichier = 0;
                    }

                } while (FinDuFichier != 0);

                FichierSortie.Close();

                if (LecteurSegment != null)
                {
                    LecteurSegment.Close();
                }

                NomBase = NomFichier;


                // Deletes as many segments as were copied, starting from the first name. Example:
                // three segments copied leave i at 3, so x.rec, x.rec0 and x.rec00 are deleted.
                do
                {
                    File.Delete(NomBase);

                    NomBase += "0";
                    i--;

                } while (i > 0);

            }
            finally
            {
                // The files and the progress window are released even when copying or deleting
                // throws. The rename runs only once the first segment is gone, so an error before
                // the deletes is the one that is reported.
                if (FichierSortie != null)
                {
                    FichierSortie.Close();
                }
                if (LecteurSegment != null)
                {
                    LecteurSegment.Close();
                }
                barreavancement.Close();
                if (!File.Exists(NomFichier))
                {
                    File.Move(NomConcat, NomFichier);
                }
            }
        }

        /// <summary>
        /// Passed to grapheFT.APPEL_FICHIER as a callback, and called directly by
        /// SELECTIONNER_DOSSIER before OUVRIR_REC reads each file.
        /// </summary>
        public void Concat(string NomFichier)
        {

            // NomFichier c'est pour le premier fichier

            // c'est la concatenation des fichiers à parir du premier fichier ...
            // The prompt appears only when both the first file and the "0" segment exist. A single
            // unsplit file is opened as it is.
            if (File.Exists(NomFichier) && File.Exists(NomFichier + "0"))
            {


                DialogResult dialog = MessageBox.Show("Voulez vous concatener les fichiers rec,rec0 etc...", "Concatenation",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);


                if (dialog == DialogResult.Yes)
                {

                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    Concatener(NomFichier);
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                }
            }

        }

        /// <summary>
        /// Joins files through the concatene dialog. An open record is closed first through F1, and
        /// errors on closing are ignored. If the dialog sets ValiditeFic to 1, its scripts go to
        /// grapheFT and the joined file is opened. Otherwise the file that was open is reopened
        /// from OuvrirRecord.VraiNomFichier.
        /// </summary>
        public unsafe void CONCATENATION()
        {

            if (FichierOuvert == 1)
            {
                // il faut fermer le fichier pour la permettre la concatenation
                try
                {
                    unsafe
                    {
                        Module1._close(EnteteFichier->F1);
                        EnteteFichier->F1 = 0;
                    }
                }
                catch (Exception)
                {
                }

            }


            Conc.init_texte();
            Conc.ShowDialog();

            if (Conc.ValiditeFic == 1)
            {
                grapheFT.Scripts = Conc.OuvrirConcat.Scripts;
                // PremierNomFichier becomes NomFichier, while FichierTemp is passed as Ficorigine.
                APPEL_FICHIER(Conc.PremierNomFichier, Conc.FichierTemp, 0);


            }
            else if (FichierOuvert == 1) // nothing joined: the file closed above is read again
                EnteteFichier->F1 = Module1._open(OuvrirRecord.VraiNomFichier, 0);


        }


        /// <summary>
        /// Keeps the four-entry recent list. A name already in any slot leaves the list unchanged.
        /// Otherwise each entry moves down one slot, Fichier4 drops off and the new name goes
        /// first; for example, A,B,C,D plus E gives E,A,B,C. All four entries are then saved.
        /// </summary>
        public void SAUVE_NOM_FICHIER(string Fic)
        {
            if (Fic == Fichier1 || Fic == Fichier2 || Fic == Fichier3 || Fic == Fichier4)
            {
                return;
            }

            Fichier4 = Fichier3;
            Fichier3 = Fichier2;
            Fichier2 = Fichier1;
            Fichier1 = Fic;

            Module1.SAUVE_CLE("V1", Fic);
            Module1.SAUVE_CLE("V2", Fichier2);
            Module1.SAUVE_CLE("V3", Fichier3);
            Module1.SAUVE_CLE("V4", Fichier4);
        }

        /// <summary>
        /// A new CSVOption is built on each call and kept in OptionCSV after its modal dialog
        /// closes.
        /// </summary>
        public void ouvre_OptionCSV()
        {
            OptionCSV = new CSVOption();
            OptionCSV.Init();
            OptionCSV.ShowDialog();
        }

        /// <summary>
        /// The menu handlers pass 0 for French, 1 English, 2 German and 3 Italian. Init_Form then
        /// runs again with the new Langue.
        /// </summary>
        public void CHANGE_LANGUE(byte NumLangue)
        {
            Module1.Langue = NumLangue;
            Init_Form();
        }

        /// <summary>
        /// Stores the name, then leaves the opening to grapheFT with the shared OuvreREC and three
        /// callbacks: Modification, SAUVE_NOM_FICHIER for the recent list and Concat for split
        /// files. FICHIER_OUVERT_OK runs only when grapheFT returns 0.
        /// </summary>
        public unsafe void APPEL_FICHIER(String NomFichier, string Ficorigine, byte type)
        {

            this.NomFichier = NomFichier;

            if (grapheFT.APPEL_FICHIER(OuvrirRecord, NomFichier, Ficorigine, type, Modification, SAUVE_NOM_FICHIER, Concat) == 0)
            {
                FICHIER_OUVERT_OK();
            }

        }

        /// <summary>
        /// Folder CSV export: every .rec file in the chosen folder and its subfolders is opened in
        /// turn and exported as a CSV beside it, and one message reports the end. fileList is reset
        /// before the dialog result is checked, and the loop starts at 1 because slot 0 stays
        /// empty. Cancelling exports nothing.
        /// </summary>
        public unsafe void SELECTIONNER_DOSSIER()
        {
            FolderBrowserDialog Dossier = null;
            Dossier = new FolderBrowserDialog();

            DialogResult resultat = Dossier.ShowDialog();
            fileList = new string[1];



            // c'est la sélection du fichier ...
            if (resultat == DialogResult.OK && !string.IsNullOrEmpty(Dossier.SelectedPath))
            {

                ProcessDirectory(Dossier.SelectedPath);

                for (int x = 1; x < fileList.GetLength(0); x++)
                {
                    NomFichier = fileList.GetValue(x).ToString();

                    OuvrirRecord.Reset(); // Effacement de ce qui a déjà été éventuellement ouvert

                    OuvrirRecord.NomFichier = NomFichier;
                    OuvrirRecord.VraiNomFichier = NomFichier;
                    OuvrirRecord.EnteteFichier = EnteteFichier;
                    OuvrirRecord.FicCompar = 0;

                    Concat(NomFichier); // concatenation automatique ...

                    byte ret = OuvrirRecord.OUVRIR_REC(1);

                    grapheFT.Scripts = OuvrirRecord.Scripts;

                    // Drops the last four characters, the ".rec" that was searched for, and writes
                    // the CSV next to the source file. A file that did not open is not exported.
                    if (ret == 0)
                        Auto_EXPORT(2, NomFichier.Substring(0, NomFichier.Length - 4));

                }

                System.Windows.Forms.MessageBox.Show("CSV folder export finish", "CSV Export", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);

            }

        }

        /// <summary>
        /// Stretches grapheFT.NewBitmap over the graph box. Drawing is also what clears
        /// ModScrollEnCours, so the early return while no file is open leaves that flag unchanged.
        /// </summary>
        public void PAINT_GRAPHIQUE(PaintEventArgs e)
        {
            if (FichierOuvert == 0)
            {
                return;
            }

            e.Graphics.DrawImage(grapheFT.NewBitmap, 0, 0, pictureBoxFT.Width, pictureBoxFT.Height);


            ModScrollEnCours = 0;
        }

        /// <summary>
        /// Runs an Export without its interface (TypeInterface 0), after CALCUL_NOM_EXPORT. The
        /// path plus ".csv" is appended with += to whatever FichierExport holds after construction.
        /// </summary>
        public void Auto_EXPORT(byte TypeFichier, string pathname)
        {
            Export MonExport = null;

            CALCUL_NOM_EXPORT(TypeFichier);


            MonExport = new Export();
            MonExport.Owner = this;

            MonExport.FichierExport += pathname + ".csv";

            MonExport.TypeFichier = TypeFichier;
            MonExport.TypeInterface = 0;
            MonExport.INIT();
            MonExport.LANCE_CALCUL();


        }

        public void CHANGER_FONT_FICHIER()
        {
        }


        /// <summary>
        /// Saves the current window, clamps the page count to 1..30 and resets the page number. It
        /// then prints in landscape once the print dialog is confirmed, and printDocument1's
        /// PrintPage handler calls IMPRESSION for each page.
        /// </summary>
        public unsafe void APPEL_IMPRESSION()
        {

            SaveOrigine_Fenetre = *Module1.Setup;
            SaveDuree_Fenetre = *(Module1.Setup + 1); // ready to restore




            //nombre de page maxi+mini
            if (Module1.NombreDePageImprimante < 1)
            {
                Module1.NombreDePageImprimante = 1;
            }
            if (Module1.NombreDePageImprimante > 30)
            {
                Module1.NombreDePageImprimante = 30;
            }

            NombreDePageTotal = (short)Module1.NombreDePageImprimante;

            NumeroDeLaPage = 0;

            printDialog1.Document = printDocument1;
            printDocument1.DefaultPageSettings.Landscape = true; // paysage ...
            // Errors from the dialog or from printing are caught and shown to the user.
            try
            {
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    printDocument1.Print();
                }
            }
            catch (Exception Erreur)
            {
                MessageBox.Show(Erreur.Message, "VIEW", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Body of backgroundWorker1's DoWork: an endless loop that wakes every 10 ms. When
        /// DemandeCalcul is 1, it clears ArretDemander and the request, then runs the computation
        /// on the worker thread. The request is cleared before the run, so a RECALCUL_FORM that
        /// arrives during it sets the flag again and causes one more pass.
        /// </summary>
        public void CALCUL_BACKGROUND()
        {

            while (true)
            {


                Thread.Sleep(10);

                if (DemandeCalcul == 1)
                {

                    grapheFT.ArretDemander = 0;
                    DemandeCalcul = 0;
                    grapheFT.CALCUL_GRAPH_FT_MEM();
                }
            }

        }

        /// <summary>
        /// Opens FonctionNew modally with NumeroFonction set to NumeroNewFonction. The function is
        /// added to the graph, and Modification called, only when the dialog sets FaireFonction to
        /// 1.
        /// </summary>
        public void ADD_FONCTION()
        {
            FonctionNew MaFonction = null;

            Module1.NumeroFonction = Module1.NumeroNewFonction;
            MaFonction = new FonctionNew();

            MaFonction.maForm1 = this;
            MaFonction.Init();

            MaFonction.ShowDialog();


            if (MaFonction.FaireFonction == 1)
            {
                grapheFT.AJOUT_FONCTION();
                Modification();
            }

        }

        /// <summary>
        /// Zooms to the span between the two mouse cursors. Setup[0] is the window origin and
        /// Setup[1] its duration, both fractions of the record; the cursors are fractions of the
        /// current window. Example: origin 0.2, duration 0.5 and cursors 0.3, 0.6 give origin 0.2 +
        /// 0.3*0.5 = 0.35 and duration 0.5*0.3 = 0.15.
        /// </summary>
        public unsafe void ZOOM_ENTRE_CURSEUR()
        {
            double V1, V2;

            V1 = CursSouris1;
            V2 = CursSouris2;

            // Equal cursors would give a zero duration, so nothing changes.
            if (V1 == V2)
            {
                return;
            }

            if (V2 < V1)
            {
                double Tempo;
                Tempo = V2;
                V2 = V1;
                V1 = Tempo;
            }

            double Ori;
            double Dur;

            Ori = *Module1.Setup;
            Dur = *(Module1.Setup + 1);

            Ori = Ori + V1 * (*(Module1.Setup + 1));
            Dur = Dur * (V2 - V1);
            // The new window is applied only if ZOOM_POSSIBLE accepts its duration. COHER_SETUP
            // then runs before the recompute.
            if (ZOOM_POSSIBLE(Dur) != 0)
            {
                *Module1.Setup = Ori;
                *(Module1.Setup + 1) = Dur;

                Module1.COHER_SETUP();

                // Et il faut recalculer l'affichage
                RECALCUL_FORM();
            }
        }


        /// <summary>
        /// Resets the window to the whole record, origin 0 and duration 1. A duration already at
        /// 1.0 or more skips the reset and the recompute.
        /// </summary>
        public unsafe void ZOOM_PLEINE_PAGE()
        {
            double Duree;



            Duree = *(Module1.Setup + 1);
            if (Duree < 1.0) // Le Zoom est forcément plus grand 
            {
                *Module1.Setup = 0.0;
                *(Module1.Setup + 1) = 1.0;
                RECALCUL_FORM();
            }


        }


        /// <summary>
        /// Zooms out around the centre by doubling the duration, then moves the window back inside
        /// 0..1. Example: origin 0.8 and duration 0.2 give centre 0.9, duration 0.4 and origin 0.7;
        /// the end 1.1 is past 1, so the origin becomes 0.6.
        /// </summary>
        public unsafe void ZOOM_MOINS()
        {
            double Centre;

            Centre = *Module1.Setup + *(Module1.Setup + 1) / 2.0;


            *(Module1.Setup + 1) = *(Module1.Setup + 1) * 2.0;
            *Module1.Setup = Centre - *(Module1.Setup + 1) / 2.0;

            if (*Module1.Setup + *(Module1.Setup + 1) > 1.0)
            {
                *Module1.Setup = (1.0 - *(Module1.Setup + 1));
            }
            if (*Module1.Setup < 0)
            {
                *Module1.Setup = 0;
            }
            RECALCUL_FORM();
        }


        /// <summary>
        /// Zooms in around the centre by halving the duration, if ZOOM_POSSIBLE accepts it.
        /// Example: origin 0.2 and duration 0.4 give centre 0.4, duration 0.2 and origin 0.3. The
        /// new window lies inside the old one, so no clamping is needed.
        /// </summary>
        public unsafe void ZOOM_PLUS()
        {
            double Centre, Duree;

            Centre = *Module1.Setup + *(Module1.Setup + 1) / 2.0;

            if (ZOOM_POSSIBLE(*(Module1.Setup + 1) / 2.0) != 0)
            {
                Duree = *(Module1.Setup + 1) / 2.0;
                *(Module1.Setup + 1) = Duree;
                *Module1.Setup = Centre - Duree / 2.0;


                RECALCUL_FORM();
            }
        }


        /// <summary>
        /// Same call as the reticule item of the Graphique menu.
        /// </summary>
        public void PRIORITE()
        {
            APPEL_RETICULE(0, 0);
        }



        /// <summary>
        /// Turns the horizontal scroll position into the window origin and keeps the current
        /// duration. Example: Maximum 10000000 and Value 2500000 give origin 0.25; with duration
        /// 0.8 the end would be 1.05, so the origin is pulled back to 0.2.
        /// </summary>
        public unsafe void CHANGEMENT_SCROLL()
        {
            if (ModScrollEnCours == 1) return;

            double Origine;     // Origine d'affichage de la courbe
            double Fin;
            double Duree;

            Origine = (float)hScrollBarFT.Value;
            Duree = *(Module1.Setup + 1);

            Origine = Origine / hScrollBarFT.Maximum;


            Fin = Origine + Duree;
            if (Fin >= 1.0)
            {
                Origine = 1.0 - Duree;
            }

            // Set before the recompute and cleared by PAINT_GRAPHIQUE, so scroll events before the
            // next paint are ignored.
            ModScrollEnCours = 1;

            // on recoit la valeur du scroll de Form1

            *Module1.Setup = Origine;
            *(Module1.Setup + 1) = Duree;

            RECALCUL_FORM();
        }


        /// <summary>
        /// Every Setup change ends here. COHER_SETUP runs first, then ArretDemander asks the
        /// running pass to stop. This thread then waits in 2 ms sleeps while
        /// grapheFT.CalculTerminer is 1, for at most 5000 sleeps, before raising DemandeCalcul for
        /// the background loop and showing the progress bar.
        /// </summary>
        public void RECALCUL_FORM()
        {

            Module1.COHER_SETUP();

            grapheFT.PointeurCyclique = 0;

            grapheFT.ArretDemander = 1;

            int ind = 0;
            do
            {
                Thread.Sleep(2);
                ind++;

            } while (grapheFT.CalculTerminer == 1 && ind < 5000);

            // PointeurCyclique is zeroed again after the wait, just before the new request is
            // raised.
            grapheFT.PointeurCyclique = 0;
            DemandeCalcul = 1;

            progressBar1.Visible = true;

            RESIZE_FORM();


        }



        /// <summary>
        /// Recurses through every subfolder. The array grows by one element per file, so each
        /// addition copies the whole array. With a three-letter extension, the "*.rec" pattern also
        /// matches longer extensions that start with ".rec", such as the segments x.rec0, x.rec00,
        /// so only the files whose extension is ".rec" itself are kept.
        /// </summary>
        public void ProcessDirectory(string targetDirectory)
        {

            string[] rec_Files = Directory.GetFiles(targetDirectory, "*.rec");

            foreach (string fileName in rec_Files)
            {
                if (!string.Equals(Path.GetExtension(fileName), ".rec", StringComparison.OrdinalIgnoreCase))
                    continue;
                Array.Resize(ref fileList, fileList.GetLength(0) + 1);
                fileList.SetValue(fileName, fileList.GetLength(0) - 1);
            }

            // Subfolders are handled after the folder's own files, depth first, so fileList lists
            // a folder's files before those of its subfolders.
            string[] subdirectoryEntries = Directory.GetDirectories(targetDirectory);

            foreach (string subdirectory in subdirectoryEntries)
                ProcessDirectory(subdirectory);

        }

        public unsafe byte ZOOM_POSSIBLE(double ZoomPossible)
        {
            // Multiplies the window fraction by the header's sample count NombreEchantillon.
            // A zoom is allowed only when the product exceeds 10. Example: a value of 1000 with a
            // fraction of 0.005 gives 5, so the zoom is refused.
            double C = ZoomPossible * EnteteFichier->NombreEchantillon;

            if (C > 10)
                return 1;

            return 0;

        }

        /// <summary>
        /// Builds the export path from saveFileDialog1's InitialDirectory and FileName, then runs
        /// an Export with TypeInterface 0, as Auto_EXPORT does.
        /// </summary>
        public void LANCER_EXPORT_CONSOLE(byte TypeFichier)
        {
            Export MonExport = null;

            CALCUL_NOM_EXPORT(TypeFichier);

            MonExport = new Export();
            MonExport.Owner = this;

            MonExport.FichierExport = saveFileDialog1.InitialDirectory + @"\";

            int Longueur = MonExport.FichierExport.Length;

            // An InitialDirectory that already ends in a backslash, such as "C:\", gives "C:\\".
            // The last backslash is then dropped, giving "C:\"; a share "\\server\share" keeps
            // its leading "\\".
            if (MonExport.FichierExport.EndsWith(@"\\"))
            {
                MonExport.FichierExport = MonExport.FichierExport.Remove(Longueur - 1);
            }

            MonExport.FichierExport += saveFileDialog1.FileName;



            MonExport.TypeFichier = TypeFichier;
            MonExport.TypeInterface = 0;
            MonExport.INIT();
            MonExport.LANCE_CALCUL();
        }

        /// <summary>
        /// The combo lists 1 to 30, so SelectedIndex + 1 is the chosen count. An index of -1, when
        /// nothing is selected, gives 0, which is raised to 1.
        /// </summary>
        public void MODIF_NOMBRE_DE_PAGE()
        {
            Module1.NombreDePageImprimante = (short)(toolStripMenuItem2.SelectedIndex + 1);
            if (Module1.NombreDePageImprimante < 1)
            {
                Module1.NombreDePageImprimante = 1;
            }
            if (Module1.NombreDePageImprimante > 30)
            {
                Module1.NombreDePageImprimante = 30;
            }

            Init_Form();



        }

        private void aideDétailléToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APPEL_CHM();
        }

        private void aProposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APPEL_HELP();
        }

        private void francaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CHANGE_LANGUE(0);
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CHANGE_LANGUE(1);
        }

        private void deutchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CHANGE_LANGUE(2);
        }

        private void italianoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CHANGE_LANGUE(3);
        }

        private void ouvrirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OUVRIR_FICHIER();
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripOuvrir_Click(object sender, EventArgs e)
        {
            OUVRIR_FICHIER();
        }

        private void réticuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APPEL_RETICULE(0, 0);
        }

        private void ouvConfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OUVRIR_CONF();
        }

        private void sauveConfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SAUVE_CONF();
        }

        private void pictureBoxFT_Paint(object sender, PaintEventArgs e)
        {
            PAINT_GRAPHIQUE(e);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            RESIZE_FORM();
        }

        /// <summary>
        /// Each recent-file entry passes its stored name both as the name and as the origin, with
        /// type 0.
        /// </summary>
        private void val1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APPEL_FICHIER(Fichier1, Fichier1, 0);
        }

        private void val2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APPEL_FICHIER(Fichier2, Fichier2, 0);
        }

        private void val3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APPEL_FICHIER(Fichier3, Fichier3, 0);
        }

        private void val4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APPEL_FICHIER(Fichier4, Fichier4, 0);
        }

        private void pictureBoxCurs_Paint(object sender, PaintEventArgs e)
        {
            if (FichierOuvert == 0)
            {
                return;
            }

            e.Graphics.DrawImage(BitmapCurseur, 0, 0, pictureBoxCurs.Width, pictureBoxCurs.Height);
            e.Graphics.DrawImage(BitmapCurseury, 0, 0, pictureBoxCurs.Width, pictureBoxCurs.Height);
        }

        private void pictureBoxCurs_MouseUp(object sender, MouseEventArgs e)
        {
            SOURIS_OFF(e);
        }

        private void pictureBoxCurs_MouseDown(object sender, MouseEventArgs e)
        {
            SOURIS_ON(e);
        }

        private void pictureBoxCurs_MouseMove(object sender, MouseEventArgs e)
        {
            GLISSE_SOURIS(e);
        }

        private void pictureBoxCurs_MouseLeave(object sender, EventArgs e)
        {
            SOURIS_EN_DEHORS(e);
        }

        private void toolStripCurseur_Click(object sender, EventArgs e)
        {
            CURSEUR_ON_OFF();
        }

        private void impressionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APPEL_IMPRESSION();
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            IMPRESSION(e);
        }

        private void pictureBoxCurs_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonPleinePage_Click(object sender, EventArgs e)
        {
            ZOOM_PLEINE_PAGE();
        }

        /// <summary>
        /// The ZoomOn button calls ZOOM_MOINS, which doubles the duration, and the ZoomOff button
        /// calls ZOOM_PLUS, which halves it.
        /// </summary>
        private void toolStripButtonZoomOn_Click(object sender, EventArgs e)
        {
            ZOOM_MOINS();
        }

        private void toolStripButtonZoomOff_Click(object sender, EventArgs e)
        {
            ZOOM_PLUS();
        }

        private void toolStripButtonPriorite_Click(object sender, EventArgs e)
        {
            PRIORITE();
        }

        private void hScrollBarFT_Scroll(object sender, ScrollEventArgs e)
        {
            // The new value is stored on the control first, because CHANGEMENT_SCROLL reads
            // hScrollBarFT.Value, not the event arguments.
            hScrollBarFT.Value = e.NewValue;
            CHANGEMENT_SCROLL();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            TIMER1();
        }

        /// <summary>
        /// Occupies the worker for its whole life, since CALCUL_BACKGROUND does not return.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            CALCUL_BACKGROUND();
        }

        private void toolStripButtonAide_Click(object sender, EventArgs e)
        {
            APPEL_CHM();
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            ADD_FONCTION();
        }

        private void ExportexcellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // EXPORT type codes follow the menu: 0 Excel, 1 text, 2 CSV, the same 2 that
            // SELECTIONNER_DOSSIER passes to Auto_EXPORT. folder_export is 0 here.
            Module1.folder_export = 0;
            EXPORT(0);
        }

        private void ExporttexteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.folder_export = 0;
            EXPORT(1);
        }

        private void comparaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OUVRE_COMPAR();
        }

        private void ExportbitmapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FAIRE_BITMAP();
        }

        private void toolStripEntreCurseur_Click(object sender, EventArgs e)
        {
            ZOOM_ENTRE_CURSEUR();
        }

        private void initConfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RESET_CONF_SPT();
        }

        private void toolStripButtonXY_Click(object sender, EventArgs e)
        {
            MODIF_CURS_XY();
        }

        private void concatenationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CONCATENATION();
        }

        private void toolStripMenuItem2_Leave(object sender, EventArgs e)
        {
            MODIF_NOMBRE_DE_PAGE();
        }

        private void toolStripMenuItem2_TextChanged(object sender, EventArgs e)
        {
            MODIF_NOMBRE_DE_PAGE();
        }

        private void ExportCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.folder_export = 0;
            EXPORT(2);
        }

        private void toolStripButtonAjoutAnnot_Click(object sender, EventArgs e)
        {
            APPEL_ANNOT();
        }

        private void créeUneAnnotattionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CREATION_ANNOTATION();
        }

        private void sauverFichierAvecAnnotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SAVE_ANNOT();
        }

        private void toolStripMinMax_Click(object sender, EventArgs e)
        {
            AJOUT_MATH();
        }

        private void toolStripCurseurY_Click(object sender, EventArgs e)
        {
            AFFICH_CURSEURY();
        }

        private void vScrollBarCurseur_Scroll(object sender, ScrollEventArgs e)
        {
            CHANGE_SCROLL_CURSEUR();
        }

        private void dossierCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // folder_export is 1 only on this path, the folder CSV export; the single-file export
            // items set it to 0.
            Module1.folder_export = 1;
            SELECTIONNER_DOSSIER();
        }

        private void delimiteurCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ouvre_OptionCSV();
        }
    }
}
