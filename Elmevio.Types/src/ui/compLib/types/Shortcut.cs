/*
 * Represents one of 53 fixed key shortcuts: Del, Ins, None, Ctrl with a letter A to Z, F1 to F12,
 * and Ctrl with F1 to F12. Each shortcut is a single shared instance built once in a static field
 * and identified by an integer variant from 0 to 52. The createX methods hand out those instances,
 * and the isX methods test the variant. match, ToString, eq and GetHashCode all work from the
 * variant alone, so two instances with the same variant behave the same in every method.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.ui.compLib.types
{
  public class Shortcut : ImmObject
  {
    /// <summary>
    /// XORed into every code that GetHashCode returns.
    /// </summary>
    private const int TYPE_HASH = -277856154;
    /// <summary>
    /// Each static field holds the single instance for one variant. The numbers run from 0 to 52
    /// without gaps, in the same order as the factory methods, the isX tests and the branches of
    /// match and ToString.
    /// </summary>
    private static readonly Shortcut CONST_DEL = new Shortcut(0);
    private static readonly Shortcut CONST_INS = new Shortcut(1);
    /// <summary>
    /// Variant 2, None, is an ordinary member of the set rather than a null. It equals only other
    /// None instances.
    /// </summary>
    private static readonly Shortcut CONST_NONE = new Shortcut(2);
    /// <summary>
    /// Ctrl with a letter takes variants 3 to 28 in alphabetical order, so CtrlA is 3 and CtrlZ is
    /// 28.
    /// </summary>
    private static readonly Shortcut CONST_CTRLA = new Shortcut(3);
    private static readonly Shortcut CONST_CTRLB = new Shortcut(4);
    private static readonly Shortcut CONST_CTRLC = new Shortcut(5);
    private static readonly Shortcut CONST_CTRLD = new Shortcut(6);
    private static readonly Shortcut CONST_CTRLE = new Shortcut(7);
    private static readonly Shortcut CONST_CTRLF = new Shortcut(8);
    private static readonly Shortcut CONST_CTRLG = new Shortcut(9);
    private static readonly Shortcut CONST_CTRLH = new Shortcut(10);
    private static readonly Shortcut CONST_CTRLI = new Shortcut(11);
    private static readonly Shortcut CONST_CTRLJ = new Shortcut(12);
    private static readonly Shortcut CONST_CTRLK = new Shortcut(13);
    private static readonly Shortcut CONST_CTRLL = new Shortcut(14);
    private static readonly Shortcut CONST_CTRLM = new Shortcut(15);
    private static readonly Shortcut CONST_CTRLN = new Shortcut(16);
    private static readonly Shortcut CONST_CTRLO = new Shortcut(17);
    private static readonly Shortcut CONST_CTRLP = new Shortcut(18);
    private static readonly Shortcut CONST_CTRLQ = new Shortcut(19);
    private static readonly Shortcut CONST_CTRLR = new Shortcut(20);
    private static readonly Shortcut CONST_CTRLS = new Shortcut(21);
    private static readonly Shortcut CONST_CTRLT = new Shortcut(22);
    private static readonly Shortcut CONST_CTRLU = new Shortcut(23);
    private static readonly Shortcut CONST_CTRLV = new Shortcut(24);
    private static readonly Shortcut CONST_CTRLW = new Shortcut(25);
    private static readonly Shortcut CONST_CTRLX = new Shortcut(26);
    private static readonly Shortcut CONST_CTRLY = new Shortcut(27);
    private static readonly Shortcut CONST_CTRLZ = new Shortcut(28);
    /// <summary>
    /// Plain function keys take variants 29 to 40, where Fn maps to 28 + n; for example, F5 is 33.
    /// </summary>
    private static readonly Shortcut CONST_F1 = new Shortcut(29);
    private static readonly Shortcut CONST_F2 = new Shortcut(30);
    private static readonly Shortcut CONST_F3 = new Shortcut(31);
    private static readonly Shortcut CONST_F4 = new Shortcut(32);
    private static readonly Shortcut CONST_F5 = new Shortcut(33);
    private static readonly Shortcut CONST_F6 = new Shortcut(34);
    private static readonly Shortcut CONST_F7 = new Shortcut(35);
    private static readonly Shortcut CONST_F8 = new Shortcut(36);
    private static readonly Shortcut CONST_F9 = new Shortcut(37);
    private static readonly Shortcut CONST_F10 = new Shortcut(38);
    private static readonly Shortcut CONST_F11 = new Shortcut(39);
    private static readonly Shortcut CONST_F12 = new Shortcut(40);
    /// <summary>
    /// Ctrl with a function key takes variants 41 to 52, where CtrlFn maps to 40 + n; for example,
    /// CtrlF12 is 52. A new shortcut needs a field with the next number, a new isX test, and
    /// matching branches in match and ToString, because both methods throw for any variant they do
    /// not list.
    /// </summary>
    private static readonly Shortcut CONST_CTRLF1 = new Shortcut(41);
    private static readonly Shortcut CONST_CTRLF2 = new Shortcut(42);
    private static readonly Shortcut CONST_CTRLF3 = new Shortcut(43);
    private static readonly Shortcut CONST_CTRLF4 = new Shortcut(44);
    private static readonly Shortcut CONST_CTRLF5 = new Shortcut(45);
    private static readonly Shortcut CONST_CTRLF6 = new Shortcut(46);
    private static readonly Shortcut CONST_CTRLF7 = new Shortcut(47);
    private static readonly Shortcut CONST_CTRLF8 = new Shortcut(48);
    private static readonly Shortcut CONST_CTRLF9 = new Shortcut(49);
    private static readonly Shortcut CONST_CTRLF10 = new Shortcut(50);
    private static readonly Shortcut CONST_CTRLF11 = new Shortcut(51);
    private static readonly Shortcut CONST_CTRLF12 = new Shortcut(52);
    /// <summary>
    /// The only state of a Shortcut. It is fixed at construction and read by eq, every isX test and
    /// GetHashCode.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// The constructor is private, so only code inside Shortcut can build an instance, and here
    /// that is the static fields alone.
    /// </summary>
    private Shortcut( int variant ) { this.variant = variant; }
    /// <summary>
    /// Each factory returns the shared instance rather than a new one, so repeated calls give the
    /// same reference. eq still compares variants, not references.
    /// </summary>
    public static Shortcut createDel() { return Shortcut.CONST_DEL; }
    public static Shortcut createIns() { return Shortcut.CONST_INS; }
    /// <summary>
    /// Returns a real instance with variant 2, which callers can test with isNone instead of
    /// checking for null.
    /// </summary>
    public static Shortcut createNone() { return Shortcut.CONST_NONE; }
    /// <summary>
    /// Letter factories follow one pattern: createCtrlA returns the variant 3 instance and
    /// createCtrlZ returns the variant 28 instance.
    /// </summary>
    public static Shortcut createCtrlA() { return Shortcut.CONST_CTRLA; }
    public static Shortcut createCtrlB() { return Shortcut.CONST_CTRLB; }
    public static Shortcut createCtrlC() { return Shortcut.CONST_CTRLC; }
    public static Shortcut createCtrlD() { return Shortcut.CONST_CTRLD; }
    public static Shortcut createCtrlE() { return Shortcut.CONST_CTRLE; }
    public static Shortcut createCtrlF() { return Shortcut.CONST_CTRLF; }
    public static Shortcut createCtrlG() { return Shortcut.CONST_CTRLG; }
    public static Shortcut createCtrlH() { return Shortcut.CONST_CTRLH; }
    public static Shortcut createCtrlI() { return Shortcut.CONST_CTRLI; }
    public static Shortcut createCtrlJ() { return Shortcut.CONST_CTRLJ; }
    public static Shortcut createCtrlK() { return Shortcut.CONST_CTRLK; }
    public static Shortcut createCtrlL() { return Shortcut.CONST_CTRLL; }
    public static Shortcut createCtrlM() { return Shortcut.CONST_CTRLM; }
    public static Shortcut createCtrlN() { return Shortcut.CONST_CTRLN; }
    public static Shortcut createCtrlO() { return Shortcut.CONST_CTRLO; }
    public static Shortcut createCtrlP() { return Shortcut.CONST_CTRLP; }
    public static Shortcut createCtrlQ() { return Shortcut.CONST_CTRLQ; }
    public static Shortcut createCtrlR() { return Shortcut.CONST_CTRLR; }
    public static Shortcut createCtrlS() { return Shortcut.CONST_CTRLS; }
    public static Shortcut createCtrlT() { return Shortcut.CONST_CTRLT; }
    public static Shortcut createCtrlU() { return Shortcut.CONST_CTRLU; }
    public static Shortcut createCtrlV() { return Shortcut.CONST_CTRLV; }
    public static Shortcut createCtrlW() { return Shortcut.CONST_CTRLW; }
    public static Shortcut createCtrlX() { return Shortcut.CONST_CTRLX; }
    public static Shortcut createCtrlY() { return Shortcut.CONST_CTRLY; }
    public static Shortcut createCtrlZ() { return Shortcut.CONST_CTRLZ; }
    /// <summary>
    /// createF1 through createF12 return the instances for variants 29 to 40.
    /// </summary>
    public static Shortcut createF1() { return Shortcut.CONST_F1; }
    public static Shortcut createF2() { return Shortcut.CONST_F2; }
    public static Shortcut createF3() { return Shortcut.CONST_F3; }
    public static Shortcut createF4() { return Shortcut.CONST_F4; }
    public static Shortcut createF5() { return Shortcut.CONST_F5; }
    public static Shortcut createF6() { return Shortcut.CONST_F6; }
    public static Shortcut createF7() { return Shortcut.CONST_F7; }
    public static Shortcut createF8() { return Shortcut.CONST_F8; }
    public static Shortcut createF9() { return Shortcut.CONST_F9; }
    public static Shortcut createF10() { return Shortcut.CONST_F10; }
    public static Shortcut createF11() { return Shortcut.CONST_F11; }
    public static Shortcut createF12() { return Shortcut.CONST_F12; }
    /// <summary>
    /// createCtrlF1 through createCtrlF12 return the instances for variants 41 to 52.
    /// </summary>
    public static Shortcut createCtrlF1() { return Shortcut.CONST_CTRLF1; }
    public static Shortcut createCtrlF2() { return Shortcut.CONST_CTRLF2; }
    public static Shortcut createCtrlF3() { return Shortcut.CONST_CTRLF3; }
    public static Shortcut createCtrlF4() { return Shortcut.CONST_CTRLF4; }
    public static Shortcut createCtrlF5() { return Shortcut.CONST_CTRLF5; }
    public static Shortcut createCtrlF6() { return Shortcut.CONST_CTRLF6; }
    public static Shortcut createCtrlF7() { return Shortcut.CONST_CTRLF7; }
    public static Shortcut createCtrlF8() { return Shortcut.CONST_CTRLF8; }
    public static Shortcut createCtrlF9() { return Shortcut.CONST_CTRLF9; }
    public static Shortcut createCtrlF10() { return Shortcut.CONST_CTRLF10; }
    public static Shortcut createCtrlF11() { return Shortcut.CONST_CTRLF11; }
    public static Shortcut createCtrlF12() { return Shortcut.CONST_CTRLF12; }
    /// <summary>
    /// Tests the variant against each of the 53 cases in turn and returns on the first hit, with no
    /// other effect. Any variant outside 0 to 52 reaches the final else and throws the exception
    /// that Err.errM builds for this instance. Because the branches run in order, CtrlF12 takes 53
    /// comparisons before it returns.
    /// </summary>
    public virtual void match()
      {  if (this.isDel())  { return; }
         else if (this.isIns())  { return; }
         else if (this.isNone())  { return; }
         else if (this.isCtrlA())  { return; }
         else if (this.isCtrlB())  { return; }
         else if (this.isCtrlC())  { return; }
         else if (this.isCtrlD())  { return; }
         else if (this.isCtrlE())  { return; }
         else if (this.isCtrlF())  { return; }
         else if (this.isCtrlG())  { return; }
         else if (this.isCtrlH())  { return; }
         else if (this.isCtrlI())  { return; }
         else if (this.isCtrlJ())  { return; }
         else if (this.isCtrlK())  { return; }
         else if (this.isCtrlL())  { return; }
         else if (this.isCtrlM())  { return; }
         else if (this.isCtrlN())  { return; }
         else if (this.isCtrlO())  { return; }
         else if (this.isCtrlP())  { return; }
         else if (this.isCtrlQ())  { return; }
         else if (this.isCtrlR())  { return; }
         else if (this.isCtrlS())  { return; }
         else if (this.isCtrlT())  { return; }
         else if (this.isCtrlU())  { return; }
         else if (this.isCtrlV())  { return; }
         else if (this.isCtrlW())  { return; }
         else if (this.isCtrlX())  { return; }
         else if (this.isCtrlY())  { return; }
         else if (this.isCtrlZ())  { return; }
         else if (this.isF1())  { return; }
         else if (this.isF2())  { return; }
         else if (this.isF3())  { return; }
         else if (this.isF4())  { return; }
         else if (this.isF5())  { return; }
         else if (this.isF6())  { return; }
         else if (this.isF7())  { return; }
         else if (this.isF8())  { return; }
         else if (this.isF9())  { return; }
         else if (this.isF10())  { return; }
         else if (this.isF11())  { return; }
         else if (this.isF12())  { return; }
         else if (this.isCtrlF1())  { return; }
         else if (this.isCtrlF2())  { return; }
         else if (this.isCtrlF3())  { return; }
         else if (this.isCtrlF4())  { return; }
         else if (this.isCtrlF5())  { return; }
         else if (this.isCtrlF6())  { return; }
         else if (this.isCtrlF7())  { return; }
         else if (this.isCtrlF8())  { return; }
         else if (this.isCtrlF9())  { return; }
         else if (this.isCtrlF10())  { return; }
         else if (this.isCtrlF11())  { return; }
         else if (this.isCtrlF12())  { return; }
         else { throw Err.errM(this); }  }
    /// <summary>
    /// Each isX compares the variant with one fixed number. Exactly one test is true for a variant
    /// from 0 to 52, and none is true for any other value.
    /// </summary>
    public virtual bool isDel() { return this.variant == 0; }
    public virtual bool isIns() { return this.variant == 1; }
    public virtual bool isNone() { return this.variant == 2; }
    /// <summary>
    /// isCtrlA to isCtrlZ cover 3 to 28 in letter order. For example, isCtrlM tests 15, because M
    /// is the thirteenth letter and 3 + 12 = 15.
    /// </summary>
    public virtual bool isCtrlA() { return this.variant == 3; }
    public virtual bool isCtrlB() { return this.variant == 4; }
    public virtual bool isCtrlC() { return this.variant == 5; }
    public virtual bool isCtrlD() { return this.variant == 6; }
    public virtual bool isCtrlE() { return this.variant == 7; }
    public virtual bool isCtrlF() { return this.variant == 8; }
    public virtual bool isCtrlG() { return this.variant == 9; }
    public virtual bool isCtrlH() { return this.variant == 10; }
    public virtual bool isCtrlI() { return this.variant == 11; }
    public virtual bool isCtrlJ() { return this.variant == 12; }
    public virtual bool isCtrlK() { return this.variant == 13; }
    public virtual bool isCtrlL() { return this.variant == 14; }
    public virtual bool isCtrlM() { return this.variant == 15; }
    public virtual bool isCtrlN() { return this.variant == 16; }
    public virtual bool isCtrlO() { return this.variant == 17; }
    public virtual bool isCtrlP() { return this.variant == 18; }
    public virtual bool isCtrlQ() { return this.variant == 19; }
    public virtual bool isCtrlR() { return this.variant == 20; }
    public virtual bool isCtrlS() { return this.variant == 21; }
    public virtual bool isCtrlT() { return this.variant == 22; }
    public virtual bool isCtrlU() { return this.variant == 23; }
    public virtual bool isCtrlV() { return this.variant == 24; }
    public virtual bool isCtrlW() { return this.variant == 25; }
    public virtual bool isCtrlX() { return this.variant == 26; }
    public virtual bool isCtrlY() { return this.variant == 27; }
    public virtual bool isCtrlZ() { return this.variant == 28; }
    /// <summary>
    /// isF1 to isF12 cover 29 to 40. For example, isF10 tests 38, which is 28 + 10.
    /// </summary>
    public virtual bool isF1() { return this.variant == 29; }
    public virtual bool isF2() { return this.variant == 30; }
    public virtual bool isF3() { return this.variant == 31; }
    public virtual bool isF4() { return this.variant == 32; }
    public virtual bool isF5() { return this.variant == 33; }
    public virtual bool isF6() { return this.variant == 34; }
    public virtual bool isF7() { return this.variant == 35; }
    public virtual bool isF8() { return this.variant == 36; }
    public virtual bool isF9() { return this.variant == 37; }
    public virtual bool isF10() { return this.variant == 38; }
    public virtual bool isF11() { return this.variant == 39; }
    public virtual bool isF12() { return this.variant == 40; }
    /// <summary>
    /// isCtrlF1 to isCtrlF12 cover 41 to 52. For example, isCtrlF7 tests 47, which is 40 + 7.
    /// </summary>
    public virtual bool isCtrlF1() { return this.variant == 41; }
    public virtual bool isCtrlF2() { return this.variant == 42; }
    public virtual bool isCtrlF3() { return this.variant == 43; }
    public virtual bool isCtrlF4() { return this.variant == 44; }
    public virtual bool isCtrlF5() { return this.variant == 45; }
    public virtual bool isCtrlF6() { return this.variant == 46; }
    public virtual bool isCtrlF7() { return this.variant == 47; }
    public virtual bool isCtrlF8() { return this.variant == 48; }
    public virtual bool isCtrlF9() { return this.variant == 49; }
    public virtual bool isCtrlF10() { return this.variant == 50; }
    public virtual bool isCtrlF11() { return this.variant == 51; }
    public virtual bool isCtrlF12() { return this.variant == 52; }
    /// <summary>
    /// Returns the factory name without its create prefix. For example, variant 8 gives CtrlF and
    /// variant 41 gives CtrlF1; the two look alike but are different variants. The branches run in
    /// the same order as match, and a variant outside 0 to 52 throws the exception from
    /// SchemaException.err instead of returning a string.
    /// </summary>
    public override string ToString()
      {  if (this.isDel()) { return "Del"; }
         else if (this.isIns()) { return "Ins"; }
         else if (this.isNone()) { return "None"; }
         else if (this.isCtrlA()) { return "CtrlA"; }
         else if (this.isCtrlB()) { return "CtrlB"; }
         else if (this.isCtrlC()) { return "CtrlC"; }
         else if (this.isCtrlD()) { return "CtrlD"; }
         else if (this.isCtrlE()) { return "CtrlE"; }
         else if (this.isCtrlF()) { return "CtrlF"; }
         else if (this.isCtrlG()) { return "CtrlG"; }
         else if (this.isCtrlH()) { return "CtrlH"; }
         else if (this.isCtrlI()) { return "CtrlI"; }
         else if (this.isCtrlJ()) { return "CtrlJ"; }
         else if (this.isCtrlK()) { return "CtrlK"; }
         else if (this.isCtrlL()) { return "CtrlL"; }
         else if (this.isCtrlM()) { return "CtrlM"; }
         else if (this.isCtrlN()) { return "CtrlN"; }
         else if (this.isCtrlO()) { return "CtrlO"; }
         else if (this.isCtrlP()) { return "CtrlP"; }
         else if (this.isCtrlQ()) { return "CtrlQ"; }
         else if (this.isCtrlR()) { return "CtrlR"; }
         else if (this.isCtrlS()) { return "CtrlS"; }
         else if (this.isCtrlT()) { return "CtrlT"; }
         else if (this.isCtrlU()) { return "CtrlU"; }
         else if (this.isCtrlV()) { return "CtrlV"; }
         else if (this.isCtrlW()) { return "CtrlW"; }
         else if (this.isCtrlX()) { return "CtrlX"; }
         else if (this.isCtrlY()) { return "CtrlY"; }
         else if (this.isCtrlZ()) { return "CtrlZ"; }
         else if (this.isF1()) { return "F1"; }
         else if (this.isF2()) { return "F2"; }
         else if (this.isF3()) { return "F3"; }
         else if (this.isF4()) { return "F4"; }
         else if (this.isF5()) { return "F5"; }
         else if (this.isF6()) { return "F6"; }
         else if (this.isF7()) { return "F7"; }
         else if (this.isF8()) { return "F8"; }
         else if (this.isF9()) { return "F9"; }
         else if (this.isF10()) { return "F10"; }
         else if (this.isF11()) { return "F11"; }
         else if (this.isF12()) { return "F12"; }
         else if (this.isCtrlF1()) { return "CtrlF1"; }
         else if (this.isCtrlF2()) { return "CtrlF2"; }
         else if (this.isCtrlF3()) { return "CtrlF3"; }
         else if (this.isCtrlF4()) { return "CtrlF4"; }
         else if (this.isCtrlF5()) { return "CtrlF5"; }
         else if (this.isCtrlF6()) { return "CtrlF6"; }
         else if (this.isCtrlF7()) { return "CtrlF7"; }
         else if (this.isCtrlF8()) { return "CtrlF8"; }
         else if (this.isCtrlF9()) { return "CtrlF9"; }
         else if (this.isCtrlF10()) { return "CtrlF10"; }
         else if (this.isCtrlF11()) { return "CtrlF11"; }
         else if (this.isCtrlF12()) { return "CtrlF12"; }
         else { throw SchemaException.err(); }  }
    /// <summary>
    /// Compares variants only. A null argument gives false, and two instances with the same variant
    /// are equal even when they are different references.
    /// </summary>
    public virtual bool eq( Shortcut obj )
      {  if (obj==null) return false;
         else return this.variant == obj.variant;  }
    /// <summary>
    /// A null or non-Shortcut argument fails the is test and gives false without calling eq.
    /// </summary>
    public override bool Equals( System.Object obj )
      { return obj is Shortcut && this.eq((Shortcut)obj); }
    /// <summary>
    /// Computes (variant * (variant - 79) + 1601) XOR TYPE_HASH, because + binds tighter than ^.
    /// For example, variant 2 gives -154 + 1601 = 1447 before the XOR. The quadratic is symmetric
    /// about 39.5, so variants 27 and 52 both give 197 and share a code; eq still tells them apart.
    /// Nothing is cached, and each call recomputes the value from the variant.
    /// </summary>
    public override int GetHashCode()
      { return variant*(variant-79)+1601 ^ TYPE_HASH;  }
  }
}
