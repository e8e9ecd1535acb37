/*
 * A settings dialog for a plotted view. Each control event goes to a method that writes the new
 * value straight into the tConfig structure reached through SavConf, or into maForm1's header and
 * message fields. Most of these methods then call REINIT_FORM and REAFFICHER_TOTAL, which has
 * maForm1 run RESIZE_FORM. Channel settings are chosen by NumeroVoie, a position among the
 * channels enabled in OnOff240Fichier, and the methods turn it into a real channel index with the
 * bit scan that VRAI_NUMERO performs. Many methods return at once while CalculModifEnCours is 1,
 * which INIT_DATE sets around INIT_CHANGE_DATE. Edits land in the configuration as they happen, so
 * OK and Exit only record a choice in OnAModifierLaConfig and close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public unsafe partial class Retic : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owner form: this dialog reads its EnteteFichier header (screen, channel and function
        /// counts), its grapheFT fonts and its message strings, and calls its RESIZE_FORM and
        /// RECALCUL_FORM. It must be assigned before PremiereInit or any control event runs, since
        /// the methods dereference it.
        /// </summary>
        public Form1 maForm1;
        /// <summary>
        /// Configuration structure that almost every method writes through directly, so a change is
        /// in effect as soon as its control changes. It must be set before any handler runs.
        /// </summary>
        public tConfig* SavConf;
        /// <summary>
        /// Tab to open in PremiereInit. The value 2 is shifted by the file's screen count before it
        /// is used as a tab index.
        /// </summary>
        public byte PageAAfficher;
        public string NomFichier;
        /// <summary>
        /// Font last picked in FONT_BASE_DE_TEMPS. Its name, style and size are also copied into
        /// SavConf.
        /// </summary>
        public Font FontBase;
        public long DebutFic;
        public long FinFic;
        public long DebutEcran;
        public long FinEcran;
        public double BDT_Retic;
        /// <summary>
        /// 1-based screen number taken from numericUpDown_ecran, whose minimum is 1. The per-screen
        /// arrays are indexed with NumeroEcran - 1, so screen 1 uses slot 0.
        /// </summary>
        public byte NumeroEcran;
        public byte NombreEcran;
        /// <summary>
        /// Selected position in comboBox_Voie, counted among the channels enabled in
        /// OnOff240Fichier rather than as a raw channel index. VRAI_NUMERO, or an inline copy of
        /// its scan, turns it into the real index; MOD_FORMAT and CHANGER_FONCTION use it without
        /// that conversion.
        /// </summary>
        public byte NumeroVoie;
        /// <summary>
        /// Set to 1 by the OK button and to 0 by Exit just before the form closes, so whoever
        /// opened the form can tell the two apart.
        /// </summary>
        public byte OnAModifierLaConfig;
        /// <summary>
        /// While this is 1, the guarded methods return at once. INIT_DATE holds it at 1 around
        /// INIT_CHANGE_DATE, so control events raised during that call write nothing into the
        /// configuration.
        /// </summary>
        public byte CalculModifEnCours;

        /// <summary>
        /// A single dialog serves all four colour pickers, and none of them sets its Color first,
        /// so each one opens on the colour chosen last in any of them.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.Button button_quit;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Panel panelChannel;
        private System.Windows.Forms.Button buttonCoulCurseur;
        private System.Windows.Forms.Panel panelCoulRetic;
        private System.Windows.Forms.Panel panelCoulFond;
        private System.Windows.Forms.Panel panelCoulCurs;
        private System.Windows.Forms.Panel panelCoulVL;
        private System.Windows.Forms.Panel panelCoulVoie;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.GroupBox groupBoxNomFichier;
        private System.Windows.Forms.GroupBox groupBoxCouleur;
        private System.Windows.Forms.Button button_Police_Texte;
        private System.Windows.Forms.TextBox textBoxNomFichier;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelChgEcran;
        private System.Windows.Forms.GroupBox groupBoxTemps;
        private System.Windows.Forms.RadioButton radioTempsRelatif;
        private System.Windows.Forms.RadioButton radiotempsAbsolue;
        private System.Windows.Forms.Button buttonModFonc;
        private System.Windows.Forms.CheckBox checkBoxXY;
        private System.Windows.Forms.ComboBox comboBoxVX;
        private System.Windows.Forms.Label labelVoieX;
        private System.Windows.Forms.GroupBox groupBoxXY;
        private System.Windows.Forms.GroupBox groupBoxFormat;
        private System.Windows.Forms.RadioButton radioButtonFormatISO;
        private System.Windows.Forms.RadioButton radioButtonFormatFIXE;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.Label labelUnit1;
        private System.Windows.Forms.CheckBox checkBoxCurseurDansreticule;
        private System.Windows.Forms.GroupBox groupBoxCurseur;
        private System.Windows.Forms.RadioButton radioButtonCurseurBas;
        private System.Windows.Forms.RadioButton radioButtonCurseurGauche;
        private System.Windows.Forms.RadioButton radioButtonCurseurDroite;
        private System.Windows.Forms.RadioButton radioButtonCurseurhaut;
        private System.Windows.Forms.GroupBox groupBoxCurs;
        private System.Windows.Forms.Panel panelDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerDepart;
        private System.Windows.Forms.DateTimePicker dateTimePickerArrivee;
        private System.Windows.Forms.Label labArrTime;
        private System.Windows.Forms.Label labDebTime;
        private System.Windows.Forms.NumericUpDown numericUpDownArrTime;
        private System.Windows.Forms.NumericUpDown numericUpDownDepart;
        private System.Windows.Forms.Label labUnitTemps;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBoxLog8;
        private System.Windows.Forms.CheckBox checkBoxLog7;
        private System.Windows.Forms.CheckBox checkBoxLog6;
        private System.Windows.Forms.CheckBox checkBoxLog5;
        private System.Windows.Forms.CheckBox checkBoxLog3;
        private System.Windows.Forms.CheckBox checkBoxLog4;
        private System.Windows.Forms.CheckBox checkBoxLog2;
        private System.Windows.Forms.CheckBox checkBoxLog1;
        private System.Windows.Forms.CheckBox checkBoxLog9;
        private System.Windows.Forms.CheckBox checkBoxLog10;
        private System.Windows.Forms.CheckBox checkBoxLog11;
        private System.Windows.Forms.CheckBox checkBoxLog12;
        private System.Windows.Forms.CheckBox checkBoxLog13;
        private System.Windows.Forms.CheckBox checkBoxLog14;
        private System.Windows.Forms.CheckBox checkBoxLog15;
        private System.Windows.Forms.CheckBox checkBoxLog16;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBoxVoieCurseur;
        private System.Windows.Forms.ComboBox comboBoxVoieCurseur;
        private System.Windows.Forms.CheckBox checkBoxCurseurSuit;
        private System.Windows.Forms.TabPage tabPageCurseur;
        private System.Windows.Forms.CheckBox checkBoxCurseurBoite;
        private System.Windows.Forms.GroupBox groupBoxRetVL;
        private System.Windows.Forms.TextBox textBoxTitre;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBoxNomVoie;
        private System.Windows.Forms.Label labelNombreDeVoieCurseur;
        private System.Windows.Forms.NumericUpDown numericUpDownNombreDeVoieCurseur;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox textBoxret_perso;
        private System.Windows.Forms.CheckBox checkBoxret_perso;
        private System.Windows.Forms.CheckBox chkbox_affborne;
        private System.Windows.Forms.GroupBox XY_grpbox_dot;
        private System.Windows.Forms.RadioButton xy_dots;
        private System.Windows.Forms.RadioButton XY_lines;
        private System.Windows.Forms.RadioButton radioButtonFormatEXPO;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageRetic;
        private System.Windows.Forms.Button button_CouleurFond;
        private System.Windows.Forms.Button buttonPoliceBorne;
        private System.Windows.Forms.GroupBox groupBox_VL;
        private System.Windows.Forms.ComboBox comboBoxVoieLog;
        private System.Windows.Forms.Button buttonCoulLog;
        private System.Windows.Forms.Label label_VL_Position;
        private System.Windows.Forms.NumericUpDown numericUpDownHaut_VL;
        private System.Windows.Forms.Label labelHauteur;
        private System.Windows.Forms.ComboBox comboBoxVLPos;
        private System.Windows.Forms.Button button_reticule;
        private System.Windows.Forms.CheckBox checkBoxPlusieurBorne;
        private System.Windows.Forms.CheckBox checkBox8EnDehors;
        private System.Windows.Forms.NumericUpDown numericUpDown_NbRet;
        private System.Windows.Forms.Label label_NbRet;
        private System.Windows.Forms.Button button_init;
        private System.Windows.Forms.GroupBox groupBox_retic2;
        private System.Windows.Forms.Label labelIntervalle;
        private System.Windows.Forms.NumericUpDown numericUpDownIntervalle;
        private System.Windows.Forms.Label label_Min;
        private System.Windows.Forms.Label label_Max;
        private System.Windows.Forms.Label label_NumRet;
        private System.Windows.Forms.NumericUpDown numericUpDown_minecran;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxecran;
        private System.Windows.Forms.NumericUpDown numericUpDown_ecran;
        private System.Windows.Forms.TabPage tabPageChannel;
        private System.Windows.Forms.CheckBox checkBoxVerticale;
        private System.Windows.Forms.GroupBox groupBoxRange;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.TextBox textBoxMin;
        private System.Windows.Forms.TextBox textBoxMax;
        private System.Windows.Forms.NumericUpDown numericUpDownEpaisseur;
        private System.Windows.Forms.Label labelEpaisseur;
        private System.Windows.Forms.ComboBox comboBox_Voie;
        private System.Windows.Forms.PictureBox pictureBoxFB;
        private System.Windows.Forms.Button buttonCoulVoie;
        private System.Windows.Forms.PictureBox pictureBoxFH;
        private System.Windows.Forms.TabPage tabPagebaseDeTemps;
        private System.Windows.Forms.CheckBox checkBoxONOFF;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Maps a position among the channels enabled in OnOff240Fichier (0-based) to the channel's
        /// own index. Both counters start at 255 and wrap to 0 on the first increment, so the first
        /// set bit counts as position 0. Example: bits 2, 5 and 7 set and Position = 1 gives 5. If no
        /// match is found by index 245 the result is 0, the same value as a real channel 0.
        /// </summary>
        public byte VRAI_NUMERO(byte Position)
        {
            byte vNumero;
            byte NO_voie = 255;
            vNumero = 255;
            do
            {
                vNumero++;
                if (Module1.TST_B_ONOFF(SavConf->OnOff240Fichier, vNumero) != 0)
                    NO_voie += 1;
            }
            while ((NO_voie != Position) && (vNumero < 245));
            // The loop condition ends the scan once vNumero reaches 245, and this test then
            // returns 0 whatever that last step found.
            if (vNumero == 245)
                vNumero = 0;
            return (vNumero);
        }

        /// <summary>
        /// Stores the checkbox as Position_Rappel, 1 when checked and 0 when not. VALID_INIT_RET is
        /// then rerun with the file's screen count before the form and graph are refreshed, so the
        /// reticle setup sees the new value.
        /// </summary>
        public void CHANGE_POSITION_VL()
        {
            if (this.CalculModifEnCours == 1)
                return;

            const bool oui = true;

            if (checkBox8EnDehors.Checked == oui)
                SavConf->gParamsReticules.Position_Rappel = 1;
            else
                SavConf->gParamsReticules.Position_Rappel = 0;

            Module1.VALID_INIT_RET(this.maForm1.EnteteFichier->NombreEcran, 1);
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Lets the user recolour the selected channel; Cancel leaves the configuration untouched.
        /// Unlike the background colours, it redraws the graph but does not call REINIT_FORM.
        /// </summary>
        public void COULEUR_VOIE()
        {
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                byte i;
                // CouleurEntree is read and written at the real channel index, so the combo
                // position must go through VRAI_NUMERO first.
                i = this.VRAI_NUMERO(this.NumeroVoie);
                this.SavConf->CouleurEntree[i] = Module1.CALCUL_COULEUR(this.colorDialog1.Color.ToArgb());
                // The swatch shows the stored value after CALCUL_COULEUR, not the raw dialog
                // colour, so it matches what the graph will use.
                this.panelCoulVoie.BackColor = System.Drawing.Color.FromArgb(this.SavConf->CouleurEntree[i]);
                this.REAFFICHER_TOTAL();
            }
        }

        /// <summary>
        /// Same flow as COULEUR_VOIE for a logic channel. Here the index is the comboBoxVoieLog
        /// position itself, with no VRAI_NUMERO remapping.
        /// </summary>
        public void COULEUR_VOIE_LOGIQUE()
        {
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int i = this.comboBoxVoieLog.SelectedIndex;
                this.SavConf->CouleurLogEntree[i] = Module1.CALCUL_COULEUR(this.colorDialog1.Color.ToArgb());
                this.panelCoulVL.BackColor = System.Drawing.Color.FromArgb(this.SavConf->CouleurLogEntree[i]);
                this.REAFFICHER_TOTAL();
            }
        }

        /// <summary>
        /// Copies the checkbox into Vert. Unlike most setters, it skips REINIT_FORM and only asks
        /// the owner to redraw.
        /// </summary>
        public void CHANGE_VERTICALE()
        {
            if (this.CalculModifEnCours == 1)
                return;
            this.SavConf->Vert = this.checkBoxVerticale.Checked;
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Background colour: on OK the colour goes through CALCUL_COULEUR, is stored, and then
        /// REINIT_FORM and REAFFICHER_TOTAL run; Cancel changes nothing. CHANGER_COULEUR_RETIC and
        /// CHANGER_COULEUR_CURSEUR follow the same steps for their own fields.
        /// </summary>
        public void CHANGER_COULEUR_FOND()
        {
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.SavConf->CouleurFond = Module1.CALCUL_COULEUR(this.colorDialog1.Color.ToArgb());
                this.REINIT_FORM();
                this.REAFFICHER_TOTAL();
            }
        }

        /// <summary>
        /// Reticle colour, same steps as CHANGER_COULEUR_FOND.
        /// </summary>
        public void CHANGER_COULEUR_RETIC()
        {
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.SavConf->CouleurRetic = Module1.CALCUL_COULEUR(this.colorDialog1.Color.ToArgb());
                this.REINIT_FORM();
                this.REAFFICHER_TOTAL();
            }
        }

        /// <summary>
        /// Cursor colour, same steps as CHANGER_COULEUR_FOND.
        /// </summary>
        public void CHANGER_COULEUR_CURSEUR()
        {
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.SavConf->CouleurCurseur = Module1.CALCUL_COULEUR(this.colorDialog1.Color.ToArgb());
                this.REINIT_FORM();
                this.REAFFICHER_TOTAL();
            }
        }

        /// <summary>
        /// Writes nothing; it only calls REINIT_FORM.
        /// </summary>
        public void MODIF_VL()
        {
            this.REINIT_FORM();
        }

        /// <summary>
        /// Opens the font dialog on the current file-name font, with colour choice enabled and the
        /// stored colour preselected. On OK the font goes into grapheFT and its name, style, size
        /// and colour into SavConf, then the form and graph refresh.
        /// </summary>
        public void POLICE_NOM()
        {
            this.fontDialog1.Font = this.maForm1.grapheFT.FontNomFichier;
            this.fontDialog1.ShowColor = true;
            this.fontDialog1.Color = Color.FromArgb(this.SavConf->CouleurFontNomFichier);
            if (this.fontDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.maForm1.grapheFT.FontNomFichier = this.fontDialog1.Font;
                // The font name is written into a fixed char buffer in SavConf through
                // CONVERT_STRING_CHAR; the style is kept as its integer enum value.
                Module1.CONVERT_STRING_CHAR(this.maForm1.grapheFT.FontNomFichier.Name, this.SavConf->FontNomFichierNom);
                this.SavConf->FontNomFichierStyle = (int)this.maForm1.grapheFT.FontNomFichier.Style;
                this.SavConf->FontNomFichierSize = this.maForm1.grapheFT.FontNomFichier.Size;
                this.SavConf->CouleurFontNomFichier = this.fontDialog1.Color.ToArgb();
                this.REINIT_FORM();
                this.REAFFICHER_TOTAL();
            }
        }

        /// <summary>
        /// Sets the number of reticles for the screen layout, never more than the number of enabled
        /// channels. VALID_INIT_RET then rebuilds the layout for the file's screen count.
        /// </summary>
        public void INIT_Reticule()
        {
            if (this.CalculModifEnCours == 1)
                return;

            byte Nombre = Convert.ToByte(this.numericUpDown_NbRet.Value);
            byte NbVoie = Module1.VRAI_NB_ONOFF_TOTAL(this.SavConf->OnOff240Fichier);

            // Example: the control asks for 5 while only 3 channels are enabled, so 3 is stored.
            if (Nombre > NbVoie)
                Nombre = NbVoie;
            this.SavConf->retEcran.NbReticules = Nombre;
            Module1.VALID_INIT_RET(this.maForm1.EnteteFichier->NombreEcran, 1);
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Sets the right bound for the current screen, then has COHER_RETIC_ reconcile the reticle
        /// data before the refresh.
        /// </summary>
        public void CHANGE_ECRAN_MAX()
        {
            if (this.CalculModifEnCours == 1)
                return;

            int Borne = Convert.ToInt32(this.numericUpDown_maxecran.Value);
            // numericUpDown_maxecran allows up to 300, so larger values are cut here before the
            // byte store; 250 becomes 200.
            if (Borne > 200)
                Borne = 200;
            this.SavConf->retEcran.Ecran_BorDroite[this.NumeroEcran - 1] = (byte)Borne;
            // COHER_RETIC_ gets the address of retEcran and runs after every bound, marker or VL
            // change in this form.
            Module1.COHER_RETIC_(&this.SavConf->retEcran);
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Left-bound counterpart of CHANGE_ECRAN_MAX, fed by numericUpDown_minecran, whose maximum
        /// is also 300.
        /// </summary>
        public void CHANGE_ECRAN_MIN()
        {
            if (this.CalculModifEnCours == 1)
                return;

            // Capped at 200 like the right bound; COHER_RETIC_ caps it there too.
            byte Borne = (byte)Math.Min(Convert.ToInt32(this.numericUpDown_minecran.Value), 200);
            this.SavConf->retEcran.Ecran_BorGauche[this.NumeroEcran - 1] = Borne;

            Module1.COHER_RETIC_(&this.SavConf->retEcran);
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Moves the selected channel's marker by Pas. pictureBoxFB passes 1, and pictureBoxFH
        /// passes 255, which the sbyte cast turns into -1, so the two arrows step the marker by +1
        /// and -1.
        /// </summary>
        public void CHANGE_VOIE_ECRAN(byte Pas)
        {
            if (this.CalculModifEnCours == 1)
                return;

            byte vNumero;
            byte NO_voie = 255;
            vNumero = 255;
            // Same position-to-channel scan as VRAI_NUMERO, but stopping at 244
            // with no fallback, so an unmatched position leaves vNumero at 244.
            do
            {
                vNumero++;
                if (Module1.TST_B_ONOFF(this.SavConf->OnOff240Fichier, vNumero) != 0)
                    NO_voie += 1;
            }
            while ((NO_voie != this.NumeroVoie) && (vNumero < 244));
            this.SavConf->retEcran.MarkerVoie[vNumero] += (sbyte)Pas;
            Module1.COHER_RETIC_(&this.SavConf->retEcran);
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Records the newly selected channel position and updates the Script group's visibility.
        /// Nothing in the configuration changes, so only REINIT_FORM runs and the graph is not
        /// redrawn.
        /// </summary>
        public void CHANGE_VOIE()
        {
            if (this.CalculModifEnCours == 1)
                return;

            this.NumeroVoie = (byte)this.comboBox_Voie.SelectedIndex;
            this.ACTIVE_BUTTON3();
            this.REINIT_FORM();
        }

        /// <summary>
        /// Only repaints the swatch for the logic channel picked in comboBoxVoieLog. It writes
        /// nothing and is not guarded.
        /// </summary>
        public void MOD_V_LOG()
        {
            int i = this.comboBoxVoieLog.SelectedIndex;
            this.panelCoulVL.BackColor = System.Drawing.Color.FromArgb(this.SavConf->CouleurLogEntree[i]);
        }

        /// <summary>
        /// Stores the VL position from the combo index and the VL height, then runs COHER_RETIC_
        /// and VALID_INIT_RET before refreshing, in that order.
        /// </summary>
        public void CHANGE_VL()
        {
            if (this.CalculModifEnCours == 1)
                return;

            this.SavConf->VL_position = (sbyte)this.comboBoxVLPos.SelectedIndex;

            int Valeur;
            Valeur = Convert.ToInt32(this.numericUpDownHaut_VL.Value);
            // The height is clamped to 3..250. The control itself stops at 200, so only the lower
            // clamp takes effect from the UI; a value of 1 is stored as 3.
            if (Valeur < 3)
                Valeur = 3;
            if (Valeur > 250)
                Valeur = 250;
            this.SavConf->VL_Hauteur = (sbyte)Valeur;
            Module1.COHER_RETIC_(&this.SavConf->retEcran);
            Module1.VALID_INIT_RET(this.maForm1.EnteteFichier->NombreEcran, 1);
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Font dialog seeded from grapheFT's base-time font. On OK the font is kept in this form's
        /// FontBase, and its name, style and size are copied into SavConf. grapheFT is not updated
        /// here, unlike in POLICE_NOM.
        /// </summary>
        public void FONT_BASE_DE_TEMPS()
        {
            this.fontDialog1.Font = maForm1.grapheFT.FontBaseDetemps;
            if (this.fontDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.FontBase = this.fontDialog1.Font;
                Module1.CONVERT_STRING_CHAR(this.FontBase.Name, this.SavConf->FontBaseDeTemps);
                this.SavConf->FontBaseDeTempsStyle = (int)FontBase.Style;
                this.SavConf->FontBaseDeTempsSize = FontBase.Size;
                this.REINIT_FORM();
                this.REAFFICHER_TOTAL();
            }
        }

        /// <summary>
        /// numericUpDownIntervalle limits the value to 0..10, so the byte conversion fits. The
        /// value goes into the slot of the current screen.
        /// </summary>
        public void CHANGE_INTERVALLE()
        {
            if (this.CalculModifEnCours == 1)
                return;

            this.SavConf->retEcran.EcartBorneVoie[this.NumeroEcran - 1] = Convert.ToByte(this.numericUpDownIntervalle.Value);
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// The mapping is inverted: a checked box stores PlusieurBorne = 0 and an unchecked box
        /// stores 1.
        /// </summary>
        public void CHANGE_PLUSIEUR_BORNE()
        {
            const bool oui = true;

            if (this.CalculModifEnCours == 1)
                return;

            this.SavConf->retEcran.PlusieurBorne = 1;
            if (this.checkBoxPlusieurBorne.Checked == oui)
                this.SavConf->retEcran.PlusieurBorne = 0;

            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Thickness comes from a control bounded to 1..8 and is stored at the real channel index
        /// from VRAI_NUMERO. Only the graph is redrawn.
        /// </summary>
        public void CHANGE_EPAISSEUR()
        {
            if (this.CalculModifEnCours == 1)
                return;


            this.SavConf->EpaisseurVoie[VRAI_NUMERO(this.NumeroVoie)] = Convert.ToByte(this.numericUpDownEpaisseur.Value);
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Turns the selected channel on or off. The inline scan finds the channel index from the
        /// position the same way CHANGE_VOIE_ECRAN does, stopping at 244.
        /// </summary>
        public void ON_OFF()
        {
            const bool oui = true;
            if (this.CalculModifEnCours == 1)
                return;

            byte i;
            byte NO_voie = 255;
            i = 255;
            do
            {
                i++;
                if (Module1.TST_B_ONOFF(this.SavConf->OnOff240Fichier, i) != 0)
                    NO_voie += 1;
            }
            while ((NO_voie != this.NumeroVoie) && (i < 244));
            // The scan reads OnOff240Fichier, but the add or remove writes OnOff240. The position
            // mapping therefore comes from the first set, and the change goes into the second.
            if (this.checkBoxONOFF.Checked == oui)
                Module1.AJOUT_ONOFF(&this.SavConf->OnOff240, i);
            else
                Module1.ENLEVE_ONOFF(&this.SavConf->OnOff240, i);
            // INIT_NOM runs before the redraw; REINIT_FORM is not called here.
            this.INIT_NOM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// First setup after construction: INIT_FORM fills the controls, then the tab from
        /// PageAAfficher is selected.
        /// </summary>
        public void PremiereInit()
        {
            this.INIT_FORM();

            byte Page = this.PageAAfficher;

            // Page 2 is offset by the file's screen count; with 2 screens it opens tab 4. Other
            // values are used as they are.
            if (Page == 2)
                Page = (byte)(Page + this.maForm1.EnteteFichier->NombreEcran);

            this.tabControl1.SelectedIndex= Page;
        }


        /// <summary>
        /// Copies both header text boxes into maForm1's message strings, then refreshes. It runs on
        /// Enter, on leaving the name box, and on every text change in the title box.
        /// </summary>
        public void CHANGER_NOM_FICHIER()
        {
            if (this.CalculModifEnCours == 1)
                return;

            this.maForm1.MessageEntete = this.textBoxNomFichier.Text;
            this.maForm1.MessageTitreEntete = this.textBoxTitre.Text;

            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Sets how many cursor channels are displayed. VoieCurseurDebut is reset to 0 first, so
        /// the list of shown channels starts again from its beginning.
        /// </summary>
        public void NOMBRE_DE_VOIE_CURSEUR_CHANGE()
        {
            if (this.CalculModifEnCours == 1)
                return;

            Module1.VoieCurseurDebut = 0;
            this.SavConf->VoieCurseurNombre = Convert.ToByte(this.numericUpDownNombreDeVoieCurseur.Value);
            if (this.SavConf->VoieCurseurNombre <= 1)                                   // on interdit d'avoir moins d'une voie curseur en affichage
            {
                this.SavConf->VoieCurseurNombre = 1;
            }
            // The control's default maximum is 100, so values above 30 can arrive here and are
            // clamped; 45 becomes 30.
            if (this.SavConf->VoieCurseurNombre > 30)
            {
                this.SavConf->VoieCurseurNombre = 30;
            }
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Single redraw entry point: every change that affects the graph ends here, which
        /// delegates to the owner's RESIZE_FORM.
        /// </summary>
        public void REAFFICHER_TOTAL()
        {
            this.maForm1.RESIZE_FORM();
        }

        /// <summary>
        /// Stores the time mode (1 absolute, 0 relative, as passed by the two radio handlers), then
        /// INIT_CHANGE_DATE updates the date controls before the redraw.
        /// </summary>
        public void CHANGE_TEMPS(byte Mode)
        {
            if (this.CalculModifEnCours == 1)
                return;

            this.SavConf->TempsRelatif = Mode;
            this.INIT_CHANGE_DATE();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Opens the function editor for the selected channel and, if the editor confirms, copies
        /// the chosen function's coordinate settings, name and unit into the file header's entry
        /// for it.
        /// </summary>
        public void CHANGER_FONCTION()
        {
            byte Numero;
            byte TypeFonction;
            FonctionNew MaFonctionNew = new FonctionNew();
            MaFonctionNew.maForm1 = this.maForm1;
            // The subtraction is cast to byte, so a channel position below NombreVoieReelle wraps;
            // for example, 2 - 5 gives 253.
            Numero = (byte)(this.NumeroVoie - this.maForm1.EnteteFichier->NombreVoieReelle);
            Module1.NumeroFonction = Numero;
            MaFonctionNew.Init();
            MaFonctionNew.Modif();
            // NumeroFonction is read back after Modif and before ShowDialog, so TypeFonction
            // decides which SavConf->Fonction entry gets copied. Numero is then rebuilt as that
            // type plus the acquisition channel count.
            TypeFonction = Module1.NumeroFonction;
            Numero = (byte)(Module1.NumeroFonction + this.maForm1.EnteteFichier->NombreVoieAcquisition);

# region ntypecoord
            MaFonctionNew.ShowDialog();
            // The copy happens only when the dialog leaves FaireFonction at 1: six coordinate
            // fields, then at most 26 chars of name and 6 of unit. The dialog is disposed on
            // either path.
            if (MaFonctionNew.FaireFonction == 1)
            {
                this.maForm1.EnteteFichier->TypeVoie[Numero].Coord_EchXMin = this.SavConf->Fonction[TypeFonction].Coord_EchXMin;
                this.maForm1.EnteteFichier->TypeVoie[Numero].Coord_EchXMax = this.SavConf->Fonction[TypeFonction].Coord_EchXMax;
                this.maForm1.EnteteFichier->TypeVoie[Numero].Coord_EchOrdonnee = this.SavConf->Fonction[TypeFonction].Coord_EchOrdonnee;
                this.maForm1.EnteteFichier->TypeVoie[Numero].Coord_Unite = this.SavConf->Fonction[TypeFonction].Coord_Unite;
                this.maForm1.EnteteFichier->TypeVoie[Numero].Coord_VariationUnitaire = this.SavConf->Fonction[TypeFonction].Coord_VariationUnitaire;
                this.maForm1.EnteteFichier->TypeVoie[Numero].Coord_Palier = this.SavConf->Fonction[TypeFonction].Coord_Palier;
                Module1.strncpy(this.maForm1.EnteteFichier->NFonction[Numero].Nom, this.SavConf->Fonction[TypeFonction].Nom, 26);
                Module1.strncpy(this.maForm1.EnteteFichier->NFonction[Numero].Unite, this.SavConf->Fonction[TypeFonction].Param_Unite, 6);
                this.REINIT_FORM();
                this.REAFFICHER_TOTAL();
            }
            MaFonctionNew.Dispose();
#endregion
        }

        /// <summary>
        /// Copies the XY checkbox into XY_Actif, then refreshes the form and graph.
        /// </summary>
        public void MODIF_XY()
        {
            if (this.CalculModifEnCours == 1)
                return;
            this.SavConf->XY_Actif = this.checkBoxXY.Checked;
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Resets the two Setup entries and has the owner recompute, then refills the date controls
        /// while the guard flag is up.
        /// </summary>
        public void INIT_DATE()
        {
            Module1.Setup[0] = 0;
            Module1.Setup[1] = 1;
            this.maForm1.RECALCUL_FORM();
            // There is no try/finally here: an exception from INIT_CHANGE_DATE would leave the
            // flag at 1, and every guarded method would keep returning early.
            this.CalculModifEnCours = 1;
            this.INIT_CHANGE_DATE();
            this.CalculModifEnCours = 0;
        }

        /// <summary>
        /// Copies whether cursor values follow into Curs_Suit_Valeur.
        /// </summary>
        public void VALEUR_SUIT_CURSEUR()
        {
            if (this.CalculModifEnCours == 1)
                return;
            this.SavConf->Curs_Suit_Valeur = this.checkBoxCurseurSuit.Checked;
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Stores the combo index as the channel the cursor follows; with nothing selected the
        /// index is -1, and it is stored as it is.
        /// </summary>
        public void ENTREE_SUIT_CURSEUR()
        {
            if (this.CalculModifEnCours == 1)
                return;
            this.SavConf->Curs_Voie_Suit_Valeur = (sbyte)this.comboBoxVoieCurseur.SelectedIndex;
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Stores the X-channel combo index in x_or__temps.
        /// </summary>
        public void MODIF_X()
        {
            if (this.CalculModifEnCours == 1)
                return;

            this.SavConf->x_or__temps = (sbyte)this.comboBoxVX.SelectedIndex;
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// Lets the user pick a .bmp file for the custom reticle and stores its path in the text
        /// box and in SavConf. It is not guarded and does not refresh; its callers do that.
        /// </summary>
        public void MODIF_RET_PERSO()
        {
            System.Windows.Forms.OpenFileDialog dialogue_ouvrirfichierBMP = new System.Windows.Forms.OpenFileDialog();
            dialogue_ouvrirfichierBMP.FileName = "*.bmp";
            dialogue_ouvrirfichierBMP.Filter = "Bitmap *.bmp|*.bmp";

            if (dialogue_ouvrirfichierBMP.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxret_perso.Text = dialogue_ouvrirfichierBMP.FileName;
                // Setting textBoxret_perso.Text raises its TextChanged, which is wired to
                // textBoxTitre_TextChanged and so also calls CHANGER_NOM_FICHIER.
                Module1.CONVERT_STRING_CHAR(dialogue_ouvrirfichierBMP.FileName, this.SavConf->retReticuleFile);
            }
        }

        /// <summary>
        /// Sets the display format of the selected channel, indexed by NumeroVoie directly. When
        /// the stored format is already equal, it returns before any refresh.
        /// </summary>
        public void MOD_FORMAT(byte Format)
        {
            if (this.CalculModifEnCours == 1)
                return;

            if (this.SavConf->EntreeParams[this.NumeroVoie].FormatAffichage == Format)
                return;

            this.SavConf->EntreeParams[this.NumeroVoie].FormatAffichage = Format;
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();

        }

        /// <summary>
        /// Always refreshes CursInReticule from its checkbox. A Mode of 0 or more also sets the
        /// cursor display mode; the checkbox handler passes -1 to leave the mode alone.
        /// </summary>
        public void CHANGE_CURSEUR(sbyte Mode)
        {
            if (this.CalculModifEnCours == 1)
                return;

            this.SavConf->CursInReticule = this.checkBoxCurseurDansreticule.Checked;
            if (Mode >= 0)
                this.SavConf->ModeDAffichageCurseur = (byte)Mode;

            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }

        /// <summary>
        /// The position group box is enabled only while the double cursor is on, so the position
        /// radios can be used only in that mode.
        /// </summary>
        public void VALID_CURSEUR_BOITE()
        {
            if (this.CalculModifEnCours == 1)
                return;

            this.SavConf->DoubleCurseur = this.checkBoxCurseurBoite.Checked;
            if (this.SavConf->DoubleCurseur == true)
                this.groupBoxCurseur.Enabled = true;
            else
                this.groupBoxCurseur.Enabled = false;

            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();
        }


        /// <summary>
        /// Toggles the visibility bit of logic channel A (1..16) and recounts the visible ones into
        /// NombreVoieLogigue. The bit is flipped rather than read from the checkbox, so the mask
        /// stays in step with the boxes only while the two start out matching.
        /// </summary>
        public void VALIDITE_LOG(byte A)
        {
            if (this.CalculModifEnCours == 1)
                return;

            ushort Masque;
            byte Compteur;
            byte Indice;
            // Example: LogShowit = 5 (bits 0 and 2) and A = 2 give mask 2; the bit is clear, so it
            // is set, making 7, and the count below gives 3.
            Masque = (ushort)(1 << (A - 1));
            if ((this.SavConf->LogShowit & Masque) == 0)
                this.SavConf->LogShowit = (ushort)(this.SavConf->LogShowit | Masque);
            else
                this.SavConf->LogShowit = (ushort)(this.SavConf->LogShowit & ~Masque);
            Compteur = 0;
            Indice = 0;

            // Counts all 16 bits one at a time; a full mask gives 16.
            while (Indice < 16)
            {
                if ((this.SavConf->LogShowit & (1 << Indice)) != 0)
                    Compteur++;
                Indice++;
            }
            this.SavConf->NombreVoieLogigue = Compteur;
            this.REINIT_FORM();
            this.REAFFICHER_TOTAL();

        }



        /// <summary>
        /// The Script group is hidden, then shown only in display mode 1 or 2, with more than one
        /// function, when the selected channel's real index is at or past NombreVoie.
        /// </summary>
        public void ACTIVE_BUTTON3()
        {
            groupBox4.Visible = false;
            if ((this.maForm1.EnteteFichier->ModeDAffichage == 1) && ((this.maForm1.EnteteFichier->NombreFonction) > 1) && (this.VRAI_NUMERO(this.NumeroVoie) >= this.maForm1.EnteteFichier->NombreVoie))
                groupBox4.Visible = true;

            if ((this.maForm1.EnteteFichier->ModeDAffichage == 2) && ((this.maForm1.EnteteFichier->NombreFonction) > 1) && (this.VRAI_NUMERO(this.NumeroVoie) >= this.maForm1.EnteteFichier->NombreVoie))
                groupBox4.Visible = true;
        }

        public void PAINT_RETIC(System.Windows.Forms.PaintEventArgs e)
        {
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Only builds the controls. maForm1 and SavConf are assigned afterwards by the caller,
        /// before PremiereInit.
        /// </summary>
        public Retic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the components container, which owns both image lists and the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five tab pages (reticle, channel, logic, time base, cursor) and hooks each
        /// control event to the handlers below. It also sets the numeric bounds the setters rely
        /// on: Haut_VL up to 200, screen bounds up to 300, interval up to 10, thickness 1..8.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Retic));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageRetic = new System.Windows.Forms.TabPage();
            this.groupBoxXY = new System.Windows.Forms.GroupBox();
            this.groupBoxRetVL = new System.Windows.Forms.GroupBox();
            this.checkBox8EnDehors = new System.Windows.Forms.CheckBox();
            this.label_VL_Position = new System.Windows.Forms.Label();
            this.labelHauteur = new System.Windows.Forms.Label();
            this.numericUpDownHaut_VL = new System.Windows.Forms.NumericUpDown();
            this.comboBoxVLPos = new System.Windows.Forms.ComboBox();
            this.XY_grpbox_dot = new System.Windows.Forms.GroupBox();
            this.xy_dots = new System.Windows.Forms.RadioButton();
            this.XY_lines = new System.Windows.Forms.RadioButton();
            this.checkBoxret_perso = new System.Windows.Forms.CheckBox();
            this.chkbox_affborne = new System.Windows.Forms.CheckBox();
            this.checkBoxXY = new System.Windows.Forms.CheckBox();
            this.comboBoxVX = new System.Windows.Forms.ComboBox();
            this.labelVoieX = new System.Windows.Forms.Label();
            this.groupBox_retic2 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_NbRet = new System.Windows.Forms.NumericUpDown();
            this.labelIntervalle = new System.Windows.Forms.Label();
            this.label_NbRet = new System.Windows.Forms.Label();
            this.numericUpDownIntervalle = new System.Windows.Forms.NumericUpDown();
            this.label_Min = new System.Windows.Forms.Label();
            this.label_Max = new System.Windows.Forms.Label();
            this.label_NumRet = new System.Windows.Forms.Label();
            this.numericUpDown_minecran = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_maxecran = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ecran = new System.Windows.Forms.NumericUpDown();
            this.textBoxret_perso = new System.Windows.Forms.TextBox();
            this.groupBoxNomFichier = new System.Windows.Forms.GroupBox();
            this.textBoxTitre = new System.Windows.Forms.TextBox();
            this.textBoxNomFichier = new System.Windows.Forms.TextBox();
            this.button_Police_Texte = new System.Windows.Forms.Button();
            this.groupBoxCouleur = new System.Windows.Forms.GroupBox();
            this.button_CouleurFond = new System.Windows.Forms.Button();
            this.button_reticule = new System.Windows.Forms.Button();
            this.panelCoulFond = new System.Windows.Forms.Panel();
            this.panelCoulRetic = new System.Windows.Forms.Panel();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panelChannel = new System.Windows.Forms.Panel();
            this.textBoxNomVoie = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBoxFormat = new System.Windows.Forms.GroupBox();
            this.radioButtonFormatISO = new System.Windows.Forms.RadioButton();
            this.radioButtonFormatFIXE = new System.Windows.Forms.RadioButton();
            this.radioButtonFormatEXPO = new System.Windows.Forms.RadioButton();
            this.buttonModFonc = new System.Windows.Forms.Button();
            this.pictureBoxFH = new System.Windows.Forms.PictureBox();
            this.labelChgEcran = new System.Windows.Forms.Label();
            this.pictureBoxFB = new System.Windows.Forms.PictureBox();
            this.panelCoulVoie = new System.Windows.Forms.Panel();
            this.groupBoxRange = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.labelUnit = new System.Windows.Forms.Label();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.labelMax = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.textBoxMin = new System.Windows.Forms.TextBox();
            this.textBoxMax = new System.Windows.Forms.TextBox();
            this.buttonCoulVoie = new System.Windows.Forms.Button();
            this.labelEpaisseur = new System.Windows.Forms.Label();
            this.numericUpDownEpaisseur = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxPlusieurBorne = new System.Windows.Forms.CheckBox();
            this.checkBoxVerticale = new System.Windows.Forms.CheckBox();
            this.buttonPoliceBorne = new System.Windows.Forms.Button();
            this.checkBoxONOFF = new System.Windows.Forms.CheckBox();
            this.comboBox_Voie = new System.Windows.Forms.ComboBox();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.checkBoxLog9 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog10 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog11 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog12 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog13 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog14 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog15 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog16 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog8 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog7 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog6 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog5 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog3 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog4 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog2 = new System.Windows.Forms.CheckBox();
            this.checkBoxLog1 = new System.Windows.Forms.CheckBox();
            this.groupBox_VL = new System.Windows.Forms.GroupBox();
            this.panelCoulVL = new System.Windows.Forms.Panel();
            this.comboBoxVoieLog = new System.Windows.Forms.ComboBox();
            this.buttonCoulLog = new System.Windows.Forms.Button();
            this.tabPagebaseDeTemps = new System.Windows.Forms.TabPage();
            this.groupBoxTemps = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.panelDate = new System.Windows.Forms.Panel();
            this.labUnitTemps = new System.Windows.Forms.Label();
            this.numericUpDownArrTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDepart = new System.Windows.Forms.NumericUpDown();
            this.dateTimePickerArrivee = new System.Windows.Forms.DateTimePicker();
            this.labArrTime = new System.Windows.Forms.Label();
            this.labDebTime = new System.Windows.Forms.Label();
            this.dateTimePickerDepart = new System.Windows.Forms.DateTimePicker();
            this.radioTempsRelatif = new System.Windows.Forms.RadioButton();
            this.radiotempsAbsolue = new System.Windows.Forms.RadioButton();
            this.tabPageCurseur = new System.Windows.Forms.TabPage();
            this.groupBoxCurs = new System.Windows.Forms.GroupBox();
            this.checkBoxCurseurBoite = new System.Windows.Forms.CheckBox();
            this.groupBoxVoieCurseur = new System.Windows.Forms.GroupBox();
            this.comboBoxVoieCurseur = new System.Windows.Forms.ComboBox();
            this.checkBoxCurseurSuit = new System.Windows.Forms.CheckBox();
            this.buttonCoulCurseur = new System.Windows.Forms.Button();
            this.groupBoxCurseur = new System.Windows.Forms.GroupBox();
            this.labelNombreDeVoieCurseur = new System.Windows.Forms.Label();
            this.numericUpDownNombreDeVoieCurseur = new System.Windows.Forms.NumericUpDown();
            this.radioButtonCurseurBas = new System.Windows.Forms.RadioButton();
            this.radioButtonCurseurGauche = new System.Windows.Forms.RadioButton();
            this.radioButtonCurseurDroite = new System.Windows.Forms.RadioButton();
            this.radioButtonCurseurhaut = new System.Windows.Forms.RadioButton();
            this.checkBoxCurseurDansreticule = new System.Windows.Forms.CheckBox();
            this.panelCoulCurs = new System.Windows.Forms.Panel();
            this.button_init = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.button_exit = new System.Windows.Forms.Button();
            this.button_quit = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.tabControl1.SuspendLayout();
            this.tabPageRetic.SuspendLayout();
            this.groupBoxXY.SuspendLayout();
            this.groupBoxRetVL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHaut_VL)).BeginInit();
            this.XY_grpbox_dot.SuspendLayout();
            this.groupBox_retic2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NbRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIntervalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minecran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxecran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ecran)).BeginInit();
            this.groupBoxNomFichier.SuspendLayout();
            this.groupBoxCouleur.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelChannel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBoxFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFB)).BeginInit();
            this.groupBoxRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEpaisseur)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.groupBox_VL.SuspendLayout();
            this.tabPagebaseDeTemps.SuspendLayout();
            this.groupBoxTemps.SuspendLayout();
            this.panelDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArrTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepart)).BeginInit();
            this.tabPageCurseur.SuspendLayout();
            this.groupBoxCurs.SuspendLayout();
            this.groupBoxVoieCurseur.SuspendLayout();
            this.groupBoxCurseur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNombreDeVoieCurseur)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageRetic);
            this.tabControl1.Controls.Add(this.tabPageChannel);
            this.tabControl1.Controls.Add(this.tabPageLog);
            this.tabControl1.Controls.Add(this.tabPagebaseDeTemps);
            this.tabControl1.Controls.Add(this.tabPageCurseur);
            this.tabControl1.Location = new System.Drawing.Point(2, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(417, 520);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPageRetic
            // 
            this.tabPageRetic.BackColor = System.Drawing.Color.Transparent;
            this.tabPageRetic.Controls.Add(this.groupBoxXY);
            this.tabPageRetic.Controls.Add(this.groupBoxNomFichier);
            this.tabPageRetic.Controls.Add(this.groupBoxCouleur);
            this.tabPageRetic.Location = new System.Drawing.Point(4, 22);
            this.tabPageRetic.Name = "tabPageRetic";
            this.tabPageRetic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRetic.Size = new System.Drawing.Size(409, 494);
            this.tabPageRetic.TabIndex = 0;
            this.tabPageRetic.Text = "Retic0";
            this.tabPageRetic.UseVisualStyleBackColor = true;
            // 
            // groupBoxXY
            // 
            this.groupBoxXY.Controls.Add(this.groupBoxRetVL);
            this.groupBoxXY.Controls.Add(this.XY_grpbox_dot);
            this.groupBoxXY.Controls.Add(this.checkBoxret_perso);
            this.groupBoxXY.Controls.Add(this.chkbox_affborne);
            this.groupBoxXY.Controls.Add(this.checkBoxXY);
            this.groupBoxXY.Controls.Add(this.comboBoxVX);
            this.groupBoxXY.Controls.Add(this.labelVoieX);
            this.groupBoxXY.Controls.Add(this.groupBox_retic2);
            this.groupBoxXY.Controls.Add(this.textBoxret_perso);
            this.groupBoxXY.Location = new System.Drawing.Point(3, 137);
            this.groupBoxXY.Name = "groupBoxXY";
            this.groupBoxXY.Size = new System.Drawing.Size(400, 422);
            this.groupBoxXY.TabIndex = 27;
            this.groupBoxXY.TabStop = false;
            // 
            // groupBoxRetVL
            // 
            this.groupBoxRetVL.Controls.Add(this.checkBox8EnDehors);
            this.groupBoxRetVL.Controls.Add(this.label_VL_Position);
            this.groupBoxRetVL.Controls.Add(this.labelHauteur);
            this.groupBoxRetVL.Controls.Add(this.numericUpDownHaut_VL);
            this.groupBoxRetVL.Controls.Add(this.comboBoxVLPos);
            this.groupBoxRetVL.Location = new System.Drawing.Point(8, 42);
            this.groupBoxRetVL.Name = "groupBoxRetVL";
            this.groupBoxRetVL.Size = new System.Drawing.Size(384, 102);
            this.groupBoxRetVL.TabIndex = 12;
            this.groupBoxRetVL.TabStop = false;
            this.groupBoxRetVL.Enter += new System.EventHandler(this.groupBoxRetVL_Enter);
            // 
            // checkBox8EnDehors
            // 
            this.checkBox8EnDehors.AutoSize = true;
            this.checkBox8EnDehors.Location = new System.Drawing.Point(9, 19);
            this.checkBox8EnDehors.Name = "checkBox8EnDehors";
            this.checkBox8EnDehors.Size = new System.Drawing.Size(56, 17);
            this.checkBox8EnDehors.TabIndex = 11;
            this.checkBox8EnDehors.Text = "aaaaa";
            this.checkBox8EnDehors.UseVisualStyleBackColor = true;
            this.checkBox8EnDehors.CheckedChanged += new System.EventHandler(this.checkBox8EnDehors_CheckedChanged);
            // 
            // label_VL_Position
            // 
            this.label_VL_Position.AutoSize = true;
            this.label_VL_Position.Location = new System.Drawing.Point(6, 46);
            this.label_VL_Position.Name = "label_VL_Position";
            this.label_VL_Position.Size = new System.Drawing.Size(66, 13);
            this.label_VL_Position.TabIndex = 9;
            this.label_VL_Position.Text = "VL_Position:";
            // 
            // labelHauteur
            // 
            this.labelHauteur.AutoSize = true;
            this.labelHauteur.Location = new System.Drawing.Point(6, 72);
            this.labelHauteur.Name = "labelHauteur";
            this.labelHauteur.Size = new System.Drawing.Size(51, 13);
            this.labelHauteur.TabIndex = 6;
            this.labelHauteur.Text = "Hauteur :";
            // 
            // numericUpDownHaut_VL
            // 
            this.numericUpDownHaut_VL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownHaut_VL.Location = new System.Drawing.Point(90, 72);
            this.numericUpDownHaut_VL.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDownHaut_VL.Name = "numericUpDownHaut_VL";
            this.numericUpDownHaut_VL.Size = new System.Drawing.Size(75, 23);
            this.numericUpDownHaut_VL.TabIndex = 7;
            this.numericUpDownHaut_VL.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownHaut_VL.ValueChanged += new System.EventHandler(this.numericUpDownHaut_VL_ValueChanged);
            // 
            // comboBoxVLPos
            // 
            this.comboBoxVLPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVLPos.FormattingEnabled = true;
            this.comboBoxVLPos.Location = new System.Drawing.Point(90, 43);
            this.comboBoxVLPos.Name = "comboBoxVLPos";
            this.comboBoxVLPos.Size = new System.Drawing.Size(75, 21);
            this.comboBoxVLPos.TabIndex = 8;
            this.comboBoxVLPos.SelectedIndexChanged += new System.EventHandler(this.comboBoxVLPos_SelectedIndexChanged);
            // 
            // XY_grpbox_dot
            // 
            this.XY_grpbox_dot.Controls.Add(this.xy_dots);
            this.XY_grpbox_dot.Controls.Add(this.XY_lines);
            this.XY_grpbox_dot.Location = new System.Drawing.Point(19, 92);
            this.XY_grpbox_dot.Name = "XY_grpbox_dot";
            this.XY_grpbox_dot.Size = new System.Drawing.Size(177, 40);
            this.XY_grpbox_dot.TabIndex = 28;
            this.XY_grpbox_dot.TabStop = false;
            this.XY_grpbox_dot.Text = "XY Dot or Lines";
            // 
            // xy_dots
            // 
            this.xy_dots.AutoSize = true;
            this.xy_dots.Location = new System.Drawing.Point(19, 17);
            this.xy_dots.Name = "xy_dots";
            this.xy_dots.Size = new System.Drawing.Size(47, 17);
            this.xy_dots.TabIndex = 27;
            this.xy_dots.TabStop = true;
            this.xy_dots.Text = "Dots";
            this.xy_dots.UseVisualStyleBackColor = true;
            this.xy_dots.CheckedChanged += new System.EventHandler(this.xy_dots_CheckedChanged);
            // 
            // XY_lines
            // 
            this.XY_lines.AutoSize = true;
            this.XY_lines.Location = new System.Drawing.Point(112, 17);
            this.XY_lines.Name = "XY_lines";
            this.XY_lines.Size = new System.Drawing.Size(50, 17);
            this.XY_lines.TabIndex = 27;
            this.XY_lines.TabStop = true;
            this.XY_lines.Text = "Lines";
            this.XY_lines.UseVisualStyleBackColor = true;
            this.XY_lines.CheckedChanged += new System.EventHandler(this.XY_lines_CheckedChanged);
            // 
            // checkBoxret_perso
            // 
            this.checkBoxret_perso.AutoSize = true;
            this.checkBoxret_perso.Location = new System.Drawing.Point(8, 301);
            this.checkBoxret_perso.Name = "checkBoxret_perso";
            this.checkBoxret_perso.Size = new System.Drawing.Size(128, 17);
            this.checkBoxret_perso.TabIndex = 25;
            this.checkBoxret_perso.Text = "Réticule Personnalisé";
            this.checkBoxret_perso.UseVisualStyleBackColor = true;
            this.checkBoxret_perso.CheckStateChanged += new System.EventHandler(this.checkBoxret_perso_CheckedChanged);
            // 
            // chkbox_affborne
            // 
            this.chkbox_affborne.AutoSize = true;
            this.chkbox_affborne.Checked = true;
            this.chkbox_affborne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbox_affborne.Location = new System.Drawing.Point(66, 19);
            this.chkbox_affborne.Name = "chkbox_affborne";
            this.chkbox_affborne.Size = new System.Drawing.Size(107, 17);
            this.chkbox_affborne.TabIndex = 25;
            this.chkbox_affborne.Text = "Affichage Bornes";
            this.chkbox_affborne.UseVisualStyleBackColor = true;
            this.chkbox_affborne.CheckedChanged += new System.EventHandler(this.chkbox_affborne_CheckedChanged);
            // 
            // checkBoxXY
            // 
            this.checkBoxXY.AutoSize = true;
            this.checkBoxXY.Location = new System.Drawing.Point(8, 19);
            this.checkBoxXY.Name = "checkBoxXY";
            this.checkBoxXY.Size = new System.Drawing.Size(40, 17);
            this.checkBoxXY.TabIndex = 25;
            this.checkBoxXY.Text = "XY";
            this.checkBoxXY.UseVisualStyleBackColor = true;
            this.checkBoxXY.CheckedChanged += new System.EventHandler(this.checkBoxXY_CheckedChanged);
            // 
            // comboBoxVX
            // 
            this.comboBoxVX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxVX.FormattingEnabled = true;
            this.comboBoxVX.Items.AddRange(new object[] {
            "AA",
            "BB",
            "CC"});
            this.comboBoxVX.Location = new System.Drawing.Point(131, 48);
            this.comboBoxVX.Name = "comboBoxVX";
            this.comboBoxVX.Size = new System.Drawing.Size(254, 21);
            this.comboBoxVX.TabIndex = 24;
            this.comboBoxVX.SelectedIndexChanged += new System.EventHandler(this.comboBoxVX_SelectedIndexChanged);
            // 
            // labelVoieX
            // 
            this.labelVoieX.AutoSize = true;
            this.labelVoieX.Location = new System.Drawing.Point(22, 56);
            this.labelVoieX.Name = "labelVoieX";
            this.labelVoieX.Size = new System.Drawing.Size(24, 13);
            this.labelVoieX.TabIndex = 26;
            this.labelVoieX.Text = "VX:";
            // 
            // groupBox_retic2
            // 
            this.groupBox_retic2.Controls.Add(this.numericUpDown_NbRet);
            this.groupBox_retic2.Controls.Add(this.labelIntervalle);
            this.groupBox_retic2.Controls.Add(this.label_NbRet);
            this.groupBox_retic2.Controls.Add(this.numericUpDownIntervalle);
            this.groupBox_retic2.Controls.Add(this.label_Min);
            this.groupBox_retic2.Controls.Add(this.label_Max);
            this.groupBox_retic2.Controls.Add(this.label_NumRet);
            this.groupBox_retic2.Controls.Add(this.numericUpDown_minecran);
            this.groupBox_retic2.Controls.Add(this.numericUpDown_maxecran);
            this.groupBox_retic2.Controls.Add(this.numericUpDown_ecran);
            this.groupBox_retic2.Location = new System.Drawing.Point(8, 150);
            this.groupBox_retic2.Name = "groupBox_retic2";
            this.groupBox_retic2.Size = new System.Drawing.Size(384, 143);
            this.groupBox_retic2.TabIndex = 0;
            this.groupBox_retic2.TabStop = false;
            this.groupBox_retic2.Enter += new System.EventHandler(this.groupBox_retic2_Enter);
            // 
            // numericUpDown_NbRet
            // 
            this.numericUpDown_NbRet.AutoSize = true;
            this.numericUpDown_NbRet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_NbRet.Location = new System.Drawing.Point(128, 14);
            this.numericUpDown_NbRet.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_NbRet.Name = "numericUpDown_NbRet";
            this.numericUpDown_NbRet.Size = new System.Drawing.Size(52, 23);
            this.numericUpDown_NbRet.TabIndex = 2;
            this.numericUpDown_NbRet.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_NbRet.ValueChanged += new System.EventHandler(this.numericUpDown_NbRet_ValueChanged);
            // 
            // labelIntervalle
            // 
            this.labelIntervalle.AutoSize = true;
            this.labelIntervalle.Location = new System.Drawing.Point(8, 108);
            this.labelIntervalle.Name = "labelIntervalle";
            this.labelIntervalle.Size = new System.Drawing.Size(49, 13);
            this.labelIntervalle.TabIndex = 17;
            this.labelIntervalle.Text = "labelinter";
            // 
            // label_NbRet
            // 
            this.label_NbRet.AutoSize = true;
            this.label_NbRet.Location = new System.Drawing.Point(9, 16);
            this.label_NbRet.Name = "label_NbRet";
            this.label_NbRet.Size = new System.Drawing.Size(72, 13);
            this.label_NbRet.TabIndex = 1;
            this.label_NbRet.Text = "label_NbRet :";
            // 
            // numericUpDownIntervalle
            // 
            this.numericUpDownIntervalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownIntervalle.Location = new System.Drawing.Point(128, 100);
            this.numericUpDownIntervalle.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownIntervalle.Name = "numericUpDownIntervalle";
            this.numericUpDownIntervalle.Size = new System.Drawing.Size(44, 23);
            this.numericUpDownIntervalle.TabIndex = 16;
            this.numericUpDownIntervalle.ValueChanged += new System.EventHandler(this.numericUpDownIntervalle_ValueChanged);
            // 
            // label_Min
            // 
            this.label_Min.AutoSize = true;
            this.label_Min.Location = new System.Drawing.Point(227, 108);
            this.label_Min.Name = "label_Min";
            this.label_Min.Size = new System.Drawing.Size(23, 13);
            this.label_Min.TabIndex = 15;
            this.label_Min.Text = "min";
            // 
            // label_Max
            // 
            this.label_Max.AutoSize = true;
            this.label_Max.Location = new System.Drawing.Point(227, 59);
            this.label_Max.Name = "label_Max";
            this.label_Max.Size = new System.Drawing.Size(26, 13);
            this.label_Max.TabIndex = 14;
            this.label_Max.Text = "max";
            // 
            // label_NumRet
            // 
            this.label_NumRet.AutoSize = true;
            this.label_NumRet.Location = new System.Drawing.Point(9, 66);
            this.label_NumRet.Name = "label_NumRet";
            this.label_NumRet.Size = new System.Drawing.Size(80, 13);
            this.label_NumRet.TabIndex = 13;
            this.label_NumRet.Text = "label_NumRet :";
            // 
            // numericUpDown_minecran
            // 
            this.numericUpDown_minecran.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_minecran.Location = new System.Drawing.Point(273, 59);
            this.numericUpDown_minecran.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDown_minecran.Name = "numericUpDown_minecran";
            this.numericUpDown_minecran.Size = new System.Drawing.Size(44, 23);
            this.numericUpDown_minecran.TabIndex = 12;
            this.numericUpDown_minecran.ValueChanged += new System.EventHandler(this.numericUpDown_minecran_ValueChanged);
            // 
            // numericUpDown_maxecran
            // 
            this.numericUpDown_maxecran.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_maxecran.Location = new System.Drawing.Point(273, 101);
            this.numericUpDown_maxecran.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDown_maxecran.Name = "numericUpDown_maxecran";
            this.numericUpDown_maxecran.Size = new System.Drawing.Size(44, 23);
            this.numericUpDown_maxecran.TabIndex = 11;
            this.numericUpDown_maxecran.ValueChanged += new System.EventHandler(this.numericUpDown_maxecran_ValueChanged);
            // 
            // numericUpDown_ecran
            // 
            this.numericUpDown_ecran.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_ecran.Location = new System.Drawing.Point(129, 57);
            this.numericUpDown_ecran.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ecran.Name = "numericUpDown_ecran";
            this.numericUpDown_ecran.Size = new System.Drawing.Size(44, 23);
            this.numericUpDown_ecran.TabIndex = 10;
            this.numericUpDown_ecran.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ecran.ValueChanged += new System.EventHandler(this.numericUpDown_ecran_ValueChanged);
            // 
            // textBoxret_perso
            // 
            this.textBoxret_perso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxret_perso.Location = new System.Drawing.Point(8, 324);
            this.textBoxret_perso.Name = "textBoxret_perso";
            this.textBoxret_perso.Size = new System.Drawing.Size(290, 20);
            this.textBoxret_perso.TabIndex = 25;
            this.textBoxret_perso.TextChanged += new System.EventHandler(this.textBoxTitre_TextChanged);
            this.textBoxret_perso.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxret_perso_MouseDoubleClick);
            // 
            // groupBoxNomFichier
            // 
            this.groupBoxNomFichier.Controls.Add(this.textBoxTitre);
            this.groupBoxNomFichier.Controls.Add(this.textBoxNomFichier);
            this.groupBoxNomFichier.Controls.Add(this.button_Police_Texte);
            this.groupBoxNomFichier.Location = new System.Drawing.Point(4, 67);
            this.groupBoxNomFichier.Name = "groupBoxNomFichier";
            this.groupBoxNomFichier.Size = new System.Drawing.Size(400, 68);
            this.groupBoxNomFichier.TabIndex = 23;
            this.groupBoxNomFichier.TabStop = false;
            this.groupBoxNomFichier.Enter += new System.EventHandler(this.groupBoxNomFichier_Enter);
            // 
            // textBoxTitre
            // 
            this.textBoxTitre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTitre.Location = new System.Drawing.Point(95, 38);
            this.textBoxTitre.Name = "textBoxTitre";
            this.textBoxTitre.Size = new System.Drawing.Size(290, 20);
            this.textBoxTitre.TabIndex = 25;
            this.toolTip1.SetToolTip(this.textBoxTitre, "text");
            this.textBoxTitre.TextChanged += new System.EventHandler(this.textBoxTitre_TextChanged);
            // 
            // textBoxNomFichier
            // 
            this.textBoxNomFichier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNomFichier.Location = new System.Drawing.Point(95, 9);
            this.textBoxNomFichier.Name = "textBoxNomFichier";
            this.textBoxNomFichier.Size = new System.Drawing.Size(290, 20);
            this.textBoxNomFichier.TabIndex = 24;
            this.toolTip1.SetToolTip(this.textBoxNomFichier, "text");
            this.textBoxNomFichier.TextChanged += new System.EventHandler(this.textBoxNomFichier_TextChanged);
            this.textBoxNomFichier.Leave += new System.EventHandler(this.textBoxNomFichier_Leave);
            this.textBoxNomFichier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNomFichier_KeyPress);
            // 
            // button_Police_Texte
            // 
            this.button_Police_Texte.Location = new System.Drawing.Point(15, 19);
            this.button_Police_Texte.Name = "button_Police_Texte";
            this.button_Police_Texte.Size = new System.Drawing.Size(75, 23);
            this.button_Police_Texte.TabIndex = 23;
            this.button_Police_Texte.Text = "text";
            this.button_Police_Texte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Police_Texte.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Police_Texte.UseVisualStyleBackColor = true;
            this.button_Police_Texte.Click += new System.EventHandler(this.button_Police_Texte_Click);
            // 
            // groupBoxCouleur
            // 
            this.groupBoxCouleur.Controls.Add(this.button_CouleurFond);
            this.groupBoxCouleur.Controls.Add(this.button_reticule);
            this.groupBoxCouleur.Controls.Add(this.panelCoulFond);
            this.groupBoxCouleur.Controls.Add(this.panelCoulRetic);
            this.groupBoxCouleur.Location = new System.Drawing.Point(4, 6);
            this.groupBoxCouleur.Name = "groupBoxCouleur";
            this.groupBoxCouleur.Size = new System.Drawing.Size(400, 55);
            this.groupBoxCouleur.TabIndex = 14;
            this.groupBoxCouleur.TabStop = false;
            this.groupBoxCouleur.Text = "Color";
            // 
            // button_CouleurFond
            // 
            this.button_CouleurFond.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CouleurFond.Location = new System.Drawing.Point(15, 15);
            this.button_CouleurFond.Name = "button_CouleurFond";
            this.button_CouleurFond.Size = new System.Drawing.Size(75, 24);
            this.button_CouleurFond.TabIndex = 3;
            this.button_CouleurFond.Text = "Fond";
            this.button_CouleurFond.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_CouleurFond.UseVisualStyleBackColor = true;
            this.button_CouleurFond.Click += new System.EventHandler(this.button_CouleurFond_Click);
            // 
            // button_reticule
            // 
            this.button_reticule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_reticule.Location = new System.Drawing.Point(140, 15);
            this.button_reticule.Name = "button_reticule";
            this.button_reticule.Size = new System.Drawing.Size(75, 24);
            this.button_reticule.TabIndex = 16;
            this.button_reticule.Text = "Couleur Réticule";
            this.button_reticule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_reticule.UseVisualStyleBackColor = true;
            this.button_reticule.Click += new System.EventHandler(this.button_reticule_Click);
            // 
            // panelCoulFond
            // 
            this.panelCoulFond.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCoulFond.Location = new System.Drawing.Point(96, 19);
            this.panelCoulFond.Name = "panelCoulFond";
            this.panelCoulFond.Size = new System.Drawing.Size(35, 20);
            this.panelCoulFond.TabIndex = 11;
            // 
            // panelCoulRetic
            // 
            this.panelCoulRetic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCoulRetic.Location = new System.Drawing.Point(221, 19);
            this.panelCoulRetic.Name = "panelCoulRetic";
            this.panelCoulRetic.Size = new System.Drawing.Size(35, 20);
            this.panelCoulRetic.TabIndex = 20;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.BackColor = System.Drawing.Color.Transparent;
            this.tabPageChannel.Controls.Add(this.groupBox2);
            this.tabPageChannel.Controls.Add(this.groupBox1);
            this.tabPageChannel.Controls.Add(this.checkBoxONOFF);
            this.tabPageChannel.Controls.Add(this.comboBox_Voie);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChannel.Size = new System.Drawing.Size(409, 494);
            this.tabPageChannel.TabIndex = 1;
            this.tabPageChannel.Text = "Chan";
            this.tabPageChannel.UseVisualStyleBackColor = true;
            this.tabPageChannel.Click += new System.EventHandler(this.tabPageChannel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelChannel);
            this.groupBox2.Location = new System.Drawing.Point(6, 105);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(395, 379);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            // 
            // panelChannel
            // 
            this.panelChannel.Controls.Add(this.textBoxNomVoie);
            this.panelChannel.Controls.Add(this.groupBox4);
            this.panelChannel.Controls.Add(this.groupBoxFormat);
            this.panelChannel.Controls.Add(this.buttonModFonc);
            this.panelChannel.Controls.Add(this.pictureBoxFH);
            this.panelChannel.Controls.Add(this.labelChgEcran);
            this.panelChannel.Controls.Add(this.pictureBoxFB);
            this.panelChannel.Controls.Add(this.panelCoulVoie);
            this.panelChannel.Controls.Add(this.groupBoxRange);
            this.panelChannel.Controls.Add(this.buttonCoulVoie);
            this.panelChannel.Controls.Add(this.labelEpaisseur);
            this.panelChannel.Controls.Add(this.numericUpDownEpaisseur);
            this.panelChannel.Location = new System.Drawing.Point(7, 19);
            this.panelChannel.Name = "panelChannel";
            this.panelChannel.Size = new System.Drawing.Size(382, 354);
            this.panelChannel.TabIndex = 14;
            // 
            // textBoxNomVoie
            // 
            this.textBoxNomVoie.Location = new System.Drawing.Point(15, 12);
            this.textBoxNomVoie.Name = "textBoxNomVoie";
            this.textBoxNomVoie.Size = new System.Drawing.Size(356, 20);
            this.textBoxNomVoie.TabIndex = 0;
            this.textBoxNomVoie.TextChanged += new System.EventHandler(this.textBoxNomVoie_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button3);
            this.groupBox4.Location = new System.Drawing.Point(182, 152);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(189, 94);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            // 
            // button3
            // 
            this.button3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3.Location = new System.Drawing.Point(41, 36);
            this.button3.Margin = new System.Windows.Forms.Padding(2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 0;
            this.button3.Text = "Script";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBoxFormat
            // 
            this.groupBoxFormat.Controls.Add(this.radioButtonFormatISO);
            this.groupBoxFormat.Controls.Add(this.radioButtonFormatFIXE);
            this.groupBoxFormat.Controls.Add(this.radioButtonFormatEXPO);
            this.groupBoxFormat.Location = new System.Drawing.Point(8, 152);
            this.groupBoxFormat.Name = "groupBoxFormat";
            this.groupBoxFormat.Size = new System.Drawing.Size(169, 94);
            this.groupBoxFormat.TabIndex = 20;
            this.groupBoxFormat.TabStop = false;
            this.groupBoxFormat.Text = "Format";
            // 
            // radioButtonFormatISO
            // 
            this.radioButtonFormatISO.AutoSize = true;
            this.radioButtonFormatISO.Location = new System.Drawing.Point(19, 14);
            this.radioButtonFormatISO.Name = "radioButtonFormatISO";
            this.radioButtonFormatISO.Size = new System.Drawing.Size(46, 17);
            this.radioButtonFormatISO.TabIndex = 17;
            this.radioButtonFormatISO.TabStop = true;
            this.radioButtonFormatISO.Text = "For1";
            this.radioButtonFormatISO.UseVisualStyleBackColor = true;
            this.radioButtonFormatISO.CheckedChanged += new System.EventHandler(this.radioButtonFormatISO_CheckedChanged);
            // 
            // radioButtonFormatFIXE
            // 
            this.radioButtonFormatFIXE.AutoSize = true;
            this.radioButtonFormatFIXE.Location = new System.Drawing.Point(19, 64);
            this.radioButtonFormatFIXE.Name = "radioButtonFormatFIXE";
            this.radioButtonFormatFIXE.Size = new System.Drawing.Size(46, 17);
            this.radioButtonFormatFIXE.TabIndex = 19;
            this.radioButtonFormatFIXE.TabStop = true;
            this.radioButtonFormatFIXE.Text = "For3";
            this.radioButtonFormatFIXE.UseVisualStyleBackColor = true;
            this.radioButtonFormatFIXE.CheckedChanged += new System.EventHandler(this.radioButtonFormatFIXE_CheckedChanged);
            // 
            // radioButtonFormatEXPO
            // 
            this.radioButtonFormatEXPO.AutoSize = true;
            this.radioButtonFormatEXPO.Location = new System.Drawing.Point(19, 39);
            this.radioButtonFormatEXPO.Name = "radioButtonFormatEXPO";
            this.radioButtonFormatEXPO.Size = new System.Drawing.Size(46, 17);
            this.radioButtonFormatEXPO.TabIndex = 18;
            this.radioButtonFormatEXPO.TabStop = true;
            this.radioButtonFormatEXPO.Text = "For2";
            this.radioButtonFormatEXPO.UseVisualStyleBackColor = true;
            this.radioButtonFormatEXPO.CheckedChanged += new System.EventHandler(this.radioButtonFormatEXPO_CheckedChanged);
            // 
            // buttonModFonc
            // 
            this.buttonModFonc.Location = new System.Drawing.Point(296, 50);
            this.buttonModFonc.Name = "buttonModFonc";
            this.buttonModFonc.Size = new System.Drawing.Size(75, 23);
            this.buttonModFonc.TabIndex = 16;
            this.buttonModFonc.Text = "Modfonc";
            this.buttonModFonc.UseVisualStyleBackColor = true;
            this.buttonModFonc.Click += new System.EventHandler(this.buttonModFonc_Click);
            // 
            // pictureBoxFH
            // 
            this.pictureBoxFH.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFH.Image")));
            this.pictureBoxFH.Location = new System.Drawing.Point(165, 47);
            this.pictureBoxFH.Name = "pictureBoxFH";
            this.pictureBoxFH.Size = new System.Drawing.Size(32, 26);
            this.pictureBoxFH.TabIndex = 1;
            this.pictureBoxFH.TabStop = false;
            this.pictureBoxFH.Click += new System.EventHandler(this.pictureBoxFH_Click);
            // 
            // labelChgEcran
            // 
            this.labelChgEcran.AutoSize = true;
            this.labelChgEcran.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelChgEcran.Location = new System.Drawing.Point(12, 55);
            this.labelChgEcran.Name = "labelChgEcran";
            this.labelChgEcran.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelChgEcran.Size = new System.Drawing.Size(35, 13);
            this.labelChgEcran.TabIndex = 3;
            this.labelChgEcran.Text = "label1";
            this.labelChgEcran.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxFB
            // 
            this.pictureBoxFB.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxFB.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFB.Image")));
            this.pictureBoxFB.Location = new System.Drawing.Point(127, 47);
            this.pictureBoxFB.Name = "pictureBoxFB";
            this.pictureBoxFB.Size = new System.Drawing.Size(32, 26);
            this.pictureBoxFB.TabIndex = 2;
            this.pictureBoxFB.TabStop = false;
            this.pictureBoxFB.Click += new System.EventHandler(this.pictureBoxFB_Click);
            // 
            // panelCoulVoie
            // 
            this.panelCoulVoie.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCoulVoie.Location = new System.Drawing.Point(96, 89);
            this.panelCoulVoie.Name = "panelCoulVoie";
            this.panelCoulVoie.Size = new System.Drawing.Size(35, 20);
            this.panelCoulVoie.TabIndex = 12;
            // 
            // groupBoxRange
            // 
            this.groupBoxRange.Controls.Add(this.button4);
            this.groupBoxRange.Controls.Add(this.labelUnit);
            this.groupBoxRange.Controls.Add(this.labelUnit1);
            this.groupBoxRange.Controls.Add(this.labelMax);
            this.groupBoxRange.Controls.Add(this.labelMin);
            this.groupBoxRange.Controls.Add(this.textBoxMin);
            this.groupBoxRange.Controls.Add(this.textBoxMax);
            this.groupBoxRange.Location = new System.Drawing.Point(8, 251);
            this.groupBoxRange.Name = "groupBoxRange";
            this.groupBoxRange.Size = new System.Drawing.Size(363, 100);
            this.groupBoxRange.TabIndex = 10;
            this.groupBoxRange.TabStop = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(267, 45);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 18;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnit.Location = new System.Drawing.Point(190, 65);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(51, 16);
            this.labelUnit.TabIndex = 17;
            this.labelUnit.Text = "label2";
            // 
            // labelUnit1
            // 
            this.labelUnit1.AutoSize = true;
            this.labelUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnit1.Location = new System.Drawing.Point(190, 29);
            this.labelUnit1.Name = "labelUnit1";
            this.labelUnit1.Size = new System.Drawing.Size(51, 16);
            this.labelUnit1.TabIndex = 16;
            this.labelUnit1.Text = "label1";
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(28, 25);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(30, 13);
            this.labelMax.TabIndex = 13;
            this.labelMax.Text = "Max:";
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point(28, 69);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(27, 13);
            this.labelMin.TabIndex = 12;
            this.labelMin.Text = "Min:";
            // 
            // textBoxMin
            // 
            this.textBoxMin.CausesValidation = false;
            this.textBoxMin.Location = new System.Drawing.Point(75, 62);
            this.textBoxMin.Name = "textBoxMin";
            this.textBoxMin.Size = new System.Drawing.Size(100, 20);
            this.textBoxMin.TabIndex = 7;
            this.textBoxMin.TextChanged += new System.EventHandler(this.textBoxMin_TextChanged);
            this.textBoxMin.Leave += new System.EventHandler(this.textBoxMin_Leave);
            this.textBoxMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMin_KeyPress);
            // 
            // textBoxMax
            // 
            this.textBoxMax.CausesValidation = false;
            this.textBoxMax.Location = new System.Drawing.Point(75, 22);
            this.textBoxMax.Name = "textBoxMax";
            this.textBoxMax.Size = new System.Drawing.Size(100, 20);
            this.textBoxMax.TabIndex = 6;
            this.textBoxMax.TextChanged += new System.EventHandler(this.textBoxMax_TextChanged);
            this.textBoxMax.Leave += new System.EventHandler(this.textBoxMax_Leave);
            this.textBoxMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMax_KeyPress);
            // 
            // buttonCoulVoie
            // 
            this.buttonCoulVoie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCoulVoie.Location = new System.Drawing.Point(15, 89);
            this.buttonCoulVoie.Name = "buttonCoulVoie";
            this.buttonCoulVoie.Size = new System.Drawing.Size(75, 20);
            this.buttonCoulVoie.TabIndex = 3;
            this.buttonCoulVoie.Text = "Couk";
            this.buttonCoulVoie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCoulVoie.UseVisualStyleBackColor = true;
            this.buttonCoulVoie.Click += new System.EventHandler(this.buttonCoulVoie_Click);
            // 
            // labelEpaisseur
            // 
            this.labelEpaisseur.AutoSize = true;
            this.labelEpaisseur.Location = new System.Drawing.Point(12, 123);
            this.labelEpaisseur.Name = "labelEpaisseur";
            this.labelEpaisseur.Size = new System.Drawing.Size(26, 13);
            this.labelEpaisseur.TabIndex = 5;
            this.labelEpaisseur.Text = "Ep :";
            // 
            // numericUpDownEpaisseur
            // 
            this.numericUpDownEpaisseur.Location = new System.Drawing.Point(96, 123);
            this.numericUpDownEpaisseur.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDownEpaisseur.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownEpaisseur.Name = "numericUpDownEpaisseur";
            this.numericUpDownEpaisseur.Size = new System.Drawing.Size(43, 20);
            this.numericUpDownEpaisseur.TabIndex = 4;
            this.numericUpDownEpaisseur.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownEpaisseur.ValueChanged += new System.EventHandler(this.numericUpDownEpaisseur_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxPlusieurBorne);
            this.groupBox1.Controls.Add(this.checkBoxVerticale);
            this.groupBox1.Controls.Add(this.buttonPoliceBorne);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(395, 64);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // checkBoxPlusieurBorne
            // 
            this.checkBoxPlusieurBorne.AutoSize = true;
            this.checkBoxPlusieurBorne.Location = new System.Drawing.Point(122, 42);
            this.checkBoxPlusieurBorne.Name = "checkBoxPlusieurBorne";
            this.checkBoxPlusieurBorne.Size = new System.Drawing.Size(38, 17);
            this.checkBoxPlusieurBorne.TabIndex = 12;
            this.checkBoxPlusieurBorne.Text = "pp";
            this.checkBoxPlusieurBorne.UseVisualStyleBackColor = true;
            this.checkBoxPlusieurBorne.CheckedChanged += new System.EventHandler(this.checkBoxPlusieurBorne_CheckedChanged);
            // 
            // checkBoxVerticale
            // 
            this.checkBoxVerticale.AutoSize = true;
            this.checkBoxVerticale.Location = new System.Drawing.Point(122, 19);
            this.checkBoxVerticale.Name = "checkBoxVerticale";
            this.checkBoxVerticale.Size = new System.Drawing.Size(44, 17);
            this.checkBoxVerticale.TabIndex = 12;
            this.checkBoxVerticale.Text = "vert";
            this.checkBoxVerticale.UseVisualStyleBackColor = true;
            this.checkBoxVerticale.CheckedChanged += new System.EventHandler(this.checkBoxVerticale_CheckedChanged);
            // 
            // buttonPoliceBorne
            // 
            this.buttonPoliceBorne.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPoliceBorne.Location = new System.Drawing.Point(15, 19);
            this.buttonPoliceBorne.Name = "buttonPoliceBorne";
            this.buttonPoliceBorne.Size = new System.Drawing.Size(75, 25);
            this.buttonPoliceBorne.TabIndex = 19;
            this.buttonPoliceBorne.Text = "Poli";
            this.buttonPoliceBorne.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPoliceBorne.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPoliceBorne.UseVisualStyleBackColor = true;
            this.buttonPoliceBorne.Click += new System.EventHandler(this.buttonPoliceBorne_Click);
            // 
            // checkBoxONOFF
            // 
            this.checkBoxONOFF.AutoSize = true;
            this.checkBoxONOFF.Location = new System.Drawing.Point(351, 80);
            this.checkBoxONOFF.Name = "checkBoxONOFF";
            this.checkBoxONOFF.Size = new System.Drawing.Size(42, 17);
            this.checkBoxONOFF.TabIndex = 13;
            this.checkBoxONOFF.Text = "ON";
            this.checkBoxONOFF.UseVisualStyleBackColor = true;
            this.checkBoxONOFF.CheckedChanged += new System.EventHandler(this.checkBoxONOFF_CheckedChanged);
            // 
            // comboBox_Voie
            // 
            this.comboBox_Voie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Voie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_Voie.FormattingEnabled = true;
            this.comboBox_Voie.Items.AddRange(new object[] {
            "AA",
            "BB",
            "CC"});
            this.comboBox_Voie.Location = new System.Drawing.Point(8, 78);
            this.comboBox_Voie.Name = "comboBox_Voie";
            this.comboBox_Voie.Size = new System.Drawing.Size(324, 21);
            this.comboBox_Voie.TabIndex = 0;
            this.comboBox_Voie.SelectedIndexChanged += new System.EventHandler(this.comboBox_Voie_SelectedIndexChanged);
            // 
            // tabPageLog
            // 
            this.tabPageLog.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tabPageLog.Controls.Add(this.checkBoxLog9);
            this.tabPageLog.Controls.Add(this.checkBoxLog10);
            this.tabPageLog.Controls.Add(this.checkBoxLog11);
            this.tabPageLog.Controls.Add(this.checkBoxLog12);
            this.tabPageLog.Controls.Add(this.checkBoxLog13);
            this.tabPageLog.Controls.Add(this.checkBoxLog14);
            this.tabPageLog.Controls.Add(this.checkBoxLog15);
            this.tabPageLog.Controls.Add(this.checkBoxLog16);
            this.tabPageLog.Controls.Add(this.checkBoxLog8);
            this.tabPageLog.Controls.Add(this.checkBoxLog7);
            this.tabPageLog.Controls.Add(this.checkBoxLog6);
            this.tabPageLog.Controls.Add(this.checkBoxLog5);
            this.tabPageLog.Controls.Add(this.checkBoxLog3);
            this.tabPageLog.Controls.Add(this.checkBoxLog4);
            this.tabPageLog.Controls.Add(this.checkBoxLog2);
            this.tabPageLog.Controls.Add(this.checkBoxLog1);
            this.tabPageLog.Controls.Add(this.groupBox_VL);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(409, 494);
            this.tabPageLog.TabIndex = 3;
            this.tabPageLog.Text = "Log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            this.tabPageLog.Click += new System.EventHandler(this.tabPageLog_Click);
            // 
            // checkBoxLog9
            // 
            this.checkBoxLog9.AutoSize = true;
            this.checkBoxLog9.Location = new System.Drawing.Point(201, 154);
            this.checkBoxLog9.Name = "checkBoxLog9";
            this.checkBoxLog9.Size = new System.Drawing.Size(80, 17);
            this.checkBoxLog9.TabIndex = 28;
            this.checkBoxLog9.Text = "checkBox9";
            this.checkBoxLog9.UseVisualStyleBackColor = true;
            this.checkBoxLog9.CheckedChanged += new System.EventHandler(this.checkBoxLog9_CheckedChanged);
            // 
            // checkBoxLog10
            // 
            this.checkBoxLog10.AutoSize = true;
            this.checkBoxLog10.Location = new System.Drawing.Point(201, 177);
            this.checkBoxLog10.Name = "checkBoxLog10";
            this.checkBoxLog10.Size = new System.Drawing.Size(86, 17);
            this.checkBoxLog10.TabIndex = 27;
            this.checkBoxLog10.Text = "checkBox10";
            this.checkBoxLog10.UseVisualStyleBackColor = true;
            this.checkBoxLog10.CheckedChanged += new System.EventHandler(this.checkBoxLog10_CheckedChanged);
            // 
            // checkBoxLog11
            // 
            this.checkBoxLog11.AutoSize = true;
            this.checkBoxLog11.Location = new System.Drawing.Point(201, 200);
            this.checkBoxLog11.Name = "checkBoxLog11";
            this.checkBoxLog11.Size = new System.Drawing.Size(104, 17);
            this.checkBoxLog11.TabIndex = 26;
            this.checkBoxLog11.Text = "checkBoxLog11";
            this.checkBoxLog11.UseVisualStyleBackColor = true;
            this.checkBoxLog11.CheckedChanged += new System.EventHandler(this.checkBoxLog11_CheckedChanged);
            // 
            // checkBoxLog12
            // 
            this.checkBoxLog12.AutoSize = true;
            this.checkBoxLog12.Location = new System.Drawing.Point(201, 223);
            this.checkBoxLog12.Name = "checkBoxLog12";
            this.checkBoxLog12.Size = new System.Drawing.Size(100, 17);
            this.checkBoxLog12.TabIndex = 25;
            this.checkBoxLog12.Text = "checkBoxlog12";
            this.checkBoxLog12.UseVisualStyleBackColor = true;
            this.checkBoxLog12.CheckedChanged += new System.EventHandler(this.checkBoxLog12_CheckedChanged);
            // 
            // checkBoxLog13
            // 
            this.checkBoxLog13.AllowDrop = true;
            this.checkBoxLog13.AutoSize = true;
            this.checkBoxLog13.Location = new System.Drawing.Point(201, 246);
            this.checkBoxLog13.Name = "checkBoxLog13";
            this.checkBoxLog13.Size = new System.Drawing.Size(86, 17);
            this.checkBoxLog13.TabIndex = 24;
            this.checkBoxLog13.Text = "checkBox13";
            this.checkBoxLog13.UseVisualStyleBackColor = true;
            this.checkBoxLog13.CheckedChanged += new System.EventHandler(this.checkBoxLog13_CheckedChanged);
            // 
            // checkBoxLog14
            // 
            this.checkBoxLog14.AutoSize = true;
            this.checkBoxLog14.Location = new System.Drawing.Point(201, 269);
            this.checkBoxLog14.Name = "checkBoxLog14";
            this.checkBoxLog14.Size = new System.Drawing.Size(86, 17);
            this.checkBoxLog14.TabIndex = 23;
            this.checkBoxLog14.Text = "checkBox14";
            this.checkBoxLog14.UseVisualStyleBackColor = true;
            this.checkBoxLog14.CheckedChanged += new System.EventHandler(this.checkBoxLog14_CheckedChanged);
            // 
            // checkBoxLog15
            // 
            this.checkBoxLog15.AutoSize = true;
            this.checkBoxLog15.Location = new System.Drawing.Point(201, 292);
            this.checkBoxLog15.Name = "checkBoxLog15";
            this.checkBoxLog15.Size = new System.Drawing.Size(86, 17);
            this.checkBoxLog15.TabIndex = 22;
            this.checkBoxLog15.Text = "checkBox15";
            this.checkBoxLog15.UseVisualStyleBackColor = true;
            this.checkBoxLog15.CheckedChanged += new System.EventHandler(this.checkBoxLog15_CheckedChanged);
            // 
            // checkBoxLog16
            // 
            this.checkBoxLog16.AutoSize = true;
            this.checkBoxLog16.Location = new System.Drawing.Point(201, 315);
            this.checkBoxLog16.Name = "checkBoxLog16";
            this.checkBoxLog16.Size = new System.Drawing.Size(86, 17);
            this.checkBoxLog16.TabIndex = 21;
            this.checkBoxLog16.Text = "checkBox16";
            this.checkBoxLog16.UseVisualStyleBackColor = true;
            this.checkBoxLog16.CheckedChanged += new System.EventHandler(this.checkBoxLog16_CheckedChanged);
            // 
            // checkBoxLog8
            // 
            this.checkBoxLog8.AutoSize = true;
            this.checkBoxLog8.Location = new System.Drawing.Point(12, 315);
            this.checkBoxLog8.Name = "checkBoxLog8";
            this.checkBoxLog8.Size = new System.Drawing.Size(98, 17);
            this.checkBoxLog8.TabIndex = 20;
            this.checkBoxLog8.Text = "checkBoxLog8";
            this.checkBoxLog8.UseVisualStyleBackColor = true;
            this.checkBoxLog8.CheckedChanged += new System.EventHandler(this.checkBoxLog8_CheckedChanged);
            // 
            // checkBoxLog7
            // 
            this.checkBoxLog7.AutoSize = true;
            this.checkBoxLog7.Location = new System.Drawing.Point(12, 292);
            this.checkBoxLog7.Name = "checkBoxLog7";
            this.checkBoxLog7.Size = new System.Drawing.Size(98, 17);
            this.checkBoxLog7.TabIndex = 19;
            this.checkBoxLog7.Text = "checkBoxLog7";
            this.checkBoxLog7.UseVisualStyleBackColor = true;
            this.checkBoxLog7.CheckedChanged += new System.EventHandler(this.checkBoxLog7_CheckedChanged);
            // 
            // checkBoxLog6
            // 
            this.checkBoxLog6.AutoSize = true;
            this.checkBoxLog6.Location = new System.Drawing.Point(12, 269);
            this.checkBoxLog6.Name = "checkBoxLog6";
            this.checkBoxLog6.Size = new System.Drawing.Size(98, 17);
            this.checkBoxLog6.TabIndex = 18;
            this.checkBoxLog6.Text = "checkBoxLog6";
            this.checkBoxLog6.UseVisualStyleBackColor = true;
            this.checkBoxLog6.CheckedChanged += new System.EventHandler(this.checkBoxLog6_CheckedChanged);
            // 
            // checkBoxLog5
            // 
            this.checkBoxLog5.AutoSize = true;
            this.checkBoxLog5.Location = new System.Drawing.Point(12, 246);
            this.checkBoxLog5.Name = "checkBoxLog5";
            this.checkBoxLog5.Size = new System.Drawing.Size(94, 17);
            this.checkBoxLog5.TabIndex = 17;
            this.checkBoxLog5.Text = "checkBoxlog5";
            this.checkBoxLog5.UseVisualStyleBackColor = true;
            this.checkBoxLog5.CheckedChanged += new System.EventHandler(this.checkBoxLog5_CheckedChanged);
            // 
            // checkBoxLog3
            // 
            this.checkBoxLog3.AutoSize = true;
            this.checkBoxLog3.Location = new System.Drawing.Point(12, 200);
            this.checkBoxLog3.Name = "checkBoxLog3";
            this.checkBoxLog3.Size = new System.Drawing.Size(98, 17);
            this.checkBoxLog3.TabIndex = 16;
            this.checkBoxLog3.Text = "checkBoxLog3";
            this.checkBoxLog3.UseVisualStyleBackColor = true;
            this.checkBoxLog3.CheckedChanged += new System.EventHandler(this.checkBoxLog3_CheckedChanged);
            // 
            // checkBoxLog4
            // 
            this.checkBoxLog4.AutoSize = true;
            this.checkBoxLog4.Location = new System.Drawing.Point(12, 223);
            this.checkBoxLog4.Name = "checkBoxLog4";
            this.checkBoxLog4.Size = new System.Drawing.Size(98, 17);
            this.checkBoxLog4.TabIndex = 15;
            this.checkBoxLog4.Text = "checkBoxLog4";
            this.checkBoxLog4.UseVisualStyleBackColor = true;
            this.checkBoxLog4.CheckedChanged += new System.EventHandler(this.checkBoxLog4_CheckedChanged);
            // 
            // checkBoxLog2
            // 
            this.checkBoxLog2.AutoSize = true;
            this.checkBoxLog2.Location = new System.Drawing.Point(12, 177);
            this.checkBoxLog2.Name = "checkBoxLog2";
            this.checkBoxLog2.Size = new System.Drawing.Size(98, 17);
            this.checkBoxLog2.TabIndex = 14;
            this.checkBoxLog2.Text = "checkBoxLog2";
            this.checkBoxLog2.UseVisualStyleBackColor = true;
            this.checkBoxLog2.CheckedChanged += new System.EventHandler(this.checkBoxLog2_CheckedChanged);
            // 
            // checkBoxLog1
            // 
            this.checkBoxLog1.AutoSize = true;
            this.checkBoxLog1.Location = new System.Drawing.Point(12, 154);
            this.checkBoxLog1.Name = "checkBoxLog1";
            this.checkBoxLog1.Size = new System.Drawing.Size(98, 17);
            this.checkBoxLog1.TabIndex = 13;
            this.checkBoxLog1.Text = "checkBoxLog1";
            this.checkBoxLog1.UseVisualStyleBackColor = true;
            this.checkBoxLog1.CheckedChanged += new System.EventHandler(this.checkBoxLog1_CheckedChanged);
            // 
            // groupBox_VL
            // 
            this.groupBox_VL.Controls.Add(this.panelCoulVL);
            this.groupBox_VL.Controls.Add(this.comboBoxVoieLog);
            this.groupBox_VL.Controls.Add(this.buttonCoulLog);
            this.groupBox_VL.Location = new System.Drawing.Point(12, 15);
            this.groupBox_VL.Name = "groupBox_VL";
            this.groupBox_VL.Size = new System.Drawing.Size(372, 92);
            this.groupBox_VL.TabIndex = 12;
            this.groupBox_VL.TabStop = false;
            // 
            // panelCoulVL
            // 
            this.panelCoulVL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCoulVL.Location = new System.Drawing.Point(199, 55);
            this.panelCoulVL.Name = "panelCoulVL";
            this.panelCoulVL.Size = new System.Drawing.Size(35, 20);
            this.panelCoulVL.TabIndex = 12;
            // 
            // comboBoxVoieLog
            // 
            this.comboBoxVoieLog.FormattingEnabled = true;
            this.comboBoxVoieLog.Location = new System.Drawing.Point(31, 19);
            this.comboBoxVoieLog.Name = "comboBoxVoieLog";
            this.comboBoxVoieLog.Size = new System.Drawing.Size(203, 21);
            this.comboBoxVoieLog.TabIndex = 6;
            this.comboBoxVoieLog.SelectedIndexChanged += new System.EventHandler(this.comboBoxVoieLog_SelectedIndexChanged);
            // 
            // buttonCoulLog
            // 
            this.buttonCoulLog.Location = new System.Drawing.Point(31, 55);
            this.buttonCoulLog.Name = "buttonCoulLog";
            this.buttonCoulLog.Size = new System.Drawing.Size(75, 20);
            this.buttonCoulLog.TabIndex = 10;
            this.buttonCoulLog.Text = "button1";
            this.buttonCoulLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCoulLog.UseVisualStyleBackColor = true;
            this.buttonCoulLog.Click += new System.EventHandler(this.buttonCoulLog_Click);
            // 
            // tabPagebaseDeTemps
            // 
            this.tabPagebaseDeTemps.Controls.Add(this.groupBoxTemps);
            this.tabPagebaseDeTemps.Location = new System.Drawing.Point(4, 22);
            this.tabPagebaseDeTemps.Name = "tabPagebaseDeTemps";
            this.tabPagebaseDeTemps.Size = new System.Drawing.Size(409, 494);
            this.tabPagebaseDeTemps.TabIndex = 2;
            this.tabPagebaseDeTemps.Text = "basedetemps";
            this.tabPagebaseDeTemps.UseVisualStyleBackColor = true;
            // 
            // groupBoxTemps
            // 
            this.groupBoxTemps.Controls.Add(this.button2);
            this.groupBoxTemps.Controls.Add(this.panelDate);
            this.groupBoxTemps.Controls.Add(this.radioTempsRelatif);
            this.groupBoxTemps.Controls.Add(this.radiotempsAbsolue);
            this.groupBoxTemps.Location = new System.Drawing.Point(3, 5);
            this.groupBoxTemps.Name = "groupBoxTemps";
            this.groupBoxTemps.Size = new System.Drawing.Size(398, 132);
            this.groupBoxTemps.TabIndex = 0;
            this.groupBoxTemps.TabStop = false;
            // 
            // button2
            // 
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new System.Drawing.Point(13, 78);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(55, 41);
            this.button2.TabIndex = 25;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panelDate
            // 
            this.panelDate.Controls.Add(this.labUnitTemps);
            this.panelDate.Controls.Add(this.numericUpDownArrTime);
            this.panelDate.Controls.Add(this.numericUpDownDepart);
            this.panelDate.Controls.Add(this.dateTimePickerArrivee);
            this.panelDate.Controls.Add(this.labArrTime);
            this.panelDate.Controls.Add(this.labDebTime);
            this.panelDate.Controls.Add(this.dateTimePickerDepart);
            this.panelDate.Location = new System.Drawing.Point(147, 19);
            this.panelDate.Name = "panelDate";
            this.panelDate.Size = new System.Drawing.Size(203, 100);
            this.panelDate.TabIndex = 2;
            // 
            // labUnitTemps
            // 
            this.labUnitTemps.AutoSize = true;
            this.labUnitTemps.Location = new System.Drawing.Point(141, 25);
            this.labUnitTemps.Name = "labUnitTemps";
            this.labUnitTemps.Size = new System.Drawing.Size(23, 13);
            this.labUnitTemps.TabIndex = 27;
            this.labUnitTemps.Text = "min";
            // 
            // numericUpDownArrTime
            // 
            this.numericUpDownArrTime.DecimalPlaces = 3;
            this.numericUpDownArrTime.Location = new System.Drawing.Point(18, 62);
            this.numericUpDownArrTime.Name = "numericUpDownArrTime";
            this.numericUpDownArrTime.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownArrTime.TabIndex = 26;
            this.numericUpDownArrTime.ValueChanged += new System.EventHandler(this.numericUpDownArrTime_ValueChanged);
            // 
            // numericUpDownDepart
            // 
            this.numericUpDownDepart.DecimalPlaces = 3;
            this.numericUpDownDepart.Location = new System.Drawing.Point(18, 23);
            this.numericUpDownDepart.Name = "numericUpDownDepart";
            this.numericUpDownDepart.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownDepart.TabIndex = 25;
            this.numericUpDownDepart.ValueChanged += new System.EventHandler(this.numericUpDownDepart_ValueChanged);
            // 
            // dateTimePickerArrivee
            // 
            this.dateTimePickerArrivee.CustomFormat = "\"dd/MM/yyyy  HH:mm:ss\"";
            this.dateTimePickerArrivee.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerArrivee.Location = new System.Drawing.Point(18, 62);
            this.dateTimePickerArrivee.Name = "dateTimePickerArrivee";
            this.dateTimePickerArrivee.Size = new System.Drawing.Size(180, 20);
            this.dateTimePickerArrivee.TabIndex = 3;
            this.dateTimePickerArrivee.ValueChanged += new System.EventHandler(this.dateTimePickerArrivee_ValueChanged);
            // 
            // labArrTime
            // 
            this.labArrTime.AutoSize = true;
            this.labArrTime.Location = new System.Drawing.Point(15, 46);
            this.labArrTime.Name = "labArrTime";
            this.labArrTime.Size = new System.Drawing.Size(57, 13);
            this.labArrTime.TabIndex = 2;
            this.labArrTime.Text = "labArrTime";
            // 
            // labDebTime
            // 
            this.labDebTime.AutoSize = true;
            this.labDebTime.Location = new System.Drawing.Point(15, 9);
            this.labDebTime.Name = "labDebTime";
            this.labDebTime.Size = new System.Drawing.Size(64, 13);
            this.labDebTime.TabIndex = 1;
            this.labDebTime.Text = "labDebTime";
            // 
            // dateTimePickerDepart
            // 
            this.dateTimePickerDepart.CustomFormat = "\"dd/MM/yyyy  HH:mm:ss\"";
            this.dateTimePickerDepart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDepart.Location = new System.Drawing.Point(18, 23);
            this.dateTimePickerDepart.Name = "dateTimePickerDepart";
            this.dateTimePickerDepart.Size = new System.Drawing.Size(180, 20);
            this.dateTimePickerDepart.TabIndex = 0;
            this.dateTimePickerDepart.ValueChanged += new System.EventHandler(this.dateTimePickerDepart_ValueChanged);
            // 
            // radioTempsRelatif
            // 
            this.radioTempsRelatif.AutoSize = true;
            this.radioTempsRelatif.Location = new System.Drawing.Point(13, 24);
            this.radioTempsRelatif.Name = "radioTempsRelatif";
            this.radioTempsRelatif.Size = new System.Drawing.Size(85, 17);
            this.radioTempsRelatif.TabIndex = 1;
            this.radioTempsRelatif.TabStop = true;
            this.radioTempsRelatif.Text = "Temps relatif";
            this.radioTempsRelatif.UseVisualStyleBackColor = true;
            this.radioTempsRelatif.CheckedChanged += new System.EventHandler(this.radioTempsRelatif_CheckedChanged);
            // 
            // radiotempsAbsolue
            // 
            this.radiotempsAbsolue.AutoSize = true;
            this.radiotempsAbsolue.Location = new System.Drawing.Point(13, 44);
            this.radiotempsAbsolue.Name = "radiotempsAbsolue";
            this.radiotempsAbsolue.Size = new System.Drawing.Size(83, 17);
            this.radiotempsAbsolue.TabIndex = 0;
            this.radiotempsAbsolue.TabStop = true;
            this.radiotempsAbsolue.Text = "Temps abso";
            this.radiotempsAbsolue.UseVisualStyleBackColor = true;
            this.radiotempsAbsolue.CheckedChanged += new System.EventHandler(this.radiotempsAbsolue_CheckedChanged);
            // 
            // tabPageCurseur
            // 
            this.tabPageCurseur.Controls.Add(this.groupBoxCurs);
            this.tabPageCurseur.Location = new System.Drawing.Point(4, 22);
            this.tabPageCurseur.Name = "tabPageCurseur";
            this.tabPageCurseur.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCurseur.Size = new System.Drawing.Size(409, 494);
            this.tabPageCurseur.TabIndex = 4;
            this.tabPageCurseur.Text = "Curs";
            this.tabPageCurseur.UseVisualStyleBackColor = true;
            // 
            // groupBoxCurs
            // 
            this.groupBoxCurs.Controls.Add(this.checkBoxCurseurBoite);
            this.groupBoxCurs.Controls.Add(this.groupBoxVoieCurseur);
            this.groupBoxCurs.Controls.Add(this.buttonCoulCurseur);
            this.groupBoxCurs.Controls.Add(this.groupBoxCurseur);
            this.groupBoxCurs.Controls.Add(this.panelCoulCurs);
            this.groupBoxCurs.Location = new System.Drawing.Point(6, 15);
            this.groupBoxCurs.Name = "groupBoxCurs";
            this.groupBoxCurs.Size = new System.Drawing.Size(395, 427);
            this.groupBoxCurs.TabIndex = 24;
            this.groupBoxCurs.TabStop = false;
            // 
            // checkBoxCurseurBoite
            // 
            this.checkBoxCurseurBoite.AutoSize = true;
            this.checkBoxCurseurBoite.Location = new System.Drawing.Point(25, 195);
            this.checkBoxCurseurBoite.Name = "checkBoxCurseurBoite";
            this.checkBoxCurseurBoite.Size = new System.Drawing.Size(134, 17);
            this.checkBoxCurseurBoite.TabIndex = 4;
            this.checkBoxCurseurBoite.Text = "checkBoxCurseurBoite";
            this.checkBoxCurseurBoite.UseVisualStyleBackColor = true;
            this.checkBoxCurseurBoite.CheckedChanged += new System.EventHandler(this.checkBoxCurseurBoite_CheckedChanged);
            // 
            // groupBoxVoieCurseur
            // 
            this.groupBoxVoieCurseur.Controls.Add(this.comboBoxVoieCurseur);
            this.groupBoxVoieCurseur.Controls.Add(this.checkBoxCurseurSuit);
            this.groupBoxVoieCurseur.Location = new System.Drawing.Point(6, 58);
            this.groupBoxVoieCurseur.Name = "groupBoxVoieCurseur";
            this.groupBoxVoieCurseur.Size = new System.Drawing.Size(383, 98);
            this.groupBoxVoieCurseur.TabIndex = 4;
            this.groupBoxVoieCurseur.TabStop = false;
            // 
            // comboBoxVoieCurseur
            // 
            this.comboBoxVoieCurseur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVoieCurseur.FormattingEnabled = true;
            this.comboBoxVoieCurseur.Location = new System.Drawing.Point(19, 42);
            this.comboBoxVoieCurseur.Name = "comboBoxVoieCurseur";
            this.comboBoxVoieCurseur.Size = new System.Drawing.Size(317, 21);
            this.comboBoxVoieCurseur.TabIndex = 1;
            this.comboBoxVoieCurseur.SelectedIndexChanged += new System.EventHandler(this.comboBoxVoieCurseur_SelectedIndexChanged);
            // 
            // checkBoxCurseurSuit
            // 
            this.checkBoxCurseurSuit.AutoSize = true;
            this.checkBoxCurseurSuit.Location = new System.Drawing.Point(19, 19);
            this.checkBoxCurseurSuit.Name = "checkBoxCurseurSuit";
            this.checkBoxCurseurSuit.Size = new System.Drawing.Size(92, 17);
            this.checkBoxCurseurSuit.TabIndex = 0;
            this.checkBoxCurseurSuit.Text = "checkBoxSuit";
            this.checkBoxCurseurSuit.UseVisualStyleBackColor = true;
            this.checkBoxCurseurSuit.CheckedChanged += new System.EventHandler(this.checkBoxCurseurSuit_CheckedChanged);
            // 
            // buttonCoulCurseur
            // 
            this.buttonCoulCurseur.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCoulCurseur.Location = new System.Drawing.Point(25, 28);
            this.buttonCoulCurseur.Name = "buttonCoulCurseur";
            this.buttonCoulCurseur.Size = new System.Drawing.Size(75, 24);
            this.buttonCoulCurseur.TabIndex = 21;
            this.buttonCoulCurseur.Text = "Couleur Réticule";
            this.buttonCoulCurseur.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCoulCurseur.UseVisualStyleBackColor = true;
            this.buttonCoulCurseur.Click += new System.EventHandler(this.buttonCoulCurseur_Click);
            // 
            // groupBoxCurseur
            // 
            this.groupBoxCurseur.Controls.Add(this.labelNombreDeVoieCurseur);
            this.groupBoxCurseur.Controls.Add(this.numericUpDownNombreDeVoieCurseur);
            this.groupBoxCurseur.Controls.Add(this.radioButtonCurseurBas);
            this.groupBoxCurseur.Controls.Add(this.radioButtonCurseurGauche);
            this.groupBoxCurseur.Controls.Add(this.radioButtonCurseurDroite);
            this.groupBoxCurseur.Controls.Add(this.radioButtonCurseurhaut);
            this.groupBoxCurseur.Controls.Add(this.checkBoxCurseurDansreticule);
            this.groupBoxCurseur.Location = new System.Drawing.Point(6, 228);
            this.groupBoxCurseur.Name = "groupBoxCurseur";
            this.groupBoxCurseur.Size = new System.Drawing.Size(383, 193);
            this.groupBoxCurseur.TabIndex = 23;
            this.groupBoxCurseur.TabStop = false;
            this.groupBoxCurseur.Enter += new System.EventHandler(this.groupBoxCurseur_Enter);
            // 
            // labelNombreDeVoieCurseur
            // 
            this.labelNombreDeVoieCurseur.AutoSize = true;
            this.labelNombreDeVoieCurseur.Location = new System.Drawing.Point(16, 31);
            this.labelNombreDeVoieCurseur.Name = "labelNombreDeVoieCurseur";
            this.labelNombreDeVoieCurseur.Size = new System.Drawing.Size(130, 13);
            this.labelNombreDeVoieCurseur.TabIndex = 5;
            this.labelNombreDeVoieCurseur.Text = "Nombre De Voie Curseur :";
            // 
            // numericUpDownNombreDeVoieCurseur
            // 
            this.numericUpDownNombreDeVoieCurseur.Location = new System.Drawing.Point(152, 29);
            this.numericUpDownNombreDeVoieCurseur.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownNombreDeVoieCurseur.Name = "numericUpDownNombreDeVoieCurseur";
            this.numericUpDownNombreDeVoieCurseur.Size = new System.Drawing.Size(46, 20);
            this.numericUpDownNombreDeVoieCurseur.TabIndex = 4;
            this.numericUpDownNombreDeVoieCurseur.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownNombreDeVoieCurseur.ValueChanged += new System.EventHandler(this.numericUpDownNombreDeVoieCurseur_ValueChanged);
            // 
            // radioButtonCurseurBas
            // 
            this.radioButtonCurseurBas.AutoSize = true;
            this.radioButtonCurseurBas.Location = new System.Drawing.Point(19, 157);
            this.radioButtonCurseurBas.Name = "radioButtonCurseurBas";
            this.radioButtonCurseurBas.Size = new System.Drawing.Size(43, 17);
            this.radioButtonCurseurBas.TabIndex = 3;
            this.radioButtonCurseurBas.TabStop = true;
            this.radioButtonCurseurBas.Text = "Bas";
            this.radioButtonCurseurBas.UseVisualStyleBackColor = true;
            this.radioButtonCurseurBas.CheckedChanged += new System.EventHandler(this.radioButtonCurseurBas_CheckedChanged);
            // 
            // radioButtonCurseurGauche
            // 
            this.radioButtonCurseurGauche.AutoSize = true;
            this.radioButtonCurseurGauche.Location = new System.Drawing.Point(19, 134);
            this.radioButtonCurseurGauche.Name = "radioButtonCurseurGauche";
            this.radioButtonCurseurGauche.Size = new System.Drawing.Size(61, 17);
            this.radioButtonCurseurGauche.TabIndex = 2;
            this.radioButtonCurseurGauche.TabStop = true;
            this.radioButtonCurseurGauche.Text = "gauche";
            this.radioButtonCurseurGauche.UseVisualStyleBackColor = true;
            this.radioButtonCurseurGauche.CheckedChanged += new System.EventHandler(this.radioButtonCurseurGauche_CheckedChanged);
            // 
            // radioButtonCurseurDroite
            // 
            this.radioButtonCurseurDroite.AutoSize = true;
            this.radioButtonCurseurDroite.Location = new System.Drawing.Point(19, 111);
            this.radioButtonCurseurDroite.Name = "radioButtonCurseurDroite";
            this.radioButtonCurseurDroite.Size = new System.Drawing.Size(53, 17);
            this.radioButtonCurseurDroite.TabIndex = 1;
            this.radioButtonCurseurDroite.TabStop = true;
            this.radioButtonCurseurDroite.Text = "Droite";
            this.radioButtonCurseurDroite.UseVisualStyleBackColor = true;
            this.radioButtonCurseurDroite.CheckedChanged += new System.EventHandler(this.radioButtonCurseurDroite_CheckedChanged);
            // 
            // radioButtonCurseurhaut
            // 
            this.radioButtonCurseurhaut.AutoSize = true;
            this.radioButtonCurseurhaut.Location = new System.Drawing.Point(19, 88);
            this.radioButtonCurseurhaut.Name = "radioButtonCurseurhaut";
            this.radioButtonCurseurhaut.Size = new System.Drawing.Size(48, 17);
            this.radioButtonCurseurhaut.TabIndex = 0;
            this.radioButtonCurseurhaut.TabStop = true;
            this.radioButtonCurseurhaut.Text = "Haut";
            this.radioButtonCurseurhaut.UseVisualStyleBackColor = true;
            this.radioButtonCurseurhaut.CheckedChanged += new System.EventHandler(this.radioButtonCurseurhaut_CheckedChanged);
            // 
            // checkBoxCurseurDansreticule
            // 
            this.checkBoxCurseurDansreticule.AutoSize = true;
            this.checkBoxCurseurDansreticule.Location = new System.Drawing.Point(19, 65);
            this.checkBoxCurseurDansreticule.Name = "checkBoxCurseurDansreticule";
            this.checkBoxCurseurDansreticule.Size = new System.Drawing.Size(63, 17);
            this.checkBoxCurseurDansreticule.TabIndex = 0;
            this.checkBoxCurseurDansreticule.Text = "Position";
            this.checkBoxCurseurDansreticule.UseVisualStyleBackColor = true;
            this.checkBoxCurseurDansreticule.CheckedChanged += new System.EventHandler(this.checkBoxCurseurDansreticule_CheckedChanged);
            // 
            // panelCoulCurs
            // 
            this.panelCoulCurs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCoulCurs.Location = new System.Drawing.Point(131, 28);
            this.panelCoulCurs.Name = "panelCoulCurs";
            this.panelCoulCurs.Size = new System.Drawing.Size(35, 20);
            this.panelCoulCurs.TabIndex = 22;
            this.panelCoulCurs.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCoulCurs_Paint);
            // 
            // button_init
            // 
            this.button_init.Location = new System.Drawing.Point(20, 530);
            this.button_init.Name = "button_init";
            this.button_init.Size = new System.Drawing.Size(75, 23);
            this.button_init.TabIndex = 0;
            this.button_init.Text = "init";
            this.button_init.UseVisualStyleBackColor = true;
            this.button_init.Click += new System.EventHandler(this.button_init_Click);
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(328, 530);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 8;
            this.button_exit.Text = "OK";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // button_quit
            // 
            this.button_quit.Location = new System.Drawing.Point(242, 530);
            this.button_quit.Name = "button_quit";
            this.button_quit.Size = new System.Drawing.Size(75, 23);
            this.button_quit.TabIndex = 9;
            this.button_quit.Text = "Exit";
            this.button_quit.UseVisualStyleBackColor = true;
            this.button_quit.Click += new System.EventHandler(this.button_quit_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "Couleur.bmp");
            this.imageList1.Images.SetKeyName(1, "Police.bmp");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.imageList2.Images.SetKeyName(0, "flechb.bmp");
            this.imageList2.Images.SetKeyName(1, "flechh.bmp");
            this.imageList2.Images.SetKeyName(2, "flechbopaque.bmp");
            this.imageList2.Images.SetKeyName(3, "flechhopaque.bmp");
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 315);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(98, 17);
            this.checkBox1.TabIndex = 20;
            this.checkBox1.Text = "checkBoxLog8";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(12, 292);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(98, 17);
            this.checkBox2.TabIndex = 19;
            this.checkBox2.Text = "checkBoxLog7";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(12, 269);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(98, 17);
            this.checkBox3.TabIndex = 18;
            this.checkBox3.Text = "checkBoxLog6";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(12, 246);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(94, 17);
            this.checkBox4.TabIndex = 17;
            this.checkBox4.Text = "checkBoxlog5";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(12, 200);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(98, 17);
            this.checkBox5.TabIndex = 16;
            this.checkBox5.Text = "checkBoxLog3";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(12, 223);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(98, 17);
            this.checkBox6.TabIndex = 15;
            this.checkBox6.Text = "checkBoxLog4";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(12, 177);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(98, 17);
            this.checkBox7.TabIndex = 14;
            this.checkBox7.Text = "checkBoxLog2";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(12, 153);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(98, 17);
            this.checkBox8.TabIndex = 13;
            this.checkBox8.Text = "checkBoxLog1";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.comboBox1);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.numericUpDown1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.comboBox2);
            this.groupBox3.Location = new System.Drawing.Point(12, 29);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(375, 118);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(311, 87);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(35, 20);
            this.panel1.TabIndex = 12;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(9, 87);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(184, 21);
            this.comboBox1.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(212, 87);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 20);
            this.button1.TabIndex = 10;
            this.button1.Text = "button1";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "VL_Position:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(118, 50);
            this.numericUpDown1.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(75, 20);
            this.numericUpDown1.TabIndex = 7;
            this.numericUpDown1.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Hauteur :";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(118, 15);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(75, 21);
            this.comboBox2.TabIndex = 8;
            // 
            // Retic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(422, 563);
            this.ControlBox = false;
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_quit);
            this.Controls.Add(this.button_init);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "Retic";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tabControl1.ResumeLayout(false);
            this.tabPageRetic.ResumeLayout(false);
            this.groupBoxXY.ResumeLayout(false);
            this.groupBoxXY.PerformLayout();
            this.groupBoxRetVL.ResumeLayout(false);
            this.groupBoxRetVL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHaut_VL)).EndInit();
            this.XY_grpbox_dot.ResumeLayout(false);
            this.XY_grpbox_dot.PerformLayout();
            this.groupBox_retic2.ResumeLayout(false);
            this.groupBox_retic2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NbRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIntervalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minecran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxecran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ecran)).EndInit();
            this.groupBoxNomFichier.ResumeLayout(false);
            this.groupBoxNomFichier.PerformLayout();
            this.groupBoxCouleur.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageChannel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panelChannel.ResumeLayout(false);
            this.panelChannel.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBoxFormat.ResumeLayout(false);
            this.groupBoxFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFB)).EndInit();
            this.groupBoxRange.ResumeLayout(false);
            this.groupBoxRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEpaisseur)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            this.groupBox_VL.ResumeLayout(false);
            this.tabPagebaseDeTemps.ResumeLayout(false);
            this.groupBoxTemps.ResumeLayout(false);
            this.groupBoxTemps.PerformLayout();
            this.panelDate.ResumeLayout(false);
            this.panelDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArrTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepart)).EndInit();
            this.tabPageCurseur.ResumeLayout(false);
            this.groupBoxCurs.ResumeLayout(false);
            this.groupBoxCurs.PerformLayout();
            this.groupBoxVoieCurseur.ResumeLayout(false);
            this.groupBoxVoieCurseur.PerformLayout();
            this.groupBoxCurseur.ResumeLayout(false);
            this.groupBoxCurseur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNombreDeVoieCurseur)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// OK: both buttons only set the flag and close. Edits already went into *SavConf as each
        /// control changed, and nothing here undoes them.
        /// </summary>
        private void button_exit_Click(object sender, System.EventArgs e)
        {
            OnAModifierLaConfig = 1;                                   // on va modifier la config
            this.Close();
        }

        /// <summary>
        /// Exit: closes with the flag at 0.
        /// </summary>
        private void button_quit_Click(object sender, System.EventArgs e)
        {
            OnAModifierLaConfig = 0;
            this.Close();
        }

        private void button_CouleurFond_Click(object sender, System.EventArgs e)
        {
            CHANGER_COULEUR_FOND();
        }


        private void button_reticule_Click(object sender, System.EventArgs e)
        {
            CHANGER_COULEUR_RETIC();
        }

        private void buttonCoulCurseur_Click(object sender, System.EventArgs e)
        {
            CHANGER_COULEUR_CURSEUR();
        }


        private void comboBoxVLPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            CHANGE_VL();
        }


        private void button_init_Click(object sender, System.EventArgs e)
        {
            INIT_Reticule();
        }

        /// <summary>
        /// Not guarded: records the 1-based screen number and calls REINIT_FORM so the bound
        /// controls show that screen. No configuration changes, so there is no redraw.
        /// </summary>
        private void numericUpDown_ecran_ValueChanged(object sender, EventArgs e)
        {
            NumeroEcran = Convert.ToByte(this.numericUpDown_ecran.Value);
            REINIT_FORM();
        }

        private void numericUpDown_maxecran_ValueChanged(object sender, EventArgs e)
        {
            CHANGE_ECRAN_MAX();
        }

        private void numericUpDown_minecran_ValueChanged(object sender, EventArgs e)
        {
            CHANGE_ECRAN_MIN();
        }

        private void comboBox_Voie_SelectedIndexChanged(object sender, EventArgs e)
        {
            CHANGE_VOIE();
        }

        private void numericUpDownHaut_VL_ValueChanged(object sender, EventArgs e)
        {
            CHANGE_VL();
        }



        private void buttonPoliceBorne_Click(object sender, EventArgs e)
        {
            FONT_BASE_DE_TEMPS();
        }



        private void buttonCoulVoie_Click(object sender, EventArgs e)
        {
            COULEUR_VOIE();
        }

        private void buttonCoulLog_Click(object sender, EventArgs e)
        {
            COULEUR_VOIE_LOGIQUE();
        }

        private void numericUpDown_NbRet_ValueChanged(object sender, EventArgs e)
        {
            INIT_Reticule();
        }


        private void numericUpDownIntervalle_ValueChanged(object sender, EventArgs e)
        {
            CHANGE_INTERVALLE();
        }

        /// <summary>
        /// Down arrow steps the marker by +1.
        /// </summary>
        private void pictureBoxFB_Click(object sender, EventArgs e)
        {
            CHANGE_VOIE_ECRAN(1);
        }

        /// <summary>
        /// 255 becomes -1 once CHANGE_VOIE_ECRAN casts it to sbyte.
        /// </summary>
        private void pictureBoxFH_Click(object sender, EventArgs e)
        {
            CHANGE_VOIE_ECRAN(255);
        }

        private void numericUpDownEpaisseur_ValueChanged(object sender, System.EventArgs e)
        {
            CHANGE_EPAISSEUR();
        }

        private void checkBoxVerticale_CheckedChanged(object sender, System.EventArgs e)
        {
            CHANGE_VERTICALE();
        }

        private void checkBoxONOFF_CheckedChanged(object sender, System.EventArgs e)
        {
            ON_OFF();
        }

        private void comboBoxVoieLog_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            MOD_V_LOG();
        }

        private void checkBox8EnDehors_CheckedChanged(object sender, System.EventArgs e)
        {
            CHANGE_POSITION_VL();
        }



        private void checkBoxPlusieurBorne_CheckedChanged(object sender, System.EventArgs e)
        {
            CHANGE_PLUSIEUR_BORNE();
        }

        private void tabPageChannel_Click(object sender, System.EventArgs e)
        {

        }

        private void labelPlusieurBorne_Click(object sender, System.EventArgs e)
        {

        }

        private void groupBoxNomFichier_Enter(object sender, System.EventArgs e)
        {

        }

        private void button_Texte_Click(object sender, System.EventArgs e)
        {
        }

        private void textBoxNomFichier_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Only the Enter key ('\r') commits the name; other keys just edit the box.
        /// </summary>
        private void textBoxNomFichier_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                CHANGER_NOM_FICHIER();
        }

        private void textBoxNomFichier_Leave(object sender, System.EventArgs e)
        {
            CHANGER_NOM_FICHIER();
        }

        private void button_Police_Texte_Click(object sender, System.EventArgs e)
        {
            POLICE_NOM();
        }

        /// <summary>
        /// Both time radios pass their own mode on every CheckedChanged, whether their button was
        /// checked or unchecked.
        /// </summary>
        private void radiotempsAbsolue_CheckedChanged(object sender, System.EventArgs e)
        {
            CHANGE_TEMPS(1);
        }

        private void radioTempsRelatif_CheckedChanged(object sender, System.EventArgs e)
        {
            CHANGE_TEMPS(0);
        }

        private void buttonModFonc_Click(object sender, System.EventArgs e)
        {
            CHANGER_FONCTION();
        }

        private void groupBox_retic2_Enter(object sender, System.EventArgs e)
        {

        }

        private void checkBoxXY_CheckedChanged(object sender, System.EventArgs e)
        {
            MODIF_XY();
        }

        private void comboBoxVX_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            MODIF_X();
        }

        private void textBoxMax_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Format codes: this button passes 0, FIXE passes 1 and EXPO passes 2, although EXPO sits
        /// between the other two on screen.
        /// </summary>
        private void radioButtonFormatISO_CheckedChanged(object sender, System.EventArgs e)
        {
            MOD_FORMAT(0);
        }

        private void radioButtonFormatEXPO_CheckedChanged(object sender, System.EventArgs e)
        {
            MOD_FORMAT(2);

        }

        private void radioButtonFormatFIXE_CheckedChanged(object sender, System.EventArgs e)
        {
            MOD_FORMAT(1);
        }

        /// <summary>
        /// MODIF_VALEUR receives 0 from the Max box on Enter, 1 from the Min box and 3 from
        /// button4.
        /// </summary>
        private void textBoxMax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                MODIF_VALEUR(0);
        }

        private void textBoxMax_Leave(object sender, System.EventArgs e)
        {
        }

        private void textBoxMin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                MODIF_VALEUR(1);
        }

        private void textBoxMin_Leave(object sender, System.EventArgs e)
        {
        }

        private void checkBoxCurseurDansreticule_CheckedChanged(object sender, System.EventArgs e)
        {
            CHANGE_CURSEUR(-1);
        }

        /// <summary>
        /// Cursor position codes: haut 0, droite 1, bas 2, gauche 3.
        /// </summary>
        private void radioButtonCurseurhaut_CheckedChanged(object sender, System.EventArgs e)
        {
            CHANGE_CURSEUR(0);
        }

        private void radioButtonCurseurDroite_CheckedChanged(object sender, System.EventArgs e)
        {
            CHANGE_CURSEUR(1);
        }

        private void radioButtonCurseurGauche_CheckedChanged(object sender, System.EventArgs e)
        {
            CHANGE_CURSEUR(3);
        }

        private void radioButtonCurseurBas_CheckedChanged(object sender, System.EventArgs e)
        {
            CHANGE_CURSEUR(2);
        }

        private void groupBoxCurseur_Enter(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// All four date and time controls funnel into CHANGE_DATE.
        /// </summary>
        private void numericUpDownArrTime_ValueChanged(object sender, System.EventArgs e)
        {
            CHANGE_DATE();
        }

        private void dateTimePickerDepart_ValueChanged(object sender, System.EventArgs e)
        {
            CHANGE_DATE();
        }

        private void dateTimePickerArrivee_ValueChanged(object sender, System.EventArgs e)
        {
            CHANGE_DATE();
        }

        private void numericUpDownDepart_ValueChanged(object sender, System.EventArgs e)
        {
            CHANGE_DATE();
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            INIT_DATE();
        }

        private void textBoxMin_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void tabPageLog_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Each of the sixteen log checkboxes passes its 1-based number, which VALIDITE_LOG turns
        /// into bit A - 1.
        /// </summary>
        private void checkBoxLog1_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(1);
        }

        private void checkBoxLog2_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(2);
        }

        private void checkBoxLog3_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(3);
        }

        private void checkBoxLog4_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(4);
        }

        private void checkBoxLog5_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(5);
        }

        private void checkBoxLog6_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(6);
        }

        private void checkBoxLog7_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(7);
        }

        private void checkBoxLog8_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(8);
        }

        private void checkBoxLog9_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(9);
        }

        private void checkBoxLog10_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(10);
        }

        private void checkBoxLog11_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(11);
        }

        private void checkBoxLog12_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(12);
        }

        private void checkBoxLog13_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(13);
        }

        private void checkBoxLog14_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(14);
        }

        private void checkBoxLog15_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(15);
        }

        private void checkBoxLog16_CheckedChanged(object sender, System.EventArgs e)
        {
            VALIDITE_LOG(16);
        }

        /// <summary>
        /// Same reset as INIT_DATE's other caller.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            INIT_DATE();
        }

        private void checkBoxCurseurSuit_CheckedChanged(object sender, System.EventArgs e)
        {
            VALEUR_SUIT_CURSEUR();

        }

        private void comboBoxVoieCurseur_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ENTREE_SUIT_CURSEUR();
        }

        private void checkBoxCurseurBoite_CheckedChanged(object sender, System.EventArgs e)
        {
            VALID_CURSEUR_BOITE();
        }

        private void groupBoxRetVL_Enter(object sender, System.EventArgs e)
        {

        }

        private void labelVL_EnDehors_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Also wired to textBoxret_perso's TextChanged, so editing the reticle file path also
        /// recopies both header strings.
        /// </summary>
        private void textBoxTitre_TextChanged(object sender, System.EventArgs e)
        {
            CHANGER_NOM_FICHIER();
        }

        private void groupBox4_Enter_1(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Opens the script for the channel; the button is reachable only while ACTIVE_BUTTON3
        /// leaves groupBox4 visible.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            OUVRE_SCRIPT();
        }

        private void panelCoulCurs_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void textBoxNomVoie_TextChanged(object sender, EventArgs e)
        {
            CHANGER_NOM_VOIE();
        }

        private void numericUpDownNombreDeVoieCurseur_ValueChanged(object sender, System.EventArgs e)
        {
            NOMBRE_DE_VOIE_CURSEUR_CHANGE();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            MODIF_VALEUR(3);
        }

        /// <summary>
        /// Stores the custom-reticle flag and opens the file picker only when no path is entered
        /// yet. Unlike most setters, it redraws before it calls REINIT_FORM.
        /// </summary>
        private void checkBoxret_perso_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CalculModifEnCours == 1)
                return;

            this.SavConf->retUseRetiReticule = this.checkBoxret_perso.Checked;             // on cherche un nom de fichier
            if (this.textBoxret_perso.Text == "")
                this.MODIF_RET_PERSO();
            this.REAFFICHER_TOTAL();
            this.REINIT_FORM();
        }

        /// <summary>
        /// Not guarded: a double click always reopens the picker, and the form refreshes even if
        /// the picker was cancelled.
        /// </summary>
        private void textBoxret_perso_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.MODIF_RET_PERSO();



            this.REAFFICHER_TOTAL();
            this.REINIT_FORM();
        }

        /// <summary>
        /// Not guarded: stores whether bounds and levels are shown, then refreshes.
        /// </summary>
        private void chkbox_affborne_CheckedChanged(object sender, EventArgs e)
        {
            this.SavConf->retAffiche_Bor_et_Nvx = this.chkbox_affborne.Checked;          
            this.REAFFICHER_TOTAL();
            this.REINIT_FORM();
        }

        /// <summary>
        /// Both XY radio handlers read xy_dots, so whichever one fires, the stored value is 1 when
        /// dots is checked and 0 otherwise.
        /// </summary>
        private void XY_lines_CheckedChanged(object sender, EventArgs e)

        {
            const bool oui = true;
            
            if(this.xy_dots.Checked == oui)
            {
                this.SavConf->XY_Affichage_points = 1;
            }
            else
            {
                this.SavConf->XY_Affichage_points = 0;
            }

            this.REAFFICHER_TOTAL();
            this.REINIT_FORM();
        }

        /// <summary>
        /// Same logic as XY_lines_CheckedChanged.
        /// </summary>
        private void xy_dots_CheckedChanged(object sender, EventArgs e)
        {
            const bool oui = true;
            
            if (this.xy_dots.Checked == oui)
            {
                this.SavConf->XY_Affichage_points = 1;
            }
            else
            {
                this.SavConf->XY_Affichage_points = 0;
            }

            this.REAFFICHER_TOTAL();
            this.REINIT_FORM();
        }
    }
}
