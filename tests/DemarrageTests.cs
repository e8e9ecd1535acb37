/*
 * Checks Form1's start-up and its language switch. The window's position, size and first recent
 * file come from stored keys. The first case saves the keys' old values, writes its own, and puts
 * the old ones back in finally, so the stored settings end up as they were found. A key that was
 * missing is written back as an empty string.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VIEW.Tests
{
    public class DemarrageTests
    {
        static readonly string[] Cles = { "PosGraX", "PosGraY", "LargeurGra", "HauteurGra", "V1" };

        [Fact]
        public void The_window_starts_where_the_last_run_left_it_with_its_recent_files()
        {
            string[] Avant = new string[Cles.Length];
            for (int i = 0; i < Cles.Length; i++) Avant[i] = Module1.LIRE_CLE(Cles[i]) ?? "";
            string[] Valeurs = { "100", "50", "640", "480", "/tmp/x.rec" };
            try
            {
                for (int i = 0; i < Cles.Length; i++) Module1.SAUVE_CLE(Cles[i], Valeurs[i]);
                Form1 f = new Form1();   // as Program does
                Assert.Equal(new System.Drawing.Point(100, 50), f.Location);
                Assert.Equal(new System.Drawing.Size(640, 480), f.Size);
                Assert.Equal("/tmp/x.rec", f.Fichier1);
                Assert.Equal("VIEW", f.Text);
            }
            finally
            {
                for (int i = 0; i < Cles.Length; i++) Module1.SAUVE_CLE(Cles[i], Avant[i]);
            }
        }

        [Fact]
        public void The_language_switch_gives_the_menus_their_texts()
        {
            Form1 f = new Form1();
            ToolStripMenuItem Fichier = (ToolStripMenuItem)typeof(Form1).GetField("fichierToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            try
            {
                // Language 2 gives the German menu text and 1 the English one. Language 0 is set
                // back in finally, so the form ends in French even if an assert fails.
                f.CHANGE_LANGUE(2);
                Assert.Equal("Datei", Fichier.Text);
                f.CHANGE_LANGUE(1);
                Assert.Equal("File", Fichier.Text);
            }
            finally { f.CHANGE_LANGUE(0); }
            Assert.Equal("Fichier", Fichier.Text);
        }
    }
}
