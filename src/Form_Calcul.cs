/*
 * Measurement window built in code and tied either to Form1 or to Form_main. GRAPHE and CURSEUR
 * use maForm1 when it is set, and maForm_main otherwise. Init adds the controls and starts a 500
 * ms timer. On each tick the timer refreshes the channel list and recomputes whenever the state
 * string from ETAT has changed. Closing the window stops the timer and clears the owner's
 * FormCalcul fields. CALCUL_MESURES prepares the cycle length, time step and range in grapheft,
 * runs the measurement routines in a fixed order, and writes one line per result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    /// <summary>
    /// Measurements of a recorded channel over the window or between the cursors (MinMax tool
    /// button): what grapheft's CAL_CLASSE, MATH_FREQ (PASSAGE_CENTRE), T_MONTEE, OVERSHOOT, CYCLE_MOY
    /// and CYCLE_RMS compute on the columns of the graph, with units through CALCUL_MESSAGE. It is
    /// computed again when the channel, the cursors or the graph change.
    /// </summary>
    public unsafe partial class Form_Calcul : Form
    {
        /// <summary>
        /// One of these two fields must be set before Init. If both are set, maForm1 is used.
        /// </summary>
        public Form1 maForm1;
        public Form_main maForm_main = null;
        /// <summary>
        /// Fourteen lines in the same order as the names in labelNoms, which are messages 2 to 15.
        /// </summary>
        public string[] Resultats = new string[14];
        public ComboBox comboBoxVoie = new ComboBox { Location = new Point(12, 12), Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
        public CheckBox checkBoxCurseurs = new CheckBox { Location = new Point(12, 40), AutoSize = true };
        Label labelNoms = new Label { Location = new Point(12, 70), AutoSize = true };
        Label labelValeurs = new Label { Location = new Point(170, 70), AutoSize = true };
        Timer timer1 = new Timer { Interval = 500 };
        /// <summary>
        /// The state string used for the last computation, compared with ETAT on each tick.
        /// </summary>
        string Etat;

        static byte* MessCalcul = Module1.CONVERT_TEXTE(
            "Mesures\0Measurements\0Messungen\0Misure\0Entre les curseurs\0Between the cursors\0Zwischen den Cursorn\0Tra i cursori\0" +
            "Fréquence\0Frequency\0Frequenz\0Frequenza\0Période\0Period\0Periode\0Periodo\0" +
            "Temps de montée\0Rise time\0Anstiegszeit\0Tempo di salita\0Temps de descente\0Fall time\0Abfallzeit\0Tempo di discesa\0" +
            "Dépassement +\0Overshoot +\0Überschwingen +\0Sovraelongazione +\0Dépassement -\0Overshoot -\0Überschwingen -\0Sovraelongazione -\0" +
            "Largeur +\0Width +\0Breite +\0Larghezza +\0Largeur -\0Width -\0Breite -\0Larghezza -\0" +
            "Rapport cyclique +\0Duty cycle +\0Tastverhältnis +\0Ciclo di lavoro +\0Rapport cyclique -\0Duty cycle -\0Tastverhältnis -\0Ciclo di lavoro -\0" +
            "Moyenne du cycle\0Cycle mean\0Zyklusmittelwert\0Media del ciclo\0Efficace du cycle\0Cycle RMS\0Zyklus-Effektivwert\0Valore efficace del ciclo\0" +
            "Min\0Min\0Min\0Min\0Max\0Max\0Max\0Max\0");

        static string TEXTE(byte NumMess)
        {
            return Module1.TEXTE_MESS(MessCalcul, NumMess);
        }

        /// <summary>Texts, the channel list, and the first computation.</summary>
        public void Init()
        {
            Text = TEXTE(0);
            checkBoxCurseurs.Text = TEXTE(1);
            string Noms = "";
            // Messages 2 to 15 give one name per line, so each name lines up with its value in
            // labelValeurs.
            for (byte i = 0; i < 14; i++)
                Noms += TEXTE((byte)(i + 2)) + "\n";
            labelNoms.Text = Noms;
            LISTE_VOIES();
            Controls.AddRange(new Control[] { comboBoxVoie, checkBoxCurseurs, labelNoms, labelValeurs });
            ClientSize = new Size(340, 290);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            // Changes are found by polling. LISTE_VOIES runs first, so a new list and its
            // selection reset lead to a recomputation in the same tick.
            timer1.Tick += (s, e) => { LISTE_VOIES(); if (ETAT() != Etat) CALCUL_MESURES(); };
            timer1.Start();
            // Clears the owner's reference and its open flag, so the next MinMax click opens a new
            // window.
            FormClosed += (s, e) => { timer1.Stop(); if (maForm1 != null) { maForm1.FormCalculOuvert = 0; maForm1.FormCalcul = null; } else { maForm_main.FormCalculOuvert = 0; maForm_main.FormCalcul = null; } };
            CALCUL_MESURES();
        }

        /// <summary>The recorded channels of the header, listed again when another recording is open.</summary>
        void LISTE_VOIES()
        {
            // Only the first NombreVoie entries are listed, not NombreVoieTotal.
            t_EnteteREC_GlobalTotal* E = GRAPHE().EnteteFichier;
            string[] Noms = new string[E->NombreVoie];
            for (byte i = 0; i < E->NombreVoie; i++)
                Noms[i] = new string((sbyte*)E->NFonction[i].Nom);
            string[] Liste = new string[comboBoxVoie.Items.Count];
            comboBoxVoie.Items.CopyTo(Liste, 0);
            // An identical list returns early, so the user's selection is kept.
            if (Noms.Length == Liste.Length && string.Join("\n", Noms) == string.Join("\n", Liste))
                return;
            comboBoxVoie.Items.Clear();
            comboBoxVoie.Items.AddRange(Noms);
            // An empty list leaves SelectedIndex at -1, and CALCUL_MESURES then shows nothing.
            if (Noms.Length > 0)
                comboBoxVoie.SelectedIndex = 0;
        }

        // The graph and cursors of the main window that opened this one (Form1, else Form_main)
        grapheft GRAPHE() { return (maForm1 != null) ? maForm1.grapheFT : maForm_main.grapheFT; }

        /// <summary>
        /// n equal to 1 gives the first cursor, and any other value gives the second.
        /// </summary>
        double CURSEUR(byte n) { return (maForm1 != null) ? (n == 1 ? maForm1.CursSouris1 : maForm1.CursSouris2) : (n == 1 ? maForm_main.CursSouris1 : maForm_main.CursSouris2); }

        /// <summary>
        /// The string joins the channel, the checkbox, the cycle length, both cursors, Setup[0] and
        /// Setup[1], separated by spaces. A change in any one of them makes it differ from Etat.
        /// </summary>
        string ETAT()
        {
            grapheft G = GRAPHE();
            return comboBoxVoie.SelectedIndex + " " + checkBoxCurseurs.Checked + " " + G.PointeurCyclique + " " + CURSEUR(1) + " "
                + CURSEUR(2) + " " + Module1.Setup[0] + " " + Module1.Setup[1];
        }

        /// <summary>Fills Resultats (one line per measurement; "---" when not found) and shows them.</summary>
        public void CALCUL_MESURES()
        {
            grapheft G = GRAPHE();
            Etat = ETAT();
            labelValeurs.Text = "";
            // Etat is already saved at this point. A missing graph or channel therefore clears the
            // values, and they are not retried until the state changes.
            if (G.PointeurCyclique == 0 || comboBoxVoie.SelectedIndex < 0)
                return;
            byte Voie = (byte)comboBoxVoie.SelectedIndex;
            // Signe 1 gives VoieSansSigne 0 (signed). Any other value gives 1.
            Module1.VoieSansSigne = (byte)((G.EnteteFichier->NFonction[Voie].Signe == 1) ? 0 : 1);
            G.VraiLongueurCyc = (short)G.PointeurCyclique;
            // For example, TempsTotal 2 with 1000 points gives 2 × 1000000 / 1000 = 2000.
            G.BDT_Curseur = G.TempsTotal * 1000000.0 / G.PointeurCyclique;
            G.DECALAGE_TABCYCL(Voie);
            Array.Clear(G.Abscisse_Centre_M, 0, 1024); // crossings of a previous computation are not this one's
            Array.Clear(G.Abscisse_Centre_D, 0, 1024);
            if (checkBoxCurseurs.Checked)
            {
                // Min and Max make the order of the cursors irrelevant. For example, cursors at
                // 0.6 and 0.3 over 1000 points give the range 300 to 600. When the box is
                // unchecked, Abscisse_Dep and Abscisse_Fin are left as they are.
                G.Abscisse_Dep = (int)(Math.Min(CURSEUR(1), CURSEUR(2)) * G.PointeurCyclique);
                G.Abscisse_Fin = (int)(Math.Max(CURSEUR(1), CURSEUR(2)) * G.PointeurCyclique);
            }
            // For a signed channel, raw values such as Math_Min 0x8010 are passed on as 0x0010.
            int Decalage = (Module1.VoieSansSigne == 0) ? 0x8000 : 0; // CAL_VALCYC's offset of a signed word
            G.CAL_CLASSE();
            G.MATH_FREQ();
            // A preset of -1 displays as "---" unless T_MONTEE(1) writes a value.
            G.Math_T_Desc = -1;
            G.T_MONTEE(0);
            // Read between the two calls, so the value shown comes from T_MONTEE(0).
            float T_Mont = G.Math_T_Mont;
            G.T_MONTEE(1);
            G.OVERSHOOT(1);
            // Likewise, the value shown comes from OVERSHOOT(1), read before OVERSHOOT(0) runs.
            float P_Oversh = G.P_Oversh;
            G.OVERSHOOT(0);
            G.CYCLE_MOY();
            G.CYCLE_RMS(Voie);
            // The order must match Unites and labelNoms. The cycle mean is rounded to a whole raw
            // value before the offset is removed and it is cast to ushort.
            float[] Valeurs = { G.Math_Freq, G.Math_Periode, T_Mont, G.Math_T_Desc, P_Oversh, G.N_Oversh, G.P_Width, G.N_Width,
                G.P_Dutty_Cycle, G.N_Dutty_Cycle, (float)G.RECUP_VALEUR((ushort)((int)Math.Round(G.Math_Moy_Cycle) - Decalage), Voie), G.Math_Rms,
                (float)G.RECUP_VALEUR((ushort)(G.Math_Min - Decalage), Voie), (float)G.RECUP_VALEUR((ushort)(G.Math_Max - Decalage), Voie) };
            string Unite = new string((sbyte*)G.EnteteFichier->NFonction[Voie].Unite);
            string[] Unites = { "Hz", "s", "s", "s", "%", "%", "s", "s", "%", "%", Unite, Unite, Unite, Unite };
            // One 64-byte buffer is reused for each line. CALCUL_MESSAGE fills it and it is read
            // back as a zero-terminated string.
            byte* Message = stackalloc byte[64];
            for (int i = 0; i < 14; i++)
            {
                // Only the first ten measurements treat a negative value as not found. The last
                // four, mean, RMS, min and max, are shown even when negative.
                if (i < 10 && Valeurs[i] < 0)
                    Resultats[i] = "---";
                else if (Unites[i] == "%")
                    Resultats[i] = Valeurs[i].ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + " %";
                else
                {
                    // AffSansUnite is 0 during the call and 1 after it. The unit comes from Unites
                    // and is appended after the returned text.
                    Module1.AffSansUnite = 0;
                    Module1.CALCUL_MESSAGE(Message, Valeurs[i], Voie, 0);
                    Module1.AffSansUnite = 1;
                    Resultats[i] = new string((sbyte*)Message) + Unites[i];
                }
            }
            labelValeurs.Text = string.Join("\n", Resultats);
        }
    }
}
