/*
 * Opens recordings with OuvreREC and turns them into per-column values with grapheft, both sharing
 * one unmanaged header. Ouvrir allocates and zeroes that header before calling OUVRIR_REC, whose
 * return of 0 means success. Calculer hands the same header to grapheft, sets two Setup entries
 * and runs CALCUL_GRAPH_FT_MEM, after which CalculTerminer reads 2 on success and 3 on a bad
 * checksum.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VIEW.Tests
{
    public unsafe class OuvertureTests
    {
        static OuvreREC Ouvrir(string Fichier, out byte Retour)
        {
            OuvreREC o = new OuvreREC();
            o.EnteteFichier = (t_EnteteREC_GlobalTotal*)Module1.@new((uint)sizeof(t_EnteteREC_GlobalTotal));
            Module1.memset(o.EnteteFichier, 0, (uint)sizeof(t_EnteteREC_GlobalTotal));
            o.NomFichier = Fichier;
            Retour = o.OUVRIR_REC(1);
            return o;
        }

        static grapheft Calculer(OuvreREC o)
        {
            grapheft g = new grapheft();
            g.EnteteFichier = o.EnteteFichier;
            Module1.Setup[0] = 0;
            Module1.Setup[1] = 1;
            g.CALCUL_GRAPH_FT_MEM();
            return g;
        }

        static double Valeur(grapheft g, int Colonne, int Voie)
        {
            // Each column takes 1960 bytes, room for 245 doubles at 8 bytes each, one per channel.
            // Column 50, channel 1 is therefore at byte 50 * 1960 + 8.
            return *(double*)((byte*)g.TabFlottant + Colonne * 1960 + Voie * 8);
        }

        [Fact]
        public void A_text_file_is_refused_with_a_message()
        {
            string f = Path.GetTempFileName();
            File.WriteAllText(f, new string('x', 60000));
            Timer t = new Timer { Interval = 200 };
            // Refusing the file shows a message box, so this timer closes it every 200 ms to let
            // OUVRIR_REC return instead of blocking the test.
            t.Tick += (s, e) => { foreach (Form m in Application.OpenForms) if (m.GetType().Name.Contains("MessageBox")) { m.Close(); break; } };
            t.Start();
            byte r;
            OuvreREC o = Ouvrir(f, out r);
            t.Stop();
            Assert.NotEqual(0, r);
            Assert.Equal(0, o.EnteteFichier->F1);
        }

        [Fact]
        public void A_recording_opened_and_computed_gives_scaled_values_per_column_at_their_time()
        {
            byte r;
            OuvreREC o = Ouvrir(Enregistrement.Standard(Path.GetTempFileName()), out r);
            Assert.Equal(0, r);
            Assert.Equal(5000, o.EnteteFichier->NombreEchantillon);
            Assert.Equal(15000, o.EnteteFichier->NbValeursLues);
            Assert.Equal(1, Module1.TST_B_ONOFF(o.VoiesChoisies, 2));
            grapheft g = Calculer(o);
            Assert.Equal(2, g.CalculTerminer);
            // The 5000 samples are reduced to 1000 columns of five samples each, which is why
            // sample 500 falls in column 100.
            Assert.Equal(1000, g.PointeurCyclique);
            g.RECUP_AVEC_FONCTION();
            double Min = 9, Max = -9;
            for (int c = 0; c < 1000; c++)
            {
                Assert.Equal(2.0, Valeur(g, c, 2), 4);
                Min = System.Math.Min(Min, Valeur(g, c, 0));
                Max = System.Math.Max(Max, Valeur(g, c, 0));
            }
            Assert.InRange(Min, 0.0, 0.005);
            Assert.InRange(Max, 1.99, 2.0);
            // square of 5 periods: 1 A during the first 500 samples (columns 0..99), then 0
            Assert.Equal(1.0, Valeur(g, 50, 1), 4);
            Assert.Equal(0.0, Valeur(g, 150, 1), 4);
            Assert.Equal(1.0, Valeur(g, 250, 1), 4);
            // the scale puts the minimum at the bottom of the screen and the maximum at its top
            g.TabCalculMin[1] = 0; g.TabCalculMax[1] = 1; g.DebutScrollY = 10; g.ScrollY = 200;
            // With minimum 0 and maximum 1 on a 200-pixel range that starts at 10, the value 0
            // maps to 10 + 200 = 210 and the value 1 maps to 10.
            Assert.Equal(210, g.POSITION_Y(1, 0f));
            Assert.Equal(10, g.POSITION_Y(1, 1f));
            o.Reset();
            Assert.Equal(0, o.EnteteFichier->F1);
            g.Dispose();
            Assert.True(g.TabCyclique == null && g.TabFlottant == null && g.TabEntGraphe == null);
        }

        [Fact]
        public void A_wrong_checksum_ends_the_computation_with_3()
        {
            string f = Enregistrement.Standard(Path.GetTempFileName());
            byte[] d = File.ReadAllBytes(f);
            // Flips one bit 100 bytes past the header so the stored checksum no longer matches the
            // data.
            d[sizeof(t_EnteteREC_GlobalTotal) + 100] ^= 1;
            File.WriteAllBytes(f, d);
            byte r;
            grapheft g = Calculer(Ouvrir(f, out r));
            Assert.Equal(3, g.CalculTerminer);
        }
    }
}
