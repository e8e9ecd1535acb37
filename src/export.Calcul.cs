using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Export
    {
        public void INIT() { }
        public void LANCE_CALCUL() { }
        public void CALCUL_TEXTE() { }
        public void CALCUL_EXCEL() { }
        public void MOD_LIMITATION() { }
    }
}
