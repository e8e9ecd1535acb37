using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        public void OUVRIR_FICHIER() { }
        public void FICHIER_OUVERT_OK() { }
        public void Modification() { }
        public void RESIZE_FORM() { }
        public void TIMER1() { }
    }
}
