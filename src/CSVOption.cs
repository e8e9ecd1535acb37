/*
 * Init builds the whole window in code: it takes four texts from MessCSV, places one checkbox and
 * two buttons, and connects their clicks. OK stores the checkbox state as a key and closes the
 * window, while Cancel only closes it. The checkbox starts from the stored setting, so reopening
 * the window shows the last choice that was saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    /// <summary>
    /// CSV delimiter option (Options menu). Checked, the CSV export takes the list separator of the
    /// regional settings; unchecked, it writes ';' with decimal commas. Stored under the key
    /// CSVSeparatorAutoDetect, which Module1.loadFileData reads back.
    /// </summary>
    public partial class CSVOption : Form
    {
        /// <summary>
        /// Four messages with four languages each. TEXTE_MESS index 0 is the title, 1 the checkbox,
        /// 2 the OK button and 3 the Cancel button.
        /// </summary>
        public static unsafe byte* MessCSV = Module1.CONVERT_TEXTE(
            "Délimiteur CSV\0CSV delimiter\0CSV-Trennzeichen\0Delimitatore CSV\0" +
            "Délimiteur des paramètres régionaux (sinon ;)\0Delimiter from the regional settings (else ;)\0" +
            "Trennzeichen aus den Regionaleinstellungen (sonst ;)\0Delimitatore delle impostazioni internazionali (altrimenti ;)\0" +
            "Valider\0OK\0OK\0OK\0Annuler\0Cancel\0Abbrechen\0Annulla\0");

        private CheckBox checkBoxAuto = new CheckBox();
        private Button buttonValid = new Button();
        private Button buttonAnnule = new Button();

        public unsafe void Init()
        {
            Text = Module1.TEXTE_MESS(MessCSV, 0);
            checkBoxAuto.Text = Module1.TEXTE_MESS(MessCSV, 1);
            buttonValid.Text = Module1.TEXTE_MESS(MessCSV, 2);
            buttonAnnule.Text = Module1.TEXTE_MESS(MessCSV, 3);
            checkBoxAuto.Location = new Point(12, 15);
            checkBoxAuto.Size = new Size(400, 20);
            buttonValid.Location = new Point(230, 50);
            buttonAnnule.Location = new Point(100, 50);
            // The key is written only here, as the string "1" or "0". Cancel, Escape or the
            // window's close box leave the stored value as it was.
            buttonValid.Click += (s, e) => { Module1.SAUVE_CLE("CSVSeparatorAutoDetect", checkBoxAuto.Checked ? "1" : "0"); Close(); };
            buttonAnnule.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { checkBoxAuto, buttonValid, buttonAnnule });
            ClientSize = new Size(420, 85);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            // Enter also triggers the save.
            AcceptButton = buttonValid;
            // This is set last, from the current stored value. Because Init attaches the click
            // handlers, it is called once for each window.
            checkBoxAuto.Checked = Module1.isCSVAutoDelimiterAutoDetected();
        }
    }
}
