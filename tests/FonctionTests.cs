using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace VIEW.Tests
{
    /// <summary>
    /// Checks channel functions. RECUP_VALEUR is tested for a channel's own function type.
    /// RECUP_DOUBLE is tested for function channels built from two inputs and for script channels.
    /// The cases also drive the FonctionNew dialog that adds and edits functions, and the
    /// Form_Calcul measurements. Graphe makes a zeroed header where raw word equals value, so
    /// expected results follow from the coefficients alone. Ouvrir opens a made recording and hands
    /// its scripts to the graph.
    /// </summary>
    public unsafe class FonctionTests
    {
        // Header of n channels, value = raw word (Zero 0, Pente 1), coefficients A 2, B 3, C 0.5, D 4.
        static grapheft Graphe(byte n)
        {
            grapheft g = new grapheft();
            g.EnteteFichier = (t_EnteteREC_GlobalTotal*)Marshal.AllocHGlobal(sizeof(t_EnteteREC_GlobalTotal));
            Module1.memset(g.EnteteFichier, 0, (uint)sizeof(t_EnteteREC_GlobalTotal));
            g.EnteteFichier->NombreVoie = g.EnteteFichier->NombreVoieTotal = n;
            // The first four channels always get these coefficients, whatever n is.
            for (int i = 0; i < 4; i++)
            {
                ref tTypeVoie T = ref g.EnteteFichier->TypeVoie[i];
                T.Pente = 1;
                T.Coord_EchOrdonnee = 2; T.Coord_Unite = 3; T.Coord_VariationUnitaire = 0.5f; T.Coord_Palier = 4;
            }
            return g;
        }

        [Theory]
        [InlineData(0, 5, 0, 0, 0, 5.0)]
        [InlineData(1, 5, 0, 0, 0, 13.0)]
        [InlineData(3, 65531, 0, 0, 0, 13.0)]
        [InlineData(4, 5, 0, 0, 0, 53.0)]
        [InlineData(4, 5, 0, 2, 0, 65.5)]
        [InlineData(5, 5, 0, 0, 0, 6.218875824868201)]
        [InlineData(5, 0, 0, 0, 0, -38.44653167389282)]
        [InlineData(6, 5, 0, 0, 0, 7.69041575982343)]
        [InlineData(6, 5, 1, 0, 0, 12.055385138137417)]
        [InlineData(7, 5, 0, 0, 0, 27.364987921406946)]
        [InlineData(8, 5, 0, 0, 0, 3.4)]
        [InlineData(8, 0, 0, 0, 0, 2000000000003.0)]
        public void RECUP_VALEUR_applies_the_channel_function(byte Type, int Brut, byte Octet92, byte Octet93, short Ecarts, double Attendu)
        {
            grapheft g = Graphe(1);
            g.EnteteFichier->TypeVoie[0].TypeFonction = Type;
            g.EnteteFichier->NFonction[0].Signe = 1;
            g.EnteteFichier->DecalageUnite = Octet92;
            g.EnteteFichier->DegreCarre = Octet93;
            g.EnteteFichier->Ecarts = Ecarts;
            // As one row: type 1 with raw 5 gives 13, which is A × 5 + B = 2 × 5 + 3.
            Assert.Equal(Attendu, g.RECUP_VALEUR((ushort)Brut, 0), 6);
        }

        // Channels 3 and 2; channel 2 = function of type Type: 2 x 3 (op) B x 2 + 0.5 for MathMultiVoie.
        [Theory]
        [InlineData(8, 0, 0, 3f, 12.5)]
        [InlineData(8, 1, 0, 3f, 0.5)]
        [InlineData(8, 2, 0, 3f, 36.5)]
        [InlineData(8, 3, 0, 3f, 1.5)]
        [InlineData(8, 3, 0, 0f, 6.5)]
        [InlineData(0, 1, 0, 3f, 5.0)]
        [InlineData(0, 0, 1, 3f, 10.0)]
        public void RECUP_DOUBLE_computes_a_function_channel(byte Type, byte Op, byte Octet92, float B, double Attendu)
        {
            grapheft g = Graphe(2);
            g.EnteteFichier->NombreVoieTotal = 3;
            g.EnteteFichier->DecalageUnite = Octet92;
            ref tTypeVoie F = ref g.EnteteFichier->TypeVoie[2];
            F.TypeFonction = Type; F.Operateur = Op; F.Entree1 = 0; F.Entree2 = 1; F.Coord_Unite = B;
            ushort* Brut = stackalloc ushort[3] { 3, 2, 0 };
            double* Valeurs = stackalloc double[3];
            // ValiditeAngelScript is a shared static, so it is set to Arreter before the call.
            Module1.ValiditeAngelScript = (int)tModeCour.Arreter;
            g.RECUP_DOUBLE(Brut, Valeurs);
            // With operator 0, the row gives 2 × 3 + 3 × 2 + 0.5 = 12.5.
            Assert.Equal(Attendu, Valeurs[2], 6);
        }

        internal static Form1 Ouvrir(string Fichier)
        {
            Form1 f = new Form1();
            f.OuvrirRecord.NomFichier = Fichier;
            Assert.Equal(0, f.OuvrirRecord.OUVRIR_REC(1));
            // The graph computes script channels from its own Scripts field, so the recording's
            // scripts are handed over.
            f.grapheFT.Scripts = f.OuvrirRecord.Scripts;
            return f;
        }

        static void Boite(FonctionNew d, string Nom, string Texte) { d.Controls["groupBox1"].Controls[Nom].Text = Texte; }

        [Fact]
        public void A_function_added_then_changed_gives_its_values()
        {
            Form1 f = Ouvrir(Enregistrement.Standard(Path.GetTempFileName()));
            FonctionNew d = new FonctionNew { maForm1 = f };
            Module1.NumeroFonction = Module1.NumeroNewFonction;
            d.Init();
            d.comboBoxVoie2.SelectedIndex = 1;
            Boite(d, "textBoxCoefB", "2");
            Boite(d, "textBoxCoefA", "abc");
            // "abc" is not a number, so MODIF_COEF puts coefficient A back to 1.
            d.MODIF_COEF(0x41);
            Assert.Equal("1", d.Controls["groupBox1"].Controls["textBoxCoefA"].Text);
            d.comboBoxOperateur.Text = "%";
            d.CREER_FONCTION();
            // The "%" operator is refused (FaireFonction 0), while "+" is accepted.
            Assert.Equal(0, d.FaireFonction);
            d.comboBoxOperateur.Text = "+";
            d.CREER_FONCTION();
            Assert.Equal(1, d.FaireFonction);
            f.grapheFT.AJOUT_FONCTION();
            Assert.Equal(4, f.EnteteFichier->NombreVoieTotal);
            // AJOUT_FONCTION adds channel 4 and switches it on in OnOff240Fichier.
            Assert.Equal(1, Module1.TST_B_ONOFF(f.grapheFT.SavConf->OnOff240Fichier, 3));
            ushort* Brut = stackalloc ushort[4] { 33768, 34768, 32768, 0 };
            double* Valeurs = stackalloc double[4];
            f.grapheFT.RECUP_DOUBLE(Brut, Valeurs);
            // Raw 33768 and 34768 read 1 V and 2 V, so A × CH1 + B × CH2 = 1 + 2 × 2 = 5.
            Assert.Equal(5.0, Valeurs[3], 6);

            FonctionNew m = new FonctionNew { maForm1 = f };
            // NumeroFonction 0 picks the function just made. Modif loads its settings, so its
            // second input and its name F1 come back.
            Module1.NumeroFonction = 0;
            m.Init();
            m.Modif();
            Assert.Equal(1, m.comboBoxVoie2.SelectedIndex);
            Assert.Equal("F1", m.textBoxNom.Text);
            Boite(m, "textBoxCoefB", "3");
            m.CREER_FONCTION();
            Assert.Equal(3f, f.grapheFT.SavConf->Fonction[0].Coord_Unite);
            f.grapheFT.RECUP_DOUBLE(Brut, Valeurs);
            // With B = 3, the function gives 1 + 3 × 2 = 7.
            Assert.Equal(7.0, Valeurs[3], 6);
        }

        [Fact]
        public void Measurements_of_a_square_wave_and_a_signed_sine()
        {
            Form1 f = new Form1();
            grapheft g = f.grapheFT;
            g.EnteteFichier->NombreVoie = g.EnteteFichier->NombreVoieTotal = 2;
            g.EnteteFichier->TypeVoie[0].Zero = 32768;
            g.EnteteFichier->TypeVoie[0].Pente = g.EnteteFichier->TypeVoie[1].Pente = 0.001f;
            g.EnteteFichier->NFonction[1].Signe = 1;
            Module1.CONVERT_STRING_CHAR("V", g.EnteteFichier->NFonction[0].Unite);
            Module1.CONVERT_STRING_CHAR("bar", g.EnteteFichier->NFonction[1].Unite);
            for (int i = 0; i < 1000; i++)
            {
                g.TabCyclique[i].Valeur[0] = (ushort)((i % 200 < 60) ? 33768 : 32768);
                // Channel 1 is marked signed, and its raw word holds a sine of amplitude 3000 cast
                // through short, so it reads ±3 bar.
                g.TabCyclique[i].Valeur[1] = (ushort)(short)System.Math.Round(3000 * System.Math.Sin(4 * System.Math.PI * i / 1000));
            }
            g.RECUP_AVEC_FONCTION();
            // The 1000 samples and 1.0 s set the time base that Form_Calcul measures on.
            g.PointeurCyclique = 1000;
            g.TempsTotal = 1.0;
            Form_Calcul c = new Form_Calcul { maForm1 = f };
            c.Init();
            // The square repeats every 200 samples of 1000 over 1 s, which gives 200 ms and 5 Hz.
            Assert.Equal(new[] { "5.00 Hz", "200 ms", "0.00 s", "0.00 s" }, new[] { c.Resultats[0], c.Resultats[1], c.Resultats[2], c.Resultats[3] });
            Assert.Equal(new[] { "60.0 ms", "140 ms", "30.0 %", "70.0 %" }, new[] { c.Resultats[6], c.Resultats[7], c.Resultats[8], c.Resultats[9] });
            // High 60 of every 200 samples gives 60 ms and 30 %. The mean is 0.3 V, and the RMS is
            // √0.3 ≈ 0.548 V.
            Assert.Equal(new[] { "300 mV", "548 mV", "0.00 V", "1.00 V" }, new[] { c.Resultats[10], c.Resultats[11], c.Resultats[12], c.Resultats[13] });
            f.CursSouris1 = 0.5;
            f.CursSouris2 = 0.1;
            c.checkBoxCurseurs.Checked = true;
            c.CALCUL_MESURES();
            Assert.Equal(new[] { "5.00 Hz", "30.0 %" }, new[] { c.Resultats[0], c.Resultats[8] });
            // the sine, signed: between the cursors (100 to 200 ms) then over the window; the span's minimum is its own
            c.comboBoxVoie.SelectedIndex = 1;
            f.CursSouris1 = 0.2;
            c.CALCUL_MESURES();
            Assert.Equal(new[] { "1.82 bar", "3.00 bar" }, new[] { c.Resultats[12], c.Resultats[13] });
            c.checkBoxCurseurs.Checked = false;
            c.CALCUL_MESURES();
            // Two sine periods per second give 2 Hz and 500 ms, with an RMS of 3 / √2 ≈ 2.12 bar
            // and peaks of ±3 bar.
            Assert.Equal(new[] { "2.00 Hz", "500 ms", "2.12 bar", "-3.00 bar", "3.00 bar" }, new[] { c.Resultats[0], c.Resultats[1], c.Resultats[11], c.Resultats[12], c.Resultats[13] });
            // Two whole periods average near zero, so the mean, read back through channel 1, falls
            // within 0.01.
            Assert.InRange(g.RECUP_VALEUR((ushort)((int)System.Math.Round(g.Math_Moy_Cycle) - 0x8000), 1), -0.01, 0.01);
        }

        [Fact]
        public void Scripts_of_a_recording_compute_their_channels_and_flag_errors()
        {
            Form1 f = Ouvrir(Enregistrement.AvecScripts(Path.GetTempFileName(), 2,
                "S = CH1 + 2 * CH2 - 1\r\n\r\nC4 = -(CH1 > 0.5) * exp(C1 / 2) + 3 / CH2;\nC4 = CH1 +\n"));
            try
            {
                Assert.Equal((int)tModeCour.EnMarche, Module1.ValiditeAngelScript);
                Assert.Equal(3, f.grapheFT.Scripts->NombreScripts);
                // The third script, "C4 = CH1 +", is incomplete, so only it is flagged with Erreur
                // 1.
                Assert.Equal(new byte[] { 0, 0, 1 }, new[] { f.grapheFT.Scripts->Erreur[0], f.grapheFT.Scripts->Erreur[1], f.grapheFT.Scripts->Erreur[2] });
                ushort* Brut = stackalloc ushort[6] { 33768, 34768, 32768, 0, 0, 0 };
                double* Valeurs = stackalloc double[245]; // a row of TabFlottant
                f.grapheFT.RECUP_DOUBLE(Brut, Valeurs);
                // S = CH1 + 2 × CH2 − 1 = 1 + 4 − 1 = 4. The second script's value includes 3 /
                // CH2 = 1.5.
                Assert.Equal(4.0, Valeurs[3], 6);
                Assert.Equal(-System.Math.E + 1.5, Valeurs[4], 6);
                // a function added beside the scripts leaves their channels as they computed them
                ref tTypeVoie F = ref f.EnteteFichier->TypeVoie[5];
                F.TypeFonction = 8; F.Entree1 = 0; F.Entree2 = 1; F.Coord_EchOrdonnee = F.Coord_Unite = 1;
                // The new function is on channel 5, with inputs CH1 and CH2 and A = B = 1, so it
                // reads 1 + 2 = 3. Channel 3's script value stays at 4.
                f.grapheFT.AJOUT_FONCTION();
                f.grapheFT.RECUP_DOUBLE(Brut, Valeurs);
                Assert.Equal(4.0, Valeurs[3], 5);
                Assert.Equal(3.0, Valeurs[5], 5);
                Brut[0] = 33068; // CH1 0.3 V: CH1 > 0.5 is 0
                f.grapheFT.RECUP_DOUBLE(Brut, Valeurs);
                // CH1 > 0.5 is now 0, so only 3 / CH2 = 1.5 remains.
                Assert.Equal(1.5, Valeurs[4], 5);
            }
            finally { Module1.ValiditeAngelScript = (int)tModeCour.Arreter; }
        }
    }
}
