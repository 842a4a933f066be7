/*
 * Each routine gets a public static entry point that takes a RecompContext and hands that same
 * context, unchanged and unchecked, to the Patches member of the same name through Invoke. Nothing
 * is returned, so a routine's effects reach the caller only through the context it passed in. The
 * entries run in ascending order of their hex suffix, with the FUN_ and static_1_ names
 * interleaved.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        /// <summary>
        /// Every method in this class only forwards to the Patches handler of the same name. It
        /// holds no state and does no work of its own, so the routine's behaviour is whatever that
        /// handler does at the moment of the call. Replacing the handler changes the result for
        /// every caller that goes through this wrapper, and the wrapper itself never needs editing.
        /// </summary>
        public static void FUN_02380000(RecompContext ctx) => Patches.FUN_02380000.Invoke(ctx);
        /// <summary>
        /// No wrapper here checks ctx, so a null context goes on to the handler exactly as the
        /// caller gave it.
        /// </summary>
        public static void FUN_02380100(RecompContext ctx) => Patches.FUN_02380100.Invoke(ctx);
        public static void FUN_02380158(RecompContext ctx) => Patches.FUN_02380158.Invoke(ctx);
        public static void FUN_0238015C(RecompContext ctx) => Patches.FUN_0238015C.Invoke(ctx);
        /// <summary>
        /// The suffixes jump from the 0238 group to the 037F group here, and later to the 0380
        /// group; the ascending order holds across each jump.
        /// </summary>
        public static void FUN_037F8000(RecompContext ctx) => Patches.FUN_037F8000.Invoke(ctx);
        /// <summary>
        /// The static_1_ prefix is part of the name on both sides of the arrow. A static_1_ entry
        /// and a FUN_ entry are separate methods with separate handlers, even where their suffixes
        /// look alike. Neither can stand in for the other.
        /// </summary>
        public static void static_1_037F8174(RecompContext ctx) => Patches.static_1_037F8174.Invoke(ctx);
        public static void FUN_037F817E(RecompContext ctx) => Patches.FUN_037F817E.Invoke(ctx);
        public static void static_1_037F8188(RecompContext ctx) => Patches.static_1_037F8188.Invoke(ctx);
        public static void static_1_037F819A(RecompContext ctx) => Patches.static_1_037F819A.Invoke(ctx);
        public static void FUN_037F81A4(RecompContext ctx) => Patches.FUN_037F81A4.Invoke(ctx);
        public static void static_1_037F81AE(RecompContext ctx) => Patches.static_1_037F81AE.Invoke(ctx);
        public static void static_1_037F81BE(RecompContext ctx) => Patches.static_1_037F81BE.Invoke(ctx);
        public static void FUN_037F81C8(RecompContext ctx) => Patches.FUN_037F81C8.Invoke(ctx);
        public static void FUN_037F8298(RecompContext ctx) => Patches.FUN_037F8298.Invoke(ctx);
        public static void FUN_037F82A4(RecompContext ctx) => Patches.FUN_037F82A4.Invoke(ctx);
        public static void FUN_037F82B0(RecompContext ctx) => Patches.FUN_037F82B0.Invoke(ctx);
        public static void FUN_037F82BC(RecompContext ctx) => Patches.FUN_037F82BC.Invoke(ctx);
        public static void FUN_037F82C8(RecompContext ctx) => Patches.FUN_037F82C8.Invoke(ctx);
        public static void FUN_037F82D4(RecompContext ctx) => Patches.FUN_037F82D4.Invoke(ctx);
        public static void FUN_037F82E0(RecompContext ctx) => Patches.FUN_037F82E0.Invoke(ctx);
        public static void FUN_037F82EC(RecompContext ctx) => Patches.FUN_037F82EC.Invoke(ctx);
        public static void FUN_037F82F8(RecompContext ctx) => Patches.FUN_037F82F8.Invoke(ctx);
        public static void FUN_037F8304(RecompContext ctx) => Patches.FUN_037F8304.Invoke(ctx);
        public static void FUN_037F8314(RecompContext ctx) => Patches.FUN_037F8314.Invoke(ctx);
        public static void FUN_037F8324(RecompContext ctx) => Patches.FUN_037F8324.Invoke(ctx);
        public static void FUN_037F8330(RecompContext ctx) => Patches.FUN_037F8330.Invoke(ctx);
        public static void FUN_037F833C(RecompContext ctx) => Patches.FUN_037F833C.Invoke(ctx);
        public static void FUN_037F83B8(RecompContext ctx) => Patches.FUN_037F83B8.Invoke(ctx);
        public static void FUN_037F83C4(RecompContext ctx) => Patches.FUN_037F83C4.Invoke(ctx);
        public static void FUN_037F83D0(RecompContext ctx) => Patches.FUN_037F83D0.Invoke(ctx);
        public static void FUN_037F83DC(RecompContext ctx) => Patches.FUN_037F83DC.Invoke(ctx);
        public static void FUN_037F83E8(RecompContext ctx) => Patches.FUN_037F83E8.Invoke(ctx);
        public static void FUN_037F83F4(RecompContext ctx) => Patches.FUN_037F83F4.Invoke(ctx);
        public static void FUN_037F8400(RecompContext ctx) => Patches.FUN_037F8400.Invoke(ctx);
        public static void FUN_037F840C(RecompContext ctx) => Patches.FUN_037F840C.Invoke(ctx);
        public static void FUN_037F8418(RecompContext ctx) => Patches.FUN_037F8418.Invoke(ctx);
        public static void FUN_037F8424(RecompContext ctx) => Patches.FUN_037F8424.Invoke(ctx);
        public static void FUN_037F843C(RecompContext ctx) => Patches.FUN_037F843C.Invoke(ctx);
        public static void FUN_037F84F4(RecompContext ctx) => Patches.FUN_037F84F4.Invoke(ctx);
        public static void FUN_037F85AC(RecompContext ctx) => Patches.FUN_037F85AC.Invoke(ctx);
        public static void FUN_037F8624(RecompContext ctx) => Patches.FUN_037F8624.Invoke(ctx);
        public static void FUN_037F8664(RecompContext ctx) => Patches.FUN_037F8664.Invoke(ctx);
        public static void FUN_037F869C(RecompContext ctx) => Patches.FUN_037F869C.Invoke(ctx);
        public static void FUN_037F870C(RecompContext ctx) => Patches.FUN_037F870C.Invoke(ctx);
        public static void FUN_037F87C8(RecompContext ctx) => Patches.FUN_037F87C8.Invoke(ctx);
        public static void FUN_037F8824(RecompContext ctx) => Patches.FUN_037F8824.Invoke(ctx);
        public static void FUN_037F8828(RecompContext ctx) => Patches.FUN_037F8828.Invoke(ctx);
        public static void static_1_037F8850(RecompContext ctx) => Patches.static_1_037F8850.Invoke(ctx);
        public static void FUN_037F8860(RecompContext ctx) => Patches.FUN_037F8860.Invoke(ctx);
        public static void FUN_037F88E0(RecompContext ctx) => Patches.FUN_037F88E0.Invoke(ctx);
        public static void FUN_037F894C(RecompContext ctx) => Patches.FUN_037F894C.Invoke(ctx);
        public static void FUN_037F89D8(RecompContext ctx) => Patches.FUN_037F89D8.Invoke(ctx);
        public static void FUN_037F89E0(RecompContext ctx) => Patches.FUN_037F89E0.Invoke(ctx);
        public static void FUN_037F8BA0(RecompContext ctx) => Patches.FUN_037F8BA0.Invoke(ctx);
        public static void FUN_037F8CA0(RecompContext ctx) => Patches.FUN_037F8CA0.Invoke(ctx);
        public static void FUN_037F8D24(RecompContext ctx) => Patches.FUN_037F8D24.Invoke(ctx);
        public static void FUN_037F9068(RecompContext ctx) => Patches.FUN_037F9068.Invoke(ctx);
        public static void FUN_037F9104(RecompContext ctx) => Patches.FUN_037F9104.Invoke(ctx);
        public static void FUN_037F91A4(RecompContext ctx) => Patches.FUN_037F91A4.Invoke(ctx);
        public static void FUN_037F927C(RecompContext ctx) => Patches.FUN_037F927C.Invoke(ctx);
        public static void FUN_037F9308(RecompContext ctx) => Patches.FUN_037F9308.Invoke(ctx);
        public static void FUN_037F95A8(RecompContext ctx) => Patches.FUN_037F95A8.Invoke(ctx);
        public static void FUN_037F9614(RecompContext ctx) => Patches.FUN_037F9614.Invoke(ctx);
        public static void FUN_037F9644(RecompContext ctx) => Patches.FUN_037F9644.Invoke(ctx);
        public static void FUN_037F9750(RecompContext ctx) => Patches.FUN_037F9750.Invoke(ctx);
        public static void FUN_037F98CC(RecompContext ctx) => Patches.FUN_037F98CC.Invoke(ctx);
        public static void static_1_037F9A54(RecompContext ctx) => Patches.static_1_037F9A54.Invoke(ctx);
        public static void FUN_037F9A84(RecompContext ctx) => Patches.FUN_037F9A84.Invoke(ctx);
        public static void static_1_037F9A8C(RecompContext ctx) => Patches.static_1_037F9A8C.Invoke(ctx);
        public static void static_1_037F9AF8(RecompContext ctx) => Patches.static_1_037F9AF8.Invoke(ctx);
        public static void FUN_037F9B20(RecompContext ctx) => Patches.FUN_037F9B20.Invoke(ctx);
        public static void FUN_037F9FF8(RecompContext ctx) => Patches.FUN_037F9FF8.Invoke(ctx);
        public static void static_1_037FA070(RecompContext ctx) => Patches.static_1_037FA070.Invoke(ctx);
        public static void FUN_037FA080(RecompContext ctx) => Patches.FUN_037FA080.Invoke(ctx);
        public static void static_1_037FA0CC(RecompContext ctx) => Patches.static_1_037FA0CC.Invoke(ctx);
        public static void FUN_037FA0D8(RecompContext ctx) => Patches.FUN_037FA0D8.Invoke(ctx);
        public static void FUN_037FA0EC(RecompContext ctx) => Patches.FUN_037FA0EC.Invoke(ctx);
        public static void static_1_037FA1BC(RecompContext ctx) => Patches.static_1_037FA1BC.Invoke(ctx);
        public static void FUN_037FA1D4(RecompContext ctx) => Patches.FUN_037FA1D4.Invoke(ctx);
        public static void static_1_037FA1E0(RecompContext ctx) => Patches.static_1_037FA1E0.Invoke(ctx);
        public static void FUN_037FA1FC(RecompContext ctx) => Patches.FUN_037FA1FC.Invoke(ctx);
        public static void static_1_037FA30C(RecompContext ctx) => Patches.static_1_037FA30C.Invoke(ctx);
        public static void FUN_037FA328(RecompContext ctx) => Patches.FUN_037FA328.Invoke(ctx);
        public static void static_1_037FA450(RecompContext ctx) => Patches.static_1_037FA450.Invoke(ctx);
        public static void FUN_037FA474(RecompContext ctx) => Patches.FUN_037FA474.Invoke(ctx);
        public static void FUN_037FA538(RecompContext ctx) => Patches.FUN_037FA538.Invoke(ctx);
        public static void static_1_037FA560(RecompContext ctx) => Patches.static_1_037FA560.Invoke(ctx);
        public static void FUN_037FA570(RecompContext ctx) => Patches.FUN_037FA570.Invoke(ctx);
        public static void static_1_037FA578(RecompContext ctx) => Patches.static_1_037FA578.Invoke(ctx);
        public static void FUN_037FA5A0(RecompContext ctx) => Patches.FUN_037FA5A0.Invoke(ctx);
        public static void FUN_037FA5C8(RecompContext ctx) => Patches.FUN_037FA5C8.Invoke(ctx);
        public static void FUN_037FA628(RecompContext ctx) => Patches.FUN_037FA628.Invoke(ctx);
        public static void FUN_037FA674(RecompContext ctx) => Patches.FUN_037FA674.Invoke(ctx);
        public static void FUN_037FA838(RecompContext ctx) => Patches.FUN_037FA838.Invoke(ctx);
        public static void FUN_037FA850(RecompContext ctx) => Patches.FUN_037FA850.Invoke(ctx);
        public static void FUN_037FAA0C(RecompContext ctx) => Patches.FUN_037FAA0C.Invoke(ctx);
        public static void FUN_037FAAC4(RecompContext ctx) => Patches.FUN_037FAAC4.Invoke(ctx);
        public static void static_1_037FAB20(RecompContext ctx) => Patches.static_1_037FAB20.Invoke(ctx);
        public static void FUN_037FAB44(RecompContext ctx) => Patches.FUN_037FAB44.Invoke(ctx);
        public static void FUN_037FAC0C(RecompContext ctx) => Patches.FUN_037FAC0C.Invoke(ctx);
        public static void FUN_03800140(RecompContext ctx) => Patches.FUN_03800140.Invoke(ctx);
        public static void FUN_03800164(RecompContext ctx) => Patches.FUN_03800164.Invoke(ctx);
        public static void FUN_038001A0(RecompContext ctx) => Patches.FUN_038001A0.Invoke(ctx);
        public static void FUN_038001EC(RecompContext ctx) => Patches.FUN_038001EC.Invoke(ctx);
        public static void static_1_03800224(RecompContext ctx) => Patches.static_1_03800224.Invoke(ctx);
        public static void FUN_0380023A(RecompContext ctx) => Patches.FUN_0380023A.Invoke(ctx);
        public static void static_1_0380023E(RecompContext ctx) => Patches.static_1_0380023E.Invoke(ctx);
        public static void FUN_03800268(RecompContext ctx) => Patches.FUN_03800268.Invoke(ctx);
        public static void static_1_03800278(RecompContext ctx) => Patches.static_1_03800278.Invoke(ctx);
        public static void FUN_0380029A(RecompContext ctx) => Patches.FUN_0380029A.Invoke(ctx);
        public static void FUN_038002AC(RecompContext ctx) => Patches.FUN_038002AC.Invoke(ctx);
        public static void static_1_038002BE(RecompContext ctx) => Patches.static_1_038002BE.Invoke(ctx);
        public static void FUN_038002E0(RecompContext ctx) => Patches.FUN_038002E0.Invoke(ctx);
        public static void FUN_038002F4(RecompContext ctx) => Patches.FUN_038002F4.Invoke(ctx);
        public static void static_1_038002FC(RecompContext ctx) => Patches.static_1_038002FC.Invoke(ctx);
        public static void static_1_03800310(RecompContext ctx) => Patches.static_1_03800310.Invoke(ctx);
        public static void FUN_03800336(RecompContext ctx) => Patches.FUN_03800336.Invoke(ctx);
        public static void FUN_0380034C(RecompContext ctx) => Patches.FUN_0380034C.Invoke(ctx);
        public static void FUN_03800384(RecompContext ctx) => Patches.FUN_03800384.Invoke(ctx);
        public static void FUN_038003B0(RecompContext ctx) => Patches.FUN_038003B0.Invoke(ctx);
        public static void static_1_038003D6(RecompContext ctx) => Patches.static_1_038003D6.Invoke(ctx);
        public static void FUN_0380040E(RecompContext ctx) => Patches.FUN_0380040E.Invoke(ctx);
        public static void FUN_03800424(RecompContext ctx) => Patches.FUN_03800424.Invoke(ctx);
        public static void FUN_03800448(RecompContext ctx) => Patches.FUN_03800448.Invoke(ctx);
        public static void FUN_03800464(RecompContext ctx) => Patches.FUN_03800464.Invoke(ctx);
        public static void FUN_03800488(RecompContext ctx) => Patches.FUN_03800488.Invoke(ctx);
        public static void FUN_0380050C(RecompContext ctx) => Patches.FUN_0380050C.Invoke(ctx);
        public static void FUN_0380059C(RecompContext ctx) => Patches.FUN_0380059C.Invoke(ctx);
        public static void FUN_038005A4(RecompContext ctx) => Patches.FUN_038005A4.Invoke(ctx);
        public static void static_1_038005BA(RecompContext ctx) => Patches.static_1_038005BA.Invoke(ctx);
        public static void FUN_038005DE(RecompContext ctx) => Patches.FUN_038005DE.Invoke(ctx);
        public static void FUN_038005E8(RecompContext ctx) => Patches.FUN_038005E8.Invoke(ctx);
        public static void static_1_038005F0(RecompContext ctx) => Patches.static_1_038005F0.Invoke(ctx);
        public static void FUN_038005F8(RecompContext ctx) => Patches.FUN_038005F8.Invoke(ctx);
        public static void FUN_03800608(RecompContext ctx) => Patches.FUN_03800608.Invoke(ctx);
        public static void FUN_03800628(RecompContext ctx) => Patches.FUN_03800628.Invoke(ctx);
        public static void FUN_03800664(RecompContext ctx) => Patches.FUN_03800664.Invoke(ctx);
        public static void FUN_03800688(RecompContext ctx) => Patches.FUN_03800688.Invoke(ctx);
        public static void FUN_038006C4(RecompContext ctx) => Patches.FUN_038006C4.Invoke(ctx);
        public static void static_1_0380074C(RecompContext ctx) => Patches.static_1_0380074C.Invoke(ctx);
        public static void FUN_0380078A(RecompContext ctx) => Patches.FUN_0380078A.Invoke(ctx);
        public static void FUN_0380079C(RecompContext ctx) => Patches.FUN_0380079C.Invoke(ctx);
        /// <summary>
        /// A large gap in suffixes follows the entry above. This entry still sits at its place in
        /// ascending order, so a lookup by eye for a name near here should scan both sides of the
        /// gap.
        /// </summary>
        public static void FUN_03800EFC(RecompContext ctx) => Patches.FUN_03800EFC.Invoke(ctx);
        public static void FUN_03800F30(RecompContext ctx) => Patches.FUN_03800F30.Invoke(ctx);
        public static void static_1_03800F38(RecompContext ctx) => Patches.static_1_03800F38.Invoke(ctx);
        public static void FUN_03800F50(RecompContext ctx) => Patches.FUN_03800F50.Invoke(ctx);
        public static void static_1_03800F58(RecompContext ctx) => Patches.static_1_03800F58.Invoke(ctx);
        public static void FUN_03800F64(RecompContext ctx) => Patches.FUN_03800F64.Invoke(ctx);
        public static void FUN_03800FBC(RecompContext ctx) => Patches.FUN_03800FBC.Invoke(ctx);
        public static void FUN_03801092(RecompContext ctx) => Patches.FUN_03801092.Invoke(ctx);
        public static void FUN_03801098(RecompContext ctx) => Patches.FUN_03801098.Invoke(ctx);
        public static void FUN_038010C8(RecompContext ctx) => Patches.FUN_038010C8.Invoke(ctx);
        public static void FUN_03801198(RecompContext ctx) => Patches.FUN_03801198.Invoke(ctx);
        public static void static_1_038011B4(RecompContext ctx) => Patches.static_1_038011B4.Invoke(ctx);
        public static void FUN_038011C8(RecompContext ctx) => Patches.FUN_038011C8.Invoke(ctx);
        public static void FUN_03801224(RecompContext ctx) => Patches.FUN_03801224.Invoke(ctx);
        public static void FUN_0380124C(RecompContext ctx) => Patches.FUN_0380124C.Invoke(ctx);
        public static void FUN_03801290(RecompContext ctx) => Patches.FUN_03801290.Invoke(ctx);
        public static void FUN_0380129C(RecompContext ctx) => Patches.FUN_0380129C.Invoke(ctx);
        public static void FUN_03801330(RecompContext ctx) => Patches.FUN_03801330.Invoke(ctx);
        public static void FUN_0380133C(RecompContext ctx) => Patches.FUN_0380133C.Invoke(ctx);
        public static void FUN_03801368(RecompContext ctx) => Patches.FUN_03801368.Invoke(ctx);
        public static void static_1_03801390(RecompContext ctx) => Patches.static_1_03801390.Invoke(ctx);
        public static void FUN_038013A4(RecompContext ctx) => Patches.FUN_038013A4.Invoke(ctx);
        public static void FUN_038013B4(RecompContext ctx) => Patches.FUN_038013B4.Invoke(ctx);
        public static void FUN_038013E4(RecompContext ctx) => Patches.FUN_038013E4.Invoke(ctx);
        public static void FUN_038013EA(RecompContext ctx) => Patches.FUN_038013EA.Invoke(ctx);
        public static void FUN_0380140C(RecompContext ctx) => Patches.FUN_0380140C.Invoke(ctx);
        /// <summary>
        /// These two names differ only in their last hex digit, as do several pairs further down.
        /// Check the handler name on each such line character by character, since a swap between
        /// them would still compile.
        /// </summary>
        public static void FUN_03801804(RecompContext ctx) => Patches.FUN_03801804.Invoke(ctx);
        public static void FUN_03801806(RecompContext ctx) => Patches.FUN_03801806.Invoke(ctx);
        public static void FUN_03801816(RecompContext ctx) => Patches.FUN_03801816.Invoke(ctx);
        public static void FUN_03801840(RecompContext ctx) => Patches.FUN_03801840.Invoke(ctx);
        public static void FUN_03801878(RecompContext ctx) => Patches.FUN_03801878.Invoke(ctx);
        public static void FUN_03801884(RecompContext ctx) => Patches.FUN_03801884.Invoke(ctx);
        public static void FUN_03801944(RecompContext ctx) => Patches.FUN_03801944.Invoke(ctx);
        public static void FUN_0380198C(RecompContext ctx) => Patches.FUN_0380198C.Invoke(ctx);
        public static void FUN_03801998(RecompContext ctx) => Patches.FUN_03801998.Invoke(ctx);
        public static void FUN_038019DC(RecompContext ctx) => Patches.FUN_038019DC.Invoke(ctx);
        public static void FUN_038019E8(RecompContext ctx) => Patches.FUN_038019E8.Invoke(ctx);
        public static void FUN_03801A5C(RecompContext ctx) => Patches.FUN_03801A5C.Invoke(ctx);
        public static void FUN_03801A70(RecompContext ctx) => Patches.FUN_03801A70.Invoke(ctx);
        public static void FUN_03801A80(RecompContext ctx) => Patches.FUN_03801A80.Invoke(ctx);
        public static void FUN_03801AA8(RecompContext ctx) => Patches.FUN_03801AA8.Invoke(ctx);
        public static void static_1_03801AE8(RecompContext ctx) => Patches.static_1_03801AE8.Invoke(ctx);
        public static void FUN_03801B08(RecompContext ctx) => Patches.FUN_03801B08.Invoke(ctx);
        public static void FUN_03801B2E(RecompContext ctx) => Patches.FUN_03801B2E.Invoke(ctx);
        public static void FUN_03801B4C(RecompContext ctx) => Patches.FUN_03801B4C.Invoke(ctx);
        public static void FUN_03801B64(RecompContext ctx) => Patches.FUN_03801B64.Invoke(ctx);
        public static void FUN_03801B70(RecompContext ctx) => Patches.FUN_03801B70.Invoke(ctx);
        public static void FUN_03801BB8(RecompContext ctx) => Patches.FUN_03801BB8.Invoke(ctx);
        public static void FUN_03801BFC(RecompContext ctx) => Patches.FUN_03801BFC.Invoke(ctx);
        public static void FUN_03801C20(RecompContext ctx) => Patches.FUN_03801C20.Invoke(ctx);
        public static void FUN_03801CBC(RecompContext ctx) => Patches.FUN_03801CBC.Invoke(ctx);
        public static void FUN_03801CC2(RecompContext ctx) => Patches.FUN_03801CC2.Invoke(ctx);
        public static void FUN_03801CD8(RecompContext ctx) => Patches.FUN_03801CD8.Invoke(ctx);
        public static void FUN_03801D84(RecompContext ctx) => Patches.FUN_03801D84.Invoke(ctx);
        /// <summary>
        /// Four entries in a row here have suffixes only a few apart. Each still has its own
        /// handler, and any one can be replaced without affecting its neighbours.
        /// </summary>
        public static void FUN_03801D8A(RecompContext ctx) => Patches.FUN_03801D8A.Invoke(ctx);
        public static void FUN_03801D90(RecompContext ctx) => Patches.FUN_03801D90.Invoke(ctx);
        public static void FUN_03801D96(RecompContext ctx) => Patches.FUN_03801D96.Invoke(ctx);
        public static void FUN_03801DAC(RecompContext ctx) => Patches.FUN_03801DAC.Invoke(ctx);
        public static void FUN_03801DE0(RecompContext ctx) => Patches.FUN_03801DE0.Invoke(ctx);
        public static void FUN_03801E0C(RecompContext ctx) => Patches.FUN_03801E0C.Invoke(ctx);
        public static void FUN_03801E50(RecompContext ctx) => Patches.FUN_03801E50.Invoke(ctx);
        public static void FUN_03801E68(RecompContext ctx) => Patches.FUN_03801E68.Invoke(ctx);
        public static void FUN_03801EC8(RecompContext ctx) => Patches.FUN_03801EC8.Invoke(ctx);
        public static void FUN_03801EE4(RecompContext ctx) => Patches.FUN_03801EE4.Invoke(ctx);
        public static void FUN_03801F04(RecompContext ctx) => Patches.FUN_03801F04.Invoke(ctx);
        public static void FUN_03802022(RecompContext ctx) => Patches.FUN_03802022.Invoke(ctx);
        /// <summary>
        /// No wrapper here catches anything, so an exception thrown by any handler reaches the
        /// wrapper's caller unchanged.
        /// </summary>
        public static void FUN_03802038(RecompContext ctx) => Patches.FUN_03802038.Invoke(ctx);
    }
}
