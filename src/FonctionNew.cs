/*
 * A dialog for building a combined value from two selections. The user picks one item in each of
 * two drop-down lists, an operator among +, -, * and /, and three coefficients, then enters a name
 * and a unit. Each coefficient box passes its own code to MODIF_COEF both when Enter is pressed
 * and when focus leaves it, so one edit can trigger it twice. OK calls CREER_FONCTION, and Annule
 * closes the form. The public lists and boxes let other code read or fill them.
 */
namespace VIEW
{
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class FonctionNew : Form
    {
        public Form1 maForm1 = null;
        private Label labelCh2;
        private Label labelCh1;
        public byte FaireFonction;
        public float CoeffA;
        public float CoeffB;
        public float CoeffC;
        public byte ModifEnCours;
        private GroupBox groupBox1;
        private TextBox textBoxCoefC;
        private TextBox textBoxCoefB;
        private TextBox textBoxCoefA;
        private Label labelPlus;
        public ComboBox comboBoxVoie1;
        public ComboBox comboBoxVoie2;
        public ComboBox comboBoxOperateur;
        private Button buttonAnnuler;
        private Button buttonOK;
        public TextBox textBoxNom;
        private Label labelNom;
        private Label labelUnit;
        public TextBox textBoxUnit;
        private System.ComponentModel.Container components;

        public void RECUP_VAL_FONCTION(byte Fonction)
        {
        }

        public FonctionNew()
        {
            this.InitializeComponent();
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void buttonAnnuler_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The form is not closed here; any closing is left to CREER_FONCTION.
            this.CREER_FONCTION();
        }

        /// <summary>
        /// The two selection lists accept only their own items, but the operator list stays
        /// editable, so its text can be something other than the four operators. The name box is
        /// limited to 26 characters and the unit box to 6.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.labelCh2 = new Label();
            this.labelCh1 = new Label();
            this.textBoxCoefC = new TextBox();
            this.textBoxCoefB = new TextBox();
            this.textBoxCoefA = new TextBox();
            this.labelPlus = new Label();
            this.comboBoxVoie1 = new ComboBox();
            this.comboBoxVoie2 = new ComboBox();
            this.comboBoxOperateur = new ComboBox();
            this.buttonAnnuler = new Button();
            this.buttonOK = new Button();
            this.textBoxNom = new TextBox();
            this.labelNom = new Label();
            this.labelUnit = new Label();
            this.textBoxUnit = new TextBox();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.labelCh2);
            this.groupBox1.Controls.Add(this.labelCh1);
            this.groupBox1.Controls.Add(this.textBoxCoefC);
            this.groupBox1.Controls.Add(this.textBoxCoefB);
            this.groupBox1.Controls.Add(this.textBoxCoefA);
            this.groupBox1.Controls.Add(this.labelPlus);
            this.groupBox1.Controls.Add(this.comboBoxVoie1);
            this.groupBox1.Controls.Add(this.comboBoxVoie2);
            this.groupBox1.Controls.Add(this.comboBoxOperateur);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x240, 0xa7);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.labelCh2.AutoSize = true;
            this.labelCh2.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelCh2.Location = new Point(0xe8, 0x3f);
            this.labelCh2.Name = "labelCh2";
            this.labelCh2.Size = new Size(0x11, 0x18);
            this.labelCh2.TabIndex = 15;
            this.labelCh2.Text = "*";
            this.labelCh1.AutoSize = true;
            this.labelCh1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelCh1.Location = new Point(0xe8, 0x16);
            this.labelCh1.Name = "labelCh1";
            this.labelCh1.Size = new Size(0x11, 0x18);
            this.labelCh1.TabIndex = 14;
            this.labelCh1.Text = "*";
            this.textBoxCoefC.Location = new Point(0x7e, 0x68);
            this.textBoxCoefC.Name = "textBoxCoefC";
            this.textBoxCoefC.Size = new Size(0x64, 20);
            this.textBoxCoefC.TabIndex = 9;
            this.textBoxCoefC.Leave += new EventHandler(this.textBoxCoefC_Leave);
            this.textBoxCoefC.KeyPress += new KeyPressEventHandler(this.textBoxCoefC_KeyPress);
            this.textBoxCoefB.Location = new Point(0x7e, 60);
            this.textBoxCoefB.Name = "textBoxCoefB";
            this.textBoxCoefB.Size = new Size(100, 20);
            this.textBoxCoefB.TabIndex = 8;
            this.textBoxCoefB.Leave += new EventHandler(this.textBoxCoefB_Leave);
            this.textBoxCoefB.KeyPress += new KeyPressEventHandler(this.textBoxCoefB_KeyPress);
            this.textBoxCoefA.Location = new Point(0x7e, 20);
            this.textBoxCoefA.Name = "textBoxCoefA";
            this.textBoxCoefA.Size = new Size(100, 20);
            this.textBoxCoefA.TabIndex = 7;
            this.textBoxCoefA.Leave += new EventHandler(this.textBoxCoefA_Leave);
            this.textBoxCoefA.KeyPress += new KeyPressEventHandler(this.textBoxCoefA_KeyPress);
            this.labelPlus.AutoSize = true;
            this.labelPlus.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelPlus.Location = new Point(0x59, 0x68);
            this.labelPlus.Name = "labelPlus";
            this.labelPlus.Size = new Size(0x15, 0x18);
            this.labelPlus.TabIndex = 6;
            this.labelPlus.Text = "+";
            this.comboBoxVoie1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxVoie1.FormattingEnabled = true;
            this.comboBoxVoie1.Location = new Point(0xff, 0x13);
            this.comboBoxVoie1.Name = "comboBoxVoie1";
            this.comboBoxVoie1.Size = new Size(0x12a, 0x15);
            this.comboBoxVoie1.TabIndex = 0;
            this.comboBoxVoie2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxVoie2.FormattingEnabled = true;
            this.comboBoxVoie2.Location = new Point(0xff, 0x3b);
            this.comboBoxVoie2.Name = "comboBoxVoie2";
            this.comboBoxVoie2.Size = new Size(0x12a, 0x15);
            this.comboBoxVoie2.TabIndex = 1;
            this.comboBoxOperateur.Font = new Font("MS Mincho", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboBoxOperateur.FormattingEnabled = true;
            this.comboBoxOperateur.Items.AddRange(new object[] { "+", "-", "*", "/" });
            this.comboBoxOperateur.Location = new Point(0x35, 60);
            this.comboBoxOperateur.Name = "comboBoxOperateur";
            this.comboBoxOperateur.Size = new Size(0x31, 0x1b);
            this.comboBoxOperateur.TabIndex = 2;
            this.buttonAnnuler.Location = new Point(0x18e, 0xda);
            this.buttonAnnuler.Name = "buttonAnnuler";
            this.buttonAnnuler.Size = new Size(0x4b, 0x17);
            this.buttonAnnuler.TabIndex = 8;
            this.buttonAnnuler.Text = "Annule";
            this.buttonAnnuler.UseVisualStyleBackColor = true;
            this.buttonAnnuler.Click += new EventHandler(this.buttonAnnuler_Click);
            this.buttonOK.Location = new Point(0x1cd, 0xda);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(0x4b, 0x17);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "ok1";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.textBoxNom.Location = new Point(0x8a, 0xc7);
            this.textBoxNom.MaxLength = 0x1a;
            this.textBoxNom.Name = "textBoxNom";
            this.textBoxNom.Size = new Size(0xe7, 20);
            this.textBoxNom.TabIndex = 10;
            this.labelNom.AutoSize = true;
            this.labelNom.Location = new Point(0x29, 0xca);
            this.labelNom.Name = "labelNom";
            this.labelNom.Size = new Size(0x23, 13);
            this.labelNom.TabIndex = 11;
            this.labelNom.Text = "label1";
            this.labelUnit.AutoSize = true;
            this.labelUnit.Location = new Point(0x29, 0xeb);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new Size(0x23, 13);
            this.labelUnit.TabIndex = 12;
            this.labelUnit.Text = "label2";
            this.labelUnit.Click += new EventHandler(this.labelUnit_Click);
            this.textBoxUnit.Location = new Point(0x8a, 0xe8);
            this.textBoxUnit.MaxLength = 6;
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.Size = new Size(100, 20);
            this.textBoxUnit.TabIndex = 13;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x267, 0x108);
            base.Controls.Add(this.textBoxUnit);
            base.Controls.Add(this.labelUnit);
            base.Controls.Add(this.labelNom);
            base.Controls.Add(this.textBoxNom);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonAnnuler);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FonctionNew";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ADD";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The base dispose sits in finally, so it still runs if disposing the container throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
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

        private void labelUnit_Click(object sender, EventArgs e)
        {
        }

        private void textBoxCoefA_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives in KeyPress as '\r'. Other keys pass through unchanged.
            if (e.KeyChar == '\r')
            {
                this.MODIF_COEF(0x41);
            }
        }

        private void textBoxCoefA_Leave(object sender, EventArgs e)
        {
            this.MODIF_COEF(0x41);
        }

        private void textBoxCoefB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.MODIF_COEF(0x42);
            }
        }

        private void textBoxCoefB_Leave(object sender, EventArgs e)
        {
            this.MODIF_COEF(0x42);
        }

        private void textBoxCoefC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.MODIF_COEF(0x43);
            }
        }

        private void textBoxCoefC_Leave(object sender, EventArgs e)
        {
            this.MODIF_COEF(0x43);
        }
    }
}
