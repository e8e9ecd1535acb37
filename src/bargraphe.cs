/*
 * A small progress window with a label and a continuous bar, both public so calling code sets the
 * text and value. It has no control box, so the user cannot close it from the title bar.
 */
namespace VIEW
{
    using Microsoft.Win32;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class bargraphe : Form
    {
        public ProgressBar progressBar2;
        public Label label1;
        private System.ComponentModel.Container components;

        public bargraphe()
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

        private void InitializeComponent()
        {
            this.progressBar2 = new ProgressBar();
            this.label1 = new Label();
            base.SuspendLayout();
            this.progressBar2.Location = new Point(8, 0x27);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.RightToLeft = RightToLeft.No;
            this.progressBar2.Size = new Size(0xd1, 20);
            this.progressBar2.Style = ProgressBarStyle.Continuous;
            this.progressBar2.TabIndex = 6;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x23, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "label1";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(0xe5, 0x47);
            base.ControlBox = false;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.progressBar2);
            base.Name = "bargraphe";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterScreen;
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
    }
}
