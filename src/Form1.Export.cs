using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        public void EXPORT(byte A) { }
        public void CALCUL_NOM_EXPORT(byte A) { }
        public void FAIRE_BITMAP() { }
        public void IMPRESSION(System.Drawing.Printing.PrintPageEventArgs e) { }
    }
}
