using System;

namespace VIEW
{
    public unsafe class OuvreREC
    {
        public t_EnteteREC_GlobalTotal* EnteteFichier;
        public MathScript* Scripts;
        public string NomFichier;
        public string VraiNomFichier;
        public byte FicCompar;
        public void Reset() { }
        public byte OUVRIR_REC(byte Type) { return 1; }
    }
}
