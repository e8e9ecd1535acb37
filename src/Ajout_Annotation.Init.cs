using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Ajout_Annotation
    {
        public void Init_Annot() { }
        public void CHANGE_AFF_ANNOT() { }
        public void CHANGE_COULEUR() { }
        public void CHANGE_TEXTE() { }
    }
}
