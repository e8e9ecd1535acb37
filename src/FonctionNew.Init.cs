using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class FonctionNew
    {
        public Form_main maForm_main = null;
        public void Init() { }
        public void Modif() { }
        public void CREER_FONCTION() { }
        public void MODIF_COEF(byte Coef) { }
    }
}
