/*
 * Checks the cursor readout, the list of channels it shows, and Form1's zoom and scroll controls.
 * Graphe opens a made recording of 1000 samples over 2 s through OuvreREC and computes it with the
 * Module1.Setup window covering the whole recording. Fenetre gives a Form1 whose header claims
 * 5000 samples. The zoom cases read and write the shared Module1.Setup pair (start, length) as
 * fractions of the recording, and some put it back at the end.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace VIEW.Tests
{
    public unsafe class CurseurTests
    {
        /// <summary>A made recording of 1000 samples over 2 s (CH1 ramp 1 mV per sample, CH2 square, CH3 2 bar), computed.</summary>
        static grapheft Graphe()
        {
            OuvreREC o = new OuvreREC { NomFichier = Enregistrement.Standard(Path.Combine(Path.GetTempPath(), "curseur_test.rec"), 1000, 2.0) };
            o.EnteteFichier = (t_EnteteREC_GlobalTotal*)Marshal.AllocHGlobal(sizeof(t_EnteteREC_GlobalTotal));
            Assert.Equal(0, o.OUVRIR_REC(1));
            grapheft g = new grapheft { EnteteFichier = o.EnteteFichier, ScrollX = 500, ScrollY = 300 };
            // Setup[0] = 0 and Setup[1] = 1 set the window to the whole recording before it is
            // computed.
            Module1.Setup[0] = 0; Module1.Setup[1] = 1;
            g.CALCUL_GRAPH_FT_MEM();
            g.RECUP_AVEC_FONCTION();
            o.Reset();
            return g;
        }

        [Fact]
        public void Cursor_text_gives_time_and_values_at_the_cursors()
        {
            grapheft g = Graphe();
            // Cursors at 0.25 and 0.75 of 2 s give 500 ms, 1.50 s and a ΔT of 1.00 s. The ramp
            // reads 250 and 750 mV there. The square has a period of 200 samples and is high for
            // the first 100, so it reads 1 A at sample 250 and 0 A at sample 750.
            g.AFF_CURSEUR(Graphics.FromImage(new Bitmap(600, 400)), 0.25, 0.75, 0);
            Assert.Equal(new[] { "", "T1 = 500 ms", "T2 = 1.50 s", "\u0394T = 1.00 s" }, g.TexteCurseur[0]);
            Assert.Equal(new[] { "CH1", "250 mV", "750 mV", "\u0394 = 500 mV" }, g.TexteCurseur[1]);
            Assert.Equal(new[] { "CH2", "1.00 A", "0.00 A", "\u0394 = -1.00 A" }, g.TexteCurseur[2]);
            Assert.Equal(new[] { "CH3", "2.00 bar", "2.00 bar", "\u0394 = 0.00 bar" }, g.TexteCurseur[3]);
            byte* m = stackalloc byte[100];
            // CALCUL_DELTA writes a null-terminated string into the buffer, which is read back
            // through sbyte*.
            g.CALCUL_DELTA(0, m);
            Assert.Equal("999 mV", new string((sbyte*)m));
        }

        [Fact]
        public void Cursor_lists_the_shown_channels_from_the_scroll_position()
        {
            grapheft g = Graphe();
            Module1.ENLEVE_ONOFF(&g.SavConf->OnOff240, 0);
            g.SavConf->VoieCurseurNombre = 1;
            Module1.VoieCurseurDebut = 5;
            // Channel 0 is off and one channel per view is asked for, so a start of 5 is brought
            // back to 1. Only the time row and CH3 are listed, out of 2 shown channels.
            g.AFF_CURSEUR(Graphics.FromImage(new Bitmap(600, 400)), 0.25, 0.75, 0);
            Assert.Equal(2, g.TexteCurseur.Length);
            Assert.Equal("CH3", g.TexteCurseur[1][0]);
            Assert.Equal(1, Module1.VoieCurseurDebut);
            Assert.Equal(2, Module1.NombreVoieCurseurTotal);
            Assert.Equal(1, Module1.NombreVoieCurseurVisu);
        }

        // A main window whose header says 5000 samples, enough to zoom
        static Form1 Fenetre()
        {
            Form1 f = new Form1();
            f.EnteteFichier->NombreEchantillon = 5000;
            return f;
        }

        [Fact]
        public void Zoom_between_cursors_takes_them_in_either_order()
        {
            Form1 f = Fenetre();
            double* s = Module1.Setup;
            s[0] = 0.2; s[1] = 0.5;
            f.CursSouris1 = 0.6; f.CursSouris2 = 0.3;
            // In a window of 0.2 + 0.5, cursors at 0.6 and 0.3 give a start of 0.2 + 0.3 × 0.5 =
            // 0.35 and a length of (0.6 − 0.3) × 0.5 = 0.15.
            f.ZOOM_ENTRE_CURSEUR();
            Assert.Equal(0.35, s[0], 9);
            Assert.Equal(0.15, s[1], 9);
            f.CursSouris1 = f.CursSouris2;
            // Equal cursors leave the window as it was.
            f.ZOOM_ENTRE_CURSEUR();
            Assert.Equal(0.15, s[1], 9);
            s[0] = 0; s[1] = 1;
        }

        [Fact]
        public void Zoom_buttons_and_the_scroll_bar_change_the_window_shown()
        {
            Form1 f = Fenetre();
            double* s = Module1.Setup;
            s[0] = 0; s[1] = 1;
            // From the whole recording, ZOOM_PLUS gives a start of 0.25 and a length of 0.5.
            f.ZOOM_PLUS();
            Assert.Equal(new[] { 0.25, 0.5 }, new[] { s[0], s[1] });
            HScrollBar b = (HScrollBar)typeof(Form1).GetField("hScrollBarFT", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            typeof(Form1).GetMethod("hScrollBarFT_Scroll", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { b, new ScrollEventArgs(ScrollEventType.ThumbPosition, b.Maximum / 10) });
            Assert.Equal(new[] { 0.1, 0.5 }, new[] { s[0], s[1] });
            f.ZOOM_MOINS();
            // From 0.1 and 0.5, ZOOM_MOINS gives back the whole recording here.
            Assert.Equal(new[] { 0.0, 1.0 }, new[] { s[0], s[1] });
            f.ZOOM_PLUS();
            f.ZOOM_PLEINE_PAGE();
            Assert.Equal(new[] { 0.0, 1.0 }, new[] { s[0], s[1] });
        }
    }
}
