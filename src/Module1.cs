/*
 * Supports module startup and shutdown, plus a set of text, math and table helpers that work over
 * shared static state. The startup code reads the recorded native entry reasons and counts loaded
 * domains in AllDomains_Count. It also keeps a stage message in a GC handle stored in raw memory,
 * so a load failure can report which stage failed. A reference-counted global lock object gates
 * the allocation of the exit-callback tables. The text helpers edit zero-terminated byte buffers
 * in place and pick entries out of packed message lists, and the Fonc functions use the first int
 * of a Fonc as an index into the static TableauTravail array.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// uint.MaxValue marks "no entry reason recorded"; any other value means the code is running
	/// inside the native entry callback.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NativeDll_IsInDllMain()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	/// <summary>
	/// Reason 1 is the standard process-attach code and 0 is process-detach.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NativeDll_IsInProcessAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NativeDll_IsInProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NativeDll_IsInVcclrit()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Returns true outside the entry callback, or when a __native_vcclrit_reason is recorded, or
	/// for any reason other than attach or detach. For example, reason 1 with no vcclrit reason
	/// gives false, while reason 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NativeDll_IsSafeForManagedCode()
	{
		if (!NativeDll_IsInDllMain())
		{
			return true;
		}
		if (NativeDll_IsInVcclrit())
		{
			return true;
		}
		return !NativeDll_IsInProcessAttach() && !NativeDll_IsInProcessDetach();
	}

	/// <summary>
	/// Ignores the cookie and always reports 0. The KeepAlive on a constant has no observable
	/// effect.
	/// </summary>
	internal unsafe static int LanguageSupport_DoNothing(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool DefaultDomain_NeedsInitialization()
	{
		// The native part only counts as pending while __native_startup_state is still
		// __uninitialized, so native startup that has already advanced elsewhere does not trigger
		// initialization.
		return (DefaultDomain_HasPerProcess() && !DefaultDomain_InitializedPerProcess) || (DefaultDomain_HasNative() && !DefaultDomain_InitializedNative && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool DefaultDomain_NeedsUninitialization()
	{
		return DefaultDomain_Entered;
	}

	/// <summary>
	/// These Init_ methods reset the per-domain flags to zero or default.
	/// LanguageSupport_DomainUnload later requires CurrentDomain_Initialized to be nonzero and uses
	/// CurrentDomain_Uninitialized as its one-shot guard.
	/// </summary>
	internal static void Init_CurrentDomain_Initialized()
	{
		CurrentDomain_Initialized = 0;
	}

	internal static void Init_CurrentDomain_Uninitialized()
	{
		CurrentDomain_Uninitialized = 0;
	}

	internal static void Init_CurrentDomain_IsDefaultDomain()
	{
		CurrentDomain_IsDefaultDomain = false;
	}

	internal static void Init_CurrentDomain_InitializedVtables()
	{
		CurrentDomain_InitializedVtables = default(CrtImplementationDetails.Progress.State);
	}

	internal static void Init_CurrentDomain_InitializedNative()
	{
		CurrentDomain_InitializedNative = default(CrtImplementationDetails.Progress.State);
	}

	internal static void Init_CurrentDomain_InitializedPerProcess()
	{
		CurrentDomain_InitializedPerProcess = default(CrtImplementationDetails.Progress.State);
	}

	internal static void Init_CurrentDomain_InitializedPerAppDomain()
	{
		CurrentDomain_InitializedPerAppDomain = default(CrtImplementationDetails.Progress.State);
	}

	internal unsafe static void LanguageSupport_InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* support)
	{
		// The stage text is stored before the call, so if DefaultDomain_Initialize throws into
		// LanguageSupport_Initialize's handler, this text is what gets reported.
		gcroot_Assign((gcroot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		DefaultDomain_Initialize();
	}

	[DebuggerStepThrough]
	internal unsafe static void LanguageSupport_InitializeUninitializer(CrtImplementationDetails.LanguageSupport* support)
	{
		gcroot_Assign((gcroot*)support, "The C++ module failed to load during registration for the unload events.\n");
		// Registers LanguageSupport_DomainUnload as the unload handler, with its own stage text
		// set first.
		AddUnloadHandler(new EventHandler(LanguageSupport_DomainUnload));
	}

	internal static void LanguageSupport_UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Resets the startup flags so the default domain can be initialized again. _cexit runs only
	/// when DefaultDomain_InitializedNativeHere is set.
	/// </summary>
	internal unsafe static int DefaultDomain_Uninitialize(void* cookie)
	{
		// The exit callbacks run before any of the initialized flags are cleared.
		_exit_callback();
		DefaultDomain_InitializedPerProcess = false;
		if (DefaultDomain_InitializedNativeHere)
		{
			_cexit();
			// Putting the startup state back to __uninitialized is what lets
			// DefaultDomain_NeedsInitialization treat the native part as pending again.
			__native_startup_state = __enative_startup_state.__uninitialized;
			DefaultDomain_InitializedNativeHere = false;
		}
		// Cleared in both branches, even when the native startup was not done by this code.
		DefaultDomain_InitializedNative = false;
		return 0;
	}

	/// <summary>
	/// The exchange on CurrentDomain_Uninitialized lets only the first unload event through. Only
	/// the caller that brings AllDomains_Count to zero calls DefaultDomain_UninitializeIfNeeded.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void LanguageSupport_DomainUnload(object source, EventArgs arguments)
	{
		if (CurrentDomain_Initialized != 0 && Interlocked.Exchange(ref CurrentDomain_Uninitialized, 1) == 0)
		{
			// A domain whose CurrentDomain_Initialized is still 0 skips this block entirely, so it
			// never decrements the count. The result of the decrement is taken before the app exit
			// callbacks run.
			bool last = Interlocked.Decrement(ref AllDomains_Count) == 0;
			_app_exit_callback();
			if (last)
			{
				DefaultDomain_UninitializeIfNeeded();
			}
		}
	}

	/// <summary>
	/// Does the same counting as LanguageSupport_DomainUnload but without the one-shot guard, so it
	/// must only follow a matching increment. LanguageSupport_Initialize ensures this with its
	/// counted flag.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void LanguageSupport_Cleanup(CrtImplementationDetails.LanguageSupport* support, Exception innerException)
	{
		try
		{
			bool last = Interlocked.Decrement(ref AllDomains_Count) == 0;
			LanguageSupport_UninitializeAppDomain();
			if (last)
			{
				DefaultDomain_UninitializeIfNeeded();
			}
		}
		catch (Exception ex)
		{
			// Any failure during cleanup is rethrown together with the original load exception,
			// which may be null.
			ThrowCleanupException(innerException, ex);
		}
		catch
		{
			ThrowCleanupException(innerException, null);
		}
	}

	/// <summary>
	/// The counter increment and the flag are set inside a finally block of a constrained region,
	/// so they happen together or not at all. Cleanup then runs only when the increment really
	/// happened. The text stored in the root names the failing stage and is passed to
	/// ThrowModuleLoadException.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void LanguageSupport_Initialize(CrtImplementationDetails.LanguageSupport* support)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			gcroot_Assign((gcroot*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref AllDomains_Count);
				counted = true;
			}
			// Module initialization runs only after the count is taken, so a failure here always
			// leads to a matching cleanup.
			LanguageSupport_InitializeModule(support);
		}
		catch (Exception ex)
		{
			if (counted)
			{
				LanguageSupport_Cleanup(support, ex);
			}
			ThrowModuleLoadException(gcroot_GetString((gcroot*)support), ex);
		}
		catch
		{
			// This second handler catches throws that do not derive from Exception, so no inner
			// exception is passed on.
			if (counted)
			{
				LanguageSupport_Cleanup(support, null);
			}
			ThrowModuleLoadException(gcroot_GetString((gcroot*)support), (Exception)null);
		}
	}

	/// <summary>
	/// Construct allocates the handle that Assign and GetString use, and Destroy must be called
	/// once to free it.
	/// </summary>
	internal unsafe static CrtImplementationDetails.LanguageSupport* LanguageSupport_Construct(CrtImplementationDetails.LanguageSupport* support)
	{
		gcroot_Construct((gcroot*)support);
		return support;
	}

	internal unsafe static void LanguageSupport_Destroy(CrtImplementationDetails.LanguageSupport* support)
	{
		gcroot_Destroy((gcroot*)support);
	}

	/// <summary>
	/// Allocates a GCHandle with a null target and stores its value as an int in the first four
	/// bytes of the root.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static gcroot* gcroot_Construct(gcroot* root)
	{
		*(int*)root = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return root;
	}

	/// <summary>
	/// Frees the handle and then zeroes the slot, so the stored value no longer refers to the freed
	/// handle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void gcroot_Destroy(gcroot* root)
	{
		((GCHandle)new IntPtr(*(int*)root)).Free();
		*(int*)root = 0;
	}

	/// <summary>
	/// Only the handle's target changes; the handle value stored in the root stays the same.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static gcroot* gcroot_Assign(gcroot* root, string t)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
		gCHandle.Target = t;
		return root;
	}

	/// <summary>
	/// A null target comes back as null, and a target that is not a string makes the cast throw.
	/// </summary>
	internal unsafe static string gcroot_GetString(gcroot* root)
	{
		return (string)((GCHandle)new IntPtr(*(int*)root)).Target;
	}

	/// <summary>
	/// Returns a boxed GCHandle built from GlobalLock_Handle, or null when no handle pointer is
	/// stored.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GlobalLock_GetHandle()
	{
		if (GlobalLock_Handle != null)
		{
			return GCHandle.FromIntPtr(new IntPtr(GlobalLock_Handle));
		}
		return null;
	}

	[DebuggerStepThrough]
	internal unsafe static void GlobalLock_SetObject(object value)
	{
		// The stored handle pointer is cleared before the object is passed to GlobalLock_Set.
		GlobalLock_Handle = null;
		GlobalLock_Set(value);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GlobalLock_IsInitialized()
	{
		// The lock counts as initialized exactly when GlobalLock_Get returns a non-null object.
		return GlobalLock_Get() != null;
	}

	/// <summary>
	/// The first reference creates the lock object and resets the count, and GlobalLock_Free runs
	/// when the count returns to zero.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void GlobalLock_AddRef()
	{
		if (!GlobalLock_IsInitialized())
		{
			object value = new object();
			GlobalLock_Handle = null;
			GlobalLock_Set(value);
			GlobalLock_RefCount = 0;
		}
		// On the first call the count goes from 0 to 1, because the reset happens just above.
		GlobalLock_RefCount++;
	}

	/// <summary>
	/// Decrementing from 1 frees the lock; from any other value it only decrements.
	/// GlobalLock_Dealloc behaves the same way.
	/// </summary>
	[DebuggerStepThrough]
	internal static void GlobalLock_RemoveRef()
	{
		GlobalLock_RefCount--;
		if (GlobalLock_RefCount == 0)
		{
			GlobalLock_Free();
		}
	}

	[DebuggerStepThrough]
	internal static void GlobalLock_Enter()
	{
		// Monitor.Enter and Monitor.Exit throw on a null object, so Enter and Exit must only be
		// called after the lock exists. The Try variants check for this first.
		Monitor.Enter(GlobalLock_Get());
	}

	[DebuggerStepThrough]
	internal static void GlobalLock_Exit()
	{
		Monitor.Exit(GlobalLock_Get());
	}

	/// <summary>
	/// Returns false without locking when no lock object exists. Otherwise it waits on the monitor
	/// like Enter, so "Try" here refers only to the existence check.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GlobalLock_TryEnter()
	{
		bool result = false;
		if (GlobalLock_IsInitialized())
		{
			Monitor.Enter(GlobalLock_Get());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GlobalLock_TryExit()
	{
		bool result = false;
		if (GlobalLock_IsInitialized())
		{
			Monitor.Exit(GlobalLock_Get());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GlobalLock_Alloc()
	{
		// Adds a reference and then reports whether a lock object exists afterwards.
		GlobalLock_AddRef();
		return GlobalLock_IsInitialized();
	}

	[DebuggerStepThrough]
	internal static void GlobalLock_Dealloc()
	{
		GlobalLock_RefCount--;
		if (GlobalLock_RefCount == 0)
		{
			GlobalLock_Free();
		}
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (GlobalLock_Alloc())
		{
			// Allocates 128 bytes for 32 entries, which is four bytes per entry. The list starts
			// empty because the begin and end pointers are equal. The function returns 0 and
			// allocates nothing when the lock is unavailable.
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(Marshal.AllocHGlobal(128).ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		// Unlike _initatexit_m, this returns 1 even when the lock could not be allocated and the
		// table was not created.
		if (GlobalLock_Alloc())
		{
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(Marshal.AllocHGlobal(128).ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle ThisModule_Handle()
	{
		// Uses the module that contains the ThisModule type.
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ThisModule_ResolveMethod(delegate*<void*> methodToken)
	{
		// The pointer value is reinterpreted as a metadata token, resolved within this module, and
		// the method's native entry point is returned.
		return (delegate*<void*>)ThisModule_Handle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isfinite(double x)
	{
		// Returns false for NaN and for both infinities.
		return !double.IsNaN(x) && !double.IsInfinity(x);
	}

	/// <summary>
	/// Message holds consecutive zero-terminated entries. A '^' or 0 byte at the start of an entry
	/// counts as one empty entry of one byte. At the top of each loop pass, debut equals pos. For
	/// example, with "A\0B\0" and NumMess 1, the first pass skips "A" and stops at debut 2, so the
	/// function returns "B" with Long 1.
	/// </summary>
	internal unsafe static byte* POS_MESS_NT(byte* Message, byte NumMess, short* Debut, short* Long)
	{
		int pos = 0;
		int debut = 0;
		int reste = NumMess;
		int precedent = 0;
		byte* result;
		if (Message == null)
		{
			*Debut = 0;
			*Long = 0;
			// A null message produces zeroed outputs and a null result.
			result = null;
		}
		else
		{
			while (reste != 0)
			{
				if (Message[pos] == '^' || Message[pos] == 0)
				{
					debut++;
				}
				else
				{
					while (Message[pos] != 0)
					{
						pos++;
					}
					precedent = debut;
					debut = pos + 1;
				}
				reste--;
				pos++;
			}
			// If the requested entry is empty, the function falls back to the last non-empty entry
			// it skipped, or to offset 0 if there was none. For example, "A\0\0C\0" with NumMess 1
			// returns "A".
			if (Message[pos] == '^' || Message[pos] == 0)
			{
				debut = precedent;
			}
			*Debut = (short)debut;
			*Long = (short)strlen(Message + debut);
			result = Message + debut;
		}
		return result;
	}

	internal unsafe static byte* POS_MESS(byte* chaine)
	{
		// Tries entry Langue first. When the returned text begins with '?', it retries with entry
		// 1 and then entry 0.
		byte* ptr = POS_MESS_N(chaine, Langue);
		if (*ptr == '?')
		{
			ptr = POS_MESS_N(chaine, 1);
			if (*ptr == '?')
			{
				ptr = POS_MESS_N(chaine, 0);
			}
		}
		return ptr;
	}

	internal unsafe static byte* POS_MESS_C(byte* chaine, byte NumMess)
	{
		// Each message has four consecutive slots. For example, NumMess 3 with Langue 2 tries
		// index 14, then 13, then 12.
		byte* ptr = POS_MESS_N(chaine, (byte)(NumMess * 4 + Langue));
		if (*ptr == '?')
		{
			ptr = POS_MESS_N(chaine, (byte)(NumMess * 4 + 1));
			if (*ptr == '?')
			{
				ptr = POS_MESS_N(chaine, (byte)(NumMess * 4));
			}
		}
		return ptr;
	}

	internal unsafe static void POINTEUR_MESSAGE(byte* Message, byte NumeroMess, short* Debut, short* Longueur)
	{
		// Uses the index directly with no fallback; only the outputs are used, not the returned
		// pointer.
		POS_MESS_NT(Message, NumeroMess, Debut, Longueur);
	}

	internal unsafe static void POINT_TABMESS_LANGUE(byte* Message, byte NumeroMess, short* Debut, short* Longueur)
	{
		// Uses the same four-slots-per-message index as POS_MESS_C but without the '?' fallback.
		byte leMess = (byte)(NumeroMess * 4u + Langue);
		POS_MESS_NT(Message, leMess, Debut, Longueur);
	}

	internal unsafe static void AJOUT_TEXTE(byte* Message1, byte* Message2, short DebutMess)
	{
		byte i = 0;
		short pos = (short)strlen(Message1);
		byte car;
		// Copies bytes until the terminating zero has been copied or 100 bytes have been copied,
		// whichever comes first.
		do
		{
			car = Message2[DebutMess + i];
			Message1[pos] = car;
			pos = (short)(pos + 1);
			i++;
		}
		while (car != 0 && i < 100);
	}

	internal unsafe static void AJOUT_BLANC(byte* Message1, byte NbBlanc)
	{
		ushort pos = (ushort)strlen(Message1);
		for (byte i = 0; i < NbBlanc; i++)
		{
			Message1[pos] = 32;
			pos++;
		}
		// The buffer is terminated again after the spaces are written, so NbBlanc 0 only rewrites
		// the terminator.
		Message1[pos] = 0;
	}

	internal unsafe static void AJOUT_CAR(byte* Message1, byte Char)
	{
		ushort pos = (ushort)strlen(Message1);
		Message1[pos] = Char;
		// Appends one character and its terminator, so the buffer needs room for two more bytes.
		Message1[pos + 1] = 0;
	}

	internal unsafe static void ELIM_CAR(byte* Message, byte Car)
	{
		if (strlen(Message) == 0)
		{
			return;
		}
		// Trailing matches are zeroed, but the scan stops at index 0, so the first character is
		// never removed. For example, "   " becomes " ".
		byte i = (byte)(strlen(Message) - 1);
		while (Message[i] == Car && i != 0)
		{
			Message[i] = 0;
			i--;
		}
	}

	internal unsafe static void ELIM_DEBUT_BLANC(byte* Mess)
	{
		byte i = 0;
		while (Mess[i] == ' ')
		{
			i++;
		}
		// Moves the rest of the text left over the leading spaces.
		strcpy(Mess, Mess + i);
	}

	internal unsafe static void ELIM_BLANC(byte* Message)
	{
		ELIM_CAR(Message, 32);
	}

	internal unsafe static void ELIM_BLANC_TOTAL(byte* Mess)
	{
		// Trailing spaces are removed first. An all-space string is reduced to one space and then
		// cleared by the leading-space pass.
		ELIM_BLANC(Mess);
		ELIM_DEBUT_BLANC(Mess);
	}

	internal unsafe static void AJOUT_BLANC_DEBUT(byte* Message)
	{
		byte len = (byte)strlen(Message);
		// Shifts indexes len+1 down to 0 one place to the right, which moves the terminator and
		// one byte past it. The buffer therefore needs len+3 bytes.
		for (sbyte i = (sbyte)(len + 1); i >= 0; i--)
		{
			Message[i + 1] = Message[i];
		}
		Message[0] = 32;
	}

	internal unsafe static void JUSTIF_CENTRE(byte* Mess, byte Longueur)
	{
		ELIM_BLANC_TOTAL(Mess);
		sbyte b = (sbyte)strlen(Mess);
		b = (sbyte)(Longueur - b);
		if (b > 0)
		{
			// An odd gap gets its extra space at the end. For example, "AB" with Longueur 7 has a
			// gap of 5, so it becomes "AB " and then "  AB   " after two rounds.
			if (b % 2 == 1)
			{
				AJOUT_BLANC(Mess, 1);
			}
			b = (sbyte)(b / 2);
			while (b != 0)
			{
				AJOUT_BLANC(Mess, 1);
				AJOUT_BLANC_DEBUT(Mess);
				b = (sbyte)(b - 1);
			}
		}
		// When the trimmed text is longer than Longueur, no padding is added and this terminator
		// cuts it to Longueur characters.
		Mess[Longueur] = 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isCSVAutoDelimiterAutoDetected()
	{
		// The file data is loaded first, so the flag reflects what was loaded.
		loadFileData();
		return CSVSeparatorAutoDetect;
	}

	internal unsafe static byte* strstr(byte* _Str, byte* _SubStr)
	{
		return crt_strstr(_Str, _SubStr);
	}

	internal static double abs(double _X)
	{
		return fabs(_X);
	}

	/// <summary>
	/// Each overload passes the fixed capacity of its buffer type: 6, 26, 10, 32 or 100 bytes.
	/// </summary>
	internal unsafe static int strncpy_s(CharBuffers.Buffer6* _Dest, byte* _Source, uint _Count)
	{
		return strncpy_s((byte*)_Dest, 6u, _Source, _Count);
	}

	internal unsafe static int strncpy_s(CharBuffers.Buffer26* _Dest, byte* _Source, uint _Count)
	{
		return strncpy_s((byte*)_Dest, 26u, _Source, _Count);
	}

	internal unsafe static int strcpy_s(CharBuffers.Buffer10* _Dest, byte* _Source)
	{
		return strcpy_s((byte*)_Dest, 10u, _Source);
	}

	internal unsafe static int strncpy_s(CharBuffers.Buffer32* _Dest, byte* _Source, uint _Count)
	{
		return strncpy_s((byte*)_Dest, 32u, _Source, _Count);
	}

	internal static float pow(float _X, int _Y)
	{
		return PowInt(_X, _Y);
	}

	internal static float PowInt(float _X, int _Y)
	{
		// Exponentiation by squaring over the bits of |_Y|, with each product computed in double
		// and rounded back to float. For example, 2 to the 5 gives result 2, then X 4, then X 16,
		// then result 32. A negative _Y returns the reciprocal, and _Y 0 returns 1.
		uint n = (_Y >= 0) ? (uint)_Y : (uint)(-_Y);
		float result = 1f;
		while (true)
		{
			if ((n & 1u) != 0u)
			{
				result = (float)((double)result * (double)_X);
			}
			n >>= 1;
			if (n == 0u)
			{
				break;
			}
			_X = (float)((double)_X * (double)_X);
		}
		return (_Y < 0) ? (float)(1d / result) : result;
	}

	internal unsafe static int strcpy_s(CharBuffers.Buffer100* _Dest, byte* _Source)
	{
		return strcpy_s((byte*)_Dest, 100u, _Source);
	}

	internal unsafe static asSFuncPtr* asSFuncPtr_Construct(asSFuncPtr* funcPtr, byte f)
	{
		byte* bytes = (byte*)funcPtr;
		// Zeroes bytes 0 to 24 and stores f at offset 32; bytes 25 to 31 are left as they were.
		for (uint n = 0u; n < 25u; n++)
		{
			bytes[n] = 0;
		}
		bytes[32] = f;
		return funcPtr;
	}

	internal unsafe static void asSFuncPtr_CopyMethodPtr(asSFuncPtr* funcPtr, void* mthdPtr, uint size)
	{
		byte* bytes = (byte*)funcPtr;
		byte* source = (byte*)mthdPtr;
		// Copies size bytes into the start of the struct; the caller must keep size within the
		// struct.
		for (uint n = 0u; n < size; n++)
		{
			bytes[n] = source[n];
		}
	}

	/// <summary>
	/// A Fonc holds an int index into TableauTravail at offset 0 and an int reference count at
	/// offset 4.
	/// </summary>
	internal unsafe static void Fonc_AddRef(VIEW.Fonc* fonc)
	{
		int* refCount = (int*)((byte*)fonc + 4);
		(*refCount)++;
	}

	internal unsafe static void Fonc_Release(VIEW.Fonc* fonc)
	{
		int* refCount = (int*)((byte*)fonc + 4);
		(*refCount)--;
		if (*refCount == 0)
		{
			// The Fonc is deleted when the last reference is released, after which it must not be
			// used.
			delete(fonc);
		}
	}

	internal unsafe static VIEW.Fonc* Fonc_Construct(VIEW.Fonc* fonc, int Voie)
	{
		*(int*)((byte*)fonc + 4) = 1;
		*(int*)fonc = Voie;
		return fonc;
	}

	internal unsafe static double Fonc_Assign(VIEW.Fonc* fonc, double valeur)
	{
		double result;
		// Nothing is written for index 0 or a negative index, or when the array is null, and the
		// result is then 0.
		if (TableauTravail != null && *(int*)fonc > 0)
		{
			TableauTravail[*(int*)fonc] = valeur;
			result = valeur;
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Assign(VIEW.Fonc* fonc, VIEW.Fonc* F)
	{
		double result;
		if (TableauTravail != null && *(int*)fonc > 0)
		{
			// Only the target index is checked; F's index is read as it is.
			TableauTravail[*(int*)fonc] = TableauTravail[*(int*)F];
			result = TableauTravail[*(int*)fonc];
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Add(VIEW.Fonc* fonc, int valeur)
	{
		double result;
		if (TableauTravail != null)
		{
			// The arithmetic helpers read the slot and return the result without changing the
			// array, and all return 0 when the array is null.
			result = TableauTravail[*(int*)fonc] + valeur;
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Add(VIEW.Fonc* fonc, double valeur)
	{
		double result;
		if (TableauTravail != null)
		{
			result = TableauTravail[*(int*)fonc] + valeur;
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Add(VIEW.Fonc* fonc, VIEW.Fonc* F)
	{
		double result;
		if (TableauTravail != null)
		{
			result = TableauTravail[*(int*)fonc] + TableauTravail[*(int*)F];
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Multiply(VIEW.Fonc* fonc, int valeur)
	{
		double result;
		if (TableauTravail != null)
		{
			result = TableauTravail[*(int*)fonc] * valeur;
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Multiply(VIEW.Fonc* fonc, double valeur)
	{
		double result;
		if (TableauTravail != null)
		{
			result = TableauTravail[*(int*)fonc] * valeur;
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Multiply(VIEW.Fonc* fonc, VIEW.Fonc* F)
	{
		double result;
		if (TableauTravail != null)
		{
			result = TableauTravail[*(int*)fonc] * TableauTravail[*(int*)F];
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Subtract(VIEW.Fonc* fonc, int valeur)
	{
		double result;
		if (TableauTravail != null)
		{
			result = TableauTravail[*(int*)fonc] - valeur;
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Subtract(VIEW.Fonc* fonc, double valeur)
	{
		double result;
		if (TableauTravail != null)
		{
			result = TableauTravail[*(int*)fonc] - valeur;
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Subtract(VIEW.Fonc* fonc, VIEW.Fonc* F)
	{
		double result;
		if (TableauTravail != null)
		{
			result = TableauTravail[*(int*)fonc] - TableauTravail[*(int*)F];
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Negate(VIEW.Fonc* fonc)
	{
		double result;
		if (TableauTravail != null)
		{
			result = -TableauTravail[*(int*)fonc];
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Divide(VIEW.Fonc* fonc, int valeur)
	{
		double result;
		if (TableauTravail != null)
		{
			// A zero divisor gives double.MaxValue instead of infinity.
			result = ((valeur == 0) ? double.MaxValue : (TableauTravail[*(int*)fonc] / valeur));
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Divide(VIEW.Fonc* fonc, double valeur)
	{
		double result;
		if (TableauTravail != null)
		{
			// Any divisor with magnitude up to 0.001 counts as zero. For example, 0.0005 gives
			// double.MaxValue, and the result is positive even for a negative dividend.
			result = ((valeur >= -0.001 && valeur <= 0.001) ? double.MaxValue : (TableauTravail[*(int*)fonc] / valeur));
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_Divide(VIEW.Fonc* fonc, VIEW.Fonc* F)
	{
		double result;
		if (TableauTravail != null)
		{
			double diviseur = TableauTravail[*(int*)F];
			result = ((diviseur >= -0.001 && diviseur <= 0.001) ? double.MaxValue : (TableauTravail[*(int*)fonc] / diviseur));
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static int Fonc_Compare(VIEW.Fonc* fonc, int val)
	{
		if (TableauTravail != null)
		{
			double difference = TableauTravail[*(int*)fonc] - val;
			// Compare uses a tolerance of 1e-7 while Equals uses 0.001. For example, a value of
			// 3.0005 compared with 3 gives 1 from Compare but true from Equals.
			if (difference > 1e-07)
			{
				return 1;
			}
			if (difference < -1e-07)
			{
				return -1;
			}
		}
		// Compare also returns 0 when the array is null.
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Fonc_Equals(VIEW.Fonc* fonc, int val)
	{
		bool result;
		if (TableauTravail != null)
		{
			double difference = TableauTravail[*(int*)fonc] - val;
			result = difference >= -0.001 && difference <= 0.001;
		}
		else
		{
			result = false;
		}
		return result;
	}

	internal unsafe static double Fonc_Value(VIEW.Fonc* F)
	{
		double result;
		if (TableauTravail != null)
		{
			result = TableauTravail[*(int*)F];
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_SubtractFrom(int valeur, VIEW.Fonc* F)
	{
		double result;
		if (TableauTravail != null)
		{
			// The operands are reversed, so the result is valeur minus the slot value.
			result = valeur - TableauTravail[*(int*)F];
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_SubtractFrom(double valeur, VIEW.Fonc* F)
	{
		double result;
		if (TableauTravail != null)
		{
			result = valeur - TableauTravail[*(int*)F];
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_DivideInto(int valeur, VIEW.Fonc* F)
	{
		double result;
		if (TableauTravail != null)
		{
			double diviseur = TableauTravail[*(int*)F];
			// Any divisor with magnitude up to 0.001 gives double.MaxValue.
			result = ((diviseur >= -0.001 && diviseur <= 0.001) ? double.MaxValue : (valeur / diviseur));
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal unsafe static double Fonc_DivideInto(double valeur, VIEW.Fonc* F)
	{
		double result;
		if (TableauTravail != null)
		{
			double diviseur = TableauTravail[*(int*)F];
			// Only a divisor of exactly zero, including -0.0, gives double.MaxValue. For example,
			// 0.0005 gives valeur divided by 0.0005.
			result = ((diviseur >= 0.0 && diviseur <= 0.0) ? double.MaxValue : (valeur / diviseur));
		}
		else
		{
			result = 0.0;
		}
		return result;
	}

	internal static double Exponential(double valeur)
	{
		return exp(valeur);
	}

	internal unsafe static void MathScript_ReplaceAlias(VIEW.MathScript* script, byte* instructions_preprocesse, byte* token, byte* surnom, byte* voie)
	{
		// Builds voie followed by the part of token after the alias length in a 2400-byte scratch
		// buffer, then copies the result back over token. For example, token "x.val", alias "x"
		// and voie "C3" give "C3.val".
		byte* tampon = (byte*)malloc(2400u);
		strcpy(tampon, voie);
		strcat(tampon, token + strlen(surnom));
		strcpy(token, tampon);
		free(tampon);
	}

	internal static float fabsf(float _X)
	{
		return (float)fabs((double)_X);
	}

	/// <summary>
	/// Forwards to fabsf, which computes the absolute value in double.
	/// </summary>
	internal static float fabs(float _X)
	{
		return fabsf(_X);
	}

	/// <summary>
	/// Byte 0 holds the count. Bytes 1 to 244 hold start values, bytes 245 to 488 hold end values,
	/// bytes 489 to 732 hold per-entry values, and bytes 733 to 976 hold per-slot values.
	/// </summary>
	internal unsafe static void COHER_RETIC_(tReticEcran* TabReticEcran)
	{
		byte* nombre = (byte*)TabReticEcran;
		byte* debut;
		byte* fin;
		short borne;
		byte i;
		// The count is clamped to the range 1 to 244.
		if (*nombre == 0)
		{
			*nombre = 1;
		}
		if (*nombre > 244)
		{
			*nombre = 244;
		}
		debut = nombre + 1;
		fin = nombre + 245;
		// The forward pass caps values at 200, makes each end at least start+2 (capped at 200),
		// and pushes the next start up to at least the previous end.
		for (i = 0; i < *nombre; i++)
		{
			// Per-entry values are capped at 10.
			if (nombre[489 + i] > 10)
			{
				nombre[489 + i] = 10;
			}
			if (*fin > 200)
			{
				*fin = 200;
			}
			if (*debut > 200)
			{
				*debut = 200;
			}
			if (*fin < *debut + 2)
			{
				borne = (short)(*debut + 2);
				if (borne > 200)
				{
					borne = 200;
				}
				*fin = (byte)borne;
			}
			// The start pointer moves only for entries before the last one.
			if (i < *nombre - 1)
			{
				debut++;
				if (*debut < *fin)
				{
					*debut = *fin;
				}
			}
			fin++;
		}
		// Both pointers are repositioned on the last entry for a backward pass.
		debut = nombre + 1 + (*nombre - 1);
		fin = nombre + 245 + (*nombre - 1);
		for (i = *nombre; i > 0; i--)
		{
			// The backward pass pulls each start down to at most end-2, with a floor of 0, and
			// pulls the previous end down to at most this start. For example, starts [50,40] and
			// ends [45,60] end up as starts [50,52] and ends [52,60].
			if (*debut > *fin - 2)
			{
				borne = (short)(*fin - 2);
				if (borne < 0)
				{
					borne = 0;
				}
				*debut = (byte)borne;
			}
			if (i > 1)
			{
				fin--;
				if (*fin > *debut)
				{
					*fin = *debut;
				}
			}
			debut--;
		}
		// All 244 slots are clamped to the range 1 to count, not just the first count slots.
		for (i = 0; i < 244; i++)
		{
			if (nombre[733 + i] > *nombre)
			{
				nombre[733 + i] = *nombre;
			}
			if (nombre[733 + i] == 0)
			{
				nombre[733 + i] = 1;
			}
		}
	}
}
