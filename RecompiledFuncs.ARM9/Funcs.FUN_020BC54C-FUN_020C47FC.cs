/*
 * Gives each of a long run of entry points on the shared Funcs class a public static method that
 * takes a RecompContext and hands it, unchanged, to the member of the same name on Patches by
 * calling that member's Invoke. No method here reads or writes ctx, keeps any state or returns a
 * value. Whatever work the callee does therefore has to show up in ctx or in state outside this
 * class. Control passes straight through: the caller enters Funcs, the Patches member does the
 * work, and control comes back once Invoke returns. Since Funcs is partial, these wrappers sit
 * beside its other members and are all reached the same way, as Funcs.Name(ctx).
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
        /// <summary>
        /// The method name matches the Patches member it calls character for character, and that
        /// match is the only link between them. Renaming this method alone changes how callers must
        /// reach it. Renaming the Patches member alone makes this call fail to compile.
        /// </summary>
        public static void FUN_020BC54C(RecompContext ctx) {
            // ctx goes to the callee without any check or change, so a null context is passed on
            // as it is. An exception thrown from within Invoke passes straight out to this
            // method's caller, because nothing here catches it.
            Patches.FUN_020BC54C.Invoke(ctx);
        }

        public static void FUN_020BC550(RecompContext ctx) {
            // No statement follows the call, so this method finishes exactly when Invoke returns.
            // The call statement discards whatever Invoke gives back, which is why any result has
            // to reach the caller through ctx or through state kept elsewhere.
            Patches.FUN_020BC550.Invoke(ctx);
        }

        public static void FUN_020BC5B4(RecompContext ctx) {
            Patches.FUN_020BC5B4.Invoke(ctx);
        }

        public static void FUN_020BC620(RecompContext ctx) {
            Patches.FUN_020BC620.Invoke(ctx);
        }

        public static void FUN_020BC840(RecompContext ctx) {
            Patches.FUN_020BC840.Invoke(ctx);
        }

        public static void FUN_020BC86C(RecompContext ctx) {
            Patches.FUN_020BC86C.Invoke(ctx);
        }

        public static void FUN_020BC894(RecompContext ctx) {
            Patches.FUN_020BC894.Invoke(ctx);
        }

        /// <summary>
        /// Callers that only see Funcs get the Patches behaviour through this name. Changing which
        /// body runs for this entry point therefore needs a change only on the Patches side, not in
        /// the code that calls Funcs.
        /// </summary>
        public static void FUN_020BCAE8(RecompContext ctx) {
            Patches.FUN_020BCAE8.Invoke(ctx);
        }

        public static void FUN_020BCB18(RecompContext ctx) {
            Patches.FUN_020BCB18.Invoke(ctx);
        }

        public static void FUN_020BCB6C(RecompContext ctx) {
            Patches.FUN_020BCB6C.Invoke(ctx);
        }

        public static void FUN_020BCBC0(RecompContext ctx) {
            Patches.FUN_020BCBC0.Invoke(ctx);
        }

        public static void FUN_020BCBF0(RecompContext ctx) {
            Patches.FUN_020BCBF0.Invoke(ctx);
        }

        public static void FUN_020BCCE4(RecompContext ctx) {
            Patches.FUN_020BCCE4.Invoke(ctx);
        }

        public static void FUN_020BCD68(RecompContext ctx) {
            Patches.FUN_020BCD68.Invoke(ctx);
        }

        /// <summary>
        /// To change what happens when this entry point runs, edit the Patches member it names
        /// rather than this body. Adding logic here would make calls through Funcs behave
        /// differently from direct calls to that Patches member.
        /// </summary>
        public static void FUN_020BCED0(RecompContext ctx) {
            Patches.FUN_020BCED0.Invoke(ctx);
        }

        public static void FUN_020BCF68(RecompContext ctx) {
            Patches.FUN_020BCF68.Invoke(ctx);
        }

        public static void FUN_020BD014(RecompContext ctx) {
            Patches.FUN_020BD014.Invoke(ctx);
        }

        public static void FUN_020BD044(RecompContext ctx) {
            Patches.FUN_020BD044.Invoke(ctx);
        }

        public static void FUN_020BD32C(RecompContext ctx) {
            Patches.FUN_020BD32C.Invoke(ctx);
        }

        public static void FUN_020BD380(RecompContext ctx) {
            Patches.FUN_020BD380.Invoke(ctx);
        }

        public static void FUN_020BD390(RecompContext ctx) {
            Patches.FUN_020BD390.Invoke(ctx);
        }

        public static void FUN_020BD394(RecompContext ctx) {
            Patches.FUN_020BD394.Invoke(ctx);
        }

        public static void FUN_020BD41C(RecompContext ctx) {
            Patches.FUN_020BD41C.Invoke(ctx);
        }

        public static void FUN_020BD44C(RecompContext ctx) {
            Patches.FUN_020BD44C.Invoke(ctx);
        }

        public static void FUN_020BD47C(RecompContext ctx) {
            Patches.FUN_020BD47C.Invoke(ctx);
        }

        /// <summary>
        /// Each wrapper has the shape void Name(RecompContext). This one can therefore become any
        /// delegate of that shape, such as Action&lt;RecompContext&gt;, through method group
        /// conversion, for example to keep it in a table keyed by name.
        /// </summary>
        public static void FUN_020BD528(RecompContext ctx) {
            Patches.FUN_020BD528.Invoke(ctx);
        }

        public static void FUN_020BD548(RecompContext ctx) {
            Patches.FUN_020BD548.Invoke(ctx);
        }

        public static void FUN_020BD594(RecompContext ctx) {
            Patches.FUN_020BD594.Invoke(ctx);
        }

        public static void FUN_020BD5BC(RecompContext ctx) {
            Patches.FUN_020BD5BC.Invoke(ctx);
        }

        public static void FUN_020BD5CC(RecompContext ctx) {
            Patches.FUN_020BD5CC.Invoke(ctx);
        }

        public static void FUN_020BD5DC(RecompContext ctx) {
            Patches.FUN_020BD5DC.Invoke(ctx);
        }

        public static void FUN_020BD5FC(RecompContext ctx) {
            Patches.FUN_020BD5FC.Invoke(ctx);
        }

        public static void FUN_020BD814(RecompContext ctx) {
            Patches.FUN_020BD814.Invoke(ctx);
        }

        public static void FUN_020BD860(RecompContext ctx) {
            Patches.FUN_020BD860.Invoke(ctx);
        }

        public static void FUN_020BD918(RecompContext ctx) {
            Patches.FUN_020BD918.Invoke(ctx);
        }

        public static void FUN_020BD954(RecompContext ctx) {
            Patches.FUN_020BD954.Invoke(ctx);
        }

        public static void FUN_020BD990(RecompContext ctx) {
            Patches.FUN_020BD990.Invoke(ctx);
        }

        /// <summary>
        /// The method is static and has no fields to read. Two calls with the same ctx can differ
        /// only in what the Patches member and ctx hold at the time of each call, and nothing in
        /// this class remembers an earlier call.
        /// </summary>
        public static void FUN_020BD9C8(RecompContext ctx) {
            Patches.FUN_020BD9C8.Invoke(ctx);
        }

        public static void FUN_020BD9F0(RecompContext ctx) {
            Patches.FUN_020BD9F0.Invoke(ctx);
        }

        public static void FUN_020BDA08(RecompContext ctx) {
            Patches.FUN_020BDA08.Invoke(ctx);
        }

        public static void FUN_020BDA3C(RecompContext ctx) {
            Patches.FUN_020BDA3C.Invoke(ctx);
        }

        public static void FUN_020BDA54(RecompContext ctx) {
            Patches.FUN_020BDA54.Invoke(ctx);
        }

        public static void FUN_020BDA6C(RecompContext ctx) {
            Patches.FUN_020BDA6C.Invoke(ctx);
        }

        public static void FUN_020BDAA4(RecompContext ctx) {
            Patches.FUN_020BDAA4.Invoke(ctx);
        }

        public static void FUN_020BDAD4(RecompContext ctx) {
            Patches.FUN_020BDAD4.Invoke(ctx);
        }

        public static void FUN_020BDB24(RecompContext ctx) {
            Patches.FUN_020BDB24.Invoke(ctx);
        }

        public static void FUN_020BDB94(RecompContext ctx) {
            Patches.FUN_020BDB94.Invoke(ctx);
        }

        public static void FUN_020BDBCC(RecompContext ctx) {
            Patches.FUN_020BDBCC.Invoke(ctx);
        }

        public static void FUN_020BDC0C(RecompContext ctx) {
            Patches.FUN_020BDC0C.Invoke(ctx);
        }

        public static void FUN_020BDC4C(RecompContext ctx) {
            Patches.FUN_020BDC4C.Invoke(ctx);
        }

        public static void FUN_020BDC74(RecompContext ctx) {
            Patches.FUN_020BDC74.Invoke(ctx);
        }

        /// <summary>
        /// FUN_020BDC74, this method and FUN_020BDC8C sit close together by name, yet each forwards
        /// to its own Patches member. None of them calls another, so running one never runs its
        /// neighbours through this class.
        /// </summary>
        public static void FUN_020BDC80(RecompContext ctx) {
            Patches.FUN_020BDC80.Invoke(ctx);
        }

        public static void FUN_020BDC8C(RecompContext ctx) {
            Patches.FUN_020BDC8C.Invoke(ctx);
        }

        public static void FUN_020BDC98(RecompContext ctx) {
            Patches.FUN_020BDC98.Invoke(ctx);
        }

        public static void FUN_020BDC9C(RecompContext ctx) {
            Patches.FUN_020BDC9C.Invoke(ctx);
        }

        /// <summary>
        /// Unlike its neighbours, this name starts with static_0_ rather than FUN_. Its body is
        /// still the same single forwarding call, so callers reach and use it no differently from
        /// the others.
        /// </summary>
        public static void static_0_020BDCAA(RecompContext ctx) {
            // The callee carries the same static_0_ prefix. Anyone adding or matching wrappers by
            // name must keep that prefix rather than assume each name in this class begins with
            // FUN_.
            Patches.static_0_020BDCAA.Invoke(ctx);
        }

        public static void FUN_020BDCB4(RecompContext ctx) {
            Patches.FUN_020BDCB4.Invoke(ctx);
        }

        public static void FUN_020BDCEC(RecompContext ctx) {
            Patches.FUN_020BDCEC.Invoke(ctx);
        }

        public static void FUN_020BDCF0(RecompContext ctx) {
            Patches.FUN_020BDCF0.Invoke(ctx);
        }

        public static void FUN_020BDD0C(RecompContext ctx) {
            Patches.FUN_020BDD0C.Invoke(ctx);
        }

        public static void FUN_020BDDCC(RecompContext ctx) {
            Patches.FUN_020BDDCC.Invoke(ctx);
        }

        public static void FUN_020BDF84(RecompContext ctx) {
            Patches.FUN_020BDF84.Invoke(ctx);
        }

        public static void FUN_020BDFF4(RecompContext ctx) {
            Patches.FUN_020BDFF4.Invoke(ctx);
        }

        public static void FUN_020BE0C8(RecompContext ctx) {
            Patches.FUN_020BE0C8.Invoke(ctx);
        }

        public static void FUN_020BE4CC(RecompContext ctx) {
            Patches.FUN_020BE4CC.Invoke(ctx);
        }

        public static void FUN_020BE540(RecompContext ctx) {
            Patches.FUN_020BE540.Invoke(ctx);
        }

        public static void FUN_020BE6AC(RecompContext ctx) {
            Patches.FUN_020BE6AC.Invoke(ctx);
        }

        /// <summary>
        /// Being public, this wrapper can be called from any code that can see Funcs, not only from
        /// other Funcs members. The call it makes is the same whichever caller reaches it.
        /// </summary>
        public static void FUN_020BE6B0(RecompContext ctx) {
            Patches.FUN_020BE6B0.Invoke(ctx);
        }

        public static void FUN_020BE6CC(RecompContext ctx) {
            Patches.FUN_020BE6CC.Invoke(ctx);
        }

        public static void FUN_020BE6D0(RecompContext ctx) {
            Patches.FUN_020BE6D0.Invoke(ctx);
        }

        public static void FUN_020BE720(RecompContext ctx) {
            Patches.FUN_020BE720.Invoke(ctx);
        }

        public static void FUN_020BE744(RecompContext ctx) {
            Patches.FUN_020BE744.Invoke(ctx);
        }

        public static void FUN_020BE7A4(RecompContext ctx) {
            Patches.FUN_020BE7A4.Invoke(ctx);
        }

        public static void FUN_020BE7DC(RecompContext ctx) {
            Patches.FUN_020BE7DC.Invoke(ctx);
        }

        public static void FUN_020BE818(RecompContext ctx) {
            Patches.FUN_020BE818.Invoke(ctx);
        }

        public static void FUN_020BE840(RecompContext ctx) {
            Patches.FUN_020BE840.Invoke(ctx);
        }

        public static void FUN_020BE85C(RecompContext ctx) {
            Patches.FUN_020BE85C.Invoke(ctx);
        }

        public static void FUN_020BE8F4(RecompContext ctx) {
            Patches.FUN_020BE8F4.Invoke(ctx);
        }

        public static void FUN_020BE9D0(RecompContext ctx) {
            Patches.FUN_020BE9D0.Invoke(ctx);
        }

        public static void FUN_020BEA10(RecompContext ctx) {
            Patches.FUN_020BEA10.Invoke(ctx);
        }

        public static void FUN_020BEA2C(RecompContext ctx) {
            Patches.FUN_020BEA2C.Invoke(ctx);
        }

        public static void FUN_020BEBDC(RecompContext ctx) {
            Patches.FUN_020BEBDC.Invoke(ctx);
        }

        public static void FUN_020BEC78(RecompContext ctx) {
            Patches.FUN_020BEC78.Invoke(ctx);
        }

        public static void FUN_020BED24(RecompContext ctx) {
            Patches.FUN_020BED24.Invoke(ctx);
        }

        public static void FUN_020BEE38(RecompContext ctx) {
            Patches.FUN_020BEE38.Invoke(ctx);
        }

        /// <summary>
        /// For example, a call Funcs.FUN_020BEE90(c) runs Patches.FUN_020BEE90.Invoke(c) with that
        /// same c. It then returns with nothing further done.
        /// </summary>
        public static void FUN_020BEE90(RecompContext ctx) {
            Patches.FUN_020BEE90.Invoke(ctx);
        }

        public static void FUN_020BEEDC(RecompContext ctx) {
            Patches.FUN_020BEEDC.Invoke(ctx);
        }

        public static void FUN_020BEF2C(RecompContext ctx) {
            Patches.FUN_020BEF2C.Invoke(ctx);
        }

        public static void FUN_020BEF78(RecompContext ctx) {
            Patches.FUN_020BEF78.Invoke(ctx);
        }

        public static void FUN_020BEFB4(RecompContext ctx) {
            Patches.FUN_020BEFB4.Invoke(ctx);
        }

        public static void FUN_020BEFF0(RecompContext ctx) {
            Patches.FUN_020BEFF0.Invoke(ctx);
        }

        public static void FUN_020BF054(RecompContext ctx) {
            Patches.FUN_020BF054.Invoke(ctx);
        }

        public static void FUN_020BF094(RecompContext ctx) {
            Patches.FUN_020BF094.Invoke(ctx);
        }

        public static void FUN_020BF0D0(RecompContext ctx) {
            Patches.FUN_020BF0D0.Invoke(ctx);
        }

        public static void FUN_020BF104(RecompContext ctx) {
            Patches.FUN_020BF104.Invoke(ctx);
        }

        public static void FUN_020BF138(RecompContext ctx) {
            Patches.FUN_020BF138.Invoke(ctx);
        }

        public static void FUN_020BF184(RecompContext ctx) {
            Patches.FUN_020BF184.Invoke(ctx);
        }

        public static void FUN_020BF1B8(RecompContext ctx) {
            Patches.FUN_020BF1B8.Invoke(ctx);
        }

        public static void FUN_020BF27C(RecompContext ctx) {
            Patches.FUN_020BF27C.Invoke(ctx);
        }

        public static void FUN_020BF2B0(RecompContext ctx) {
            Patches.FUN_020BF2B0.Invoke(ctx);
        }

        public static void FUN_020BF35C(RecompContext ctx) {
            Patches.FUN_020BF35C.Invoke(ctx);
        }

        public static void FUN_020BF3BC(RecompContext ctx) {
            Patches.FUN_020BF3BC.Invoke(ctx);
        }

        /// <summary>
        /// When two wrappers are called one after the other, the second Invoke starts only after
        /// the first wrapper has returned, since each body is a single call made where the caller
        /// runs it. Any order the callees need between entry points is therefore set by the caller,
        /// not here.
        /// </summary>
        public static void FUN_020BF49C(RecompContext ctx) {
            Patches.FUN_020BF49C.Invoke(ctx);
        }

        public static void FUN_020BF4B8(RecompContext ctx) {
            Patches.FUN_020BF4B8.Invoke(ctx);
        }

        public static void FUN_020BF77C(RecompContext ctx) {
            Patches.FUN_020BF77C.Invoke(ctx);
        }

        public static void FUN_020BF7A4(RecompContext ctx) {
            Patches.FUN_020BF7A4.Invoke(ctx);
        }

        public static void FUN_020BFAD0(RecompContext ctx) {
            Patches.FUN_020BFAD0.Invoke(ctx);
        }

        public static void FUN_020BFC24(RecompContext ctx) {
            Patches.FUN_020BFC24.Invoke(ctx);
        }

        public static void FUN_020BFD7C(RecompContext ctx) {
            Patches.FUN_020BFD7C.Invoke(ctx);
        }

        public static void FUN_020BFEDC(RecompContext ctx) {
            Patches.FUN_020BFEDC.Invoke(ctx);
        }

        public static void FUN_020BFF40(RecompContext ctx) {
            Patches.FUN_020BFF40.Invoke(ctx);
        }

        public static void FUN_020BFF7C(RecompContext ctx) {
            Patches.FUN_020BFF7C.Invoke(ctx);
        }

        public static void FUN_020BFFBC(RecompContext ctx) {
            Patches.FUN_020BFFBC.Invoke(ctx);
        }

        public static void FUN_020C0038(RecompContext ctx) {
            Patches.FUN_020C0038.Invoke(ctx);
        }

        public static void FUN_020C006C(RecompContext ctx) {
            Patches.FUN_020C006C.Invoke(ctx);
        }

        public static void FUN_020C0110(RecompContext ctx) {
            Patches.FUN_020C0110.Invoke(ctx);
        }

        public static void FUN_020C0198(RecompContext ctx) {
            Patches.FUN_020C0198.Invoke(ctx);
        }

        public static void FUN_020C0274(RecompContext ctx) {
            Patches.FUN_020C0274.Invoke(ctx);
        }

        public static void FUN_020C0294(RecompContext ctx) {
            Patches.FUN_020C0294.Invoke(ctx);
        }

        public static void FUN_020C03A4(RecompContext ctx) {
            Patches.FUN_020C03A4.Invoke(ctx);
        }

        /// <summary>
        /// The parameter is the method's only input and is not stored anywhere here, so this class
        /// never holds on to a context between calls.
        /// </summary>
        public static void FUN_020C0A34(RecompContext ctx) {
            Patches.FUN_020C0A34.Invoke(ctx);
        }

        public static void FUN_020C0AE0(RecompContext ctx) {
            Patches.FUN_020C0AE0.Invoke(ctx);
        }

        public static void FUN_020C0B0C(RecompContext ctx) {
            Patches.FUN_020C0B0C.Invoke(ctx);
        }

        public static void FUN_020C0B34(RecompContext ctx) {
            Patches.FUN_020C0B34.Invoke(ctx);
        }

        public static void FUN_020C0F38(RecompContext ctx) {
            Patches.FUN_020C0F38.Invoke(ctx);
        }

        public static void FUN_020C0F60(RecompContext ctx) {
            Patches.FUN_020C0F60.Invoke(ctx);
        }

        public static void FUN_020C0FD8(RecompContext ctx) {
            Patches.FUN_020C0FD8.Invoke(ctx);
        }

        public static void FUN_020C100C(RecompContext ctx) {
            Patches.FUN_020C100C.Invoke(ctx);
        }

        public static void FUN_020C101C(RecompContext ctx) {
            Patches.FUN_020C101C.Invoke(ctx);
        }

        /// <summary>
        /// A Patches member named FUN_020C1514 that accepts this ctx must exist, or this call fails
        /// to compile. Any new wrapper added beside this one needs the same pairing.
        /// </summary>
        public static void FUN_020C1514(RecompContext ctx) {
            Patches.FUN_020C1514.Invoke(ctx);
        }

        public static void FUN_020C17A4(RecompContext ctx) {
            Patches.FUN_020C17A4.Invoke(ctx);
        }

        public static void FUN_020C17EC(RecompContext ctx) {
            Patches.FUN_020C17EC.Invoke(ctx);
        }

        public static void FUN_020C1BAC(RecompContext ctx) {
            Patches.FUN_020C1BAC.Invoke(ctx);
        }

        public static void FUN_020C1EC8(RecompContext ctx) {
            Patches.FUN_020C1EC8.Invoke(ctx);
        }

        public static void FUN_020C2048(RecompContext ctx) {
            Patches.FUN_020C2048.Invoke(ctx);
        }

        public static void FUN_020C2390(RecompContext ctx) {
            Patches.FUN_020C2390.Invoke(ctx);
        }

        public static void FUN_020C23F0(RecompContext ctx) {
            Patches.FUN_020C23F0.Invoke(ctx);
        }

        public static void FUN_020C2488(RecompContext ctx) {
            Patches.FUN_020C2488.Invoke(ctx);
        }

        public static void FUN_020C2694(RecompContext ctx) {
            Patches.FUN_020C2694.Invoke(ctx);
        }

        public static void FUN_020C2718(RecompContext ctx) {
            Patches.FUN_020C2718.Invoke(ctx);
        }

        public static void FUN_020C2B00(RecompContext ctx) {
            Patches.FUN_020C2B00.Invoke(ctx);
        }

        public static void FUN_020C2B28(RecompContext ctx) {
            Patches.FUN_020C2B28.Invoke(ctx);
        }

        public static void FUN_020C2C60(RecompContext ctx) {
            Patches.FUN_020C2C60.Invoke(ctx);
        }

        public static void FUN_020C2CC0(RecompContext ctx) {
            Patches.FUN_020C2CC0.Invoke(ctx);
        }

        public static void FUN_020C2CF4(RecompContext ctx) {
            Patches.FUN_020C2CF4.Invoke(ctx);
        }

        public static void FUN_020C2D4C(RecompContext ctx) {
            Patches.FUN_020C2D4C.Invoke(ctx);
        }

        public static void FUN_020C2D7C(RecompContext ctx) {
            Patches.FUN_020C2D7C.Invoke(ctx);
        }

        public static void FUN_020C2DB8(RecompContext ctx) {
            Patches.FUN_020C2DB8.Invoke(ctx);
        }

        /// <summary>
        /// The body holds no branch, so the same Patches member is reached for every ctx, whatever
        /// the context contains. Any choice between paths is made inside the callee.
        /// </summary>
        public static void FUN_020C2DFC(RecompContext ctx) {
            Patches.FUN_020C2DFC.Invoke(ctx);
        }

        public static void FUN_020C2E64(RecompContext ctx) {
            Patches.FUN_020C2E64.Invoke(ctx);
        }

        public static void FUN_020C2EF8(RecompContext ctx) {
            Patches.FUN_020C2EF8.Invoke(ctx);
        }

        public static void FUN_020C317C(RecompContext ctx) {
            Patches.FUN_020C317C.Invoke(ctx);
        }

        public static void FUN_020C31B0(RecompContext ctx) {
            Patches.FUN_020C31B0.Invoke(ctx);
        }

        public static void FUN_020C325C(RecompContext ctx) {
            Patches.FUN_020C325C.Invoke(ctx);
        }

        public static void FUN_020C35B8(RecompContext ctx) {
            Patches.FUN_020C35B8.Invoke(ctx);
        }

        public static void FUN_020C363C(RecompContext ctx) {
            Patches.FUN_020C363C.Invoke(ctx);
        }

        public static void FUN_020C3654(RecompContext ctx) {
            Patches.FUN_020C3654.Invoke(ctx);
        }

        public static void FUN_020C368C(RecompContext ctx) {
            Patches.FUN_020C368C.Invoke(ctx);
        }

        public static void FUN_020C36B0(RecompContext ctx) {
            Patches.FUN_020C36B0.Invoke(ctx);
        }

        public static void FUN_020C36E8(RecompContext ctx) {
            Patches.FUN_020C36E8.Invoke(ctx);
        }

        public static void FUN_020C36FC(RecompContext ctx) {
            Patches.FUN_020C36FC.Invoke(ctx);
        }

        public static void FUN_020C371C(RecompContext ctx) {
            Patches.FUN_020C371C.Invoke(ctx);
        }

        /// <summary>
        /// FUN_020C371C and this method have names only a few apart, but the wrappers share no code
        /// and do not run into each other. Each is a separate method with its own single call.
        /// </summary>
        public static void FUN_020C3720(RecompContext ctx) {
            Patches.FUN_020C3720.Invoke(ctx);
        }

        public static void FUN_020C3744(RecompContext ctx) {
            Patches.FUN_020C3744.Invoke(ctx);
        }

        public static void FUN_020C37E0(RecompContext ctx) {
            Patches.FUN_020C37E0.Invoke(ctx);
        }

        public static void FUN_020C37F4(RecompContext ctx) {
            Patches.FUN_020C37F4.Invoke(ctx);
        }

        public static void FUN_020C3810(RecompContext ctx) {
            Patches.FUN_020C3810.Invoke(ctx);
        }

        public static void FUN_020C382C(RecompContext ctx) {
            Patches.FUN_020C382C.Invoke(ctx);
        }

        public static void FUN_020C3848(RecompContext ctx) {
            Patches.FUN_020C3848.Invoke(ctx);
        }

        public static void FUN_020C3864(RecompContext ctx) {
            Patches.FUN_020C3864.Invoke(ctx);
        }

        public static void FUN_020C3880(RecompContext ctx) {
            Patches.FUN_020C3880.Invoke(ctx);
        }

        public static void FUN_020C389C(RecompContext ctx) {
            Patches.FUN_020C389C.Invoke(ctx);
        }

        public static void FUN_020C38B8(RecompContext ctx) {
            Patches.FUN_020C38B8.Invoke(ctx);
        }

        public static void FUN_020C38D4(RecompContext ctx) {
            Patches.FUN_020C38D4.Invoke(ctx);
        }

        /// <summary>
        /// This is one of a run of methods from FUN_020C37E0 to FUN_020C397C whose bodies are
        /// identical apart from the name. Comparing them here tells nothing, so any difference
        /// between them lies in the Patches members they call.
        /// </summary>
        public static void FUN_020C38F0(RecompContext ctx) {
            Patches.FUN_020C38F0.Invoke(ctx);
        }

        public static void FUN_020C390C(RecompContext ctx) {
            Patches.FUN_020C390C.Invoke(ctx);
        }

        public static void FUN_020C3928(RecompContext ctx) {
            Patches.FUN_020C3928.Invoke(ctx);
        }

        public static void FUN_020C3944(RecompContext ctx) {
            Patches.FUN_020C3944.Invoke(ctx);
        }

        public static void FUN_020C3960(RecompContext ctx) {
            Patches.FUN_020C3960.Invoke(ctx);
        }

        public static void FUN_020C397C(RecompContext ctx) {
            Patches.FUN_020C397C.Invoke(ctx);
        }

        public static void FUN_020C3A30(RecompContext ctx) {
            Patches.FUN_020C3A30.Invoke(ctx);
        }

        public static void FUN_020C3AC8(RecompContext ctx) {
            Patches.FUN_020C3AC8.Invoke(ctx);
        }

        public static void FUN_020C3B7C(RecompContext ctx) {
            Patches.FUN_020C3B7C.Invoke(ctx);
        }

        public static void FUN_020C3BE8(RecompContext ctx) {
            Patches.FUN_020C3BE8.Invoke(ctx);
        }

        public static void FUN_020C3BF0(RecompContext ctx) {
            Patches.FUN_020C3BF0.Invoke(ctx);
        }

        public static void FUN_020C3C1C(RecompContext ctx) {
            Patches.FUN_020C3C1C.Invoke(ctx);
        }

        public static void FUN_020C3C54(RecompContext ctx) {
            Patches.FUN_020C3C54.Invoke(ctx);
        }

        public static void FUN_020C3FA4(RecompContext ctx) {
            Patches.FUN_020C3FA4.Invoke(ctx);
        }

        public static void FUN_020C3FC4(RecompContext ctx) {
            Patches.FUN_020C3FC4.Invoke(ctx);
        }

        /// <summary>
        /// Early returns, long work or errors in the callee show up here only as the time Invoke
        /// takes or the exception it throws. This wrapper adds no cleanup, logging or retry around
        /// the call.
        /// </summary>
        public static void FUN_020C3FE0(RecompContext ctx) {
            Patches.FUN_020C3FE0.Invoke(ctx);
        }

        public static void FUN_020C40F8(RecompContext ctx) {
            Patches.FUN_020C40F8.Invoke(ctx);
        }

        public static void FUN_020C412C(RecompContext ctx) {
            Patches.FUN_020C412C.Invoke(ctx);
        }

        public static void FUN_020C4148(RecompContext ctx) {
            Patches.FUN_020C4148.Invoke(ctx);
        }

        public static void FUN_020C4174(RecompContext ctx) {
            Patches.FUN_020C4174.Invoke(ctx);
        }

        public static void FUN_020C41B0(RecompContext ctx) {
            Patches.FUN_020C41B0.Invoke(ctx);
        }

        public static void FUN_020C41EC(RecompContext ctx) {
            Patches.FUN_020C41EC.Invoke(ctx);
        }

        public static void FUN_020C4228(RecompContext ctx) {
            Patches.FUN_020C4228.Invoke(ctx);
        }

        public static void FUN_020C4280(RecompContext ctx) {
            Patches.FUN_020C4280.Invoke(ctx);
        }

        public static void FUN_020C42D0(RecompContext ctx) {
            Patches.FUN_020C42D0.Invoke(ctx);
        }

        /// <summary>
        /// Because Funcs is partial, this method and the rest of the class form one type. A second
        /// method named FUN_020C4764 with this signature in another part of Funcs would clash at
        /// compile time.
        /// </summary>
        public static void FUN_020C4764(RecompContext ctx) {
            Patches.FUN_020C4764.Invoke(ctx);
        }

        public static void FUN_020C478C(RecompContext ctx) {
            Patches.FUN_020C478C.Invoke(ctx);
        }

        public static void FUN_020C47C0(RecompContext ctx) {
            Patches.FUN_020C47C0.Invoke(ctx);
        }

        /// <summary>
        /// The last wrapper follows the same rule as the first: ctx is forwarded unchanged to the
        /// same-named Patches member, and nothing else happens before or after the call.
        /// </summary>
        public static void FUN_020C47FC(RecompContext ctx) {
            Patches.FUN_020C47FC.Invoke(ctx);
        }

}
