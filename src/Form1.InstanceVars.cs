/*
 * Holds the form's shared state: the record header pointers, the flags passed between the UI
 * thread and the background computation loop, cursor and window positions, the four recent-file
 * names, the open markers for the companion windows, and the controls that InitializeComponent
 * creates. grapheFT receives a reference to this form through maForm1, so the public fields here
 * can be reached from that class as well as from the other parts of Form1.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.ComponentModel;
using System.Threading;

namespace VIEW
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Header of the current record. PremiereInit hands this pointer to grapheFT and the
        /// constructor then hands it to OuvrirRecord, so all three work on one header. Its F1 holds
        /// the handle that CONCATENATION closes and reopens, and ZOOM_POSSIBLE reads its
        /// NombreEchantillon.
        /// </summary>
        public unsafe t_EnteteREC_GlobalTotal* EnteteFichier;
        public unsafe t_EnteteREC_GlobalTotal* EnteteCompare;
        /// <summary>
        /// Request flag for the background loop. RECALCUL_FORM sets it to 1 on the UI thread.
        /// CALCUL_BACKGROUND polls it every 10 ms on the worker thread, clears it and then runs the
        /// computation.
        /// </summary>
        public  byte DemandeCalcul;
        public  byte ValiditeCurseur;
        public byte ValiditeCurseurY;
        public byte Souris;
        public System.ValueType DateTrigger;

        public byte SwitchSouris; // Sauvegarde le numéro de curseur sélectionné par souris 0 gauche 1 droite
        /// <summary>
        /// PremiereInit starts the two cursors at 0.30 and 0.60. ZOOM_ENTRE_CURSEUR reads them as
        /// fractions of the visible window and accepts them in either order.
        /// </summary>
        public  double CursSouris1; // Valeur du curseur à partir de la souris
        public double CursSouris2; // Valeur du curseur à partir de la souris
        public Int32 ValeurOrigineScroll;
        public Form_Calcul FormCalcul;

        public double CursZoom1; // Valeur du curseur Zoom
        public double CursZoom2; // Valeur du curseur Zoom

        /// <summary>
        /// CHANGEMENT_SCROLL sets this to 1 and PAINT_GRAPHIQUE sets it back to 0 after drawing.
        /// While it is 1, both scroll handlers return at once, so scroll moves are dropped until
        /// the graph has been painted again.
        /// </summary>
        public byte ModScrollEnCours;

        /// <summary>
        /// Created in PremiereInit and given this form and the header pointer. Its NewBitmap is
        /// what PAINT_GRAPHIQUE draws.
        /// </summary>
        public grapheft grapheFT;

        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.ToolStripMenuItem comparaToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripEntreCurseur;
        private System.Windows.Forms.ToolStripMenuItem initConfToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonXY;
        private System.Windows.Forms.ToolStripMenuItem concatenationToolStripMenuItem;
        /// <summary>
        /// Set by APPEL_FICHIER and, during a folder CSV export, to each file in turn.
        /// </summary>
        public String NomFichier;
        private System.Windows.Forms.ToolStripMenuItem pageToolStripMenuItem;
        /// <summary>
        /// Page-count combo holding "1" to "30". Its TextChanged event runs MODIF_NOMBRE_DE_PAGE,
        /// which stores SelectedIndex + 1.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem ExportCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonAjoutAnnot;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem créeUneAnnotattionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripMinMax;
        public System.Windows.Forms.ToolStripMenuItem sauverFichierAvecAnnotationToolStripMenuItem;
        
        /// <summary>
        /// Recent-file list, most recent first. SAUVE_NOM_FICHIER shifts the entries down and saves
        /// them under V1 to V4, and the Val1 to Val4 menu items reopen them.
        /// </summary>
        public String Fichier1;
        public String Fichier2;
        public String Fichier3;
        public String Fichier4;

        public string MessageEntete;
        public string MessageTitreEntete;
        public string MessageEntSimplifie;
        public string ArgumentDemarrage;

        public Graphics gpCurseur;
        public Graphics gpCurseury;

        //interface curseur Y
        public  Ajout_Annotation FormAnnot;
        /// <summary>
        /// Created by AFFICH_CURSEURY. FormCurseurYOuvert decides whether the next toolbar click
        /// closes this window or builds a new one.
        /// </summary>
        public FormCurseurY Form_CurseurY;
        //Fin interface curseur Y

        public  byte FormAnnotOuvert;
        //interface curseur Y
        public  byte FormCurseurYOuvert;

        //Fin interface curseur Y

        public byte FormCalculOuvert;


        /// <summary>
        /// The cursor layer paints BitmapCurseur first and BitmapCurseury over it, both stretched
        /// to the size of pictureBoxCurs.
        /// </summary>
        public Bitmap BitmapCurseur;

        public Bitmap BitmapCurseury;

        /// <summary>
        /// Created once in the constructor and then reused. SELECTIONNER_DOSSIER calls Reset and
        /// sets new names on it before each file.
        /// </summary>
        public OuvreREC OuvrirRecord;
        public OuvreREC OuvreCompar;

        // v09/10/2014 ajout de la concaténation à la mano
        public concatene Conc;
        public int CptDebug;

        // v07/11/2014 variables pour la déplacement des annotations
        public int SauvePositionXAnnot;
        public int SauvePositionYAnnot;
        /// <summary>
        /// Cleared by FIN_ANNOT when the annotation window is finished.
        /// </summary>
        public byte OnVaAjouterUneAnnotation;
        public byte OnAAjouterUneAnnotation;
        // v07/11/2014

        //interface curseur Y
        public byte OnEstEnModifCurseurY;
        private System.Windows.Forms.ToolStripButton toolStripCurseurY;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// Its value is the first cursor channel shown. CHANGE_SCROLL_CURSEUR clamps it so the
        /// visible block of channels stays within the total.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBarCurseur;
        

        //fin interface curseur Y
        private System.Windows.Forms.ToolStripMenuItem dossierCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delimiteurCSVToolStripMenuItem;


        public byte AnnotVerticale;

        public int LargeurImage;
        public int HauteurImage;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.FontDialog fontDialog2;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripButton toolStripButtonPleinePage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorZoom1;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomOn;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomOff;
        private System.Windows.Forms.ToolStripButton toolStripButtonPopriete;
        /// <summary>
        /// Enabled at design time with a 10 ms interval. Each tick calls TIMER1.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Its DoWork handler runs CALCUL_BACKGROUND, which does not return, so the worker stays
        /// busy for its whole life.
        /// </summary>
        public System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonAide;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        // Pour Debug
        private System.Windows.Forms.ToolStripLabel toolStripDebug;

        /// <summary>
        /// While this is 0, both paint handlers draw nothing. When it is 1, CONCATENATION closes
        /// the header's file before joining files.
        /// </summary>
        public byte FichierOuvert;
        public CSVOption OptionCSV;
        /// <summary>
        /// SELECTIONNER_DOSSIER resets this to one null slot. ProcessDirectory appends the paths
        /// from index 1 onward.
        /// </summary>
        public string[] fileList;
       


        /// <summary>
        /// Copies of Setup[0] and Setup[1], the window origin and duration, taken by
        /// APPEL_IMPRESSION before printing.
        /// </summary>
        public double SaveOrigine_Fenetre;
        public double SaveDuree_Fenetre;
        /// <summary>
        /// APPEL_IMPRESSION sets the total from the page count clamped to 1..30 and resets the page
        /// number to 0 before Print.
        /// </summary>
        public Int16 NombreDePageTotal;
        public Int16 NumeroDeLaPage;

        public Int32 AncienneValeurScroll;

        public  byte CalculModifEnCours;
        private System.Windows.Forms.ToolStripButton toolStripCurseur;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolTip toolTip1;
        //interface curseur Y
        public System.Windows.Forms.PictureBox pictureBoxCurs;


        //fin interface curseur Y
        private System.Windows.Forms.PrintDialog printDialog1;




        // v07/11/2014 
        private System.Windows.Forms.ToolStripButton toolStripOuvrir;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem graphiqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reticuleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ouvConfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sauveConfToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Maximum is 10000000 and starts hidden. CHANGEMENT_SCROLL divides Value by Maximum to get
        /// the window origin as a fraction of the record.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBarFT;
        /// <summary>
        /// Fills the client area and hosts pictureBoxCurs, which is docked to fill it. The cursor
        /// layer therefore lies over the graph and receives all the mouse events.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxFT;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem fichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ExportbitmapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportexcellToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExporttexteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem impressionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem val1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem val2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem val3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem val4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem langueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem francaisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deutchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem italianoToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem aideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aideDétailléToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aProposToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ouvrirToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        // v07/11/2014




    }

}
