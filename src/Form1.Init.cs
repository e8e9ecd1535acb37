/*
 * Holds the text table of the main window and its two setup steps. Init_New allocates two empty
 * headers, one for the open recording and one for a comparison file, and loads the four
 * recent-file names. Init_Form passes the menus, tooltip, scroll bars and those names to
 * grapheft.TEXTES_MENUS. It also puts the title back when no file is open. Init_New must run first
 * so that Fichier1 to Fichier4 hold their values. FICHIER_OUVERT_OK calls Init_Form again after
 * each file is opened.
 */
using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        // Textes de la fenetre principale : 4 entrees par message (francais, anglais, allemand, italien)
        public static unsafe byte* MessForm1 = Module1.CONVERT_TEXTE(
            "Fichier\0File\0Datei\0File\0Ouvrir\0Open\0Öffnen\0Apri\0" +
            "Sauver le fichier avec les annotations\0Save file with annotations\0Datei mit Anmerkungen speichern\0Salva file con annotazioni\0" +
            "Concaténation\0Concatenation\0Verkettung\0Concatenazione\0" +
            "Ouvrir une configuration\0Open configuration\0Konfiguration öffnen\0Apri configurazione\0" +
            "Sauver la configuration\0Save configuration\0Konfiguration speichern\0Salva configurazione\0" +
            "Configuration initiale\0Initial setup\0Grundeinstellung\0Configurazione iniziale\0" +
            "Export bitmap\0Bitmap export\0Bitmap-Export\0Esporta bitmap\0" +
            "Export Excel\0Excel export\0Excel-Export\0Esporta Excel\0" +
            "Export CSV\0CSV export\0CSV-Export\0Esporta CSV\0" +
            "Export texte\0Text export\0Text-Export\0Esporta testo\0" +
            "Export CSV d'un dossier\0CSV export of a folder\0CSV-Export eines Ordners\0Esporta CSV di una cartella\0" +
            "Impression\0Print\0Drucken\0Stampa\0" +
            "Nombre de pages à imprimer\0Number of pages to print\0Anzahl der Druckseiten\0Numero di pagine da stampare\0" +
            "Quitter\0Quit\0Beenden\0Esci\0" +
            "Graphique\0Graph\0Grafik\0Grafico\0" +
            "Réticule\0Display settings\0Anzeigeeinstellungen\0Impostazioni di visualizzazione\0" +
            "Comparaison\0Comparison\0Vergleich\0Confronto\0" +
            "Options\0Options\0Optionen\0Opzioni\0" +
            "Langue\0Language\0Sprache\0Lingua\0" +
            "Délimiteur CSV\0CSV delimiter\0CSV-Trennzeichen\0Delimitatore CSV\0" +
            "Aide\0Help\0Hilfe\0Aiuto\0" +
            "Aide détaillée\0Detailed help\0Ausführliche Hilfe\0Guida dettagliata\0" +
            "A propos\0About\0Über\0Informazioni\0" +
            "Créer une annotation\0Create an annotation\0Anmerkung erstellen\0Crea un'annotazione\0" +
            "Ouvrir un fichier\0Open a file\0Datei öffnen\0Apri un file\0" +
            "Curseurs\0Cursors\0Cursor\0Cursori\0" +
            "Curseurs horizontaux / verticaux\0Horizontal / vertical cursors\0Horizontale / vertikale Cursor\0Cursori orizzontali / verticali\0" +
            "Zoom avant\0Zoom in\0Vergrößern\0Ingrandisci\0" +
            "Zoom entre les curseurs\0Zoom between cursors\0Zoom zwischen den Cursorn\0Zoom tra i cursori\0" +
            "Zoom arrière\0Zoom out\0Verkleinern\0Riduci\0" +
            "Pleine page\0Full view\0Gesamtansicht\0Vista completa\0" +
            "Curseur Y\0Y cursor\0Y-Cursor\0Cursore Y\0" +
            "Propriétés\0Properties\0Eigenschaften\0Proprietà\0" +
            "Ajouter une fonction\0Add a function\0Funktion hinzufügen\0Aggiungi una funzione\0" +
            "Annotation\0Annotation\0Anmerkung\0Annotazione\0" +
            "Mesures\0Measurements\0Messungen\0Misure\0");

        /// <summary>
        /// Returns message NumMess from the 4-language table. Messages count from 0 in table order.
        /// For example, 25 is "Open a file", which OUVRIR_FICHIER uses as the title of its dialog.
        /// </summary>
        public static unsafe string TEXTE_FORM1(byte NumMess)
        {
            return Module1.TEXTE_MESS(MessForm1, NumMess);
        }

        /// <summary>
        /// Allocates the header shared with OuvrirRecord and grapheFT and reads back what the last
        /// run stored: the recent files V1..V4, the window geometry and the language.
        /// </summary>
        public unsafe void Init_New()
        {
            // The two headers are allocated once. EnteteFichier takes the header of each opened
            // recording, and EnteteCompare is filled by OUVRE_COMPAR.
            EnteteFichier = grapheft.ENTETE_VIDE();
            EnteteCompare = grapheft.ENTETE_VIDE();
            // Fills Fichier1 to Fichier4 through out parameters.
            grapheft.LIRE_RECENTS(out Fichier1, out Fichier2, out Fichier3, out Fichier4);
        }

        /// <summary>
        /// Menu, tool button and tooltip texts in the language Module1.Langue, and the recent-file
        /// items, which show only when they hold a name (grapheft.TEXTES_MENUS).
        /// </summary>
        public void Init_Form()
        {
            // The four names are passed in the order Fichier1 to Fichier4.
            grapheft.TEXTES_MENUS(new ToolStrip[] { menuStrip1, toolStrip1, contextMenuStrip1 }, pictureBoxCurs, toolTip1, hScrollBarFT,
                vScrollBarCurseur, new[] { Fichier1, Fichier2, Fichier3, Fichier4 });
            // With a file open, the title is left as set elsewhere. Only with no file does it go
            // back to "VIEW".
            if (FichierOuvert == 0)
                Text = "VIEW";
        }
    }
}
