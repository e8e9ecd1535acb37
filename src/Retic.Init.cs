/*
 * Fills the display settings dialog and reads back the few fields it edits directly. INIT_FORM
 * sets every caption from MessRetic in the current language, then calls INIT_NOM, REINIT_FORM and
 * INIT_CHANGE_DATE, which copy SavConf, the file header, the window Module1.Setup and the channel
 * scales of grapheFT into the controls. CHANGE_DATE, MODIF_VALEUR and CHANGER_NOM_VOIE write
 * edited values back and refill the controls. Every fill sets CalculModifEnCours to 1 and restores
 * its former value, and those handlers return at once while it is 1, so values set by code are not
 * taken as edits.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace VIEW
{
    public unsafe partial class Retic
    {
        // Textes du dialogue : 4 entrees par message (francais, anglais, allemand, italien)
        static byte* MessRetic = Module1.CONVERT_TEXTE(
            "Réglages de l'affichage\0Display settings\0Anzeigeeinstellungen\0Impostazioni di visualizzazione\0" +
            "Réticule\0Grid\0Raster\0Reticolo\0" +
            "Voies\0Channels\0Kanäle\0Canali\0" +
            "Voies logiques\0Logic channels\0Logikkanäle\0Canali logici\0" +
            "Base de temps\0Time base\0Zeitbasis\0Base dei tempi\0" +
            "Curseurs\0Cursors\0Cursor\0Cursori\0" +
            "Couleurs\0Colours\0Farben\0Colori\0" +
            "Fond\0Background\0Hintergrund\0Sfondo\0" +
            "Nom du fichier et titre\0File name and title\0Dateiname und Titel\0Nome del file e titolo\0" +
            "Police\0Font\0Schrift\0Carattere\0" +
            "Ecrans\0Screens\0Bildschirme\0Schermi\0" +                                            // 10
            "Nombre d'écrans :\0Number of screens:\0Anzahl Bildschirme:\0Numero di schermi:\0" +
            "Ecran :\0Screen:\0Bildschirm:\0Schermo:\0" +
            "Haut\0Top\0Oben\0Alto\0" +
            "Bas\0Bottom\0Unten\0Basso\0" +
            "Divisions :\0Divisions:\0Teilungen:\0Divisioni:\0" +
            "Réinitialiser les écrans\0Reset the screens\0Bildschirme zurücksetzen\0Reimposta gli schermi\0" +
            "Voie X :\0X channel:\0X-Kanal:\0Canale X:\0" +
            "XY : points ou lignes\0XY: dots or lines\0XY: Punkte oder Linien\0XY: punti o linee\0" +
            "Points\0Dots\0Punkte\0Punti\0" +
            "Lignes\0Lines\0Linien\0Linee\0" +                                                     // 20
            "Réticule personnalisé\0Custom grid\0Eigenes Raster\0Reticolo personalizzato\0" +
            "Valeurs des divisions\0Division values\0Teilungswerte\0Valori delle divisioni\0" +
            "En dehors des écrans\0Outside the screens\0Außerhalb der Bildschirme\0Fuori dagli schermi\0" +
            "Position :\0Position:\0Position:\0Posizione:\0" +
            "Hauteur :\0Height:\0Höhe:\0Altezza:\0" +
            "Affichée\0Shown\0Angezeigt\0Visualizzato\0" +
            "Bornes\0Scales\0Skalen\0Scale\0" +
            "Plusieurs bornes par écran\0Several scales per screen\0Mehrere Skalen pro Bildschirm\0Più scale per schermo\0" +
            "Bornes verticales\0Vertical scales\0Senkrechte Skalen\0Scale verticali\0" +
            "Format\0Format\0Format\0Formato\0" +                                                  // 30
            "Préfixes (k, m, µ)\0Prefixes (k, m, µ)\0Präfixe (k, m, µ)\0Prefissi (k, m, µ)\0" +
            "Exposant\0Exponent\0Exponent\0Esponente\0" +
            "Fixe\0Fixed\0Fest\0Fisso\0" +
            "Modifier la fonction\0Edit the function\0Funktion ändern\0Modifica la funzione\0" +
            "Couleur\0Colour\0Farbe\0Colore\0" +
            "Epaisseur :\0Thickness:\0Stärke:\0Spessore:\0" +
            "Echelle\0Scale\0Skala\0Scala\0" +
            "Max :\0Max:\0Max:\0Max:\0" +
            "Min :\0Min:\0Min:\0Min:\0" +
            "Appliquer\0Apply\0Übernehmen\0Applica\0" +                                            // 40
            "Script\0Script\0Skript\0Script\0" +
            "Temps relatif\0Relative time\0Relative Zeit\0Tempo relativo\0" +
            "Temps absolu\0Absolute time\0Absolute Zeit\0Tempo assoluto\0" +
            "Début :\0Start:\0Anfang:\0Inizio:\0" +
            "Fin :\0End:\0Ende:\0Fine:\0" +
            "Tout le fichier\0Whole file\0Ganze Datei\0Intero file\0" +
            "Double curseur\0Double cursor\0Doppelcursor\0Doppio cursore\0" +
            "Valeur suivie\0Followed value\0Verfolgter Wert\0Valore seguito\0" +
            "Le curseur suit la voie\0The cursor follows the channel\0Der Cursor folgt dem Kanal\0Il cursore segue il canale\0" +
            "Position des valeurs\0Position of the values\0Position der Werte\0Posizione dei valori\0" + // 50
            "Droite\0Right\0Rechts\0Destra\0" +
            "Gauche\0Left\0Links\0Sinistra\0" +
            "Dans le réticule\0Inside the grid\0Im Raster\0Nel reticolo\0" +
            "Voies au curseur :\0Cursor channels:\0Cursor-Kanäle:\0Canali del cursore:\0" +
            "OK\0OK\0OK\0OK\0" +
            "Annuler\0Cancel\0Abbrechen\0Annulla\0" +
            "Voie logique \0Logic channel \0Logikkanal \0Canale logico \0" +
            " (masquée)\0 (hidden)\0 (ausgeblendet)\0 (nascosta)\0" +
            "Nom du fichier affiché\0File name shown\0Angezeigter Dateiname\0Nome del file visualizzato\0" +
            "Titre\0Title\0Titel\0Titolo\0" +                                                      // 60
            "Affichage\0Display\0Anzeige\0Visualizzazione\0");

        /// <summary>
        /// NumMess counts whole messages and TEXTE_MESS picks the language, so 12 gives "Ecran :"
        /// in French or "Screen:" in English.
        /// </summary>
        static string TEXTE_RETIC(byte NumMess)
        {
            return Module1.TEXTE_MESS(MessRetic, NumMess);
        }

        /// <summary>
        /// Clamps v into Minimum..Maximum first, because NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside that range; with Maximum 3, a stored 5 shows as 3.
        /// </summary>
        static void VALEUR(NumericUpDown n, decimal v)
        {
            n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, v));
        }

        /// <summary>
        /// Voie is a channel index into the header, not a position in comboBox_Voie; the name is
        /// read up to its terminating zero.
        /// </summary>
        string NOM_VOIE(byte Voie)
        {
            return new string((sbyte*)maForm1.EnteteFichier->NFonction[Voie].Nom);
        }

        /// <summary>
        /// Texts in the language Module1.Langue and the fixed lists, then every control from
        /// SavConf and the header (INIT_NOM, REINIT_FORM, INIT_CHANGE_DATE), under CalculModifEnCours.
        /// </summary>
        public void INIT_FORM()
        {
            // The former flag is restored at the end rather than cleared, so the nested INIT_NOM,
            // REINIT_FORM and INIT_CHANGE_DATE calls below put back 1, not 0, and the hold lasts
            // until INIT_FORM ends.
            byte Ancien = CalculModifEnCours;
            CalculModifEnCours = 1;
            // Message 0 followed by the file name without its folder; a null NomFichier leaves
            // only the message and the dash.
            Text = TEXTE_RETIC(0) + " - " + Path.GetFileName(NomFichier ?? "");
            Control[] Elements = { tabPageRetic, tabPageChannel, tabPageLog, tabPagebaseDeTemps, tabPageCurseur, groupBoxCouleur,
                button_CouleurFond, button_reticule, groupBoxNomFichier, button_Police_Texte, groupBox_retic2, label_NbRet, label_NumRet,
                label_Min, label_Max, labelIntervalle, button_init, labelVoieX, XY_grpbox_dot, xy_dots, XY_lines, checkBoxret_perso,
                chkbox_affborne, checkBox8EnDehors, label_VL_Position, labelHauteur, checkBoxONOFF, groupBox1, checkBoxPlusieurBorne,
                checkBoxVerticale, groupBoxFormat, radioButtonFormatISO, radioButtonFormatEXPO, radioButtonFormatFIXE, buttonModFonc,
                buttonCoulVoie, labelEpaisseur, groupBoxRange, labelMax, labelMin, button4, button3, radioTempsRelatif,
                radiotempsAbsolue, labDebTime, labArrTime, groupBoxTemps, checkBoxCurseurBoite, groupBoxVoieCurseur, checkBoxCurseurSuit,
                groupBoxCurseur, radioButtonCurseurDroite, radioButtonCurseurGauche, checkBoxCurseurDansreticule,
                labelNombreDeVoieCurseur, button_exit, button_quit, groupBoxRetVL, buttonPoliceBorne, buttonCoulLog, buttonCoulCurseur,
                radioButtonCurseurhaut, radioButtonCurseurBas, groupBox4, groupBoxCurs, groupBoxXY };
            // NumMess[i] is the message of Elements[i], so both arrays must keep the same length
            // and order: label_NbRet, the twelfth control, gets message 11 ("Number of screens:");
            // a control added without its number makes the loop throw IndexOutOfRangeException.
            byte[] NumMess = { 1, 2, 3, 4, 5, 6, 7, 1, 8, 9, 10, 11, 12, 14, 13, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28,
                29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 4, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 3, 9, 35,
                35, 13, 14, 41, 5, 61 };
            for (int i = 0; i < Elements.Length; i++)
                Elements[i].Text = TEXTE_RETIC(NumMess[i]);
            // Message 59 is the file name shown, 60 the title, and 46 "Whole file" for button2.
            toolTip1.SetToolTip(textBoxNomFichier, TEXTE_RETIC(59));
            toolTip1.SetToolTip(textBoxTitre, TEXTE_RETIC(60));
            toolTip1.SetToolTip(button2, TEXTE_RETIC(46));
            comboBoxVLPos.Items.Clear();
            comboBoxVLPos.Items.AddRange(new object[] { TEXTE_RETIC(13), TEXTE_RETIC(14) });   // VL_position 0 top, 1 bottom
            CheckBox[] Log = LOGIQUES();
            comboBoxVoieLog.Items.Clear();
            // Each logic checkbox and the combo entry of the same index get the same text,
            // numbered from 0: the first reads "Logic channel 0".
            for (int i = 0; i < 16; i++)
            {
                Log[i].Text = TEXTE_RETIC(57) + i;
                comboBoxVoieLog.Items.Add(Log[i].Text);
            }
            comboBoxVoieLog.SelectedIndex = 0;
            dateTimePickerDepart.CustomFormat = dateTimePickerArrivee.CustomFormat = "dd/MM/yyyy  HH:mm:ss";
            // Limits the name typed to 32 characters before CHANGER_NOM_VOIE writes it into the
            // header.
            textBoxNomVoie.MaxLength = 32;
            // Only grows the client height, to 6 pixels below button_exit; it never shrinks it.
            ClientSize = new Size(ClientSize.Width, Math.Max(ClientSize.Height, button_exit.Bottom + 6));   // scaled fonts
            NombreEcran = maForm1.EnteteFichier->NombreEcran;
            // NumeroEcran counts from 1 because REINIT_FORM reads the screen arrays at NumeroEcran
            // - 1; 0 would read index -1.
            NumeroEcran = Math.Max(NumeroEcran, (byte)1);
            // INIT_NOM runs before REINIT_FORM because it resets NumeroVoie to 0 when it lies
            // beyond the rebuilt channel list, and REINIT_FORM then reads every per-channel
            // setting through NumeroVoie.
            INIT_NOM();
            REINIT_FORM();
            INIT_CHANGE_DATE();
            CalculModifEnCours = Ancien;
        }

        /// <summary>
        /// The order fixes the pairing: checkbox i shows bit i of LogShowit and logic channel i.
        /// </summary>
        CheckBox[] LOGIQUES()
        {
            return new CheckBox[] { checkBoxLog1, checkBoxLog2, checkBoxLog3, checkBoxLog4, checkBoxLog5, checkBoxLog6, checkBoxLog7,
                checkBoxLog8, checkBoxLog9, checkBoxLog10, checkBoxLog11, checkBoxLog12, checkBoxLog13, checkBoxLog14, checkBoxLog15,
                checkBoxLog16 };
        }

        /// <summary>Every control again from SavConf, the header and the graph, the handlers held off.</summary>
        public void REINIT_FORM()
        {
            byte Ancien = CalculModifEnCours;
            CalculModifEnCours = 1;
            tConfig* C = SavConf;
            t_EnteteREC_GlobalTotal* E = maForm1.EnteteFichier;
            panelCoulFond.BackColor = Color.FromArgb(Module1.CALCUL_COULEUR(C->CouleurFond));
            panelCoulRetic.BackColor = Color.FromArgb(Module1.CALCUL_COULEUR(C->CouleurRetic));
            panelCoulCurs.BackColor = Color.FromArgb(Module1.CALCUL_COULEUR(C->CouleurCurseur));
            textBoxNomFichier.Text = maForm1.MessageEntete ?? "";
            textBoxTitre.Text = maForm1.MessageTitreEntete ?? "";
            textBoxNomFichier.ForeColor = textBoxTitre.ForeColor = Color.FromArgb(Module1.CALCUL_COULEUR(C->CouleurFontNomFichier));
            // The file name and title appear in the font colour CouleurFontNomFichier over the
            // background colour CouleurFond.
            textBoxNomFichier.BackColor = textBoxTitre.BackColor = panelCoulFond.BackColor;
            // screens
            tReticEcran* R = &C->retEcran;
            // At most one screen per channel counted by VRAI_NB_ONOFF_TOTAL over the file's
            // channels, and at least 1 so the range stays valid when that count is 0.
            numericUpDown_NbRet.Maximum = Math.Max(1, (int)Module1.VRAI_NB_ONOFF_TOTAL(C->OnOff240Fichier));
            VALEUR(numericUpDown_NbRet, R->NbReticules);
            numericUpDown_ecran.Maximum = Math.Max((byte)1, R->NbReticules);
            // Keeps NumeroEcran within 1..NbReticules before it indexes the screen arrays: with 3
            // screens a stored 5 becomes 3, so the borders and spacing at index 2 are shown.
            NumeroEcran = (byte)Math.Min(Math.Max((int)NumeroEcran, 1), (int)numericUpDown_ecran.Maximum);
            VALEUR(numericUpDown_ecran, NumeroEcran);
            VALEUR(numericUpDown_minecran, R->Ecran_BorGauche[NumeroEcran - 1]);
            VALEUR(numericUpDown_maxecran, R->Ecran_BorDroite[NumeroEcran - 1]);
            VALEUR(numericUpDownIntervalle, R->EcartBorneVoie[NumeroEcran - 1]);
            // the XY controls and the logic channel group share their place in groupBoxXY
            checkBoxXY.Checked = labelVoieX.Visible = comboBoxVX.Visible = XY_grpbox_dot.Visible = C->XY_Actif;
            groupBoxRetVL.Visible = !C->XY_Actif;
            (C->XY_Affichage_points == 1 ? xy_dots : XY_lines).Checked = true;
            checkBoxret_perso.Checked = C->retUseRetiReticule;
            textBoxret_perso.Text = new string((sbyte*)C->retReticuleFile);
            chkbox_affborne.Checked = C->retAffiche_Bor_et_Nvx;
            // Logic channel settings are available only when the header has a logic channel
            // (VoieLogique non-zero).
            groupBoxRetVL.Enabled = tabPageLog.Enabled = E->VoieLogique != 0;
            checkBox8EnDehors.Checked = C->gParamsReticules.Position_Rappel == 1;
            // VL_position is clamped to 0 or 1 since SelectedIndex throws for an index outside the
            // two items.
            comboBoxVLPos.SelectedIndex = Math.Min(Math.Max((int)C->VL_position, 0), 1);
            VALEUR(numericUpDownHaut_VL, (byte)C->VL_Hauteur);
            // selected channel
            byte v = VRAI_NUMERO(NumeroVoie);
            checkBoxONOFF.Checked = panelChannel.Enabled = Module1.TST_B_ONOFF(C->OnOff240, v) != 0;
            panelCoulVoie.BackColor = Color.FromArgb(Module1.CALCUL_COULEUR(C->CouleurEntree[v]));
            VALEUR(numericUpDownEpaisseur, C->EpaisseurVoie[v]);
            labelChgEcran.Text = TEXTE_RETIC(12) + " " + R->MarkerVoie[v];
            textBoxNomVoie.Text = NOM_VOIE(v);
            // FormatAffichage 1 selects fixed, 2 exponent, any other value the prefix format;
            // EntreeParams is read at the list position NumeroVoie.
            byte Format = C->EntreeParams[NumeroVoie].FormatAffichage;
            (Format == 1 ? radioButtonFormatFIXE : Format == 2 ? radioButtonFormatEXPO : radioButtonFormatISO).Checked = true;
            grapheft G = maForm1.grapheFT;
            // Written with "G6" in the invariant culture, so the decimal point is always '.',
            // which LIRE_NOMBRE reads back.
            textBoxMax.Text = G.TabCalculMax[v].ToString("G6", CultureInfo.InvariantCulture);
            textBoxMin.Text = G.TabCalculMin[v].ToString("G6", CultureInfo.InvariantCulture);
            labelUnit.Text = labelUnit1.Text = new string((sbyte*)E->NFonction[v].Unite);
            // The function can be edited only for channels at or after NombreVoie, the functions
            // numbered after the recorded channels.
            buttonModFonc.Visible = v >= E->NombreVoie;
            ACTIVE_BUTTON3();
            // Checked when PlusieurBorne is 0, cleared for any other value.
            checkBoxPlusieurBorne.Checked = R->PlusieurBorne == 0;
            checkBoxVerticale.Checked = C->Vert;
            // logic channels
            CheckBox[] Log = LOGIQUES();
            // Bit i of LogShowit checks logic channel i: a value of 5 (binary 101) checks channels
            // 0 and 2.
            for (int i = 0; i < 16; i++)
                Log[i].Checked = ((C->LogShowit >> i) & 1) != 0;
            MOD_V_LOG();
            // time and cursors
            (C->TempsRelatif == 1 ? radiotempsAbsolue : radioTempsRelatif).Checked = true;
            checkBoxCurseurBoite.Checked = groupBoxCurseur.Enabled = C->DoubleCurseur;
            // Values 0 to 3 select top, right, bottom and left; masking with 3 keeps the index in
            // range, so a stored 6 selects index 2, bottom.
            RadioButton[] Position = { radioButtonCurseurhaut, radioButtonCurseurDroite, radioButtonCurseurBas, radioButtonCurseurGauche };
            Position[C->ModeDAffichageCurseur & 3].Checked = true;
            checkBoxCurseurDansreticule.Checked = C->CursInReticule;
            checkBoxCurseurSuit.Checked = comboBoxVoieCurseur.Enabled = C->Curs_Suit_Valeur;
            // At least 1 channel is shown at the cursor, whatever is stored.
            VALEUR(numericUpDownNombreDeVoieCurseur, Math.Max(C->VoieCurseurNombre, (byte)1));
            CalculModifEnCours = Ancien;
        }

        /// <summary>
        /// Channel lists: comboBox_Voie holds the channels of the file (OnOff240Fichier) in order,
        /// those switched off marked; comboBoxVX and comboBoxVoieCurseur hold every channel by its
        /// index. The selected channel's on/off state goes to checkBoxONOFF and panelChannel.
        /// </summary>
        public void INIT_NOM()
        {
            byte Ancien = CalculModifEnCours;
            CalculModifEnCours = 1;
            tConfig* C = SavConf;
            comboBox_Voie.Items.Clear();
            // Only channels set in OnOff240Fichier are listed, so a list position differs from the
            // channel index once a channel is left out; VRAI_NUMERO maps a position back. A
            // channel off in OnOff240 gets message 58, " (hidden)".
            for (byte i = 0; i < 245; i++)
                if (Module1.TST_B_ONOFF(C->OnOff240Fichier, i) != 0)
                    comboBox_Voie.Items.Add(NOM_VOIE(i) + (Module1.TST_B_ONOFF(C->OnOff240, i) == 0 ? TEXTE_RETIC(58) : ""));
            // A position beyond the rebuilt list falls back to 0; when the list is empty nothing
            // is selected, yet the on/off state below is still read through VRAI_NUMERO(0).
            if (NumeroVoie >= comboBox_Voie.Items.Count)
                NumeroVoie = 0;
            if (comboBox_Voie.Items.Count > 0)
                comboBox_Voie.SelectedIndex = NumeroVoie;
            checkBoxONOFF.Checked = panelChannel.Enabled = Module1.TST_B_ONOFF(C->OnOff240, VRAI_NUMERO(NumeroVoie)) != 0;
            ComboBox[] Listes = { comboBoxVX, comboBoxVoieCurseur };
            // These two lists hold every channel in index order, so a stored channel index is the
            // SelectedIndex; a negative or too large value leaves nothing selected.
            sbyte[] Choix = { C->x_or__temps, C->Curs_Voie_Suit_Valeur };
            for (int l = 0; l < 2; l++)
            {
                Listes[l].Items.Clear();
                for (byte i = 0; i < maForm1.EnteteFichier->NombreVoieTotal; i++)
                    Listes[l].Items.Add(NOM_VOIE(i));
                Listes[l].SelectedIndex = (Choix[l] >= 0 && Choix[l] < Listes[l].Items.Count) ? Choix[l] : -1;
            }
            CalculModifEnCours = Ancien;
        }

        /// <summary>
        /// The time window shown (Setup) in the controls: from the start of the file in s, min or h
        /// (BDT_Retic seconds per unit) with relative time, as dates with absolute time.
        /// </summary>
        public void INIT_CHANGE_DATE()
        {
            byte Ancien = CalculModifEnCours;
            CalculModifEnCours = 1;
            double Duree = maForm1.EnteteFichier->Duree;
            // The unit follows the file length: under 120 s seconds (1), under 7200 s minutes
            // (60), else hours (3600); a 900 s file gives 60 and a range of 0 to 15 min.
            BDT_Retic = (Duree < 120) ? 1 : (Duree < 7200) ? 60 : 3600;
            labUnitTemps.Text = (Duree < 120) ? "s" : (Duree < 7200) ? "min" : "h";
            bool Absolu = SavConf->TempsRelatif == 1;
            dateTimePickerDepart.Visible = dateTimePickerArrivee.Visible = Absolu;
            numericUpDownDepart.Visible = numericUpDownArrTime.Visible = labUnitTemps.Visible = !Absolu;
            decimal Fin = (decimal)(Duree / BDT_Retic);
            numericUpDownDepart.Maximum = numericUpDownArrTime.Maximum = Fin;
            // The arrows step by a hundredth of the range, rounded to 3 decimals and at least
            // 0.001: a 15 min range steps by 0.15.
            numericUpDownDepart.Increment = numericUpDownArrTime.Increment = Math.Max(0.001m, Math.Round(Fin / 100, 3));
            // Setup[0] is the start and Setup[1] the length of the window as fractions of Duree:
            // with 0.2 and 0.5 on a 900 s file the boxes show 3 and 10.5 min.
            VALEUR(numericUpDownDepart, (decimal)(Module1.Setup[0] * Duree / BDT_Retic));
            VALEUR(numericUpDownArrTime, (decimal)((Module1.Setup[0] + Module1.Setup[1]) * Duree / BDT_Retic));
            // TempsDebut counts seconds from the Unix epoch; the pickers place the file start
            // there.
            DateTime Origine = new DateTime(1970, 1, 1).AddSeconds(maForm1.EnteteFichier->TempsDebut);
            DateTimePicker[] Dates = { dateTimePickerDepart, dateTimePickerArrivee };
            for (int i = 0; i < 2; i++)
            {
                // MinDate is dropped to the lowest allowed value first and raised last, because
                // DateTimePicker throws when MaxDate would fall below MinDate or MinDate above
                // MaxDate; this order works whether the new range lies before or after the old
                // one. The end is rounded up to a whole second so the last fraction stays
                // reachable.
                Dates[i].MinDate = DateTimePicker.MinimumDateTime;
                Dates[i].MaxDate = Origine.AddSeconds(Math.Ceiling(Duree));
                Dates[i].MinDate = Origine;
                // Index 0 is the start of the window, index 1 its end (start plus length).
                Dates[i].Value = Origine.AddSeconds((Module1.Setup[0] + i * Module1.Setup[1]) * Duree);
            }
            CalculModifEnCours = Ancien;
        }

        /// <summary>
        /// A start or end changed: the window Setup is set from the controls of the time mode shown
        /// and computed again; a window empty or too short for ZOOM_POSSIBLE is refused.
        /// </summary>
        public void CHANGE_DATE()
        {
            if (CalculModifEnCours == 1)
                return;
            double Duree = maForm1.EnteteFichier->Duree, Debut, Fin;
            // With absolute time the dates become seconds from the file start, the end cut at
            // Duree; with relative time the box values are multiplied back by BDT_Retic.
            if (SavConf->TempsRelatif == 1)
            {
                DateTime Origine = new DateTime(1970, 1, 1).AddSeconds(maForm1.EnteteFichier->TempsDebut);
                Debut = (dateTimePickerDepart.Value - Origine).TotalSeconds;
                Fin = Math.Min((dateTimePickerArrivee.Value - Origine).TotalSeconds, Duree);
            }
            else
            {
                Debut = (double)numericUpDownDepart.Value * BDT_Retic;
                Fin = (double)numericUpDownArrTime.Value * BDT_Retic;
            }
            // Duree > 0 keeps the divisions finite, and ZOOM_POSSIBLE gets the window length as a
            // fraction of the file: start 180 s and end 630 s of 900 s give 0.5, and if accepted
            // Setup becomes 0.2 and 0.5.
            if (Duree > 0 && Fin > Debut && maForm1.ZOOM_POSSIBLE((Fin - Debut) / Duree) != 0)
            {
                Module1.Setup[0] = Debut / Duree;
                Module1.Setup[1] = (Fin - Debut) / Duree;
                maForm1.RECALCUL_FORM();
            }
            // Refilled every time, so a refused entry springs back to the current window and an
            // accepted one shows as recomputed.
            INIT_CHANGE_DATE();
        }

        /// <summary>
        /// Scale of the selected channel from the boxes: Choix 0 the max, 1 the min, 3 both. A value
        /// that does not read as a number, or a max not above the min, is refused.
        /// </summary>
        public void MODIF_VALEUR(byte Choix)
        {
            if (CalculModifEnCours == 1)
                return;
            byte v = VRAI_NUMERO(NumeroVoie);
            grapheft G = maForm1.grapheFT;
            // Starts from the current scale so the box not named by Choix keeps its value; any
            // other Choix reads no box and only checks the order.
            float Max = G.TabCalculMax[v], Min = G.TabCalculMin[v];
            // && binds tighter than ||, so the change is refused when a box to read fails, or when
            // Max > Min is false, which also catches a NaN read from the text "NaN".
            if ((Choix == 0 || Choix == 3) && !LIRE_NOMBRE(textBoxMax.Text, ref Max)
                || (Choix == 1 || Choix == 3) && !LIRE_NOMBRE(textBoxMin.Text, ref Min) || !(Max > Min))
            {
                // Refilling puts the stored scale back in the boxes.
                REINIT_FORM();
                return;
            }
            G.TabCalculMax[v] = Max;
            G.TabCalculMin[v] = Min;
            REINIT_FORM();
            REAFFICHER_TOTAL();
        }

        static bool LIRE_NOMBRE(string Texte, ref float Valeur)
        {
            float v;
            // A comma is read as the decimal point, so "1,5" gives 1.5 but "1,000" gives 1;
            // infinities are refused, and on failure Valeur keeps its value.
            if (!float.TryParse(Texte.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v) || float.IsInfinity(v))
                return false;
            Valeur = v;
            return true;
        }

        /// <summary>The name typed becomes the selected channel's name in the header (lists and graph).</summary>
        public void CHANGER_NOM_VOIE()
        {
            if (CalculModifEnCours == 1)
                return;
            // The name goes into the header entry of the channel at VRAI_NUMERO(NumeroVoie);
            // INIT_NOM rebuilds the three lists with it, and COMPILE_SCRIPTS matches script words
            // against these names when it next compiles.
            Module1.CONVERT_STRING_CHAR(textBoxNomVoie.Text, maForm1.EnteteFichier->NFonction[VRAI_NUMERO(NumeroVoie)].Nom);
            INIT_NOM();
            REAFFICHER_TOTAL();
        }
    }
}
