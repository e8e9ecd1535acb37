/*
 * These tests check the About window's title and controls in language 1. They also check that
 * detailed help is passed to the system opener found on PATH, and that a message box naming the
 * help file is shown when no opener is there. Message reads such a box by polling the open forms
 * while the action runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VIEW.Tests
{
    public class AideTests
    {
        // The text of the first message box shown while Action runs; the box is closed.
        static string Message(Action Action)
        {
            string Texte = null;
            // This is a WinForms timer, whose Tick runs on the UI thread. It fires while the modal
            // box shown by Action pumps messages, and it only finds a box that is listed in
            // Application.OpenForms.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms)
                    if (m.GetType().Name.Contains("MessageBox"))
                    {
                        // The private string fields of the box are joined, so the text holds its
                        // caption and message; callers only test that the file name is contained
                        // in it.
                        Texte = string.Join("\n", m.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(m)));
                        m.Close();
                        break;
                    }
            };
            t.Start();
            Action();
            t.Stop();
            return Texte;
        }

        [Fact]
        public void About_shows_the_program_its_version_and_a_close_button_in_the_language()
        {
            try
            {
                // Language 1 gives the English texts; the finally block restores 0 so that other
                // tests see the default.
                Module1.Langue = 1;
                HelpForm h = new HelpForm();
                Assert.Equal("About", h.Text);
                Assert.Equal(new[] { "VIEW", "Version 1.0.0.0", "Multi-channel recording viewer", "Close" },
                    h.Controls.Cast<Control>().Select(c => c.Text).ToArray());
            }
            finally { Module1.Langue = 0; }
        }

        [Fact]
        public void Detailed_help_is_handed_to_the_opener_else_a_message_names_the_file()
        {
            string Dossier = Path.Combine(Path.GetTempPath(), "aide_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dossier);
            string Ouvreur = Path.Combine(Dossier, "xdg-open"), Trace = Path.Combine(Dossier, "argument");
            // This fake opener writes its first argument to Trace, so the test sees the path
            // APPEL_CHM hands over.
            File.WriteAllText(Ouvreur, "#!/bin/sh\necho \"$1\" > " + Trace + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Ouvreur).WaitForExit();
            string Chemin = Environment.GetEnvironmentVariable("PATH");
            try
            {
                // PATH holds only the temp folder, so the fake xdg-open is the only opener found.
                Environment.SetEnvironmentVariable("PATH", Dossier);
                grapheft.APPEL_CHM();
                // The opener runs as a separate process, so the test waits for its trace up to 50
                // × 100 ms = 5 s.
                for (int i = 0; i < 50 && !File.Exists(Trace); i++) System.Threading.Thread.Sleep(100);
                Assert.EndsWith(Path.Combine("help", "VIEW.html"), File.ReadAllText(Trace).Trim());
                // With the opener deleted, APPEL_CHM must fall back to a message box naming the
                // help file.
                File.Delete(Ouvreur);
                Assert.Contains(Path.Combine("help", "VIEW.html"), Message(grapheft.APPEL_CHM));
            }
            finally { Environment.SetEnvironmentVariable("PATH", Chemin); }
        }
    }
}
