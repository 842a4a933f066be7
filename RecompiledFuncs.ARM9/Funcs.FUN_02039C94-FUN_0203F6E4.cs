/*
 * Exposes a flat set of public static methods, each taking a RecompContext and handing it straight
 * to the Invoke of the identically named member under Funcs.Patches. No method here reads, changes
 * or checks ctx, keeps state, or returns a value. All behaviour and every effect on the context
 * therefore come from the invoked member. Methods are listed in ascending order of their
 * hexadecimal suffix, and the two static_0_ entries follow the same forwarding pattern as the FUN_
 * ones.
 */
using System.Runtime.CompilerServices;
using LibRecomp;


namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        /// <summary>
        /// Expression-bodied, with no code before or after the call. ctx goes through unchanged,
        /// and a null ctx is passed on without being checked or rejected. Any exception thrown by
        /// Invoke propagates straight to the caller because nothing here catches it.
        /// Funcs.Patches.FUN_02039C94 is evaluated anew on every call rather than stored, and every
        /// method below has this same shape.
        /// </summary>
        public static void FUN_02039C94(RecompContext ctx) => Funcs.Patches.FUN_02039C94.Invoke(ctx);
        public static void FUN_02039E74(RecompContext ctx) => Funcs.Patches.FUN_02039E74.Invoke(ctx);
        public static void FUN_02039F38(RecompContext ctx) => Funcs.Patches.FUN_02039F38.Invoke(ctx);
        public static void FUN_02039F84(RecompContext ctx) => Funcs.Patches.FUN_02039F84.Invoke(ctx);
        public static void FUN_02039FC4(RecompContext ctx) => Funcs.Patches.FUN_02039FC4.Invoke(ctx);
        public static void FUN_02039FF4(RecompContext ctx) => Funcs.Patches.FUN_02039FF4.Invoke(ctx);
        public static void FUN_0203A024(RecompContext ctx) => Funcs.Patches.FUN_0203A024.Invoke(ctx);
        public static void FUN_0203A054(RecompContext ctx) => Funcs.Patches.FUN_0203A054.Invoke(ctx);
        public static void FUN_0203A0D4(RecompContext ctx) => Funcs.Patches.FUN_0203A0D4.Invoke(ctx);
        public static void FUN_0203A13C(RecompContext ctx) => Funcs.Patches.FUN_0203A13C.Invoke(ctx);
        public static void FUN_0203A1C4(RecompContext ctx) => Funcs.Patches.FUN_0203A1C4.Invoke(ctx);
        public static void FUN_0203A328(RecompContext ctx) => Funcs.Patches.FUN_0203A328.Invoke(ctx);
        public static void FUN_0203A3E8(RecompContext ctx) => Funcs.Patches.FUN_0203A3E8.Invoke(ctx);
        public static void FUN_0203A43C(RecompContext ctx) => Funcs.Patches.FUN_0203A43C.Invoke(ctx);
        public static void FUN_0203A580(RecompContext ctx) => Funcs.Patches.FUN_0203A580.Invoke(ctx);
        public static void FUN_0203A784(RecompContext ctx) => Funcs.Patches.FUN_0203A784.Invoke(ctx);
        public static void FUN_0203A7E4(RecompContext ctx) => Funcs.Patches.FUN_0203A7E4.Invoke(ctx);
        public static void FUN_0203A884(RecompContext ctx) => Funcs.Patches.FUN_0203A884.Invoke(ctx);
        public static void FUN_0203AAE4(RecompContext ctx) => Funcs.Patches.FUN_0203AAE4.Invoke(ctx);
        public static void FUN_0203AB74(RecompContext ctx) => Funcs.Patches.FUN_0203AB74.Invoke(ctx);
        public static void FUN_0203AB9C(RecompContext ctx) => Funcs.Patches.FUN_0203AB9C.Invoke(ctx);
        public static void FUN_0203AD9C(RecompContext ctx) => Funcs.Patches.FUN_0203AD9C.Invoke(ctx);
        public static void FUN_0203AE34(RecompContext ctx) => Funcs.Patches.FUN_0203AE34.Invoke(ctx);
        public static void FUN_0203AE98(RecompContext ctx) => Funcs.Patches.FUN_0203AE98.Invoke(ctx);
        public static void FUN_0203AEAC(RecompContext ctx) => Funcs.Patches.FUN_0203AEAC.Invoke(ctx);
        public static void FUN_0203AF14(RecompContext ctx) => Funcs.Patches.FUN_0203AF14.Invoke(ctx);
        public static void FUN_0203AF24(RecompContext ctx) => Funcs.Patches.FUN_0203AF24.Invoke(ctx);
        public static void FUN_0203AF70(RecompContext ctx) => Funcs.Patches.FUN_0203AF70.Invoke(ctx);
        public static void FUN_0203AFB4(RecompContext ctx) => Funcs.Patches.FUN_0203AFB4.Invoke(ctx);
        public static void FUN_0203AFF8(RecompContext ctx) => Funcs.Patches.FUN_0203AFF8.Invoke(ctx);
        public static void FUN_0203B010(RecompContext ctx) => Funcs.Patches.FUN_0203B010.Invoke(ctx);
        public static void FUN_0203B038(RecompContext ctx) => Funcs.Patches.FUN_0203B038.Invoke(ctx);
        public static void FUN_0203B10C(RecompContext ctx) => Funcs.Patches.FUN_0203B10C.Invoke(ctx);
        public static void FUN_0203B180(RecompContext ctx) => Funcs.Patches.FUN_0203B180.Invoke(ctx);
        public static void FUN_0203B1A4(RecompContext ctx) => Funcs.Patches.FUN_0203B1A4.Invoke(ctx);
        public static void FUN_0203B1CC(RecompContext ctx) => Funcs.Patches.FUN_0203B1CC.Invoke(ctx);
        public static void FUN_0203B2AC(RecompContext ctx) => Funcs.Patches.FUN_0203B2AC.Invoke(ctx);
        public static void FUN_0203B2C0(RecompContext ctx) => Funcs.Patches.FUN_0203B2C0.Invoke(ctx);
        public static void FUN_0203B2F0(RecompContext ctx) => Funcs.Patches.FUN_0203B2F0.Invoke(ctx);
        public static void FUN_0203B360(RecompContext ctx) => Funcs.Patches.FUN_0203B360.Invoke(ctx);
        public static void FUN_0203B4A0(RecompContext ctx) => Funcs.Patches.FUN_0203B4A0.Invoke(ctx);
        public static void FUN_0203B540(RecompContext ctx) => Funcs.Patches.FUN_0203B540.Invoke(ctx);
        public static void FUN_0203B5A0(RecompContext ctx) => Funcs.Patches.FUN_0203B5A0.Invoke(ctx);
        public static void FUN_0203B604(RecompContext ctx) => Funcs.Patches.FUN_0203B604.Invoke(ctx);
        public static void FUN_0203B63C(RecompContext ctx) => Funcs.Patches.FUN_0203B63C.Invoke(ctx);
        public static void FUN_0203B710(RecompContext ctx) => Funcs.Patches.FUN_0203B710.Invoke(ctx);
        public static void FUN_0203B768(RecompContext ctx) => Funcs.Patches.FUN_0203B768.Invoke(ctx);
        public static void FUN_0203B7C0(RecompContext ctx) => Funcs.Patches.FUN_0203B7C0.Invoke(ctx);
        public static void FUN_0203B81C(RecompContext ctx) => Funcs.Patches.FUN_0203B81C.Invoke(ctx);
        public static void FUN_0203B938(RecompContext ctx) => Funcs.Patches.FUN_0203B938.Invoke(ctx);
        public static void FUN_0203B97C(RecompContext ctx) => Funcs.Patches.FUN_0203B97C.Invoke(ctx);
        public static void FUN_0203B990(RecompContext ctx) => Funcs.Patches.FUN_0203B990.Invoke(ctx);
        public static void FUN_0203B9DC(RecompContext ctx) => Funcs.Patches.FUN_0203B9DC.Invoke(ctx);
        public static void FUN_0203B9E8(RecompContext ctx) => Funcs.Patches.FUN_0203B9E8.Invoke(ctx);
        public static void FUN_0203BA00(RecompContext ctx) => Funcs.Patches.FUN_0203BA00.Invoke(ctx);
        public static void FUN_0203BA30(RecompContext ctx) => Funcs.Patches.FUN_0203BA30.Invoke(ctx);
        public static void FUN_0203BA44(RecompContext ctx) => Funcs.Patches.FUN_0203BA44.Invoke(ctx);
        public static void FUN_0203BA70(RecompContext ctx) => Funcs.Patches.FUN_0203BA70.Invoke(ctx);
        public static void FUN_0203BD00(RecompContext ctx) => Funcs.Patches.FUN_0203BD00.Invoke(ctx);
        public static void FUN_0203BF0C(RecompContext ctx) => Funcs.Patches.FUN_0203BF0C.Invoke(ctx);
        public static void FUN_0203BF28(RecompContext ctx) => Funcs.Patches.FUN_0203BF28.Invoke(ctx);
        public static void FUN_0203BF68(RecompContext ctx) => Funcs.Patches.FUN_0203BF68.Invoke(ctx);
        public static void FUN_0203BF84(RecompContext ctx) => Funcs.Patches.FUN_0203BF84.Invoke(ctx);
        public static void FUN_0203BFD8(RecompContext ctx) => Funcs.Patches.FUN_0203BFD8.Invoke(ctx);
        public static void FUN_0203BFF4(RecompContext ctx) => Funcs.Patches.FUN_0203BFF4.Invoke(ctx);
        public static void FUN_0203C018(RecompContext ctx) => Funcs.Patches.FUN_0203C018.Invoke(ctx);
        public static void FUN_0203C02C(RecompContext ctx) => Funcs.Patches.FUN_0203C02C.Invoke(ctx);
        public static void FUN_0203C048(RecompContext ctx) => Funcs.Patches.FUN_0203C048.Invoke(ctx);
        public static void FUN_0203C05C(RecompContext ctx) => Funcs.Patches.FUN_0203C05C.Invoke(ctx);
        public static void FUN_0203C078(RecompContext ctx) => Funcs.Patches.FUN_0203C078.Invoke(ctx);
        public static void FUN_0203C094(RecompContext ctx) => Funcs.Patches.FUN_0203C094.Invoke(ctx);
        public static void FUN_0203C0A0(RecompContext ctx) => Funcs.Patches.FUN_0203C0A0.Invoke(ctx);
        public static void FUN_0203C0AC(RecompContext ctx) => Funcs.Patches.FUN_0203C0AC.Invoke(ctx);
        public static void FUN_0203C0B8(RecompContext ctx) => Funcs.Patches.FUN_0203C0B8.Invoke(ctx);
        public static void FUN_0203C0D8(RecompContext ctx) => Funcs.Patches.FUN_0203C0D8.Invoke(ctx);
        public static void FUN_0203C118(RecompContext ctx) => Funcs.Patches.FUN_0203C118.Invoke(ctx);
        public static void FUN_0203C138(RecompContext ctx) => Funcs.Patches.FUN_0203C138.Invoke(ctx);
        public static void FUN_0203C160(RecompContext ctx) => Funcs.Patches.FUN_0203C160.Invoke(ctx);
        public static void FUN_0203C1A0(RecompContext ctx) => Funcs.Patches.FUN_0203C1A0.Invoke(ctx);
        public static void FUN_0203C1A4(RecompContext ctx) => Funcs.Patches.FUN_0203C1A4.Invoke(ctx);
        /// <summary>
        /// The static_0_ prefix is kept as it stands. The method forwards to the Patches member of
        /// the same name exactly as the FUN_ methods do, and sits between FUN_0203C1A4 and
        /// FUN_0203C1B8 to keep the ascending suffix order.
        /// </summary>
        public static void static_0_0203C1A8(RecompContext ctx) => Funcs.Patches.static_0_0203C1A8.Invoke(ctx);
        public static void FUN_0203C1B8(RecompContext ctx) => Funcs.Patches.FUN_0203C1B8.Invoke(ctx);
        public static void FUN_0203C204(RecompContext ctx) => Funcs.Patches.FUN_0203C204.Invoke(ctx);
        public static void FUN_0203C2C8(RecompContext ctx) => Funcs.Patches.FUN_0203C2C8.Invoke(ctx);
        public static void FUN_0203C2F8(RecompContext ctx) => Funcs.Patches.FUN_0203C2F8.Invoke(ctx);
        public static void FUN_0203C34C(RecompContext ctx) => Funcs.Patches.FUN_0203C34C.Invoke(ctx);
        public static void FUN_0203C3A0(RecompContext ctx) => Funcs.Patches.FUN_0203C3A0.Invoke(ctx);
        public static void FUN_0203C45C(RecompContext ctx) => Funcs.Patches.FUN_0203C45C.Invoke(ctx);
        public static void FUN_0203C4BC(RecompContext ctx) => Funcs.Patches.FUN_0203C4BC.Invoke(ctx);
        public static void FUN_0203C534(RecompContext ctx) => Funcs.Patches.FUN_0203C534.Invoke(ctx);
        public static void FUN_0203C5FC(RecompContext ctx) => Funcs.Patches.FUN_0203C5FC.Invoke(ctx);
        public static void FUN_0203C8C0(RecompContext ctx) => Funcs.Patches.FUN_0203C8C0.Invoke(ctx);
        public static void FUN_0203C918(RecompContext ctx) => Funcs.Patches.FUN_0203C918.Invoke(ctx);
        public static void FUN_0203C964(RecompContext ctx) => Funcs.Patches.FUN_0203C964.Invoke(ctx);
        public static void FUN_0203C9B0(RecompContext ctx) => Funcs.Patches.FUN_0203C9B0.Invoke(ctx);
        public static void FUN_0203CCA4(RecompContext ctx) => Funcs.Patches.FUN_0203CCA4.Invoke(ctx);
        public static void FUN_0203CCB8(RecompContext ctx) => Funcs.Patches.FUN_0203CCB8.Invoke(ctx);
        public static void FUN_0203CCE4(RecompContext ctx) => Funcs.Patches.FUN_0203CCE4.Invoke(ctx);
        public static void FUN_0203CD20(RecompContext ctx) => Funcs.Patches.FUN_0203CD20.Invoke(ctx);
        public static void FUN_0203CD8C(RecompContext ctx) => Funcs.Patches.FUN_0203CD8C.Invoke(ctx);
        public static void FUN_0203CDF8(RecompContext ctx) => Funcs.Patches.FUN_0203CDF8.Invoke(ctx);
        public static void FUN_0203CE5C(RecompContext ctx) => Funcs.Patches.FUN_0203CE5C.Invoke(ctx);
        public static void FUN_0203CEB4(RecompContext ctx) => Funcs.Patches.FUN_0203CEB4.Invoke(ctx);
        public static void FUN_0203CED8(RecompContext ctx) => Funcs.Patches.FUN_0203CED8.Invoke(ctx);
        public static void FUN_0203CFA8(RecompContext ctx) => Funcs.Patches.FUN_0203CFA8.Invoke(ctx);
        public static void FUN_0203CFD0(RecompContext ctx) => Funcs.Patches.FUN_0203CFD0.Invoke(ctx);
        public static void FUN_0203D000(RecompContext ctx) => Funcs.Patches.FUN_0203D000.Invoke(ctx);
        public static void FUN_0203D030(RecompContext ctx) => Funcs.Patches.FUN_0203D030.Invoke(ctx);
        public static void FUN_0203D064(RecompContext ctx) => Funcs.Patches.FUN_0203D064.Invoke(ctx);
        public static void FUN_0203D090(RecompContext ctx) => Funcs.Patches.FUN_0203D090.Invoke(ctx);
        public static void FUN_0203D0A8(RecompContext ctx) => Funcs.Patches.FUN_0203D0A8.Invoke(ctx);
        public static void FUN_0203D0AC(RecompContext ctx) => Funcs.Patches.FUN_0203D0AC.Invoke(ctx);
        public static void FUN_0203D0CC(RecompContext ctx) => Funcs.Patches.FUN_0203D0CC.Invoke(ctx);
        public static void FUN_0203D0EC(RecompContext ctx) => Funcs.Patches.FUN_0203D0EC.Invoke(ctx);
        public static void FUN_0203D120(RecompContext ctx) => Funcs.Patches.FUN_0203D120.Invoke(ctx);
        public static void FUN_0203D1BC(RecompContext ctx) => Funcs.Patches.FUN_0203D1BC.Invoke(ctx);
        public static void FUN_0203D24C(RecompContext ctx) => Funcs.Patches.FUN_0203D24C.Invoke(ctx);
        public static void FUN_0203D284(RecompContext ctx) => Funcs.Patches.FUN_0203D284.Invoke(ctx);
        public static void FUN_0203D2B4(RecompContext ctx) => Funcs.Patches.FUN_0203D2B4.Invoke(ctx);
        public static void FUN_0203D2E4(RecompContext ctx) => Funcs.Patches.FUN_0203D2E4.Invoke(ctx);
        public static void FUN_0203D2F8(RecompContext ctx) => Funcs.Patches.FUN_0203D2F8.Invoke(ctx);
        public static void FUN_0203D32C(RecompContext ctx) => Funcs.Patches.FUN_0203D32C.Invoke(ctx);
        public static void FUN_0203D338(RecompContext ctx) => Funcs.Patches.FUN_0203D338.Invoke(ctx);
        public static void FUN_0203D358(RecompContext ctx) => Funcs.Patches.FUN_0203D358.Invoke(ctx);
        public static void FUN_0203D378(RecompContext ctx) => Funcs.Patches.FUN_0203D378.Invoke(ctx);
        public static void FUN_0203D398(RecompContext ctx) => Funcs.Patches.FUN_0203D398.Invoke(ctx);
        public static void FUN_0203D3B8(RecompContext ctx) => Funcs.Patches.FUN_0203D3B8.Invoke(ctx);
        public static void FUN_0203D410(RecompContext ctx) => Funcs.Patches.FUN_0203D410.Invoke(ctx);
        public static void FUN_0203D4A0(RecompContext ctx) => Funcs.Patches.FUN_0203D4A0.Invoke(ctx);
        public static void FUN_0203D500(RecompContext ctx) => Funcs.Patches.FUN_0203D500.Invoke(ctx);
        public static void FUN_0203D588(RecompContext ctx) => Funcs.Patches.FUN_0203D588.Invoke(ctx);
        public static void FUN_0203D5BC(RecompContext ctx) => Funcs.Patches.FUN_0203D5BC.Invoke(ctx);
        public static void FUN_0203D608(RecompContext ctx) => Funcs.Patches.FUN_0203D608.Invoke(ctx);
        public static void FUN_0203D640(RecompContext ctx) => Funcs.Patches.FUN_0203D640.Invoke(ctx);
        public static void FUN_0203D684(RecompContext ctx) => Funcs.Patches.FUN_0203D684.Invoke(ctx);
        public static void FUN_0203D6B4(RecompContext ctx) => Funcs.Patches.FUN_0203D6B4.Invoke(ctx);
        public static void FUN_0203D710(RecompContext ctx) => Funcs.Patches.FUN_0203D710.Invoke(ctx);
        public static void FUN_0203D770(RecompContext ctx) => Funcs.Patches.FUN_0203D770.Invoke(ctx);
        public static void FUN_0203D790(RecompContext ctx) => Funcs.Patches.FUN_0203D790.Invoke(ctx);
        public static void FUN_0203D7B8(RecompContext ctx) => Funcs.Patches.FUN_0203D7B8.Invoke(ctx);
        public static void FUN_0203D7F4(RecompContext ctx) => Funcs.Patches.FUN_0203D7F4.Invoke(ctx);
        public static void FUN_0203D848(RecompContext ctx) => Funcs.Patches.FUN_0203D848.Invoke(ctx);
        public static void FUN_0203D89C(RecompContext ctx) => Funcs.Patches.FUN_0203D89C.Invoke(ctx);
        public static void FUN_0203D8C0(RecompContext ctx) => Funcs.Patches.FUN_0203D8C0.Invoke(ctx);
        public static void FUN_0203D8F4(RecompContext ctx) => Funcs.Patches.FUN_0203D8F4.Invoke(ctx);
        public static void FUN_0203D918(RecompContext ctx) => Funcs.Patches.FUN_0203D918.Invoke(ctx);
        public static void FUN_0203D9F4(RecompContext ctx) => Funcs.Patches.FUN_0203D9F4.Invoke(ctx);
        public static void FUN_0203DB64(RecompContext ctx) => Funcs.Patches.FUN_0203DB64.Invoke(ctx);
        public static void FUN_0203DB8C(RecompContext ctx) => Funcs.Patches.FUN_0203DB8C.Invoke(ctx);
        public static void FUN_0203DBC0(RecompContext ctx) => Funcs.Patches.FUN_0203DBC0.Invoke(ctx);
        public static void FUN_0203DBD8(RecompContext ctx) => Funcs.Patches.FUN_0203DBD8.Invoke(ctx);
        public static void FUN_0203DC00(RecompContext ctx) => Funcs.Patches.FUN_0203DC00.Invoke(ctx);
        public static void FUN_0203DC3C(RecompContext ctx) => Funcs.Patches.FUN_0203DC3C.Invoke(ctx);
        public static void FUN_0203DC78(RecompContext ctx) => Funcs.Patches.FUN_0203DC78.Invoke(ctx);
        public static void FUN_0203DCBC(RecompContext ctx) => Funcs.Patches.FUN_0203DCBC.Invoke(ctx);
        public static void FUN_0203DD04(RecompContext ctx) => Funcs.Patches.FUN_0203DD04.Invoke(ctx);
        public static void FUN_0203DD4C(RecompContext ctx) => Funcs.Patches.FUN_0203DD4C.Invoke(ctx);
        public static void FUN_0203DD8C(RecompContext ctx) => Funcs.Patches.FUN_0203DD8C.Invoke(ctx);
        public static void FUN_0203DDB4(RecompContext ctx) => Funcs.Patches.FUN_0203DDB4.Invoke(ctx);
        public static void FUN_0203DDD4(RecompContext ctx) => Funcs.Patches.FUN_0203DDD4.Invoke(ctx);
        public static void FUN_0203DE1C(RecompContext ctx) => Funcs.Patches.FUN_0203DE1C.Invoke(ctx);
        public static void FUN_0203DEA0(RecompContext ctx) => Funcs.Patches.FUN_0203DEA0.Invoke(ctx);
        public static void FUN_0203DECC(RecompContext ctx) => Funcs.Patches.FUN_0203DECC.Invoke(ctx);
        public static void FUN_0203DEF0(RecompContext ctx) => Funcs.Patches.FUN_0203DEF0.Invoke(ctx);
        public static void FUN_0203DF18(RecompContext ctx) => Funcs.Patches.FUN_0203DF18.Invoke(ctx);
        public static void FUN_0203DFEC(RecompContext ctx) => Funcs.Patches.FUN_0203DFEC.Invoke(ctx);
        public static void FUN_0203E024(RecompContext ctx) => Funcs.Patches.FUN_0203E024.Invoke(ctx);
        public static void FUN_0203E0E8(RecompContext ctx) => Funcs.Patches.FUN_0203E0E8.Invoke(ctx);
        public static void FUN_0203E108(RecompContext ctx) => Funcs.Patches.FUN_0203E108.Invoke(ctx);
        public static void FUN_0203E11C(RecompContext ctx) => Funcs.Patches.FUN_0203E11C.Invoke(ctx);
        public static void FUN_0203E120(RecompContext ctx) => Funcs.Patches.FUN_0203E120.Invoke(ctx);
        /// <summary>
        /// Same forwarding shape under the static_0_ prefix. Its suffix 0203E12E falls between
        /// FUN_0203E120 and FUN_0203E138, which is where it is placed.
        /// </summary>
        public static void static_0_0203E12E(RecompContext ctx) => Funcs.Patches.static_0_0203E12E.Invoke(ctx);
        public static void FUN_0203E138(RecompContext ctx) => Funcs.Patches.FUN_0203E138.Invoke(ctx);
        public static void FUN_0203E174(RecompContext ctx) => Funcs.Patches.FUN_0203E174.Invoke(ctx);
        public static void FUN_0203E18C(RecompContext ctx) => Funcs.Patches.FUN_0203E18C.Invoke(ctx);
        public static void FUN_0203E1E0(RecompContext ctx) => Funcs.Patches.FUN_0203E1E0.Invoke(ctx);
        public static void FUN_0203E234(RecompContext ctx) => Funcs.Patches.FUN_0203E234.Invoke(ctx);
        public static void FUN_0203E30C(RecompContext ctx) => Funcs.Patches.FUN_0203E30C.Invoke(ctx);
        public static void FUN_0203E378(RecompContext ctx) => Funcs.Patches.FUN_0203E378.Invoke(ctx);
        public static void FUN_0203E3C8(RecompContext ctx) => Funcs.Patches.FUN_0203E3C8.Invoke(ctx);
        public static void FUN_0203E420(RecompContext ctx) => Funcs.Patches.FUN_0203E420.Invoke(ctx);
        public static void FUN_0203E43C(RecompContext ctx) => Funcs.Patches.FUN_0203E43C.Invoke(ctx);
        public static void FUN_0203E4AC(RecompContext ctx) => Funcs.Patches.FUN_0203E4AC.Invoke(ctx);
        public static void FUN_0203E4C4(RecompContext ctx) => Funcs.Patches.FUN_0203E4C4.Invoke(ctx);
        public static void FUN_0203E574(RecompContext ctx) => Funcs.Patches.FUN_0203E574.Invoke(ctx);
        public static void FUN_0203E628(RecompContext ctx) => Funcs.Patches.FUN_0203E628.Invoke(ctx);
        public static void FUN_0203E774(RecompContext ctx) => Funcs.Patches.FUN_0203E774.Invoke(ctx);
        public static void FUN_0203E918(RecompContext ctx) => Funcs.Patches.FUN_0203E918.Invoke(ctx);
        public static void FUN_0203E92C(RecompContext ctx) => Funcs.Patches.FUN_0203E92C.Invoke(ctx);
        public static void FUN_0203EA64(RecompContext ctx) => Funcs.Patches.FUN_0203EA64.Invoke(ctx);
        public static void FUN_0203EABC(RecompContext ctx) => Funcs.Patches.FUN_0203EABC.Invoke(ctx);
        public static void FUN_0203EBD8(RecompContext ctx) => Funcs.Patches.FUN_0203EBD8.Invoke(ctx);
        public static void FUN_0203EC30(RecompContext ctx) => Funcs.Patches.FUN_0203EC30.Invoke(ctx);
        public static void FUN_0203EC88(RecompContext ctx) => Funcs.Patches.FUN_0203EC88.Invoke(ctx);
        public static void FUN_0203EE28(RecompContext ctx) => Funcs.Patches.FUN_0203EE28.Invoke(ctx);
        public static void FUN_0203EF1C(RecompContext ctx) => Funcs.Patches.FUN_0203EF1C.Invoke(ctx);
        public static void FUN_0203F100(RecompContext ctx) => Funcs.Patches.FUN_0203F100.Invoke(ctx);
        public static void FUN_0203F15C(RecompContext ctx) => Funcs.Patches.FUN_0203F15C.Invoke(ctx);
        public static void FUN_0203F2FC(RecompContext ctx) => Funcs.Patches.FUN_0203F2FC.Invoke(ctx);
        public static void FUN_0203F478(RecompContext ctx) => Funcs.Patches.FUN_0203F478.Invoke(ctx);
        public static void FUN_0203F4D0(RecompContext ctx) => Funcs.Patches.FUN_0203F4D0.Invoke(ctx);
        public static void FUN_0203F644(RecompContext ctx) => Funcs.Patches.FUN_0203F644.Invoke(ctx);
        /// <summary>
        /// Last entry, and its name matches the upper end of the range in the file path. The
        /// caller-facing name and the Patches member name are written separately on each line and
        /// nothing ties them together. A forwarder added here must therefore repeat the same name
        /// on both sides of the arrow, as every line above does, or a call will reach a different
        /// member.
        /// </summary>
        public static void FUN_0203F6E4(RecompContext ctx) => Funcs.Patches.FUN_0203F6E4.Invoke(ctx);
    }
}
