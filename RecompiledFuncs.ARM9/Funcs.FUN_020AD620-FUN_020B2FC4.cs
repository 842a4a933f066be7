/*
 * Forwards every call to a same-named member of Patches, so callers can reach each routine through
 * Funcs by name with a single RecompContext argument. Every method has the same one-line body: it
 * passes the context it received, unchanged, to Invoke on the Patches member whose name matches
 * its own. None of them returns a value, keeps state of its own or checks the context, so any
 * effect of a call comes from that Invoke. The methods are listed in ascending order of their
 * hexadecimal name suffixes, so a new forwarder slots in by that order.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// The pattern every forwarder below follows: ctx goes straight into
    /// Patches.FUN_020AD620.Invoke with no null check, no try/catch and no work before or after. An
    /// exception thrown inside Invoke therefore reaches this method's caller unchanged. The
    /// forwarder and its Patches member must share the exact same name, because the call is bound
    /// at compile time; renaming one side without the other stops the build.
    /// </summary>
    public static void FUN_020AD620(LibRecomp.RecompContext ctx) { Patches.FUN_020AD620.Invoke(ctx); }
    public static void FUN_020AD6C8(LibRecomp.RecompContext ctx) { Patches.FUN_020AD6C8.Invoke(ctx); }
    public static void FUN_020AD700(LibRecomp.RecompContext ctx) { Patches.FUN_020AD700.Invoke(ctx); }
    public static void FUN_020AD8F8(LibRecomp.RecompContext ctx) { Patches.FUN_020AD8F8.Invoke(ctx); }
    public static void FUN_020ADA88(LibRecomp.RecompContext ctx) { Patches.FUN_020ADA88.Invoke(ctx); }
    public static void FUN_020ADB80(LibRecomp.RecompContext ctx) { Patches.FUN_020ADB80.Invoke(ctx); }
    public static void FUN_020ADBCC(LibRecomp.RecompContext ctx) { Patches.FUN_020ADBCC.Invoke(ctx); }
    public static void FUN_020ADBFC(LibRecomp.RecompContext ctx) { Patches.FUN_020ADBFC.Invoke(ctx); }
    public static void FUN_020AEE68(LibRecomp.RecompContext ctx) { Patches.FUN_020AEE68.Invoke(ctx); }
    public static void FUN_020AEEA0(LibRecomp.RecompContext ctx) { Patches.FUN_020AEEA0.Invoke(ctx); }
    public static void FUN_020AEEE8(LibRecomp.RecompContext ctx) { Patches.FUN_020AEEE8.Invoke(ctx); }
    public static void FUN_020AEF28(LibRecomp.RecompContext ctx) { Patches.FUN_020AEF28.Invoke(ctx); }
    public static void FUN_020AEF78(LibRecomp.RecompContext ctx) { Patches.FUN_020AEF78.Invoke(ctx); }
    public static void FUN_020AEFCC(LibRecomp.RecompContext ctx) { Patches.FUN_020AEFCC.Invoke(ctx); }
    public static void FUN_020AF0D0(LibRecomp.RecompContext ctx) { Patches.FUN_020AF0D0.Invoke(ctx); }
    public static void FUN_020AF290(LibRecomp.RecompContext ctx) { Patches.FUN_020AF290.Invoke(ctx); }
    public static void FUN_020AF3BC(LibRecomp.RecompContext ctx) { Patches.FUN_020AF3BC.Invoke(ctx); }
    public static void FUN_020AF654(LibRecomp.RecompContext ctx) { Patches.FUN_020AF654.Invoke(ctx); }
    public static void FUN_020AF844(LibRecomp.RecompContext ctx) { Patches.FUN_020AF844.Invoke(ctx); }
    public static void FUN_020AF9A4(LibRecomp.RecompContext ctx) { Patches.FUN_020AF9A4.Invoke(ctx); }
    public static void FUN_020AFB18(LibRecomp.RecompContext ctx) { Patches.FUN_020AFB18.Invoke(ctx); }
    public static void FUN_020AFBF4(LibRecomp.RecompContext ctx) { Patches.FUN_020AFBF4.Invoke(ctx); }
    public static void FUN_020AFCAC(LibRecomp.RecompContext ctx) { Patches.FUN_020AFCAC.Invoke(ctx); }
    public static void FUN_020AFD10(LibRecomp.RecompContext ctx) { Patches.FUN_020AFD10.Invoke(ctx); }
    public static void FUN_020AFDCC(LibRecomp.RecompContext ctx) { Patches.FUN_020AFDCC.Invoke(ctx); }
    public static void FUN_020AFE0C(LibRecomp.RecompContext ctx) { Patches.FUN_020AFE0C.Invoke(ctx); }
    public static void FUN_020AFED0(LibRecomp.RecompContext ctx) { Patches.FUN_020AFED0.Invoke(ctx); }
    public static void FUN_020AFF38(LibRecomp.RecompContext ctx) { Patches.FUN_020AFF38.Invoke(ctx); }
    public static void FUN_020AFF3C(LibRecomp.RecompContext ctx) { Patches.FUN_020AFF3C.Invoke(ctx); }
    /// <summary>
    /// Unlike its neighbours, this name starts with static_0_ rather than FUN_. It is still a plain
    /// forwarder, and the Patches member it calls carries the identical static_0_ name, so that
    /// prefix has to stay on both sides. Its suffix 020AFF48 falls between 020AFF3C and 020AFF50,
    /// which keeps the list in ascending order.
    /// </summary>
    public static void static_0_020AFF48(LibRecomp.RecompContext ctx) { Patches.static_0_020AFF48.Invoke(ctx); }
    public static void FUN_020AFF50(LibRecomp.RecompContext ctx) { Patches.FUN_020AFF50.Invoke(ctx); }
    public static void FUN_020AFF8C(LibRecomp.RecompContext ctx) { Patches.FUN_020AFF8C.Invoke(ctx); }
    public static void FUN_020AFFCC(LibRecomp.RecompContext ctx) { Patches.FUN_020AFFCC.Invoke(ctx); }
    public static void FUN_020AFFE0(LibRecomp.RecompContext ctx) { Patches.FUN_020AFFE0.Invoke(ctx); }
    public static void FUN_020B0008(LibRecomp.RecompContext ctx) { Patches.FUN_020B0008.Invoke(ctx); }
    public static void FUN_020B001C(LibRecomp.RecompContext ctx) { Patches.FUN_020B001C.Invoke(ctx); }
    public static void FUN_020B0028(LibRecomp.RecompContext ctx) { Patches.FUN_020B0028.Invoke(ctx); }
    public static void FUN_020B0034(LibRecomp.RecompContext ctx) { Patches.FUN_020B0034.Invoke(ctx); }
    public static void FUN_020B003C(LibRecomp.RecompContext ctx) { Patches.FUN_020B003C.Invoke(ctx); }
    public static void FUN_020B0050(LibRecomp.RecompContext ctx) { Patches.FUN_020B0050.Invoke(ctx); }
    public static void FUN_020B02DC(LibRecomp.RecompContext ctx) { Patches.FUN_020B02DC.Invoke(ctx); }
    public static void FUN_020B0324(LibRecomp.RecompContext ctx) { Patches.FUN_020B0324.Invoke(ctx); }
    public static void FUN_020B034C(LibRecomp.RecompContext ctx) { Patches.FUN_020B034C.Invoke(ctx); }
    public static void FUN_020B0370(LibRecomp.RecompContext ctx) { Patches.FUN_020B0370.Invoke(ctx); }
    public static void FUN_020B03B8(LibRecomp.RecompContext ctx) { Patches.FUN_020B03B8.Invoke(ctx); }
    public static void FUN_020B0418(LibRecomp.RecompContext ctx) { Patches.FUN_020B0418.Invoke(ctx); }
    public static void FUN_020B0440(LibRecomp.RecompContext ctx) { Patches.FUN_020B0440.Invoke(ctx); }
    public static void FUN_020B0498(LibRecomp.RecompContext ctx) { Patches.FUN_020B0498.Invoke(ctx); }
    public static void FUN_020B049C(LibRecomp.RecompContext ctx) { Patches.FUN_020B049C.Invoke(ctx); }
    public static void FUN_020B0508(LibRecomp.RecompContext ctx) { Patches.FUN_020B0508.Invoke(ctx); }
    public static void FUN_020B0574(LibRecomp.RecompContext ctx) { Patches.FUN_020B0574.Invoke(ctx); }
    public static void FUN_020B05D0(LibRecomp.RecompContext ctx) { Patches.FUN_020B05D0.Invoke(ctx); }
    public static void FUN_020B0654(LibRecomp.RecompContext ctx) { Patches.FUN_020B0654.Invoke(ctx); }
    public static void FUN_020B0668(LibRecomp.RecompContext ctx) { Patches.FUN_020B0668.Invoke(ctx); }
    public static void FUN_020B0678(LibRecomp.RecompContext ctx) { Patches.FUN_020B0678.Invoke(ctx); }
    public static void FUN_020B0698(LibRecomp.RecompContext ctx) { Patches.FUN_020B0698.Invoke(ctx); }
    public static void FUN_020B0714(LibRecomp.RecompContext ctx) { Patches.FUN_020B0714.Invoke(ctx); }
    public static void FUN_020B0740(LibRecomp.RecompContext ctx) { Patches.FUN_020B0740.Invoke(ctx); }
    public static void FUN_020B07D0(LibRecomp.RecompContext ctx) { Patches.FUN_020B07D0.Invoke(ctx); }
    public static void FUN_020B07E8(LibRecomp.RecompContext ctx) { Patches.FUN_020B07E8.Invoke(ctx); }
    public static void FUN_020B0800(LibRecomp.RecompContext ctx) { Patches.FUN_020B0800.Invoke(ctx); }
    public static void FUN_020B0828(LibRecomp.RecompContext ctx) { Patches.FUN_020B0828.Invoke(ctx); }
    public static void FUN_020B084C(LibRecomp.RecompContext ctx) { Patches.FUN_020B084C.Invoke(ctx); }
    public static void FUN_020B086C(LibRecomp.RecompContext ctx) { Patches.FUN_020B086C.Invoke(ctx); }
    public static void FUN_020B0890(LibRecomp.RecompContext ctx) { Patches.FUN_020B0890.Invoke(ctx); }
    public static void FUN_020B08B4(LibRecomp.RecompContext ctx) { Patches.FUN_020B08B4.Invoke(ctx); }
    public static void FUN_020B0944(LibRecomp.RecompContext ctx) { Patches.FUN_020B0944.Invoke(ctx); }
    public static void FUN_020B0970(LibRecomp.RecompContext ctx) { Patches.FUN_020B0970.Invoke(ctx); }
    /// <summary>
    /// FUN_020B0970, FUN_020B0974 and FUN_020B0978 have suffixes only four apart. Each still has
    /// its own forwarder calling its own Patches member, so they must not be merged.
    /// </summary>
    public static void FUN_020B0974(LibRecomp.RecompContext ctx) { Patches.FUN_020B0974.Invoke(ctx); }
    public static void FUN_020B0978(LibRecomp.RecompContext ctx) { Patches.FUN_020B0978.Invoke(ctx); }
    public static void FUN_020B0988(LibRecomp.RecompContext ctx) { Patches.FUN_020B0988.Invoke(ctx); }
    public static void FUN_020B0998(LibRecomp.RecompContext ctx) { Patches.FUN_020B0998.Invoke(ctx); }
    public static void FUN_020B09F0(LibRecomp.RecompContext ctx) { Patches.FUN_020B09F0.Invoke(ctx); }
    public static void FUN_020B0A28(LibRecomp.RecompContext ctx) { Patches.FUN_020B0A28.Invoke(ctx); }
    public static void FUN_020B0A3C(LibRecomp.RecompContext ctx) { Patches.FUN_020B0A3C.Invoke(ctx); }
    public static void FUN_020B0A90(LibRecomp.RecompContext ctx) { Patches.FUN_020B0A90.Invoke(ctx); }
    public static void FUN_020B0AA8(LibRecomp.RecompContext ctx) { Patches.FUN_020B0AA8.Invoke(ctx); }
    public static void FUN_020B0ABC(LibRecomp.RecompContext ctx) { Patches.FUN_020B0ABC.Invoke(ctx); }
    public static void FUN_020B0ACC(LibRecomp.RecompContext ctx) { Patches.FUN_020B0ACC.Invoke(ctx); }
    public static void FUN_020B0AE8(LibRecomp.RecompContext ctx) { Patches.FUN_020B0AE8.Invoke(ctx); }
    public static void FUN_020B0B04(LibRecomp.RecompContext ctx) { Patches.FUN_020B0B04.Invoke(ctx); }
    public static void FUN_020B0BEC(LibRecomp.RecompContext ctx) { Patches.FUN_020B0BEC.Invoke(ctx); }
    public static void FUN_020B0C78(LibRecomp.RecompContext ctx) { Patches.FUN_020B0C78.Invoke(ctx); }
    public static void FUN_020B0CA0(LibRecomp.RecompContext ctx) { Patches.FUN_020B0CA0.Invoke(ctx); }
    public static void FUN_020B0D10(LibRecomp.RecompContext ctx) { Patches.FUN_020B0D10.Invoke(ctx); }
    public static void FUN_020B0D38(LibRecomp.RecompContext ctx) { Patches.FUN_020B0D38.Invoke(ctx); }
    public static void FUN_020B0D74(LibRecomp.RecompContext ctx) { Patches.FUN_020B0D74.Invoke(ctx); }
    public static void FUN_020B0D8C(LibRecomp.RecompContext ctx) { Patches.FUN_020B0D8C.Invoke(ctx); }
    public static void FUN_020B0D9C(LibRecomp.RecompContext ctx) { Patches.FUN_020B0D9C.Invoke(ctx); }
    public static void FUN_020B0EBC(LibRecomp.RecompContext ctx) { Patches.FUN_020B0EBC.Invoke(ctx); }
    public static void FUN_020B0F0C(LibRecomp.RecompContext ctx) { Patches.FUN_020B0F0C.Invoke(ctx); }
    public static void FUN_020B0F58(LibRecomp.RecompContext ctx) { Patches.FUN_020B0F58.Invoke(ctx); }
    public static void FUN_020B0F94(LibRecomp.RecompContext ctx) { Patches.FUN_020B0F94.Invoke(ctx); }
    public static void FUN_020B0FB8(LibRecomp.RecompContext ctx) { Patches.FUN_020B0FB8.Invoke(ctx); }
    public static void FUN_020B1000(LibRecomp.RecompContext ctx) { Patches.FUN_020B1000.Invoke(ctx); }
    public static void FUN_020B10B8(LibRecomp.RecompContext ctx) { Patches.FUN_020B10B8.Invoke(ctx); }
    public static void FUN_020B10D8(LibRecomp.RecompContext ctx) { Patches.FUN_020B10D8.Invoke(ctx); }
    public static void FUN_020B10E4(LibRecomp.RecompContext ctx) { Patches.FUN_020B10E4.Invoke(ctx); }
    public static void FUN_020B1118(LibRecomp.RecompContext ctx) { Patches.FUN_020B1118.Invoke(ctx); }
    public static void FUN_020B1124(LibRecomp.RecompContext ctx) { Patches.FUN_020B1124.Invoke(ctx); }
    public static void FUN_020B1134(LibRecomp.RecompContext ctx) { Patches.FUN_020B1134.Invoke(ctx); }
    public static void FUN_020B1140(LibRecomp.RecompContext ctx) { Patches.FUN_020B1140.Invoke(ctx); }
    public static void FUN_020B1150(LibRecomp.RecompContext ctx) { Patches.FUN_020B1150.Invoke(ctx); }
    public static void FUN_020B1160(LibRecomp.RecompContext ctx) { Patches.FUN_020B1160.Invoke(ctx); }
    public static void FUN_020B1174(LibRecomp.RecompContext ctx) { Patches.FUN_020B1174.Invoke(ctx); }
    public static void FUN_020B1180(LibRecomp.RecompContext ctx) { Patches.FUN_020B1180.Invoke(ctx); }
    public static void FUN_020B11A8(LibRecomp.RecompContext ctx) { Patches.FUN_020B11A8.Invoke(ctx); }
    public static void FUN_020B11BC(LibRecomp.RecompContext ctx) { Patches.FUN_020B11BC.Invoke(ctx); }
    public static void FUN_020B11DC(LibRecomp.RecompContext ctx) { Patches.FUN_020B11DC.Invoke(ctx); }
    public static void FUN_020B11FC(LibRecomp.RecompContext ctx) { Patches.FUN_020B11FC.Invoke(ctx); }
    public static void FUN_020B1224(LibRecomp.RecompContext ctx) { Patches.FUN_020B1224.Invoke(ctx); }
    public static void FUN_020B124C(LibRecomp.RecompContext ctx) { Patches.FUN_020B124C.Invoke(ctx); }
    public static void FUN_020B1274(LibRecomp.RecompContext ctx) { Patches.FUN_020B1274.Invoke(ctx); }
    public static void FUN_020B129C(LibRecomp.RecompContext ctx) { Patches.FUN_020B129C.Invoke(ctx); }
    public static void FUN_020B12C4(LibRecomp.RecompContext ctx) { Patches.FUN_020B12C4.Invoke(ctx); }
    public static void FUN_020B12EC(LibRecomp.RecompContext ctx) { Patches.FUN_020B12EC.Invoke(ctx); }
    public static void FUN_020B1314(LibRecomp.RecompContext ctx) { Patches.FUN_020B1314.Invoke(ctx); }
    public static void FUN_020B133C(LibRecomp.RecompContext ctx) { Patches.FUN_020B133C.Invoke(ctx); }
    public static void FUN_020B1364(LibRecomp.RecompContext ctx) { Patches.FUN_020B1364.Invoke(ctx); }
    public static void FUN_020B13A8(LibRecomp.RecompContext ctx) { Patches.FUN_020B13A8.Invoke(ctx); }
    public static void FUN_020B13EC(LibRecomp.RecompContext ctx) { Patches.FUN_020B13EC.Invoke(ctx); }
    public static void FUN_020B1414(LibRecomp.RecompContext ctx) { Patches.FUN_020B1414.Invoke(ctx); }
    public static void FUN_020B143C(LibRecomp.RecompContext ctx) { Patches.FUN_020B143C.Invoke(ctx); }
    public static void FUN_020B1464(LibRecomp.RecompContext ctx) { Patches.FUN_020B1464.Invoke(ctx); }
    public static void FUN_020B1504(LibRecomp.RecompContext ctx) { Patches.FUN_020B1504.Invoke(ctx); }
    public static void FUN_020B15A8(LibRecomp.RecompContext ctx) { Patches.FUN_020B15A8.Invoke(ctx); }
    public static void FUN_020B1724(LibRecomp.RecompContext ctx) { Patches.FUN_020B1724.Invoke(ctx); }
    public static void FUN_020B17B8(LibRecomp.RecompContext ctx) { Patches.FUN_020B17B8.Invoke(ctx); }
    public static void FUN_020B190C(LibRecomp.RecompContext ctx) { Patches.FUN_020B190C.Invoke(ctx); }
    public static void FUN_020B19AC(LibRecomp.RecompContext ctx) { Patches.FUN_020B19AC.Invoke(ctx); }
    public static void FUN_020B1A04(LibRecomp.RecompContext ctx) { Patches.FUN_020B1A04.Invoke(ctx); }
    public static void FUN_020B1A5C(LibRecomp.RecompContext ctx) { Patches.FUN_020B1A5C.Invoke(ctx); }
    public static void FUN_020B1AC0(LibRecomp.RecompContext ctx) { Patches.FUN_020B1AC0.Invoke(ctx); }
    public static void FUN_020B1B24(LibRecomp.RecompContext ctx) { Patches.FUN_020B1B24.Invoke(ctx); }
    public static void FUN_020B1B34(LibRecomp.RecompContext ctx) { Patches.FUN_020B1B34.Invoke(ctx); }
    public static void FUN_020B1C18(LibRecomp.RecompContext ctx) { Patches.FUN_020B1C18.Invoke(ctx); }
    public static void FUN_020B1D98(LibRecomp.RecompContext ctx) { Patches.FUN_020B1D98.Invoke(ctx); }
    public static void FUN_020B1DB0(LibRecomp.RecompContext ctx) { Patches.FUN_020B1DB0.Invoke(ctx); }
    public static void FUN_020B206C(LibRecomp.RecompContext ctx) { Patches.FUN_020B206C.Invoke(ctx); }
    public static void FUN_020B2098(LibRecomp.RecompContext ctx) { Patches.FUN_020B2098.Invoke(ctx); }
    public static void FUN_020B20B8(LibRecomp.RecompContext ctx) { Patches.FUN_020B20B8.Invoke(ctx); }
    public static void FUN_020B20D4(LibRecomp.RecompContext ctx) { Patches.FUN_020B20D4.Invoke(ctx); }
    public static void FUN_020B2100(LibRecomp.RecompContext ctx) { Patches.FUN_020B2100.Invoke(ctx); }
    public static void FUN_020B2138(LibRecomp.RecompContext ctx) { Patches.FUN_020B2138.Invoke(ctx); }
    public static void FUN_020B215C(LibRecomp.RecompContext ctx) { Patches.FUN_020B215C.Invoke(ctx); }
    public static void FUN_020B218C(LibRecomp.RecompContext ctx) { Patches.FUN_020B218C.Invoke(ctx); }
    public static void FUN_020B2218(LibRecomp.RecompContext ctx) { Patches.FUN_020B2218.Invoke(ctx); }
    /// <summary>
    /// FUN_020B2270 and FUN_020B2274 are likewise separate forwarders four apart in suffix. Each
    /// passes ctx to the Patches member of the same name.
    /// </summary>
    public static void FUN_020B2270(LibRecomp.RecompContext ctx) { Patches.FUN_020B2270.Invoke(ctx); }
    public static void FUN_020B2274(LibRecomp.RecompContext ctx) { Patches.FUN_020B2274.Invoke(ctx); }
    public static void FUN_020B2284(LibRecomp.RecompContext ctx) { Patches.FUN_020B2284.Invoke(ctx); }
    public static void FUN_020B22A8(LibRecomp.RecompContext ctx) { Patches.FUN_020B22A8.Invoke(ctx); }
    public static void FUN_020B22F4(LibRecomp.RecompContext ctx) { Patches.FUN_020B22F4.Invoke(ctx); }
    public static void FUN_020B2318(LibRecomp.RecompContext ctx) { Patches.FUN_020B2318.Invoke(ctx); }
    public static void FUN_020B2330(LibRecomp.RecompContext ctx) { Patches.FUN_020B2330.Invoke(ctx); }
    public static void FUN_020B2354(LibRecomp.RecompContext ctx) { Patches.FUN_020B2354.Invoke(ctx); }
    public static void FUN_020B2378(LibRecomp.RecompContext ctx) { Patches.FUN_020B2378.Invoke(ctx); }
    public static void FUN_020B24F0(LibRecomp.RecompContext ctx) { Patches.FUN_020B24F0.Invoke(ctx); }
    public static void FUN_020B2548(LibRecomp.RecompContext ctx) { Patches.FUN_020B2548.Invoke(ctx); }
    public static void FUN_020B2560(LibRecomp.RecompContext ctx) { Patches.FUN_020B2560.Invoke(ctx); }
    public static void FUN_020B2574(LibRecomp.RecompContext ctx) { Patches.FUN_020B2574.Invoke(ctx); }
    public static void FUN_020B2590(LibRecomp.RecompContext ctx) { Patches.FUN_020B2590.Invoke(ctx); }
    public static void FUN_020B25B8(LibRecomp.RecompContext ctx) { Patches.FUN_020B25B8.Invoke(ctx); }
    public static void FUN_020B25C4(LibRecomp.RecompContext ctx) { Patches.FUN_020B25C4.Invoke(ctx); }
    public static void FUN_020B25F4(LibRecomp.RecompContext ctx) { Patches.FUN_020B25F4.Invoke(ctx); }
    public static void FUN_020B2614(LibRecomp.RecompContext ctx) { Patches.FUN_020B2614.Invoke(ctx); }
    public static void FUN_020B266C(LibRecomp.RecompContext ctx) { Patches.FUN_020B266C.Invoke(ctx); }
    public static void FUN_020B2694(LibRecomp.RecompContext ctx) { Patches.FUN_020B2694.Invoke(ctx); }
    public static void FUN_020B26C4(LibRecomp.RecompContext ctx) { Patches.FUN_020B26C4.Invoke(ctx); }
    public static void FUN_020B26EC(LibRecomp.RecompContext ctx) { Patches.FUN_020B26EC.Invoke(ctx); }
    public static void FUN_020B2768(LibRecomp.RecompContext ctx) { Patches.FUN_020B2768.Invoke(ctx); }
    public static void FUN_020B27A8(LibRecomp.RecompContext ctx) { Patches.FUN_020B27A8.Invoke(ctx); }
    public static void FUN_020B27D8(LibRecomp.RecompContext ctx) { Patches.FUN_020B27D8.Invoke(ctx); }
    public static void FUN_020B27EC(LibRecomp.RecompContext ctx) { Patches.FUN_020B27EC.Invoke(ctx); }
    public static void FUN_020B2838(LibRecomp.RecompContext ctx) { Patches.FUN_020B2838.Invoke(ctx); }
    public static void FUN_020B2888(LibRecomp.RecompContext ctx) { Patches.FUN_020B2888.Invoke(ctx); }
    public static void FUN_020B28D8(LibRecomp.RecompContext ctx) { Patches.FUN_020B28D8.Invoke(ctx); }
    public static void FUN_020B2928(LibRecomp.RecompContext ctx) { Patches.FUN_020B2928.Invoke(ctx); }
    public static void FUN_020B2978(LibRecomp.RecompContext ctx) { Patches.FUN_020B2978.Invoke(ctx); }
    public static void FUN_020B29AC(LibRecomp.RecompContext ctx) { Patches.FUN_020B29AC.Invoke(ctx); }
    public static void FUN_020B2A10(LibRecomp.RecompContext ctx) { Patches.FUN_020B2A10.Invoke(ctx); }
    /// <summary>
    /// FUN_020B2A10 and FUN_020B2A14 follow the same rule: two distinct names, each bound to its
    /// own Patches member.
    /// </summary>
    public static void FUN_020B2A14(LibRecomp.RecompContext ctx) { Patches.FUN_020B2A14.Invoke(ctx); }
    public static void FUN_020B2A48(LibRecomp.RecompContext ctx) { Patches.FUN_020B2A48.Invoke(ctx); }
    public static void FUN_020B2A90(LibRecomp.RecompContext ctx) { Patches.FUN_020B2A90.Invoke(ctx); }
    public static void FUN_020B2AC4(LibRecomp.RecompContext ctx) { Patches.FUN_020B2AC4.Invoke(ctx); }
    public static void FUN_020B2AF0(LibRecomp.RecompContext ctx) { Patches.FUN_020B2AF0.Invoke(ctx); }
    public static void FUN_020B2B28(LibRecomp.RecompContext ctx) { Patches.FUN_020B2B28.Invoke(ctx); }
    public static void FUN_020B2B70(LibRecomp.RecompContext ctx) { Patches.FUN_020B2B70.Invoke(ctx); }
    public static void FUN_020B2BA4(LibRecomp.RecompContext ctx) { Patches.FUN_020B2BA4.Invoke(ctx); }
    public static void FUN_020B2BE8(LibRecomp.RecompContext ctx) { Patches.FUN_020B2BE8.Invoke(ctx); }
    public static void FUN_020B2C24(LibRecomp.RecompContext ctx) { Patches.FUN_020B2C24.Invoke(ctx); }
    public static void FUN_020B2C30(LibRecomp.RecompContext ctx) { Patches.FUN_020B2C30.Invoke(ctx); }
    public static void FUN_020B2C44(LibRecomp.RecompContext ctx) { Patches.FUN_020B2C44.Invoke(ctx); }
    public static void FUN_020B2C54(LibRecomp.RecompContext ctx) { Patches.FUN_020B2C54.Invoke(ctx); }
    public static void FUN_020B2C80(LibRecomp.RecompContext ctx) { Patches.FUN_020B2C80.Invoke(ctx); }
    public static void FUN_020B2CBC(LibRecomp.RecompContext ctx) { Patches.FUN_020B2CBC.Invoke(ctx); }
    public static void FUN_020B2CF4(LibRecomp.RecompContext ctx) { Patches.FUN_020B2CF4.Invoke(ctx); }
    public static void FUN_020B2D90(LibRecomp.RecompContext ctx) { Patches.FUN_020B2D90.Invoke(ctx); }
    public static void FUN_020B2DC8(LibRecomp.RecompContext ctx) { Patches.FUN_020B2DC8.Invoke(ctx); }
    public static void FUN_020B2DE8(LibRecomp.RecompContext ctx) { Patches.FUN_020B2DE8.Invoke(ctx); }
    public static void FUN_020B2E24(LibRecomp.RecompContext ctx) { Patches.FUN_020B2E24.Invoke(ctx); }
    public static void FUN_020B2E8C(LibRecomp.RecompContext ctx) { Patches.FUN_020B2E8C.Invoke(ctx); }
    public static void FUN_020B2EB4(LibRecomp.RecompContext ctx) { Patches.FUN_020B2EB4.Invoke(ctx); }
    public static void FUN_020B2EE0(LibRecomp.RecompContext ctx) { Patches.FUN_020B2EE0.Invoke(ctx); }
    public static void FUN_020B2F1C(LibRecomp.RecompContext ctx) { Patches.FUN_020B2F1C.Invoke(ctx); }
    /// <summary>
    /// Last forwarder in the list. Its suffix, 020B2FC4, is the highest here, so a new forwarder
    /// with a larger suffix belongs after this line to keep the order.
    /// </summary>
    public static void FUN_020B2FC4(LibRecomp.RecompContext ctx) { Patches.FUN_020B2FC4.Invoke(ctx); }
}
