using System;
using System.Windows.Forms;

namespace VIEW
{
    public unsafe partial class Retic
    {
        public void INIT_FORM() { }
        public void REINIT_FORM() { }
        public void INIT_NOM() { }
        public void INIT_CHANGE_DATE() { }
        public void CHANGE_DATE() { }
        public void MODIF_VALEUR(byte Choix) { }
        public void CHANGER_NOM_VOIE() { }
    }
}
