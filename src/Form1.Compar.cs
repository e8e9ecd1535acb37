using System;

namespace VIEW
{
    public partial class Form1
    {
        /// <summary>
        /// A second recording read into OuvreCompar and EnteteCompare (every channel, no dialog);
        /// OuvrirRecord.FicCompar 1 has grapheft draw it over the open one until APPEL_FICHIER
        /// opens another file and sets it back to 0.
        /// </summary>
        public unsafe void OUVRE_COMPAR()
        {
            if (grapheft.OUVRE_COMPAR(openFileDialog1, FichierOuvert, ref OuvreCompar, EnteteCompare, OuvrirRecord) != 0)
                RESIZE_FORM();
        }

        /// <summary>Detailed help: help/VIEW.html beside the program, or where it is when it cannot be shown.</summary>
        public void APPEL_CHM()
        {
            grapheft.APPEL_CHM();
        }
    }
}
