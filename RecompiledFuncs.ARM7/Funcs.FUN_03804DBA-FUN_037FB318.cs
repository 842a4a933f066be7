/*
 * Routes each routine address named in the class to the member of the same name in Patches,
 * through a static one-line forwarder per address. The wrappers hold no fields and share no state
 * with each other, so they can be called in any order. The RecompContext passed in is the only
 * channel for registers, flags and memory effects. Callers such as Original.FUN_02380000 reach
 * other routines as Funcs.FUN_02380100 and Funcs.FUN_0238015C, so this class is the level at which
 * a call by name is resolved to a body.
 */
using LibRecomp;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    /// <summary>
    /// Each wrapper hands the caller's context unchanged to the Patches member of the same name and
    /// returns nothing, so arguments, results and register changes travel only through ctx. Nothing
    /// is saved or restored around the call, so the state the hook leaves in ctx is exactly what
    /// the emulated caller sees on return.
    /// </summary>
    public static void FUN_03804DBA(RecompContext ctx) { Patches.FUN_03804DBA(ctx); }

    /// <summary>
    /// ctx is forwarded without a null check, here and in every sibling, so a null context reaches
    /// the hook as is and any guard has to live in the hook.
    /// </summary>
    public static void FUN_03804DCE(RecompContext ctx) { Patches.FUN_03804DCE(ctx); }

    /// <summary>
    /// A wrapper and its hook are bound by name at compile time. Renaming either side, or removing
    /// the hook, fails the build rather than quietly routing the call to another routine.
    /// </summary>
    public static void FUN_03804FDC(RecompContext ctx) { Patches.FUN_03804FDC(ctx); }

    /// <summary>
    /// Each address appears once in this class. C# rejects a second method with the same name and
    /// parameter list, so an address can map to only one hook here.
    /// </summary>
    public static void FUN_03804FF8(RecompContext ctx) { Patches.FUN_03804FF8(ctx); }

    /// <summary>
    /// This entry is 0x74 (116) bytes after FUN_03804FF8, and static_1_03805084 follows 0x18 (24)
    /// bytes later.
    /// </summary>
    public static void FUN_0380506C(RecompContext ctx) { Patches.FUN_0380506C(ctx); }

    /// <summary>
    /// Names beginning static_1_ or static_2_ are routed exactly like the FUN_ ones. The prefix
    /// changes nothing about how the call is forwarded.
    /// </summary>
    public static void static_1_03805084(RecompContext ctx) { Patches.static_1_03805084(ctx); }

    /// <summary>
    /// Only 8 bytes separate static_1_03805084 from this entry: 0x0380508C minus 0x03805084 is 0x8.
    /// </summary>
    public static void FUN_0380508C(RecompContext ctx) { Patches.FUN_0380508C(ctx); }

    /// <summary>
    /// This entry is 0x2C (44) bytes after FUN_0380508C, and static_1_038050D0 follows 0x18 (24)
    /// bytes later.
    /// </summary>
    public static void FUN_038050B8(RecompContext ctx) { Patches.FUN_038050B8(ctx); }

    /// <summary>
    /// All thirteen static_1_ addresses in this class are multiples of four, 0x038050D0 among them,
    /// unlike several FUN_ and static_2_ addresses. FUN_038050D8 starts 8 bytes after this one.
    /// </summary>
    public static void static_1_038050D0(RecompContext ctx) { Patches.static_1_038050D0(ctx); }

    /// <summary>
    /// FUN_0380510C follows this entry at a distance of 0x34 (52) bytes.
    /// </summary>
    public static void FUN_038050D8(RecompContext ctx) { Patches.FUN_038050D8(ctx); }

    /// <summary>
    /// static_1_03805130 follows this entry 0x24 (36) bytes later.
    /// </summary>
    public static void FUN_0380510C(RecompContext ctx) { Patches.FUN_0380510C(ctx); }

    /// <summary>
    /// FUN_0380513C starts 12 bytes after this entry.
    /// </summary>
    public static void static_1_03805130(RecompContext ctx) { Patches.static_1_03805130(ctx); }

    public static void FUN_0380513C(RecompContext ctx) { Patches.FUN_0380513C(ctx); }

    /// <summary>
    /// From here through static_1_03805160 the entries step by 8, 8, 12 and 8 bytes: 0x5144,
    /// 0x514C, 0x5158, 0x5160.
    /// </summary>
    public static void static_1_03805144(RecompContext ctx) { Patches.static_1_03805144(ctx); }

    public static void static_1_0380514C(RecompContext ctx) { Patches.static_1_0380514C(ctx); }

    public static void FUN_03805158(RecompContext ctx) { Patches.FUN_03805158(ctx); }

    public static void static_1_03805160(RecompContext ctx) { Patches.static_1_03805160(ctx); }

    /// <summary>
    /// This entry is 0x2C (44) bytes after static_1_03805160, and FUN_038051B0 follows 0x24 (36)
    /// bytes later.
    /// </summary>
    public static void static_1_0380518C(RecompContext ctx) { Patches.static_1_0380518C(ctx); }

    public static void FUN_038051B0(RecompContext ctx) { Patches.FUN_038051B0(ctx); }

    /// <summary>
    /// This entry is 8 bytes after FUN_038051B0. static_1_038051EC follows 0x34 (52) bytes later
    /// and is the last of the 0380 group.
    /// </summary>
    public static void static_1_038051B8(RecompContext ctx) { Patches.static_1_038051B8(ctx); }

    public static void static_1_038051EC(RecompContext ctx) { Patches.static_1_038051EC(ctx); }

    /// <summary>
    /// Routines from here on have addresses starting 027E rather than 0380. C# binds calls by name,
    /// so member order in this class has no effect and the grouping only helps reading.
    /// </summary>
    public static void FUN_027E0000(RecompContext ctx) { Patches.FUN_027E0000(ctx); }

    /// <summary>
    /// This entry is 0x1C0 (448) bytes after FUN_027E0000. From here through FUN_027E01F0 the
    /// entries are exactly 0xC apart: 0x01C0, 0x01CC, 0x01D8, 0x01E4, 0x01F0.
    /// </summary>
    public static void FUN_027E01C0(RecompContext ctx) { Patches.FUN_027E01C0(ctx); }

    public static void FUN_027E01CC(RecompContext ctx) { Patches.FUN_027E01CC(ctx); }

    public static void FUN_027E01D8(RecompContext ctx) { Patches.FUN_027E01D8(ctx); }

    public static void FUN_027E01E4(RecompContext ctx) { Patches.FUN_027E01E4(ctx); }

    public static void FUN_027E01F0(RecompContext ctx) { Patches.FUN_027E01F0(ctx); }

    /// <summary>
    /// From 0x01F0 onward the steps are 0x10, 0x10, 0xC, 0xC, 0x10, 0x10, 0xC and 0xC, ending at
    /// FUN_027E0260.
    /// </summary>
    public static void FUN_027E0200(RecompContext ctx) { Patches.FUN_027E0200(ctx); }

    public static void FUN_027E0210(RecompContext ctx) { Patches.FUN_027E0210(ctx); }

    public static void FUN_027E021C(RecompContext ctx) { Patches.FUN_027E021C(ctx); }

    public static void FUN_027E0228(RecompContext ctx) { Patches.FUN_027E0228(ctx); }

    public static void FUN_027E0238(RecompContext ctx) { Patches.FUN_027E0238(ctx); }

    public static void FUN_027E0248(RecompContext ctx) { Patches.FUN_027E0248(ctx); }

    public static void FUN_027E0254(RecompContext ctx) { Patches.FUN_027E0254(ctx); }

    public static void FUN_027E0260(RecompContext ctx) { Patches.FUN_027E0260(ctx); }

    /// <summary>
    /// This entry is 0x44 (68) bytes after FUN_027E0260, and FUN_027E0304 follows 0x60 (96) bytes
    /// later.
    /// </summary>
    public static void FUN_027E02A4(RecompContext ctx) { Patches.FUN_027E02A4(ctx); }

    public static void FUN_027E0304(RecompContext ctx) { Patches.FUN_027E0304(ctx); }

    public static void FUN_027E0310(RecompContext ctx) { Patches.FUN_027E0310(ctx); }

    public static void FUN_027E0340(RecompContext ctx) { Patches.FUN_027E0340(ctx); }

    /// <summary>
    /// This entry is 0x10 after FUN_027E0340, and static_2_027E035A follows only 0xA (10) bytes
    /// later.
    /// </summary>
    public static void FUN_027E0350(RecompContext ctx) { Patches.FUN_027E0350(ctx); }

    /// <summary>
    /// This address is not a multiple of four, so the routine begins on a two-byte boundary. The
    /// same holds for every address here ending in 2, 6, A or E.
    /// </summary>
    public static void static_2_027E035A(RecompContext ctx) { Patches.static_2_027E035A(ctx); }

    /// <summary>
    /// This entry is 0x1F4 (500) bytes after static_2_027E035A, and FUN_027E0554 follows just 6
    /// bytes later. The FUN_ prefix says nothing about alignment: 0x054E is two-byte aligned, while
    /// 0x0554 is a multiple of four.
    /// </summary>
    public static void FUN_027E054E(RecompContext ctx) { Patches.FUN_027E054E(ctx); }

    public static void FUN_027E0554(RecompContext ctx) { Patches.FUN_027E0554(ctx); }

    public static void FUN_027E056C(RecompContext ctx) { Patches.FUN_027E056C(ctx); }

    public static void FUN_027E0578(RecompContext ctx) { Patches.FUN_027E0578(ctx); }

    /// <summary>
    /// This entry is 0x64 (100) bytes after FUN_027E0578, and static_2_027E05E6 follows 10 bytes
    /// later.
    /// </summary>
    public static void FUN_027E05DC(RecompContext ctx) { Patches.FUN_027E05DC(ctx); }

    /// <summary>
    /// The static_2_ prefix is no guide to alignment either. 0x05E6 ends in 6, but
    /// static_2_027E16EC and static_2_027E1960 are multiples of four. FUN_027E05FA follows 0x14
    /// (20) bytes later.
    /// </summary>
    public static void static_2_027E05E6(RecompContext ctx) { Patches.static_2_027E05E6(ctx); }

    public static void FUN_027E05FA(RecompContext ctx) { Patches.FUN_027E05FA(ctx); }

    /// <summary>
    /// This entry is 0x24 (36) bytes after FUN_027E05FA, and FUN_027E0624 follows 6 bytes later.
    /// </summary>
    public static void static_2_027E061E(RecompContext ctx) { Patches.static_2_027E061E(ctx); }

    public static void FUN_027E0624(RecompContext ctx) { Patches.FUN_027E0624(ctx); }

    /// <summary>
    /// This entry is 0x38 after FUN_027E0624. From here through FUN_027E068C the entries are 0xC
    /// apart: 0x065C, 0x0668, 0x0674, 0x0680, 0x068C.
    /// </summary>
    public static void FUN_027E065C(RecompContext ctx) { Patches.FUN_027E065C(ctx); }

    public static void FUN_027E0668(RecompContext ctx) { Patches.FUN_027E0668(ctx); }

    public static void FUN_027E0674(RecompContext ctx) { Patches.FUN_027E0674(ctx); }

    public static void FUN_027E0680(RecompContext ctx) { Patches.FUN_027E0680(ctx); }

    public static void FUN_027E068C(RecompContext ctx) { Patches.FUN_027E068C(ctx); }

    /// <summary>
    /// This entry is 0xE0 (224) bytes after FUN_027E068C.
    /// </summary>
    public static void FUN_027E076C(RecompContext ctx) { Patches.FUN_027E076C(ctx); }

    public static void FUN_027E078C(RecompContext ctx) { Patches.FUN_027E078C(ctx); }

    public static void FUN_027E07B8(RecompContext ctx) { Patches.FUN_027E07B8(ctx); }

    public static void FUN_027E07D8(RecompContext ctx) { Patches.FUN_027E07D8(ctx); }

    public static void FUN_027E07F8(RecompContext ctx) { Patches.FUN_027E07F8(ctx); }

    public static void FUN_027E0824(RecompContext ctx) { Patches.FUN_027E0824(ctx); }

    public static void FUN_027E0868(RecompContext ctx) { Patches.FUN_027E0868(ctx); }

    public static void FUN_027E08B8(RecompContext ctx) { Patches.FUN_027E08B8(ctx); }

    public static void FUN_027E08F8(RecompContext ctx) { Patches.FUN_027E08F8(ctx); }

    public static void FUN_027E0944(RecompContext ctx) { Patches.FUN_027E0944(ctx); }

    public static void FUN_027E0984(RecompContext ctx) { Patches.FUN_027E0984(ctx); }

    /// <summary>
    /// From here through FUN_027E0AFC the spacing alternates between 0x20 and 0x2C bytes: 0x09CC,
    /// 0x09EC, 0x0A18, 0x0A38, 0x0A64, 0x0A84, 0x0AB0, 0x0AD0, 0x0AFC.
    /// </summary>
    public static void FUN_027E09CC(RecompContext ctx) { Patches.FUN_027E09CC(ctx); }

    public static void FUN_027E09EC(RecompContext ctx) { Patches.FUN_027E09EC(ctx); }

    public static void FUN_027E0A18(RecompContext ctx) { Patches.FUN_027E0A18(ctx); }

    public static void FUN_027E0A38(RecompContext ctx) { Patches.FUN_027E0A38(ctx); }

    public static void FUN_027E0A64(RecompContext ctx) { Patches.FUN_027E0A64(ctx); }

    public static void FUN_027E0A84(RecompContext ctx) { Patches.FUN_027E0A84(ctx); }

    public static void FUN_027E0AB0(RecompContext ctx) { Patches.FUN_027E0AB0(ctx); }

    public static void FUN_027E0AD0(RecompContext ctx) { Patches.FUN_027E0AD0(ctx); }

    public static void FUN_027E0AFC(RecompContext ctx) { Patches.FUN_027E0AFC(ctx); }

    /// <summary>
    /// This entry is 0xB8 (184) bytes after FUN_027E0AFC, and FUN_027E0C60 follows 0xAC (172) bytes
    /// later.
    /// </summary>
    public static void FUN_027E0BB4(RecompContext ctx) { Patches.FUN_027E0BB4(ctx); }

    public static void FUN_027E0C60(RecompContext ctx) { Patches.FUN_027E0C60(ctx); }

    public static void FUN_027E0C9C(RecompContext ctx) { Patches.FUN_027E0C9C(ctx); }

    public static void FUN_027E0CA8(RecompContext ctx) { Patches.FUN_027E0CA8(ctx); }

    public static void FUN_027E0CE8(RecompContext ctx) { Patches.FUN_027E0CE8(ctx); }

    public static void FUN_027E0D1C(RecompContext ctx) { Patches.FUN_027E0D1C(ctx); }

    public static void FUN_027E0D8C(RecompContext ctx) { Patches.FUN_027E0D8C(ctx); }

    public static void FUN_027E0E1C(RecompContext ctx) { Patches.FUN_027E0E1C(ctx); }

    public static void FUN_027E0ED4(RecompContext ctx) { Patches.FUN_027E0ED4(ctx); }

    /// <summary>
    /// FUN_027E0F00, 0F0C, 0F34, 0F44 and 0F54 step by 0xC, 0x28, 0x10 and 0x10 bytes.
    /// </summary>
    public static void FUN_027E0F00(RecompContext ctx) { Patches.FUN_027E0F00(ctx); }

    public static void FUN_027E0F0C(RecompContext ctx) { Patches.FUN_027E0F0C(ctx); }

    public static void FUN_027E0F34(RecompContext ctx) { Patches.FUN_027E0F34(ctx); }

    public static void FUN_027E0F44(RecompContext ctx) { Patches.FUN_027E0F44(ctx); }

    public static void FUN_027E0F54(RecompContext ctx) { Patches.FUN_027E0F54(ctx); }

    public static void FUN_027E0FB4(RecompContext ctx) { Patches.FUN_027E0FB4(ctx); }

    public static void FUN_027E0FC0(RecompContext ctx) { Patches.FUN_027E0FC0(ctx); }

    /// <summary>
    /// This entry is 0x1C8 (456) bytes after FUN_027E0FC0. FUN_027E1194 and FUN_027E11A0 follow at
    /// 0xC steps.
    /// </summary>
    public static void FUN_027E1188(RecompContext ctx) { Patches.FUN_027E1188(ctx); }

    public static void FUN_027E1194(RecompContext ctx) { Patches.FUN_027E1194(ctx); }

    public static void FUN_027E11A0(RecompContext ctx) { Patches.FUN_027E11A0(ctx); }

    /// <summary>
    /// This entry is 0x7C after FUN_027E11A0, and FUN_027E1228 follows 0xC later.
    /// </summary>
    public static void FUN_027E121C(RecompContext ctx) { Patches.FUN_027E121C(ctx); }

    public static void FUN_027E1228(RecompContext ctx) { Patches.FUN_027E1228(ctx); }

    public static void FUN_027E1290(RecompContext ctx) { Patches.FUN_027E1290(ctx); }

    public static void FUN_027E12F0(RecompContext ctx) { Patches.FUN_027E12F0(ctx); }

    public static void FUN_027E13B4(RecompContext ctx) { Patches.FUN_027E13B4(ctx); }

    public static void FUN_027E14F8(RecompContext ctx) { Patches.FUN_027E14F8(ctx); }

    public static void FUN_027E153C(RecompContext ctx) { Patches.FUN_027E153C(ctx); }

    public static void FUN_027E1574(RecompContext ctx) { Patches.FUN_027E1574(ctx); }

    public static void FUN_027E15B0(RecompContext ctx) { Patches.FUN_027E15B0(ctx); }

    public static void FUN_027E1618(RecompContext ctx) { Patches.FUN_027E1618(ctx); }

    public static void FUN_027E1670(RecompContext ctx) { Patches.FUN_027E1670(ctx); }

    public static void FUN_027E16C8(RecompContext ctx) { Patches.FUN_027E16C8(ctx); }

    /// <summary>
    /// This entry is 0x24 after FUN_027E16C8. FUN_027E1714 follows 0x28 later, and
    /// static_2_027E171C 8 bytes after that.
    /// </summary>
    public static void static_2_027E16EC(RecompContext ctx) { Patches.static_2_027E16EC(ctx); }

    public static void FUN_027E1714(RecompContext ctx) { Patches.FUN_027E1714(ctx); }

    public static void static_2_027E171C(RecompContext ctx) { Patches.static_2_027E171C(ctx); }

    public static void FUN_027E1730(RecompContext ctx) { Patches.FUN_027E1730(ctx); }

    public static void FUN_027E1764(RecompContext ctx) { Patches.FUN_027E1764(ctx); }

    public static void FUN_027E17AC(RecompContext ctx) { Patches.FUN_027E17AC(ctx); }

    public static void FUN_027E17F4(RecompContext ctx) { Patches.FUN_027E17F4(ctx); }

    public static void FUN_027E1820(RecompContext ctx) { Patches.FUN_027E1820(ctx); }

    public static void FUN_027E184C(RecompContext ctx) { Patches.FUN_027E184C(ctx); }

    /// <summary>
    /// This entry is 0x10 after FUN_027E184C, and static_2_027E1960 follows 0x104 (260) bytes
    /// later.
    /// </summary>
    public static void static_2_027E185C(RecompContext ctx) { Patches.static_2_027E185C(ctx); }

    public static void static_2_027E1960(RecompContext ctx) { Patches.static_2_027E1960(ctx); }

    public static void static_2_027E1B04(RecompContext ctx) { Patches.static_2_027E1B04(ctx); }

    /// <summary>
    /// This entry is 0x7F4 (2036) bytes after static_2_027E1B04, and FUN_027E2314 follows 0x1C (28)
    /// bytes later.
    /// </summary>
    public static void static_2_027E22F8(RecompContext ctx) { Patches.static_2_027E22F8(ctx); }

    public static void FUN_027E2314(RecompContext ctx) { Patches.FUN_027E2314(ctx); }

    public static void static_2_027E2328(RecompContext ctx) { Patches.static_2_027E2328(ctx); }

    public static void static_2_027E2360(RecompContext ctx) { Patches.static_2_027E2360(ctx); }

    public static void FUN_027E24E8(RecompContext ctx) { Patches.FUN_027E24E8(ctx); }

    public static void FUN_027E25D4(RecompContext ctx) { Patches.FUN_027E25D4(ctx); }

    /// <summary>
    /// This entry is 8 bytes after FUN_027E25D4, and static_2_027E25E8 follows 12 bytes later.
    /// </summary>
    public static void static_2_027E25DC(RecompContext ctx) { Patches.static_2_027E25DC(ctx); }

    public static void static_2_027E25E8(RecompContext ctx) { Patches.static_2_027E25E8(ctx); }

    /// <summary>
    /// This entry is 0x248 (584) bytes after static_2_027E25E8.
    /// </summary>
    public static void static_2_027E2830(RecompContext ctx) { Patches.static_2_027E2830(ctx); }

    public static void FUN_027E290C(RecompContext ctx) { Patches.FUN_027E290C(ctx); }

    /// <summary>
    /// This address is only four bytes after the previous routine's, so at most four bytes of
    /// original code lie between the two entry points. The same gap separates FUN_027E2CAC from
    /// FUN_027E2CB0 and FUN_037FB2AA from FUN_037FB2AE.
    /// </summary>
    public static void FUN_027E2910(RecompContext ctx) { Patches.FUN_027E2910(ctx); }

    /// <summary>
    /// This entry is 12 bytes after FUN_027E2910, and FUN_027E2934 follows 0x18 (24) bytes later.
    /// </summary>
    public static void static_2_027E291C(RecompContext ctx) { Patches.static_2_027E291C(ctx); }

    public static void FUN_027E2934(RecompContext ctx) { Patches.FUN_027E2934(ctx); }

    public static void FUN_027E2948(RecompContext ctx) { Patches.FUN_027E2948(ctx); }

    /// <summary>
    /// FUN_027E2980, 2994, 2A14, 2A28 and 2AA8 step by 0x14, 0x80, 0x14 and 0x80 bytes.
    /// </summary>
    public static void FUN_027E2980(RecompContext ctx) { Patches.FUN_027E2980(ctx); }

    public static void FUN_027E2994(RecompContext ctx) { Patches.FUN_027E2994(ctx); }

    public static void FUN_027E2A14(RecompContext ctx) { Patches.FUN_027E2A14(ctx); }

    public static void FUN_027E2A28(RecompContext ctx) { Patches.FUN_027E2A28(ctx); }

    public static void FUN_027E2AA8(RecompContext ctx) { Patches.FUN_027E2AA8(ctx); }

    public static void FUN_027E2B4C(RecompContext ctx) { Patches.FUN_027E2B4C(ctx); }

    public static void FUN_027E2B58(RecompContext ctx) { Patches.FUN_027E2B58(ctx); }

    public static void FUN_027E2BE8(RecompContext ctx) { Patches.FUN_027E2BE8(ctx); }

    public static void FUN_027E2C0C(RecompContext ctx) { Patches.FUN_027E2C0C(ctx); }

    /// <summary>
    /// FUN_027E2CAC follows this entry 0x18 (24) bytes later.
    /// </summary>
    public static void FUN_027E2C94(RecompContext ctx) { Patches.FUN_027E2C94(ctx); }

    public static void FUN_027E2CAC(RecompContext ctx) { Patches.FUN_027E2CAC(ctx); }

    public static void FUN_027E2CB0(RecompContext ctx) { Patches.FUN_027E2CB0(ctx); }

    public static void FUN_027E2CFC(RecompContext ctx) { Patches.FUN_027E2CFC(ctx); }

    public static void FUN_027E2D54(RecompContext ctx) { Patches.FUN_027E2D54(ctx); }

    public static void FUN_027E2E08(RecompContext ctx) { Patches.FUN_027E2E08(ctx); }

    public static void FUN_027E2E80(RecompContext ctx) { Patches.FUN_027E2E80(ctx); }

    public static void FUN_027E2F00(RecompContext ctx) { Patches.FUN_027E2F00(ctx); }

    public static void FUN_027E2F74(RecompContext ctx) { Patches.FUN_027E2F74(ctx); }

    public static void FUN_027E2FF0(RecompContext ctx) { Patches.FUN_027E2FF0(ctx); }

    public static void FUN_027E30B0(RecompContext ctx) { Patches.FUN_027E30B0(ctx); }

    public static void FUN_027E3130(RecompContext ctx) { Patches.FUN_027E3130(ctx); }

    public static void FUN_027E31D8(RecompContext ctx) { Patches.FUN_027E31D8(ctx); }

    public static void FUN_027E323C(RecompContext ctx) { Patches.FUN_027E323C(ctx); }

    public static void FUN_027E32D0(RecompContext ctx) { Patches.FUN_027E32D0(ctx); }

    public static void FUN_027E3324(RecompContext ctx) { Patches.FUN_027E3324(ctx); }

    public static void FUN_027E3378(RecompContext ctx) { Patches.FUN_027E3378(ctx); }

    public static void FUN_027E33D0(RecompContext ctx) { Patches.FUN_027E33D0(ctx); }

    public static void FUN_027E3428(RecompContext ctx) { Patches.FUN_027E3428(ctx); }

    public static void FUN_027E349C(RecompContext ctx) { Patches.FUN_027E349C(ctx); }

    public static void FUN_027E34F4(RecompContext ctx) { Patches.FUN_027E34F4(ctx); }

    public static void FUN_027E3558(RecompContext ctx) { Patches.FUN_027E3558(ctx); }

    /// <summary>
    /// From here through FUN_027E36B8 the entries are exactly 0x58 (88) bytes apart: 0x35B0,
    /// 0x3608, 0x3660, 0x36B8.
    /// </summary>
    public static void FUN_027E35B0(RecompContext ctx) { Patches.FUN_027E35B0(ctx); }

    public static void FUN_027E3608(RecompContext ctx) { Patches.FUN_027E3608(ctx); }

    public static void FUN_027E3660(RecompContext ctx) { Patches.FUN_027E3660(ctx); }

    public static void FUN_027E36B8(RecompContext ctx) { Patches.FUN_027E36B8(ctx); }

    /// <summary>
    /// From here through FUN_027E383C the entries step by 0x18 or 0x14 bytes: 0x3740, 0x3758,
    /// 0x3770, 0x3784, 0x379C, 0x37B4, 0x37CC, 0x37E0, 0x37F8, 0x3810, 0x3828, 0x383C.
    /// </summary>
    public static void FUN_027E3740(RecompContext ctx) { Patches.FUN_027E3740(ctx); }

    public static void FUN_027E3758(RecompContext ctx) { Patches.FUN_027E3758(ctx); }

    public static void FUN_027E3770(RecompContext ctx) { Patches.FUN_027E3770(ctx); }

    public static void FUN_027E3784(RecompContext ctx) { Patches.FUN_027E3784(ctx); }

    public static void FUN_027E379C(RecompContext ctx) { Patches.FUN_027E379C(ctx); }

    public static void FUN_027E37B4(RecompContext ctx) { Patches.FUN_027E37B4(ctx); }

    public static void FUN_027E37CC(RecompContext ctx) { Patches.FUN_027E37CC(ctx); }

    public static void FUN_027E37E0(RecompContext ctx) { Patches.FUN_027E37E0(ctx); }

    public static void FUN_027E37F8(RecompContext ctx) { Patches.FUN_027E37F8(ctx); }

    public static void FUN_027E3810(RecompContext ctx) { Patches.FUN_027E3810(ctx); }

    public static void FUN_027E3828(RecompContext ctx) { Patches.FUN_027E3828(ctx); }

    public static void FUN_027E383C(RecompContext ctx) { Patches.FUN_027E383C(ctx); }

    public static void FUN_027E3884(RecompContext ctx) { Patches.FUN_027E3884(ctx); }

    /// <summary>
    /// This entry is 0x94 (148) bytes after FUN_027E3884 and is the last of the 027E group.
    /// </summary>
    public static void FUN_027E3918(RecompContext ctx) { Patches.FUN_027E3918(ctx); }

    /// <summary>
    /// Addresses from here on start 037F, below the 0380 routines at the top of the class. Sorting
    /// or regrouping these members is harmless for the same reason: binding is by name, not
    /// position.
    /// </summary>
    public static void FUN_037FACC8(RecompContext ctx) { Patches.FUN_037FACC8(ctx); }

    public static void FUN_037FAD38(RecompContext ctx) { Patches.FUN_037FAD38(ctx); }

    /// <summary>
    /// This entry is 0x2CC (716) bytes after FUN_037FAD38, which in turn is 0x70 after
    /// FUN_037FACC8.
    /// </summary>
    public static void FUN_037FB004(RecompContext ctx) { Patches.FUN_037FB004(ctx); }

    public static void FUN_037FB118(RecompContext ctx) { Patches.FUN_037FB118(ctx); }

    /// <summary>
    /// This entry is 12 bytes after FUN_037FB118, and FUN_037FB134 follows 0x10 later.
    /// </summary>
    public static void static_1_037FB124(RecompContext ctx) { Patches.static_1_037FB124(ctx); }

    public static void FUN_037FB134(RecompContext ctx) { Patches.FUN_037FB134(ctx); }

    public static void FUN_037FB144(RecompContext ctx) { Patches.FUN_037FB144(ctx); }

    public static void FUN_037FB1B8(RecompContext ctx) { Patches.FUN_037FB1B8(ctx); }

    public static void static_1_037FB1D8(RecompContext ctx) { Patches.static_1_037FB1D8(ctx); }

    public static void FUN_037FB20C(RecompContext ctx) { Patches.FUN_037FB20C(ctx); }

    /// <summary>
    /// From here through FUN_037FB278 the entries step by 0xC, 0x14, 0x14, 0xC and 0x14: 0xB224,
    /// 0xB230, 0xB244, 0xB258, 0xB264, 0xB278.
    /// </summary>
    public static void FUN_037FB224(RecompContext ctx) { Patches.FUN_037FB224(ctx); }

    public static void static_1_037FB230(RecompContext ctx) { Patches.static_1_037FB230(ctx); }

    public static void FUN_037FB244(RecompContext ctx) { Patches.FUN_037FB244(ctx); }

    public static void FUN_037FB258(RecompContext ctx) { Patches.FUN_037FB258(ctx); }

    public static void static_1_037FB264(RecompContext ctx) { Patches.static_1_037FB264(ctx); }

    public static void FUN_037FB278(RecompContext ctx) { Patches.FUN_037FB278(ctx); }

    public static void FUN_037FB290(RecompContext ctx) { Patches.FUN_037FB290(ctx); }

    /// <summary>
    /// This entry is 0x1A (26) bytes after FUN_037FB290. It, FUN_037FB2AE, FUN_037FB2B6 and
    /// FUN_037FB2BE are two-byte aligned yet carry the FUN_ prefix, as do FUN_03804DBA and
    /// FUN_03804DCE at the top.
    /// </summary>
    public static void FUN_037FB2AA(RecompContext ctx) { Patches.FUN_037FB2AA(ctx); }

    public static void FUN_037FB2AE(RecompContext ctx) { Patches.FUN_037FB2AE(ctx); }

    public static void FUN_037FB2B6(RecompContext ctx) { Patches.FUN_037FB2B6(ctx); }

    public static void FUN_037FB2BE(RecompContext ctx) { Patches.FUN_037FB2BE(ctx); }

    /// <summary>
    /// This entry is 0x12 (18) bytes after FUN_037FB2BE, and FUN_037FB2DC follows 12 bytes later.
    /// </summary>
    public static void FUN_037FB2D0(RecompContext ctx) { Patches.FUN_037FB2D0(ctx); }

    public static void FUN_037FB2DC(RecompContext ctx) { Patches.FUN_037FB2DC(ctx); }

    public static void FUN_037FB300(RecompContext ctx) { Patches.FUN_037FB300(ctx); }

    /// <summary>
    /// This is the last member, 0x18 after FUN_037FB300, which itself is 0x24 after FUN_037FB2DC.
    /// </summary>
    public static void FUN_037FB318(RecompContext ctx) { Patches.FUN_037FB318(ctx); }
}
