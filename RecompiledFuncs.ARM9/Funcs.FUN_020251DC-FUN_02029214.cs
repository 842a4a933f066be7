/*
 * Gives each routine in this set a fixed static entry point that takes a RecompContext and hands
 * that same context object straight to the Funcs.Patches member of the same name, by calling its
 * Invoke. No wrapper reads, changes or checks the context. None adds a step before or after the
 * call or returns a value, so every effect of a call, any result included, is whatever the Patches
 * member does through the context. The wrappers keep no state of their own, and the context is the
 * only thing shared between caller and callee. Nothing here fixes an order in which the entries
 * must be called.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;

public static unsafe partial class Funcs {
    /// <summary>
    /// Every method below follows this pattern. The ctx reference given here is the very one Invoke
    /// receives, so any writes the target makes to it are visible to the caller as soon as this
    /// returns. There is no null check and no exception handling, so a null ctx is passed on as is,
    /// and anything thrown by Invoke reaches the caller unchanged.
    /// </summary>
    public static void FUN_020251DC(RecompContext ctx) {
        Funcs.Patches.FUN_020251DC.Invoke(ctx);
    }

    /// <summary>
    /// Each wrapper names its Patches member directly, so the name here and the member in Patches
    /// must match exactly, and that member must have an Invoke that accepts a RecompContext.
    /// Renaming either side alone stops the file from compiling.
    /// </summary>
    public static void FUN_02025218(RecompContext ctx) {
        Funcs.Patches.FUN_02025218.Invoke(ctx);
    }

    public static void FUN_02025390(RecompContext ctx) {
        Funcs.Patches.FUN_02025390.Invoke(ctx);
    }

    public static void FUN_020253C0(RecompContext ctx) {
        Funcs.Patches.FUN_020253C0.Invoke(ctx);
    }

    public static void FUN_02025414(RecompContext ctx) {
        Funcs.Patches.FUN_02025414.Invoke(ctx);
    }

    public static void FUN_020254AC(RecompContext ctx) {
        Funcs.Patches.FUN_020254AC.Invoke(ctx);
    }

    public static void FUN_020254EC(RecompContext ctx) {
        Funcs.Patches.FUN_020254EC.Invoke(ctx);
    }

    public static void FUN_020254F0(RecompContext ctx) {
        Funcs.Patches.FUN_020254F0.Invoke(ctx);
    }

    public static void FUN_020254FC(RecompContext ctx) {
        Funcs.Patches.FUN_020254FC.Invoke(ctx);
    }

    public static void FUN_020255F8(RecompContext ctx) {
        Funcs.Patches.FUN_020255F8.Invoke(ctx);
    }

    public static void FUN_02025668(RecompContext ctx) {
        Funcs.Patches.FUN_02025668.Invoke(ctx);
    }

    public static void FUN_020256BC(RecompContext ctx) {
        Funcs.Patches.FUN_020256BC.Invoke(ctx);
    }

    public static void FUN_02025714(RecompContext ctx) {
        Funcs.Patches.FUN_02025714.Invoke(ctx);
    }

    public static void FUN_02025728(RecompContext ctx) {
        Funcs.Patches.FUN_02025728.Invoke(ctx);
    }

    public static void FUN_02025748(RecompContext ctx) {
        Funcs.Patches.FUN_02025748.Invoke(ctx);
    }

    public static void FUN_02025754(RecompContext ctx) {
        Funcs.Patches.FUN_02025754.Invoke(ctx);
    }

    public static void FUN_02025760(RecompContext ctx) {
        Funcs.Patches.FUN_02025760.Invoke(ctx);
    }

    public static void FUN_02025774(RecompContext ctx) {
        Funcs.Patches.FUN_02025774.Invoke(ctx);
    }

    public static void FUN_02025778(RecompContext ctx) {
        Funcs.Patches.FUN_02025778.Invoke(ctx);
    }

    public static void FUN_02025784(RecompContext ctx) {
        Funcs.Patches.FUN_02025784.Invoke(ctx);
    }

    public static void FUN_02025790(RecompContext ctx) {
        Funcs.Patches.FUN_02025790.Invoke(ctx);
    }

    public static void FUN_02025794(RecompContext ctx) {
        Funcs.Patches.FUN_02025794.Invoke(ctx);
    }

    public static void FUN_020257BC(RecompContext ctx) {
        Funcs.Patches.FUN_020257BC.Invoke(ctx);
    }

    public static void FUN_020257D0(RecompContext ctx) {
        Funcs.Patches.FUN_020257D0.Invoke(ctx);
    }

    public static void FUN_020257EC(RecompContext ctx) {
        Funcs.Patches.FUN_020257EC.Invoke(ctx);
    }

    public static void FUN_0202583C(RecompContext ctx) {
        Funcs.Patches.FUN_0202583C.Invoke(ctx);
    }

    public static void FUN_0202588C(RecompContext ctx) {
        Funcs.Patches.FUN_0202588C.Invoke(ctx);
    }

    public static void FUN_020258D4(RecompContext ctx) {
        Funcs.Patches.FUN_020258D4.Invoke(ctx);
    }

    public static void FUN_02025944(RecompContext ctx) {
        Funcs.Patches.FUN_02025944.Invoke(ctx);
    }

    public static void FUN_02025A28(RecompContext ctx) {
        Funcs.Patches.FUN_02025A28.Invoke(ctx);
    }

    public static void FUN_02025A54(RecompContext ctx) {
        Funcs.Patches.FUN_02025A54.Invoke(ctx);
    }

    public static void FUN_02025A58(RecompContext ctx) {
        Funcs.Patches.FUN_02025A58.Invoke(ctx);
    }

    /// <summary>
    /// The static_0_ prefix is part of the name on both sides of the call, and this entry forwards
    /// exactly like the FUN_ ones. A caller reaching for the plain FUN_ form of this suffix would
    /// not find it here.
    /// </summary>
    public static void static_0_02025A5C(RecompContext ctx) {
        Funcs.Patches.static_0_02025A5C.Invoke(ctx);
    }

    public static void FUN_02025A68(RecompContext ctx) {
        Funcs.Patches.FUN_02025A68.Invoke(ctx);
    }

    public static void FUN_02025A78(RecompContext ctx) {
        Funcs.Patches.FUN_02025A78.Invoke(ctx);
    }

    public static void FUN_02025AE4(RecompContext ctx) {
        Funcs.Patches.FUN_02025AE4.Invoke(ctx);
    }

    public static void FUN_02025B10(RecompContext ctx) {
        Funcs.Patches.FUN_02025B10.Invoke(ctx);
    }

    public static void FUN_02025B24(RecompContext ctx) {
        Funcs.Patches.FUN_02025B24.Invoke(ctx);
    }

    public static void FUN_02025B28(RecompContext ctx) {
        Funcs.Patches.FUN_02025B28.Invoke(ctx);
    }

    /// <summary>
    /// This is the second entry with the static_0_ prefix, and its Patches member must carry the
    /// same prefix to match.
    /// </summary>
    public static void static_0_02025B34(RecompContext ctx) {
        Funcs.Patches.static_0_02025B34.Invoke(ctx);
    }

    public static void FUN_02025B44(RecompContext ctx) {
        Funcs.Patches.FUN_02025B44.Invoke(ctx);
    }

    public static void FUN_02025B68(RecompContext ctx) {
        Funcs.Patches.FUN_02025B68.Invoke(ctx);
    }

    public static void FUN_02025F58(RecompContext ctx) {
        Funcs.Patches.FUN_02025F58.Invoke(ctx);
    }

    public static void FUN_02025F8C(RecompContext ctx) {
        Funcs.Patches.FUN_02025F8C.Invoke(ctx);
    }

    public static void FUN_02026124(RecompContext ctx) {
        Funcs.Patches.FUN_02026124.Invoke(ctx);
    }

    public static void FUN_02026130(RecompContext ctx) {
        Funcs.Patches.FUN_02026130.Invoke(ctx);
    }

    public static void FUN_0202613C(RecompContext ctx) {
        Funcs.Patches.FUN_0202613C.Invoke(ctx);
    }

    public static void FUN_02026178(RecompContext ctx) {
        Funcs.Patches.FUN_02026178.Invoke(ctx);
    }

    public static void FUN_020261A8(RecompContext ctx) {
        Funcs.Patches.FUN_020261A8.Invoke(ctx);
    }

    public static void FUN_020261C4(RecompContext ctx) {
        Funcs.Patches.FUN_020261C4.Invoke(ctx);
    }

    public static void FUN_02026200(RecompContext ctx) {
        Funcs.Patches.FUN_02026200.Invoke(ctx);
    }

    public static void FUN_0202620C(RecompContext ctx) {
        Funcs.Patches.FUN_0202620C.Invoke(ctx);
    }

    public static void FUN_02026500(RecompContext ctx) {
        Funcs.Patches.FUN_02026500.Invoke(ctx);
    }

    public static void FUN_020265C0(RecompContext ctx) {
        Funcs.Patches.FUN_020265C0.Invoke(ctx);
    }

    public static void FUN_02026708(RecompContext ctx) {
        Funcs.Patches.FUN_02026708.Invoke(ctx);
    }

    public static void FUN_0202671C(RecompContext ctx) {
        Funcs.Patches.FUN_0202671C.Invoke(ctx);
    }

    public static void FUN_02026730(RecompContext ctx) {
        Funcs.Patches.FUN_02026730.Invoke(ctx);
    }

    public static void FUN_0202674C(RecompContext ctx) {
        Funcs.Patches.FUN_0202674C.Invoke(ctx);
    }

    public static void FUN_02026768(RecompContext ctx) {
        Funcs.Patches.FUN_02026768.Invoke(ctx);
    }

    public static void FUN_02026788(RecompContext ctx) {
        Funcs.Patches.FUN_02026788.Invoke(ctx);
    }

    public static void FUN_020267A8(RecompContext ctx) {
        Funcs.Patches.FUN_020267A8.Invoke(ctx);
    }

    public static void FUN_020267C4(RecompContext ctx) {
        Funcs.Patches.FUN_020267C4.Invoke(ctx);
    }

    public static void FUN_020267E0(RecompContext ctx) {
        Funcs.Patches.FUN_020267E0.Invoke(ctx);
    }

    public static void FUN_020267F0(RecompContext ctx) {
        Funcs.Patches.FUN_020267F0.Invoke(ctx);
    }

    public static void FUN_0202681C(RecompContext ctx) {
        Funcs.Patches.FUN_0202681C.Invoke(ctx);
    }

    public static void FUN_02026844(RecompContext ctx) {
        Funcs.Patches.FUN_02026844.Invoke(ctx);
    }

    public static void FUN_020268C4(RecompContext ctx) {
        Funcs.Patches.FUN_020268C4.Invoke(ctx);
    }

    public static void FUN_02026960(RecompContext ctx) {
        Funcs.Patches.FUN_02026960.Invoke(ctx);
    }

    public static void FUN_02026998(RecompContext ctx) {
        Funcs.Patches.FUN_02026998.Invoke(ctx);
    }

    public static void FUN_02026AA8(RecompContext ctx) {
        Funcs.Patches.FUN_02026AA8.Invoke(ctx);
    }

    public static void FUN_02026C94(RecompContext ctx) {
        Funcs.Patches.FUN_02026C94.Invoke(ctx);
    }

    public static void FUN_02026CB4(RecompContext ctx) {
        Funcs.Patches.FUN_02026CB4.Invoke(ctx);
    }

    public static void FUN_02026CE8(RecompContext ctx) {
        Funcs.Patches.FUN_02026CE8.Invoke(ctx);
    }

    public static void FUN_02026DF0(RecompContext ctx) {
        Funcs.Patches.FUN_02026DF0.Invoke(ctx);
    }

    public static void FUN_02026E04(RecompContext ctx) {
        Funcs.Patches.FUN_02026E04.Invoke(ctx);
    }

    public static void FUN_02026E10(RecompContext ctx) {
        Funcs.Patches.FUN_02026E10.Invoke(ctx);
    }

    public static void FUN_02026E50(RecompContext ctx) {
        Funcs.Patches.FUN_02026E50.Invoke(ctx);
    }

    public static void FUN_02026E54(RecompContext ctx) {
        Funcs.Patches.FUN_02026E54.Invoke(ctx);
    }

    public static void FUN_02026F04(RecompContext ctx) {
        Funcs.Patches.FUN_02026F04.Invoke(ctx);
    }

    public static void FUN_02026F2C(RecompContext ctx) {
        Funcs.Patches.FUN_02026F2C.Invoke(ctx);
    }

    public static void FUN_02026F38(RecompContext ctx) {
        Funcs.Patches.FUN_02026F38.Invoke(ctx);
    }

    public static void FUN_02026F4C(RecompContext ctx) {
        Funcs.Patches.FUN_02026F4C.Invoke(ctx);
    }

    public static void FUN_02026F60(RecompContext ctx) {
        Funcs.Patches.FUN_02026F60.Invoke(ctx);
    }

    public static void FUN_02026F84(RecompContext ctx) {
        Funcs.Patches.FUN_02026F84.Invoke(ctx);
    }

    public static void FUN_02026FA8(RecompContext ctx) {
        Funcs.Patches.FUN_02026FA8.Invoke(ctx);
    }

    public static void FUN_02026FC8(RecompContext ctx) {
        Funcs.Patches.FUN_02026FC8.Invoke(ctx);
    }

    public static void FUN_02026FDC(RecompContext ctx) {
        Funcs.Patches.FUN_02026FDC.Invoke(ctx);
    }

    public static void FUN_02026FFC(RecompContext ctx) {
        Funcs.Patches.FUN_02026FFC.Invoke(ctx);
    }

    public static void FUN_02027008(RecompContext ctx) {
        Funcs.Patches.FUN_02027008.Invoke(ctx);
    }

    public static void FUN_02027028(RecompContext ctx) {
        Funcs.Patches.FUN_02027028.Invoke(ctx);
    }

    public static void FUN_02027040(RecompContext ctx) {
        Funcs.Patches.FUN_02027040.Invoke(ctx);
    }

    public static void FUN_02027068(RecompContext ctx) {
        Funcs.Patches.FUN_02027068.Invoke(ctx);
    }

    public static void FUN_020270C8(RecompContext ctx) {
        Funcs.Patches.FUN_020270C8.Invoke(ctx);
    }

    public static void FUN_02027118(RecompContext ctx) {
        Funcs.Patches.FUN_02027118.Invoke(ctx);
    }

    /// <summary>
    /// From here through FUN_02003744 the hex suffixes are lower than those of the surrounding
    /// entries, so the methods are not sorted by suffix. Callers bind to the name, and the position
    /// of a method in the class has no effect, so new entries can go anywhere.
    /// </summary>
    public static void FUN_02002E54(RecompContext ctx) {
        Funcs.Patches.FUN_02002E54.Invoke(ctx);
    }

    public static void FUN_02002E60(RecompContext ctx) {
        Funcs.Patches.FUN_02002E60.Invoke(ctx);
    }

    public static void FUN_02002E78(RecompContext ctx) {
        Funcs.Patches.FUN_02002E78.Invoke(ctx);
    }

    public static void FUN_02002E80(RecompContext ctx) {
        Funcs.Patches.FUN_02002E80.Invoke(ctx);
    }

    public static void FUN_02002E98(RecompContext ctx) {
        Funcs.Patches.FUN_02002E98.Invoke(ctx);
    }

    public static void FUN_02002EA8(RecompContext ctx) {
        Funcs.Patches.FUN_02002EA8.Invoke(ctx);
    }

    public static void FUN_02002EB8(RecompContext ctx) {
        Funcs.Patches.FUN_02002EB8.Invoke(ctx);
    }

    public static void FUN_02002ECC(RecompContext ctx) {
        Funcs.Patches.FUN_02002ECC.Invoke(ctx);
    }

    public static void FUN_02002EE0(RecompContext ctx) {
        Funcs.Patches.FUN_02002EE0.Invoke(ctx);
    }

    public static void FUN_02002EF4(RecompContext ctx) {
        Funcs.Patches.FUN_02002EF4.Invoke(ctx);
    }

    public static void FUN_02002F04(RecompContext ctx) {
        Funcs.Patches.FUN_02002F04.Invoke(ctx);
    }

    public static void FUN_02002F08(RecompContext ctx) {
        Funcs.Patches.FUN_02002F08.Invoke(ctx);
    }

    public static void FUN_02002F60(RecompContext ctx) {
        Funcs.Patches.FUN_02002F60.Invoke(ctx);
    }

    public static void FUN_02002F90(RecompContext ctx) {
        Funcs.Patches.FUN_02002F90.Invoke(ctx);
    }

    public static void FUN_02002FA4(RecompContext ctx) {
        Funcs.Patches.FUN_02002FA4.Invoke(ctx);
    }

    public static void FUN_02002FC0(RecompContext ctx) {
        Funcs.Patches.FUN_02002FC0.Invoke(ctx);
    }

    public static void FUN_02002FC8(RecompContext ctx) {
        Funcs.Patches.FUN_02002FC8.Invoke(ctx);
    }

    public static void FUN_02002FD8(RecompContext ctx) {
        Funcs.Patches.FUN_02002FD8.Invoke(ctx);
    }

    public static void FUN_02003034(RecompContext ctx) {
        Funcs.Patches.FUN_02003034.Invoke(ctx);
    }

    public static void FUN_02003058(RecompContext ctx) {
        Funcs.Patches.FUN_02003058.Invoke(ctx);
    }

    public static void FUN_02003098(RecompContext ctx) {
        Funcs.Patches.FUN_02003098.Invoke(ctx);
    }

    public static void FUN_020030B4(RecompContext ctx) {
        Funcs.Patches.FUN_020030B4.Invoke(ctx);
    }

    public static void FUN_020030EC(RecompContext ctx) {
        Funcs.Patches.FUN_020030EC.Invoke(ctx);
    }

    public static void FUN_02003118(RecompContext ctx) {
        Funcs.Patches.FUN_02003118.Invoke(ctx);
    }

    public static void FUN_02003188(RecompContext ctx) {
        Funcs.Patches.FUN_02003188.Invoke(ctx);
    }

    public static void FUN_02003260(RecompContext ctx) {
        Funcs.Patches.FUN_02003260.Invoke(ctx);
    }

    public static void FUN_02003328(RecompContext ctx) {
        Funcs.Patches.FUN_02003328.Invoke(ctx);
    }

    public static void FUN_02003340(RecompContext ctx) {
        Funcs.Patches.FUN_02003340.Invoke(ctx);
    }

    public static void FUN_0200337C(RecompContext ctx) {
        Funcs.Patches.FUN_0200337C.Invoke(ctx);
    }

    public static void FUN_020033A4(RecompContext ctx) {
        Funcs.Patches.FUN_020033A4.Invoke(ctx);
    }

    public static void FUN_020033E8(RecompContext ctx) {
        Funcs.Patches.FUN_020033E8.Invoke(ctx);
    }

    public static void FUN_02003440(RecompContext ctx) {
        Funcs.Patches.FUN_02003440.Invoke(ctx);
    }

    public static void FUN_02003450(RecompContext ctx) {
        Funcs.Patches.FUN_02003450.Invoke(ctx);
    }

    public static void FUN_02003460(RecompContext ctx) {
        Funcs.Patches.FUN_02003460.Invoke(ctx);
    }

    public static void FUN_02003494(RecompContext ctx) {
        Funcs.Patches.FUN_02003494.Invoke(ctx);
    }

    public static void FUN_020034DC(RecompContext ctx) {
        Funcs.Patches.FUN_020034DC.Invoke(ctx);
    }

    public static void FUN_020034F8(RecompContext ctx) {
        Funcs.Patches.FUN_020034F8.Invoke(ctx);
    }

    public static void FUN_02003510(RecompContext ctx) {
        Funcs.Patches.FUN_02003510.Invoke(ctx);
    }

    public static void FUN_02003524(RecompContext ctx) {
        Funcs.Patches.FUN_02003524.Invoke(ctx);
    }

    public static void FUN_0200358C(RecompContext ctx) {
        Funcs.Patches.FUN_0200358C.Invoke(ctx);
    }

    public static void FUN_020035FC(RecompContext ctx) {
        Funcs.Patches.FUN_020035FC.Invoke(ctx);
    }

    public static void FUN_02003614(RecompContext ctx) {
        Funcs.Patches.FUN_02003614.Invoke(ctx);
    }

    public static void FUN_02003630(RecompContext ctx) {
        Funcs.Patches.FUN_02003630.Invoke(ctx);
    }

    public static void FUN_0200363C(RecompContext ctx) {
        Funcs.Patches.FUN_0200363C.Invoke(ctx);
    }

    public static void FUN_02003660(RecompContext ctx) {
        Funcs.Patches.FUN_02003660.Invoke(ctx);
    }

    public static void FUN_02003684(RecompContext ctx) {
        Funcs.Patches.FUN_02003684.Invoke(ctx);
    }

    public static void FUN_0200368C(RecompContext ctx) {
        Funcs.Patches.FUN_0200368C.Invoke(ctx);
    }

    public static void FUN_020036F8(RecompContext ctx) {
        Funcs.Patches.FUN_020036F8.Invoke(ctx);
    }

    public static void FUN_0200373C(RecompContext ctx) {
        Funcs.Patches.FUN_0200373C.Invoke(ctx);
    }

    public static void FUN_02003744(RecompContext ctx) {
        Funcs.Patches.FUN_02003744.Invoke(ctx);
    }

    /// <summary>
    /// Suffixes rise again from this entry onward and continue past the lower-numbered run above.
    /// </summary>
    public static void FUN_0202716C(RecompContext ctx) {
        Funcs.Patches.FUN_0202716C.Invoke(ctx);
    }

    public static void FUN_02027174(RecompContext ctx) {
        Funcs.Patches.FUN_02027174.Invoke(ctx);
    }

    public static void FUN_020271A4(RecompContext ctx) {
        Funcs.Patches.FUN_020271A4.Invoke(ctx);
    }

    public static void FUN_02027280(RecompContext ctx) {
        Funcs.Patches.FUN_02027280.Invoke(ctx);
    }

    public static void FUN_020272A4(RecompContext ctx) {
        Funcs.Patches.FUN_020272A4.Invoke(ctx);
    }

    public static void FUN_020272F8(RecompContext ctx) {
        Funcs.Patches.FUN_020272F8.Invoke(ctx);
    }

    public static void FUN_02027388(RecompContext ctx) {
        Funcs.Patches.FUN_02027388.Invoke(ctx);
    }

    public static void FUN_02027394(RecompContext ctx) {
        Funcs.Patches.FUN_02027394.Invoke(ctx);
    }

    public static void FUN_02027B28(RecompContext ctx) {
        Funcs.Patches.FUN_02027B28.Invoke(ctx);
    }

    public static void FUN_02027BA4(RecompContext ctx) {
        Funcs.Patches.FUN_02027BA4.Invoke(ctx);
    }

    public static void FUN_02027C08(RecompContext ctx) {
        Funcs.Patches.FUN_02027C08.Invoke(ctx);
    }

    public static void FUN_02027C0C(RecompContext ctx) {
        Funcs.Patches.FUN_02027C0C.Invoke(ctx);
    }

    public static void FUN_02027C68(RecompContext ctx) {
        Funcs.Patches.FUN_02027C68.Invoke(ctx);
    }

    public static void FUN_02028064(RecompContext ctx) {
        Funcs.Patches.FUN_02028064.Invoke(ctx);
    }

    public static void FUN_020280A0(RecompContext ctx) {
        Funcs.Patches.FUN_020280A0.Invoke(ctx);
    }

    public static void FUN_020280F0(RecompContext ctx) {
        Funcs.Patches.FUN_020280F0.Invoke(ctx);
    }

    public static void FUN_0202814C(RecompContext ctx) {
        Funcs.Patches.FUN_0202814C.Invoke(ctx);
    }

    public static void FUN_020281F0(RecompContext ctx) {
        Funcs.Patches.FUN_020281F0.Invoke(ctx);
    }

    public static void FUN_02028204(RecompContext ctx) {
        Funcs.Patches.FUN_02028204.Invoke(ctx);
    }

    public static void FUN_02028218(RecompContext ctx) {
        Funcs.Patches.FUN_02028218.Invoke(ctx);
    }

    public static void FUN_0202829C(RecompContext ctx) {
        Funcs.Patches.FUN_0202829C.Invoke(ctx);
    }

    public static void FUN_02028428(RecompContext ctx) {
        Funcs.Patches.FUN_02028428.Invoke(ctx);
    }

    public static void FUN_0202842C(RecompContext ctx) {
        Funcs.Patches.FUN_0202842C.Invoke(ctx);
    }

    public static void FUN_02028430(RecompContext ctx) {
        Funcs.Patches.FUN_02028430.Invoke(ctx);
    }

    public static void FUN_02028434(RecompContext ctx) {
        Funcs.Patches.FUN_02028434.Invoke(ctx);
    }

    public static void FUN_02028458(RecompContext ctx) {
        Funcs.Patches.FUN_02028458.Invoke(ctx);
    }

    public static void FUN_02028470(RecompContext ctx) {
        Funcs.Patches.FUN_02028470.Invoke(ctx);
    }

    public static void FUN_020284C8(RecompContext ctx) {
        Funcs.Patches.FUN_020284C8.Invoke(ctx);
    }

    public static void FUN_020284CC(RecompContext ctx) {
        Funcs.Patches.FUN_020284CC.Invoke(ctx);
    }

    public static void FUN_02028760(RecompContext ctx) {
        Funcs.Patches.FUN_02028760.Invoke(ctx);
    }

    public static void FUN_02028790(RecompContext ctx) {
        Funcs.Patches.FUN_02028790.Invoke(ctx);
    }

    public static void FUN_02028794(RecompContext ctx) {
        Funcs.Patches.FUN_02028794.Invoke(ctx);
    }

    public static void FUN_020287D4(RecompContext ctx) {
        Funcs.Patches.FUN_020287D4.Invoke(ctx);
    }

    public static void FUN_02028800(RecompContext ctx) {
        Funcs.Patches.FUN_02028800.Invoke(ctx);
    }

    public static void FUN_0202889C(RecompContext ctx) {
        Funcs.Patches.FUN_0202889C.Invoke(ctx);
    }

    public static void FUN_020288A0(RecompContext ctx) {
        Funcs.Patches.FUN_020288A0.Invoke(ctx);
    }

    public static void FUN_020288B4(RecompContext ctx) {
        Funcs.Patches.FUN_020288B4.Invoke(ctx);
    }

    public static void FUN_0202898C(RecompContext ctx) {
        Funcs.Patches.FUN_0202898C.Invoke(ctx);
    }

    public static void FUN_02028A0C(RecompContext ctx) {
        Funcs.Patches.FUN_02028A0C.Invoke(ctx);
    }

    public static void FUN_02028D04(RecompContext ctx) {
        Funcs.Patches.FUN_02028D04.Invoke(ctx);
    }

    public static void FUN_02028F00(RecompContext ctx) {
        Funcs.Patches.FUN_02028F00.Invoke(ctx);
    }

    public static void FUN_02028F38(RecompContext ctx) {
        Funcs.Patches.FUN_02028F38.Invoke(ctx);
    }

    public static void FUN_02028F74(RecompContext ctx) {
        Funcs.Patches.FUN_02028F74.Invoke(ctx);
    }

    public static void FUN_02028FA8(RecompContext ctx) {
        Funcs.Patches.FUN_02028FA8.Invoke(ctx);
    }

    public static void FUN_02028FE4(RecompContext ctx) {
        Funcs.Patches.FUN_02028FE4.Invoke(ctx);
    }

    public static void FUN_02028FF4(RecompContext ctx) {
        Funcs.Patches.FUN_02028FF4.Invoke(ctx);
    }

    public static void FUN_02029014(RecompContext ctx) {
        Funcs.Patches.FUN_02029014.Invoke(ctx);
    }

    public static void FUN_0202903C(RecompContext ctx) {
        Funcs.Patches.FUN_0202903C.Invoke(ctx);
    }

    public static void FUN_02029040(RecompContext ctx) {
        Funcs.Patches.FUN_02029040.Invoke(ctx);
    }

    public static void FUN_0202904C(RecompContext ctx) {
        Funcs.Patches.FUN_0202904C.Invoke(ctx);
    }

    public static void FUN_02029050(RecompContext ctx) {
        Funcs.Patches.FUN_02029050.Invoke(ctx);
    }

    public static void FUN_0202905C(RecompContext ctx) {
        Funcs.Patches.FUN_0202905C.Invoke(ctx);
    }

    public static void FUN_02029060(RecompContext ctx) {
        Funcs.Patches.FUN_02029060.Invoke(ctx);
    }

    public static void FUN_0202906C(RecompContext ctx) {
        Funcs.Patches.FUN_0202906C.Invoke(ctx);
    }

    public static void FUN_02029070(RecompContext ctx) {
        Funcs.Patches.FUN_02029070.Invoke(ctx);
    }

    public static void FUN_02029074(RecompContext ctx) {
        Funcs.Patches.FUN_02029074.Invoke(ctx);
    }

    public static void FUN_0202909C(RecompContext ctx) {
        Funcs.Patches.FUN_0202909C.Invoke(ctx);
    }

    public static void FUN_020290C0(RecompContext ctx) {
        Funcs.Patches.FUN_020290C0.Invoke(ctx);
    }

    public static void FUN_020290D4(RecompContext ctx) {
        Funcs.Patches.FUN_020290D4.Invoke(ctx);
    }

    public static void FUN_020290F0(RecompContext ctx) {
        Funcs.Patches.FUN_020290F0.Invoke(ctx);
    }

    public static void FUN_02029120(RecompContext ctx) {
        Funcs.Patches.FUN_02029120.Invoke(ctx);
    }

    public static void FUN_02029164(RecompContext ctx) {
        Funcs.Patches.FUN_02029164.Invoke(ctx);
    }

    public static void FUN_02029180(RecompContext ctx) {
        Funcs.Patches.FUN_02029180.Invoke(ctx);
    }

    public static void FUN_020291A8(RecompContext ctx) {
        Funcs.Patches.FUN_020291A8.Invoke(ctx);
    }

    public static void FUN_020291C8(RecompContext ctx) {
        Funcs.Patches.FUN_020291C8.Invoke(ctx);
    }

    public static void FUN_020291E4(RecompContext ctx) {
        Funcs.Patches.FUN_020291E4.Invoke(ctx);
    }

    public static void FUN_020291FC(RecompContext ctx) {
        Funcs.Patches.FUN_020291FC.Invoke(ctx);
    }

    /// <summary>
    /// This is the last wrapper in the class. Like the others it returns as soon as Invoke returns,
    /// so the caller resumes with ctx exactly as the Patches member left it.
    /// </summary>
    public static void FUN_02029214(RecompContext ctx) {
        Funcs.Patches.FUN_02029214.Invoke(ctx);
    }

}
