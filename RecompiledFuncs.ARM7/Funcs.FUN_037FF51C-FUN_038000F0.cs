/*
 * Exposes a run of static entry points on the partial Funcs class, each of which hands its
 * RecompContext straight to the Patches member that has the identical name, and returns nothing.
 * No method here reads or changes ctx itself, keeps local state or chooses a branch. Every effect,
 * and any state shared between calls, therefore lives in ctx and in whatever each Patches member
 * does with it. Nothing in these methods fixes an order of calls. Because Funcs is partial, other
 * files can add further members to the same class.
 */
using LibRecomp;
using NTRModern;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        /// <summary>
        /// The forwarding works by name. Each Funcs method compiles only while Patches has a member
        /// of that same name whose Invoke accepts a RecompContext. Renaming or removing a member on
        /// one side without the other breaks the build.
        /// </summary>
        public static void FUN_037FF51C(RecompContext ctx) => Patches.FUN_037FF51C.Invoke(ctx);
        public static void FUN_037FF528(RecompContext ctx) => Patches.FUN_037FF528.Invoke(ctx);
        public static void FUN_037FF564(RecompContext ctx) => Patches.FUN_037FF564.Invoke(ctx);
        public static void FUN_037FF57C(RecompContext ctx) => Patches.FUN_037FF57C.Invoke(ctx);
        public static void FUN_037FF5B8(RecompContext ctx) => Patches.FUN_037FF5B8.Invoke(ctx);
        public static void FUN_037FF6F4(RecompContext ctx) => Patches.FUN_037FF6F4.Invoke(ctx);
        public static void FUN_037FF98C(RecompContext ctx) => Patches.FUN_037FF98C.Invoke(ctx);
        public static void FUN_037FF998(RecompContext ctx) => Patches.FUN_037FF998.Invoke(ctx);
        public static void FUN_037FF9A4(RecompContext ctx) => Patches.FUN_037FF9A4.Invoke(ctx);
        /// <summary>
        /// The body is a single void expression, so any exception thrown by Invoke goes straight to
        /// the caller. Nothing here catches, logs or retries it.
        /// </summary>
        public static void FUN_037FF9CC(RecompContext ctx) => Patches.FUN_037FF9CC.Invoke(ctx);
        public static void FUN_037FF9FC(RecompContext ctx) => Patches.FUN_037FF9FC.Invoke(ctx);
        public static void FUN_037FFA28(RecompContext ctx) => Patches.FUN_037FFA28.Invoke(ctx);
        public static void FUN_037FFA88(RecompContext ctx) => Patches.FUN_037FFA88.Invoke(ctx);
        public static void FUN_037FFAA4(RecompContext ctx) => Patches.FUN_037FFAA4.Invoke(ctx);
        public static void FUN_037FFAB8(RecompContext ctx) => Patches.FUN_037FFAB8.Invoke(ctx);
        public static void FUN_037FFABC(RecompContext ctx) => Patches.FUN_037FFABC.Invoke(ctx);
        public static void FUN_037FFAD0(RecompContext ctx) => Patches.FUN_037FFAD0.Invoke(ctx);
        public static void FUN_037FFAD8(RecompContext ctx) => Patches.FUN_037FFAD8.Invoke(ctx);
        public static void FUN_037FFAE0(RecompContext ctx) => Patches.FUN_037FFAE0.Invoke(ctx);
        public static void FUN_037FFC18(RecompContext ctx) => Patches.FUN_037FFC18.Invoke(ctx);
        public static void FUN_037FFC24(RecompContext ctx) => Patches.FUN_037FFC24.Invoke(ctx);
        /// <summary>
        /// Names with the static_1_ prefix follow the same pattern as the FUN_ ones. The full name,
        /// prefix included, is copied unchanged to the Patches member, so no separate mapping
        /// applies to them.
        /// </summary>
        public static void static_1_037FFC32(RecompContext ctx) => Patches.static_1_037FFC32.Invoke(ctx);
        public static void FUN_037FFC86(RecompContext ctx) => Patches.FUN_037FFC86.Invoke(ctx);
        public static void FUN_037FFC9C(RecompContext ctx) => Patches.FUN_037FFC9C.Invoke(ctx);
        public static void static_1_037FFCB0(RecompContext ctx) => Patches.static_1_037FFCB0.Invoke(ctx);
        public static void FUN_037FFD06(RecompContext ctx) => Patches.FUN_037FFD06.Invoke(ctx);
        public static void static_1_037FFD38(RecompContext ctx) => Patches.static_1_037FFD38.Invoke(ctx);
        public static void static_1_037FFD5C(RecompContext ctx) => Patches.static_1_037FFD5C.Invoke(ctx);
        public static void FUN_037FFD74(RecompContext ctx) => Patches.FUN_037FFD74.Invoke(ctx);
        public static void FUN_037FFDC0(RecompContext ctx) => Patches.FUN_037FFDC0.Invoke(ctx);
        public static void FUN_037FFDD4(RecompContext ctx) => Patches.FUN_037FFDD4.Invoke(ctx);
        public static void static_1_037FFDF0(RecompContext ctx) => Patches.static_1_037FFDF0.Invoke(ctx);
        public static void FUN_037FFDF2(RecompContext ctx) => Patches.FUN_037FFDF2.Invoke(ctx);
        /// <summary>
        /// ctx is passed on exactly as received, including when it is null. Whether a null or
        /// partly set context is accepted is decided inside Invoke, not by this method.
        /// </summary>
        public static void FUN_037FFE12(RecompContext ctx) => Patches.FUN_037FFE12.Invoke(ctx);
        public static void FUN_037FFE18(RecompContext ctx) => Patches.FUN_037FFE18.Invoke(ctx);
        public static void FUN_037FFE48(RecompContext ctx) => Patches.FUN_037FFE48.Invoke(ctx);
        public static void FUN_037FFE84(RecompContext ctx) => Patches.FUN_037FFE84.Invoke(ctx);
        public static void FUN_037FFE90(RecompContext ctx) => Patches.FUN_037FFE90.Invoke(ctx);
        public static void FUN_037FFEB8(RecompContext ctx) => Patches.FUN_037FFEB8.Invoke(ctx);
        public static void FUN_037FFEF8(RecompContext ctx) => Patches.FUN_037FFEF8.Invoke(ctx);
        public static void static_1_037FFF02(RecompContext ctx) => Patches.static_1_037FFF02.Invoke(ctx);
        public static void static_1_037FFF2C(RecompContext ctx) => Patches.static_1_037FFF2C.Invoke(ctx);
        public static void FUN_037FFF34(RecompContext ctx) => Patches.FUN_037FFF34.Invoke(ctx);
        public static void static_1_037FFF3E(RecompContext ctx) => Patches.static_1_037FFF3E.Invoke(ctx);
        public static void FUN_037FFF54(RecompContext ctx) => Patches.FUN_037FFF54.Invoke(ctx);
        public static void static_1_037FFF58(RecompContext ctx) => Patches.static_1_037FFF58.Invoke(ctx);
        public static void static_1_037FFF7E(RecompContext ctx) => Patches.static_1_037FFF7E.Invoke(ctx);
        public static void static_1_037FFF9C(RecompContext ctx) => Patches.static_1_037FFF9C.Invoke(ctx);
        public static void static_1_037FFFAE(RecompContext ctx) => Patches.static_1_037FFFAE.Invoke(ctx);
        public static void FUN_037FFFD0(RecompContext ctx) => Patches.FUN_037FFFD0.Invoke(ctx);
        public static void static_1_0380008E(RecompContext ctx) => Patches.static_1_0380008E.Invoke(ctx);
        public static void FUN_038000B0(RecompContext ctx) => Patches.FUN_038000B0.Invoke(ctx);
        public static void FUN_038000B4(RecompContext ctx) => Patches.FUN_038000B4.Invoke(ctx);
        public static void static_1_038000DE(RecompContext ctx) => Patches.static_1_038000DE.Invoke(ctx);
        public static void FUN_038000F0(RecompContext ctx) => Patches.FUN_038000F0.Invoke(ctx);
        /// <summary>
        /// New entry points in this file keep the same form. Each is a static void method taking
        /// only ctx, whose body is the single Invoke call on the like-named Patches member, so
        /// callers can treat every method here interchangeably by signature.
        /// </summary>
        public static void static_1_03800128(RecompContext ctx) => Patches.static_1_03800128.Invoke(ctx);
    }
}
