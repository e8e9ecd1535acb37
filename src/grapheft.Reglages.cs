using System;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace VIEW
{
    // Settings of the display dialog (Retic) that the drawing applies: number format of each
    // channel, scales per screen, vertical scales, division values, XY mode with dots or lines.
    public partial class grapheft
    {
        // Value with the channel's format (EntreeParams): 0 unit prefix, 1 fixed, 2 exponent
        unsafe string TEXTE_FORMAT(float Valeur, byte Entree, byte* Unite)
        {
            byte Format = SavConf->EntreeParams[Entree].FormatAffichage;
            if (Format == 0)
                return TEXTE_VALEUR(Valeur, Entree, Unite);
            string Texte = Valeur.ToString(Format == 1 ? "F3" : "0.00E+0", CultureInfo.InvariantCulture) + " ";
            return (Unite == null) ? Texte : Texte + new string((sbyte*)Unite);
        }

        string RetPersoCharge;  // file of the image held in Retectperso_XY

        // Custom reticule: the bitmap retReticuleFile (read once, none if it cannot be read) over Zone
        unsafe void AFF_RETIC_PERSO(Rectangle Zone)
        {
            string Nom = new string((sbyte*)SavConf->retReticuleFile);
            if (!SavConf->retUseRetiReticule)
                return;
            if (Nom != RetPersoCharge)
            {
                RetPersoCharge = Nom;
                try { Retectperso_XY = File.Exists(Nom) ? Image.FromFile(Nom) : null; }
                catch (Exception) { Retectperso_XY = null; }
            }
            if (Retectperso_XY != null)
                gp.DrawImage(Retectperso_XY, Zone);
        }

        // XY mode with a valid X channel (x_or__temps)
        unsafe bool MODE_XY()
        {
            return SavConf->XY_Actif && SavConf->x_or__temps >= 0 && SavConf->x_or__temps < EnteteFichier->NombreVoieTotal;
        }

        // X of column i: its time, or in XY mode the value of the X channel between its min and max
        unsafe float X_POINT(int i)
        {
            if (!MODE_XY())
                return DebutScrollX + (float)i * ScrollX / PointeurCyclique;
            byte X = (byte)SavConf->x_or__temps;
            float Min = TabCalculMin[X], Max = TabCalculMax[X];
            double V = *(double*)((byte*)TabFlottant + i * 1960 + X * 8);
            return DebutScrollX + (float)((V - Min) / ((Max > Min) ? Max - Min : 1) * ScrollX);
        }

        // Label under the graph at time t of the window; in XY mode the X channel's value there
        unsafe string TEXTE_ABSCISSE(double t)
        {
            if (!MODE_XY())
                return TEXTE_TEMPS(t);
            byte X = (byte)SavConf->x_or__temps;
            return TEXTE_FORMAT((float)(TabCalculMin[X] + t / TempsTotal * (TabCalculMax[X] - TabCalculMin[X])), X,
                (byte*)EnteteFichier + 18260 + X * 131 + 100);
        }

        // A curve as lines, or as dots in XY mode with XY_Affichage_points 1
        unsafe void TRACER_COURBE(Pen Crayon, PointF[] Points)
        {
            if (!MODE_XY() || SavConf->XY_Affichage_points != 1)
            {
                gp.DrawLines(Crayon, Points);
                return;
            }
            Brush B = new SolidBrush(Crayon.Color);
            foreach (PointF P in Points)
                gp.FillRectangle(B, P.X - Crayon.Width / 2, P.Y - Crayon.Width / 2, Crayon.Width + 1, Crayon.Width + 1);
        }

        //******************************************************************************
        // Scale of channel Entree in its screen (Haut..Bas pixels), Rang counting the scales
        // already in each screen: name and min..max at the top right, or max at the top and
        // min at the bottom left (Vert); only the first channel of a screen with PlusieurBorne
        // 1; with retAffiche_Bor_et_Nvx the value of each division line at its left end
        //******************************************************************************
        unsafe void AFF_BORNE(byte Entree, int Ecran, Color Couleur, int Haut, int Bas, int[] Rang)
        {
            tConfig* C = SavConf;
            if (C->retEcran.PlusieurBorne == 1 && Rang[Ecran] > 0)
                return;
            int n = Rang[Ecran]++;
            byte* Unite = (byte*)EnteteFichier + 18260 + Entree * 131 + 100;
            float Min = TabCalculMin[Entree], Max = TabCalculMax[Entree];
            string Nom = new string((sbyte*)EnteteFichier->NFonction[Entree].Nom);
            Brush B = new SolidBrush(Couleur);
            if (C->Vert)
            {
                float X = DebutScrollX + 2 + n * gp.MeasureString(Nom + "  00.00 mV ", FontBaseDetemps).Width;
                gp.DrawString(Nom + "  " + TEXTE_FORMAT(Max, Entree, Unite), FontBaseDetemps, B, X, Haut + 2);
                gp.DrawString(TEXTE_FORMAT(Min, Entree, Unite), FontBaseDetemps, B, X, Bas - HauteurCarac - 2);
            }
            else
            {
                string Echelle = Nom + "  " + TEXTE_FORMAT(Min, Entree, Unite) + " .. " + TEXTE_FORMAT(Max, Entree, Unite);
                gp.DrawString(Echelle, FontBaseDetemps, B, DebutScrollX + ScrollX - gp.MeasureString(Echelle, FontBaseDetemps).Width - 2,
                    Haut + 2 + HauteurCarac * n);
            }
            int nDiv = C->retEcran.EcartBorneVoie[Ecran];
            for (int d = 1; C->retAffiche_Bor_et_Nvx && d < nDiv && n == 0; d++)
                gp.DrawString(TEXTE_FORMAT(Max - d * (Max - Min) / nDiv, Entree, Unite), FontBaseDetemps, B, DebutScrollX + 2,
                    Haut + d * (Bas - Haut) / nDiv - HauteurCarac);
        }
    }
}
