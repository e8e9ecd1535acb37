using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        public void SOURIS_ON(MouseEventArgs e) { }
        public void SOURIS_OFF(MouseEventArgs e) { }
        public void GLISSE_SOURIS(MouseEventArgs e) { }
        public void SOURIS_EN_DEHORS(EventArgs e) { }
        public void CURSEUR_ON_OFF() { }
        public void MODIF_CURS_XY() { }
    }
}
