using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class concatene : Form
    {
        public byte ValiditeFic;
        public string PremierNomFichier;
        public string FichierTemp;
        public OuvreREC OuvrirConcat;
        public void init_texte() { }
    }
}
