/*
 * Builds an About dialog in code. It shows the assembly's name and version, a description in the
 * current language, and a Close button that also answers Enter and Esc.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

[assembly: AssemblyVersion("1.0.0.0")]

namespace VIEW
{
    /// <summary>About: the program's name and version in Module1.Langue, closed by its button.</summary>
    public unsafe partial class HelpForm : Form
    {
        /// <summary>
        /// Each message is stored in four languages, in the order of Module1.Langue's values.
        /// TEXTE_HELP numbers the messages 0 for the title, 1 for the description and 2 for the
        /// button.
        /// </summary>
        static byte* MessHelp = Module1.CONVERT_TEXTE(
            "A propos\0About\0Über\0Informazioni\0" +
            "Visualisation d'enregistrements multivoies\0Multi-channel recording viewer\0Betrachter für Mehrkanal-Aufzeichnungen\0Visualizzatore di registrazioni multicanale\0" +
            "Fermer\0Close\0Schließen\0Chiudi\0");

        public HelpForm()
        {
            AssemblyName Nom = Assembly.GetExecutingAssembly().GetName();
            Label labelNom = new Label { Location = new Point(12, 12), AutoSize = true, Font = new Font(Font.FontFamily, 14, FontStyle.Bold), Text = Nom.Name };
            // The version shown is the AssemblyVersion attribute above, 1.0.0.0.
            Label labelVersion = new Label { Location = new Point(12, 46), AutoSize = true, Text = "Version " + Nom.Version };
            Label labelTexte = new Label { Location = new Point(12, 68), AutoSize = true, Text = TEXTE_HELP(1) };
            Button buttonFermer = new Button { Location = new Point(200, 100), Size = new Size(90, 24), Text = TEXTE_HELP(2), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { labelNom, labelVersion, labelTexte, buttonFermer });
            // The button's DialogResult OK closes the modal dialog, whether it is reached by
            // click, Enter or Esc.
            AcceptButton = CancelButton = buttonFermer;
            Text = TEXTE_HELP(0);
            // The layout uses fixed positions, so the size is fixed as well.
            ClientSize = new Size(302, 136);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        static string TEXTE_HELP(byte NumMess)
        {
            return Module1.TEXTE_MESS(MessHelp, NumMess);
        }
    }
}
