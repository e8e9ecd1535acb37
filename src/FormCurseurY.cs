/*
 * Tool window for the Y cursor. The checkbox goes to MOD_VALID_CURSEUR_Y, a combo selection goes
 * to CHANGE_CURSEUR_Y, and Retour closes the window. Disposal runs Nettoyage, which calls
 * OnFermeRienAVoir to notify maForm1 through FIN_CURSEURY and save the location, then disposes the
 * components.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public partial class FormCurseurY : System.Windows.Forms.Form
    {
        /// <summary>
        /// Raw pointer to a header structure, so it can be read only in unsafe code, and the memory
        /// it points to must stay valid while this window uses it.
        /// </summary>
        public unsafe t_EnteteREC_GlobalTotal* EnteteFichier;

        /// <summary>
        /// Must be set before the window is disposed, since OnFermeRienAVoir calls FIN_CURSEURY on
        /// it.
        /// </summary>
        protected Form1 maForm1;

        private global::System.Windows.Forms.CheckBox checkBox_AfficheCurseurY;

        private global::System.Windows.Forms.ComboBox comboBoxCurseurY;

        private global::System.Windows.Forms.Button button1;

        private global::System.ComponentModel.Container components;

        public FormCurseurY()
        {
            // A failure inside InitializeComponent disposes the partial form in the finally block,
            // and the exception still propagates.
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

        /// <summary>
        /// Runs from Nettoyage on disposal. The position goes into the same Module1 fields the
        /// annotation window uses, so the window closed last decides them. Negative coordinates
        /// are kept.
        /// </summary>
        public void OnFermeRienAVoir()
        {
            this.maForm1.FIN_CURSEURY();
            Module1.PosAnnotX = base.Location.X;
            Module1.PosAnnotY = base.Location.Y;
        }

        public void CLOSE()
        {
            base.Close();
        }

        private void Nettoyage()
        {
            this.OnFermeRienAVoir();
            if (this.components == null)
            {
                return;
            }
            this.components.Dispose();
        }

        /// <summary>
        /// The combo box starts with no items, and StartPosition is Manual, so the window opens at
        /// the Location set by its creator.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_AfficheCurseurY = new global::System.Windows.Forms.CheckBox();
            this.comboBoxCurseurY = new global::System.Windows.Forms.ComboBox();
            this.button1 = new global::System.Windows.Forms.Button();
            this.SuspendLayout();
            this.checkBox_AfficheCurseurY.AutoSize = true;
            this.checkBox_AfficheCurseurY.Location = new global::System.Drawing.Point(13, 13);
            this.checkBox_AfficheCurseurY.Name = "checkBox_AfficheCurseurY";
            this.checkBox_AfficheCurseurY.Size = new global::System.Drawing.Size(119, 17);
            this.checkBox_AfficheCurseurY.TabIndex = 0;
            this.checkBox_AfficheCurseurY.Text = "Affichage curseur Y";
            this.checkBox_AfficheCurseurY.UseVisualStyleBackColor = true;
            this.checkBox_AfficheCurseurY.CheckedChanged += new global::System.EventHandler(this.checkBox_AfficheCurseurY_CheckedChanged);
            this.comboBoxCurseurY.FormattingEnabled = true;
            this.comboBoxCurseurY.Location = new global::System.Drawing.Point(13, 49);
            this.comboBoxCurseurY.Name = "comboBoxCurseurY";
            this.comboBoxCurseurY.Size = new global::System.Drawing.Size(249, 21);
            this.comboBoxCurseurY.TabIndex = 1;
            this.comboBoxCurseurY.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxCurseurY_SelectedIndexChanged);
            this.button1.Location = new global::System.Drawing.Point(202, 76);
            this.button1.Name = "button1";
            this.button1.Size = new global::System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Retour";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new global::System.EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonFace;
            base.ClientSize = new global::System.Drawing.Size(289, 108);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.comboBoxCurseurY);
            base.Controls.Add(this.checkBox_AfficheCurseurY);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormCurseurY";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void checkBox_AfficheCurseurY_CheckedChanged(object sender, EventArgs e)
        {
            this.MOD_VALID_CURSEUR_Y();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.CLOSE();
        }

        /// <summary>
        /// SelectedIndexChanged also fires when code changes the selection, not only when the user
        /// does.
        /// </summary>
        private void comboBoxCurseurY_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CHANGE_CURSEUR_Y();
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
