/*
 * Routes calls for a set of entry points to their implementations in Funcs.Patches, one static
 * method per entry point. Every method here has the same shape: it takes a
 * LibRecomp.RecompContext, passes that same instance to the identically named member of
 * Funcs.Patches by calling Invoke on it, and returns nothing. None of these methods keeps state of
 * its own, so whatever one call leaves behind for a later call lives in ctx or in Funcs.Patches.
 * Because Funcs is partial, these members share one class with its other parts, and every method
 * name must stay unique across all of them.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        /// <summary>
        /// Forwards ctx to Funcs.Patches.FUN_020FCFFE. No check, copy or try block sits between the
        /// caller and Invoke, so a null ctx reaches the target unchanged and any exception the
        /// target throws propagates straight to the caller. The method returns void, so any result
        /// the target produces can reach the caller only through ctx or through state that
        /// Funcs.Patches holds. The same holds for every wrapper below.
        /// </summary>
        public static void FUN_020FCFFE(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020FCFFE.Invoke(ctx);
        }
        /// <summary>
        /// This is the first of a run of FUN_ wrappers that repeat the pattern exactly. Each method
        /// name must match its Funcs.Patches member character for character. If a member is renamed
        /// on one side only, or the Patches counterpart is missing, the build fails rather than the
        /// call quietly going elsewhere.
        /// </summary>
        public static void FUN_01FF8000(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8000.Invoke(ctx);
        }
        public static void FUN_01FF8024(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8024.Invoke(ctx);
        }
        public static void FUN_01FF8050(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8050.Invoke(ctx);
        }
        public static void FUN_01FF8118(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8118.Invoke(ctx);
        }
        public static void FUN_01FF8134(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8134.Invoke(ctx);
        }
        public static void FUN_01FF8150(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8150.Invoke(ctx);
        }
        public static void FUN_01FF8168(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8168.Invoke(ctx);
        }
        /// <summary>
        /// The uniform signature, void with one RecompContext parameter, lets any wrapper convert
        /// to an Action&lt;LibRecomp.RecompContext&gt; method group. Callers can then store or pass
        /// these wrappers interchangeably, provided the signature stays the same for all of them.
        /// </summary>
        public static void FUN_01FF844C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF844C.Invoke(ctx);
        }
        public static void FUN_01FF85E0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF85E0.Invoke(ctx);
        }
        public static void FUN_01FF865C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF865C.Invoke(ctx);
        }
        public static void FUN_01FF8684(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8684.Invoke(ctx);
        }
        public static void FUN_01FF86B8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF86B8.Invoke(ctx);
        }
        public static void FUN_01FF8764(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8764.Invoke(ctx);
        }
        public static void FUN_01FF877C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF877C.Invoke(ctx);
        }
        public static void FUN_01FF87B0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF87B0.Invoke(ctx);
        }
        public static void FUN_01FF87CC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF87CC.Invoke(ctx);
        }
        public static void FUN_01FF87E8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF87E8.Invoke(ctx);
        }
        /// <summary>
        /// Behaviour belongs to the Patches counterpart and not to these wrappers. To change what
        /// FUN_01FF8B5C does, edit or replace Funcs.Patches.FUN_01FF8B5C. Adding logic here would
        /// affect only callers that reach the behaviour through this wrapper, and would bypass any
        /// caller that uses the Patches member directly.
        /// </summary>
        public static void FUN_01FF8B5C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8B5C.Invoke(ctx);
        }
        public static void FUN_01FF8D74(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8D74.Invoke(ctx);
        }
        public static void FUN_01FF8E0C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8E0C.Invoke(ctx);
        }
        public static void FUN_01FF8F20(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8F20.Invoke(ctx);
        }
        public static void FUN_01FF8F2C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8F2C.Invoke(ctx);
        }
        public static void FUN_01FF8F58(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8F58.Invoke(ctx);
        }
        public static void FUN_01FF8F7C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8F7C.Invoke(ctx);
        }
        public static void FUN_01FF8FA0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8FA0.Invoke(ctx);
        }
        public static void FUN_01FF8FC0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8FC0.Invoke(ctx);
        }
        public static void FUN_01FF8FE0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF8FE0.Invoke(ctx);
        }
        public static void FUN_01FF901C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF901C.Invoke(ctx);
        }
        public static void FUN_01FF909C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF909C.Invoke(ctx);
        }
        public static void FUN_01FF90FC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF90FC.Invoke(ctx);
        }
        /// <summary>
        /// Wrappers must keep forwarding the caller's ctx instance itself rather than a new or
        /// copied context. The target reads and writes whatever that object holds, so a substitute
        /// would hide the target's effects from the caller.
        /// </summary>
        public static void FUN_01FF9210(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9210.Invoke(ctx);
        }
        public static void FUN_01FF9268(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9268.Invoke(ctx);
        }
        public static void FUN_01FF92C0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF92C0.Invoke(ctx);
        }
        public static void FUN_01FF9420(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9420.Invoke(ctx);
        }
        public static void FUN_01FF944C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF944C.Invoke(ctx);
        }
        public static void FUN_01FF9518(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9518.Invoke(ctx);
        }
        public static void FUN_01FF952C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF952C.Invoke(ctx);
        }
        public static void FUN_01FF95EC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF95EC.Invoke(ctx);
        }
        public static void FUN_01FF96C0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF96C0.Invoke(ctx);
        }
        public static void FUN_01FF9758(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9758.Invoke(ctx);
        }
        public static void FUN_01FF979C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF979C.Invoke(ctx);
        }
        public static void FUN_01FF97B4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF97B4.Invoke(ctx);
        }
        public static void FUN_01FF97D0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF97D0.Invoke(ctx);
        }
        public static void FUN_01FF97E4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF97E4.Invoke(ctx);
        }
        public static void FUN_01FF97FC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF97FC.Invoke(ctx);
        }
        public static void FUN_01FF9814(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9814.Invoke(ctx);
        }
        public static void FUN_01FF9860(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9860.Invoke(ctx);
        }
        public static void FUN_01FF987C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF987C.Invoke(ctx);
        }
        public static void FUN_01FF9898(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9898.Invoke(ctx);
        }
        public static void FUN_01FF98BC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF98BC.Invoke(ctx);
        }
        public static void FUN_01FF98E8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF98E8.Invoke(ctx);
        }
        public static void FUN_01FF997C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF997C.Invoke(ctx);
        }
        /// <summary>
        /// Some neighbouring wrappers differ only in one or two characters of their names, for
        /// example FUN_01FF9E80 and FUN_01FF9E90. Each is bound to its own counterpart. Take care
        /// when editing by copy and paste: a wrapper pointed at the wrong Patches member still
        /// compiles, because every target has the same call shape.
        /// </summary>
        public static void FUN_01FF9A60(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9A60.Invoke(ctx);
        }
        public static void FUN_01FF9B90(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9B90.Invoke(ctx);
        }
        public static void FUN_01FF9DA0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9DA0.Invoke(ctx);
        }
        public static void FUN_01FF9E38(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9E38.Invoke(ctx);
        }
        public static void FUN_01FF9E80(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9E80.Invoke(ctx);
        }
        public static void FUN_01FF9E90(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9E90.Invoke(ctx);
        }
        public static void FUN_01FF9EDC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9EDC.Invoke(ctx);
        }
        public static void FUN_01FF9F00(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9F00.Invoke(ctx);
        }
        public static void FUN_01FF9F60(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9F60.Invoke(ctx);
        }
        public static void FUN_01FF9FC4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FF9FC4.Invoke(ctx);
        }
        public static void FUN_01FFA0E8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFA0E8.Invoke(ctx);
        }
        public static void FUN_01FFA38C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFA38C.Invoke(ctx);
        }
        public static void FUN_01FFA47C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFA47C.Invoke(ctx);
        }
        public static void FUN_01FFA590(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFA590.Invoke(ctx);
        }
        public static void FUN_01FFA6D8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFA6D8.Invoke(ctx);
        }
        public static void FUN_01FFA7FC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFA7FC.Invoke(ctx);
        }
        public static void FUN_01FFAAB0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFAAB0.Invoke(ctx);
        }
        public static void FUN_01FFAD10(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFAD10.Invoke(ctx);
        }
        public static void FUN_01FFAE1C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFAE1C.Invoke(ctx);
        }
        public static void FUN_01FFAEE8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFAEE8.Invoke(ctx);
        }
        public static void FUN_01FFAFAC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFAFAC.Invoke(ctx);
        }
        public static void FUN_01FFB068(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFB068.Invoke(ctx);
        }
        public static void FUN_01FFB0EC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFB0EC.Invoke(ctx);
        }
        public static void FUN_01FFB12C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFB12C.Invoke(ctx);
        }
        /// <summary>
        /// This is the last wrapper before the OV0_ group. The prefixed wrappers that follow use
        /// the same one-line body, so the rules above apply to them unchanged.
        /// </summary>
        public static void FUN_01FFB894(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_01FFB894.Invoke(ctx);
        }
        /// <summary>
        /// In the OV0_ group the prefix is part of the identifier used on both sides of the call.
        /// The hexadecimal tail alone is not unique in this class: 022802E8 appears with the OV0_,
        /// static_3_, OV2_ and OV3_ prefixes. Dropping or changing a prefix would clash with
        /// another member or call a different target.
        /// </summary>
        public static void OV0_FUN_022802E0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_022802E0.Invoke(ctx);
        }
        public static void OV0_FUN_022802E4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_022802E4.Invoke(ctx);
        }
        public static void OV0_FUN_022802E8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_022802E8.Invoke(ctx);
        }
        public static void OV0_FUN_022802F0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_022802F0.Invoke(ctx);
        }
        public static void OV0_FUN_0228031C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_0228031C.Invoke(ctx);
        }
        public static void OV0_FUN_02280324(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280324.Invoke(ctx);
        }
        public static void OV0_FUN_02280350(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280350.Invoke(ctx);
        }
        public static void OV0_FUN_02280358(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280358.Invoke(ctx);
        }
        public static void OV0_FUN_02280384(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280384.Invoke(ctx);
        }
        public static void OV0_FUN_0228038C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_0228038C.Invoke(ctx);
        }
        public static void OV0_FUN_022803C4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_022803C4.Invoke(ctx);
        }
        public static void OV0_FUN_022803CC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_022803CC.Invoke(ctx);
        }
        public static void OV0_FUN_02280404(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280404.Invoke(ctx);
        }
        public static void OV0_FUN_0228040C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_0228040C.Invoke(ctx);
        }
        public static void OV0_FUN_02280438(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280438.Invoke(ctx);
        }
        public static void OV0_FUN_02280440(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280440.Invoke(ctx);
        }
        /// <summary>
        /// Within this run the numeric tails of adjacent names are close together, yet each wrapper
        /// still maps to exactly one Patches member of the same name. The wrappers do not call one
        /// another, so invoking one never runs its neighbours.
        /// </summary>
        public static void OV0_FUN_02280448(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280448.Invoke(ctx);
        }
        public static void OV0_FUN_02280450(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280450.Invoke(ctx);
        }
        public static void OV0_FUN_02280458(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280458.Invoke(ctx);
        }
        public static void OV0_FUN_02280460(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280460.Invoke(ctx);
        }
        public static void OV0_FUN_02280468(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280468.Invoke(ctx);
        }
        public static void OV0_FUN_02280470(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280470.Invoke(ctx);
        }
        public static void OV0_FUN_02280478(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280478.Invoke(ctx);
        }
        public static void OV0_FUN_02280480(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280480.Invoke(ctx);
        }
        /// <summary>
        /// This is the first OV0_ wrapper after the tightly spaced run. It forwards ctx exactly
        /// like the rest, and the wrappers around it do not depend on it.
        /// </summary>
        public static void OV0_FUN_02280990(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280990.Invoke(ctx);
        }
        public static void OV0_FUN_02280F38(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280F38.Invoke(ctx);
        }
        public static void OV0_FUN_02280F6C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280F6C.Invoke(ctx);
        }
        public static void OV0_FUN_02280F94(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280F94.Invoke(ctx);
        }
        public static void OV0_FUN_02280FD0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02280FD0.Invoke(ctx);
        }
        public static void OV0_FUN_02281238(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02281238.Invoke(ctx);
        }
        public static void OV0_FUN_02281A48(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02281A48.Invoke(ctx);
        }
        public static void OV0_FUN_02281F08(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV0_FUN_02281F08.Invoke(ctx);
        }
        /// <summary>
        /// A static_3_ wrapper sits among the OV1_ wrappers. It follows the identical pattern and
        /// resolves to Funcs.Patches.static_3_022802E8, not to any of the other members whose names
        /// end in the same digits.
        /// </summary>
        public static void static_3_022802E8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.static_3_022802E8.Invoke(ctx);
        }
        public static void OV1_FUN_02280304(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280304.Invoke(ctx);
        }
        /// <summary>
        /// This is the second static_3_ wrapper. Like the first, it keeps its prefix on both sides
        /// of the call and forwards ctx unchanged.
        /// </summary>
        public static void static_3_02280340(LibRecomp.RecompContext ctx) {
            Funcs.Patches.static_3_02280340.Invoke(ctx);
        }
        public static void OV1_FUN_02280380(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280380.Invoke(ctx);
        }
        public static void OV1_FUN_02280398(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280398.Invoke(ctx);
        }
        public static void OV1_FUN_022803B4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_022803B4.Invoke(ctx);
        }
        public static void OV1_FUN_022803DC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_022803DC.Invoke(ctx);
        }
        public static void OV1_FUN_022805F8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_022805F8.Invoke(ctx);
        }
        public static void OV1_FUN_02280674(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280674.Invoke(ctx);
        }
        /// <summary>
        /// Two wrappers have names that differ only in their last digit: static_3_02280744 here and
        /// OV1_FUN_02280746 just below. They also differ in prefix, so they are separate methods
        /// with separate targets. Neither relies on the other being called first.
        /// </summary>
        public static void static_3_02280744(LibRecomp.RecompContext ctx) {
            Funcs.Patches.static_3_02280744.Invoke(ctx);
        }
        public static void OV1_FUN_02280746(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280746.Invoke(ctx);
        }
        public static void OV1_FUN_022807E4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_022807E4.Invoke(ctx);
        }
        public static void OV1_FUN_02280818(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280818.Invoke(ctx);
        }
        public static void OV1_FUN_02280870(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280870.Invoke(ctx);
        }
        public static void OV1_FUN_02280904(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280904.Invoke(ctx);
        }
        public static void OV1_FUN_02280944(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280944.Invoke(ctx);
        }
        public static void OV1_FUN_02280A74(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280A74.Invoke(ctx);
        }
        public static void OV1_FUN_02280E1C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02280E1C.Invoke(ctx);
        }
        /// <summary>
        /// OV1_FUN_02282180, OV1_FUN_0228218C and OV1_FUN_022821A0 are three independent wrappers.
        /// Nothing in this class requires them to be called in any order, and any ordering between
        /// their targets is a matter for Funcs.Patches and the callers.
        /// </summary>
        public static void OV1_FUN_02282180(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_02282180.Invoke(ctx);
        }
        public static void OV1_FUN_0228218C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_0228218C.Invoke(ctx);
        }
        public static void OV1_FUN_022821A0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV1_FUN_022821A0.Invoke(ctx);
        }
        /// <summary>
        /// The OV2_ group begins here and is the largest block in this part of Funcs. Its first
        /// wrapper shares its numeric tail with static_3_022802E8 and OV3_FUN_022802E8. The full
        /// name, prefix included, selects the target.
        /// </summary>
        public static void OV2_FUN_022802E8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022802E8.Invoke(ctx);
        }
        public static void OV2_FUN_02280318(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02280318.Invoke(ctx);
        }
        public static void OV2_FUN_02280428(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02280428.Invoke(ctx);
        }
        public static void OV2_FUN_0228061C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_0228061C.Invoke(ctx);
        }
        public static void OV2_FUN_02280780(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02280780.Invoke(ctx);
        }
        public static void OV2_FUN_022807B4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022807B4.Invoke(ctx);
        }
        public static void OV2_FUN_02280818(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02280818.Invoke(ctx);
        }
        public static void OV2_FUN_02280970(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02280970.Invoke(ctx);
        }
        public static void OV2_FUN_02280994(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02280994.Invoke(ctx);
        }
        public static void OV2_FUN_02280A18(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02280A18.Invoke(ctx);
        }
        /// <summary>
        /// This wrapper forwards ctx unchanged to Funcs.Patches.OV2_FUN_02280FE6, its counterpart
        /// of exactly the same name. It has no side effects of its own beyond the call.
        /// </summary>
        public static void OV2_FUN_02280FE6(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02280FE6.Invoke(ctx);
        }
        public static void OV2_FUN_0228277C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_0228277C.Invoke(ctx);
        }
        public static void OV2_FUN_02282954(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282954.Invoke(ctx);
        }
        public static void OV2_FUN_02282984(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282984.Invoke(ctx);
        }
        /// <summary>
        /// OV2_FUN_022829DC and OV2_FUN_022829DE, the next wrapper, differ only in their final
        /// character. A typo in either name or in its Patches target would still compile and would
        /// run the other function.
        /// </summary>
        public static void OV2_FUN_022829DC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022829DC.Invoke(ctx);
        }
        public static void OV2_FUN_022829DE(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022829DE.Invoke(ctx);
        }
        public static void OV2_FUN_02282ABC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282ABC.Invoke(ctx);
        }
        public static void OV2_FUN_02282AD0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282AD0.Invoke(ctx);
        }
        public static void OV2_FUN_02282AE8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282AE8.Invoke(ctx);
        }
        public static void OV2_FUN_02282DBC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282DBC.Invoke(ctx);
        }
        public static void OV2_FUN_02282DE0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282DE0.Invoke(ctx);
        }
        public static void OV2_FUN_02282ECC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282ECC.Invoke(ctx);
        }
        public static void OV2_FUN_02282F10(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282F10.Invoke(ctx);
        }
        /// <summary>
        /// OV2_FUN_02282F8C and OV2_FUN_02282F8E are another pair whose names differ in one
        /// character. As with the pair above, check both sides of the call when editing either one.
        /// </summary>
        public static void OV2_FUN_02282F8C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282F8C.Invoke(ctx);
        }
        public static void OV2_FUN_02282F8E(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02282F8E.Invoke(ctx);
        }
        public static void OV2_FUN_02283000(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283000.Invoke(ctx);
        }
        public static void OV2_FUN_022830EC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022830EC.Invoke(ctx);
        }
        public static void OV2_FUN_0228314C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_0228314C.Invoke(ctx);
        }
        public static void OV2_FUN_0228316C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_0228316C.Invoke(ctx);
        }
        public static void OV2_FUN_02283388(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283388.Invoke(ctx);
        }
        public static void OV2_FUN_022833D8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022833D8.Invoke(ctx);
        }
        public static void OV2_FUN_022833FC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022833FC.Invoke(ctx);
        }
        public static void OV2_FUN_0228341C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_0228341C.Invoke(ctx);
        }
        public static void OV2_FUN_02283444(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283444.Invoke(ctx);
        }
        public static void OV2_FUN_02283470(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283470.Invoke(ctx);
        }
        /// <summary>
        /// In this run of OV2_ wrappers every body is the same one-line forward. Any shared state
        /// between consecutive calls, such as values a target leaves for the next, must travel in
        /// ctx or live in Funcs.Patches, because these wrappers hold none.
        /// </summary>
        public static void OV2_FUN_022834A0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022834A0.Invoke(ctx);
        }
        public static void OV2_FUN_022834D0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022834D0.Invoke(ctx);
        }
        public static void OV2_FUN_022834FC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022834FC.Invoke(ctx);
        }
        public static void OV2_FUN_02283524(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283524.Invoke(ctx);
        }
        public static void OV2_FUN_0228353C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_0228353C.Invoke(ctx);
        }
        public static void OV2_FUN_02283568(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283568.Invoke(ctx);
        }
        public static void OV2_FUN_02283594(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283594.Invoke(ctx);
        }
        public static void OV2_FUN_022835C0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022835C0.Invoke(ctx);
        }
        public static void OV2_FUN_022835E4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022835E4.Invoke(ctx);
        }
        public static void OV2_FUN_02283608(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283608.Invoke(ctx);
        }
        public static void OV2_FUN_02283634(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283634.Invoke(ctx);
        }
        /// <summary>
        /// The wrappers from here to the end of the OV2_ group again have closely spaced names.
        /// Each remains a direct, stateless forward to its own Patches member, so adding, removing
        /// or reordering these declarations does not change what any of them does.
        /// </summary>
        public static void OV2_FUN_02283658(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283658.Invoke(ctx);
        }
        public static void OV2_FUN_02283664(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283664.Invoke(ctx);
        }
        public static void OV2_FUN_02283670(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283670.Invoke(ctx);
        }
        public static void OV2_FUN_0228367C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_0228367C.Invoke(ctx);
        }
        public static void OV2_FUN_02283698(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283698.Invoke(ctx);
        }
        public static void OV2_FUN_022836A4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022836A4.Invoke(ctx);
        }
        public static void OV2_FUN_022836B0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022836B0.Invoke(ctx);
        }
        public static void OV2_FUN_022836E0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022836E0.Invoke(ctx);
        }
        public static void OV2_FUN_022836EC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022836EC.Invoke(ctx);
        }
        public static void OV2_FUN_022836FC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_022836FC.Invoke(ctx);
        }
        public static void OV2_FUN_02283724(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283724.Invoke(ctx);
        }
        public static void OV2_FUN_02283730(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV2_FUN_02283730.Invoke(ctx);
        }
        /// <summary>
        /// The OV3_ group begins here and follows the same forwarding pattern. Its first wrapper
        /// reuses the numeric tail of OV2_FUN_022802E8 and static_3_022802E8, and the OV3_ prefix
        /// keeps it distinct from both.
        /// </summary>
        public static void OV3_FUN_022802E8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV3_FUN_022802E8.Invoke(ctx);
        }
        public static void OV3_FUN_02280330(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV3_FUN_02280330.Invoke(ctx);
        }
        public static void OV3_FUN_02280334(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV3_FUN_02280334.Invoke(ctx);
        }
        /// <summary>
        /// This is the last wrapper in this part of Funcs. Like every other, it relies on a
        /// Funcs.Patches member of the identical name exposing Invoke, passes the caller's ctx
        /// through as is, and lets any exception from the target propagate unchanged.
        /// </summary>
        public static void OV3_FUN_02280444(LibRecomp.RecompContext ctx) {
            Funcs.Patches.OV3_FUN_02280444.Invoke(ctx);
        }
    }
}
