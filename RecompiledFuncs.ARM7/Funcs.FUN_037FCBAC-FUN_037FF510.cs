/*
 * Provides a flat list of public entry points that each take a RecompContext and pass it straight
 * to the Patches member of the same name, so callers can go through Funcs while the work runs in
 * Patches. None of these methods reads or changes ctx itself, keeps any state, or returns a value,
 * so any effect comes only from the Patches call. Calls can therefore be made in any order as far
 * as this class is concerned; any required order comes from what the Patches methods do with the
 * shared ctx. Members are listed in ascending order of their hexadecimal name suffix, with the
 * FUN_ and static_1_ names mixed together by that order.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    /// <summary>
    /// Every member below has this same one-line form: the ctx argument is handed on as is to
    /// Patches under the identical name. The body is a single call with no try/catch, so any
    /// exception thrown inside Patches reaches this method's caller unchanged. A new member here
    /// compiles only if Patches has a member with exactly that name that accepts a RecompContext,
    /// and renaming one side without the other breaks the build.
    /// </summary>
    public static void FUN_037FCBAC(RecompContext ctx) => Patches.FUN_037FCBAC(ctx);
    public static void FUN_037FCC18(RecompContext ctx) => Patches.FUN_037FCC18(ctx);
    public static void FUN_037FCC48(RecompContext ctx) => Patches.FUN_037FCC48(ctx);
    public static void FUN_037FCC4C(RecompContext ctx) => Patches.FUN_037FCC4C(ctx);
    public static void FUN_037FCC78(RecompContext ctx) => Patches.FUN_037FCC78(ctx);
    public static void FUN_037FCCA0(RecompContext ctx) => Patches.FUN_037FCCA0(ctx);
    /// <summary>
    /// A static_1_ name is forwarded exactly like a FUN_ one. The prefix changes nothing about how
    /// ctx is passed; it only decides which Patches member is called.
    /// </summary>
    public static void static_1_037FCCC0(RecompContext ctx) => Patches.static_1_037FCCC0(ctx);
    public static void FUN_037FCCE0(RecompContext ctx) => Patches.FUN_037FCCE0(ctx);
    public static void static_1_037FCD24(RecompContext ctx) => Patches.static_1_037FCD24(ctx);
    public static void FUN_037FCD2C(RecompContext ctx) => Patches.FUN_037FCD2C(ctx);
    public static void FUN_037FCDC8(RecompContext ctx) => Patches.FUN_037FCDC8(ctx);
    public static void static_1_037FCDE8(RecompContext ctx) => Patches.static_1_037FCDE8(ctx);
    public static void FUN_037FCE08(RecompContext ctx) => Patches.FUN_037FCE08(ctx);
    public static void static_1_037FCE34(RecompContext ctx) => Patches.static_1_037FCE34(ctx);
    public static void FUN_037FCE3C(RecompContext ctx) => Patches.FUN_037FCE3C(ctx);
    public static void FUN_037FCE60(RecompContext ctx) => Patches.FUN_037FCE60(ctx);
    public static void FUN_037FCEB4(RecompContext ctx) => Patches.FUN_037FCEB4(ctx);
    public static void FUN_037FCEC4(RecompContext ctx) => Patches.FUN_037FCEC4(ctx);
    public static void static_1_037FCED4(RecompContext ctx) => Patches.static_1_037FCED4(ctx);
    public static void FUN_037FCEE8(RecompContext ctx) => Patches.FUN_037FCEE8(ctx);
    public static void FUN_037FCEF4(RecompContext ctx) => Patches.FUN_037FCEF4(ctx);
    public static void FUN_037FCF08(RecompContext ctx) => Patches.FUN_037FCF08(ctx);
    public static void FUN_037FCF10(RecompContext ctx) => Patches.FUN_037FCF10(ctx);
    public static void FUN_037FCF88(RecompContext ctx) => Patches.FUN_037FCF88(ctx);
    public static void FUN_037FCFA4(RecompContext ctx) => Patches.FUN_037FCFA4(ctx);
    /// <summary>
    /// This suffix follows the previous one in plain hexadecimal order even though its last digit
    /// differs from its neighbours' pattern. The forwarding works the same way, and the name must
    /// still match its Patches counterpart character for character.
    /// </summary>
    public static void FUN_037FCFE2(RecompContext ctx) => Patches.FUN_037FCFE2(ctx);
    public static void FUN_037FD06C(RecompContext ctx) => Patches.FUN_037FD06C(ctx);
    public static void FUN_037FD088(RecompContext ctx) => Patches.FUN_037FD088(ctx);
    public static void FUN_037FD09A(RecompContext ctx) => Patches.FUN_037FD09A(ctx);
    public static void FUN_037FD0AC(RecompContext ctx) => Patches.FUN_037FD0AC(ctx);
    public static void FUN_037FD0D0(RecompContext ctx) => Patches.FUN_037FD0D0(ctx);
    public static void FUN_037FD0DC(RecompContext ctx) => Patches.FUN_037FD0DC(ctx);
    public static void FUN_037FD110(RecompContext ctx) => Patches.FUN_037FD110(ctx);
    public static void FUN_037FD11C(RecompContext ctx) => Patches.FUN_037FD11C(ctx);
    public static void FUN_037FD128(RecompContext ctx) => Patches.FUN_037FD128(ctx);
    public static void FUN_037FD164(RecompContext ctx) => Patches.FUN_037FD164(ctx);
    public static void FUN_037FD1A0(RecompContext ctx) => Patches.FUN_037FD1A0(ctx);
    public static void FUN_037FD1B4(RecompContext ctx) => Patches.FUN_037FD1B4(ctx);
    public static void FUN_037FD1C8(RecompContext ctx) => Patches.FUN_037FD1C8(ctx);
    public static void FUN_037FD1DC(RecompContext ctx) => Patches.FUN_037FD1DC(ctx);
    public static void static_1_037FD1E4(RecompContext ctx) => Patches.static_1_037FD1E4(ctx);
    public static void static_1_037FD1EC(RecompContext ctx) => Patches.static_1_037FD1EC(ctx);
    public static void FUN_037FD210(RecompContext ctx) => Patches.FUN_037FD210(ctx);
    public static void FUN_037FD228(RecompContext ctx) => Patches.FUN_037FD228(ctx);
    public static void FUN_037FD244(RecompContext ctx) => Patches.FUN_037FD244(ctx);
    public static void FUN_037FD28C(RecompContext ctx) => Patches.FUN_037FD28C(ctx);
    public static void FUN_037FD29C(RecompContext ctx) => Patches.FUN_037FD29C(ctx);
    public static void FUN_037FD2B0(RecompContext ctx) => Patches.FUN_037FD2B0(ctx);
    public static void FUN_037FD2D8(RecompContext ctx) => Patches.FUN_037FD2D8(ctx);
    public static void static_1_037FD2E8(RecompContext ctx) => Patches.static_1_037FD2E8(ctx);
    public static void FUN_037FD2F8(RecompContext ctx) => Patches.FUN_037FD2F8(ctx);
    public static void static_1_037FD300(RecompContext ctx) => Patches.static_1_037FD300(ctx);
    public static void FUN_037FD380(RecompContext ctx) => Patches.FUN_037FD380(ctx);
    public static void static_1_037FD3E6(RecompContext ctx) => Patches.static_1_037FD3E6(ctx);
    public static void FUN_037FD488(RecompContext ctx) => Patches.FUN_037FD488(ctx);
    public static void FUN_037FD494(RecompContext ctx) => Patches.FUN_037FD494(ctx);
    public static void FUN_037FD500(RecompContext ctx) => Patches.FUN_037FD500(ctx);
    public static void FUN_037FD534(RecompContext ctx) => Patches.FUN_037FD534(ctx);
    public static void static_1_037FD57C(RecompContext ctx) => Patches.static_1_037FD57C(ctx);
    public static void FUN_037FD598(RecompContext ctx) => Patches.FUN_037FD598(ctx);
    public static void FUN_037FD5DC(RecompContext ctx) => Patches.FUN_037FD5DC(ctx);
    public static void static_1_037FD614(RecompContext ctx) => Patches.static_1_037FD614(ctx);
    public static void FUN_037FD660(RecompContext ctx) => Patches.FUN_037FD660(ctx);
    public static void FUN_037FD670(RecompContext ctx) => Patches.FUN_037FD670(ctx);
    public static void FUN_037FD67C(RecompContext ctx) => Patches.FUN_037FD67C(ctx);
    public static void FUN_037FD698(RecompContext ctx) => Patches.FUN_037FD698(ctx);
    public static void FUN_037FD6E4(RecompContext ctx) => Patches.FUN_037FD6E4(ctx);
    public static void FUN_037FD7FC(RecompContext ctx) => Patches.FUN_037FD7FC(ctx);
    public static void FUN_037FD8C4(RecompContext ctx) => Patches.FUN_037FD8C4(ctx);
    public static void FUN_037FD8D8(RecompContext ctx) => Patches.FUN_037FD8D8(ctx);
    public static void FUN_037FD958(RecompContext ctx) => Patches.FUN_037FD958(ctx);
    public static void FUN_037FD9D0(RecompContext ctx) => Patches.FUN_037FD9D0(ctx);
    public static void FUN_037FD9F4(RecompContext ctx) => Patches.FUN_037FD9F4(ctx);
    public static void FUN_037FDA68(RecompContext ctx) => Patches.FUN_037FDA68(ctx);
    public static void FUN_037FDA78(RecompContext ctx) => Patches.FUN_037FDA78(ctx);
    public static void FUN_037FDADC(RecompContext ctx) => Patches.FUN_037FDADC(ctx);
    public static void FUN_037FDB80(RecompContext ctx) => Patches.FUN_037FDB80(ctx);
    public static void FUN_037FDB90(RecompContext ctx) => Patches.FUN_037FDB90(ctx);
    public static void FUN_037FDC1C(RecompContext ctx) => Patches.FUN_037FDC1C(ctx);
    public static void FUN_037FDC5C(RecompContext ctx) => Patches.FUN_037FDC5C(ctx);
    public static void FUN_037FDC6C(RecompContext ctx) => Patches.FUN_037FDC6C(ctx);
    public static void FUN_037FDC7C(RecompContext ctx) => Patches.FUN_037FDC7C(ctx);
    public static void static_1_037FDD08(RecompContext ctx) => Patches.static_1_037FDD08(ctx);
    public static void FUN_037FDD58(RecompContext ctx) => Patches.FUN_037FDD58(ctx);
    public static void static_1_037FDD90(RecompContext ctx) => Patches.static_1_037FDD90(ctx);
    public static void FUN_037FDD9C(RecompContext ctx) => Patches.FUN_037FDD9C(ctx);
    public static void FUN_037FDE0C(RecompContext ctx) => Patches.FUN_037FDE0C(ctx);
    public static void FUN_037FDE80(RecompContext ctx) => Patches.FUN_037FDE80(ctx);
    public static void FUN_037FDF04(RecompContext ctx) => Patches.FUN_037FDF04(ctx);
    public static void FUN_037FDF14(RecompContext ctx) => Patches.FUN_037FDF14(ctx);
    public static void FUN_037FDFFC(RecompContext ctx) => Patches.FUN_037FDFFC(ctx);
    public static void FUN_037FE040(RecompContext ctx) => Patches.FUN_037FE040(ctx);
    public static void FUN_037FE050(RecompContext ctx) => Patches.FUN_037FE050(ctx);
    public static void FUN_037FE060(RecompContext ctx) => Patches.FUN_037FE060(ctx);
    public static void FUN_037FE0B0(RecompContext ctx) => Patches.FUN_037FE0B0(ctx);
    public static void static_1_037FE0E0(RecompContext ctx) => Patches.static_1_037FE0E0(ctx);
    public static void FUN_037FE0EC(RecompContext ctx) => Patches.FUN_037FE0EC(ctx);
    public static void FUN_037FE124(RecompContext ctx) => Patches.FUN_037FE124(ctx);
    public static void FUN_037FE138(RecompContext ctx) => Patches.FUN_037FE138(ctx);
    public static void FUN_037FE1C8(RecompContext ctx) => Patches.FUN_037FE1C8(ctx);
    public static void FUN_037FE258(RecompContext ctx) => Patches.FUN_037FE258(ctx);
    public static void FUN_037FE2B4(RecompContext ctx) => Patches.FUN_037FE2B4(ctx);
    public static void FUN_037FE2D8(RecompContext ctx) => Patches.FUN_037FE2D8(ctx);
    public static void FUN_037FE320(RecompContext ctx) => Patches.FUN_037FE320(ctx);
    /// <summary>
    /// This one follows the same pass-through rule as the rest. Because it keeps no state of its
    /// own, calling it repeatedly with the same ctx only repeats whatever Patches.static_1_037FE358
    /// does.
    /// </summary>
    public static void static_1_037FE358(RecompContext ctx) => Patches.static_1_037FE358(ctx);
    public static void FUN_037FE378(RecompContext ctx) => Patches.FUN_037FE378(ctx);
    public static void FUN_037FE394(RecompContext ctx) => Patches.FUN_037FE394(ctx);
    public static void static_1_037FE3FC(RecompContext ctx) => Patches.static_1_037FE3FC(ctx);
    public static void FUN_037FE50C(RecompContext ctx) => Patches.FUN_037FE50C(ctx);
    public static void static_1_037FE518(RecompContext ctx) => Patches.static_1_037FE518(ctx);
    public static void FUN_037FE530(RecompContext ctx) => Patches.FUN_037FE530(ctx);
    public static void FUN_037FE570(RecompContext ctx) => Patches.FUN_037FE570(ctx);
    public static void FUN_037FE584(RecompContext ctx) => Patches.FUN_037FE584(ctx);
    public static void FUN_037FE598(RecompContext ctx) => Patches.FUN_037FE598(ctx);
    public static void FUN_037FE5B0(RecompContext ctx) => Patches.FUN_037FE5B0(ctx);
    public static void FUN_037FE5C4(RecompContext ctx) => Patches.FUN_037FE5C4(ctx);
    public static void FUN_037FE5DC(RecompContext ctx) => Patches.FUN_037FE5DC(ctx);
    public static void FUN_037FE5E8(RecompContext ctx) => Patches.FUN_037FE5E8(ctx);
    public static void FUN_037FE600(RecompContext ctx) => Patches.FUN_037FE600(ctx);
    public static void FUN_037FE610(RecompContext ctx) => Patches.FUN_037FE610(ctx);
    public static void FUN_037FE648(RecompContext ctx) => Patches.FUN_037FE648(ctx);
    public static void FUN_037FE654(RecompContext ctx) => Patches.FUN_037FE654(ctx);
    public static void FUN_037FE698(RecompContext ctx) => Patches.FUN_037FE698(ctx);
    public static void FUN_037FE6A4(RecompContext ctx) => Patches.FUN_037FE6A4(ctx);
    public static void FUN_037FE6B0(RecompContext ctx) => Patches.FUN_037FE6B0(ctx);
    public static void FUN_037FE6E8(RecompContext ctx) => Patches.FUN_037FE6E8(ctx);
    public static void FUN_037FE6F4(RecompContext ctx) => Patches.FUN_037FE6F4(ctx);
    public static void FUN_037FE700(RecompContext ctx) => Patches.FUN_037FE700(ctx);
    public static void FUN_037FE740(RecompContext ctx) => Patches.FUN_037FE740(ctx);
    public static void FUN_037FE74C(RecompContext ctx) => Patches.FUN_037FE74C(ctx);
    public static void FUN_037FE758(RecompContext ctx) => Patches.FUN_037FE758(ctx);
    public static void FUN_037FE7AC(RecompContext ctx) => Patches.FUN_037FE7AC(ctx);
    public static void FUN_037FE7CC(RecompContext ctx) => Patches.FUN_037FE7CC(ctx);
    public static void FUN_037FE7E4(RecompContext ctx) => Patches.FUN_037FE7E4(ctx);
    public static void FUN_037FE800(RecompContext ctx) => Patches.FUN_037FE800(ctx);
    public static void FUN_037FE814(RecompContext ctx) => Patches.FUN_037FE814(ctx);
    public static void FUN_037FE82C(RecompContext ctx) => Patches.FUN_037FE82C(ctx);
    public static void FUN_037FE878(RecompContext ctx) => Patches.FUN_037FE878(ctx);
    public static void FUN_037FE90C(RecompContext ctx) => Patches.FUN_037FE90C(ctx);
    public static void FUN_037FEA3C(RecompContext ctx) => Patches.FUN_037FEA3C(ctx);
    public static void FUN_037FEA44(RecompContext ctx) => Patches.FUN_037FEA44(ctx);
    public static void FUN_037FEAA8(RecompContext ctx) => Patches.FUN_037FEAA8(ctx);
    public static void FUN_037FEAB4(RecompContext ctx) => Patches.FUN_037FEAB4(ctx);
    public static void FUN_037FEAC0(RecompContext ctx) => Patches.FUN_037FEAC0(ctx);
    public static void FUN_037FEACC(RecompContext ctx) => Patches.FUN_037FEACC(ctx);
    public static void FUN_037FEAD8(RecompContext ctx) => Patches.FUN_037FEAD8(ctx);
    public static void FUN_037FEAE4(RecompContext ctx) => Patches.FUN_037FEAE4(ctx);
    public static void FUN_037FEB1C(RecompContext ctx) => Patches.FUN_037FEB1C(ctx);
    public static void FUN_037FEB24(RecompContext ctx) => Patches.FUN_037FEB24(ctx);
    /// <summary>
    /// Here too, ctx is not checked before it is forwarded. A null ctx reaches
    /// Patches.static_1_037FEB76 as is, and what happens then depends on that method alone.
    /// </summary>
    public static void static_1_037FEB76(RecompContext ctx) => Patches.static_1_037FEB76(ctx);
    public static void FUN_037FEB8E(RecompContext ctx) => Patches.FUN_037FEB8E(ctx);
    public static void FUN_037FEBB8(RecompContext ctx) => Patches.FUN_037FEBB8(ctx);
    public static void FUN_037FEBC4(RecompContext ctx) => Patches.FUN_037FEBC4(ctx);
    public static void FUN_037FEBD0(RecompContext ctx) => Patches.FUN_037FEBD0(ctx);
    public static void FUN_037FEC20(RecompContext ctx) => Patches.FUN_037FEC20(ctx);
    public static void FUN_037FEC48(RecompContext ctx) => Patches.FUN_037FEC48(ctx);
    public static void FUN_037FEC78(RecompContext ctx) => Patches.FUN_037FEC78(ctx);
    public static void FUN_037FECBC(RecompContext ctx) => Patches.FUN_037FECBC(ctx);
    public static void FUN_037FED50(RecompContext ctx) => Patches.FUN_037FED50(ctx);
    public static void FUN_037FED88(RecompContext ctx) => Patches.FUN_037FED88(ctx);
    public static void FUN_037FED9C(RecompContext ctx) => Patches.FUN_037FED9C(ctx);
    public static void FUN_037FEDB0(RecompContext ctx) => Patches.FUN_037FEDB0(ctx);
    public static void FUN_037FEDC0(RecompContext ctx) => Patches.FUN_037FEDC0(ctx);
    public static void FUN_037FEDF4(RecompContext ctx) => Patches.FUN_037FEDF4(ctx);
    public static void FUN_037FEE30(RecompContext ctx) => Patches.FUN_037FEE30(ctx);
    public static void FUN_037FEE6C(RecompContext ctx) => Patches.FUN_037FEE6C(ctx);
    public static void FUN_037FEE78(RecompContext ctx) => Patches.FUN_037FEE78(ctx);
    public static void FUN_037FEEA8(RecompContext ctx) => Patches.FUN_037FEEA8(ctx);
    public static void FUN_037FEF3C(RecompContext ctx) => Patches.FUN_037FEF3C(ctx);
    public static void FUN_037FEFB4(RecompContext ctx) => Patches.FUN_037FEFB4(ctx);
    public static void FUN_037FF024(RecompContext ctx) => Patches.FUN_037FF024(ctx);
    public static void FUN_037FF04C(RecompContext ctx) => Patches.FUN_037FF04C(ctx);
    public static void FUN_037FF0A0(RecompContext ctx) => Patches.FUN_037FF0A0(ctx);
    public static void FUN_037FF0B4(RecompContext ctx) => Patches.FUN_037FF0B4(ctx);
    public static void FUN_037FF108(RecompContext ctx) => Patches.FUN_037FF108(ctx);
    public static void FUN_037FF120(RecompContext ctx) => Patches.FUN_037FF120(ctx);
    public static void static_1_037FF164(RecompContext ctx) => Patches.static_1_037FF164(ctx);
    public static void FUN_037FF170(RecompContext ctx) => Patches.FUN_037FF170(ctx);
    public static void FUN_037FF1B4(RecompContext ctx) => Patches.FUN_037FF1B4(ctx);
    public static void FUN_037FF1F4(RecompContext ctx) => Patches.FUN_037FF1F4(ctx);
    public static void static_1_037FF202(RecompContext ctx) => Patches.static_1_037FF202(ctx);
    public static void FUN_037FF206(RecompContext ctx) => Patches.FUN_037FF206(ctx);
    public static void static_1_037FF210(RecompContext ctx) => Patches.static_1_037FF210(ctx);
    public static void FUN_037FF214(RecompContext ctx) => Patches.FUN_037FF214(ctx);
    public static void FUN_037FF280(RecompContext ctx) => Patches.FUN_037FF280(ctx);
    public static void FUN_037FF2A2(RecompContext ctx) => Patches.FUN_037FF2A2(ctx);
    public static void FUN_037FF2B0(RecompContext ctx) => Patches.FUN_037FF2B0(ctx);
    public static void FUN_037FF2BC(RecompContext ctx) => Patches.FUN_037FF2BC(ctx);
    public static void FUN_037FF2C8(RecompContext ctx) => Patches.FUN_037FF2C8(ctx);
    public static void FUN_037FF2D4(RecompContext ctx) => Patches.FUN_037FF2D4(ctx);
    public static void FUN_037FF328(RecompContext ctx) => Patches.FUN_037FF328(ctx);
    public static void FUN_037FF368(RecompContext ctx) => Patches.FUN_037FF368(ctx);
    public static void FUN_037FF38C(RecompContext ctx) => Patches.FUN_037FF38C(ctx);
    public static void FUN_037FF3D0(RecompContext ctx) => Patches.FUN_037FF3D0(ctx);
    public static void FUN_037FF3DC(RecompContext ctx) => Patches.FUN_037FF3DC(ctx);
    public static void FUN_037FF3E8(RecompContext ctx) => Patches.FUN_037FF3E8(ctx);
    public static void FUN_037FF424(RecompContext ctx) => Patches.FUN_037FF424(ctx);
    public static void FUN_037FF434(RecompContext ctx) => Patches.FUN_037FF434(ctx);
    public static void FUN_037FF448(RecompContext ctx) => Patches.FUN_037FF448(ctx);
    public static void FUN_037FF44C(RecompContext ctx) => Patches.FUN_037FF44C(ctx);
    public static void FUN_037FF450(RecompContext ctx) => Patches.FUN_037FF450(ctx);
    public static void FUN_037FF464(RecompContext ctx) => Patches.FUN_037FF464(ctx);
    /// <summary>
    /// This is the last entry and has the highest suffix in the list. The ascending order is kept
    /// only by arrangement: the compiler does not need it, and calls resolve by name, not by
    /// position. A member with a larger suffix would go after this one to keep the order.
    /// </summary>
    public static void FUN_037FF510(RecompContext ctx) => Patches.FUN_037FF510(ctx);
}
