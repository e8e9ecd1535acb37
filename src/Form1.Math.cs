using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        /// <summary>MinMax tool button: opens the measurement window beside the graph, or closes it.</summary>
        public void AJOUT_MATH()
        {
            if (FormCalculOuvert == 1 && FormCalcul != null)
            {
                FormCalcul.Close();
                return;
            }
            FormCalcul = new Form_Calcul();
            FormCalcul.maForm1 = this;
            FormCalcul.Init();
            FormCalculOuvert = 1;
            FormCalcul.StartPosition = FormStartPosition.Manual;
            FormCalcul.Location = new System.Drawing.Point(Math.Max(0, Right - FormCalcul.Width - 20), Top + 80);
            FormCalcul.Show(this);
        }
    }
}
