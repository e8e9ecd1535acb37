/*
 * Checks Module1 helpers that work on raw unmanaged memory: message lookup with language fallback,
 * screen reticle correction, in-place string editing, integer powers and guarded Fonc division.
 * Parallel runs are turned off because these tests set shared statics such as Module1.Langue and
 * Module1.TableauTravail.
 */
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VIEW.Tests
{
    public unsafe class Module1Tests
    {
        /// <summary>
        /// Copies the ASCII text and its NUL terminator into unmanaged memory with 1000 spare
        /// bytes, so helpers that lengthen the string in place, such as centring "AB" to width 6,
        /// stay inside the block.
        /// </summary>
        static byte* Bloc(string s)
        {
            byte[] b = Encoding.ASCII.GetBytes(s + "\0");
            byte* p = (byte*)Marshal.AllocHGlobal(b.Length + 1000);
            Marshal.Copy(b, 0, (System.IntPtr)p, b.Length);
            return p;
        }

        static string Txt(byte* p) { return new string((sbyte*)p); }

        [Fact]
        public void POS_MESS_C_falls_back_to_english_then_french()
        {
            // Each message holds four NUL-terminated entries in language order, with "?" for a
            // missing one. Language 3 falls back to the English entry, and message 1, which only
            // French fills in, falls back to Fr1.
            byte* m = Bloc("Fr0\0En0\0De0\0?\0Fr1\0?\0?\0?\0");
            Module1.Langue = 3;
            Assert.Equal("En0", Txt(Module1.POS_MESS_C(m, 0)));
            Module1.Langue = 2;
            Assert.Equal("De0", Txt(Module1.POS_MESS_C(m, 0)));
            Assert.Equal("Fr1", Txt(Module1.POS_MESS_C(m, 1)));
            Module1.Langue = 0;
        }

        [Fact]
        public void COHER_RETIC_keeps_screens_ordered_and_in_range()
        {
            byte* r = (byte*)Marshal.AllocHGlobal(977);
            for (int i = 0; i < 977; i++) r[i] = 0;
            // Worked case with 2 at offset 0: the 11 at offset 245 is raised to 12, the 30 at 489
            // comes down to 10, the 5 at 733 becomes 2 and offset 734 is set to 1. A 0 at offset 0
            // is then raised to 1.
            r[0] = 2; r[1] = 10; r[2] = 15; r[245] = 11; r[246] = 20; r[489] = 30; r[733] = 5;
            Module1.COHER_RETIC_((tReticEcran*)r);
            Assert.Equal(new byte[] { 10, 15, 12, 20, 10 }, new[] { r[1], r[2], r[245], r[246], r[489] });
            Assert.Equal(2, r[733]);
            Assert.Equal(1, r[734]);
            r[0] = 0;
            Module1.COHER_RETIC_((tReticEcran*)r);
            Assert.Equal(1, r[0]);
        }

        [Fact]
        public void JUSTIF_CENTRE_and_ELIM_CAR_edit_in_place()
        {
            byte* m = Bloc("AB");
            Module1.JUSTIF_CENTRE(m, 6);
            Assert.Equal("  AB  ", Txt(m));
            byte* e = Bloc("a-b--");
            Module1.ELIM_CAR(e, (byte)'-');
            Assert.Equal("a-b", Txt(e));
            byte* f = Bloc("--");
            Module1.ELIM_CAR(f, (byte)'-');
            Assert.Equal("-", Txt(f));
        }

        [Fact]
        public void PowInt_handles_odd_and_negative_exponents()
        {
            Assert.Equal(32f, Module1.PowInt(2f, 5));
            Assert.Equal(0.25f, Module1.PowInt(2f, -2));
            Assert.Equal(1f, Module1.PowInt(7f, 0));
        }

        [Fact]
        public void Fonc_division_by_zero_is_guarded()
        {
            double* tab = (double*)Marshal.AllocHGlobal(8 * 4);
            tab[1] = 6; tab[2] = 0;
            Module1.TableauTravail = tab;
            Fonc* f = (Fonc*)Marshal.AllocHGlobal(8);
            Fonc* z = (Fonc*)Marshal.AllocHGlobal(8);
            // f reads entry 1 of TableauTravail, which is 6, and z reads entry 2, which is 0. So 6
            // / 2.0 gives 3, and every division by z returns double.MaxValue.
            Module1.Fonc_Construct(f, 1);
            Module1.Fonc_Construct(z, 2);
            Assert.Equal(3.0, Module1.Fonc_Divide(f, 2.0));
            Assert.Equal(double.MaxValue, Module1.Fonc_Divide(f, z));
            Assert.Equal(double.MaxValue, Module1.Fonc_DivideInto(1.0, z));
            Assert.Equal(double.MaxValue, Module1.Fonc_DivideInto(1, z));
        }
    }
}
