/*
 * Routes each call into a same-named member of Funcs.Patches, so every public method here is a
 * one-line pass-through. Each method takes a RecompContext, hands it unchanged to that member's
 * Invoke and returns nothing. Any effect a caller sees comes through the context or other shared
 * state, never through a return value. The wrappers hold no state of their own, do not call one
 * another and impose no order between calls, so any sequencing or chaining is decided inside the
 * Invoke targets.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    /// <summary>
    /// ctx is passed on as received, with no null check. A null or half-filled context reaches the
    /// Invoke target unchanged, and what happens then depends entirely on that target. Exceptions
    /// thrown by Invoke also propagate straight to the caller, because there is no try/catch here.
    /// </summary>
    public static void FUN_020CF678(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF678.Invoke(ctx); }
    /// <summary>
    /// Nothing is stored in the wrapper itself. Each call resolves Funcs.Patches.FUN_020CF68C at
    /// that moment and uses whatever it provides then.
    /// </summary>
    public static void FUN_020CF68C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF68C.Invoke(ctx); }
    public static void FUN_020CF6B0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF6B0.Invoke(ctx); }
    public static void FUN_020CF6D0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF6D0.Invoke(ctx); }
    public static void FUN_020CF6F8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF6F8.Invoke(ctx); }
    public static void FUN_020CF7D8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF7D8.Invoke(ctx); }
    public static void FUN_020CF830(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF830.Invoke(ctx); }
    public static void FUN_020CF88C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF88C.Invoke(ctx); }
    public static void FUN_020CF8B4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF8B4.Invoke(ctx); }
    public static void FUN_020CF8DC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF8DC.Invoke(ctx); }
    public static void FUN_020CF9D4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CF9D4.Invoke(ctx); }
    public static void FUN_020CFA40(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFA40.Invoke(ctx); }
    public static void FUN_020CFA84(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFA84.Invoke(ctx); }
    public static void FUN_020CFAC4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFAC4.Invoke(ctx); }
    public static void FUN_020CFADC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFADC.Invoke(ctx); }
    public static void FUN_020CFB34(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFB34.Invoke(ctx); }
    public static void FUN_020CFB44(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFB44.Invoke(ctx); }
    public static void FUN_020CFB58(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFB58.Invoke(ctx); }
    public static void FUN_020CFB7C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFB7C.Invoke(ctx); }
    public static void FUN_020CFBF0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFBF0.Invoke(ctx); }
    public static void FUN_020CFC60(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFC60.Invoke(ctx); }
    public static void FUN_020CFC74(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFC74.Invoke(ctx); }
    public static void FUN_020CFCA0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFCA0.Invoke(ctx); }
    /// <summary>
    /// As with every wrapper here, the wrapper adds no work of its own, so the cost of a call is
    /// essentially the cost of the Invoke target.
    /// </summary>
    public static void FUN_020CFCB8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFCB8.Invoke(ctx); }
    public static void FUN_020CFCBC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFCBC.Invoke(ctx); }
    public static void FUN_020CFCC8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFCC8.Invoke(ctx); }
    public static void FUN_020CFCF4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFCF4.Invoke(ctx); }
    public static void FUN_020CFD58(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFD58.Invoke(ctx); }
    public static void FUN_020CFD78(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFD78.Invoke(ctx); }
    public static void FUN_020CFD80(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFD80.Invoke(ctx); }
    public static void FUN_020CFD88(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFD88.Invoke(ctx); }
    public static void FUN_020CFDA4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFDA4.Invoke(ctx); }
    public static void FUN_020CFDC4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFDC4.Invoke(ctx); }
    public static void FUN_020CFE10(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFE10.Invoke(ctx); }
    public static void FUN_020CFE28(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFE28.Invoke(ctx); }
    public static void FUN_020CFE2C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFE2C.Invoke(ctx); }
    public static void FUN_020CFE38(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFE38.Invoke(ctx); }
    public static void FUN_020CFE74(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFE74.Invoke(ctx); }
    public static void FUN_020CFEEC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFEEC.Invoke(ctx); }
    public static void FUN_020CFF2C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFF2C.Invoke(ctx); }
    public static void FUN_020CFF34(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFF34.Invoke(ctx); }
    public static void FUN_020CFF8C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFF8C.Invoke(ctx); }
    public static void FUN_020CFFDC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFFDC.Invoke(ctx); }
    public static void FUN_020CFFEC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020CFFEC.Invoke(ctx); }
    public static void FUN_020D0004(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0004.Invoke(ctx); }
    /// <summary>
    /// The wrapper adds no locking. If two callers use the same context at once, any coordination
    /// must come from the Invoke target or from the callers.
    /// </summary>
    public static void FUN_020D0028(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0028.Invoke(ctx); }
    public static void FUN_020D0038(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0038.Invoke(ctx); }
    public static void FUN_020D0068(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0068.Invoke(ctx); }
    public static void FUN_020D0220(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0220.Invoke(ctx); }
    public static void FUN_020D0230(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0230.Invoke(ctx); }
    public static void FUN_020D0248(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0248.Invoke(ctx); }
    public static void FUN_020D0270(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0270.Invoke(ctx); }
    public static void FUN_020D02A4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D02A4.Invoke(ctx); }
    public static void FUN_020D031C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D031C.Invoke(ctx); }
    public static void FUN_020D0334(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0334.Invoke(ctx); }
    public static void FUN_020D0354(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0354.Invoke(ctx); }
    public static void FUN_020D03A0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D03A0.Invoke(ctx); }
    public static void FUN_020D03BC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D03BC.Invoke(ctx); }
    public static void FUN_020D03CC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D03CC.Invoke(ctx); }
    public static void FUN_020D03D8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D03D8.Invoke(ctx); }
    public static void FUN_020D03E4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D03E4.Invoke(ctx); }
    public static void FUN_020D040C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D040C.Invoke(ctx); }
    public static void FUN_020D0424(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0424.Invoke(ctx); }
    public static void FUN_020D0440(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0440.Invoke(ctx); }
    public static void FUN_020D04B0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D04B0.Invoke(ctx); }
    public static void FUN_020D04D0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D04D0.Invoke(ctx); }
    public static void FUN_020D04F4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D04F4.Invoke(ctx); }
    public static void FUN_020D051C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D051C.Invoke(ctx); }
    public static void FUN_020D0544(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0544.Invoke(ctx); }
    public static void FUN_020D0560(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0560.Invoke(ctx); }
    public static void FUN_020D0594(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0594.Invoke(ctx); }
    public static void FUN_020D05B4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D05B4.Invoke(ctx); }
    public static void FUN_020D05D8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D05D8.Invoke(ctx); }
    public static void FUN_020D0600(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0600.Invoke(ctx); }
    public static void FUN_020D0674(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0674.Invoke(ctx); }
    public static void FUN_020D0680(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0680.Invoke(ctx); }
    public static void FUN_020D0698(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0698.Invoke(ctx); }
    public static void FUN_020D06AC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D06AC.Invoke(ctx); }
    public static void FUN_020D06E0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D06E0.Invoke(ctx); }
    public static void FUN_020D0708(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0708.Invoke(ctx); }
    public static void FUN_020D0730(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0730.Invoke(ctx); }
    public static void FUN_020D08BC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D08BC.Invoke(ctx); }
    public static void FUN_020D08F4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D08F4.Invoke(ctx); }
    public static void FUN_020D0900(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0900.Invoke(ctx); }
    public static void FUN_020D090C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D090C.Invoke(ctx); }
    public static void FUN_020D0918(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0918.Invoke(ctx); }
    public static void FUN_020D0924(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0924.Invoke(ctx); }
    public static void FUN_020D0930(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0930.Invoke(ctx); }
    public static void FUN_020D093C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D093C.Invoke(ctx); }
    public static void FUN_020D09B4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D09B4.Invoke(ctx); }
    public static void FUN_020D09BC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D09BC.Invoke(ctx); }
    public static void FUN_020D09C4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D09C4.Invoke(ctx); }
    public static void FUN_020D09E0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D09E0.Invoke(ctx); }
    public static void FUN_020D09E4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D09E4.Invoke(ctx); }
    /// <summary>
    /// Unlike its neighbours, this name starts with static_0_ instead of FUN_, but the body is
    /// identical. It forwards to Funcs.Patches.static_0_020D09F2, so code that looks up wrappers by
    /// the FUN_ prefix will miss this one.
    /// </summary>
    public static void static_0_020D09F2(LibRecomp.RecompContext ctx) { Funcs.Patches.static_0_020D09F2.Invoke(ctx); }
    /// <summary>
    /// The naming pattern returns to FUN_ here, and forwarding again goes to the identically named
    /// Patches member.
    /// </summary>
    public static void FUN_020D09FC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D09FC.Invoke(ctx); }
    public static void FUN_020D0A48(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0A48.Invoke(ctx); }
    public static void FUN_020D0B54(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0B54.Invoke(ctx); }
    public static void FUN_020D0BA4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0BA4.Invoke(ctx); }
    public static void FUN_020D0BC8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0BC8.Invoke(ctx); }
    public static void FUN_020D0D60(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0D60.Invoke(ctx); }
    public static void FUN_020D0DDC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0DDC.Invoke(ctx); }
    public static void FUN_020D0E00(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0E00.Invoke(ctx); }
    public static void FUN_020D0E08(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0E08.Invoke(ctx); }
    public static void FUN_020D0E6C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0E6C.Invoke(ctx); }
    public static void FUN_020D0E74(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0E74.Invoke(ctx); }
    public static void FUN_020D0E88(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0E88.Invoke(ctx); }
    public static void FUN_020D0E90(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0E90.Invoke(ctx); }
    public static void FUN_020D0ECC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0ECC.Invoke(ctx); }
    public static void FUN_020D0F14(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0F14.Invoke(ctx); }
    public static void FUN_020D0F28(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D0F28.Invoke(ctx); }
    public static void FUN_020D1034(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1034.Invoke(ctx); }
    public static void FUN_020D1058(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1058.Invoke(ctx); }
    public static void FUN_020D1088(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1088.Invoke(ctx); }
    public static void FUN_020D1094(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1094.Invoke(ctx); }
    public static void FUN_020D10A8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D10A8.Invoke(ctx); }
    public static void FUN_020D1148(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1148.Invoke(ctx); }
    public static void FUN_020D116C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D116C.Invoke(ctx); }
    public static void FUN_020D11A8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D11A8.Invoke(ctx); }
    public static void FUN_020D11F4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D11F4.Invoke(ctx); }
    public static void FUN_020D1240(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1240.Invoke(ctx); }
    public static void FUN_020D1268(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1268.Invoke(ctx); }
    public static void FUN_020D1298(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1298.Invoke(ctx); }
    public static void FUN_020D12C0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D12C0.Invoke(ctx); }
    public static void FUN_020D12EC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D12EC.Invoke(ctx); }
    public static void FUN_020D1320(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1320.Invoke(ctx); }
    public static void FUN_020D1354(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1354.Invoke(ctx); }
    public static void FUN_020D1360(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1360.Invoke(ctx); }
    public static void FUN_020D1398(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1398.Invoke(ctx); }
    public static void FUN_020D13B8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D13B8.Invoke(ctx); }
    public static void FUN_020D13E0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D13E0.Invoke(ctx); }
    public static void FUN_020D1410(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1410.Invoke(ctx); }
    public static void FUN_020D14B0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D14B0.Invoke(ctx); }
    public static void FUN_020D14D8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D14D8.Invoke(ctx); }
    public static void FUN_020D14FC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D14FC.Invoke(ctx); }
    public static void FUN_020D159C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D159C.Invoke(ctx); }
    public static void FUN_020D163C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D163C.Invoke(ctx); }
    public static void FUN_020D16B0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D16B0.Invoke(ctx); }
    public static void FUN_020D1734(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1734.Invoke(ctx); }
    public static void FUN_020D1760(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1760.Invoke(ctx); }
    public static void FUN_020D178C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D178C.Invoke(ctx); }
    public static void FUN_020D1830(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1830.Invoke(ctx); }
    public static void FUN_020D1894(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1894.Invoke(ctx); }
    public static void FUN_020D18AC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D18AC.Invoke(ctx); }
    public static void FUN_020D18D8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D18D8.Invoke(ctx); }
    /// <summary>
    /// Callers that need a result from this wrapper must read it back from ctx after the call
    /// returns, because the method is void and takes no out or ref parameters.
    /// </summary>
    public static void FUN_020D19EC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D19EC.Invoke(ctx); }
    public static void FUN_020D1B1C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1B1C.Invoke(ctx); }
    public static void FUN_020D1BE0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1BE0.Invoke(ctx); }
    public static void FUN_020D1EA4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1EA4.Invoke(ctx); }
    public static void FUN_020D1EB8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1EB8.Invoke(ctx); }
    public static void FUN_020D1EE0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D1EE0.Invoke(ctx); }
    public static void FUN_020D2060(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D2060.Invoke(ctx); }
    public static void FUN_020D209C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D209C.Invoke(ctx); }
    public static void FUN_020D210C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D210C.Invoke(ctx); }
    public static void FUN_020D2130(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D2130.Invoke(ctx); }
    public static void FUN_020D2158(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D2158.Invoke(ctx); }
    public static void FUN_020D217C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D217C.Invoke(ctx); }
    public static void FUN_020D21B8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D21B8.Invoke(ctx); }
    public static void FUN_020D2284(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D2284.Invoke(ctx); }
    public static void FUN_020D240C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D240C.Invoke(ctx); }
    public static void FUN_020D246C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D246C.Invoke(ctx); }
    public static void FUN_020D26F0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D26F0.Invoke(ctx); }
    public static void FUN_020D2710(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D2710.Invoke(ctx); }
    public static void FUN_020D2888(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D2888.Invoke(ctx); }
    /// <summary>
    /// The wrapper does not read or change ctx before or after Invoke. State the caller set up
    /// beforehand is exactly what the target sees, and state the target leaves behind is exactly
    /// what the caller sees.
    /// </summary>
    public static void FUN_020D3110(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3110.Invoke(ctx); }
    public static void FUN_020D317C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D317C.Invoke(ctx); }
    public static void FUN_020D31B0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D31B0.Invoke(ctx); }
    public static void FUN_020D31E8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D31E8.Invoke(ctx); }
    public static void FUN_020D3228(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3228.Invoke(ctx); }
    public static void FUN_020D3238(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3238.Invoke(ctx); }
    public static void FUN_020D3294(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3294.Invoke(ctx); }
    public static void FUN_020D32BC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D32BC.Invoke(ctx); }
    public static void FUN_020D33EC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D33EC.Invoke(ctx); }
    public static void FUN_020D3408(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3408.Invoke(ctx); }
    public static void FUN_020D36E8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D36E8.Invoke(ctx); }
    public static void FUN_020D3720(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3720.Invoke(ctx); }
    public static void FUN_020D37CC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D37CC.Invoke(ctx); }
    public static void FUN_020D3868(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3868.Invoke(ctx); }
    public static void FUN_020D3910(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3910.Invoke(ctx); }
    public static void FUN_020D3920(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3920.Invoke(ctx); }
    public static void FUN_020D3948(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3948.Invoke(ctx); }
    public static void FUN_020D3980(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3980.Invoke(ctx); }
    public static void FUN_020D39A4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D39A4.Invoke(ctx); }
    public static void FUN_020D3A10(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3A10.Invoke(ctx); }
    public static void FUN_020D3A4C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3A4C.Invoke(ctx); }
    public static void FUN_020D3A64(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3A64.Invoke(ctx); }
    public static void FUN_020D3AC8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3AC8.Invoke(ctx); }
    public static void FUN_020D3AE8(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3AE8.Invoke(ctx); }
    public static void FUN_020D3BA4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3BA4.Invoke(ctx); }
    public static void FUN_020D3BE0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3BE0.Invoke(ctx); }
    public static void FUN_020D3C24(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3C24.Invoke(ctx); }
    public static void FUN_020D3C4C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3C4C.Invoke(ctx); }
    public static void FUN_020D3CC4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3CC4.Invoke(ctx); }
    public static void FUN_020D3D98(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3D98.Invoke(ctx); }
    public static void FUN_020D3E7C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3E7C.Invoke(ctx); }
    public static void FUN_020D3EA4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3EA4.Invoke(ctx); }
    public static void FUN_020D3ED0(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3ED0.Invoke(ctx); }
    public static void FUN_020D3F24(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3F24.Invoke(ctx); }
    public static void FUN_020D3F90(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3F90.Invoke(ctx); }
    public static void FUN_020D3FAC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3FAC.Invoke(ctx); }
    public static void FUN_020D3FCC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3FCC.Invoke(ctx); }
    public static void FUN_020D3FE4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D3FE4.Invoke(ctx); }
    public static void FUN_020D40BC(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D40BC.Invoke(ctx); }
    public static void FUN_020D40D4(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D40D4.Invoke(ctx); }
    /// <summary>
    /// The last wrapper in this part follows the same rules as the others: same-name forwarding, no
    /// checks, no state and no return value.
    /// </summary>
    public static void FUN_020D418C(LibRecomp.RecompContext ctx) { Funcs.Patches.FUN_020D418C.Invoke(ctx); }
}
