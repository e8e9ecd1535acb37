/*
 * Shows the non-blank lines of the graph's script text in an information box, each trimmed and
 * numbered from 1, at most 40.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public unsafe partial class Retic
    {
        /// <summary>Script button of a script function: shows the recording's scripts, numbered.</summary>
        public void OUVRE_SCRIPT()
        {
            MathScript* Scripts = this.maForm1.grapheFT.Scripts;
            if (Scripts == null)
                return;
            // The text ends at the first zero byte of Instructions; Trim also removes a '\r' left
            // before each '\n'.
            string[] Lignes = new string((sbyte*)Scripts->Instructions).Split('\n');
            string Texte = "";
            int n = 0;
            foreach (string Ligne in Lignes)
                if (Ligne.Trim().Length > 0 && n < 40)
                    Texte += (++n) + ": " + Ligne.Trim() + "\n";
            MessageBox.Show(Texte, "Script", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
