/*
 * Builds a dialog that names the failed scripts. The caller passes 40 flag bytes, and each byte
 * equal to 1 adds the line "Script n", counting from 1. The size of the window and the position of
 * its button follow from the preferred size of the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    /// <summary>Names the scripts of the recording that did not compile (flag 1 among the 40).</summary>
    public unsafe partial class ErreurScript : Form
    {
        static byte* MessErreur = Module1.CONVERT_TEXTE(
            "Erreur de script\0Script error\0Skriptfehler\0Errore di script\0" +
            "Ces scripts ne se compilent pas, leurs fonctions restent à 0 :\0These scripts do not compile, their functions stay at 0:\0" +
            "Diese Skripte lassen sich nicht kompilieren, ihre Funktionen bleiben 0:\0Questi script non si compilano, le loro funzioni restano a 0:\0");

        public Label labelErreurs = new Label { Location = new Point(12, 12), AutoSize = true };

        /// <summary>
        /// Erreurs must point to at least 40 readable bytes. Only the value 1 counts, and every
        /// other value is skipped. For example, flags at entries 0 and 5 give the lines "Script 1"
        /// and "Script 6".
        /// </summary>
        public ErreurScript(byte* Erreurs)
        {
            string Texte = Module1.TEXTE_MESS(MessErreur, 1);
            for (int i = 0; i < 40; i++)
                if (Erreurs[i] == 1)
                    Texte += "\n    Script " + (i + 1);
            labelErreurs.Text = Texte;
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { labelErreurs, buttonOK });
            AcceptButton = buttonOK;
            Text = Module1.TEXTE_MESS(MessErreur, 0);
            // The width is the label width plus 24 px of margin, and never less than 260. The
            // height leaves 60 px under the label for the button.
            ClientSize = new Size(Math.Max(labelErreurs.PreferredWidth + 24, 260), labelErreurs.PreferredHeight + 60);
            // The offsets are the button size plus a 12 px margin: 75+12=87 and 23+12=35.
            buttonOK.Location = new Point(ClientSize.Width - 87, ClientSize.Height - 35);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
