/*
 * Export dialog that runs the export on a BackgroundWorker and reports back through a UI timer.
 * BOUCLE, on the worker thread, marks the run active, starts the graph on maForm1.grapheFT and
 * picks the text or Excel calculation by TypeFichier. TIMER copies LongProgress into the bar and
 * closes the form once the run is marked finished. Disposal asks a running export to abort.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Export : System.Windows.Forms.Form
    {
        private Form1 maForm1;

        private int fd;

        private long LongueurACalculer;

        public string FichierExport;

        public Microsoft.Office.Interop.Excel.Application App;

        public Microsoft.Office.Interop.Excel.Workbook Wb;

        public Microsoft.Office.Interop.Excel.Worksheet Ws;

        public byte TypeInterface;

        public byte Limitation;

        public byte VraiLimitation;

        public byte OnAEuUneErreur;

        public long LongueurFichier;

        /// <summary>
        /// Run state shared by the worker and the timer: 1 while BOUCLE runs, 2 once it has
        /// finished, and back to 0 after TIMER has closed the form.
        /// </summary>
        public byte CalCulEnCours;

        public byte DemandeAbort;

        public byte DemandeCalcul;

        public byte CaracSepar;

        /// <summary>
        /// Progress copied into progressBar1, whose range is 0 to 1000, so a value outside that
        /// range makes TIMER throw. For example, 500 fills half the bar.
        /// </summary>
        public short LongProgress;

        private global::System.Windows.Forms.Timer timer1;

        private global::System.ComponentModel.BackgroundWorker backgroundWorker1;

        private global::System.Windows.Forms.CheckBox checkBox1;

        /// <summary>
        /// A value of 0 selects CALCUL_EXCEL in BOUCLE, and any other value selects CALCUL_TEXTE.
        /// </summary>
        public byte TypeFichier;

        private global::System.Windows.Forms.Button buttonValid;

        private global::System.Windows.Forms.Button buttonAnnule;

        private global::System.Windows.Forms.ProgressBar progressBar1;

        private global::System.Windows.Forms.CheckBox checkBoxConversion;

        private global::System.Windows.Forms.Label labelNbData;

        private global::System.Windows.Forms.NumericUpDown numericUpDown1;

        private global::System.ComponentModel.IContainer components;

        public unsafe void CHANGER_POINT_VIRGULE(byte* Message)
        {
            // Replaces each '.' (ASCII 46) with ',' (ASCII 44) in place, up to the terminating
            // zero, so 3.14 becomes 3,14. The length is measured once, before the loop.
            int Longueur = (int)Module1.strlen(Message);
            for (int Indice = 0; Indice < Longueur; Indice++)
            {
                if (Message[Indice] == 46)
                {
                    Message[Indice] = 44;
                }
            }
        }

        public void SORTIE_CALCUL_Auto()
        {
            // Only a running export (state 1) is asked to stop. The 100 ms sleep blocks the
            // calling thread but does not wait for state 2.
            if (this.CalCulEnCours != 1)
            {
                return;
            }
            this.DemandeAbort = 1;
            global::System.Threading.Thread.Sleep(100);
        }

        public void BOUCLE()
        {
            // Runs on the worker thread through DoWork, so results reach the UI only through
            // fields such as LongProgress and CalCulEnCours.
            this.CalCulEnCours = 1;
            this.maForm1.grapheFT.DEMARRAGE_GRAPH();
            if (this.TypeFichier != 0)
            {
                this.CALCUL_TEXTE();
            }
            else
            {
                this.CALCUL_EXCEL();
            }
            this.CalCulEnCours = 2;
        }

        public void TIMER()
        {
            // Runs on the UI thread through timer1. On seeing state 2 it resets the state to 0
            // first, so a later tick does not close the form again.
            this.progressBar1.Value = this.LongProgress;
            if (this.CalCulEnCours == 2)
            {
                this.CalCulEnCours = 0;
                base.Cursor = global::System.Windows.Forms.Cursors.Default;
                base.Close();
            }
        }

        public void ClickOnValidButton()
        {
            // Reuses the button's path; the handler ignores its null sender and arguments.
            this.buttonValid_Click(null, null);
        }

        public Export()
        {
            bool InitFaite = false;
            try
            {
                this.InitializeComponent();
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

        private void Nettoyage()
        {
            // The abort request comes before the components, which include timer1, are disposed.
            this.SORTIE_CALCUL_Auto();
            if (this.components == null)
            {
                return;
            }
            this.components.Dispose();
        }

        /// <summary>
        /// numericUpDown1 ranges from 1 to 100000 and starts at 1. timer1 is created in components,
        /// so Nettoyage disposes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.buttonValid = new global::System.Windows.Forms.Button();
            this.buttonAnnule = new global::System.Windows.Forms.Button();
            this.progressBar1 = new global::System.Windows.Forms.ProgressBar();
            this.checkBoxConversion = new global::System.Windows.Forms.CheckBox();
            this.labelNbData = new global::System.Windows.Forms.Label();
            this.numericUpDown1 = new global::System.Windows.Forms.NumericUpDown();
            this.timer1 = new global::System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new global::System.ComponentModel.BackgroundWorker();
            this.checkBox1 = new global::System.Windows.Forms.CheckBox();
            ((global::System.ComponentModel.ISupportInitialize)this.numericUpDown1).BeginInit();
            base.SuspendLayout();
            this.buttonValid.Location = new global::System.Drawing.Point(196, 121);
            this.buttonValid.Name = "buttonValid";
            this.buttonValid.Size = new global::System.Drawing.Size(75, 23);
            this.buttonValid.TabIndex = 0;
            this.buttonValid.Text = "button1";
            this.buttonValid.UseVisualStyleBackColor = true;
            this.buttonValid.Click += new global::System.EventHandler(this.buttonValid_Click);
            this.buttonAnnule.Location = new global::System.Drawing.Point(46, 121);
            this.buttonAnnule.Name = "buttonAnnule";
            this.buttonAnnule.Size = new global::System.Drawing.Size(75, 23);
            this.buttonAnnule.TabIndex = 1;
            this.buttonAnnule.Text = "button2";
            this.buttonAnnule.UseVisualStyleBackColor = true;
            this.buttonAnnule.Click += new global::System.EventHandler(this.buttonAnnule_Click);
            this.progressBar1.Location = new global::System.Drawing.Point(12, 17);
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new global::System.Drawing.Size(284, 23);
            this.progressBar1.TabIndex = 2;
            this.checkBoxConversion.AutoSize = true;
            this.checkBoxConversion.Location = new global::System.Drawing.Point(24, 12);
            this.checkBoxConversion.Name = "checkBoxConversion";
            this.checkBoxConversion.Size = new global::System.Drawing.Size(50, 17);
            this.checkBoxConversion.TabIndex = 3;
            this.checkBoxConversion.Text = "Total";
            this.checkBoxConversion.UseVisualStyleBackColor = true;
            this.checkBoxConversion.CheckedChanged += new global::System.EventHandler(this.checkBoxConversion_CheckedChanged);
            this.labelNbData.AutoSize = true;
            this.labelNbData.Location = new global::System.Drawing.Point(21, 43);
            this.labelNbData.Name = "labelNbData";
            this.labelNbData.Size = new global::System.Drawing.Size(31, 13);
            this.labelNbData.TabIndex = 4;
            this.labelNbData.Text = "data:";
            this.numericUpDown1.Location = new global::System.Drawing.Point(187, 41);
            this.numericUpDown1.Maximum = new decimal(new int[]
            {
                100000,
                0,
                0,
                0
            });
            this.numericUpDown1.Minimum = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new global::System.Drawing.Size(101, 20);
            this.numericUpDown1.TabIndex = 5;
            this.numericUpDown1.Value = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
            this.backgroundWorker1.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new global::System.Drawing.Point(24, 77);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new global::System.Drawing.Size(114, 17);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "Export annotations";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new global::System.EventHandler(this.checkBox1_CheckedChanged);
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new global::System.Drawing.Size(319, 154);
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.numericUpDown1);
            base.Controls.Add(this.labelNbData);
            base.Controls.Add(this.checkBoxConversion);
            base.Controls.Add(this.progressBar1);
            base.Controls.Add(this.buttonAnnule);
            base.Controls.Add(this.buttonValid);
            base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Export";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            ((global::System.ComponentModel.ISupportInitialize)this.numericUpDown1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void checkBoxConversion_CheckedChanged(object sender, EventArgs e)
        {
            this.MOD_LIMITATION();
        }

        private void buttonValid_Click(object sender, EventArgs e)
        {
            this.LANCE_CALCUL();
        }

        private void buttonAnnule_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void backgroundWorker1_DoWork(object sender, global::System.ComponentModel.DoWorkEventArgs e)
        {
            this.BOUCLE();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.TIMER();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Nettoyage();
                }
                finally
                {
                    // base.Dispose(true) still runs if Nettoyage throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
