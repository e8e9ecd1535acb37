using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        public void APPEL_RETICULE(byte Page, byte Voie) { }
        public void OUVRIR_CONF() { }
        public void SAUVE_CONF() { }
        public void RESET_CONF_SPT() { }
    }
}
