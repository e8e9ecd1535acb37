/*
 * Checks the on/off channel bitsets, the screen layout computed by Module1.VALID_INIT_RET, a
 * configuration's save and reload, and the Retic settings dialog. The dialog is modal, so a
 * WinForms Timer whose Tick runs inside its message loop finds the open Retic. The Tick then sets
 * private controls through Controle and closes the dialog with a button click. Configurations are
 * compared as raw byte images of the unmanaged tConfig block, copied out by Octets. Several steps
 * write Module1 statics such as SavConf, Setup and NumeroFonction, which the code under test
 * reads.
 */
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace VIEW.Tests
{
    public unsafe class ConfigTests
    {
        static tConfig* Config()
        {
            // AllocHGlobal does not clear memory, so the block is zeroed to give every field a
            // known starting value.
            tConfig* c = (tConfig*)Marshal.AllocHGlobal(sizeof(tConfig));
            Module1.memset(c, 0, (uint)sizeof(tConfig));
            return c;
        }

        static byte[] Octets(tConfig* c)
        {
            byte[] b = new byte[sizeof(tConfig)];
            // Copying the whole struct gives a byte array, so two states compare with one
            // Assert.Equal.
            Marshal.Copy((System.IntPtr)c, b, 0, b.Length);
            return b;
        }

        static T Controle<T>(Retic r, string Nom)
        {
            // Retic's controls are private instance fields, reached by their field name.
            return (T)typeof(Retic).GetField(Nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(r);
        }

        [Fact]
        public void On_off_bits_are_set_cleared_tested_and_counted()
        {
            tOn_Off_240 o = new tOn_Off_240();
            // Bit n sits in byte n / 8 at position n % 8. So 9 sets 0x02 in byte 1, and 255 sets
            // 0x80 in byte 31.
            Module1.AJOUT_ONOFF(&o, 0);
            Module1.AJOUT_ONOFF(&o, 9);
            Module1.AJOUT_ONOFF(&o, 255);
            Assert.Equal(0x02, o.Octet[1]);
            Assert.Equal(0x80, o.Octet[31]);
            Assert.Equal(1, Module1.TST_B_ONOFF(o, 9));
            Assert.Equal(0, Module1.TST_B_ONOFF(o, 8));
            Assert.Equal(3, Module1.VRAI_NB_ONOFF_TOTAL(o));
            // Bit 10 was never set, so removing it changes nothing and the count drops only from 3
            // to 2.
            Module1.ENLEVE_ONOFF(&o, 9);
            Module1.ENLEVE_ONOFF(&o, 10);
            Assert.Equal(0, Module1.TST_B_ONOFF(o, 9));
            Assert.Equal(2, Module1.VRAI_NB_ONOFF_TOTAL(o));
        }

        [Fact]
        public void VALID_INIT_RET_lays_out_the_screens_and_deals_the_channels()
        {
            // VALID_INIT_RET reads Module1.SavConf, so the fresh block is put there first.
            tConfig* c = Module1.SavConf = Config();
            Module1.AJOUT_ONOFF(&c->OnOff240, 0);
            Module1.AJOUT_ONOFF(&c->OnOff240, 2);
            Module1.AJOUT_ONOFF(&c->OnOff240, 3);
            // Channels 0, 2 and 3 are shown, so mode 1 gives three screens that split 0 to 200 as
            // 0–66, 66–133 and 133–200.
            Module1.VALID_INIT_RET(1, 0);              // one screen per channel shown
            tReticEcran* r = &c->retEcran;
            Assert.Equal(3, r->NbReticules);
            Assert.Equal(new byte[] { 0, 66, 133, 66, 133, 200 }, new[] { r->Ecran_BorGauche[0], r->Ecran_BorGauche[1],
                r->Ecran_BorGauche[2], r->Ecran_BorDroite[0], r->Ecran_BorDroite[1], r->Ecran_BorDroite[2] });
            Assert.Equal(new sbyte[] { 1, 1, 2, 3, 3 }, new[] { r->MarkerVoie[0], r->MarkerVoie[1], r->MarkerVoie[2], r->MarkerVoie[3], r->MarkerVoie[4] });
            r->Ecran_BorDroite[0] = 50;
            // Mode 0 keeps the bounds already set, so the hand-set 50 survives.
            Module1.VALID_INIT_RET(0, 0);              // previous layout kept
            Assert.Equal(50, r->Ecran_BorDroite[0]);
            r->NbReticules = 2;                        // count kept, logic band of 40 outside at the bottom
            c->NombreVoieLogigue = 2;
            c->gParamsReticules.Position_Rappel = 1;
            c->VL_Hauteur = 40;
            c->VL_position = 1;
            // With the 40-high logic band outside at the bottom, two screens share 200 − 40 = 160,
            // which gives 0–80 and 80–160.
            Module1.VALID_INIT_RET(1, 1);
            Assert.Equal(new byte[] { 0, 80, 80, 160 }, new[] { r->Ecran_BorGauche[0], r->Ecran_BorDroite[0], r->Ecran_BorGauche[1], r->Ecran_BorDroite[1] });
            Assert.Equal(new sbyte[] { 1, 1, 1, 2 }, new[] { r->MarkerVoie[0], r->MarkerVoie[1], r->MarkerVoie[2], r->MarkerVoie[3] });
            // Mode 2 puts every channel on the one screen.
            Module1.VALID_INIT_RET(2, 0);              // one screen
            Assert.Equal(1, r->NbReticules);
            Assert.Equal(1, r->MarkerVoie[3]);
        }

        [Fact]
        public void A_configuration_written_and_read_back_is_the_same()
        {
            Form1 f = new Form1();
            tConfig* c = f.grapheFT.SavConf;
            c->CouleurFond = unchecked((int)0xFF123456);
            c->retEcran.EcartBorneVoie[0] = 7;
            c->TempsRelatif = 1;
            // TabCalculMax is outside tConfig, yet it is restored by LIRE_CONF, so the file
            // carries it too.
            f.grapheFT.TabCalculMax[1] = 2.5f;
            byte[] Avant = Octets(c);
            string Nom = Path.GetTempFileName();
            f.grapheFT.ECRIRE_CONF(f, Nom);
            f.RESET_CONF_SPT();
            f.grapheFT.TabCalculMax[1] = 0;
            // This proves RESET_CONF_SPT really changed the block; without it the round trip would
            // show nothing.
            Assert.NotEqual(Avant, Octets(c));
            f.grapheFT.LIRE_CONF(f, Nom);
            Assert.Equal(Avant, Octets(c));
            Assert.Equal(2.5f, f.grapheFT.TabCalculMax[1]);
        }

        [Fact]
        public void A_file_that_is_not_a_configuration_is_refused()
        {
            Form1 f = new Form1();
            byte[] Avant = Octets(f.grapheFT.SavConf);
            string Nom = Path.GetTempFileName();
            File.WriteAllText(Nom, "pas une configuration");
            // If the refused file makes a message box appear, the timer closes it every 200 ms, so
            // LIRE_CONF can return.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) => { foreach (Form m in Application.OpenForms) if (m.GetType().Name.Contains("MessageBox")) { m.Close(); break; } };
            t.Start();
            f.grapheFT.LIRE_CONF(f, Nom);
            t.Stop();
            // The block is byte for byte as before: a file that is not a configuration leaves the
            // configuration as it was.
            Assert.Equal(Avant, Octets(f.grapheFT.SavConf));
        }

        // Opens the dialog on a form with a file said open, changes the logic band height (and does Dans), leaves by Bouton.
        static byte Reglage(Form1 f, string Bouton, System.Action Dans = null)
        {
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms)
                    if (m is Retic r)
                    {
                        // The timer stops before the click, so a handler still running at the next
                        // tick does not act on the dialog twice.
                        t.Stop();
                        Controle<NumericUpDown>(r, "numericUpDownHaut_VL").Value = 100;
                        Dans?.Invoke();
                        Controle<Button>(r, Bouton).PerformClick();
                        break;
                    }
            };
            t.Start();
            f.APPEL_RETICULE(0, 0);
            // Only the low byte of VL_Hauteur is returned. It is read after APPEL_RETICULE
            // returns, that is, after the dialog has closed.
            return (byte)f.grapheFT.SavConf->VL_Hauteur;
        }

        [Fact]
        public void The_settings_dialog_keeps_its_changes_with_OK_and_puts_them_back_with_Exit()
        {
            Form1 f = new Form1();
            f.FichierOuvert = 1;
            // Leaving by button_quit puts the height back to 40, while button_exit keeps the 100
            // set in the dialog.
            Assert.Equal(40, Reglage(f, "button_quit"));
            Assert.Equal(100, Reglage(f, "button_exit"));
            // a function 1 x CH1 + 1 x CH1 changed to A = 5 in the dialog, then Annuler (button_quit): its values are put back
            grapheft g = f.grapheFT;
            f.EnteteFichier->NombreVoie = f.EnteteFichier->NombreVoieTotal = 1;
            f.EnteteFichier->TypeVoie[0].Pente = 1;
            g.TabCyclique[0].Valeur[0] = 2;
            Module1.NumeroFonction = Module1.NumeroNewFonction = 0;
            FonctionNew d = new FonctionNew { maForm1 = f };
            d.Init();
            d.CREER_FONCTION();
            g.AJOUT_FONCTION();
            g.RECUP_AVEC_FONCTION();
            // Row 0 of TabFlottant holds CH1 and then the function, so +1 is the function's value
            // for sample 0: 2 + 2 = 4.
            double* F = (double*)g.TabFlottant + 1;
            Assert.Equal(4.0, *F);
            Reglage(f, "button_quit", () =>
            {
                FonctionNew m = new FonctionNew { maForm1 = f };
                m.Init();
                m.Modif();
                m.Controls["groupBox1"].Controls["textBoxCoefA"].Text = "5";
                m.MODIF_COEF(0x41);
                m.CREER_FONCTION();
                // With A = 5, the function reads 5 × 2 + 1 × 2 = 12 while the dialog is still
                // open.
                Assert.Equal(12.0, *F);
            });
            // After button_quit, the function's values are computed again from the old
            // coefficients.
            Assert.Equal(4.0, *F);
        }

        // A dialog on a form said to hold 3 channels of 5000 samples over 1 s, channel 0 switched off
        static Retic Dialogue(out Form1 f)
        {
            f = new Form1();
            f.FichierOuvert = 1;
            f.EnteteFichier->NombreVoie = f.EnteteFichier->NombreVoieTotal = 3;
            f.EnteteFichier->NombreEchantillon = 5000;
            f.EnteteFichier->Duree = 1;
            f.grapheFT.CONF_DEFAUT();
            // Channel 0 is switched off after CONF_DEFAUT, so the dialog starts with channels 1
            // and 2 shown and channel 1 selected.
            Module1.ENLEVE_ONOFF(&f.grapheFT.SavConf->OnOff240, 0);
            Retic d = new Retic { maForm1 = f, SavConf = f.grapheFT.SavConf, NumeroVoie = 1 };
            d.PremiereInit();
            return d;
        }

        [Fact]
        public void A_screen_arrow_moves_the_channel_selected_even_after_one_switched_off()
        {
            Form1 f;
            Retic d = Dialogue(out f);
            f.grapheFT.SavConf->retEcran.NbReticules = 2;
            f.grapheFT.SavConf->retEcran.MarkerVoie[1] = f.grapheFT.SavConf->retEcran.MarkerVoie[2] = 2;
            // Entries 1 and 2 both start on screen 2. The arrow moves only entry 1, the selected
            // channel, to screen 1, even with channel 0 switched off.
            d.CHANGE_VOIE_ECRAN(255);
            Assert.Equal(1, f.grapheFT.SavConf->retEcran.MarkerVoie[1]);
            Assert.Equal(2, f.grapheFT.SavConf->retEcran.MarkerVoie[2]);
        }

        [Fact]
        public void The_dialog_sets_a_channel_scale_and_the_time_window()
        {
            Form1 f;
            Retic d = Dialogue(out f);
            // Both a decimal comma ("-1,5") and a decimal point ("2.5") are read.
            Controle<TextBox>(d, "textBoxMin").Text = "-1,5";
            Controle<TextBox>(d, "textBoxMax").Text = "2.5";
            d.MODIF_VALEUR(3);
            Assert.Equal(new[] { -1.5f, 2.5f }, new[] { f.grapheFT.TabCalculMin[1], f.grapheFT.TabCalculMax[1] });
            // A max of -2 is not above the min of -1.5, so TabCalculMax keeps 2.5.
            Controle<TextBox>(d, "textBoxMax").Text = "-2";                     // not above the min: refused
            d.MODIF_VALEUR(0);
            Assert.Equal(2.5f, f.grapheFT.TabCalculMax[1]);
            // With the 1 s recording, a stop of 0.6 and a start of 0.2 give Setup[0] 0.2 and
            // Setup[1] = 0.6 − 0.2 = 0.4, the window length.
            Controle<NumericUpDown>(d, "numericUpDownArrTime").Value = 0.6m;
            Controle<NumericUpDown>(d, "numericUpDownDepart").Value = 0.2m;
            Assert.Equal(0.2, Module1.Setup[0], 6);
            Assert.Equal(0.4, Module1.Setup[1], 6);
        }

        [Fact]
        public void Screen_bounds_set_in_the_dialog_stay_ordered_within_0_200()
        {
            Form1 f = new Form1();
            f.FichierOuvert = 1;
            tReticEcran* r = &f.grapheFT.SavConf->retEcran;
            r->NbReticules = 2;
            r->Ecran_BorDroite[0] = r->Ecran_BorGauche[1] = 100;
            r->Ecran_BorDroite[1] = 200;
            Retic d = new Retic { maForm1 = f, SavConf = f.grapheFT.SavConf };
            d.PremiereInit();
            // The 250 is pulled back to 198, and screen 1's top moves with it, leaving screen 1
            // from 198 to 200.
            Controle<NumericUpDown>(d, "numericUpDown_maxecran").Value = 250;     // screen 1's bottom
            Assert.Equal(new byte[] { 198, 198, 200 }, new[] { r->Ecran_BorDroite[0], r->Ecran_BorGauche[1], r->Ecran_BorDroite[1] });
            // The top may not reach the bottom of 198, so 197 becomes 196, and the control is set
            // back to 196 too.
            Controle<NumericUpDown>(d, "numericUpDown_minecran").Value = 197;     // screen 1's top
            Assert.Equal(new byte[] { 196, 198 }, new[] { r->Ecran_BorGauche[0], r->Ecran_BorDroite[0] });
            Assert.Equal(196, Controle<NumericUpDown>(d, "numericUpDown_minecran").Value);
            // Values past 200 change nothing, and all four bounds stay as they were.
            Controle<NumericUpDown>(d, "numericUpDown_maxecran").Value = 260;     // the controls allow up to 300
            Controle<NumericUpDown>(d, "numericUpDown_minecran").Value = 280;
            Assert.Equal(new byte[] { 196, 198, 198, 200 }, new[] { r->Ecran_BorGauche[0], r->Ecran_BorDroite[0], r->Ecran_BorGauche[1], r->Ecran_BorDroite[1] });
        }
    }
}
