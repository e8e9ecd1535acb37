using System.IO;
using System.Threading;
using Xunit;

namespace VIEW.Tests
{
    public unsafe class FormMainTests
    {
        // Form_main (another version's main window) opens a made recording through the shared jobs,
        // computes it in the background and draws it when TIMER1 sees the computation done.
        [Fact]
        public void Form_main_opens_computes_and_draws_a_recording()
        {
            string[] Recents = { Module1.LIRE_CLE("V1"), Module1.LIRE_CLE("V2"), Module1.LIRE_CLE("V3"), Module1.LIRE_CLE("V4") };
            Form_main f = new Form_main();
            f.Show();
            string Rec = Enregistrement.Standard(Path.GetTempFileName());
            f.APPEL_FICHIER(Rec, Rec, 1);
            Assert.Equal(1, f.FichierOuvert);
            Assert.Equal("VIEW - " + Rec, f.Text);
            grapheft g = f.grapheFT;
            for (int i = 0; i < 1000 && (f.DemandeCalcul != 0 || g.CalculTerminer != 2); i++)
                Thread.Sleep(10);
            f.TIMER1();
            Assert.Equal(1000, g.PointeurCyclique);
            Assert.Equal(2.0, *(double*)((byte*)g.TabFlottant + 500 * 1960 + 2 * 8), 4);
            Assert.Equal(g.NewBitmap.Size, f.BitmapCurseur.Size);
            f.OuvrirRecord.Reset();
            f.Close();
            for (int i = 0; i < 4; i++)
                Module1.SAUVE_CLE("V" + (i + 1), Recents[i]);
        }
    }
}
