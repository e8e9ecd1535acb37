/*
 * Lays out and draws the whole graph into gp. TRACER_GRAPHE sizes the plot from the image and
 * fonts, recalibrates scales when asked and draws the screens and time graduations. It then draws
 * each shown channel from the columns of TabFlottant and the logic bits from TabCyclique, and
 * finally the comparison recording, file name and annotations. POSITION_Y and BORNES_ECRAN map a
 * channel value to a pixel inside its screen using TabCalculMin/Max, which CALIBRE sets.
 * CALCUL_BDT picks the time division that both the graduations and TEXTE_TEMPS use. LEC_MEM reads
 * raw words of the recording through a one-page cache, and CONF_DEFAUT builds the default
 * configuration in SavConf.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace VIEW
{
    public partial class grapheft
    {
        /// <summary>
        /// Used by AFF_COMPAR when maForm1 is null.
        /// </summary>
        public Form_main maForm_main;
        public byte TypeCalibre = 1;    // 0 full scale of the raw words, 1 min/max of the data
        public byte CalibreAFaire;      // 1: TabCalculMin/Max are set again at the next drawing
        const int MotsParPage = 32768;  // page of LEC_MEM, in 16-bit words

        //******************************************************************************
        // Word Position of the samples, counted from DepartTracer (start of the window),
        // read through pages of MotsParPage words held at BaseMemoireFichier
        //******************************************************************************
        public unsafe ushort LEC_MEM(long Position)
        {
            // Position is counted from DepartTracer, which gives an absolute word index in the
            // file.
            PositionDansleFichier = DepartTracer + Position;
            long Page = PositionDansleFichier / MotsParPage;
            // Disk is read only when the word lies outside the cached page.
            if (Page != VraiPageFichier)
            {
                uint Lu = 0;
                // The page buffer is allocated on first use and kept.
                if (BaseMemoireFichier == 0)
                    BaseMemoireFichier = (long)Module1.@new(MotsParPage * 2);
                HandleFicRECUP = *((int*)EnteteFichier + 1);
                // The byte offset skips the header and then Page pages of two-byte words.
                Module1._lseeki64(HandleFicRECUP, sizeof(t_EnteteREC_GlobalTotal) + Page * MotsParPage * 2, 0);
                READ_FLOPPY(HandleFicRECUP, (void*)BaseMemoireFichier, MotsParPage * 2, &Lu);
                // PagePointeur is the number of words actually read, which is shorter for the last
                // page of the file.
                PagePointeur = Lu / 2;
                VraiPageFichier = Page;
            }
            // For absolute word 70000, Page is 2 and the index within it is 70000 - 65536 = 4464.
            long Indice = PositionDansleFichier - VraiPageFichier * MotsParPage;
            // Words past the end of the data read as 0.
            return (Indice < PagePointeur) ? *((ushort*)BaseMemoireFichier + Indice) : (ushort)0;
        }

        // Screen (MarkerVoie) of channel Entree, with its top and bottom pixels
        public unsafe int BORNES_ECRAN(byte Entree, out float Haut, out float Bas)
        {
            // MarkerVoie numbers screens from 1; 0 or an index beyond NbReticules falls back to
            // the first screen.
            int Ecran = SavConf->retEcran.MarkerVoie[Entree] - 1;
            if (Ecran < 0 || Ecran >= SavConf->retEcran.NbReticules)
                Ecran = 0;
            // Screen borders are in units of 0..200 of the plot height; with ScrollY 400, a border
            // of 50 lies 100 pixels below DebutScrollY.
            Haut = DebutScrollY + SavConf->retEcran.Ecran_BorGauche[Ecran] * ScrollY / 200f;
            Bas = DebutScrollY + SavConf->retEcran.Ecran_BorDroite[Ecran] * ScrollY / 200f;
            return Ecran;
        }

        //******************************************************************************
        // Pixel Y of a value of channel Entree in its screen (MarkerVoie), between
        // TabCalculMin (bottom of the screen) and TabCalculMax (top)
        //******************************************************************************
        public unsafe short POSITION_Y(byte Entree, float Valeur)
        {
            float Haut, Bas;
            BORNES_ECRAN(Entree, out Haut, out Bas);
            float Min = TabCalculMin[Entree], Max = TabCalculMax[Entree];
            // A flat or NaN scale becomes Min-1..Min+1, so a constant 5 is drawn in the middle of
            // a 4..6 scale.
            if (!(Max > Min))
            {
                Min -= 1; Max = Min + 2;
            }
            // Min maps to Bas and Max to Haut, so larger values are drawn higher.
            float Y = Bas - (Valeur - Min) * (Bas - Haut) / (Max - Min);
            if (float.IsNaN(Y))
                Y = Bas;
            // The pixel is clamped to ±30000 so that it fits in a short, even for values far off
            // scale.
            return (short)Math.Max(-30000f, Math.Min(30000f, Y));
        }

        //******************************************************************************
        // Default display configuration (also for Form1.RESET_CONF_SPT): every channel on,
        // the channels of the open file in OnOff240Fichier, one screen 0..200, colours, fonts
        //******************************************************************************
        public unsafe void CONF_DEFAUT()
        {
            // The configuration block is allocated once and then reused.
            if (SavConf == null)
                SavConf = (tConfig*)Module1.@new((uint)sizeof(tConfig));
            Module1.memset(SavConf, 0, (uint)sizeof(tConfig));
            // The same pointer is also given to Module1, so both share one configuration.
            tConfig* C = Module1.SavConf = SavConf;
            Color[] Couleurs = { Color.Yellow, Color.Cyan, Color.Magenta, Color.Lime, Color.Orange, Color.DodgerBlue, Color.Red,
                Color.White, Color.Pink, Color.GreenYellow, Color.Gold, Color.Violet };
            for (byte i = 0; i < 245; i++)
            {
                // With no header every channel is switched on; otherwise only the file's channels
                // are.
                if (EnteteFichier == null || i < EnteteFichier->NombreVoieTotal)
                    Module1.AJOUT_ONOFF(&C->OnOff240, i);
                if (EnteteFichier != null && i < EnteteFichier->NombreVoieTotal)
                    Module1.AJOUT_ONOFF(&C->OnOff240Fichier, i);
                // Colours cycle through the 12 entries, so channel 12 gets the same colour as
                // channel 0.
                C->CouleurEntree[i] = Couleurs[i % Couleurs.Length].ToArgb();
                C->EpaisseurVoie[i] = 1;
                C->retEcran.MarkerVoie[i] = 1;
                if (i < 244)
                    C->retEcran.EcartBorneVoie[i] = 4;
                // The 16 logic channels start 3 entries further in the colour table.
                if (i < 16)
                    C->CouleurLogEntree[i] = Couleurs[(i + 3) % Couleurs.Length].ToArgb();
            }
            // A single screen spanning the full height, 0 to 200.
            C->retEcran.NbReticules = 1;
            C->retEcran.Ecran_BorDroite[0] = 200;
            // Bits 0 to 7 of the logic word are shown.
            C->LogShowit = 0x00FF;
            C->NombreVoieLogigue = 8;
            C->VL_Hauteur = 40;
            C->VL_position = 1;
            C->gParamsReticules.Position_Rappel = 1;
            C->VoieCurseurNombre = 8;
            C->CouleurFond = Color.Black.ToArgb();
            C->CouleurRetic = Color.Gray.ToArgb();
            C->CouleurCurseur = Color.White.ToArgb();
            C->CouleurFontNomFichier = Color.White.ToArgb();
            Module1.CONVERT_STRING_CHAR("Arial", C->FontNomFichierNom);
            C->FontNomFichierSize = 12;
            C->FontNomFichierStyle = (int)FontStyle.Bold;
            Module1.CONVERT_STRING_CHAR("Arial", C->FontBaseDeTemps);
            C->FontBaseDeTempsSize = 8;
            INIT_FONTS();
        }

        // FontNomFichier and FontBaseDetemps from SavConf (the settings dialog writes them there)
        public unsafe void INIT_FONTS()
        {
            FontNomFichier = NOUVELLE_FONTE(FontNomFichier, SavConf->FontNomFichierNom, SavConf->FontNomFichierSize, SavConf->FontNomFichierStyle);
            FontBaseDetemps = NOUVELLE_FONTE(FontBaseDetemps, SavConf->FontBaseDeTemps, SavConf->FontBaseDeTempsSize, SavConf->FontBaseDeTempsStyle);
        }

        /// <summary>
        /// The existing font is returned when name, size and style all match, so a new Font is not
        /// created on every drawing. An empty name gives Arial, and a size of 0 or less gives 8.
        /// </summary>
        unsafe Font NOUVELLE_FONTE(Font Ancienne, byte* Nom, float Taille, int Style)
        {
            string sNom = (*Nom == 0) ? "Arial" : new string((sbyte*)Nom);
            Taille = (Taille > 0) ? Taille : 8;
            if (Ancienne != null && Ancienne.OriginalFontName == sNom && Ancienne.Size == Taille && (int)Ancienne.Style == Style)
                return Ancienne;
            return new Font(sNom, Taille, (FontStyle)Style);
        }

        //******************************************************************************
        // Scale of each channel: TabCalculMin/Max from the raw range (TypeCalibre 0) or
        // from the computed columns with a 5% margin (TypeCalibre 1, and functions)
        //******************************************************************************
        public unsafe void CALIBRE()
        {
            // All channels are scaled; functions beyond NombreVoie always take the data range.
            for (byte e = 0; e < EnteteFichier->NombreVoieTotal; e++)
            {
                double Min, Max;
                if (TypeCalibre == 0 && e < EnteteFichier->NombreVoie)
                {
                    bool Signe = EnteteFichier->NFonction[e].Signe == 1;
                    // The extreme raw words, 0x8000..0x7FFF for signed channels or 0..0xFFFF
                    // otherwise, go through RECUP_VALEUR to give the full-scale range.
                    Min = RECUP_VALEUR((ushort)(Signe ? 0x8000 : 0), e);
                    Max = RECUP_VALEUR((ushort)(Signe ? 0x7FFF : 0xFFFF), e);
                }
                else
                {
                    Min = double.MaxValue; Max = double.MinValue;
                    for (int i = 0; i < PointeurCyclique; i++)
                    {
                        double V = *(double*)((byte*)TabFlottant + i * 1960 + e * 8);
                        if (V < Min) Min = V;
                        if (V > Max) Max = V;
                    }
                    // A 5% margin on each side turns a range of 0..100 into -5..105.
                    double Marge = (Max - Min) * 0.05;
                    // A flat signal gets 10% of its value, so a constant 20 gives 18..22; a
                    // constant 0 gives -1..1.
                    if (!(Marge > 1e-12))
                        Marge = (Max != 0) ? Math.Abs(Max) * 0.1 : 1;
                    Min -= Marge; Max += Marge;
                }
                // The order of the bounds is enforced, so TabCalculMin never exceeds TabCalculMax.
                TabCalculMin[e] = (float)Math.Min(Min, Max);
                TabCalculMax[e] = (float)Math.Max(Min, Max);
            }
        }

        /// <summary>
        /// A channel is drawn only when it is set in both OnOff240 and OnOff240Fichier.
        /// </summary>
        unsafe bool VOIE_AFFICHEE(byte e)
        {
            return Module1.TST_B_ONOFF(SavConf->OnOff240, e) != 0 && Module1.TST_B_ONOFF(SavConf->OnOff240Fichier, e) != 0;
        }

        // X of a time of the window (seconds from its start)
        float X_TEMPS(double t)
        {
            // t = 0 maps to the left edge of the plot and t = TempsTotal to its right edge.
            return (float)(DebutScrollX + t / TempsTotal * ScrollX);
        }

        //******************************************************************************
        // Time base: BDT_Division (s) of about 10 divisions, BDT_SubDivision, PremiereDiv
        // (first graduation from the window start), BDT_Curseur (microseconds per column)
        //******************************************************************************
        public unsafe void CALCUL_BDT()
        {
            // The aim is about 10 divisions over the window, falling back to 1 s when the window
            // has no length.
            double Pas = (TempsTotal > 0) ? TempsTotal / 10 : 1;
            double p = Math.Pow(10, Math.Floor(Math.Log10(Pas)));
            double m = Pas / p;
            // The step is rounded up to 1, 2 or 5 times a power of ten; a TempsTotal of 3.7 gives
            // a step of 0.37, p 0.1 and m 3.7, which yields a division of 0.5 s.
            BDT_Division = p * (m <= 1 ? 1 : m <= 2 ? 2 : m <= 5 ? 5 : 10);
            BDT_SubDivision = BDT_Division / 5;
            TypeBDT = SavConf->TempsRelatif;
            // Graduations are aligned on absolute time when TempsRelatif is 1, and on time since
            // the file start otherwise.
            double Origine = (TypeBDT == 1) ? DebutTemps : DebutTemps - EnteteFichier->TempsDebut;
            // The distance from the window start to the next multiple of the division: an origin
            // of 1.3 with a division of 0.5 gives 0.2. The 1e-6 keeps an origin already on a
            // graduation at 0.
            PremiereDiv = Math.Ceiling(Origine / BDT_Division - 1e-6) * BDT_Division - Origine;
            // Microseconds per computed column, with 1000 columns assumed before any are computed.
            BDT_Curseur = TempsTotal * 1000000.0 / ((PointeurCyclique > 0) ? PointeurCyclique : 1000);
        }

        // Label of a graduation: relative seconds with prefix, or clock time of TempsDebut + t (TempsRelatif 1)
        unsafe string TEXTE_TEMPS(double t)
        {
            if (TypeBDT == 1)
                return new DateTime(1970, 1, 1).AddSeconds(DebutTemps + t).ToString("HH:mm:ss.fff");
            double v = DebutTemps - EnteteFichier->TempsDebut + t;
            // the decimals a division needs, in the prefix (a power of 1000) CALCUL_MESSAGE gives the value
            double Echelle = (v == 0) ? 1 : Math.Pow(1000, -Math.Floor(Math.Log10(Math.Abs(v)) / 3));
            // For v = 0.0025 and a division of 0.0005, Echelle is 1000 and the division becomes
            // 0.5 in that prefix, so one decimal is used.
            int Decimales = (v == 0) ? 0 : (int)Math.Max(0, Math.Ceiling(-Math.Log10(BDT_Division * Echelle) - 1e-9));
            return TEXTE_VALEUR((float)v, 0, null, (byte)Decimales) + "s";
        }

        unsafe string TEXTE_VALEUR(float Valeur, byte Entree, byte* Unite, byte Decimales = 0)
        {
            byte* Message = stackalloc byte[160];
            // AffSansUnite is 0 only for this call and is left at 1 afterwards.
            Module1.AffSansUnite = 0;
            Module1.CALCUL_MESSAGE(Message, Valeur, Entree, Decimales);
            Module1.AffSansUnite = 1;
            // A unit is appended only when one is passed.
            if (Unite != null)
                Module1.strcat(Message, Unite);
            return new string((sbyte*)Message);
        }

        //******************************************************************************
        // Drawing of NewBitmap through gp (LargeurImage x HauteurImage): background, title,
        // screens and reticule, curves from TabFlottant, logic channels, time base
        //******************************************************************************
        public unsafe void TRACER_GRAPHE()
        {
            // Nothing can be drawn without a surface, configuration and header.
            if (gp == null || SavConf == null || EnteteFichier == null)
                return;
            tConfig* C = SavConf;
            INIT_FONTS();
            // A requested recalibration is done once, and only when there are columns to measure.
            if (CalibreAFaire == 1 && PointeurCyclique > 0)
            {
                CALIBRE();
                CalibreAFaire = 0;
            }
            // The clip is reset first, since earlier drawing may leave one set.
            gp.ResetClip();
            gp.Clear(Color.FromArgb(C->CouleurFond));
            HauteurCarac = FontBaseDetemps.Height;
            // The plot has 4-pixel side margins. The top leaves room for 3 or 4 half-heights of
            // the title font plus 10, so a 20-pixel title font with no second title gives 40. The
            // bottom leaves room for the time labels.
            DebutScrollX = 4;
            ScrollX = (short)(LargeurImage - 8);
            DebutScrollY = (short)(FontNomFichier.Height * (string.IsNullOrEmpty(TitreGraphique2) ? 3 : 4) / 2 + 10);
            ScrollY = (short)(HauteurImage - DebutScrollY - HauteurCarac - 6);
            // logic band: VL_Hauteur of 0..200 at the top (VL_position 0) or bottom (1), as VALID_INIT_RET leaves it
            int NbLog = 0, HautLog = Math.Max(0, Math.Min((byte)C->VL_Hauteur, 200 - 2 * Math.Max(1, (int)C->retEcran.NbReticules)));
            if (EnteteFichier->VoieLogique != 0 && C->NombreVoieLogigue != 0)
                for (int b = 0; b < 16; b++)
                    NbLog += (C->LogShowit >> b) & 1;
            // The top of the band is computed in 0..200 units before HautLog is converted to
            // pixels on the next line.
            int HautLogique = DebutScrollY + ((C->VL_position == 0) ? 0 : (200 - HautLog) * ScrollY / 200);
            HautLog = HautLog * ScrollY / 200;
            // A plot under 10 pixels stops after the background has been cleared.
            if (ScrollX < 10 || ScrollY < 10)
                return;
            CALCUL_BDT();
            Pen PenRetic = new Pen(Color.FromArgb(C->CouleurRetic));
            Pen PenDiv = new Pen(Color.FromArgb(C->CouleurRetic)) { DashStyle = DashStyle.Dot };
            SB = new SolidBrush(Color.FromArgb(C->CouleurRetic));
            Rectangle Zone = new Rectangle(DebutScrollX, DebutScrollY, ScrollX, ScrollY);
            AFF_RETIC_PERSO(Zone);
            // screens, their divisions and the time divisions
            for (int k = 0; k < C->retEcran.NbReticules; k++)
            {
                int Haut = DebutScrollY + C->retEcran.Ecran_BorGauche[k] * ScrollY / 200;
                int Bas = DebutScrollY + C->retEcran.Ecran_BorDroite[k] * ScrollY / 200;
                gp.DrawRectangle(PenRetic, DebutScrollX, Haut, ScrollX, Bas - Haut);
                // Lines are drawn only between the divisions, since the screen rectangle already
                // draws the borders.
                int nDiv = C->retEcran.EcartBorneVoie[k];
                for (int d = 1; d < nDiv; d++)
                    gp.DrawLine(PenDiv, DebutScrollX, Haut + d * (Bas - Haut) / nDiv, DebutScrollX + ScrollX, Haut + d * (Bas - Haut) / nDiv);
                for (double t = PremiereDiv; t <= TempsTotal; t += BDT_Division)
                    gp.DrawLine(PenDiv, X_TEMPS(t), Haut, X_TEMPS(t), Bas);
            }
            // time graduations and labels
            int YTemps = HauteurImage - HauteurCarac - 3;
            float FinTexte = 0; // a label that would overlap the one before it is left out
            // The small tolerance keeps a graduation that falls exactly at the window end despite
            // the accumulated additions.
            for (double t = PremiereDiv; t <= TempsTotal * 1.0000001; t += BDT_Division)
            {
                string Texte = TEXTE_ABSCISSE(t);
                // The label is centred on its tick and kept within the image.
                float Larg = gp.MeasureString(Texte, FontBaseDetemps).Width, XTexte = Math.Max(0, Math.Min(X_TEMPS(t) - Larg / 2, LargeurImage - Larg));
                gp.DrawLine(PenRetic, X_TEMPS(t), YTemps - 3, X_TEMPS(t), YTemps);
                if (XTexte < FinTexte)
                    continue;
                gp.DrawString(Texte, FontBaseDetemps, SB, XTexte, YTemps);
                FinTexte = XTexte + Larg;
            }
            string Bdt = TEXTE_VALEUR((float)BDT_Division, 0, null) + "s/div";
            gp.DrawString(Bdt, FontBaseDetemps, SB, LargeurImage - gp.MeasureString(Bdt, FontBaseDetemps).Width - 4, 4);
            // curves, clipped to their screen, and their scale at the top right of the screen
            int[] Rang = new int[245];
            for (byte e = 0; e < EnteteFichier->NombreVoieTotal && PointeurCyclique > 0; e++)
            {
                if (!VOIE_AFFICHEE(e))
                    continue;
                float H, B;
                int Ecran = BORNES_ECRAN(e, out H, out B);
                int Haut = (int)H, Bas = (int)B;
                // One point per computed column.
                PointF[] Points = new PointF[PointeurCyclique];
                for (int i = 0; i < PointeurCyclique; i++)
                    Points[i] = new PointF(X_POINT(i),
                        POSITION_Y(e, (float)*(double*)((byte*)TabFlottant + i * 1960 + e * 8)));
                Color Couleur = Color.FromArgb(C->CouleurEntree[e]);
                // The +1 keeps the screen's bottom and right border lines inside the clip.
                gp.SetClip(new Rectangle(DebutScrollX, Haut, ScrollX + 1, Bas - Haut + 1));
                TRACER_COURBE(new Pen(Couleur, Math.Max((byte)1, C->EpaisseurVoie[e])), Points);
                gp.ResetClip();
                AFF_BORNE(e, Ecran, Couleur, Haut, Bas, Rang);
            }
            // logic channels: one band per bit shown (LogShowit), low at 80% and high at 20% of it
            for (int b = 0, n = 0; b < 16 && NbLog > 0 && PointeurCyclique > 0; b++)
            {
                if (((C->LogShowit >> b) & 1) == 0)
                    continue;
                // The band is split into NbLog equal strips, one per shown bit in bit order.
                float Haut = HautLogique + (float)n * HautLog / NbLog, H = (float)HautLog / NbLog;
                n++;
                PointF[] Points = new PointF[PointeurCyclique];
                for (int i = 0; i < PointeurCyclique; i++)
                {
                    // Bit b of the 16-bit word at byte 488 of each 490-byte row of TabCyclique.
                    int Bit = (*(ushort*)((byte*)TabCyclique + i * 490 + 488) >> b) & 1;
                    Points[i] = new PointF(DebutScrollX + (float)i * ScrollX / PointeurCyclique, Haut + H * (Bit == 1 ? 0.2f : 0.8f));
                }
                Color Couleur = Color.FromArgb(C->CouleurLogEntree[b]);
                gp.DrawLines(new Pen(Couleur), Points);
                gp.DrawString("L" + b, FontBaseDetemps, new SolidBrush(Couleur), DebutScrollX + 2, Haut);
            }
            // The comparison, name and annotations are drawn last, so they appear above the
            // curves.
            AFF_COMPAR();
            AFFICHAGE_NOM();
            AFF_ANNOT();
        }
    }
}
