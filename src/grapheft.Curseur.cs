using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public partial class grapheft
    {
        public void AFF_CURSEUR_AFFICHAGE(Graphics Graphe, double Curs1, double Curs2, byte SwitchSouris, byte Type) { }
    }
}
