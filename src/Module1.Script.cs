using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// The math scripts of a recording (README, "Scripts"), compiled by the AngelScript stand-in and
/// run by EXECUTE_SCRIPTS on TableauTravail.
/// </summary>
internal unsafe partial class Module1
{
	// Compiled scripts of each MathScript block (a recording and the one compared with it).
	internal static Dictionary<IntPtr, AngelScript.asIScriptModule> ModulesScript = new Dictionary<IntPtr, AngelScript.asIScriptModule>();

	/// <summary>
	/// Called when a recording opens: its functions are numbered after those of the file (none
	/// added yet); in display mode 1 or 2 the script file beside it (same name, .scr) is read into
	/// Script and compiled, and the scripts run (EnMarche) even when some failed, so their errors
	/// are shown.
	/// </summary>
	internal static void OUVRE_SCRIPTS(VIEW.MathScript* Script, VIEW.t_EnteteREC_GlobalTotal* E, string NomFichier)
	{
		NumeroNewFonction = (byte)(E->NombreVoieTotal - E->NombreVoie);
		PremiereFonctionAjoutee = -1;
		memset(Script, 0, (uint)sizeof(VIEW.MathScript));
		string Fichier = Path.ChangeExtension(NomFichier, ".scr");
		if ((E->ModeDAffichage == 1 || E->ModeDAffichage == 2) && File.Exists(Fichier))
		{
			byte[] Texte = File.ReadAllBytes(Fichier);
			Marshal.Copy(Texte, 0, (IntPtr)Script->Instructions, Math.Min(Texte.Length, 32767));
		}
		COMPILE_SCRIPTS(Script, E);
		ValiditeAngelScript = (int)(Script->NombreScripts > 0 ? VIEW.tModeCour.EnMarche : VIEW.tModeCour.Arreter);
	}

	/// <summary>
	/// One script per non-empty line of Instructions (40 at most). The channel names a line uses are
	/// replaced by C0, C1 ... (MathScript_ReplaceAlias) before it is compiled; a line that does not
	/// compile gets its flag in Erreur.
	/// </summary>
	internal static void COMPILE_SCRIPTS(VIEW.MathScript* Script, VIEW.t_EnteteREC_GlobalTotal* E)
	{
		AngelScript.asIScriptModule Module = new AngelScript.asIScriptModule(E->NombreVoieTotal), Ancien;
		lock (ModulesScript)
		{
			if (ModulesScript.TryGetValue((IntPtr)Script, out Ancien))
				Ancien.Discard();
			ModulesScript[(IntPtr)Script] = Module;
		}
		Script->NombreScripts = 0;
		byte* Ligne = (byte*)malloc(2400u);
		byte* Voie = stackalloc byte[8];
		for (byte* p = Script->Instructions; *p != 0 && Script->NombreScripts < 40;)
		{
			int n = 0;
			while (p[n] != 0 && p[n] != '\n') n++;
			int l = Math.Min(n, 1199);
			for (int i = 0; i < l; i++) Ligne[i] = p[i];
			Ligne[l] = 0;
			p += (p[n] == 0) ? n : n + 1;
			if (new string((sbyte*)Ligne).Trim().Length == 0)
				continue;
			for (byte* t = Ligne; *t != 0; t++)
			{
				if (!LETTRE(*t) || (t > Ligne && (LETTRE(t[-1]) || (t[-1] >= '0' && t[-1] <= '9'))))
					continue;
				uint m = 0;
				while (LETTRE(t[m]) || (t[m] >= '0' && t[m] <= '9')) m++;
				for (int v = E->NombreVoieTotal - 1; v >= 0; v--)
				{
					byte* Nom = E->NFonction[v].Nom;
					uint k = 0;
					while (k < m && Nom[k] == t[k]) k++;
					if (k == m && Nom[m] == 0)
					{
						CONVERT_STRING_CHAR("C" + v, Voie);
						MathScript_ReplaceAlias(Script, Ligne, t, Nom, Voie);
						break;
					}
				}
			}
			if (Module.AddScriptSection(new string((sbyte*)Ligne)) < 0)
				Script->Erreur[Script->NombreScripts] = 1;
			Script->NombreScripts++;
		}
		free(Ligne);
	}

	static bool LETTRE(byte c) { return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '_'; }
}
