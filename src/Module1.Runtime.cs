using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

/// <summary>
/// Module1's shared state, the small C runtime the pointer code calls, and the module startup
/// plumbing that Module1.cs drives.
/// </summary>
internal unsafe partial class Module1
{
	// ---- shared state ----
	internal static byte Langue; // 0 French, 1 English, 2 German, 3 Italian
	internal static byte AffSansUnite = 1;
	internal static int CompteurGraphique;
	internal static byte DemandeExport;
	internal static int PosGraX, PosGraY;
	internal static ushort LargeurGra, HauteurGra;
	internal static int PosAnnotX, PosAnnotY;
	internal static float Math_Rms_Cycle;
	internal static int NombreAnnotEnPlus;
	internal static short NombreDePageImprimante = 1;
	internal static int NombreVoieCurseurTotal, NombreVoieCurseurVisu;
	internal static short VoieCurseurDebut;
	internal static byte NumeroFonction, NumeroNewFonction;
	internal static short PremiereFonctionAjoutee = -1;
	internal static int ValiditeAngelScript = (int)VIEW.tModeCour.Arreter;
	internal static byte folder_export;
	internal static byte VoieSansSigne;
	internal static int CompteurSousEchantillon;
	internal static bool sousEchantillonageEnabled;
	internal static uint underSamplingRatio = 2;
	internal static bool CSVSeparatorAutoDetect;
	internal static double* TableauTravail;
	// Display configuration in use (the graph's SavConf), the one VALID_INIT_RET lays out.
	internal static VIEW.tConfig* SavConf;

	/// <summary>Window origin [0] and duration [1] as fractions of the recording, allocated once.</summary>
	internal static double* Setup = NEW_SETUP();

	private static double* NEW_SETUP()
	{
		double* s = (double*)Marshal.AllocHGlobal(16);
		s[0] = 0.0;
		s[1] = 1.0;
		return s;
	}

	/// <summary>Duration in (0,1] (else 1), origin >= 0 and origin+duration <= 1.</summary>
	internal static void COHER_SETUP()
	{
		if (!(Setup[1] > 0.0 && Setup[1] <= 1.0)) Setup[1] = 1.0;
		if (Setup[0] + Setup[1] > 1.0) Setup[0] = 1.0 - Setup[1];
		if (!(Setup[0] >= 0.0)) Setup[0] = 0.0;
	}

