// STAND-IN for the native AngelScript engine (a C++ library with no managed package; not rebuilt).
// It compiles the statements the math scripts of a recording use: a channel Cn (n = index in
// Module1.TableauTravail) assigned an expression of channels, numbers, + - * /, unary minus,
// parentheses, comparisons (< > <= >= == !=, giving 1 or 0) and exp(); statements end with ';'.
// As the engine does with the registered Fonc type, every operation that has a channel operand
// is handed to Module1's Fonc_* members; only number-with-number arithmetic, and the comparison
// of a channel with a decimal number (Fonc_Compare takes an int), are done here.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AngelScript
{
    public unsafe class asIScriptModule
    {
        struct Op { public char Code; public double Val; public bool Ent; public VIEW.Fonc* F; }
        struct Valeur { public VIEW.Fonc* F; public double D; public bool Ent; }

        readonly List<Op[]> Sections = new List<Op[]>();
        readonly Dictionary<int, IntPtr> Voies = new Dictionary<int, IntPtr>();
        readonly int NombreVoies;
        List<Op> Code;
        string Texte;
        int Pos;

        public asIScriptModule(int NombreVoies) { this.NombreVoies = NombreVoies; }

        /// <summary>Compiles one script; its index, or -1 (asERROR) when it does not compile.</summary>
        public int AddScriptSection(string Script)
        {
            // AngelScript's AddScriptSection only stores a section, which Build later compiles.
            // This stub compiles at once and returns the new section's index. It gives -1 as soon
            // as a statement is not "Cn = expression" or a token cannot be read.
            Code = new List<Op>();
            Texte = Script;
            Pos = 0;
            try
            {
                while (Jeton() != "")
                {
                    Op Cible = Primaire();
                    if (Cible.Code != 'c' || Jeton() != "=") return -1;
                    Pos++;
                    Expression();
                    Code.Add(new Op { Code = 'a', F = Cible.F });
                    if (Jeton() == ";") Pos++;
                    else if (Jeton() != "") return -1;
                }
            }
            catch (FormatException) { return -1; }
            Sections.Add(Code.ToArray());
            return Sections.Count - 1;
        }

        /// <summary>Runs every compiled section on Module1.TableauTravail.</summary>
        public void Execute()
        {
            // AngelScript modules have no Execute; script functions are run through a context.
            // This stub instead runs every compiled section in order, on one 64-value stack that
            // starts empty for each section.
            Valeur[] Pile = new Valeur[64];
            foreach (Op[] Section in Sections)
            {
                int n = 0;
                foreach (Op o in Section)
                {
                    switch (o.Code)
                    {
                        case 'n': Pile[n++] = new Valeur { D = o.Val, Ent = o.Ent }; break;
                        case 'c': Pile[n++] = new Valeur { F = o.F }; break;
                        case '~': Pile[n - 1] = Pile[n - 1].F != null ? new Valeur { D = Module1.Fonc_Negate(Pile[n - 1].F) } : new Valeur { D = -Pile[n - 1].D, Ent = Pile[n - 1].Ent }; break;
                        case 'e': Pile[n - 1] = new Valeur { D = Module1.Exponential(Val(Pile[n - 1])) }; break;
                        case 'a': if (Pile[--n].F != null) Module1.Fonc_Assign(o.F, Pile[n].F); else Module1.Fonc_Assign(o.F, Pile[n].D); break;
                        default: n--; Pile[n - 1] = Binaire(o.Code, Pile[n - 1], Pile[n]); break;
                    }
                }
            }
        }

        /// <summary>Releases the channel objects.</summary>
        public void Discard()
        {
            // Only the channel objects and the compiled sections are freed here, and the module
            // can be used again. AngelScript's Discard removes the module from its engine.
            foreach (IntPtr f in Voies.Values) Module1.Fonc_Release((VIEW.Fonc*)f);
            Voies.Clear();
            Sections.Clear();
        }

        static double Val(Valeur v) { return v.F != null ? Module1.Fonc_Value(v.F) : v.D; }

        static Valeur Binaire(char o, Valeur a, Valeur b)
        {
            double r;
            if ("<>lg=!".IndexOf(o) >= 0)
            {
                int c;
                if (a.F != null && b.F == null && b.Ent) c = (o == '=' || o == '!') ? (Module1.Fonc_Equals(a.F, (int)b.D) ? 0 : 1) : Module1.Fonc_Compare(a.F, (int)b.D);
                else if (a.F == null && b.F != null && a.Ent) c = (o == '=' || o == '!') ? (Module1.Fonc_Equals(b.F, (int)a.D) ? 0 : 1) : -Module1.Fonc_Compare(b.F, (int)a.D);
                else c = Math.Sign(Val(a) - Val(b));
                bool Vrai = o == '<' ? c < 0 : o == '>' ? c > 0 : o == 'l' ? c <= 0 : o == 'g' ? c >= 0 : o == '=' ? c == 0 : c != 0;
                return new Valeur { D = Vrai ? 1 : 0, Ent = true };
            }
            if (a.F == null && b.F == null)
            {
                r = o == '+' ? a.D + b.D : o == '-' ? a.D - b.D : o == '*' ? a.D * b.D : a.D / b.D;
                return new Valeur { D = r, Ent = a.Ent && b.Ent && o != '/' };
            }
            if (a.F != null && b.F != null)
                r = o == '+' ? Module1.Fonc_Add(a.F, b.F) : o == '-' ? Module1.Fonc_Subtract(a.F, b.F) : o == '*' ? Module1.Fonc_Multiply(a.F, b.F) : Module1.Fonc_Divide(a.F, b.F);
            else if (a.F != null)
                r = o == '+' ? (b.Ent ? Module1.Fonc_Add(a.F, (int)b.D) : Module1.Fonc_Add(a.F, b.D))
                  : o == '-' ? (b.Ent ? Module1.Fonc_Subtract(a.F, (int)b.D) : Module1.Fonc_Subtract(a.F, b.D))
                  : o == '*' ? (b.Ent ? Module1.Fonc_Multiply(a.F, (int)b.D) : Module1.Fonc_Multiply(a.F, b.D))
                  : (b.Ent ? Module1.Fonc_Divide(a.F, (int)b.D) : Module1.Fonc_Divide(a.F, b.D));
            else
                r = o == '+' ? (a.Ent ? Module1.Fonc_Add(b.F, (int)a.D) : Module1.Fonc_Add(b.F, a.D))
                  : o == '-' ? (a.Ent ? Module1.Fonc_SubtractFrom((int)a.D, b.F) : Module1.Fonc_SubtractFrom(a.D, b.F))
                  : o == '*' ? (a.Ent ? Module1.Fonc_Multiply(b.F, (int)a.D) : Module1.Fonc_Multiply(b.F, a.D))
                  : (a.Ent ? Module1.Fonc_DivideInto((int)a.D, b.F) : Module1.Fonc_DivideInto(a.D, b.F));
            return new Valeur { D = r };
        }

        // ---- compiler: recursive descent to postfix code ----
        string Jeton()
        {
            while (Pos < Texte.Length && char.IsWhiteSpace(Texte[Pos])) Pos++;
            if (Pos >= Texte.Length) return "";
            int d = Pos;
            char c = Texte[d];
            if (char.IsLetter(c) || c == '_')
                while (d < Texte.Length && (char.IsLetterOrDigit(Texte[d]) || Texte[d] == '_')) d++;
            else if (char.IsDigit(c) || c == '.')
            {
                while (d < Texte.Length && (char.IsDigit(Texte[d]) || Texte[d] == '.')) d++;
                if (d < Texte.Length && (Texte[d] == 'e' || Texte[d] == 'E'))
                {
                    d++;
                    if (d < Texte.Length && (Texte[d] == '+' || Texte[d] == '-')) d++;
                    while (d < Texte.Length && char.IsDigit(Texte[d])) d++;
                }
            }
            else if ("<>=!".IndexOf(c) >= 0 && d + 1 < Texte.Length && Texte[d + 1] == '=') d += 2;
            else d++;
            return Texte.Substring(Pos, d - Pos);
        }

        string Suivant() { string j = Jeton(); Pos += j.Length; return j; }

        void Expression()
        {
            Somme();
            string j = Jeton();
            int i = Array.IndexOf(new[] { "<", ">", "<=", ">=", "==", "!=" }, j);
            if (i < 0) return;
            Pos += j.Length;
            Somme();
            Code.Add(new Op { Code = "<>lg=!"[i] });
        }

        void Somme()
        {
            Terme();
            for (string j = Jeton(); j == "+" || j == "-"; j = Jeton()) { Pos++; Terme(); Code.Add(new Op { Code = j[0] }); }
        }

        void Terme()
        {
            Unaire();
            for (string j = Jeton(); j == "*" || j == "/"; j = Jeton()) { Pos++; Unaire(); Code.Add(new Op { Code = j[0] }); }
        }

        void Unaire()
        {
            if (Jeton() == "-") { Pos++; Unaire(); Code.Add(new Op { Code = '~' }); }
            else Code.Add(Primaire());
            if (Code[Code.Count - 1].Code == '(') Code.RemoveAt(Code.Count - 1);
        }

        /// <summary>A number, a channel, exp(...) or (...); the last two leave their code and return '('.</summary>
        Op Primaire()
        {
            string j = Suivant();
            double v;
            int n;
            if (j == "(" || j == "exp")
            {
                if (j == "exp" && Suivant() != "(") throw new FormatException();
                Expression();
                if (Suivant() != ")") throw new FormatException();
                if (j == "exp") Code.Add(new Op { Code = 'e' });
                return new Op { Code = '(' };
            }
            if (j.Length > 1 && j[0] == 'C' && int.TryParse(j.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out n) && n < NombreVoies)
            {
                IntPtr f;
                if (!Voies.TryGetValue(n, out f))
                    Voies[n] = f = (IntPtr)Module1.Fonc_Construct((VIEW.Fonc*)Module1.@new(8), n);
                return new Op { Code = 'c', F = (VIEW.Fonc*)f };
            }
            if (j.Length > 0 && (char.IsDigit(j[0]) || j[0] == '.') && double.TryParse(j, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                return new Op { Code = 'n', Val = v, Ent = j.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 };
            throw new FormatException();
        }
    }
}
