/*
 * Gives each entry point a fixed public method that takes a LibRecomp.RecompContext and hands it,
 * unchanged, to Invoke on the Funcs.Patches member of the same name. That member does the work.
 * The wrappers hold no fields and compute nothing. Control goes from the caller into the wrapper,
 * on to that member's Invoke, and back out. Any result or state change has to travel through ctx
 * or happen inside Invoke, because every method returns void. No wrapper calls another, so this
 * code puts no order on calls.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    /// <summary>
    /// Each wrapper has this same shape, so the notes here hold for every method below. The
    /// expression body passes ctx straight through without a null check. What happens with a null
    /// or half-filled context therefore depends only on Funcs.Patches.FUN_02000004.Invoke. Because
    /// the wrapper adds nothing, its behaviour can be changed by changing the matching Patches
    /// member, and its callers stay as they are.
    /// </summary>
    public static void FUN_02000004(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000004.Invoke(ctx);

    /// <summary>
    /// The methods are listed in ascending order of their hexadecimal suffix, with
    /// static_0_020016E8 sorted by its suffix too. A new wrapper placed at its suffix's position
    /// keeps the list searchable by eye. The order has no effect on behaviour, since nothing here
    /// depends on where a method is declared.
    /// </summary>
    public static void FUN_02000008(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000008.Invoke(ctx);

    public static void FUN_0200000C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200000C.Invoke(ctx);

    public static void FUN_02000070(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000070.Invoke(ctx);

    public static void FUN_020000DC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020000DC.Invoke(ctx);

    public static void FUN_0200013A(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200013A.Invoke(ctx);

    public static void FUN_020001A6(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020001A6.Invoke(ctx);

    public static void FUN_02000214(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000214.Invoke(ctx);

    public static void FUN_02000278(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000278.Invoke(ctx);

    public static void FUN_020002DE(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020002DE.Invoke(ctx);

    public static void FUN_02000348(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000348.Invoke(ctx);

    public static void FUN_020003B2(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020003B2.Invoke(ctx);

    public static void FUN_0200041E(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200041E.Invoke(ctx);

    public static void FUN_02000440(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000440.Invoke(ctx);

    public static void FUN_02000494(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000494.Invoke(ctx);

    public static void FUN_02000514(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000514.Invoke(ctx);

    public static void FUN_0200056A(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200056A.Invoke(ctx);

    public static void FUN_020005DC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020005DC.Invoke(ctx);

    public static void FUN_02000662(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000662.Invoke(ctx);

    public static void FUN_020006C2(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020006C2.Invoke(ctx);

    public static void FUN_02000732(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000732.Invoke(ctx);

    public static void FUN_0200078C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200078C.Invoke(ctx);

    public static void FUN_02000800(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000800.Invoke(ctx);

    public static void FUN_0200093C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200093C.Invoke(ctx);

    public static void FUN_02000950(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000950.Invoke(ctx);

    public static void FUN_020009FC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020009FC.Invoke(ctx);

    public static void FUN_02000A74(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000A74.Invoke(ctx);

    public static void FUN_02000A78(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000A78.Invoke(ctx);

    public static void FUN_02000B60(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000B60.Invoke(ctx);

    public static void FUN_02000B64(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000B64.Invoke(ctx);

    public static void FUN_02000BC4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000BC4.Invoke(ctx);

    public static void FUN_02000DB0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000DB0.Invoke(ctx);

    public static void FUN_02000DBC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000DBC.Invoke(ctx);

    public static void FUN_02000DE8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02000DE8.Invoke(ctx);

    public static void FUN_020011A4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020011A4.Invoke(ctx);

    public static void FUN_020012F0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020012F0.Invoke(ctx);

    public static void FUN_02001504(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001504.Invoke(ctx);

    public static void FUN_02001528(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001528.Invoke(ctx);

    public static void FUN_02001540(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001540.Invoke(ctx);

    public static void FUN_02001560(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001560.Invoke(ctx);

    public static void FUN_02001640(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001640.Invoke(ctx);

    public static void FUN_02001650(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001650.Invoke(ctx);

    public static void FUN_02001654(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001654.Invoke(ctx);

    public static void FUN_020016B0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020016B0.Invoke(ctx);

    /// <summary>
    /// This name has a different prefix from its neighbours, but the wrapper forwards in the same
    /// way. It calls the Patches member with exactly the same name. Renaming either side alone
    /// breaks the build, because the call is bound to that member name.
    /// </summary>
    public static void static_0_020016E8(LibRecomp.RecompContext ctx) => Funcs.Patches.static_0_020016E8.Invoke(ctx);

    public static void FUN_02001728(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001728.Invoke(ctx);

    public static void FUN_0200174C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200174C.Invoke(ctx);

    public static void FUN_02001774(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001774.Invoke(ctx);

    public static void FUN_02001780(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001780.Invoke(ctx);

    public static void FUN_020017B4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020017B4.Invoke(ctx);

    public static void FUN_020017F0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020017F0.Invoke(ctx);

    public static void FUN_0200183C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200183C.Invoke(ctx);

    public static void FUN_02001850(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001850.Invoke(ctx);

    public static void FUN_02001874(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001874.Invoke(ctx);

    public static void FUN_02001890(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001890.Invoke(ctx);

    public static void FUN_020018AC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020018AC.Invoke(ctx);

    public static void FUN_020018C0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020018C0.Invoke(ctx);

    public static void FUN_020018D4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020018D4.Invoke(ctx);

    public static void FUN_020018E8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020018E8.Invoke(ctx);

    public static void FUN_020018FC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020018FC.Invoke(ctx);

    public static void FUN_02001910(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001910.Invoke(ctx);

    public static void FUN_020019C8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020019C8.Invoke(ctx);

    public static void FUN_02001A14(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001A14.Invoke(ctx);

    public static void FUN_02001A34(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001A34.Invoke(ctx);

    public static void FUN_02001A98(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001A98.Invoke(ctx);

    public static void FUN_02001AEC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001AEC.Invoke(ctx);

    public static void FUN_02001B30(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001B30.Invoke(ctx);

    public static void FUN_02001B54(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001B54.Invoke(ctx);

    public static void FUN_02001B78(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001B78.Invoke(ctx);

    public static void FUN_02001B88(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001B88.Invoke(ctx);

    public static void FUN_02001BAC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001BAC.Invoke(ctx);

    public static void FUN_02001C18(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001C18.Invoke(ctx);

    public static void FUN_02001C3C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001C3C.Invoke(ctx);

    public static void FUN_02001C60(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001C60.Invoke(ctx);

    public static void FUN_02001C8C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001C8C.Invoke(ctx);

    public static void FUN_02001D20(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001D20.Invoke(ctx);

    public static void FUN_02001D4C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001D4C.Invoke(ctx);

    public static void FUN_02001D68(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001D68.Invoke(ctx);

    public static void FUN_02001D94(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001D94.Invoke(ctx);

    public static void FUN_02001DB0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001DB0.Invoke(ctx);

    public static void FUN_02001E34(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001E34.Invoke(ctx);

    public static void FUN_02001E98(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001E98.Invoke(ctx);

    public static void FUN_02001F1C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001F1C.Invoke(ctx);

    public static void FUN_02001F80(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001F80.Invoke(ctx);

    public static void FUN_02001F98(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001F98.Invoke(ctx);

    public static void FUN_02001FB0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001FB0.Invoke(ctx);

    public static void FUN_02001FDC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02001FDC.Invoke(ctx);

    public static void FUN_0200200C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200200C.Invoke(ctx);

    public static void FUN_0200206C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200206C.Invoke(ctx);

    public static void FUN_020020B8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020020B8.Invoke(ctx);

    public static void FUN_020020E4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020020E4.Invoke(ctx);

    public static void FUN_020020F4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020020F4.Invoke(ctx);

    public static void FUN_02002138(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02002138.Invoke(ctx);

    public static void FUN_02002160(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02002160.Invoke(ctx);

    public static void FUN_02002198(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02002198.Invoke(ctx);

    public static void FUN_02002260(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02002260.Invoke(ctx);

    public static void FUN_02002290(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02002290.Invoke(ctx);

    public static void FUN_020022B0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020022B0.Invoke(ctx);

    public static void FUN_020022F8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020022F8.Invoke(ctx);

    public static void FUN_02002324(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02002324.Invoke(ctx);

    /// <summary>
    /// The suffixes jump here from 02002324 to 02007FD4. The wrappers carry on unchanged: one
    /// method per name, each forwarding ctx to its namesake.
    /// </summary>
    public static void FUN_02007FD4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02007FD4.Invoke(ctx);

    public static void FUN_02007FE4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02007FE4.Invoke(ctx);

    public static void FUN_02007FE8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02007FE8.Invoke(ctx);

    public static void FUN_02007FEC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02007FEC.Invoke(ctx);

    public static void FUN_02007FF0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02007FF0.Invoke(ctx);

    public static void FUN_020080DC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020080DC.Invoke(ctx);

    public static void FUN_020080F0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020080F0.Invoke(ctx);

    public static void FUN_02008114(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008114.Invoke(ctx);

    public static void FUN_02008130(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008130.Invoke(ctx);

    public static void FUN_02008170(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008170.Invoke(ctx);

    public static void FUN_020081AC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020081AC.Invoke(ctx);

    public static void FUN_02008318(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008318.Invoke(ctx);

    public static void FUN_0200835C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200835C.Invoke(ctx);

    public static void FUN_020083D8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020083D8.Invoke(ctx);

    public static void FUN_02008478(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008478.Invoke(ctx);

    public static void FUN_02008524(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008524.Invoke(ctx);

    public static void FUN_02008530(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008530.Invoke(ctx);

    public static void FUN_020086B4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020086B4.Invoke(ctx);

    public static void FUN_02008760(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008760.Invoke(ctx);

    public static void FUN_02008770(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008770.Invoke(ctx);

    public static void FUN_0200877C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200877C.Invoke(ctx);

    public static void FUN_020087D0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020087D0.Invoke(ctx);

    public static void FUN_020087D8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020087D8.Invoke(ctx);

    public static void FUN_020087F4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020087F4.Invoke(ctx);

    public static void FUN_02008810(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008810.Invoke(ctx);

    public static void FUN_0200886C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_0200886C.Invoke(ctx);

    public static void FUN_020088D4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020088D4.Invoke(ctx);

    public static void FUN_02008924(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008924.Invoke(ctx);

    public static void FUN_02008990(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008990.Invoke(ctx);

    public static void FUN_020089EC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020089EC.Invoke(ctx);

    public static void FUN_02008A1C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008A1C.Invoke(ctx);

    public static void FUN_02008A3C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008A3C.Invoke(ctx);

    public static void FUN_02008A74(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008A74.Invoke(ctx);

    public static void FUN_02008A90(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008A90.Invoke(ctx);

    public static void FUN_02008AEC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008AEC.Invoke(ctx);

    public static void FUN_02008B08(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008B08.Invoke(ctx);

    public static void FUN_02008B24(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008B24.Invoke(ctx);

    public static void FUN_02008B50(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008B50.Invoke(ctx);

    public static void FUN_02008B7C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008B7C.Invoke(ctx);

    public static void FUN_02008B9C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008B9C.Invoke(ctx);

    public static void FUN_02008BE0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008BE0.Invoke(ctx);

    public static void FUN_02008BF8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008BF8.Invoke(ctx);

    public static void FUN_02008C64(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008C64.Invoke(ctx);

    /// <summary>
    /// The wrapper adds no error handling of its own. If Invoke throws, the exception passes
    /// straight through to whoever called FUN_02008E74, and ctx is left in whatever state Invoke
    /// reached before it threw.
    /// </summary>
    public static void FUN_02008E74(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008E74.Invoke(ctx);

    public static void FUN_02008FB8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008FB8.Invoke(ctx);

    public static void FUN_02008FDC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008FDC.Invoke(ctx);

    public static void FUN_02008FF0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02008FF0.Invoke(ctx);

    public static void FUN_02009048(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02009048.Invoke(ctx);

    public static void FUN_02009080(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02009080.Invoke(ctx);

    public static void FUN_02009094(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_02009094.Invoke(ctx);

    /// <summary>
    /// A second, higher run of suffixes starts here. It is still ordered, and each entry still
    /// pairs a public method with the Patches member of the same name.
    /// </summary>
    public static void FUN_020BAB74(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAB74.Invoke(ctx);

    public static void FUN_020BAB78(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAB78.Invoke(ctx);

    public static void FUN_020BAB94(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAB94.Invoke(ctx);

    public static void FUN_020BABC0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BABC0.Invoke(ctx);

    public static void FUN_020BABF0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BABF0.Invoke(ctx);

    public static void FUN_020BAC08(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAC08.Invoke(ctx);

    public static void FUN_020BAC38(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAC38.Invoke(ctx);

    public static void FUN_020BAC88(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAC88.Invoke(ctx);

    public static void FUN_020BACD0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BACD0.Invoke(ctx);

    public static void FUN_020BACFC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BACFC.Invoke(ctx);

    public static void FUN_020BAD24(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAD24.Invoke(ctx);

    public static void FUN_020BAD48(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAD48.Invoke(ctx);

    public static void FUN_020BAD68(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAD68.Invoke(ctx);

    public static void FUN_020BAD7C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAD7C.Invoke(ctx);

    public static void FUN_020BADC0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BADC0.Invoke(ctx);

    public static void FUN_020BAF1C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAF1C.Invoke(ctx);

    public static void FUN_020BAFEC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAFEC.Invoke(ctx);

    public static void FUN_020BAFF8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BAFF8.Invoke(ctx);

    public static void FUN_020BB00C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB00C.Invoke(ctx);

    public static void FUN_020BB050(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB050.Invoke(ctx);

    /// <summary>
    /// Every wrapper in this list calls the member with its own name. If one were pointed at a
    /// different Patches member, callers would quietly get another routine's behaviour under this
    /// name. Keep each pair matched when editing.
    /// </summary>
    public static void FUN_020BB19C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB19C.Invoke(ctx);

    public static void FUN_020BB218(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB218.Invoke(ctx);

    public static void FUN_020BB224(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB224.Invoke(ctx);

    public static void FUN_020BB238(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB238.Invoke(ctx);

    public static void FUN_020BB27C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB27C.Invoke(ctx);

    public static void FUN_020BB3B4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB3B4.Invoke(ctx);

    public static void FUN_020BB434(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB434.Invoke(ctx);

    public static void FUN_020BB440(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB440.Invoke(ctx);

    public static void FUN_020BB474(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB474.Invoke(ctx);

    public static void FUN_020BB4B8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB4B8.Invoke(ctx);

    public static void FUN_020BB618(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB618.Invoke(ctx);

    public static void FUN_020BB628(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB628.Invoke(ctx);

    public static void FUN_020BB64C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB64C.Invoke(ctx);

    public static void FUN_020BB6F4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB6F4.Invoke(ctx);

    public static void FUN_020BB710(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB710.Invoke(ctx);

    public static void FUN_020BB740(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB740.Invoke(ctx);

    public static void FUN_020BB7C8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB7C8.Invoke(ctx);

    public static void FUN_020BB7D4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB7D4.Invoke(ctx);

    public static void FUN_020BB7E8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB7E8.Invoke(ctx);

    public static void FUN_020BB804(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB804.Invoke(ctx);

    public static void FUN_020BB82C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB82C.Invoke(ctx);

    public static void FUN_020BB854(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB854.Invoke(ctx);

    public static void FUN_020BB87C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB87C.Invoke(ctx);

    public static void FUN_020BB8A4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB8A4.Invoke(ctx);

    public static void FUN_020BB8CC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB8CC.Invoke(ctx);

    public static void FUN_020BB8DC(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB8DC.Invoke(ctx);

    public static void FUN_020BB924(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BB924.Invoke(ctx);

    public static void FUN_020BBA2C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BBA2C.Invoke(ctx);

    public static void FUN_020BBA74(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BBA74.Invoke(ctx);

    public static void FUN_020BBA88(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BBA88.Invoke(ctx);

    public static void FUN_020BBBF0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BBBF0.Invoke(ctx);

    public static void FUN_020BBE2C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BBE2C.Invoke(ctx);

    public static void FUN_020BC0A0(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BC0A0.Invoke(ctx);

    public static void FUN_020BC0D4(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BC0D4.Invoke(ctx);

    public static void FUN_020BC144(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BC144.Invoke(ctx);

    public static void FUN_020BC1D8(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BC1D8.Invoke(ctx);

    public static void FUN_020BC200(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BC200.Invoke(ctx);

    public static void FUN_020BC53C(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BC53C.Invoke(ctx);

    /// <summary>
    /// This is the last forwarder in the list. Like the others, it returns only after
    /// Funcs.Patches.FUN_020BC548.Invoke has finished with ctx, so the caller sees any changes that
    /// Invoke made to the context.
    /// </summary>
    public static void FUN_020BC548(LibRecomp.RecompContext ctx) => Funcs.Patches.FUN_020BC548.Invoke(ctx);
}
