namespace VIEW
{
	partial class Form1
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ARRET_Form();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ouvrirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sauverFichierAvecAnnotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.concatenationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ouvConfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sauveConfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initConfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportbitmapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportexcellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExporttexteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dossierCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.impressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.val1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.val2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.val3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.val4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reticuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comparaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.langueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.francaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deutchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delimiteurCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aideDétailléToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aProposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripOuvrir = new System.Windows.Forms.ToolStripButton();
            this.toolStripCurseur = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonXY = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorZoom1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonZoomOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripEntreCurseur = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomOn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPleinePage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCurseurY = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPopriete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAide = new System.Windows.Forms.ToolStripButton();
            this.toolStripDebug = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAjoutAnnot = new System.Windows.Forms.ToolStripButton();
            this.toolStripMinMax = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.hScrollBarFT = new System.Windows.Forms.HScrollBar();
            this.pictureBoxFT = new System.Windows.Forms.PictureBox();
            this.pictureBoxCurs = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.fontDialog2 = new System.Windows.Forms.FontDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.créeUneAnnotattionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vScrollBarCurseur = new System.Windows.Forms.VScrollBar();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFT)).BeginInit();
            this.pictureBoxFT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurs)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichierToolStripMenuItem,
            this.graphiqueToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.aideToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(755, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fichierToolStripMenuItem
            // 
            this.fichierToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.fichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.ouvrirToolStripMenuItem,
            this.sauverFichierAvecAnnotationToolStripMenuItem,
            this.concatenationToolStripMenuItem,
            this.toolStripSeparator5,
            this.ouvConfToolStripMenuItem,
            this.sauveConfToolStripMenuItem,
            this.initConfToolStripMenuItem,
            this.toolStripSeparator6,
            this.ExportbitmapToolStripMenuItem,
            this.ExportexcellToolStripMenuItem,
            this.ExportCSVToolStripMenuItem,
            this.ExporttexteToolStripMenuItem,
            this.dossierCSVToolStripMenuItem,
            this.toolStripSeparator2,
            this.impressionToolStripMenuItem,
            this.pageToolStripMenuItem,
            this.toolStripSeparator3,
            this.val1ToolStripMenuItem,
            this.val2ToolStripMenuItem,
            this.val3ToolStripMenuItem,
            this.val4ToolStripMenuItem,
            this.toolStripSeparator4,
            this.quitToolStripMenuItem});
            this.fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            this.fichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.fichierToolStripMenuItem.Text = "Fichier";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
            // 
            // ouvrirToolStripMenuItem
            // 
            this.ouvrirToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ouvrirToolStripMenuItem.Image")));
            this.ouvrirToolStripMenuItem.Name = "ouvrirToolStripMenuItem";
            this.ouvrirToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.ouvrirToolStripMenuItem.Text = "Ouvrir";
            this.ouvrirToolStripMenuItem.Click += new System.EventHandler(this.ouvrirToolStripMenuItem_Click);
            // 
            // sauverFichierAvecAnnotationToolStripMenuItem
            // 
            this.sauverFichierAvecAnnotationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sauverFichierAvecAnnotationToolStripMenuItem.Image")));
            this.sauverFichierAvecAnnotationToolStripMenuItem.Name = "sauverFichierAvecAnnotationToolStripMenuItem";
            this.sauverFichierAvecAnnotationToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.sauverFichierAvecAnnotationToolStripMenuItem.Text = "SaveficAnnot";
            this.sauverFichierAvecAnnotationToolStripMenuItem.Click += new System.EventHandler(this.sauverFichierAvecAnnotationToolStripMenuItem_Click);
            // 
            // concatenationToolStripMenuItem
            // 
            this.concatenationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("concatenationToolStripMenuItem.Image")));
            this.concatenationToolStripMenuItem.Name = "concatenationToolStripMenuItem";
            this.concatenationToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.concatenationToolStripMenuItem.Text = "Concatenation";
            this.concatenationToolStripMenuItem.Click += new System.EventHandler(this.concatenationToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(221, 6);
            // 
            // ouvConfToolStripMenuItem
            // 
            this.ouvConfToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ouvConfToolStripMenuItem.Image")));
            this.ouvConfToolStripMenuItem.Name = "ouvConfToolStripMenuItem";
            this.ouvConfToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.ouvConfToolStripMenuItem.Text = "OuvConf";
            this.ouvConfToolStripMenuItem.Click += new System.EventHandler(this.ouvConfToolStripMenuItem_Click);
            // 
            // sauveConfToolStripMenuItem
            // 
            this.sauveConfToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sauveConfToolStripMenuItem.Image")));
            this.sauveConfToolStripMenuItem.Name = "sauveConfToolStripMenuItem";
            this.sauveConfToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.sauveConfToolStripMenuItem.Text = "SauveConf";
            this.sauveConfToolStripMenuItem.Click += new System.EventHandler(this.sauveConfToolStripMenuItem_Click);
            // 
            // initConfToolStripMenuItem
            // 
            this.initConfToolStripMenuItem.Name = "initConfToolStripMenuItem";
            this.initConfToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.initConfToolStripMenuItem.Text = "Init setup";
            this.initConfToolStripMenuItem.Click += new System.EventHandler(this.initConfToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(221, 6);
            // 
            // ExportbitmapToolStripMenuItem
            // 
            this.ExportbitmapToolStripMenuItem.Name = "ExportbitmapToolStripMenuItem";
            this.ExportbitmapToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.ExportbitmapToolStripMenuItem.Text = "bitmap";
            this.ExportbitmapToolStripMenuItem.Click += new System.EventHandler(this.ExportbitmapToolStripMenuItem_Click);
            // 
            // ExportexcellToolStripMenuItem
            // 
            this.ExportexcellToolStripMenuItem.Name = "ExportexcellToolStripMenuItem";
            this.ExportexcellToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.ExportexcellToolStripMenuItem.Text = "Excell";
            this.ExportexcellToolStripMenuItem.Click += new System.EventHandler(this.ExportexcellToolStripMenuItem_Click);
            // 
            // ExportCSVToolStripMenuItem
            // 
            this.ExportCSVToolStripMenuItem.Name = "ExportCSVToolStripMenuItem";
            this.ExportCSVToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.ExportCSVToolStripMenuItem.Text = "CSV";
            this.ExportCSVToolStripMenuItem.Click += new System.EventHandler(this.ExportCSVToolStripMenuItem_Click);
            // 
            // ExporttexteToolStripMenuItem
            // 
            this.ExporttexteToolStripMenuItem.Name = "ExporttexteToolStripMenuItem";
            this.ExporttexteToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.ExporttexteToolStripMenuItem.Text = "Texte";
            this.ExporttexteToolStripMenuItem.Click += new System.EventHandler(this.ExporttexteToolStripMenuItem_Click);
            // 
            // dossierCSVToolStripMenuItem
            // 
            this.dossierCSVToolStripMenuItem.Name = "dossierCSVToolStripMenuItem";
            this.dossierCSVToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.dossierCSVToolStripMenuItem.Text = "Dossier CSV";
            this.dossierCSVToolStripMenuItem.Click += new System.EventHandler(this.dossierCSVToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(221, 6);
            // 
            // impressionToolStripMenuItem
            // 
            this.impressionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("impressionToolStripMenuItem.Image")));
            this.impressionToolStripMenuItem.Name = "impressionToolStripMenuItem";
            this.impressionToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.impressionToolStripMenuItem.Text = "Impression";
            this.impressionToolStripMenuItem.Click += new System.EventHandler(this.impressionToolStripMenuItem_Click);
            // 
            // pageToolStripMenuItem
            // 
            this.pageToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.pageToolStripMenuItem.Name = "pageToolStripMenuItem";
            this.pageToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.pageToolStripMenuItem.Text = "Nombre de Page Impression";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Items.AddRange(new object[] {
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
            "30"});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(75, 23);
            this.toolStripMenuItem2.Text = "1";
            this.toolStripMenuItem2.TextChanged += new System.EventHandler(this.toolStripMenuItem2_TextChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(221, 6);
            // 
            // val1ToolStripMenuItem
            // 
            this.val1ToolStripMenuItem.Name = "val1ToolStripMenuItem";
            this.val1ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.val1ToolStripMenuItem.Text = "Val1";
            this.val1ToolStripMenuItem.Click += new System.EventHandler(this.val1ToolStripMenuItem_Click);
            // 
            // val2ToolStripMenuItem
            // 
            this.val2ToolStripMenuItem.Name = "val2ToolStripMenuItem";
            this.val2ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.val2ToolStripMenuItem.Text = "Val2";
            this.val2ToolStripMenuItem.Click += new System.EventHandler(this.val2ToolStripMenuItem_Click);
            // 
            // val3ToolStripMenuItem
            // 
            this.val3ToolStripMenuItem.Name = "val3ToolStripMenuItem";
            this.val3ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.val3ToolStripMenuItem.Text = "Val3";
            this.val3ToolStripMenuItem.Click += new System.EventHandler(this.val3ToolStripMenuItem_Click);
            // 
            // val4ToolStripMenuItem
            // 
            this.val4ToolStripMenuItem.Name = "val4ToolStripMenuItem";
            this.val4ToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.val4ToolStripMenuItem.Text = "Val4";
            this.val4ToolStripMenuItem.Click += new System.EventHandler(this.val4ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(221, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // graphiqueToolStripMenuItem
            // 
            this.graphiqueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reticuleToolStripMenuItem,
            this.comparaToolStripMenuItem});
            this.graphiqueToolStripMenuItem.Name = "graphiqueToolStripMenuItem";
            this.graphiqueToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            this.graphiqueToolStripMenuItem.Text = "Graphique";
            // 
            // reticuleToolStripMenuItem
            // 
            this.reticuleToolStripMenuItem.Name = "reticuleToolStripMenuItem";
            this.reticuleToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.reticuleToolStripMenuItem.Text = "Rét";
            this.reticuleToolStripMenuItem.Click += new System.EventHandler(this.réticuleToolStripMenuItem_Click);
            // 
            // comparaToolStripMenuItem
            // 
            this.comparaToolStripMenuItem.Name = "comparaToolStripMenuItem";
            this.comparaToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.comparaToolStripMenuItem.Text = "Compar";
            this.comparaToolStripMenuItem.Click += new System.EventHandler(this.comparaToolStripMenuItem_Click);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.langueToolStripMenuItem,
            this.delimiteurCSVToolStripMenuItem});
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.optionToolStripMenuItem.Text = "Opt";
            // 
            // langueToolStripMenuItem
            // 
            this.langueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.francaisToolStripMenuItem,
            this.englishToolStripMenuItem,
            this.deutchToolStripMenuItem,
            this.italianoToolStripMenuItem});
            this.langueToolStripMenuItem.Name = "langueToolStripMenuItem";
            this.langueToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.langueToolStripMenuItem.Text = "Langue";
            // 
            // francaisToolStripMenuItem
            // 
            this.francaisToolStripMenuItem.Name = "francaisToolStripMenuItem";
            this.francaisToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.francaisToolStripMenuItem.Text = "Francais";
            this.francaisToolStripMenuItem.Click += new System.EventHandler(this.francaisToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // deutchToolStripMenuItem
            // 
            this.deutchToolStripMenuItem.Name = "deutchToolStripMenuItem";
            this.deutchToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.deutchToolStripMenuItem.Text = "Deutch";
            this.deutchToolStripMenuItem.Click += new System.EventHandler(this.deutchToolStripMenuItem_Click);
            // 
            // italianoToolStripMenuItem
            // 
            this.italianoToolStripMenuItem.Name = "italianoToolStripMenuItem";
            this.italianoToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.italianoToolStripMenuItem.Text = "Italiano";
            this.italianoToolStripMenuItem.Click += new System.EventHandler(this.italianoToolStripMenuItem_Click);
            // 
            // delimiteurCSVToolStripMenuItem
            // 
            this.delimiteurCSVToolStripMenuItem.Name = "delimiteurCSVToolStripMenuItem";
            this.delimiteurCSVToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.delimiteurCSVToolStripMenuItem.Text = "Délimiteur CSV";
            this.delimiteurCSVToolStripMenuItem.Click += new System.EventHandler(this.delimiteurCSVToolStripMenuItem_Click);
            // 
            // aideToolStripMenuItem
            // 
            this.aideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aideDétailléToolStripMenuItem,
            this.aProposToolStripMenuItem});
            this.aideToolStripMenuItem.Name = "aideToolStripMenuItem";
            this.aideToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.aideToolStripMenuItem.Text = "Aide";
            // 
            // aideDétailléToolStripMenuItem
            // 
            this.aideDétailléToolStripMenuItem.Name = "aideDétailléToolStripMenuItem";
            this.aideDétailléToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.aideDétailléToolStripMenuItem.Text = "Aide détaillé";
            this.aideDétailléToolStripMenuItem.Click += new System.EventHandler(this.aideDétailléToolStripMenuItem_Click);
            // 
            // aProposToolStripMenuItem
            // 
            this.aProposToolStripMenuItem.Name = "aProposToolStripMenuItem";
            this.aProposToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.aProposToolStripMenuItem.Text = "A propos";
            this.aProposToolStripMenuItem.Click += new System.EventHandler(this.aProposToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripOuvrir,
            this.toolStripCurseur,
            this.toolStripButtonXY,
            this.toolStripSeparatorZoom1,
            this.toolStripButtonZoomOff,
            this.toolStripEntreCurseur,
            this.toolStripButtonZoomOn,
            this.toolStripButtonPleinePage,
            this.toolStripSeparator8,
            this.toolStripCurseurY,
            this.toolStripSeparator10,
            this.toolStripButtonPopriete,
            this.toolStripButtonAdd,
            this.toolStripSeparator7,
            this.toolStripButtonAide,
            this.toolStripDebug,
            this.toolStripSeparator9,
            this.toolStripButtonAjoutAnnot,
            this.toolStripMinMax});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(755, 35);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripOuvrir
            // 
            this.toolStripOuvrir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripOuvrir.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOuvrir.Image")));
            this.toolStripOuvrir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripOuvrir.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripOuvrir.Name = "toolStripOuvrir";
            this.toolStripOuvrir.Size = new System.Drawing.Size(24, 32);
            this.toolStripOuvrir.Click += new System.EventHandler(this.toolStripOuvrir_Click);
            // 
            // toolStripCurseur
            // 
            this.toolStripCurseur.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripCurseur.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCurseur.Image")));
            this.toolStripCurseur.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripCurseur.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripCurseur.Name = "toolStripCurseur";
            this.toolStripCurseur.Size = new System.Drawing.Size(26, 32);
            this.toolStripCurseur.Click += new System.EventHandler(this.toolStripCurseur_Click);
            // 
            // toolStripButtonXY
            // 
            this.toolStripButtonXY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonXY.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonXY.Image")));
            this.toolStripButtonXY.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonXY.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButtonXY.Name = "toolStripButtonXY";
            this.toolStripButtonXY.Size = new System.Drawing.Size(32, 32);
            this.toolStripButtonXY.Text = "Hor/Ver";
            this.toolStripButtonXY.Click += new System.EventHandler(this.toolStripButtonXY_Click);
            // 
            // toolStripSeparatorZoom1
            // 
            this.toolStripSeparatorZoom1.Name = "toolStripSeparatorZoom1";
            this.toolStripSeparatorZoom1.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButtonZoomOff
            // 
            this.toolStripButtonZoomOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomOff.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomOff.Image")));
            this.toolStripButtonZoomOff.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButtonZoomOff.Name = "toolStripButtonZoomOff";
            this.toolStripButtonZoomOff.Size = new System.Drawing.Size(28, 32);
            this.toolStripButtonZoomOff.Click += new System.EventHandler(this.toolStripButtonZoomOff_Click);
            // 
            // toolStripEntreCurseur
            // 
            this.toolStripEntreCurseur.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripEntreCurseur.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEntreCurseur.Image")));
            this.toolStripEntreCurseur.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripEntreCurseur.Name = "toolStripEntreCurseur";
            this.toolStripEntreCurseur.Size = new System.Drawing.Size(28, 32);
            this.toolStripEntreCurseur.Text = "toolStripButton1";
            this.toolStripEntreCurseur.Click += new System.EventHandler(this.toolStripEntreCurseur_Click);
            // 
            // toolStripButtonZoomOn
            // 
            this.toolStripButtonZoomOn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomOn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomOn.Image")));
            this.toolStripButtonZoomOn.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButtonZoomOn.Name = "toolStripButtonZoomOn";
            this.toolStripButtonZoomOn.Size = new System.Drawing.Size(28, 32);
            this.toolStripButtonZoomOn.Click += new System.EventHandler(this.toolStripButtonZoomOn_Click);
            // 
            // toolStripButtonPleinePage
            // 
            this.toolStripButtonPleinePage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPleinePage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPleinePage.Image")));
            this.toolStripButtonPleinePage.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButtonPleinePage.Name = "toolStripButtonPleinePage";
            this.toolStripButtonPleinePage.Size = new System.Drawing.Size(28, 32);
            this.toolStripButtonPleinePage.Click += new System.EventHandler(this.toolStripButtonPleinePage_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripCurseurY
            // 
            this.toolStripCurseurY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripCurseurY.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCurseurY.Image")));
            this.toolStripCurseurY.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripCurseurY.Name = "toolStripCurseurY";
            this.toolStripCurseurY.Size = new System.Drawing.Size(28, 32);
            this.toolStripCurseurY.Text = "toolStripCurseurY";
            this.toolStripCurseurY.Click += new System.EventHandler(this.toolStripCurseurY_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButtonPopriete
            // 
            this.toolStripButtonPopriete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPopriete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPopriete.Image")));
            this.toolStripButtonPopriete.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButtonPopriete.Name = "toolStripButtonPopriete";
            this.toolStripButtonPopriete.Size = new System.Drawing.Size(28, 32);
            this.toolStripButtonPopriete.Click += new System.EventHandler(this.toolStripButtonPriorite_Click);
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(24, 32);
            this.toolStripButtonAdd.Text = "Add";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButtonAide
            // 
            this.toolStripButtonAide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAide.Image")));
            this.toolStripButtonAide.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButtonAide.Name = "toolStripButtonAide";
            this.toolStripButtonAide.Size = new System.Drawing.Size(28, 32);
            this.toolStripButtonAide.Text = "Help";
            this.toolStripButtonAide.Click += new System.EventHandler(this.toolStripButtonAide_Click);
            // 
            // toolStripDebug
            // 
            this.toolStripDebug.Name = "toolStripDebug";
            this.toolStripDebug.Size = new System.Drawing.Size(0, 32);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButtonAjoutAnnot
            // 
            this.toolStripButtonAjoutAnnot.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.toolStripButtonAjoutAnnot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAjoutAnnot.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripButtonAjoutAnnot.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAjoutAnnot.Image")));
            this.toolStripButtonAjoutAnnot.ImageTransparentColor = System.Drawing.Color.LimeGreen;
            this.toolStripButtonAjoutAnnot.Name = "toolStripButtonAjoutAnnot";
            this.toolStripButtonAjoutAnnot.Size = new System.Drawing.Size(71, 32);
            this.toolStripButtonAjoutAnnot.Text = "Annotation";
            this.toolStripButtonAjoutAnnot.Click += new System.EventHandler(this.toolStripButtonAjoutAnnot_Click);
            // 
            // toolStripMinMax
            // 
            this.toolStripMinMax.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMinMax.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMinMax.Image")));
            this.toolStripMinMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMinMax.Name = "toolStripMinMax";
            this.toolStripMinMax.Size = new System.Drawing.Size(28, 32);
            this.toolStripMinMax.Click += new System.EventHandler(this.toolStripMinMax_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // hScrollBarFT
            // 
            this.hScrollBarFT.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBarFT.LargeChange = 100;
            this.hScrollBarFT.Location = new System.Drawing.Point(0, 430);
            this.hScrollBarFT.Maximum = 10000000;
            this.hScrollBarFT.Name = "hScrollBarFT";
            this.hScrollBarFT.Size = new System.Drawing.Size(755, 17);
            this.hScrollBarFT.TabIndex = 3;
            this.hScrollBarFT.Value = 500;
            this.hScrollBarFT.Visible = false;
            this.hScrollBarFT.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarFT_Scroll);
            // 
            // pictureBoxFT
            // 
            this.pictureBoxFT.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxFT.Controls.Add(this.pictureBoxCurs);
            this.pictureBoxFT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxFT.Location = new System.Drawing.Point(0, 59);
            this.pictureBoxFT.Name = "pictureBoxFT";
            this.pictureBoxFT.Size = new System.Drawing.Size(755, 371);
            this.pictureBoxFT.TabIndex = 4;
            this.pictureBoxFT.TabStop = false;
            this.pictureBoxFT.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxFT_Paint);
            // 
            // pictureBoxCurs
            // 
            this.pictureBoxCurs.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCurs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxCurs.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxCurs.Name = "pictureBoxCurs";
            this.pictureBoxCurs.Size = new System.Drawing.Size(755, 371);
            this.pictureBoxCurs.TabIndex = 6;
            this.pictureBoxCurs.TabStop = false;
            this.pictureBoxCurs.MouseLeave += new System.EventHandler(this.pictureBoxCurs_MouseLeave);
            this.pictureBoxCurs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxCurs_MouseMove);
            this.pictureBoxCurs.Click += new System.EventHandler(this.pictureBoxCurs_Click);
            this.pictureBoxCurs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxCurs_MouseDown);
            this.pictureBoxCurs.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxCurs_Paint);
            this.pictureBoxCurs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxCurs_MouseUp);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(441, 24);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.progressBar1.Size = new System.Drawing.Size(302, 25);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 5;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.créeUneAnnotattionToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(187, 26);
            // 
            // créeUneAnnotattionToolStripMenuItem
            // 
            this.créeUneAnnotattionToolStripMenuItem.Name = "créeUneAnnotattionToolStripMenuItem";
            this.créeUneAnnotattionToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.créeUneAnnotattionToolStripMenuItem.Text = "Crée une annotattion";
            this.créeUneAnnotattionToolStripMenuItem.Click += new System.EventHandler(this.créeUneAnnotattionToolStripMenuItem_Click);
            // 
            // vScrollBarCurseur
            // 
            this.vScrollBarCurseur.LargeChange = 2;
            this.vScrollBarCurseur.Location = new System.Drawing.Point(0, 89);
            this.vScrollBarCurseur.Maximum = 1000;
            this.vScrollBarCurseur.Name = "vScrollBarCurseur";
            this.vScrollBarCurseur.Size = new System.Drawing.Size(19, 157);
            this.vScrollBarCurseur.TabIndex = 6;
            this.vScrollBarCurseur.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarCurseur_Scroll);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(755, 447);
            this.Controls.Add(this.vScrollBarCurseur);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.pictureBoxFT);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.hScrollBarFT);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFT)).EndInit();
            this.pictureBoxFT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurs)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

	}
}
