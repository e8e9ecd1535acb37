/*
 * Draws the two measurement cursors and their readings. The cursors are vertical for time or
 * horizontal for value, with positions given as fractions of the plot. AFF_CURSEUR_AFFICHAGE lists
 * the shown channels and clamps the scrolling window of listed channels kept in Module1. It fills
 * TexteCurseur, draws the cursor lines and then writes the text either beside the cursors or in a
 * box laid out by AFF_BOITE_CURSEUR. Values come from VALEUR_CURSEUR, which reads a column of
 * TabFlottant or inverts POSITION_Y through VALEUR_Y. MESSAGE_VOIE formats them. The helpers draw
 * through gp, which is pointed at the given Graphics for the duration of the call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public partial class grapheft
    {
        /// <summary>
        /// Text of the last cursor drawing: row 0 the position of each cursor and their difference
        /// (times for vertical cursors), then one row per listed channel: name, value at cursor 1,
        /// value at cursor 2, difference, each with its unit.
        /// </summary>
        public string[][] TexteCurseur;

        //******************************************************************************
        // Curseurs : Type 1 verticaux (temps, fractions de la largeur), 0 horizontaux
        // (valeurs, fractions de la hauteur). SwitchSouris : curseur selectionne (0 ou 1).
        //******************************************************************************
        public unsafe void AFF_CURSEUR_AFFICHAGE(Graphics Graphe, double Curs1, double Curs2, byte SwitchSouris, byte Type)
        {
            // Without configuration, computed columns or font there is nothing to measure or draw.
            if (SavConf == null || PointeurCyclique == 0 || FontBaseDetemps == null)
                return;
            // The helpers draw through gp, so it is redirected to Graphe here and restored at the
            // end; no return happens between the two.
            Graphics AncienGp = gp;
            gp = Graphe;
            double[] Curs = { Curs1, Curs2 };
            // Voies listees : celles affichees, a partir de VoieCurseurDebut, VoieCurseurNombre au plus
            byte[] Liste = new byte[245];
            int Total = 0;
            for (byte v = 0; v < *((byte*)EnteteFichier + 41); v++)
                if (Module1.TST_B_ONOFF(SavConf->OnOff240, v) == 1)
                    Liste[Total++] = v;
            // Between 1 and Total channels are shown; with Total 3 and VoieCurseurNombre 8 this
            // gives 3, and with Total 0 it gives 0.
            int Visu = Math.Min(Math.Max((int)SavConf->VoieCurseurNombre, 1), Total);
            Module1.NombreVoieCurseurTotal = Total;
            Module1.NombreVoieCurseurVisu = Visu;
            // The first listed channel is clamped so that Visu channels fit; with Total 10, Visu 8
            // and start 5 it becomes 2. The upper bound is applied before the lower one, so Total
            // 0 ends at 0.
            if (Module1.VoieCurseurDebut > Total - Visu)
                Module1.VoieCurseurDebut = (short)(Total - Visu);
            if (Module1.VoieCurseurDebut < 0)
                Module1.VoieCurseurDebut = 0;
            // Row 0 is the header, followed by one row per listed channel.
            TexteCurseur = new string[Visu + 1][];
            // Vertical cursors convert their fractions to times through TempsTotal; horizontal
            // cursors only get column labels.
            TexteCurseur[0] = (Type == 0) ? new string[] { "", "Y1", "Y2", "\u0394Y" } : new string[] { "", "T1 = " + TEXTE_TEMPS(Curs1 * TempsTotal),
                "T2 = " + TEXTE_TEMPS(Curs2 * TempsTotal), "\u0394T = " + TEXTE_VALEUR((float)((Curs2 - Curs1) * TempsTotal), 0, null) + "s" };
            for (int i = 0; i < Visu; i++)
            {
                byte Entree = Liste[Module1.VoieCurseurDebut + i];
                double V1 = VALEUR_CURSEUR(Entree, Curs1, Type), V2 = VALEUR_CURSEUR(Entree, Curs2, Type);
                // The difference is left empty when either value is NaN, for example a horizontal
                // cursor outside the channel's scale.
                TexteCurseur[i + 1] = new string[] { new string((sbyte*)EnteteFichier + 18260 + Entree * 131),
                    MESSAGE_VOIE(Entree, V1), MESSAGE_VOIE(Entree, V2), double.IsNaN(V2 - V1) ? "" : "\u0394 = " + MESSAGE_VOIE(Entree, V2 - V1) };
            }
            // Lignes des curseurs, le curseur selectionne plus epais a l'ecran
            Color Couleur = Color.FromArgb(Module1.CALCUL_COULEUR(SavConf->CouleurCurseur));
            float[] Pos = new float[2];
            for (int c = 0; c < 2; c++)
            {
                // The selected cursor gets a 2-pixel pen.
                Pen Crayon = new Pen(Couleur, (c == SwitchSouris) ? 2 : 1);
                if (Type == 1)
                {
                    // A fraction of 0.5 puts the cursor in the middle of the plot width.
                    Pos[c] = (float)(DebutScrollX + Curs[c] * ScrollX);
                    Graphe.DrawLine(Crayon, Pos[c], DebutScrollY, Pos[c], DebutScrollY + ScrollY);
                }
                else
                {
                    Pos[c] = (float)(DebutScrollY + Curs[c] * ScrollY);
                    Graphe.DrawLine(Crayon, DebutScrollX, Pos[c], DebutScrollX + ScrollX, Pos[c]);
                }
            }
            // The height of one text row is used for all cursor text.
            int Ligne = (int)gp.MeasureString("0", FontBaseDetemps).Height;
            // A configuration byte chooses between the box and text placed next to each cursor.
            if (*((byte*)SavConf + 6906) == 1)
                AFF_BOITE_CURSEUR(Liste, Couleur, Ligne);
            else
                for (int c = 0; c < 2; c++)
                    for (int i = 0; i <= Visu; i++)
                    {
                        // Cursor 1 shows its own value; cursor 2 also carries the difference. Trim
                        // lets rows with no text be skipped below.
                        string Texte = (TexteCurseur[i][c + 1] + (c == 1 ? "   " + TexteCurseur[i][3] : "")).Trim();
                        // The header row uses the cursor colour and each channel row uses its
                        // channel's colour.
                        Color Coul = (i == 0) ? Couleur : COULEUR_VOIE(Liste[Module1.VoieCurseurDebut + i - 1]);
                        float X = (Type == 1) ? Pos[c] + 3 : DebutScrollX + 3;
                        // Rows stack downward from the top of the plot for vertical cursors, or
                        // from the cursor line for horizontal ones.
                        float Y = ((Type == 1) ? DebutScrollY + 2 : Pos[c] + 2) + i * Ligne;
                        if (Texte.Length == 0)
                            continue;
                        // The background is filled behind the text so that curves do not show
                        // through it.
                        gp.FillRectangle(new SolidBrush(Color.FromArgb(SavConf->CouleurFond)), X, Y, gp.MeasureString(Texte, FontBaseDetemps).Width, Ligne);
                        gp.DrawString(Texte, FontBaseDetemps, new SolidBrush(Coul), X, Y);
                    }
            // Boite des curseurs : min, max et ecart (max - min) des voies listees, en haut de leur ecran
            Array.Clear(TabPositionCalculEcran, 0, TabPositionCalculEcran.Length);
            byte* Message = stackalloc byte[400];
            if (*((byte*)SavConf + 6906) == 1)
                for (int i = 0; i < Visu * 3; i++)
                {
                    byte Entree = Liste[Module1.VoieCurseurDebut + i / 3];
                    Module1.strcpy(Message, (byte*)EnteteFichier + 18260 + Entree * 131);
                    // The kind label is appended after the null-terminated string copied from the
                    // header, and the value is written after that.
                    Module1.CONVERT_STRING_CHAR(new[] { " Min ", " Max ", " Max-Min " }[i % 3], Message + Module1.strlen(Message));
                    byte* Valeur = Message + Module1.strlen(Message);
                    if (i % 3 == 0) CALCUL_MIN(Entree, Valeur);
                    else if (i % 3 == 1) CALCUL_MAX(Entree, Valeur);
                    else CALCUL_DELTA(Entree, Valeur);
                    AFF_POSITION_Y(Entree, Message);
                }
            // Valeur qui suit le curseur : la voie choisie, au point de sa courbe
            byte Suit = (byte)SavConf->Curs_Voie_Suit_Valeur;
            // The follow marker is drawn only for vertical cursors and for a channel below the
            // count read from the header.
            if (SavConf->Curs_Suit_Valeur && Type == 1 && Suit < *((byte*)EnteteFichier + 41))
                for (int c = 0; c < 2; c++)
                {
                    double V = VALEUR_CURSEUR(Suit, Curs[c], Type);
                    int Y = POSITION_Y(Suit, (float)V);
                    Brush B = new SolidBrush(COULEUR_VOIE(Suit));
                    // A 6-pixel dot is centred on the curve where the cursor crosses it, with the
                    // value written just above and to its right.
                    gp.FillEllipse(B, Pos[c] - 3, Y - 3, 6, 6);
                    gp.DrawString(MESSAGE_VOIE(Suit, V), FontBaseDetemps, B, Pos[c] + 4, Y - Ligne);
                }
            // gp is given back to the caller's drawing surface.
            gp = AncienGp;
        }

        //******************************************************************************
        // Boite des curseurs : en haut, a droite, en bas ou a gauche (ModeDAffichageCurseur),
        // dans le reticule (CursInReticule) ou a l'exterieur
        //******************************************************************************
        public unsafe void AFF_BOITE_CURSEUR(byte[] Liste, Color Couleur, int Ligne)
        {
            // Col[j] is the left edge of column j, and each column is its widest text plus 8
            // pixels; widths 40, 60, 60 and 50 give 0, 48, 116, 184 and 242.
            float[] Col = new float[5];
            for (int j = 0; j < 4; j++)
            {
                float Max = 0;
                for (int i = 0; i < TexteCurseur.Length; i++)
                    Max = Math.Max(Max, gp.MeasureString(TexteCurseur[i][j], FontBaseDetemps).Width);
                Col[j + 1] = Col[j] + Max + 8;
            }
            // Col[4] is the total width of the box.
            LongCurseur = (short)Col[4];
            HauteurCurseur = (short)(TexteCurseur.Length * Ligne + 4);
            // Two configuration bytes select inside or outside the reticule and the side of the
            // plot.
            bool Dedans = *((byte*)SavConf + 6907) == 1;
            // Mode 1 places the box at the right, 2 at the bottom, 3 at the left, and any other
            // value at the top.
            switch (*((byte*)SavConf + 6908))
            {
                case 1:
                    // Inside, the box's right edge sits 2 pixels within the plot; outside, it
                    // starts 2 pixels past the plot.
                    PosCurseurX = (short)(Dedans ? DebutScrollX + ScrollX - LongCurseur - 2 : DebutScrollX + ScrollX + 2);
                    PosCurseurY = (short)(DebutScrollY + 2); break;
                case 2:
                    PosCurseurX = (short)(DebutScrollX + 2);
                    PosCurseurY = (short)(Dedans ? DebutScrollY + ScrollY - HauteurCurseur - 2 : DebutScrollY + ScrollY + 2); break;
                case 3:
                    PosCurseurX = (short)(Dedans ? DebutScrollX + 2 : DebutScrollX - LongCurseur - 2);
                    PosCurseurY = (short)(DebutScrollY + (ScrollY - HauteurCurseur) / 2); break;
                default:
                    PosCurseurX = (short)(DebutScrollX + 2);
                    PosCurseurY = (short)(Dedans ? DebutScrollY + 2 : DebutScrollY - HauteurCurseur - 2); break;
            }
            // A l'exterieur du reticule, la boite reste dans l'image
            PosCurseurX = (short)Math.Max(0, Math.Min(PosCurseurX, LargeurImage - LongCurseur - 1));
            PosCurseurY = (short)Math.Max(0, Math.Min(PosCurseurY, HauteurImage - HauteurCurseur - 1));
            // The column positions are kept in fields along with the box's origin.
            PosCurseur_C1 = (short)(PosCurseurX + Col[1]);
            PosCurseur_C2 = (short)(PosCurseurX + Col[2]);
            PosCurseur_Delta = (short)(PosCurseurX + Col[3]);
            // The fill colour is read as an int from a fixed offset in the configuration.
            gp.FillRectangle(new SolidBrush(Color.FromArgb(*(int*)((byte*)SavConf + 112))), PosCurseurX, PosCurseurY, LongCurseur, HauteurCurseur);
            gp.DrawRectangle(new Pen(Couleur), PosCurseurX, PosCurseurY, LongCurseur, HauteurCurseur);
            for (int i = 0; i < TexteCurseur.Length; i++)
            {
                Color Coul = (i == 0) ? Couleur : COULEUR_VOIE(Liste[Module1.VoieCurseurDebut + i - 1]);
                for (int j = 0; j < 4; j++)
                    gp.DrawString(TexteCurseur[i][j], FontBaseDetemps, new SolidBrush(Coul), PosCurseurX + Col[j] + 4, PosCurseurY + 2 + i * Ligne);
            }
        }

        //******************************************************************************
        // Valeur d'une voie a un curseur : colonne de TabFlottant (vertical) ou hauteur (horizontal)
        //******************************************************************************
        public unsafe double VALEUR_CURSEUR(byte Entree, double Curs, byte Type)
        {
            // A horizontal cursor's value is its height converted back to the channel's scale;
            // outside TabCalculMin..TabCalculMax it is NaN, which blanks its text.
            if (Type == 0)
            {
                double V = VALEUR_Y(Entree, (float)(DebutScrollY + Curs * ScrollY));
                return (V < TabCalculMin[Entree] || V > TabCalculMax[Entree]) ? double.NaN : V;
            }
            int Colonne = (int)(Curs * PointeurCyclique) + ((LongueurAcquisition > 1000) ? 1 : 0); // CALCUL saves column c + 1 after the samples from time c
            // The column is clamped into the computed range, so fractions outside 0..1 read the
            // first or last column.
            Colonne = Math.Max(0, Math.Min(Colonne, PointeurCyclique - 1));
            // TabFlottant holds rows of 1960 bytes, one per column, with one double per channel.
            return *(double*)((byte*)TabFlottant + Colonne * 1960 + Entree * 8);
        }

        //******************************************************************************
        // Valeur d'une voie a une hauteur de l'image : POSITION_Y inverse, entre les bornes
        // de son echelle (TabCalculMin, TabCalculMax)
        //******************************************************************************
        public double VALEUR_Y(byte Entree, float Y)
        {
            float Min = TabCalculMin[Entree], Max = TabCalculMax[Entree];
            // A flat or NaN scale is widened to one unit so that the division below has a range.
            if (!(Max > Min))
                Max = Min + 1;
            int Y0 = POSITION_Y(Entree, Min), Y1 = POSITION_Y(Entree, Max);
            // A screen of zero height maps every value to one pixel, so Min is returned.
            if (Y1 == Y0)
                return Min;
            // Linear interpolation between the two pixels: with Min 0 at Y 200 and Max 10 at Y
            // 100, Y 150 gives 5. POSITION_Y rounds to whole pixels, so the inverse is
            // approximate.
            return Min + (Y - Y0) * (double)(Max - Min) / (Y1 - Y0);
        }

        /// <summary>
        /// Each channel's ARGB colour is an int read from the configuration at a fixed base plus 4
        /// bytes per channel.
        /// </summary>
        public unsafe Color COULEUR_VOIE(int Entree)
        {
            return Color.FromArgb(*(int*)((byte*)SavConf + 124 + Entree * 4));
        }

        // Valeur et unite de la voie, vide hors de son ecran (NaN)
        public unsafe string MESSAGE_VOIE(byte Entree, double Valeur)
        {
            // NaN gives an empty string, so cursor rows without a value show nothing.
            if (double.IsNaN(Valeur))
                return "";
            byte* Message = stackalloc byte[200];
            MESSAGE_COMPLET(Message, Entree, (float)Valeur);
            return new string((sbyte*)Message);
        }

        //******************************************************************************
        // Curseur Y : ligne horizontale a la valeur Valeur de la voie Entree, et sa valeur
        //******************************************************************************
        public unsafe void AFF_CURSEUR_Y(Graphics Graphe, byte Entree, float Valeur)
        {
            // The same guards as AFF_CURSEUR_AFFICHAGE.
            if (SavConf == null || PointeurCyclique == 0 || FontBaseDetemps == null)
                return;
            Color Couleur = COULEUR_VOIE(Entree);
            int Y = POSITION_Y(Entree, Valeur);
            Pen Crayon = new Pen(Couleur, 1);
            Crayon.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Graphe.DrawLine(Crayon, DebutScrollX, Y, DebutScrollX + ScrollX, Y);
            string Texte = new string((sbyte*)EnteteFichier + 18260 + Entree * 131) + " : " + MESSAGE_VOIE(Entree, Valeur);
            SizeF Taille = Graphe.MeasureString(Texte, FontBaseDetemps);
            // The label is drawn just above the line, starting at the left of the plot.
            Graphe.DrawString(Texte, FontBaseDetemps, new SolidBrush(Couleur), DebutScrollX + 2, Y - Taille.Height);
        }
    }
}
