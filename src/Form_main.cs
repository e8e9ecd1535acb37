/*
 * Main window of a viewer for ".rec" record files. It wires the menus and toolbar, drives zoom and
 * scrolling, merges split record files, keeps a four-entry recent-file list, and exports a whole
 * folder to CSV. The visible window lives in Module1.Setup as two doubles, with the origin at
 * offset 0 and the duration at offset 8, both as fractions of the record between 0 and 1. Zoom and
 * scroll methods rewrite those doubles and then call RECALCUL_FORM. RECALCUL_FORM asks grapheFT to
 * stop and sets DemandeCalcul, which the CALCUL_BACKGROUND loop on backgroundWorker1 picks up to
 * recompute. Painting stretches grapheFT.NewBitmap and the two cursor bitmaps over the picture
 * boxes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form_main : Form
    {
        /// <summary>
        /// Header block shared with grapheFT and OuvrirRecord. The int at offset 4 is what
        /// Module1._close receives, and it is zeroed after closing and in the constructor. The long
        /// at offset 24 is the value ZOOM_POSSIBLE scales.
        /// </summary>
        public unsafe t_EnteteREC_GlobalTotal* EnteteFichier;

        public unsafe t_EnteteREC_GlobalTotal* EnteteCompare;

        /// <summary>
        /// Request flag between the UI thread and the worker loop. RECALCUL_FORM sets it to 1, and
        /// CALCUL_BACKGROUND clears it before starting a calculation.
        /// </summary>
        public byte DemandeCalcul;

        public byte ValiditeCurseur;

        public byte ValiditeCurseurY;

        public byte Souris;

        public ValueType DateTrigger;

        public byte SwitchSouris;

        /// <summary>
        /// Cursor positions as fractions of the visible window. PremiereInit starts them at 0.3 and
        /// 0.6, and ZOOM_ENTRE_CURSEUR zooms onto the span between them.
        /// </summary>
        public double CursSouris1;

        public double CursSouris2;

        public int ValeurOrigineScroll;

        public Form_Calcul FormCalcul;

        public double CursZoom1;

        public double CursZoom2;

        /// <summary>
        /// Set to 1 by CHANGEMENT_SCROLL and cleared by PAINT_GRAPHIQUE after drawing. While it is
        /// 1, both scroll handlers return at once, so scroll events arriving before the next paint
        /// are dropped.
        /// </summary>
        public byte ModScrollEnCours;

        public grapheft grapheFT;

        private PageSetupDialog pageSetupDialog1;

        private ToolStripMenuItem comparaToolStripMenuItem;

        private ToolStripButton toolStripEntreCurseur;

        private ToolStripMenuItem initConfToolStripMenuItem;

        private ToolStripButton toolStripButtonXY;

        private ToolStripMenuItem concatenationToolStripMenuItem;

        public string NomFichier;

        private ToolStripMenuItem pageToolStripMenuItem;

        private ToolStripComboBox toolStripMenuItem2;

        private ToolStripMenuItem ExportCSVToolStripMenuItem;

        private ToolStripButton toolStripButtonAjoutAnnot;

        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem créeUneAnnotattionToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator9;

        private ToolStripButton toolStripMinMax;

        public ToolStripMenuItem sauverFichierAvecAnnotationToolStripMenuItem;

        /// <summary>
        /// Recent-file list, with Fichier1 the newest. SAUVE_NOM_FICHIER shifts it and saves it,
        /// and the Val1 to Val4 menu items reopen its entries.
        /// </summary>
        public string Fichier1;

        public string Fichier2;

        public string Fichier3;

        public string Fichier4;

        public string MessageEntete;

        public string MessageTitreEntete;

        public string MessageEntSimplifie;

        public string ArgumentDemarrage;

        public Graphics gpCurseur;

        public Graphics gpCurseury;

        public Ajout_Annotation FormAnnot;

        public FormCurseurY Form_CurseurY;

        /// <summary>
        /// Open flags for the annotation, Y-cursor and calculation windows. They make the toolbar
        /// buttons toggle a window instead of opening a second copy.
        /// </summary>
        public byte FormAnnotOuvert;

        public byte FormCurseurYOuvert;

        public byte FormCalculOuvert;

        public Bitmap BitmapCurseur;

        public Bitmap BitmapCurseury;

        public OuvreREC OuvrirRecord;

        public OuvreREC OuvreCompar;

        public concatene Conc;

        public int CptDebug;

        public int SauvePositionXAnnot;

        public int SauvePositionYAnnot;

        public byte OnVaAjouterUneAnnotation;

        public byte OnAAjouterUneAnnotation;

        public byte OnEstEnModifCurseurY;

        private ToolStripButton toolStripCurseurY;

        private ToolStripSeparator toolStripSeparator10;

        private VScrollBar vScrollBarCurseur;

        private ToolStripMenuItem dossierCSVToolStripMenuItem;

        private ToolStripMenuItem delimiteurCSVToolStripMenuItem;

        public byte AnnotVerticale;

        public int LargeurImage;

        public int HauteurImage;

        private FontDialog fontDialog1;

        private FontDialog fontDialog2;

        private System.Drawing.Printing.PrintDocument printDocument1;

        private ToolStripButton toolStripButtonPleinePage;

        private ToolStripSeparator toolStripSeparatorZoom1;

        private ToolStripButton toolStripButtonZoomOn;

        private ToolStripButton toolStripButtonZoomOff;

        private ToolStripButton toolStripButtonPopriete;

        private Timer timer1;

        public BackgroundWorker backgroundWorker1;

        private ToolStripButton toolStripButtonAdd;

        private ToolStripButton toolStripButtonAide;

        private ToolStripSeparator toolStripSeparator8;

        private ToolStripSeparator toolStripSeparator7;

        private ToolStripLabel toolStripDebug;

        public byte FichierOuvert;

        public CSVOption OptionCSV;

        /// <summary>
        /// Folder-export list. Slot 0 is left null, because SELECTIONNER_DOSSIER creates it with
        /// one slot and reads from index 1.
        /// </summary>
        public string[] fileList;

        /// <summary>
        /// Copy of the view window's origin and duration, taken by APPEL_IMPRESSION before
        /// printing.
        /// </summary>
        public double SaveOrigine_Fenetre;

        public double SaveDuree_Fenetre;

        public short NombreDePageTotal;

        public short NumeroDeLaPage;

        public int AncienneValeurScroll;

        public byte CalculModifEnCours;

        private ToolStripButton toolStripCurseur;

        private ProgressBar progressBar1;

        private ToolTip toolTip1;

        public PictureBox pictureBoxCurs;

        private PrintDialog printDialog1;

        private ToolStripButton toolStripOuvrir;

        private ColorDialog colorDialog1;

        private ToolStripMenuItem graphiqueToolStripMenuItem;

        private ToolStripMenuItem reticuleToolStripMenuItem;

        private ToolStripMenuItem ouvConfToolStripMenuItem;

        private ToolStripMenuItem sauveConfToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator6;

        private SaveFileDialog saveFileDialog1;

        private HScrollBar hScrollBarFT;

        private PictureBox pictureBoxFT;

        private MenuStrip menuStrip1;

        private ToolStrip toolStrip1;

        private OpenFileDialog openFileDialog1;

        private ToolStripMenuItem fichierToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem ExportbitmapToolStripMenuItem;

        private ToolStripMenuItem ExportexcellToolStripMenuItem;

        private ToolStripMenuItem ExporttexteToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripMenuItem impressionToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripMenuItem val1ToolStripMenuItem;

        private ToolStripMenuItem val2ToolStripMenuItem;

        private ToolStripMenuItem val3ToolStripMenuItem;

        private ToolStripMenuItem val4ToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripMenuItem quitToolStripMenuItem;

        private ToolStripMenuItem optionToolStripMenuItem;

        private ToolStripMenuItem langueToolStripMenuItem;

        private ToolStripMenuItem francaisToolStripMenuItem;

        private ToolStripMenuItem englishToolStripMenuItem;

        private ToolStripMenuItem deutchToolStripMenuItem;

        private ToolStripMenuItem italianoToolStripMenuItem;

        private ToolStripMenuItem aideToolStripMenuItem;

        private ToolStripMenuItem aideDétailléToolStripMenuItem;
        
        private ToolStripMenuItem aProposToolStripMenuItem;

        private ToolStripMenuItem ouvrirToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator5;

        private IContainer components;

        /// <summary>
        /// Toggles the Y-cursor window. A second click closes it, and in this class the open flag
        /// is cleared only by FIN_CURSEURY. The window shares its saved screen position with the
        /// annotation window.
        /// </summary>
        public void AFFICH_CURSEURY()
        {
            if (FormCurseurYOuvert == 1)
            {
                Form_CurseurY.Close();
                return;
            }
            Form_CurseurY = new FormCurseurY();
            Form_CurseurY.Owner = this;
            FormCurseurYOuvert = 1;
            int posAnnotX = Module1.PosAnnotX;
            int posAnnotY = Module1.PosAnnotY;
            int HauteurEcran = Screen.PrimaryScreen.Bounds.Height;
            int LargeurEcran = Screen.PrimaryScreen.Bounds.Width;
            // A saved position more than 30 pixels to the right of the primary screen's width
            // minus 30 resets to 0. On a 1920-pixel screen, X 1900 becomes 0 and X 1890 is kept.
            posAnnotX = ((posAnnotX <= LargeurEcran - 30) ? posAnnotX : 0);
            posAnnotY = ((posAnnotY <= HauteurEcran - 30) ? posAnnotY : 0);
            Form_CurseurY.Location = new Point(posAnnotX, posAnnotY);
            OnEstEnModifCurseurY = 1;
            Form_CurseurY.Init_CurseurY();
            Form_CurseurY.Show();
            pictureBoxCurs.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Clamps the first visible cursor channel so the visible block ends on the last channel.
        /// With 12 channels, 5 visible and a scroll value of 10, the start becomes 7.
        /// </summary>
        public void CHANGE_SCROLL_CURSEUR()
        {
            if (ModScrollEnCours == 1)
            {
                return;
            }
            int voieCurseurDebut = vScrollBarCurseur.Value;
            if (Module1.NombreVoieCurseurVisu + voieCurseurDebut > Module1.NombreVoieCurseurTotal)
            {
                voieCurseurDebut = Module1.NombreVoieCurseurTotal - Module1.NombreVoieCurseurVisu;
            }
            Module1.VoieCurseurDebut = (short)voieCurseurDebut;
            RESIZE_FORM();
        }

        /// <summary>
        /// Merges the parts named base, base0, base00 and so on, in that order, into base+"Temp000"
        /// in 10000-byte blocks. It then deletes the parts and renames the merged file to the first
        /// part's name. For example, x.rec, x.rec0 and x.rec00 give three parts, merged in that
        /// order.
        /// </summary>
        public void Concatener(string NomFichier)
        {
            string NomConcat = NomFichier + "Temp000";
            string NomPartie = NomFichier;
            FileStream fileStream = null;
            BinaryWriter writer = null;
            byte NombreParties = 0;
            bargraphe bargraphe = new bargraphe();
            bargraphe.label1.Text = NomFichier;
            bargraphe.Show();
            bargraphe.label1.Text = NomFichier;
            bargraphe.progressBar2.Value = 0;
            System.Threading.Thread.Sleep(100);
            try
            {
                // A temporary file left over from an earlier run is removed, so the merge starts
                // from an empty file.
                if (File.Exists(NomConcat))
                {
                    File.Delete(NomConcat);
                }
                writer = new BinaryWriter(File.Create(NomConcat));
                while (File.Exists(NomPartie))
                {
                    bargraphe.label1.Text = NomPartie;
                    fileStream = File.Open(NomPartie, FileMode.Open, FileAccess.Read, FileShare.Read);
                    BinaryReader binaryReader = new BinaryReader(fileStream);
                    try
                    {
                        do
                        {
                            writer.Write(binaryReader.ReadBytes(10000));
                            // Progress is per part and restarts at 0 for each one. A part at
                            // position 20000 of 50000 shows 40.
                            double Pourcentage = fileStream.Position * 100.0;
                            Pourcentage /= Math.Max(fileStream.Length, 1); // an empty part shows 0
                            bargraphe.progressBar2.Value = (int)Pourcentage;
                        }
                        while (fileStream.Position < fileStream.Length);
                    }
                    finally
                    {
                        if (binaryReader != null)
                        {
                            binaryReader.Dispose();
                        }
                    }
                    // The next part name adds one more "0", so the loop ends at the first missing
                    // name in the sequence.
                    NomPartie += "0";
                    NombreParties++;
                }
                writer.Close();
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                string NomEfface = NomFichier;
                // Deletes exactly NombreParties names, starting from the first. The byte count goes
                // down modulo 256, and the loop ends when it reaches 0. With 0 on entry it would
                // run 256 times. Concat only calls this after confirming at least two parts exist.
                do
                {
                    File.Delete(NomEfface);
                    NomEfface += "0";
                    NombreParties--;
                }
                while (NombreParties > 0);
            }
            finally
            {
                // Runs even after an exception: the merged file and the progress window are
                // released, and the rename runs only once the first part has been deleted, so an
                // error before the deletes is the one that is reported.
                if (writer != null)
                {
                    writer.Close();
                }
                bargraphe.Close();
                if (!File.Exists(NomFichier))
                {
                    File.Move(NomConcat, NomFichier);
                }
            }
        }

        /// <summary>
        /// Offers the merge only when both the base file and base+"0" exist, and the user answers
        /// Yes. In folder export this can ask once for each split file.
        /// </summary>
        public void Concat(string NomFichier)
        {
            if (File.Exists(NomFichier) && File.Exists(NomFichier + "0") && MessageBox.Show("Voulez vous concatener les fichiers rec,rec0 etc...", "Concatenation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;
                Concatener(NomFichier);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Closes the open record first, zeroing the header's offset-4 value and ignoring any
        /// error. It then shows the concatene dialog modally. Only when ValiditeFic is 1 does it
        /// take that dialog's scripts and open the temporary file, with the first file's name
        /// passed as well.
        /// </summary>
        public unsafe void CONCATENATION()
        {
            if (FichierOuvert == 1)
            {
                try
                {
                    Module1._close(*(int*)((byte*)EnteteFichier + 4));
                    *(int*)((byte*)EnteteFichier + 4) = 0;
                }
                catch (Exception)
                {
                }
            }
            Conc.init_texte();
            Conc.ShowDialog();
            if (Conc.ValiditeFic != 1)
            {
                return;
            }
            grapheFT.Scripts = Conc.OuvrirConcat.Scripts;
            APPEL_FICHIER(Conc.PremierNomFichier, Conc.FichierTemp, 0);
        }

        /// <summary>
        /// A name already anywhere in the list leaves the order unchanged, so it does not move to
        /// the top. With A,B,C,D, opening E gives E,A,B,C; D is dropped, and all four entries are
        /// saved under the keys V1 to V4.
        /// </summary>
        public void SAUVE_NOM_FICHIER(string Fic)
        {
            if (Fic != Fichier1 && Fic != Fichier2 && Fic != Fichier3 && Fic != Fichier4)
            {
                Fichier4 = Fichier3;
                Fichier3 = Fichier2;
                Fichier2 = Fichier1;
                Fichier1 = Fic;
                Module1.SAUVE_CLE("V1", Fic);
                Module1.SAUVE_CLE("V2", Fichier2);
                Module1.SAUVE_CLE("V3", Fichier3);
                Module1.SAUVE_CLE("V4", Fichier4);
            }
        }

        public void ouvre_OptionCSV()
        {
            OptionCSV = new CSVOption();
            OptionCSV.Init();
            OptionCSV.ShowDialog();
        }

        /// <summary>
        /// Recursively deletes the TELRADOR_MEM folder under the temp path, ignoring failures such
        /// as the folder not existing. It then fits the saved geometry onto the primary screen.
        /// grapheFT receives the pointer value EnteteFichier holds at this moment, so assigning
        /// EnteteFichier later does not update grapheFT.
        /// </summary>
        public unsafe void PremiereInit()
        {
            Conc = new concatene();
            string tempPath = Path.GetTempPath();
            tempPath += "TELRADOR_MEM";
            try
            {
                Directory.Delete(tempPath, true);
            }
            catch (Exception)
            {
            }
            // A width or height of 300 or less is replaced by 800 or 600 respectively.
            if (Module1.LargeurGra <= 300)
            {
                Module1.LargeurGra = 800;
            }
            if (Module1.HauteurGra <= 300)
            {
                Module1.HauteurGra = 600;
            }
            int HauteurEcran = Screen.PrimaryScreen.Bounds.Height;
            int LargeurEcran = Screen.PrimaryScreen.Bounds.Width;
            // A window that would cross the screen edge moves to 0 and takes the screen size. With
            // a 1920 screen, width 1000 at X 1200 reaches 2200, so X becomes 0 and the width 1920.
            if (Module1.LargeurGra + Module1.PosGraX > LargeurEcran)
            {
                Module1.PosGraX = 0;
                Module1.LargeurGra = (ushort)LargeurEcran;
            }
            if (Module1.HauteurGra + Module1.PosGraY > HauteurEcran)
            {
                Module1.PosGraY = 0;
                Module1.HauteurGra = (ushort)HauteurEcran;
            }
            Location = new Point(Module1.PosGraX, Module1.PosGraY);
            Size = new Size(Module1.LargeurGra, Module1.HauteurGra);
            CursSouris1 = 0.30000001192092896;
            CursSouris2 = 0.6000000238418579;
            grapheFT = new grapheft();
            Module1.PremiereFonctionAjoutee = -1;
            grapheFT.maForm_main = this;
            grapheFT.EnteteFichier = EnteteFichier;
        }

        /// <summary>
        /// Stores the window's position and size in Module1 and saves them. Liberer calls this
        /// while the form is being disposed, and the sizes are cast to ushort.
        /// </summary>
        public void ARRET_Form()
        {
            Module1.PosGraX = Location.X;
            Module1.PosGraY = Location.Y;
            Module1.LargeurGra = (ushort)Size.Width;
            Module1.HauteurGra = (ushort)Size.Height;
            Module1.SAUVE_GEOMETRIE();
        }

        public void APPEL_HELP()
        {
            HelpForm helpForm = new HelpForm();
            helpForm.ShowDialog();
            helpForm.Dispose();
        }

        /// <summary>
        /// Toggles the annotation window the same way AFFICH_CURSEURY toggles the Y-cursor window.
        /// It sets a cross cursor over the graph until FIN_ANNOT restores the default.
        /// </summary>
        public void APPEL_ANNOT()
        {
            if (FormAnnotOuvert == 1)
            {
                FormAnnot.Close();
                return;
            }
            FormAnnot = new Ajout_Annotation();
            FormAnnot.Owner = this;
            FormAnnotOuvert = 1;
            int posAnnotX = Module1.PosAnnotX;
            int posAnnotY = Module1.PosAnnotY;
            int HauteurEcran = Screen.PrimaryScreen.Bounds.Height;
            int LargeurEcran = Screen.PrimaryScreen.Bounds.Width;
            posAnnotX = ((posAnnotX <= LargeurEcran - 30) ? posAnnotX : 0);
            posAnnotY = ((posAnnotY <= HauteurEcran - 30) ? posAnnotY : 0);
            FormAnnot.Location = new Point(posAnnotX, posAnnotY);
            FormAnnot.Init_Annot();
            FormAnnot.Show();
            pictureBoxCurs.Cursor = Cursors.Cross;
        }

        public void FIN_ANNOT()
        {
            OnVaAjouterUneAnnotation = 0;
            pictureBoxCurs.Cursor = Cursors.Default;
            FormAnnotOuvert = 0;
        }

        public void FIN_CURSEURY()
        {
            OnEstEnModifCurseurY = 0;
            pictureBoxCurs.Cursor = Cursors.Default;
            FormCurseurYOuvert = 0;
        }

        /// <summary>
        /// The menu handlers pass 0 for French, 1 for English, 2 for German and 3 for Italian.
        /// Init_Form is then run again with the new value.
        /// </summary>
        public void CHANGE_LANGUE(byte NumLangue)
        {
            Module1.Langue = NumLangue;
            Init_Form();
        }

        /// <summary>
        /// Exports every ".rec" file under the chosen folder and its subfolders to CSV. Each file
        /// gets a fresh OuvrirRecord, an offer to merge its parts, and an open. The finish message
        /// appears even when no file was found.
        /// </summary>
        public unsafe void SELECTIONNER_DOSSIER()
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            DialogResult dialogResult = folderBrowserDialog1.ShowDialog();
            // The list is rebuilt on each call, so an earlier folder's files are never exported
            // again.
            fileList = new string[1];
            if (dialogResult == DialogResult.OK && !string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
            {
                ProcessDirectory(folderBrowserDialog1.SelectedPath);
                int Indice = 1;
                if (1 < fileList.GetLength(0))
                {
                    do
                    {
                        NomFichier = fileList.GetValue(Indice).ToString();
                        OuvrirRecord.Reset();
                        OuvrirRecord.NomFichier = NomFichier;
                        OuvrirRecord.VraiNomFichier = NomFichier;
                        OuvrirRecord.EnteteFichier = EnteteFichier;
                        OuvrirRecord.FicCompar = 0;
                        Concat(NomFichier);
                        byte ret = OuvrirRecord.OUVRIR_REC(1);
                        grapheFT.Scripts = OuvrirRecord.Scripts;
                        // Strips the last four characters, the ".rec" extension, before ".csv" is
                        // appended. "D:\a\x.rec" exports to "D:\a\x.csv". A file that did not
                        // open is not exported.
                        if (ret == 0)
                        {
                            Auto_EXPORT(2, NomFichier.Substring(0, NomFichier.Length - 4));
                        }
                        Indice++;
                    }
                    while (Indice < fileList.GetLength(0));
                }
                MessageBox.Show("CSV folder export finish", "CSV Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Stretches the last computed bitmap over the box. Clearing ModScrollEnCours here lets the
        /// next scroll event be handled.
        /// </summary>
        public void PAINT_GRAPHIQUE(PaintEventArgs e)
        {
            if (FichierOuvert != 0)
            {
                e.Graphics.DrawImage(grapheFT.NewBitmap, 0, 0, pictureBoxFT.Width, pictureBoxFT.Height);
                ModScrollEnCours = 0;
            }
        }

        /// <summary>
        /// CALCUL_NOM_EXPORT runs first, and the path plus ".csv" is appended to whatever
        /// FichierExport already holds. TypeFichier follows the menu codes: 0 is Excel, 1 is text
        /// and 2 is CSV.
        /// </summary>
        public void Auto_EXPORT(byte TypeFichier, string pathname)
        {
            CALCUL_NOM_EXPORT(TypeFichier);
            Export export = new Export();
            export.Owner = this;
            export.FichierExport += pathname + ".csv";
            export.TypeFichier = TypeFichier;
            export.TypeInterface = 0;
            export.INIT();
            export.LANCE_CALCUL();
        }

        public void CHANGER_FONT_FICHIER()
        {
        }

        /// <summary>
        /// Keeps the printer page count between 1 and 30, then prints in landscape. The pages
        /// themselves are produced by IMPRESSION through printDocument1_PrintPage.
        /// </summary>
        public unsafe void APPEL_IMPRESSION()
        {
            SaveOrigine_Fenetre = *(double*)Module1.Setup;
            SaveDuree_Fenetre = *(double*)((byte*)Module1.Setup + 8);
            if (Module1.NombreDePageImprimante < 1)
            {
                Module1.NombreDePageImprimante = 1;
            }
            else if (Module1.NombreDePageImprimante > 30)
            {
                Module1.NombreDePageImprimante = 30;
            }
            NombreDePageTotal = Module1.NombreDePageImprimante;
            NumeroDeLaPage = 0;
            printDialog1.Document = printDocument1;
            printDocument1.DefaultPageSettings.Landscape = true;
            // Errors from the print dialog or the printer are shown, leaving the view unchanged.
            try
            {
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    printDocument1.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "VIEW", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Polls every 10 ms and never returns, so the worker stays busy for the life of the form.
        /// ArretDemander is reset before each run, so a stop request made for the previous
        /// calculation does not cut the new one short.
        /// </summary>
        public void CALCUL_BACKGROUND()
        {
            while (true)
            {
                System.Threading.Thread.Sleep(10);
                if (DemandeCalcul == 1)
                {
                    grapheFT.ArretDemander = 0;
                    DemandeCalcul = 0;
                    grapheFT.CALCUL_GRAPH_FT_MEM();
                }
            }
        }

        /// <summary>
        /// The new function is added, and the document marked modified, only when the dialog sets
        /// FaireFonction to 1.
        /// </summary>
        public void ADD_FONCTION()
        {
            Module1.NumeroFonction = Module1.NumeroNewFonction;
            FonctionNew fonctionNew = new FonctionNew();
            fonctionNew.maForm_main = this;
            fonctionNew.Init();
            fonctionNew.ShowDialog();
            if (fonctionNew.FaireFonction == 1)
            {
                grapheFT.AJOUT_FONCTION();
                Modification();
            }
        }

        /// <summary>
        /// Equal cursors do nothing, and reversed cursors are swapped. With origin 0.2, duration
        /// 0.5 and cursors 0.3 and 0.6, the new origin is 0.2 + 0.5 × 0.3 = 0.35 and the new
        /// duration is 0.3 × 0.5 = 0.15. The change is applied only if ZOOM_POSSIBLE allows that
        /// duration.
        /// </summary>
        public unsafe void ZOOM_ENTRE_CURSEUR()
        {
            double cursSouris = CursSouris1;
            double cursSouris2 = CursSouris2;
            if (cursSouris == cursSouris2)
            {
                return;
            }
            if (cursSouris2 < cursSouris)
            {
                double Tempo = cursSouris2;
                cursSouris2 = cursSouris;
                cursSouris = Tempo;
            }
            double Duree = *(double*)((byte*)Module1.Setup + 8);
            double NouvelleOrigine = Duree * cursSouris + *(double*)Module1.Setup;
            double NouvelleDuree = (cursSouris2 - cursSouris) * Duree;
            if (ZOOM_POSSIBLE(NouvelleDuree) != 0)
            {
                *(double*)Module1.Setup = NouvelleOrigine;
                *(double*)((byte*)Module1.Setup + 8) = NouvelleDuree;
                Module1.COHER_SETUP();
                RECALCUL_FORM();
            }
        }

        /// <summary>
        /// Resets to the full record (origin 0, duration 1) only when the view is not already full,
        /// which avoids a needless recalculation.
        /// </summary>
        public unsafe void ZOOM_PLEINE_PAGE()
        {
            if (*(double*)((byte*)Module1.Setup + 8) < 1.0)
            {
                *(double*)Module1.Setup = 0.0;
                *(double*)((byte*)Module1.Setup + 8) = 1.0;
                RECALCUL_FORM();
            }
        }

        /// <summary>
        /// Doubles the duration around the current centre, then pushes the window back inside the
        /// record. With origin 0.8 and duration 0.2, the centre is 0.9, the duration becomes 0.4
        /// and the origin 0.7. Since 0.7 + 0.4 exceeds 1, the origin is moved to 0.6. The
        /// right-edge check runs before the left one, so when the duration exceeds 1 the origin
        /// ends at 0.
        /// </summary>
        public unsafe void ZOOM_MOINS()
        {
            double Duree = *(double*)((byte*)Module1.Setup + 8);
            double Centre = *(double*)Module1.Setup + Duree * 0.5;
            double NouvelleDuree = Duree * 2.0;
            *(double*)((byte*)Module1.Setup + 8) = NouvelleDuree;
            *(double*)Module1.Setup = Centre - NouvelleDuree * 0.5;
            Duree = *(double*)((byte*)Module1.Setup + 8);
            if (*(double*)Module1.Setup + Duree > 1.0)
            {
                *(double*)Module1.Setup = 1.0 - Duree;
            }
            if (*(double*)Module1.Setup < 0.0)
            {
                *(double*)Module1.Setup = 0.0;
            }
            RECALCUL_FORM();
        }

        /// <summary>
        /// Halves the duration around the centre. Origin 0.2 with duration 0.4 becomes origin 0.3
        /// with duration 0.2. The result stays inside the old window, so no clamping is needed.
        /// </summary>
        public unsafe void ZOOM_PLUS()
        {
            double DemiDuree = *(double*)((byte*)Module1.Setup + 8) * 0.5;
            double Centre = DemiDuree + *(double*)Module1.Setup;
            if (ZOOM_POSSIBLE(DemiDuree) != 0)
            {
                double NouvelleDuree = *(double*)((byte*)Module1.Setup + 8) * 0.5;
                *(double*)((byte*)Module1.Setup + 8) = NouvelleDuree;
                *(double*)Module1.Setup = Centre - NouvelleDuree * 0.5;
                RECALCUL_FORM();
            }
        }

        public void PRIORITE()
        {
            APPEL_RETICULE(0, 0);
        }

        /// <summary>
        /// Turns the scroll value into an origin fraction. With Maximum 10,000,000, value 5,000,000
        /// and duration 0.6, the origin is 0.5. Since 0.5 + 0.6 is at least 1, it becomes 0.4.
        /// </summary>
        public unsafe void CHANGEMENT_SCROLL()
        {
            if (ModScrollEnCours == 1)
            {
                return;
            }
            double Origine = hScrollBarFT.Value;
            double Duree = *(double*)((byte*)Module1.Setup + 8);
            Origine /= hScrollBarFT.Maximum;
            if (Duree + Origine >= 1.0)
            {
                Origine = 1.0 - Duree;
            }
            ModScrollEnCours = 1;
            *(double*)Module1.Setup = Origine;
            *(double*)((byte*)Module1.Setup + 8) = Duree;
            RECALCUL_FORM();
        }

        /// <summary>
        /// Asks grapheFT to stop, then polls every 2 ms while its CalculTerminer is 1, giving up
        /// after 5000 polls (at least 10 s). It then resets the cyclic pointer, raises
        /// DemandeCalcul for the worker loop, and shows the progress bar.
        /// </summary>
        public void RECALCUL_FORM()
        {
            Module1.COHER_SETUP();
            grapheFT.PointeurCyclique = 0;
            grapheFT.ArretDemander = 1;
            int Compteur = 0;
            do
            {
                System.Threading.Thread.Sleep(2);
                Compteur++;
            }
            while (grapheFT.CalculTerminer == 1 && Compteur < 5000);
            grapheFT.PointeurCyclique = 0;
            DemandeCalcul = 1;
            progressBar1.Visible = true;
            RESIZE_FORM();
        }

        public void ProcessDirectory(string targetDirectory)
        {
            // Collects .rec files from this folder and then from every subfolder, depth first,
            // growing fileList by one slot per file. The pattern also matches the parts x.rec0,
            // x.rec00 (a three-letter extension matches longer ones), which are skipped.
            string[] files = Directory.GetFiles(targetDirectory, "*.rec");
            IEnumerator enumerator = files.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    string fileName = (string)enumerator.Current;
                    if (!string.Equals(Path.GetExtension(fileName), ".rec", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // Each file grows the array by one slot, so the files occupy indexes 1 and up.
                    Array.Resize(ref fileList, fileList.GetLength(0) + 1);
                    fileList.SetValue(fileName, fileList.GetLength(0) - 1);
                }
                while (enumerator.MoveNext());
            }
            string[] directories = Directory.GetDirectories(targetDirectory);
            enumerator = directories.GetEnumerator();
            if (!enumerator.MoveNext())
            {
                return;
            }
            do
            {
                ProcessDirectory((string)enumerator.Current);
            }
            while (enumerator.MoveNext());
        }

        /// <summary>
        /// Returns 1 when the header's long at offset 24, times the proposed duration fraction,
        /// exceeds 10. With 1000 there, 0.01 gives 10 and is refused, while 0.02 gives 20 and is
        /// allowed.
        /// </summary>
        public unsafe byte ZOOM_POSSIBLE(double ZoomPossible)
        {
            if (*(long*)((byte*)EnteteFichier + 24) * ZoomPossible <= 10.0)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Builds the target from saveFileDialog1's folder and file name. Unlike Auto_EXPORT, it
        /// replaces FichierExport rather than appending to it.
        /// </summary>
        public void LANCER_EXPORT_CONSOLE(byte TypeFichier)
        {
            CALCUL_NOM_EXPORT(TypeFichier);
            Export export = new Export();
            export.Owner = this;
            export.FichierExport = saveFileDialog1.InitialDirectory + "\\";
            // A root folder already ends in "\", so appending one gives "C:\\". Dropping the
            // last one restores "C:\"; a share "\\server\share" keeps its leading "\\".
            if (export.FichierExport.EndsWith("\\\\"))
            {
                export.FichierExport = export.FichierExport.Remove(export.FichierExport.Length - 1);
            }
            export.FichierExport += saveFileDialog1.FileName;
            export.TypeFichier = TypeFichier;
            export.TypeInterface = 0;
            export.INIT();
            export.LANCE_CALCUL();
        }

        /// <summary>
        /// Combo index 0 to 29 maps to 1 to 30 pages. Typed text that matches no entry gives index
        /// -1, which becomes 0 and is then clamped to 1. This runs on every text change.
        /// </summary>
        public void MODIF_NOMBRE_DE_PAGE()
        {
            Module1.NombreDePageImprimante = (short)(toolStripMenuItem2.SelectedIndex + 1);
            if (Module1.NombreDePageImprimante < 1)
            {
                Module1.NombreDePageImprimante = 1;
            }
            else if (Module1.NombreDePageImprimante > 30)
            {
                Module1.NombreDePageImprimante = 30;
            }
            Init_Form();
        }

        /// <summary>
        /// The setup order matters: PremiereInit creates grapheFT before the header is handed to
        /// OuvrirRecord, and EnteteFichier must already point to the header block when offset 4 is
        /// zeroed. If any step throws, the finally disposes the base form directly, skipping
        /// Liberer, and the exception still propagates.
        /// </summary>
        public unsafe Form_main()
        {
            bool InitFaite = false;
            try
            {
                InitializeComponent();
                Init_New();
                Init_Form();
                PremiereInit();
                OuvrirRecord = new OuvreREC();
                OuvrirRecord.EnteteFichier = EnteteFichier;
                *(int*)((byte*)EnteteFichier + 4) = 0;
                InitFaite = true;
            }
            finally
            {
                if (!InitFaite)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Saves the window geometry before the designer components are released.
        /// </summary>
        private void Liberer()
        {
            ARRET_Form();
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Builds the menus, toolbar and dialogs. pictureBoxCurs is a child of pictureBoxFT and
        /// both fill it, so mouse events reach pictureBoxCurs. hScrollBarFT's maximum of 10,000,000
        /// is the divisor used by CHANGEMENT_SCROLL. timer1 starts enabled at 10 ms, and the page
        /// combo's 30 entries match the 1 to 30 clamp.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form_main));
            menuStrip1 = new MenuStrip();
            fichierToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            ouvrirToolStripMenuItem = new ToolStripMenuItem();
            sauverFichierAvecAnnotationToolStripMenuItem = new ToolStripMenuItem();
            concatenationToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            ouvConfToolStripMenuItem = new ToolStripMenuItem();
            sauveConfToolStripMenuItem = new ToolStripMenuItem();
            initConfToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            ExportbitmapToolStripMenuItem = new ToolStripMenuItem();
            ExportexcellToolStripMenuItem = new ToolStripMenuItem();
            ExportCSVToolStripMenuItem = new ToolStripMenuItem();
            ExporttexteToolStripMenuItem = new ToolStripMenuItem();
            dossierCSVToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            impressionToolStripMenuItem = new ToolStripMenuItem();
            pageToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripComboBox();
            toolStripSeparator3 = new ToolStripSeparator();
            val1ToolStripMenuItem = new ToolStripMenuItem();
            val2ToolStripMenuItem = new ToolStripMenuItem();
            val3ToolStripMenuItem = new ToolStripMenuItem();
            val4ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            quitToolStripMenuItem = new ToolStripMenuItem();
            graphiqueToolStripMenuItem = new ToolStripMenuItem();
            reticuleToolStripMenuItem = new ToolStripMenuItem();
            comparaToolStripMenuItem = new ToolStripMenuItem();
            optionToolStripMenuItem = new ToolStripMenuItem();
            langueToolStripMenuItem = new ToolStripMenuItem();
            francaisToolStripMenuItem = new ToolStripMenuItem();
            englishToolStripMenuItem = new ToolStripMenuItem();
            deutchToolStripMenuItem = new ToolStripMenuItem();
            italianoToolStripMenuItem = new ToolStripMenuItem();
            delimiteurCSVToolStripMenuItem = new ToolStripMenuItem();
            aideToolStripMenuItem = new ToolStripMenuItem();
            aideDétailléToolStripMenuItem = new ToolStripMenuItem();
            aProposToolStripMenuItem = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            toolStripOuvrir = new ToolStripButton();
            toolStripCurseur = new ToolStripButton();
            toolStripButtonXY = new ToolStripButton();
            toolStripSeparatorZoom1 = new ToolStripSeparator();
            toolStripButtonZoomOff = new ToolStripButton();
            toolStripEntreCurseur = new ToolStripButton();
            toolStripButtonZoomOn = new ToolStripButton();
            toolStripButtonPleinePage = new ToolStripButton();
            toolStripSeparator8 = new ToolStripSeparator();
            toolStripCurseurY = new ToolStripButton();
            toolStripSeparator10 = new ToolStripSeparator();
            toolStripButtonPopriete = new ToolStripButton();
            toolStripButtonAdd = new ToolStripButton();
            toolStripSeparator7 = new ToolStripSeparator();
            toolStripButtonAide = new ToolStripButton();
            toolStripDebug = new ToolStripLabel();
            toolStripSeparator9 = new ToolStripSeparator();
            toolStripButtonAjoutAnnot = new ToolStripButton();
            toolStripMinMax = new ToolStripButton();
            openFileDialog1 = new OpenFileDialog();
            printDialog1 = new PrintDialog();
            colorDialog1 = new ColorDialog();
            saveFileDialog1 = new SaveFileDialog();
            hScrollBarFT = new HScrollBar();
            pictureBoxFT = new PictureBox();
            pictureBoxCurs = new PictureBox();
            progressBar1 = new ProgressBar();
            toolTip1 = new ToolTip(components);
            fontDialog1 = new FontDialog();
            fontDialog2 = new FontDialog();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            timer1 = new Timer(components);
            backgroundWorker1 = new BackgroundWorker();
            pageSetupDialog1 = new PageSetupDialog();
            contextMenuStrip1 = new ContextMenuStrip(components);
            créeUneAnnotattionToolStripMenuItem = new ToolStripMenuItem();
            vScrollBarCurseur = new VScrollBar();
            menuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize)pictureBoxFT).BeginInit();
            pictureBoxFT.SuspendLayout();
            ((ISupportInitialize)pictureBoxCurs).BeginInit();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            menuStrip1.Items.AddRange(new ToolStripItem[4]
            {
            fichierToolStripMenuItem,
            graphiqueToolStripMenuItem,
            optionToolStripMenuItem,
            aideToolStripMenuItem
            });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(755, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            fichierToolStripMenuItem.BackColor = SystemColors.Control;
            fichierToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[24]
            {
            toolStripSeparator1,
            ouvrirToolStripMenuItem,
            sauverFichierAvecAnnotationToolStripMenuItem,
            concatenationToolStripMenuItem,
            toolStripSeparator5,
            ouvConfToolStripMenuItem,
            sauveConfToolStripMenuItem,
            initConfToolStripMenuItem,
            toolStripSeparator6,
            ExportbitmapToolStripMenuItem,
            ExportexcellToolStripMenuItem,
            ExportCSVToolStripMenuItem,
            ExporttexteToolStripMenuItem,
            dossierCSVToolStripMenuItem,
            toolStripSeparator2,
            impressionToolStripMenuItem,
            pageToolStripMenuItem,
            toolStripSeparator3,
            val1ToolStripMenuItem,
            val2ToolStripMenuItem,
            val3ToolStripMenuItem,
            val4ToolStripMenuItem,
            toolStripSeparator4,
            quitToolStripMenuItem
            });
            fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            fichierToolStripMenuItem.Size = new Size(54, 20);
            fichierToolStripMenuItem.Text = "Fichier";
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(221, 6);
            ouvrirToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("ouvrirToolStripMenuItem.Image");
            ouvrirToolStripMenuItem.Name = "ouvrirToolStripMenuItem";
            ouvrirToolStripMenuItem.Size = new Size(224, 22);
            ouvrirToolStripMenuItem.Text = "Ouvrir";
            ouvrirToolStripMenuItem.Click += ouvrirToolStripMenuItem_Click;
            sauverFichierAvecAnnotationToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("sauverFichierAvecAnnotationToolStripMenuItem.Image");
            sauverFichierAvecAnnotationToolStripMenuItem.Name = "sauverFichierAvecAnnotationToolStripMenuItem";
            sauverFichierAvecAnnotationToolStripMenuItem.Size = new Size(224, 22);
            sauverFichierAvecAnnotationToolStripMenuItem.Text = "SaveficAnnot";
            sauverFichierAvecAnnotationToolStripMenuItem.Click += sauverFichierAvecAnnotationToolStripMenuItem_Click;
            concatenationToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("concatenationToolStripMenuItem.Image");
            concatenationToolStripMenuItem.Name = "concatenationToolStripMenuItem";
            concatenationToolStripMenuItem.Size = new Size(224, 22);
            concatenationToolStripMenuItem.Text = "Concatenation";
            concatenationToolStripMenuItem.Click += concatenationToolStripMenuItem_Click;
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(221, 6);
            ouvConfToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("ouvConfToolStripMenuItem.Image");
            ouvConfToolStripMenuItem.Name = "ouvConfToolStripMenuItem";
            ouvConfToolStripMenuItem.Size = new Size(224, 22);
            ouvConfToolStripMenuItem.Text = "OuvConf";
            ouvConfToolStripMenuItem.Click += ouvConfToolStripMenuItem_Click;
            sauveConfToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("sauveConfToolStripMenuItem.Image");
            sauveConfToolStripMenuItem.Name = "sauveConfToolStripMenuItem";
            sauveConfToolStripMenuItem.Size = new Size(224, 22);
            sauveConfToolStripMenuItem.Text = "SauveConf";
            sauveConfToolStripMenuItem.Click += sauveConfToolStripMenuItem_Click;
            initConfToolStripMenuItem.Name = "initConfToolStripMenuItem";
            initConfToolStripMenuItem.Size = new Size(224, 22);
            initConfToolStripMenuItem.Text = "Init setup";
            initConfToolStripMenuItem.Click += initConfToolStripMenuItem_Click;
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(221, 6);
            ExportbitmapToolStripMenuItem.Name = "ExportbitmapToolStripMenuItem";
            ExportbitmapToolStripMenuItem.Size = new Size(224, 22);
            ExportbitmapToolStripMenuItem.Text = "bitmap";
            ExportbitmapToolStripMenuItem.Click += ExportbitmapToolStripMenuItem_Click;
            ExportexcellToolStripMenuItem.Name = "ExportexcellToolStripMenuItem";
            ExportexcellToolStripMenuItem.Size = new Size(224, 22);
            ExportexcellToolStripMenuItem.Text = "Excell";
            ExportexcellToolStripMenuItem.Click += ExportexcellToolStripMenuItem_Click;
            ExportCSVToolStripMenuItem.Name = "ExportCSVToolStripMenuItem";
            ExportCSVToolStripMenuItem.Size = new Size(224, 22);
            ExportCSVToolStripMenuItem.Text = "CSV";
            ExportCSVToolStripMenuItem.Click += ExportCSVToolStripMenuItem_Click;
            ExporttexteToolStripMenuItem.Name = "ExporttexteToolStripMenuItem";
            ExporttexteToolStripMenuItem.Size = new Size(224, 22);
            ExporttexteToolStripMenuItem.Text = "Texte";
            ExporttexteToolStripMenuItem.Click += ExporttexteToolStripMenuItem_Click;
            dossierCSVToolStripMenuItem.Name = "dossierCSVToolStripMenuItem";
            dossierCSVToolStripMenuItem.Size = new Size(224, 22);
            dossierCSVToolStripMenuItem.Text = "Dossier CSV";
            dossierCSVToolStripMenuItem.Click += dossierCSVToolStripMenuItem_Click;
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(221, 6);
            impressionToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("impressionToolStripMenuItem.Image");
            impressionToolStripMenuItem.Name = "impressionToolStripMenuItem";
            impressionToolStripMenuItem.Size = new Size(224, 22);
            impressionToolStripMenuItem.Text = "Impression";
            impressionToolStripMenuItem.Click += impressionToolStripMenuItem_Click;
            pageToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[1]
            {
            toolStripMenuItem2
            });
            pageToolStripMenuItem.Name = "pageToolStripMenuItem";
            pageToolStripMenuItem.Size = new Size(224, 22);
            pageToolStripMenuItem.Text = "Nombre de Page Impression";
            toolStripMenuItem2.Items.AddRange(new object[30]
            {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30"
            });
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(75, 23);
            toolStripMenuItem2.Text = "1";
            toolStripMenuItem2.TextChanged += toolStripMenuItem2_TextChanged;
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(221, 6);
            val1ToolStripMenuItem.Name = "val1ToolStripMenuItem";
            val1ToolStripMenuItem.Size = new Size(224, 22);
            val1ToolStripMenuItem.Text = "Val1";
            val1ToolStripMenuItem.Click += val1ToolStripMenuItem_Click;
            val2ToolStripMenuItem.Name = "val2ToolStripMenuItem";
            val2ToolStripMenuItem.Size = new Size(224, 22);
            val2ToolStripMenuItem.Text = "Val2";
            val2ToolStripMenuItem.Click += val2ToolStripMenuItem_Click;
            val3ToolStripMenuItem.Name = "val3ToolStripMenuItem";
            val3ToolStripMenuItem.Size = new Size(224, 22);
            val3ToolStripMenuItem.Text = "Val3";
            val3ToolStripMenuItem.Click += val3ToolStripMenuItem_Click;
            val4ToolStripMenuItem.Name = "val4ToolStripMenuItem";
            val4ToolStripMenuItem.Size = new Size(224, 22);
            val4ToolStripMenuItem.Text = "Val4";
            val4ToolStripMenuItem.Click += val4ToolStripMenuItem_Click;
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(221, 6);
            quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            quitToolStripMenuItem.Size = new Size(224, 22);
            quitToolStripMenuItem.Text = "Quit";
            quitToolStripMenuItem.Click += quitToolStripMenuItem_Click;
            graphiqueToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
            {
            reticuleToolStripMenuItem,
            comparaToolStripMenuItem
            });
            graphiqueToolStripMenuItem.Name = "graphiqueToolStripMenuItem";
            graphiqueToolStripMenuItem.Size = new Size(74, 20);
            graphiqueToolStripMenuItem.Text = "Graphique";
            reticuleToolStripMenuItem.Name = "reticuleToolStripMenuItem";
            reticuleToolStripMenuItem.Size = new Size(152, 22);
            reticuleToolStripMenuItem.Text = "Rét";
            reticuleToolStripMenuItem.Click += réticuleToolStripMenuItem_Click;
            comparaToolStripMenuItem.Name = "comparaToolStripMenuItem";
            comparaToolStripMenuItem.Size = new Size(152, 22);
            comparaToolStripMenuItem.Text = "Compar";
            comparaToolStripMenuItem.Click += comparaToolStripMenuItem_Click;
            optionToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
            {
            langueToolStripMenuItem,
            delimiteurCSVToolStripMenuItem
            });
            optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            optionToolStripMenuItem.Size = new Size(39, 20);
            optionToolStripMenuItem.Text = "Opt";
            langueToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[4]
            {
            francaisToolStripMenuItem,
            englishToolStripMenuItem,
            deutchToolStripMenuItem,
            italianoToolStripMenuItem
            });
            langueToolStripMenuItem.Name = "langueToolStripMenuItem";
            langueToolStripMenuItem.Size = new Size(153, 22);
            langueToolStripMenuItem.Text = "Langue";
            francaisToolStripMenuItem.Name = "francaisToolStripMenuItem";
            francaisToolStripMenuItem.Size = new Size(152, 22);
            francaisToolStripMenuItem.Text = "Francais";
            francaisToolStripMenuItem.Click += francaisToolStripMenuItem_Click;
            englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            englishToolStripMenuItem.Size = new Size(152, 22);
            englishToolStripMenuItem.Text = "English";
            englishToolStripMenuItem.Click += englishToolStripMenuItem_Click;
            deutchToolStripMenuItem.Name = "deutchToolStripMenuItem";
            deutchToolStripMenuItem.Size = new Size(152, 22);
            deutchToolStripMenuItem.Text = "Deutch";
            deutchToolStripMenuItem.Click += deutchToolStripMenuItem_Click;
            italianoToolStripMenuItem.Name = "italianoToolStripMenuItem";
            italianoToolStripMenuItem.Size = new Size(152, 22);
            italianoToolStripMenuItem.Text = "Italiano";
            italianoToolStripMenuItem.Click += italianoToolStripMenuItem_Click;
            delimiteurCSVToolStripMenuItem.Name = "delimiteurCSVToolStripMenuItem";
            delimiteurCSVToolStripMenuItem.Size = new Size(153, 22);
            delimiteurCSVToolStripMenuItem.Text = "Délimiteur CSV";
            delimiteurCSVToolStripMenuItem.Click += delimiteurCSVToolStripMenuItem_Click;
            aideToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
            {
            aideDétailléToolStripMenuItem,
            aProposToolStripMenuItem
            });
            aideToolStripMenuItem.Name = "aideToolStripMenuItem";
            aideToolStripMenuItem.Size = new Size(43, 20);
            aideToolStripMenuItem.Text = "Aide";
            aideDétailléToolStripMenuItem.Name = "aideDétailléToolStripMenuItem";
            aideDétailléToolStripMenuItem.Size = new Size(139, 22);
            aideDétailléToolStripMenuItem.Text = "Aide détaillé";
            aideDétailléToolStripMenuItem.Click += aideDétailléToolStripMenuItem_Click;
            aProposToolStripMenuItem.Name = "aProposToolStripMenuItem";
            aProposToolStripMenuItem.Size = new Size(139, 22);
            aProposToolStripMenuItem.Text = "A propos";
            aProposToolStripMenuItem.Click += aProposToolStripMenuItem_Click;
            toolStrip1.BackColor = SystemColors.ControlLight;
            toolStrip1.ImageScalingSize = new Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[19]
            {
            toolStripOuvrir,
            toolStripCurseur,
            toolStripButtonXY,
            toolStripSeparatorZoom1,
            toolStripButtonZoomOff,
            toolStripEntreCurseur,
            toolStripButtonZoomOn,
            toolStripButtonPleinePage,
            toolStripSeparator8,
            toolStripCurseurY,
            toolStripSeparator10,
            toolStripButtonPopriete,
            toolStripButtonAdd,
            toolStripSeparator7,
            toolStripButtonAide,
            toolStripDebug,
            toolStripSeparator9,
            toolStripButtonAjoutAnnot,
            toolStripMinMax
            });
            toolStrip1.Location = new Point(0, 24);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(755, 35);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            toolStripOuvrir.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripOuvrir.Image = (Image)componentResourceManager.GetObject("toolStripOuvrir.Image");
            toolStripOuvrir.ImageScaling = ToolStripItemImageScaling.None;
            toolStripOuvrir.ImageTransparentColor = Color.White;
            toolStripOuvrir.Name = "toolStripOuvrir";
            toolStripOuvrir.Size = new Size(24, 32);
            toolStripOuvrir.Click += toolStripOuvrir_Click;
            toolStripCurseur.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripCurseur.Image = (Image)componentResourceManager.GetObject("toolStripCurseur.Image");
            toolStripCurseur.ImageScaling = ToolStripItemImageScaling.None;
            toolStripCurseur.ImageTransparentColor = Color.White;
            toolStripCurseur.Name = "toolStripCurseur";
            toolStripCurseur.Size = new Size(26, 32);
            toolStripCurseur.Click += toolStripCurseur_Click;
            toolStripButtonXY.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonXY.Image = (Image)componentResourceManager.GetObject("toolStripButtonXY.Image");
            toolStripButtonXY.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButtonXY.ImageTransparentColor = Color.White;
            toolStripButtonXY.Name = "toolStripButtonXY";
            toolStripButtonXY.Size = new Size(32, 32);
            toolStripButtonXY.Text = "Hor/Ver";
            toolStripButtonXY.Click += toolStripButtonXY_Click;
            toolStripSeparatorZoom1.Name = "toolStripSeparatorZoom1";
            toolStripSeparatorZoom1.Size = new Size(6, 35);
            toolStripButtonZoomOff.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonZoomOff.Image = (Image)componentResourceManager.GetObject("toolStripButtonZoomOff.Image");
            toolStripButtonZoomOff.ImageTransparentColor = Color.White;
            toolStripButtonZoomOff.Name = "toolStripButtonZoomOff";
            toolStripButtonZoomOff.Size = new Size(28, 32);
            toolStripButtonZoomOff.Click += toolStripButtonZoomOff_Click;
            toolStripEntreCurseur.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripEntreCurseur.Image = (Image)componentResourceManager.GetObject("toolStripEntreCurseur.Image");
            toolStripEntreCurseur.ImageTransparentColor = Color.White;
            toolStripEntreCurseur.Name = "toolStripEntreCurseur";
            toolStripEntreCurseur.Size = new Size(28, 32);
            toolStripEntreCurseur.Text = "toolStripButton1";
            toolStripEntreCurseur.Click += toolStripEntreCurseur_Click;
            toolStripButtonZoomOn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonZoomOn.Image = (Image)componentResourceManager.GetObject("toolStripButtonZoomOn.Image");
            toolStripButtonZoomOn.ImageTransparentColor = Color.White;
            toolStripButtonZoomOn.Name = "toolStripButtonZoomOn";
            toolStripButtonZoomOn.Size = new Size(28, 32);
            toolStripButtonZoomOn.Click += toolStripButtonZoomOn_Click;
            toolStripButtonPleinePage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonPleinePage.Image = (Image)componentResourceManager.GetObject("toolStripButtonPleinePage.Image");
            toolStripButtonPleinePage.ImageTransparentColor = Color.White;
            toolStripButtonPleinePage.Name = "toolStripButtonPleinePage";
            toolStripButtonPleinePage.Size = new Size(28, 32);
            toolStripButtonPleinePage.Click += toolStripButtonPleinePage_Click;
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new Size(6, 35);
            toolStripCurseurY.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripCurseurY.Image = (Image)componentResourceManager.GetObject("toolStripCurseurY.Image");
            toolStripCurseurY.ImageTransparentColor = Color.White;
            toolStripCurseurY.Name = "toolStripCurseurY";
            toolStripCurseurY.Size = new Size(28, 32);
            toolStripCurseurY.Text = "toolStripCurseurY";
            toolStripCurseurY.Click += toolStripCurseurY_Click;
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new Size(6, 35);
            toolStripButtonPopriete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonPopriete.Image = (Image)componentResourceManager.GetObject("toolStripButtonPopriete.Image");
            toolStripButtonPopriete.ImageTransparentColor = Color.White;
            toolStripButtonPopriete.Name = "toolStripButtonPopriete";
            toolStripButtonPopriete.Size = new Size(28, 32);
            toolStripButtonPopriete.Click += toolStripButtonPriorite_Click;
            toolStripButtonAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAdd.Image = (Image)componentResourceManager.GetObject("toolStripButtonAdd.Image");
            toolStripButtonAdd.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButtonAdd.ImageTransparentColor = Color.White;
            toolStripButtonAdd.Name = "toolStripButtonAdd";
            toolStripButtonAdd.Size = new Size(24, 32);
            toolStripButtonAdd.Text = "Add";
            toolStripButtonAdd.Click += toolStripButtonAdd_Click;
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(6, 35);
            toolStripButtonAide.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAide.Image = (Image)componentResourceManager.GetObject("toolStripButtonAide.Image");
            toolStripButtonAide.ImageTransparentColor = Color.White;
            toolStripButtonAide.Name = "toolStripButtonAide";
            toolStripButtonAide.Size = new Size(28, 32);
            toolStripButtonAide.Text = "Help";
            toolStripButtonAide.Click += toolStripButtonAide_Click;
            toolStripDebug.Name = "toolStripDebug";
            toolStripDebug.Size = new Size(0, 32);
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(6, 35);
            toolStripButtonAjoutAnnot.BackColor = SystemColors.ActiveBorder;
            toolStripButtonAjoutAnnot.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonAjoutAnnot.ForeColor = SystemColors.ControlText;
            toolStripButtonAjoutAnnot.Image = (Image)componentResourceManager.GetObject("toolStripButtonAjoutAnnot.Image");
            toolStripButtonAjoutAnnot.ImageTransparentColor = Color.LimeGreen;
            toolStripButtonAjoutAnnot.Name = "toolStripButtonAjoutAnnot";
            toolStripButtonAjoutAnnot.Size = new Size(71, 32);
            toolStripButtonAjoutAnnot.Text = "Annotation";
            toolStripButtonAjoutAnnot.Click += toolStripButtonAjoutAnnot_Click;
            toolStripMinMax.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripMinMax.Image = (Image)componentResourceManager.GetObject("toolStripMinMax.Image");
            toolStripMinMax.ImageTransparentColor = Color.Magenta;
            toolStripMinMax.Name = "toolStripMinMax";
            toolStripMinMax.Size = new Size(28, 32);
            toolStripMinMax.Click += toolStripMinMax_Click;
            openFileDialog1.FileName = "openFileDialog1";
            printDialog1.UseEXDialog = true;
            hScrollBarFT.Dock = DockStyle.Bottom;
            hScrollBarFT.LargeChange = 100;
            hScrollBarFT.Location = new Point(0, 430);
            hScrollBarFT.Maximum = 10000000;
            hScrollBarFT.Name = "hScrollBarFT";
            hScrollBarFT.Size = new Size(755, 17);
            hScrollBarFT.TabIndex = 3;
            hScrollBarFT.Value = 500;
            hScrollBarFT.Visible = false;
            hScrollBarFT.Scroll += hScrollBarFT_Scroll;
            pictureBoxFT.BackColor = Color.Transparent;
            pictureBoxFT.Controls.Add(pictureBoxCurs);
            pictureBoxFT.Dock = DockStyle.Fill;
            pictureBoxFT.Location = new Point(0, 59);
            pictureBoxFT.Name = "pictureBoxFT";
            pictureBoxFT.Size = new Size(755, 371);
            pictureBoxFT.TabIndex = 4;
            pictureBoxFT.TabStop = false;
            pictureBoxFT.Paint += pictureBoxFT_Paint;
            pictureBoxCurs.BackColor = Color.Transparent;
            pictureBoxCurs.Dock = DockStyle.Fill;
            pictureBoxCurs.Location = new Point(0, 0);
            pictureBoxCurs.Name = "pictureBoxCurs";
            pictureBoxCurs.Size = new Size(755, 371);
            pictureBoxCurs.TabIndex = 6;
            pictureBoxCurs.TabStop = false;
            pictureBoxCurs.MouseLeave += pictureBoxCurs_MouseLeave;
            pictureBoxCurs.MouseMove += pictureBoxCurs_MouseMove;
            pictureBoxCurs.Click += pictureBoxCurs_Click;
            pictureBoxCurs.MouseDown += pictureBoxCurs_MouseDown;
            pictureBoxCurs.Paint += pictureBoxCurs_Paint;
            pictureBoxCurs.MouseUp += pictureBoxCurs_MouseUp;
            progressBar1.Location = new Point(441, 24);
            progressBar1.Name = "progressBar1";
            progressBar1.RightToLeft = RightToLeft.No;
            progressBar1.Size = new Size(302, 25);
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.TabIndex = 5;
            printDocument1.PrintPage += printDocument1_PrintPage;
            timer1.Enabled = true;
            timer1.Interval = 10;
            timer1.Tick += timer1_Tick;
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            contextMenuStrip1.Items.AddRange(new ToolStripItem[1]
            {
            créeUneAnnotattionToolStripMenuItem
            });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(187, 26);
            créeUneAnnotattionToolStripMenuItem.Name = "créeUneAnnotattionToolStripMenuItem";
            créeUneAnnotattionToolStripMenuItem.Size = new Size(186, 22);
            créeUneAnnotattionToolStripMenuItem.Text = "Crée une annotattion";
            créeUneAnnotattionToolStripMenuItem.Click += créeUneAnnotattionToolStripMenuItem_Click;
            vScrollBarCurseur.LargeChange = 2;
            vScrollBarCurseur.Location = new Point(0, 89);
            vScrollBarCurseur.Maximum = 1000;
            vScrollBarCurseur.Name = "vScrollBarCurseur";
            vScrollBarCurseur.Size = new Size(19, 157);
            vScrollBarCurseur.TabIndex = 6;
            vScrollBarCurseur.Scroll += vScrollBarCurseur_Scroll;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Control;
            ClientSize = new Size(755, 447);
            Controls.Add(vScrollBarCurseur);
            Controls.Add(progressBar1);
            Controls.Add(pictureBoxFT);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            Controls.Add(hScrollBarFT);
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            MinimumSize = new Size(500, 400);
            Name = "Form_main";
            StartPosition = FormStartPosition.Manual;
            Text = "Form_main";
            Resize += Form_main_Resize;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize)pictureBoxFT).EndInit();
            pictureBoxFT.ResumeLayout(false);
            ((ISupportInitialize)pictureBoxCurs).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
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

        private void Form_main_Resize(object sender, EventArgs e)
        {
            RESIZE_FORM();
        }

        /// <summary>
        /// Reopens a recent-file entry, passing the same name for both file arguments.
        /// </summary>
        private void val1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fichier = Fichier1;
            APPEL_FICHIER(fichier, fichier, 0);
        }

        private void val2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fichier = Fichier2;
            APPEL_FICHIER(fichier, fichier, 0);
        }

        private void val3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fichier = Fichier3;
            APPEL_FICHIER(fichier, fichier, 0);
        }

        private void val4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fichier = Fichier4;
            APPEL_FICHIER(fichier, fichier, 0);
        }

        /// <summary>
        /// Draws the X-cursor and Y-cursor overlays over the graph, but only once a file is open.
        /// </summary>
        private void pictureBoxCurs_Paint(object sender, PaintEventArgs e)
        {
            if (FichierOuvert != 0)
            {
                e.Graphics.DrawImage(BitmapCurseur, 0, 0, pictureBoxCurs.Width, pictureBoxCurs.Height);
                e.Graphics.DrawImage(BitmapCurseury, 0, 0, pictureBoxCurs.Width, pictureBoxCurs.Height);
            }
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
        /// This button widens the view, and the ZoomOff button halves it.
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

        /// <summary>
        /// The Scroll event arrives before the bar's Value changes, so the new value is stored
        /// first for CHANGEMENT_SCROLL to read.
        /// </summary>
        private void hScrollBarFT_Scroll(object sender, ScrollEventArgs e)
        {
            hScrollBarFT.Value = e.NewValue;
            CHANGEMENT_SCROLL();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            TIMER1();
        }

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

        /// <summary>
        /// The menu exports set folder_export to 0, and the folder CSV export sets it to 1.
        /// </summary>
        private void ExportexcellToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
            Module1.folder_export = 1;
            SELECTIONNER_DOSSIER();
        }

        private void delimiteurCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ouvre_OptionCSV();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Liberer();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