	/// <summary>
	/// Writes Valeur into Message. With AffSansUnite 0 the value is scaled by 1000s and followed by
	/// a space and its prefix, ready for the caller to append the unit: 0.01234 gives "12.3 m",
	/// 4.5 gives "4.50 ", 12345 gives "12.3 k". Otherwise the plain number is written with four
	/// significant digits ("0.01234"). Decimales, when not 0, fixes the number of decimals.
	/// </summary>
	internal static void CALCUL_MESSAGE(byte* Message, float Valeur, byte Entree, byte Decimales)
	{
		const string prefixes = "pnum kMGT";
		double v = Valeur;
		int p = 4;
		string s;
		if (AffSansUnite == 0)
		{
			// Rounded to three significant digits first, so 999.9 shows as "1.00 k", not "1000 ".
			if (Decimales == 0 && isfinite(v)) v = double.Parse(v.ToString("G3", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
			while (v != 0.0 && Math.Abs(v) < 1.0 && p > 0) { v *= 1000.0; p--; }
			while (Math.Abs(v) >= 1000.0 && p < 8 && isfinite(v)) { v /= 1000.0; p++; }
			double a = Math.Abs(v);
			s = v.ToString("F" + (Decimales != 0 ? Decimales : (a < 10.0 ? 2 : a < 100.0 ? 1 : 0)), CultureInfo.InvariantCulture);
			s += (p == 4) ? " " : " " + prefixes[p];
		}
		else
		{
			s = Decimales != 0 ? v.ToString("F" + Decimales, CultureInfo.InvariantCulture) : v.ToString("G4", CultureInfo.InvariantCulture);
		}
		CONVERT_STRING_CHAR(s, Message);
	}

	/// <summary>Colour picked in a dialog, stored opaque so Color.FromArgb gives it back.</summary>
	internal static int CALCUL_COULEUR(int Argb)
	{
		return Argb | unchecked((int)0xFF000000);
	}

	/// <summary>Copies a string into a zero-terminated byte field (system code page).</summary>
	internal static void CONVERT_STRING_CHAR(string Texte, byte* Dest)
	{
		byte[] b = Encoding.Default.GetBytes(Texte ?? "");
		for (int i = 0; i < b.Length; i++) Dest[i] = b[i];
		Dest[b.Length] = 0;
	}

	private const string CLE = "Software\\VIEW";

	/// <summary>Stores a string value under HKEY_CURRENT_USER\Software\VIEW.</summary>
	internal static void SAUVE_CLE(string Cle, string Valeur)
	{
		using (RegistryKey k = Registry.CurrentUser.CreateSubKey(CLE))
		{
			k.SetValue(Cle, Valeur ?? "");
		}
	}

	/// <summary>Reads back a value SAUVE_CLE stored, or null.</summary>
	internal static string LIRE_CLE(string Cle)
	{
		using (RegistryKey k = Registry.CurrentUser.OpenSubKey(CLE))
		{
			return (k == null) ? null : k.GetValue(Cle) as string;
		}
	}

	/// <summary>
	/// Lays out the screens of SavConf->retEcran again. Valide 1 keeps the count NbReticules; Valide 0
	/// takes it from the file's screen code NombreEcran (1 one screen per channel shown, 2 one screen,
	/// 0 keeps the previous layout as it is). The screens share 0..200 in equal bands, less the logic
	/// band of VL_Hauteur at the top (VL_position 0) or bottom (1) when the logic channels are drawn
	/// outside them (Position_Rappel 1); the channels shown are dealt over the screens in order, a
	/// channel switched off goes with the channel before it.
	/// </summary>
	internal static void VALID_INIT_RET(byte NombreEcran, byte Valide)
	{
		if (SavConf == null) return;
		VIEW.tConfig* c = SavConf;
		tReticEcran* r = &c->retEcran;
		int nv = Math.Max(1, (int)VRAI_NB_ONOFF_TOTAL(c->OnOff240));
		if (Valide == 0)
		{
			if (NombreEcran == 0) { COHER_RETIC_(r); return; }
			r->NbReticules = (byte)Math.Min(NombreEcran == 2 ? 1 : nv, 244);
		}
		int n = Math.Max(1, (int)r->NbReticules), Haut = 0, Bas = 200, k = 0;
		if (c->gParamsReticules.Position_Rappel == 1 && c->NombreVoieLogigue != 0)
		{
			int h = Math.Max(0, Math.Min((int)(byte)c->VL_Hauteur, 200 - 2 * n));
			if (c->VL_position == 0) Haut = h; else Bas = 200 - h;
		}
		for (int i = 0; i < n && i < 244; i++)
		{
			r->Ecran_BorGauche[i] = (byte)(Haut + (Bas - Haut) * i / n);
			r->Ecran_BorDroite[i] = (byte)(Haut + (Bas - Haut) * (i + 1) / n);
		}
		sbyte e = 1;
		for (byte v = 0; v < 245; v++)
			r->MarkerVoie[v] = (TST_B_ONOFF(c->OnOff240, v) != 0) ? e = (sbyte)(k++ * n / nv + 1) : e;
		COHER_RETIC_(r);
	}

	// ---- channel bit sets: channel n is bit n%8 of byte n/8 ----
	internal static byte TST_B_ONOFF(VIEW.tOn_Off_240 OnOff, byte Voie)
	{
		if (Voie / 8 >= sizeof(VIEW.tOn_Off_240)) return 0;
		return (byte)((((byte*)&OnOff)[Voie / 8] >> (Voie % 8)) & 1);
	}

	internal static void AJOUT_ONOFF(VIEW.tOn_Off_240* OnOff, byte Voie)
	{
		if (Voie / 8 < sizeof(VIEW.tOn_Off_240)) ((byte*)OnOff)[Voie / 8] |= (byte)(1 << (Voie % 8));
	}

	internal static void ENLEVE_ONOFF(VIEW.tOn_Off_240* OnOff, byte Voie)
	{
		if (Voie / 8 < sizeof(VIEW.tOn_Off_240)) ((byte*)OnOff)[Voie / 8] &= (byte)~(1 << (Voie % 8));
	}

	/// <summary>Number of channels switched on.</summary>
	internal static byte VRAI_NB_ONOFF_TOTAL(VIEW.tOn_Off_240 OnOff)
	{
		int n = 0;
		for (int i = 0; i < sizeof(VIEW.tOn_Off_240) * 8; i++) n += (((byte*)&OnOff)[i / 8] >> (i % 8)) & 1;
		return (byte)n;
	}

	internal static bool FLOAT_EGAL(float a, float b)
	{
		return Math.Abs(a - b) <= 1e-6f * Math.Max(1f, Math.Max(Math.Abs(a), Math.Abs(b)));
	}

	/// <summary>
	/// Runs the math scripts of a recording (compiled by COMPILE_SCRIPTS) on TableauTravail; -1
	/// when there is nothing to run.
	/// </summary>
	internal static int EXECUTE_SCRIPTS(VIEW.MathScript* Script)
	{
		AngelScript.asIScriptModule Module = null;
		lock (ModulesScript)
			if (Script != null) ModulesScript.TryGetValue((IntPtr)Script, out Module);
		if (Module == null || TableauTravail == null)
			return -1;
		Module.Execute();
		return 0;
	}

	/// <summary>Loads the CSV option that SAUVE_CLE("CSVSeparatorAutoDetect", "1" or "0") stores.</summary>
	internal static void loadFileData()
	{
		CSVSeparatorAutoDetect = LIRE_CLE("CSVSeparatorAutoDetect") == "1";
	}

	/// <summary>Entry n of a block of zero-terminated entries ("A\0B\0C\0", 2 gives "C").</summary>
	internal static byte* POS_MESS_N(byte* chaine, byte n)
	{
		for (; n != 0; n--)
		{
			while (*chaine != 0) chaine++;
			chaine++;
		}
		return chaine;
	}

	// ---- C runtime ----
	internal static uint strlen(byte* s)
	{
		uint n = 0;
		while (s[n] != 0) n++;
		return n;
	}

	internal static byte* strcpy(byte* d, byte* s)
	{
		uint i = 0;
		do d[i] = s[i]; while (s[i++] != 0);
		return d;
	}

	internal static byte* strcat(byte* d, byte* s)
	{
		strcpy(d + strlen(d), s);
		return d;
	}

	/// <summary>Copies at most n bytes and pads with zeros up to n, like C.</summary>
	internal static byte* strncpy(byte* d, byte* s, uint n)
	{
		uint i = 0;
		for (; i < n && s[i] != 0; i++) d[i] = s[i];
		for (; i < n; i++) d[i] = 0;
		return d;
	}

	/// <summary>Copies min(count, strlen) bytes and a terminator; 34 (ERANGE) and an empty dest if they do not fit.</summary>
	internal static int strncpy_s(byte* dest, uint destSize, byte* src, uint count)
	{
		if (dest == null || src == null || destSize == 0) return 22;
		uint n = 0;
		while (n < count && src[n] != 0) n++;
		if (n >= destSize) { dest[0] = 0; return 34; }
		for (uint i = 0; i < n; i++) dest[i] = src[i];
		dest[n] = 0;
		return 0;
	}

	internal static int strcpy_s(byte* dest, uint destSize, byte* src)
	{
		return strncpy_s(dest, destSize, src, uint.MaxValue);
	}

	/// <summary>strstr: first occurrence of sub in s, or null.</summary>
	internal static byte* crt_strstr(byte* s, byte* sub)
	{
		for (; ; s++)
		{
			uint i = 0;
			while (sub[i] != 0 && s[i] == sub[i]) i++;
			if (sub[i] == 0) return s;
			if (*s == 0) return null;
		}
	}

	internal static void* memset(void* d, int c, uint n)
	{
		for (uint i = 0; i < n; i++) ((byte*)d)[i] = (byte)c;
		return d;
	}

	internal static void* malloc(uint n) { return Marshal.AllocHGlobal((IntPtr)n).ToPointer(); }
	internal static void free(void* p) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }
	internal static void* @new(uint n) { return malloc(n); }
	internal static void delete(void* p) { free(p); }
	internal static double exp(double x) { return Math.Exp(x); }
	internal static double log(double x) { return Math.Log(x); }
	internal static double sqrt(double x) { return Math.Sqrt(x); }
	internal static double fabs(double x) { return Math.Abs(x); }
	internal static int abs(int x) { return (x < 0) ? -x : x; }

	// ---- low-level files: handles from 3 up, 0 is "no file" ----
	private static readonly Dictionary<int, FileStream> Fichiers = new Dictionary<int, FileStream>();
	private static int ProchainHandle = 3;
	private static readonly int* Errno = (int*)Marshal.AllocHGlobal(4);

	internal static int* _errno() { return Errno; }

	/// <summary>Opens a file for reading (oflag 0, what the callers pass). Returns the handle, or -1 with errno set.</summary>
	internal static int _open(string NomFichier, int oflag)
	{
		try
		{
			Fichiers[ProchainHandle] = new FileStream(NomFichier, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			return ProchainHandle++;
		}
		catch (FileNotFoundException) { *Errno = 2; }
		catch (DirectoryNotFoundException) { *Errno = 2; }
		catch (UnauthorizedAccessException) { *Errno = 13; }
		catch (IOException) { *Errno = 5; }
		catch (ArgumentException) { *Errno = 22; }
		return -1;
	}

	/// <summary>Moves to offset from the start (origin 0) or the end (2); returns the new position or -1.</summary>
	internal static long _lseeki64(int fd, long offset, int origin)
	{
		FileStream f;
		if (!Fichiers.TryGetValue(fd, out f)) { *Errno = 9; return -1; }
		return f.Seek(offset, (SeekOrigin)origin);
	}

	internal static int _read(int fd, void* buf, uint len)
	{
		FileStream f;
		if (!Fichiers.TryGetValue(fd, out f)) { *Errno = 9; return -1; }
		byte[] b = new byte[len];
		int n;
		try { n = f.Read(b, 0, (int)len); }
		catch (Exception) { *Errno = 5; return -1; }
		Marshal.Copy(b, 0, (IntPtr)buf, n);
		return n;
	}

	internal static int _close(int fd)
	{
		FileStream f;
		if (!Fichiers.TryGetValue(fd, out f)) { *Errno = 9; return -1; }
		Fichiers.Remove(fd);
		f.Dispose();
		return 0;
	}

	// ---- module startup plumbing ----
	internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }
	internal static __enative_startup_state __native_startup_state;
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	// Exit lists hold delegate*<void> entries; typed void* because Mono cannot load function-pointer field types.
	internal static void* __onexitbegin_app_domain, __onexitend_app_domain;
	internal static uint __exit_list_size_app_domain;
	internal static void* __onexitbegin_m, __onexitend_m; // process exit list
	internal static uint __exit_list_size;
	internal static void* GlobalLock_Handle;               // GCHandle of the global lock object
	internal static int GlobalLock_RefCount;
	internal static int CurrentDomain_Initialized, CurrentDomain_Uninitialized, AllDomains_Count; // module initialized, unload seen, domains using it
	internal static bool DefaultDomain_InitializedPerProcess, DefaultDomain_InitializedNative, DefaultDomain_Entered, DefaultDomain_InitializedNativeHere, CurrentDomain_IsDefaultDomain;
	internal static CrtImplementationDetails.Progress.State CurrentDomain_InitializedVtables, CurrentDomain_InitializedNative, CurrentDomain_InitializedPerProcess, CurrentDomain_InitializedPerAppDomain;

	/// <summary>The module has per-process state only in the default domain.</summary>
	internal static bool DefaultDomain_HasPerProcess() { return AppDomain.CurrentDomain.IsDefaultAppDomain(); }

	/// <summary>Native startup may run only outside the loader lock.</summary>
	internal static bool DefaultDomain_HasNative() { return !NativeDll_IsInDllMain(); }

	/// <summary>Initializes the default domain once: process exit list, native state.</summary>
	internal static void DefaultDomain_Initialize()
	{
		if (DefaultDomain_HasPerProcess() && !DefaultDomain_InitializedPerProcess) { _initatexit_m(); DefaultDomain_InitializedPerProcess = true; }
		if (DefaultDomain_HasNative() && !DefaultDomain_InitializedNative && __native_startup_state == __enative_startup_state.__uninitialized)
		{
			__native_startup_state = __enative_startup_state.__initialized;
			DefaultDomain_InitializedNative = true;
			DefaultDomain_InitializedNativeHere = true;
		}
		DefaultDomain_Entered = true;
	}

	/// <summary>Module load: default domain if needed, this domain's exit list, unload handlers.</summary>
	internal static void LanguageSupport_InitializeModule(CrtImplementationDetails.LanguageSupport* support)
	{
		CurrentDomain_IsDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
		if (DefaultDomain_NeedsInitialization()) LanguageSupport_InitializeDefaultAppDomain(support);
		_initatexit_app_domain();
		LanguageSupport_InitializeUninitializer(support);
		CurrentDomain_Initialized = 1;
	}

	internal static void DefaultDomain_UninitializeIfNeeded()
	{
		if (DefaultDomain_NeedsUninitialization())
		{
			DefaultDomain_Uninitialize(null);
			DefaultDomain_Entered = false;
		}
	}

	internal static void GlobalLock_Set(object value) { GlobalLock_Handle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer(); }
	internal static object GlobalLock_Get() { return (GlobalLock_Handle == null) ? null : GCHandle.FromIntPtr((IntPtr)GlobalLock_Handle).Target; }
	internal static void GlobalLock_Free()
	{
		if (GlobalLock_Handle != null) GCHandle.FromIntPtr((IntPtr)GlobalLock_Handle).Free();
		GlobalLock_Handle = null;
	}

	internal static void ThrowModuleLoadException(string message, Exception inner) { throw new TypeLoadException(message, inner); }

	internal static void ThrowCleanupException(Exception inner, Exception nested)
	{
		List<Exception> l = new List<Exception>();
		if (inner != null) l.Add(inner);
		if (nested != null) l.Add(nested);
		throw new AggregateException("Cleanup failed after the module failed to load.\n", l);
	}

	internal static void AddUnloadHandler(EventHandler handler)
	{
		AppDomain.CurrentDomain.DomainUnload += handler;
		AppDomain.CurrentDomain.ProcessExit += handler;
	}

	internal static void* _encode_pointer(void* p) { return p; }

	/// <summary>Calls the registered functions last first, then frees the list.</summary>
	private static void RUN_EXIT_LIST(ref void* debut, ref void* fin)
	{
		if (debut == null) return;
		for (void** p = (void**)fin; p > (void**)debut; )
		{
			void* f = *--p;
			if (f != null) ((delegate*<void>)f)();
		}
		Marshal.FreeHGlobal((IntPtr)debut);
		debut = fin = null;
		GlobalLock_RemoveRef();
	}

	internal static void _app_exit_callback() { RUN_EXIT_LIST(ref __onexitbegin_app_domain, ref __onexitend_app_domain); }
	internal static void _exit_callback() { RUN_EXIT_LIST(ref __onexitbegin_m, ref __onexitend_m); }

	/// <summary>Closes every file still open through _open.</summary>
	internal static void _cexit()
	{
		foreach (FileStream f in Fichiers.Values) f.Dispose();
		Fichiers.Clear();
	}
}
