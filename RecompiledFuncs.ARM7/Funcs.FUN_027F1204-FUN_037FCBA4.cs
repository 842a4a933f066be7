/*
 * Gives each name in Funcs a public entry point that hands its LibRecomp.RecompContext to Invoke
 * on the Patches member of the same name and returns nothing. The wrappers keep no state, make no
 * checks and never call one another, so the context passed in is the only data that moves from
 * caller to target. Nothing here forces an order of calls. The methods are declared in ascending
 * order of their hexadecimal suffix, in two runs: first the 027F suffixes, then the 037F suffixes.
 * static_2_ names occur only in the first run, and static_1_ names only in the second.
 */
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        /// <summary>
        /// Opens the 027F run, which has the lowest suffix in the class. The method passes ctx on
        /// to Patches.static_2_027F11EC.Invoke with no check in between. Nothing is returned, and
        /// an exception thrown by that call is not caught here, so it reaches this method's caller.
        /// </summary>
        public static void static_2_027F11EC(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F11EC.Invoke(ctx);
        }

        /// <summary>
        /// Each wrapper in the class has this shape: one statement and no locals.
        /// Patches.FUN_027F1204 is read again each time the method runs rather than stored here, so
        /// the call goes to whatever that member refers to at that moment.
        /// </summary>
        public static void FUN_027F1204(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1204.Invoke(ctx);
        }

        /// <summary>
        /// A null ctx is not rejected here. It reaches Invoke unchanged, so what happens with null
        /// is decided entirely by the target.
        /// </summary>
        public static void static_2_027F1248(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F1248.Invoke(ctx);
        }

        public static void static_2_027F1294(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F1294.Invoke(ctx);
        }

        /// <summary>
        /// The method is public, static and has the shape void(RecompContext). It can therefore be
        /// used through a method-group conversion wherever a delegate of that signature is
        /// expected, such as an Action&lt;LibRecomp.RecompContext&gt;.
        /// </summary>
        public static void FUN_027F12B8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F12B8.Invoke(ctx);
        }

        public static void static_2_027F12D0(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F12D0.Invoke(ctx);
        }

        public static void FUN_027F12E8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F12E8.Invoke(ctx);
        }

        /// <summary>
        /// static_2_ wrappers are written exactly like the FUN_ ones. The prefix changes only which
        /// Patches member is called, never how ctx is handed over.
        /// </summary>
        public static void static_2_027F1388(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F1388.Invoke(ctx);
        }

        public static void FUN_027F13D0(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F13D0.Invoke(ctx);
        }

        /// <summary>
        /// The Invoke call stands as a statement, so any value it might produce is discarded.
        /// Callers see only what the target does with ctx.
        /// </summary>
        public static void FUN_027F1434(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1434.Invoke(ctx);
        }

        public static void FUN_027F1540(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1540.Invoke(ctx);
        }

        public static void FUN_027F1588(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1588.Invoke(ctx);
        }

        public static void FUN_027F15F8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F15F8.Invoke(ctx);
        }

        /// <summary>
        /// The Patches member is named directly in source and bound when the code is compiled. If
        /// that name is renamed or removed without changing this line, the build fails rather than
        /// the call failing at run time.
        /// </summary>
        public static void FUN_027F164C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F164C.Invoke(ctx);
        }

        public static void FUN_027F16F0(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F16F0.Invoke(ctx);
        }

        public static void FUN_027F1754(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1754.Invoke(ctx);
        }

        public static void FUN_027F17E0(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F17E0.Invoke(ctx);
        }

        public static void FUN_027F18D8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F18D8.Invoke(ctx);
        }

        /// <summary>
        /// When renaming a wrapper, rename the Patches member it names as well. The pairing is only
        /// the matching spelling in source; no lookup by name happens while the program runs.
        /// </summary>
        public static void static_2_027F1908(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F1908.Invoke(ctx);
        }

        public static void FUN_027F1914(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1914.Invoke(ctx);
        }

        public static void static_2_027F192C(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F192C.Invoke(ctx);
        }

        public static void FUN_027F197C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F197C.Invoke(ctx);
        }

        public static void FUN_027F1988(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1988.Invoke(ctx);
        }

        public static void FUN_027F1A30(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1A30.Invoke(ctx);
        }

        public static void FUN_027F1A44(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1A44.Invoke(ctx);
        }

        /// <summary>
        /// Nothing here locks or counts calls. Two threads calling this with the same ctx at once
        /// both reach Invoke, and any coordination must come from the target.
        /// </summary>
        public static void static_2_027F1A54(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F1A54.Invoke(ctx);
        }

        public static void FUN_027F1A60(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1A60.Invoke(ctx);
        }

        public static void FUN_027F1AEC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1AEC.Invoke(ctx);
        }

        public static void FUN_027F1B04(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1B04.Invoke(ctx);
        }

        public static void FUN_027F1B78(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1B78.Invoke(ctx);
        }

        public static void FUN_027F1C48(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1C48.Invoke(ctx);
        }

        public static void FUN_027F1C70(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1C70.Invoke(ctx);
        }

        /// <summary>
        /// Wrappers never call one another. Adding, removing or reordering one therefore changes no
        /// other method's behaviour, only the order in which they are read.
        /// </summary>
        public static void static_2_027F1D2C(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F1D2C.Invoke(ctx);
        }

        public static void FUN_027F1D48(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1D48.Invoke(ctx);
        }

        public static void static_2_027F1D6C(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F1D6C.Invoke(ctx);
        }

        public static void FUN_027F1D70(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1D70.Invoke(ctx);
        }

        /// <summary>
        /// To insert a wrapper, place it by its hexadecimal suffix. For example, a suffix of
        /// 027F1F10 would go between static_2_027F1F00 and FUN_027F1F20 to keep the run ascending.
        /// </summary>
        public static void static_2_027F1F00(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F1F00.Invoke(ctx);
        }

        public static void FUN_027F1F20(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1F20.Invoke(ctx);
        }

        public static void static_2_027F1F54(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F1F54.Invoke(ctx);
        }

        public static void FUN_027F1F70(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1F70.Invoke(ctx);
        }

        public static void static_2_027F1F7C(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F1F7C.Invoke(ctx);
        }

        public static void FUN_027F1FD8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F1FD8.Invoke(ctx);
        }

        public static void FUN_027F20C4(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F20C4.Invoke(ctx);
        }

        public static void FUN_027F20F4(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F20F4.Invoke(ctx);
        }

        public static void FUN_027F2170(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2170.Invoke(ctx);
        }

        public static void FUN_027F2218(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2218.Invoke(ctx);
        }

        public static void FUN_027F22CC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F22CC.Invoke(ctx);
        }

        /// <summary>
        /// static_2_027F23F0 and FUN_027F240C are neighbours that differ only in prefix family.
        /// Each calls its own Patches member, and neither depends on the other having run.
        /// </summary>
        public static void static_2_027F23F0(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F23F0.Invoke(ctx);
        }

        public static void FUN_027F240C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F240C.Invoke(ctx);
        }

        public static void static_2_027F2418(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F2418.Invoke(ctx);
        }

        public static void FUN_027F2430(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2430.Invoke(ctx);
        }

        public static void static_2_027F2434(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F2434.Invoke(ctx);
        }

        public static void static_2_027F2554(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F2554.Invoke(ctx);
        }

        public static void FUN_027F2570(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2570.Invoke(ctx);
        }

        public static void FUN_027F2594(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2594.Invoke(ctx);
        }

        public static void FUN_027F25A8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F25A8.Invoke(ctx);
        }

        public static void FUN_027F2634(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2634.Invoke(ctx);
        }

        /// <summary>
        /// ctx is handed on as it arrives. This method reads none of its fields and sets none, so
        /// any state the context holds before and after is the target's business alone.
        /// </summary>
        public static void static_2_027F27DC(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F27DC.Invoke(ctx);
        }

        public static void FUN_027F27FC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F27FC.Invoke(ctx);
        }

        public static void static_2_027F2808(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F2808.Invoke(ctx);
        }

        public static void static_2_027F282C(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F282C.Invoke(ctx);
        }

        public static void FUN_027F283C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F283C.Invoke(ctx);
        }

        public static void FUN_027F28FC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F28FC.Invoke(ctx);
        }

        public static void FUN_027F2990(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2990.Invoke(ctx);
        }

        public static void FUN_027F29E8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F29E8.Invoke(ctx);
        }

        public static void FUN_027F2A34(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2A34.Invoke(ctx);
        }

        public static void static_2_027F2A54(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F2A54.Invoke(ctx);
        }

        public static void FUN_027F2A84(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2A84.Invoke(ctx);
        }

        public static void static_2_027F2A90(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F2A90.Invoke(ctx);
        }

        public static void FUN_027F2A9C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2A9C.Invoke(ctx);
        }

        public static void static_2_027F2AD8(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F2AD8.Invoke(ctx);
        }

        public static void FUN_027F2AF4(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2AF4.Invoke(ctx);
        }

        public static void FUN_027F2B0C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2B0C.Invoke(ctx);
        }

        /// <summary>
        /// Gaps between suffixes vary widely in this run. The step from FUN_027F2BA0 to
        /// FUN_027F2EBC is far larger than the step to static_2_027F2FAC that follows. The wrappers
        /// do not depend on these gaps.
        /// </summary>
        public static void FUN_027F2BA0(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2BA0.Invoke(ctx);
        }

        public static void FUN_027F2EBC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2EBC.Invoke(ctx);
        }

        public static void static_2_027F2FAC(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F2FAC.Invoke(ctx);
        }

        public static void FUN_027F2FBC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F2FBC.Invoke(ctx);
        }

        public static void FUN_027F304C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F304C.Invoke(ctx);
        }

        public static void static_2_027F3184(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F3184.Invoke(ctx);
        }

        public static void FUN_027F3198(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3198.Invoke(ctx);
        }

        public static void FUN_027F31F8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F31F8.Invoke(ctx);
        }

        public static void FUN_027F32CC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F32CC.Invoke(ctx);
        }

        /// <summary>
        /// Methods with no caller in this class are still public. Code elsewhere that reaches the
        /// target through Funcs instead of through Patches goes through this layer, so a change
        /// here affects those callers.
        /// </summary>
        public static void FUN_027F3908(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3908.Invoke(ctx);
        }

        public static void FUN_027F39E8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F39E8.Invoke(ctx);
        }

        public static void FUN_027F3BC0(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3BC0.Invoke(ctx);
        }

        public static void FUN_027F3C74(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3C74.Invoke(ctx);
        }

        public static void static_2_027F3CB8(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F3CB8.Invoke(ctx);
        }

        public static void FUN_027F3CEC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3CEC.Invoke(ctx);
        }

        public static void static_2_027F3D08(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F3D08.Invoke(ctx);
        }

        public static void FUN_027F3D28(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3D28.Invoke(ctx);
        }

        public static void static_2_027F3E40(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F3E40.Invoke(ctx);
        }

        public static void FUN_027F3E60(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3E60.Invoke(ctx);
        }

        public static void static_2_027F3E70(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F3E70.Invoke(ctx);
        }

        public static void static_2_027F3E94(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F3E94.Invoke(ctx);
        }

        /// <summary>
        /// static_2_ names sit among FUN_ names in one ascending sequence. They are not grouped
        /// apart, so searching by suffix finds either kind.
        /// </summary>
        public static void static_2_027F3ECC(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F3ECC.Invoke(ctx);
        }

        public static void FUN_027F3EEC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3EEC.Invoke(ctx);
        }

        public static void static_2_027F3F00(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F3F00.Invoke(ctx);
        }

        public static void FUN_027F3F08(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3F08.Invoke(ctx);
        }

        public static void FUN_027F3F14(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3F14.Invoke(ctx);
        }

        public static void static_2_027F3F38(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F3F38.Invoke(ctx);
        }

        public static void FUN_027F3F58(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3F58.Invoke(ctx);
        }

        public static void static_2_027F3F68(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F3F68.Invoke(ctx);
        }

        public static void FUN_027F3F8C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F3F8C.Invoke(ctx);
        }

        public static void static_2_027F4028(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F4028.Invoke(ctx);
        }

        public static void static_2_027F4034(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F4034.Invoke(ctx);
        }

        /// <summary>
        /// There are no optional parameters and no overloads. Each wrapper has exactly one
        /// signature, so a caller cannot pass anything but the context.
        /// </summary>
        public static void FUN_027F4048(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F4048.Invoke(ctx);
        }

        public static void FUN_027F4198(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F4198.Invoke(ctx);
        }

        public static void static_2_027F41A0(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F41A0.Invoke(ctx);
        }

        public static void static_2_027F4280(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F4280.Invoke(ctx);
        }

        public static void static_2_027F4330(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F4330.Invoke(ctx);
        }

        public static void FUN_027F433C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F433C.Invoke(ctx);
        }

        public static void FUN_027F4348(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F4348.Invoke(ctx);
        }

        public static void static_2_027F4350(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F4350.Invoke(ctx);
        }

        public static void static_2_027F43BC(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F43BC.Invoke(ctx);
        }

        public static void FUN_027F43D4(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F43D4.Invoke(ctx);
        }

        public static void static_2_027F4404(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F4404.Invoke(ctx);
        }

        public static void static_2_027F4430(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F4430.Invoke(ctx);
        }

        public static void static_2_027F4448(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F4448.Invoke(ctx);
        }

        public static void FUN_027F459C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F459C.Invoke(ctx);
        }

        public static void FUN_027F45AC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F45AC.Invoke(ctx);
        }

        public static void static_2_027F45E8(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F45E8.Invoke(ctx);
        }

        public static void FUN_027F4604(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F4604.Invoke(ctx);
        }

        public static void FUN_027F46B4(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F46B4.Invoke(ctx);
        }

        public static void FUN_027F46FC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F46FC.Invoke(ctx);
        }

        public static void FUN_027F4904(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F4904.Invoke(ctx);
        }

        public static void FUN_027F4924(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F4924.Invoke(ctx);
        }

        public static void FUN_027F4930(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F4930.Invoke(ctx);
        }

        public static void FUN_027F49C4(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F49C4.Invoke(ctx);
        }

        /// <summary>
        /// This suffix ends in 2 and the one on FUN_027F4D86 ends in 6, while nearly every other
        /// suffix here is a multiple of four. The wrapper still has the same shape and position
        /// rules as the rest.
        /// </summary>
        public static void FUN_027F4A42(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F4A42.Invoke(ctx);
        }

        /// <summary>
        /// Like FUN_027F4A42 just above, this method is kept in ascending suffix order. The unusual
        /// last digit does not change where it belongs.
        /// </summary>
        public static void FUN_027F4D86(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F4D86.Invoke(ctx);
        }

        public static void FUN_027F500C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F500C.Invoke(ctx);
        }

        public static void static_2_027F50DC(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F50DC.Invoke(ctx);
        }

        public static void FUN_027F51E4(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F51E4.Invoke(ctx);
        }

        public static void static_2_027F52E8(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F52E8.Invoke(ctx);
        }

        public static void FUN_027F5388(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F5388.Invoke(ctx);
        }

        public static void static_2_027F5390(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F5390.Invoke(ctx);
        }

        public static void static_2_027F54DC(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F54DC.Invoke(ctx);
        }

        public static void FUN_027F5524(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F5524.Invoke(ctx);
        }

        public static void FUN_027F5530(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F5530.Invoke(ctx);
        }

        public static void FUN_027F559C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F559C.Invoke(ctx);
        }

        public static void static_2_027F55DC(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F55DC.Invoke(ctx);
        }

        public static void FUN_027F561C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F561C.Invoke(ctx);
        }

        public static void static_2_027F563C(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F563C.Invoke(ctx);
        }

        public static void static_2_027F56A0(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F56A0.Invoke(ctx);
        }

        public static void FUN_027F56B8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F56B8.Invoke(ctx);
        }

        public static void static_2_027F56D4(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F56D4.Invoke(ctx);
        }

        public static void FUN_027F56E0(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F56E0.Invoke(ctx);
        }

        /// <summary>
        /// No try, finally or using block surrounds the call. If Invoke throws, nothing in this
        /// method runs afterwards, and there is nothing here that would need cleanup.
        /// </summary>
        public static void FUN_027F5704(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F5704.Invoke(ctx);
        }

        public static void FUN_027F574C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F574C.Invoke(ctx);
        }

        public static void static_2_027F578C(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F578C.Invoke(ctx);
        }

        public static void FUN_027F57B0(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F57B0.Invoke(ctx);
        }

        public static void FUN_027F57E0(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F57E0.Invoke(ctx);
        }

        public static void FUN_027F57F0(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F57F0.Invoke(ctx);
        }

        public static void FUN_027F5828(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F5828.Invoke(ctx);
        }

        public static void FUN_027F5834(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F5834.Invoke(ctx);
        }

        public static void FUN_027F5840(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F5840.Invoke(ctx);
        }

        public static void static_2_027F586C(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F586C.Invoke(ctx);
        }

        public static void FUN_027F588C(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F588C.Invoke(ctx);
        }

        public static void static_2_027F5894(LibRecomp.RecompContext ctx) {
            Patches.static_2_027F5894.Invoke(ctx);
        }

        public static void FUN_027F58A0(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F58A0.Invoke(ctx);
        }

        public static void FUN_027F58EC(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F58EC.Invoke(ctx);
        }

        public static void FUN_027F58F8(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F58F8.Invoke(ctx);
        }

        public static void FUN_027F5904(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F5904.Invoke(ctx);
        }

        /// <summary>
        /// Last wrapper of the 027F run. Any wrapper with a suffix between this one and
        /// FUN_037FC344 would go here, at the end of the first run.
        /// </summary>
        public static void FUN_027F5910(LibRecomp.RecompContext ctx) {
            Patches.FUN_027F5910.Invoke(ctx);
        }

        /// <summary>
        /// Opens the 037F run, whose wrappers forward in the same way as the 027F ones. The prefix
        /// families differ by run: static_1_ here, static_2_ above.
        /// </summary>
        public static void FUN_037FC344(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC344.Invoke(ctx);
        }

        /// <summary>
        /// The first static_1_ wrapper. It is built like the static_2_ ones, a single Invoke on the
        /// Patches member of the same name, so the digit in the prefix changes nothing about how
        /// the call is made.
        /// </summary>
        public static void static_1_037FC34C(LibRecomp.RecompContext ctx) {
            Patches.static_1_037FC34C.Invoke(ctx);
        }

        public static void FUN_037FC358(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC358.Invoke(ctx);
        }

        public static void FUN_037FC388(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC388.Invoke(ctx);
        }

        public static void static_1_037FC3A0(LibRecomp.RecompContext ctx) {
            Patches.static_1_037FC3A0.Invoke(ctx);
        }

        public static void FUN_037FC3A8(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC3A8.Invoke(ctx);
        }

        public static void FUN_037FC3E8(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC3E8.Invoke(ctx);
        }

        public static void static_1_037FC3F8(LibRecomp.RecompContext ctx) {
            Patches.static_1_037FC3F8.Invoke(ctx);
        }

        public static void FUN_037FC400(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC400.Invoke(ctx);
        }

        public static void FUN_037FC430(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC430.Invoke(ctx);
        }

        public static void FUN_037FC49C(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC49C.Invoke(ctx);
        }

        /// <summary>
        /// Each call adds one stack frame between the caller and the target. If the target calls
        /// back into Funcs, those frames build up, and nothing in this method limits how deep that
        /// goes.
        /// </summary>
        public static void FUN_037FC4F8(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC4F8.Invoke(ctx);
        }

        public static void FUN_037FC634(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC634.Invoke(ctx);
        }

        public static void FUN_037FC730(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC730.Invoke(ctx);
        }

        public static void FUN_037FC754(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC754.Invoke(ctx);
        }

        public static void FUN_037FC7B0(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC7B0.Invoke(ctx);
        }

        public static void FUN_037FC7F0(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC7F0.Invoke(ctx);
        }

        public static void FUN_037FC860(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC860.Invoke(ctx);
        }

        public static void FUN_037FC8B4(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC8B4.Invoke(ctx);
        }

        /// <summary>
        /// Because the Patches member is bound when the code is compiled, tools that find
        /// references can follow each wrapper straight to its target, which helps when tracing a
        /// call from Funcs.
        /// </summary>
        public static void static_1_037FC8DC(LibRecomp.RecompContext ctx) {
            Patches.static_1_037FC8DC.Invoke(ctx);
        }

        public static void FUN_037FC908(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC908.Invoke(ctx);
        }

        public static void static_1_037FC920(LibRecomp.RecompContext ctx) {
            Patches.static_1_037FC920.Invoke(ctx);
        }

        public static void FUN_037FC930(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC930.Invoke(ctx);
        }

        public static void FUN_037FC94C(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC94C.Invoke(ctx);
        }

        public static void FUN_037FC95C(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC95C.Invoke(ctx);
        }

        /// <summary>
        /// static_1_037FC968 and FUN_037FC96C differ by four in their suffix. They remain two
        /// separate entry points with separate targets, and calling one never runs the other.
        /// </summary>
        public static void static_1_037FC968(LibRecomp.RecompContext ctx) {
            Patches.static_1_037FC968.Invoke(ctx);
        }

        public static void FUN_037FC96C(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC96C.Invoke(ctx);
        }

        public static void FUN_037FC988(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC988.Invoke(ctx);
        }

        public static void static_1_037FC9AC(LibRecomp.RecompContext ctx) {
            Patches.static_1_037FC9AC.Invoke(ctx);
        }

        public static void FUN_037FC9B4(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FC9B4.Invoke(ctx);
        }

        public static void FUN_037FCA34(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FCA34.Invoke(ctx);
        }

        public static void FUN_037FCA3C(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FCA3C.Invoke(ctx);
        }

        /// <summary>
        /// The method does not check that Invoke ran or succeeded. It returns normally whenever the
        /// target returns, and only an exception signals a failure to the caller.
        /// </summary>
        public static void static_1_037FCAA4(LibRecomp.RecompContext ctx) {
            Patches.static_1_037FCAA4.Invoke(ctx);
        }

        public static void FUN_037FCAAC(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FCAAC.Invoke(ctx);
        }

        public static void FUN_037FCAD8(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FCAD8.Invoke(ctx);
        }

        public static void FUN_037FCAF8(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FCAF8.Invoke(ctx);
        }

        public static void FUN_037FCB24(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FCB24.Invoke(ctx);
        }

        public static void FUN_037FCB34(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FCB34.Invoke(ctx);
        }

        public static void FUN_037FCB40(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FCB40.Invoke(ctx);
        }

        public static void FUN_037FCB74(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FCB74.Invoke(ctx);
        }

        /// <summary>
        /// Last method in the class and the highest suffix of the 037F run. New wrappers with
        /// larger 037F suffixes go after it, and the class closes right below.
        /// </summary>
        public static void FUN_037FCBA4(LibRecomp.RecompContext ctx) {
            Patches.FUN_037FCBA4.Invoke(ctx);
        }
    }
}
