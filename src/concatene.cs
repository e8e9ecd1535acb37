/*
 * Joins the consecutive parts of a split recording into one temporary file and checks that the
 * copy reads as a recording. Whenever the path in the text box changes, the dialog counts the
 * parts and enables Join only when the first part exists. Join copies the parts, reads the copy
 * through one OuvreREC kept across calls, and closes the window only when the copy proved valid.
 * The constructor leaves the texts empty; init_texte sets them and clears the previous result.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VIEW
{
    /// <summary>
    /// Joins a recording split into name, name+"0", name+"00"... (as Form1.Concatener names them)
    /// into FichierTemp, under the SEF_MEM temp folder that PremiereInit empties at the next start,
    /// and leaves the parts as they are. OuvrirConcat reads the joined file; ValiditeFic is 1 when
    /// it is a recording, and CONCATENATION then opens it under the name PremierNomFichier.
    /// </summary>
    public unsafe partial class concatene : Form
    {
        /// <summary>
        /// 0 after init_texte and at the start of each CONCATENER; set to 1 only when OUVRIR_REC(1)
        /// returned 0 on the joined file.
        /// </summary>
        public byte ValiditeFic;
        public string PremierNomFichier;
        public string FichierTemp;
        /// <summary>
        /// Created by the first CONCATENER that gets past the part count, then reused, header
        /// buffer included, by every later call.
        /// </summary>
        public OuvreREC OuvrirConcat;

        private Label labelPremier;
        private Label labelParties;
        private TextBox textBoxPremier;
        private Button buttonParcourir;
        private Button buttonConcat;
        private Button buttonAnnuler;
        private OpenFileDialog openFileDialog1;

        /// <summary>
        /// Seven messages in four languages each, in the order French, English, German, Italian;
        /// TEXTE_CONCAT numbers them from 0 and Module1.TEXTE_MESS picks the entry.
        /// </summary>
        static byte* MessConcat = Module1.CONVERT_TEXTE(
            "Concaténation\0Concatenation\0Verkettung\0Concatenazione\0" +
            "Première partie de l'enregistrement découpé (nom, nom0, nom00...)\0First part of the split recording (name, name0, name00...)\0" +
            "Erster Teil der geteilten Aufzeichnung (Name, Name0, Name00...)\0Prima parte della registrazione divisa (nome, nome0, nome00...)\0" +
            "Parcourir...\0Browse...\0Durchsuchen...\0Sfoglia...\0" +
            "Concaténer\0Join\0Verketten\0Concatena\0" +
            "Annuler\0Cancel\0Abbrechen\0Annulla\0" +
            "Parties trouvées : \0Parts found: \0Gefundene Teile: \0Parti trovate: \0" +
            "Enregistrement\0Recording\0Aufzeichnung\0Registrazione\0");

        static string TEXTE_CONCAT(byte NumMess)
        {
            return Module1.TEXTE_MESS(MessConcat, NumMess);
        }

        public concatene()
        {
            labelPremier = new Label { Location = new Point(12, 12), AutoSize = true };
            textBoxPremier = new TextBox { Location = new Point(12, 32), Size = new Size(400, 20) };
            buttonParcourir = new Button { Location = new Point(420, 30), Size = new Size(90, 24) };
            labelParties = new Label { Location = new Point(12, 62), AutoSize = true };
            buttonConcat = new Button { Location = new Point(320, 90), Size = new Size(90, 24) };
            buttonAnnuler = new Button { Location = new Point(420, 90), Size = new Size(90, 24), DialogResult = DialogResult.Cancel };
            openFileDialog1 = new OpenFileDialog();
            textBoxPremier.TextChanged += (s, e) => COMPTE_PARTIES();
            buttonParcourir.Click += (s, e) => PARCOURIR();
            // A failed join leaves the dialog open so that another first part can be chosen.
            buttonConcat.Click += (s, e) => { CONCATENER(textBoxPremier.Text); if (ValiditeFic == 1) Close(); };
            Controls.AddRange(new Control[] { labelPremier, textBoxPremier, buttonParcourir, labelParties, buttonConcat, buttonAnnuler });
            AcceptButton = buttonConcat;
            CancelButton = buttonAnnuler;
            ClientSize = new Size(524, 126);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Texts in Module1.Langue; the result of the previous call is cleared.</summary>
        public void init_texte()
        {
            ValiditeFic = 0;
            Text = TEXTE_CONCAT(0);
            labelPremier.Text = TEXTE_CONCAT(1);
            buttonParcourir.Text = TEXTE_CONCAT(2);
            buttonConcat.Text = TEXTE_CONCAT(3);
            buttonAnnuler.Text = TEXTE_CONCAT(4);
            openFileDialog1.Filter = TEXTE_CONCAT(6) + " (*.rec)|*.rec|*.*|*.*";
            COMPTE_PARTIES();
        }

        void PARCOURIR()
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                textBoxPremier.Text = openFileDialog1.FileName;
        }

        /// <summary>Number of consecutive parts from the first: name, name+"0", name+"00"...</summary>
        static int NOMBRE_PARTIES(string Premier)
        {
            // Each part name is the previous one with "0" appended, extension included: with a.rec
            // and a.rec0 present but a.rec00 missing, the count is 2 and a.rec000 is never looked
            // at. Null or empty gives 0.
            int n = 0;
            if (!string.IsNullOrEmpty(Premier))
                for (string Nom = Premier; File.Exists(Nom); Nom += "0")
                    n++;
            return n;
        }

        void COMPTE_PARTIES()
        {
            int n = NOMBRE_PARTIES(textBoxPremier.Text);
            labelParties.Text = TEXTE_CONCAT(5) + n;
            // Join stays disabled until the first part exists.
            buttonConcat.Enabled = n > 0;
        }

        /// <summary>
        /// Copies the parts in order into FichierTemp and reads the result with OuvrirConcat
        /// (every channel, no channel dialog); the reader's handle is closed again.
        /// </summary>
        public void CONCATENER(string Premier)
        {
            // Cleared before the early return, so a call on a missing first part reports failure
            // rather than an earlier success.
            ValiditeFic = 0;
            if (NOMBRE_PARTIES(Premier) == 0)
                return;
            PremierNomFichier = Premier;
            string Dossier = Path.Combine(Path.GetTempPath(), "SEF_MEM");
            Directory.CreateDirectory(Dossier);
            // The joined file takes the first part's file name inside SEF_MEM; File.Create below
            // overwrites any file already there.
            FichierTemp = Path.Combine(Dossier, Path.GetFileName(Premier));
            Cursor = Cursors.WaitCursor;
            // Same name sequence as NOMBRE_PARTIES: bytes are appended part after part, stopping
            // at the first missing name.
            using (FileStream Sortie = File.Create(FichierTemp))
                for (string Nom = Premier; File.Exists(Nom); Nom += "0")
                    using (FileStream Partie = File.OpenRead(Nom))
                        Partie.CopyTo(Sortie);
            Cursor = Cursors.Default;
            if (OuvrirConcat == null)
            {
                OuvrirConcat = new OuvreREC();
                OuvrirConcat.EnteteFichier = (t_EnteteREC_GlobalTotal*)Module1.@new((uint)sizeof(t_EnteteREC_GlobalTotal));
                // The header is zeroed once, when the reader is created.
                Module1.memset(OuvrirConcat.EnteteFichier, 0, (uint)sizeof(t_EnteteREC_GlobalTotal));
            }
            OuvrirConcat.NomFichier = OuvrirConcat.VraiNomFichier = FichierTemp;
            // Any other result from OUVRIR_REC leaves ValiditeFic at 0.
            if (OuvrirConcat.OUVRIR_REC(1) == 0)
                ValiditeFic = 1;
            // Reset runs whether or not the read succeeded.
            OuvrirConcat.Reset();
        }
    }
}
