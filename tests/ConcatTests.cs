/*
 * Checks that a recording split into numbered parts (name, name+"0", name+"00") is joined back
 * into one file. The join runs through the concatene dialog and through the Concatener methods of
 * Form1 and Form_main. A last case covers the comparison values computed by
 * grapheft.CALCUL_COMPAR. Decoupe writes a standard recording and cuts it, so each join can be
 * checked byte for byte against the bytes it returns. Dossier gives every test a new temporary
 * folder, so the parts written by one test are never seen by another.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace VIEW.Tests
{
    public unsafe class ConcatTests
    {
        // A made recording cut in three parts named x.rec, x.rec0, x.rec00; returns its bytes.
        static byte[] Decoupe(string Premier)
        {
            byte[] Tout = File.ReadAllBytes(Enregistrement.Standard(Premier));
            // The first part gets bytes 0 to 59999, the second gets the 70001 − 60000 = 10001
            // bytes from 60000, and the third gets the rest.
            int a = 60000, b = 70001;
            File.WriteAllBytes(Premier, Tout.Take(a).ToArray());
            File.WriteAllBytes(Premier + "0", Tout.Skip(a).Take(b - a).ToArray());
            File.WriteAllBytes(Premier + "00", Tout.Skip(b).ToArray());
            return Tout;
        }

        static string Dossier()
        {
            // A GUID in "N" format is 32 hex digits with no dashes, so each call creates a
            // distinct folder.
            string d = Path.Combine(Path.GetTempPath(), "concat_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        [Fact]
        public void Dialog_joins_three_parts_into_a_readable_recording_and_keeps_them()
        {
            string Premier = Path.Combine(Dossier(), "x.rec");
            byte[] Tout = Decoupe(Premier);
            concatene c = new concatene();
            c.init_texte();
            c.CONCATENER(Premier);
            // The test treats ValiditeFic 1 as a successful join. The joined bytes sit in
            // FichierTemp, while PremierNomFichier keeps the first part's name.
            Assert.Equal(1, c.ValiditeFic);
            Assert.Equal(Premier, c.PremierNomFichier);
            Assert.Equal(Tout, File.ReadAllBytes(c.FichierTemp));
            // The joined recording opens with the 5000 samples that Standard writes by default.
            // Its parts stay on disk, unlike with Form1.Concatener.
            Assert.Equal(5000, c.OuvrirConcat.EnteteFichier->NombreEchantillon);
            Assert.Equal(0, c.OuvrirConcat.EnteteFichier->F1);
            Assert.True(File.Exists(Premier + "00"));
            // No file named Premier + "000" exists here, so the dialog reports ValiditeFic 0.
            c.CONCATENER(Premier + "000");
            Assert.Equal(0, c.ValiditeFic);
        }

        [Fact]
        public void Concatener_joins_the_parts_in_place_and_deletes_the_others()
        {
            string Premier = Path.Combine(Dossier(), "y.rec");
            byte[] Tout = Decoupe(Premier);
            // Form1.Concatener writes the joined data over the first part, and no numbered part or
            // "Temp000" file is left behind.
            new Form1().Concatener(Premier);
            Assert.Equal(Tout, File.ReadAllBytes(Premier));
            Assert.False(File.Exists(Premier + "0") || File.Exists(Premier + "00") || File.Exists(Premier + "Temp000"));
        }

        [Fact]
        public void An_empty_last_part_is_joined_by_both_windows()
        {
            // Each window gets its own folder, so the second join starts from fresh parts rather
            // than the first join's output.
            foreach (System.Action<string> Joindre in new System.Action<string>[] { new Form1().Concatener, new Form_main().Concatener })
            {
                string Premier = Path.Combine(Dossier(), "v.rec");
                byte[] Tout = Decoupe(Premier);
                // A zero-length fourth part must not change the joined bytes, and it must still be
                // deleted.
                File.WriteAllBytes(Premier + "000", new byte[0]);
                Joindre(Premier);
                Assert.Equal(Tout, File.ReadAllBytes(Premier));
                Assert.False(File.Exists(Premier + "000") || File.Exists(Premier + "Temp000"));
            }
        }

        [Fact]
        public void Comparison_values_follow_the_first_recordings_time_base_and_leave_the_scripts()
        {
            // the open recording: channel S = CH1 + 2 * CH2 from its .scr
            Form1 f = FonctionTests.Ouvrir(Enregistrement.AvecScripts(Path.Combine(Dossier(), "s.rec"), 1, "S = CH1 + 2 * CH2;\n"));
            // comparison: 1000 samples over 0.5 s, CH1 = k * 0.001
            ushort[][] v = Enumerable.Range(0, 1000).Select(k => new[] { (ushort)(32768 + k), (ushort)32768 }).ToArray();
            // CH1 raw 32768 + k, with Zero 32768 and Pente 0.001, reads k × 0.001 V. The 1000
            // samples span 0.5 s, so sample k sits at k × 0.0005 s.
            string Fic = Enregistrement.Ecrire(Path.Combine(Dossier(), "c.rec"), v, new[] { "A", "B" }, new[] { "V", "V" },
                new[] { 0.001f, 0.001f }, Duree: 0.5);
            OuvreREC o = new OuvreREC { NomFichier = Fic, VraiNomFichier = Fic, FicCompar = 1 };
            // The header block comes from AllocHGlobal, which does not clear memory, so it is
            // zeroed before OUVRIR_REC fills it. FicCompar 1 opens the file as a comparison.
            o.EnteteFichier = (t_EnteteREC_GlobalTotal*)Marshal.AllocHGlobal(sizeof(t_EnteteREC_GlobalTotal));
            Module1.memset(o.EnteteFichier, 0, (uint)sizeof(t_EnteteREC_GlobalTotal));
            Assert.Equal(0, o.OUVRIR_REC(1));
            grapheft g = new grapheft();
            g.EnteteFichier = (t_EnteteREC_GlobalTotal*)Marshal.AllocHGlobal(sizeof(t_EnteteREC_GlobalTotal));
            g.EnteteFichier->TempsDebut = 100.0;
            g.DebutTemps = 100.25;   // window 0.25 .. 0.75 s of the first recording
            g.TempsTotal = 0.5;
            // The window starts 0.25 s after the first recording's start, so column 0 (0.25 to
            // 0.30 s) holds comparison samples 500 to 599, which read 0.5 to 0.599 V. Each of the
            // 10 columns covers 0.05 s, that is 100 samples. Column 4 ends at sample 999. Column 5
            // starts at 0.5 s, past the comparison's end, so it is NaN.
            g.CALCUL_COMPAR(o.EnteteFichier, 10);
            Assert.Equal(0.5f, g.ComparMin[0, 0], 4);
            Assert.Equal(0.599f, g.ComparMax[0, 0], 4);
            Assert.Equal(0.9f, g.ComparMin[0, 4], 4);
            Assert.Equal(0.999f, g.ComparMax[0, 4], 4);
            Assert.Equal(0f, g.ComparMax[1, 2], 4);
            Assert.True(float.IsNaN(g.ComparMin[0, 5]));
            o.Reset();
            ushort* Brut = stackalloc ushort[4] { 33768, 34768, 32768, 0 };
            double* Valeurs = stackalloc double[4];
            // Raw 33768 and 34768 read 1 V and 2 V, so the open recording's script S = CH1 + 2 ×
            // CH2 still gives 1 + 2 × 2 = 5.
            f.grapheFT.RECUP_DOUBLE(Brut, Valeurs);
            // ValiditeAngelScript is a shared static, and it is reset before the assert so it is
            // put back even when the assert fails.
            Module1.ValiditeAngelScript = (int)tModeCour.Arreter;
            Assert.Equal(5.0, Valeurs[3], 6);
        }
    }
}
