/*
 * Annotation tool window whose control events forward to methods that act on maForm1 and on the
 * shared Module1 counters and position fields. CHANGE_VERTICAL, SAVE_ANNOT, EFFACE_ANNOT and
 * OnFermeRienAVoir all dereference maForm1, so it must be assigned before the window is used or
 * disposed. Erasing lowers Module1.NombreAnnotEnPlus and hides the save controls once the count
 * reaches zero. Disposal runs Nettoyage, which ends annotation mode on maForm1 and records the
 * window position before the components are released.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Ajout_Annotation : System.Windows.Forms.Form
    {
        private global::System.Windows.Forms.TextBox textBoxAnnot;

        private global::System.Windows.Forms.CheckBox checkBoxVertical;

        private global::System.Windows.Forms.Button buttonCouleur;

        private global::System.Windows.Forms.ColorDialog colorDialog1;

        private global::System.Windows.Forms.Label label1;

        public global::System.Windows.Forms.Button buttonEfface;

        public global::System.Windows.Forms.Button buttonSave;

        private global::System.Windows.Forms.CheckBox checkBoxValidAnnot;

        private global::System.Windows.Forms.Panel panelAnnot;

        private global::System.Windows.Forms.Button button1;

        private global::System.Windows.Forms.Panel panel1;

        private global::System.ComponentModel.Container components;

        /// <summary>
        /// The constructor does not set this, so whoever creates the window must assign it.
        /// </summary>
        public Form1 maForm1;

        public void CHANGE_VERTICAL()
        {
            // Stores the checkbox as a byte flag: checked gives 1, unchecked gives 0.
            this.maForm1.AnnotVerticale = (byte)(checkBoxVertical.Checked ? 1 : 0);
        }

        /// <summary>
        /// Runs from Nettoyage whenever the form is disposed. The position goes into the same
        /// Module1 fields that FormCurseurY writes; an X of -10 is kept as -10.
        /// </summary>
        public void OnFermeRienAVoir()
        {
            this.maForm1.FIN_ANNOT();
            Module1.PosAnnotX = base.Location.X;
            Module1.PosAnnotY = base.Location.Y;
        }

        public void CLOSE()
        {
            base.Close();
        }

        public void SAVE_ANNOT()
        {
            this.maForm1.SAVE_ANNOT();
        }

        public void EFFACE_ANNOT()
        {
            // The guard keeps the count from going below zero, and a count already at 0 stays 0
            // but still hides the controls below. For example, 1 becomes 0 and hides the menu item
            // and both buttons, while 3 becomes 2 and leaves them visible.
            if (Module1.NombreAnnotEnPlus != 0)
            {
                Module1.NombreAnnotEnPlus--;
            }
            if (Module1.NombreAnnotEnPlus == 0)
            {
                maForm1.sauverFichierAvecAnnotationToolStripMenuItem.Visible = false;
                this.buttonSave.Visible = false;
                this.buttonEfface.Visible = false;
            }
            this.maForm1.RESIZE_FORM();
        }

        public Ajout_Annotation()
        {
            // If InitializeComponent throws, the finally block disposes the partly built form and
            // the exception still propagates.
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
            // This runs before the components check, so maForm1 is told and the position is saved
            // even when components is null.
            this.OnFermeRienAVoir();
            if (this.components == null)
            {
                return;
            }
            this.components.Dispose();
        }

        /// <summary>
        /// The text box accepts at most 124 characters, and the edit controls sit in panelAnnot
        /// with Retour nested in panel1. StartPosition is Manual, so the window opens at whatever
        /// Location its creator set.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(Ajout_Annotation));
            this.textBoxAnnot = new System.Windows.Forms.TextBox();
            this.checkBoxVertical = new System.Windows.Forms.CheckBox();
            this.buttonCouleur = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonEfface = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.checkBoxValidAnnot = new System.Windows.Forms.CheckBox();
            this.panelAnnot = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelAnnot.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.textBoxAnnot.Location = new global::System.Drawing.Point(9, 10);
            this.textBoxAnnot.MaxLength = 124;
            this.textBoxAnnot.Name = "textBoxAnnot";
            this.textBoxAnnot.Size = new global::System.Drawing.Size(505, 20);
            this.textBoxAnnot.TabIndex = 0;
            this.textBoxAnnot.Text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789aaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            this.textBoxAnnot.TextChanged += new global::System.EventHandler(this.textBoxAnnot_TextChanged);
            this.checkBoxVertical.AutoSize = true;
            this.checkBoxVertical.Location = new global::System.Drawing.Point(73, 40);
            this.checkBoxVertical.Name = "checkBoxVertical";
            this.checkBoxVertical.Size = new global::System.Drawing.Size(109, 17);
            this.checkBoxVertical.TabIndex = 2;
            this.checkBoxVertical.Text = "checkBoxVertical";
            this.checkBoxVertical.UseVisualStyleBackColor = true;
            this.checkBoxVertical.CheckedChanged += new global::System.EventHandler(this.checkBoxVertical_CheckedChanged);
            this.buttonCouleur.BackColor = SystemColors.ActiveCaption;
            this.buttonCouleur.Location = new global::System.Drawing.Point(3, 36);
            this.buttonCouleur.Name = "buttonCouleur";
            this.buttonCouleur.Size = new global::System.Drawing.Size(53, 23);
            this.buttonCouleur.TabIndex = 3;
            this.buttonCouleur.UseVisualStyleBackColor = false;
            this.buttonCouleur.Click += new global::System.EventHandler(this.buttonCouleur_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(216, 4);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(35, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1";
            this.buttonEfface.Location = new global::System.Drawing.Point(222, 41);
            this.buttonEfface.Name = "buttonEfface";
            this.buttonEfface.Size = new global::System.Drawing.Size(75, 23);
            this.buttonEfface.TabIndex = 5;
            this.buttonEfface.Text = "Efface";
            this.buttonEfface.UseVisualStyleBackColor = true;
            this.buttonEfface.Click += new global::System.EventHandler(this.buttonEfface_Click);
            this.buttonSave.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("buttonSave.Image");
            this.buttonSave.Location = new global::System.Drawing.Point(303, 41);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new global::System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 6;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new global::System.EventHandler(this.buttonSave_Click);
            this.checkBoxValidAnnot.AutoSize = true;
            this.checkBoxValidAnnot.Location = new global::System.Drawing.Point(12, 3);
            this.checkBoxValidAnnot.Name = "checkBoxValidAnnot";
            this.checkBoxValidAnnot.Size = new global::System.Drawing.Size(80, 17);
            this.checkBoxValidAnnot.TabIndex = 7;
            this.checkBoxValidAnnot.Text = "checkBox1";
            this.checkBoxValidAnnot.UseVisualStyleBackColor = true;
            this.checkBoxValidAnnot.CheckedChanged += new global::System.EventHandler(this.checkBoxValidAnnot_CheckedChanged);
            this.panelAnnot.Controls.Add(this.panel1);
            this.panelAnnot.Controls.Add(this.buttonCouleur);
            this.panelAnnot.Controls.Add(this.textBoxAnnot);
            this.panelAnnot.Controls.Add(this.buttonSave);
            this.panelAnnot.Controls.Add(this.checkBoxVertical);
            this.panelAnnot.Controls.Add(this.buttonEfface);
            this.panelAnnot.Location = new global::System.Drawing.Point(-3, 26);
            this.panelAnnot.Name = "panelAnnot";
            this.panelAnnot.Size = new global::System.Drawing.Size(519, 66);
            this.panelAnnot.TabIndex = 8;
            this.button1.Location = new global::System.Drawing.Point(42, 3);
            this.button1.Name = "button1";
            this.button1.Size = new global::System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Retour";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new global::System.EventHandler(this.button1_Click);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Location = new global::System.Drawing.Point(399, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(174, 37);
            this.panel1.TabIndex = 7;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonFace;
            base.ClientSize = new global::System.Drawing.Size(520, 92);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.checkBoxValidAnnot);
            base.Controls.Add(this.panelAnnot);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "Ajout_Annotation";
            base.Opacity = 0.9;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Annotation";
            this.panelAnnot.ResumeLayout(false);
            this.panelAnnot.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.CLOSE();
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void textBoxAnnot_TextChanged(object sender, EventArgs e)
        {
            this.CHANGE_TEXTE();
        }

        private void buttonCouleur_Click(object sender, EventArgs e)
        {
            this.CHANGE_COULEUR();
        }

        private void checkBoxVertical_CheckedChanged(object sender, EventArgs e)
        {
            this.CHANGE_VERTICAL();
        }

        private void buttonEfface_Click(object sender, EventArgs e)
        {
            this.EFFACE_ANNOT();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            this.SAVE_ANNOT();
        }

        private void checkBoxValidAnnot_CheckedChanged(object sender, EventArgs e)
        {
            this.CHANGE_AFF_ANNOT();
        }

        /// <summary>
        /// On explicit disposal, Nettoyage runs inside try so that base.Dispose(true) happens even
        /// if it throws. The finalizer path skips Nettoyage, which would touch maForm1 and other
        /// managed objects.
        /// </summary>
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
