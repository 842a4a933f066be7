/*
 * Forwards each of a run of public routine entries to the Patches member of the same name, by
 * calling Invoke on that member with the RecompContext it received. Control passes from the caller
 * into the entry, on through that Invoke, and straight back, with nothing done before or after.
 * Funcs declares no fields in this part, so the only state an entry, its patch and its caller
 * share is whatever ctx carries. No entry depends on another having run first, and the entries are
 * listed in ascending order of name.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    /// <summary>
    /// Every entry here has the same shape. It takes only the context, returns nothing, and hands
    /// that same context object to the Patches member of the same name. Arguments and results can
    /// therefore travel only through the state held in ctx, never through C# parameters or return
    /// values.
    /// </summary>
    public static void FUN_0202DB60(RecompContext ctx) {
        // No work happens in this body. Changing what a routine does means changing what the
        // Patches member invokes, not editing here. The entry and its Patches member must keep the
        // same name, because renaming only one side breaks this line at compile time.
        Patches.FUN_0202DB60.Invoke(ctx);
    }
    /// <summary>
    /// A second method with the same name and the same single RecompContext parameter anywhere in
    /// this partial class is a compile error. Each routine can therefore have only one entry point.
    /// </summary>
    public static void FUN_0202DC04(RecompContext ctx) {
        // ctx is forwarded without a null check, so a null context reaches the Patches member as
        // it is. There is also no try or catch, so anything thrown during Invoke goes straight to
        // the caller of this entry.
        Patches.FUN_0202DC04.Invoke(ctx);
    }
    /// <summary>
    /// Funcs is declared static, so every member added to any part of it must also be static. An
    /// instance method, instance field or instance constructor written beside these entries will
    /// not compile, and the class can never be instantiated.
    /// </summary>
    public static void FUN_0202DC6C(RecompContext ctx) {
        Patches.FUN_0202DC6C.Invoke(ctx);
    }
    /// <summary>
    /// Each entry takes a single RecompContext and returns void, so the method group
    /// Funcs.FUN_0202DCBC converts to any delegate type of that same shape. Entries can therefore
    /// be stored in tables or passed as callbacks without adapters. Adding a parameter or a return
    /// value to one entry breaks such conversions for that entry only.
    /// </summary>
    public static void FUN_0202DCBC(RecompContext ctx) {
        Patches.FUN_0202DCBC.Invoke(ctx);
    }
    public static void FUN_0202DD10(RecompContext ctx) {
        Patches.FUN_0202DD10.Invoke(ctx);
    }
    /// <summary>
    /// These entries are public members of a public class, so code outside this assembly can bind
    /// to them by name. Renaming or removing one changes that public surface as well as breaking
    /// the pairing with its Patches member.
    /// </summary>
    public static void FUN_0202DDC4(RecompContext ctx) {
        Patches.FUN_0202DDC4.Invoke(ctx);
    }
    public static void FUN_0202DE10(RecompContext ctx) {
        Patches.FUN_0202DE10.Invoke(ctx);
    }
    public static void FUN_0202DE24(RecompContext ctx) {
        Patches.FUN_0202DE24.Invoke(ctx);
    }
    /// <summary>
    /// Nothing in an entry locks or checks which thread is running. Two threads calling this or any
    /// other entry, with the same ctx or different ones, reach their patches concurrently, so any
    /// ordering between such calls has to come from the caller or from the patch.
    /// </summary>
    public static void FUN_0202DE40(RecompContext ctx) {
        Patches.FUN_0202DE40.Invoke(ctx);
    }
    public static void FUN_0202DE7C(RecompContext ctx) {
        Patches.FUN_0202DE7C.Invoke(ctx);
    }
    public static void FUN_0202DF4C(RecompContext ctx) {
        Patches.FUN_0202DF4C.Invoke(ctx);
    }
    public static void FUN_0202DFB8(RecompContext ctx) {
        Patches.FUN_0202DFB8.Invoke(ctx);
    }
    public static void FUN_0202DFD4(RecompContext ctx) {
        Patches.FUN_0202DFD4.Invoke(ctx);
    }
    public static void FUN_0202DFF8(RecompContext ctx) {
        Patches.FUN_0202DFF8.Invoke(ctx);
    }
    public static void FUN_0202E01C(RecompContext ctx) {
        Patches.FUN_0202E01C.Invoke(ctx);
    }
    public static void FUN_0202E040(RecompContext ctx) {
        Patches.FUN_0202E040.Invoke(ctx);
    }
    public static void FUN_0202E054(RecompContext ctx) {
        Patches.FUN_0202E054.Invoke(ctx);
    }
    public static void FUN_0202E070(RecompContext ctx) {
        Patches.FUN_0202E070.Invoke(ctx);
    }
    public static void FUN_0202E084(RecompContext ctx) {
        Patches.FUN_0202E084.Invoke(ctx);
    }
    /// <summary>
    /// FUN_0202E084 above and FUN_0202E088 here differ in one character. If this line named
    /// Patches.FUN_0202E084 instead, it would still compile, because that member exists for the
    /// entry above, and every call to FUN_0202E088 would then run the other routine. The compiler
    /// rejects only a name with no counterpart, so each forward has to be checked against the name
    /// of its own method.
    /// </summary>
    public static void FUN_0202E088(RecompContext ctx) {
        Patches.FUN_0202E088.Invoke(ctx);
    }
    public static void FUN_0202E090(RecompContext ctx) {
        Patches.FUN_0202E090.Invoke(ctx);
    }
    public static void FUN_0202E0AC(RecompContext ctx) {
        Patches.FUN_0202E0AC.Invoke(ctx);
    }
    public static void FUN_0202E0E0(RecompContext ctx) {
        Patches.FUN_0202E0E0.Invoke(ctx);
    }
    public static void FUN_0202E10C(RecompContext ctx) {
        Patches.FUN_0202E10C.Invoke(ctx);
    }
    public static void FUN_0202E128(RecompContext ctx) {
        Patches.FUN_0202E128.Invoke(ctx);
    }
    /// <summary>
    /// An entry keeps nothing between calls. A second call, a nested call from inside another
    /// patch, or a call that re-enters this same entry from its own patch goes through exactly the
    /// same single forward as the first.
    /// </summary>
    public static void FUN_0202E178(RecompContext ctx) {
        Patches.FUN_0202E178.Invoke(ctx);
    }
    public static void FUN_0202E19C(RecompContext ctx) {
        Patches.FUN_0202E19C.Invoke(ctx);
    }
    public static void FUN_0202E1C0(RecompContext ctx) {
        Patches.FUN_0202E1C0.Invoke(ctx);
    }
    public static void FUN_0202E1DC(RecompContext ctx) {
        Patches.FUN_0202E1DC.Invoke(ctx);
    }
    public static void FUN_0202E1F8(RecompContext ctx) {
        Patches.FUN_0202E1F8.Invoke(ctx);
    }
    public static void FUN_0202E260(RecompContext ctx) {
        Patches.FUN_0202E260.Invoke(ctx);
    }
    public static void FUN_0202E274(RecompContext ctx) {
        Patches.FUN_0202E274.Invoke(ctx);
    }
    public static void FUN_0202E290(RecompContext ctx) {
        Patches.FUN_0202E290.Invoke(ctx);
    }
    public static void FUN_0202E2B8(RecompContext ctx) {
        Patches.FUN_0202E2B8.Invoke(ctx);
    }
    public static void FUN_0202E2CC(RecompContext ctx) {
        Patches.FUN_0202E2CC.Invoke(ctx);
    }
    public static void FUN_0202E2E8(RecompContext ctx) {
        Patches.FUN_0202E2E8.Invoke(ctx);
    }
    /// <summary>
    /// A statement added before the Invoke call would run on every call through this entry, ahead
    /// of the patch. A statement added after it runs only when Invoke returns normally, so it is
    /// skipped whenever the patch throws. Work that must happen in both cases needs a finally
    /// block.
    /// </summary>
    public static void FUN_0202E304(RecompContext ctx) {
        Patches.FUN_0202E304.Invoke(ctx);
    }
    public static void FUN_0202E318(RecompContext ctx) {
        Patches.FUN_0202E318.Invoke(ctx);
    }
    public static void FUN_0202E32C(RecompContext ctx) {
        Patches.FUN_0202E32C.Invoke(ctx);
    }
    public static void FUN_0202E34C(RecompContext ctx) {
        Patches.FUN_0202E34C.Invoke(ctx);
    }
    public static void FUN_0202E374(RecompContext ctx) {
        Patches.FUN_0202E374.Invoke(ctx);
    }
    public static void FUN_0202E3E8(RecompContext ctx) {
        Patches.FUN_0202E3E8.Invoke(ctx);
    }
    public static void FUN_0202E404(RecompContext ctx) {
        Patches.FUN_0202E404.Invoke(ctx);
    }
    public static void FUN_0202E420(RecompContext ctx) {
        Patches.FUN_0202E420.Invoke(ctx);
    }
    /// <summary>
    /// Another method named FUN_0202E8DC with a different parameter list would compile as an
    /// overload, but the method group would then have two candidates. Uses without a target
    /// delegate type, such as var f = FUN_0202E8DC, would stop compiling, and delegate conversions
    /// would have to pick the matching one.
    /// </summary>
    public static void FUN_0202E8DC(RecompContext ctx) {
        Patches.FUN_0202E8DC.Invoke(ctx);
    }
    public static void FUN_0202E8F0(RecompContext ctx) {
        Patches.FUN_0202E8F0.Invoke(ctx);
    }
    public static void FUN_0202E90C(RecompContext ctx) {
        Patches.FUN_0202E90C.Invoke(ctx);
    }
    public static void FUN_0202E928(RecompContext ctx) {
        Patches.FUN_0202E928.Invoke(ctx);
    }
    public static void FUN_0202EA00(RecompContext ctx) {
        Patches.FUN_0202EA00.Invoke(ctx);
    }
    /// <summary>
    /// Both files here declare parts of the same Funcs class in the namespace RecompiledFuncs.ARM9,
    /// so the one-entry-per-name rule spans them both. None of the names in this part appears in
    /// the other, and moving an entry across means deleting it here, not copying it.
    /// </summary>
    public static void FUN_0202EEC8(RecompContext ctx) {
        Patches.FUN_0202EEC8.Invoke(ctx);
    }
    public static void FUN_0202F3DC(RecompContext ctx) {
        Patches.FUN_0202F3DC.Invoke(ctx);
    }
    public static void FUN_0202F410(RecompContext ctx) {
        Patches.FUN_0202F410.Invoke(ctx);
    }
    public static void FUN_0202F494(RecompContext ctx) {
        Patches.FUN_0202F494.Invoke(ctx);
    }
    public static void FUN_0202F540(RecompContext ctx) {
        Patches.FUN_0202F540.Invoke(ctx);
    }
    public static void FUN_0202F58C(RecompContext ctx) {
        Patches.FUN_0202F58C.Invoke(ctx);
    }
    public static void FUN_0202F5DC(RecompContext ctx) {
        Patches.FUN_0202F5DC.Invoke(ctx);
    }
    public static void FUN_0202F660(RecompContext ctx) {
        Patches.FUN_0202F660.Invoke(ctx);
    }
    public static void FUN_0202F6B4(RecompContext ctx) {
        Patches.FUN_0202F6B4.Invoke(ctx);
    }
    public static void FUN_0202F6E0(RecompContext ctx) {
        Patches.FUN_0202F6E0.Invoke(ctx);
    }
    public static void FUN_0202F704(RecompContext ctx) {
        Patches.FUN_0202F704.Invoke(ctx);
    }
    public static void FUN_0202F728(RecompContext ctx) {
        Patches.FUN_0202F728.Invoke(ctx);
    }
    /// <summary>
    /// Sorting by name puts near-identical names next to each other, as with FUN_0202F73C here and
    /// FUN_0202F740 just below. After editing either one, check that the method name and the
    /// Patches name inside it still match each other and not the neighbour.
    /// </summary>
    public static void FUN_0202F73C(RecompContext ctx) {
        Patches.FUN_0202F73C.Invoke(ctx);
    }
    public static void FUN_0202F740(RecompContext ctx) {
        Patches.FUN_0202F740.Invoke(ctx);
    }
    public static void FUN_0202F7F8(RecompContext ctx) {
        Patches.FUN_0202F7F8.Invoke(ctx);
    }
    public static void FUN_0202F820(RecompContext ctx) {
        Patches.FUN_0202F820.Invoke(ctx);
    }
    public static void FUN_0202F85C(RecompContext ctx) {
        Patches.FUN_0202F85C.Invoke(ctx);
    }
    public static void FUN_0202F86C(RecompContext ctx) {
        Patches.FUN_0202F86C.Invoke(ctx);
    }
    public static void FUN_0202F89C(RecompContext ctx) {
        Patches.FUN_0202F89C.Invoke(ctx);
    }
    public static void FUN_0202F8C0(RecompContext ctx) {
        Patches.FUN_0202F8C0.Invoke(ctx);
    }
    public static void FUN_0202F954(RecompContext ctx) {
        Patches.FUN_0202F954.Invoke(ctx);
    }
    public static void FUN_0202F978(RecompContext ctx) {
        Patches.FUN_0202F978.Invoke(ctx);
    }
    public static void FUN_0202F99C(RecompContext ctx) {
        Patches.FUN_0202F99C.Invoke(ctx);
    }
    public static void FUN_0202F9FC(RecompContext ctx) {
        Patches.FUN_0202F9FC.Invoke(ctx);
    }
    public static void FUN_0202FA5C(RecompContext ctx) {
        Patches.FUN_0202FA5C.Invoke(ctx);
    }
    public static void FUN_0202FA88(RecompContext ctx) {
        Patches.FUN_0202FA88.Invoke(ctx);
    }
    public static void FUN_0202FAB8(RecompContext ctx) {
        Patches.FUN_0202FAB8.Invoke(ctx);
    }
    public static void FUN_0202FAE4(RecompContext ctx) {
        Patches.FUN_0202FAE4.Invoke(ctx);
    }
    public static void FUN_0202FB38(RecompContext ctx) {
        Patches.FUN_0202FB38.Invoke(ctx);
    }
    /// <summary>
    /// The parameter type is the whole contract an entry offers. Any caller holding a RecompContext
    /// can call any entry here, and no entry checks which routine the context was prepared for, so
    /// preparing ctx correctly is left to the caller and the patch.
    /// </summary>
    public static void FUN_0202FC4C(RecompContext ctx) {
        Patches.FUN_0202FC4C.Invoke(ctx);
    }
    public static void FUN_0202FC64(RecompContext ctx) {
        Patches.FUN_0202FC64.Invoke(ctx);
    }
    public static void FUN_0202FCB4(RecompContext ctx) {
        Patches.FUN_0202FCB4.Invoke(ctx);
    }
    public static void FUN_0202FD1C(RecompContext ctx) {
        Patches.FUN_0202FD1C.Invoke(ctx);
    }
    public static void FUN_0202FD78(RecompContext ctx) {
        Patches.FUN_0202FD78.Invoke(ctx);
    }
    public static void FUN_0202FDD4(RecompContext ctx) {
        Patches.FUN_0202FDD4.Invoke(ctx);
    }
    public static void FUN_0202FDF4(RecompContext ctx) {
        Patches.FUN_0202FDF4.Invoke(ctx);
    }
    public static void FUN_0202FE58(RecompContext ctx) {
        Patches.FUN_0202FE58.Invoke(ctx);
    }
    public static void FUN_0202FE80(RecompContext ctx) {
        Patches.FUN_0202FE80.Invoke(ctx);
    }
    public static void FUN_0202FEA0(RecompContext ctx) {
        Patches.FUN_0202FEA0.Invoke(ctx);
    }
    public static void FUN_0202FFB0(RecompContext ctx) {
        Patches.FUN_0202FFB0.Invoke(ctx);
    }
    /// <summary>
    /// Removing only this entry breaks any caller that names Funcs.FUN_02030140, while
    /// Patches.FUN_02030140 stays in place. Removing only the Patches member breaks this line
    /// instead. Retiring a routine that is still called is therefore a change on both sides plus at
    /// every call site.
    /// </summary>
    public static void FUN_02030140(RecompContext ctx) {
        Patches.FUN_02030140.Invoke(ctx);
    }
    public static void FUN_02030170(RecompContext ctx) {
        Patches.FUN_02030170.Invoke(ctx);
    }
    public static void FUN_02030208(RecompContext ctx) {
        Patches.FUN_02030208.Invoke(ctx);
    }
    public static void FUN_02030258(RecompContext ctx) {
        Patches.FUN_02030258.Invoke(ctx);
    }
    public static void FUN_020302FC(RecompContext ctx) {
        Patches.FUN_020302FC.Invoke(ctx);
    }
    public static void FUN_02030504(RecompContext ctx) {
        Patches.FUN_02030504.Invoke(ctx);
    }
    public static void FUN_0203050C(RecompContext ctx) {
        Patches.FUN_0203050C.Invoke(ctx);
    }
    public static void FUN_020306C8(RecompContext ctx) {
        Patches.FUN_020306C8.Invoke(ctx);
    }
    public static void FUN_020307A0(RecompContext ctx) {
        Patches.FUN_020307A0.Invoke(ctx);
    }
    public static void FUN_020308D4(RecompContext ctx) {
        Patches.FUN_020308D4.Invoke(ctx);
    }
    public static void FUN_020308E4(RecompContext ctx) {
        Patches.FUN_020308E4.Invoke(ctx);
    }
    public static void FUN_02030980(RecompContext ctx) {
        Patches.FUN_02030980.Invoke(ctx);
    }
    public static void FUN_020309E0(RecompContext ctx) {
        Patches.FUN_020309E0.Invoke(ctx);
    }
    public static void FUN_02030A40(RecompContext ctx) {
        Patches.FUN_02030A40.Invoke(ctx);
    }
    public static void FUN_02030AB4(RecompContext ctx) {
        Patches.FUN_02030AB4.Invoke(ctx);
    }
    public static void FUN_02030AF4(RecompContext ctx) {
        Patches.FUN_02030AF4.Invoke(ctx);
    }
    public static void FUN_02030B30(RecompContext ctx) {
        Patches.FUN_02030B30.Invoke(ctx);
    }
    public static void FUN_02030B94(RecompContext ctx) {
        Patches.FUN_02030B94.Invoke(ctx);
    }
    public static void FUN_02030BD0(RecompContext ctx) {
        Patches.FUN_02030BD0.Invoke(ctx);
    }
    public static void FUN_02030BF4(RecompContext ctx) {
        Patches.FUN_02030BF4.Invoke(ctx);
    }
    public static void FUN_02030C10(RecompContext ctx) {
        Patches.FUN_02030C10.Invoke(ctx);
    }
    public static void FUN_02030C2C(RecompContext ctx) {
        Patches.FUN_02030C2C.Invoke(ctx);
    }
    public static void FUN_02030C80(RecompContext ctx) {
        Patches.FUN_02030C80.Invoke(ctx);
    }
    public static void FUN_02030CC4(RecompContext ctx) {
        Patches.FUN_02030CC4.Invoke(ctx);
    }
    /// <summary>
    /// FUN_02030CD8, FUN_02030CE0 and FUN_02030CE8 are three consecutive entries. Copying this one
    /// to make a new entry and renaming only the method would still compile, yet the copy would
    /// forward to Patches.FUN_02030CD8 and run this routine. A copied entry needs both of its names
    /// changed.
    /// </summary>
    public static void FUN_02030CD8(RecompContext ctx) {
        Patches.FUN_02030CD8.Invoke(ctx);
    }
    public static void FUN_02030CE0(RecompContext ctx) {
        Patches.FUN_02030CE0.Invoke(ctx);
    }
    public static void FUN_02030CE8(RecompContext ctx) {
        Patches.FUN_02030CE8.Invoke(ctx);
    }
    public static void FUN_02030D38(RecompContext ctx) {
        Patches.FUN_02030D38.Invoke(ctx);
    }
    public static void FUN_02030D74(RecompContext ctx) {
        Patches.FUN_02030D74.Invoke(ctx);
    }
    public static void FUN_02031064(RecompContext ctx) {
        Patches.FUN_02031064.Invoke(ctx);
    }
    public static void FUN_02031160(RecompContext ctx) {
        Patches.FUN_02031160.Invoke(ctx);
    }
    public static void FUN_02031250(RecompContext ctx) {
        Patches.FUN_02031250.Invoke(ctx);
    }
    public static void FUN_0203134C(RecompContext ctx) {
        Patches.FUN_0203134C.Invoke(ctx);
    }
    public static void FUN_020313C8(RecompContext ctx) {
        Patches.FUN_020313C8.Invoke(ctx);
    }
    public static void FUN_020313FC(RecompContext ctx) {
        Patches.FUN_020313FC.Invoke(ctx);
    }
    public static void FUN_02031430(RecompContext ctx) {
        Patches.FUN_02031430.Invoke(ctx);
    }
    public static void FUN_020314F4(RecompContext ctx) {
        Patches.FUN_020314F4.Invoke(ctx);
    }
    public static void FUN_0203153C(RecompContext ctx) {
        Patches.FUN_0203153C.Invoke(ctx);
    }
    public static void FUN_020315C8(RecompContext ctx) {
        Patches.FUN_020315C8.Invoke(ctx);
    }
    public static void FUN_020315DC(RecompContext ctx) {
        Patches.FUN_020315DC.Invoke(ctx);
    }
    public static void FUN_020315F0(RecompContext ctx) {
        Patches.FUN_020315F0.Invoke(ctx);
    }
    public static void FUN_020317B8(RecompContext ctx) {
        Patches.FUN_020317B8.Invoke(ctx);
    }
    public static void FUN_020317F4(RecompContext ctx) {
        Patches.FUN_020317F4.Invoke(ctx);
    }
    public static void FUN_0203181C(RecompContext ctx) {
        Patches.FUN_0203181C.Invoke(ctx);
    }
    public static void FUN_0203184C(RecompContext ctx) {
        Patches.FUN_0203184C.Invoke(ctx);
    }
    public static void FUN_02031B10(RecompContext ctx) {
        Patches.FUN_02031B10.Invoke(ctx);
    }
    public static void FUN_02031B20(RecompContext ctx) {
        Patches.FUN_02031B20.Invoke(ctx);
    }
    public static void FUN_02031B80(RecompContext ctx) {
        Patches.FUN_02031B80.Invoke(ctx);
    }
    public static void FUN_02031C78(RecompContext ctx) {
        Patches.FUN_02031C78.Invoke(ctx);
    }
    public static void FUN_02031CE0(RecompContext ctx) {
        Patches.FUN_02031CE0.Invoke(ctx);
    }
    public static void FUN_02031D08(RecompContext ctx) {
        Patches.FUN_02031D08.Invoke(ctx);
    }
    public static void FUN_02031D20(RecompContext ctx) {
        Patches.FUN_02031D20.Invoke(ctx);
    }
    public static void FUN_02031D7C(RecompContext ctx) {
        Patches.FUN_02031D7C.Invoke(ctx);
    }
    public static void FUN_02031E1C(RecompContext ctx) {
        Patches.FUN_02031E1C.Invoke(ctx);
    }
    public static void FUN_02032034(RecompContext ctx) {
        Patches.FUN_02032034.Invoke(ctx);
    }
    public static void FUN_020320F4(RecompContext ctx) {
        Patches.FUN_020320F4.Invoke(ctx);
    }
    public static void FUN_020321E0(RecompContext ctx) {
        Patches.FUN_020321E0.Invoke(ctx);
    }
    public static void FUN_02032218(RecompContext ctx) {
        Patches.FUN_02032218.Invoke(ctx);
    }
    public static void FUN_02032250(RecompContext ctx) {
        Patches.FUN_02032250.Invoke(ctx);
    }
    public static void FUN_020322F4(RecompContext ctx) {
        Patches.FUN_020322F4.Invoke(ctx);
    }
    public static void FUN_02032344(RecompContext ctx) {
        Patches.FUN_02032344.Invoke(ctx);
    }
    public static void FUN_020326DC(RecompContext ctx) {
        Patches.FUN_020326DC.Invoke(ctx);
    }
    public static void FUN_02032710(RecompContext ctx) {
        Patches.FUN_02032710.Invoke(ctx);
    }
    public static void FUN_02032750(RecompContext ctx) {
        Patches.FUN_02032750.Invoke(ctx);
    }
    public static void FUN_02032774(RecompContext ctx) {
        Patches.FUN_02032774.Invoke(ctx);
    }
    public static void FUN_020328EC(RecompContext ctx) {
        Patches.FUN_020328EC.Invoke(ctx);
    }
    public static void FUN_02032910(RecompContext ctx) {
        Patches.FUN_02032910.Invoke(ctx);
    }
    public static void FUN_02032954(RecompContext ctx) {
        Patches.FUN_02032954.Invoke(ctx);
    }
    public static void FUN_02032AA8(RecompContext ctx) {
        Patches.FUN_02032AA8.Invoke(ctx);
    }
    public static void FUN_02032ADC(RecompContext ctx) {
        Patches.FUN_02032ADC.Invoke(ctx);
    }
    public static void FUN_02032B14(RecompContext ctx) {
        Patches.FUN_02032B14.Invoke(ctx);
    }
    public static void FUN_02032B68(RecompContext ctx) {
        Patches.FUN_02032B68.Invoke(ctx);
    }
    /// <summary>
    /// Calling this entry before or after FUN_02032C70, or not at all, makes no difference to
    /// either wrapper, because neither touches anything but its own Invoke. Any dependence between
    /// the two routines lives in ctx and in what the patches do.
    /// </summary>
    public static void FUN_02032C64(RecompContext ctx) {
        Patches.FUN_02032C64.Invoke(ctx);
    }
    public static void FUN_02032C70(RecompContext ctx) {
        Patches.FUN_02032C70.Invoke(ctx);
    }
    public static void FUN_02032C94(RecompContext ctx) {
        Patches.FUN_02032C94.Invoke(ctx);
    }
    public static void FUN_02032CE4(RecompContext ctx) {
        Patches.FUN_02032CE4.Invoke(ctx);
    }
    public static void FUN_02032D04(RecompContext ctx) {
        Patches.FUN_02032D04.Invoke(ctx);
    }
    public static void FUN_02032D24(RecompContext ctx) {
        Patches.FUN_02032D24.Invoke(ctx);
    }
    public static void FUN_02032D5C(RecompContext ctx) {
        Patches.FUN_02032D5C.Invoke(ctx);
    }
    public static void FUN_02032D6C(RecompContext ctx) {
        Patches.FUN_02032D6C.Invoke(ctx);
    }
    public static void FUN_02032DFC(RecompContext ctx) {
        Patches.FUN_02032DFC.Invoke(ctx);
    }
    public static void FUN_02032E18(RecompContext ctx) {
        Patches.FUN_02032E18.Invoke(ctx);
    }
    public static void FUN_02032F88(RecompContext ctx) {
        Patches.FUN_02032F88.Invoke(ctx);
    }
    public static void FUN_02032FBC(RecompContext ctx) {
        Patches.FUN_02032FBC.Invoke(ctx);
    }
    public static void FUN_02033028(RecompContext ctx) {
        Patches.FUN_02033028.Invoke(ctx);
    }
    public static void FUN_020330B4(RecompContext ctx) {
        Patches.FUN_020330B4.Invoke(ctx);
    }
    public static void FUN_02033104(RecompContext ctx) {
        Patches.FUN_02033104.Invoke(ctx);
    }
    public static void FUN_0203311C(RecompContext ctx) {
        Patches.FUN_0203311C.Invoke(ctx);
    }
    public static void FUN_02033150(RecompContext ctx) {
        Patches.FUN_02033150.Invoke(ctx);
    }
    public static void FUN_02033180(RecompContext ctx) {
        Patches.FUN_02033180.Invoke(ctx);
    }
    public static void FUN_020331DC(RecompContext ctx) {
        Patches.FUN_020331DC.Invoke(ctx);
    }
    public static void FUN_020331FC(RecompContext ctx) {
        Patches.FUN_020331FC.Invoke(ctx);
    }
    public static void FUN_0203321C(RecompContext ctx) {
        Patches.FUN_0203321C.Invoke(ctx);
    }
    public static void FUN_0203323C(RecompContext ctx) {
        Patches.FUN_0203323C.Invoke(ctx);
    }
    public static void FUN_020332BC(RecompContext ctx) {
        Patches.FUN_020332BC.Invoke(ctx);
    }
    public static void FUN_02033390(RecompContext ctx) {
        Patches.FUN_02033390.Invoke(ctx);
    }
    public static void FUN_02033394(RecompContext ctx) {
        Patches.FUN_02033394.Invoke(ctx);
    }
    public static void FUN_02033404(RecompContext ctx) {
        Patches.FUN_02033404.Invoke(ctx);
    }
    public static void FUN_02033450(RecompContext ctx) {
        Patches.FUN_02033450.Invoke(ctx);
    }
    public static void FUN_020334B8(RecompContext ctx) {
        Patches.FUN_020334B8.Invoke(ctx);
    }
    /// <summary>
    /// The call goes through a member named Invoke on Patches.FUN_0203356C, so whatever that member
    /// is, it must expose an Invoke that accepts a RecompContext. Its type can change on the
    /// Patches side without touching this line, as long as that still holds.
    /// </summary>
    public static void FUN_0203356C(RecompContext ctx) {
        Patches.FUN_0203356C.Invoke(ctx);
    }
    public static void FUN_0203358C(RecompContext ctx) {
        Patches.FUN_0203358C.Invoke(ctx);
    }
    public static void FUN_02033640(RecompContext ctx) {
        Patches.FUN_02033640.Invoke(ctx);
    }
    public static void FUN_0203373C(RecompContext ctx) {
        Patches.FUN_0203373C.Invoke(ctx);
    }
    public static void FUN_020337BC(RecompContext ctx) {
        Patches.FUN_020337BC.Invoke(ctx);
    }
    public static void FUN_020337C0(RecompContext ctx) {
        Patches.FUN_020337C0.Invoke(ctx);
    }
    public static void FUN_02033804(RecompContext ctx) {
        Patches.FUN_02033804.Invoke(ctx);
    }
    public static void FUN_02033884(RecompContext ctx) {
        Patches.FUN_02033884.Invoke(ctx);
    }
    public static void FUN_020339D8(RecompContext ctx) {
        Patches.FUN_020339D8.Invoke(ctx);
    }
    public static void FUN_020339F4(RecompContext ctx) {
        Patches.FUN_020339F4.Invoke(ctx);
    }
    public static void FUN_02033A48(RecompContext ctx) {
        Patches.FUN_02033A48.Invoke(ctx);
    }
    public static void FUN_02033A68(RecompContext ctx) {
        Patches.FUN_02033A68.Invoke(ctx);
    }
    public static void FUN_02033A90(RecompContext ctx) {
        Patches.FUN_02033A90.Invoke(ctx);
    }
    public static void FUN_02033AB8(RecompContext ctx) {
        Patches.FUN_02033AB8.Invoke(ctx);
    }
    public static void FUN_02033AD8(RecompContext ctx) {
        Patches.FUN_02033AD8.Invoke(ctx);
    }
    public static void FUN_02033AEC(RecompContext ctx) {
        Patches.FUN_02033AEC.Invoke(ctx);
    }
    public static void FUN_02033B34(RecompContext ctx) {
        Patches.FUN_02033B34.Invoke(ctx);
    }
    /// <summary>
    /// FUN_02033B74 is the last name here, and the part in the other file starts at FUN_02033C38. A
    /// new routine whose name sorts between those two keeps both parts in name order if it is added
    /// after this entry, before the closing brace.
    /// </summary>
    public static void FUN_02033B74(RecompContext ctx) {
        Patches.FUN_02033B74.Invoke(ctx);
    }
}
