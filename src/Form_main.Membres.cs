using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form_main
    {
        public void Init_New() { }
        public void Init_Form() { }
        public void OUVRIR_FICHIER() { }
        public void APPEL_FICHIER(string NomFichier, string Ficorigine, byte type) { }
        public void APPEL_RETICULE(byte Page, byte Voie) { }
        public void OUVRIR_CONF() { }
        public void SAUVE_CONF() { }
        public void RESET_CONF_SPT() { }
        public void RESIZE_FORM() { }
        public void TIMER1() { }
        public void FICHIER_OUVERT_OK() { }
        public void Modification() { }
        public void SOURIS_ON(MouseEventArgs e) { }
        public void SOURIS_OFF(MouseEventArgs e) { }
        public void GLISSE_SOURIS(MouseEventArgs e) { }
        public void SOURIS_EN_DEHORS(EventArgs e) { }
        public void CURSEUR_ON_OFF() { }
        public void MODIF_CURS_XY() { }
        public void IMPRESSION(System.Drawing.Printing.PrintPageEventArgs e) { }
        public void APPEL_CHM() { }
        public void EXPORT(byte A) { }
        public void CALCUL_NOM_EXPORT(byte A) { }
        public void FAIRE_BITMAP() { }
        public void OUVRE_COMPAR() { }
        public void CREATION_ANNOTATION() { }
        public void SAVE_ANNOT() { }
        public void AJOUT_MATH() { }
    }
}
