using System;
using System.Text;

internal partial class Module1
{
	/// <summary>
	/// Copies a block of zero-separated messages into unmanaged memory, ended by a double zero, so
	/// POS_MESS_C can walk it. The text is stored in the encoding that new string(sbyte*) reads.
	/// </summary>
	internal unsafe static byte* CONVERT_TEXTE(string Texte)
	{
		byte* bloc = (byte*)malloc((uint)Encoding.Default.GetByteCount(Texte) + 2);
		CONVERT_STRING_CHAR(Texte + "\0", bloc);
		return bloc;
	}

	/// <summary>Entry NumMess of a message block, in the language Langue (POS_MESS_C).</summary>
	internal unsafe static string TEXTE_MESS(byte* Bloc, byte NumMess)
	{
		return new string((sbyte*)POS_MESS_C(Bloc, NumMess));
	}

	/// <summary>
	/// Reads back the window geometry and language that SAUVE_GEOMETRIE stored; a missing key
	/// leaves the field as it is, and PremiereInit corrects sizes out of range.
	/// </summary>
	internal static void LIRE_GEOMETRIE()
	{
		int v;
		if (int.TryParse(LIRE_CLE("PosGraX"), out v)) PosGraX = v;
		if (int.TryParse(LIRE_CLE("PosGraY"), out v)) PosGraY = v;
		if (int.TryParse(LIRE_CLE("LargeurGra"), out v)) LargeurGra = (ushort)v;
		if (int.TryParse(LIRE_CLE("HauteurGra"), out v)) HauteurGra = (ushort)v;
		if (int.TryParse(LIRE_CLE("PosAnnotX"), out v)) PosAnnotX = v;
		if (int.TryParse(LIRE_CLE("PosAnnotY"), out v)) PosAnnotY = v;
		if (int.TryParse(LIRE_CLE("Langue"), out v)) Langue = (byte)v;
	}

	internal static void SAUVE_GEOMETRIE()
	{
		SAUVE_CLE("PosGraX", PosGraX.ToString());
		SAUVE_CLE("PosGraY", PosGraY.ToString());
		SAUVE_CLE("LargeurGra", LargeurGra.ToString());
		SAUVE_CLE("HauteurGra", HauteurGra.ToString());
		SAUVE_CLE("PosAnnotX", PosAnnotX.ToString());
		SAUVE_CLE("PosAnnotY", PosAnnotY.ToString());
		SAUVE_CLE("Langue", Langue.ToString());
	}
}
