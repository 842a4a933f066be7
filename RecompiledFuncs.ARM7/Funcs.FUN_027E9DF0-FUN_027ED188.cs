/*
 * Forwards each public static method to the member of Patches that has the same name, passing its
 * single LibRecomp.RecompContext argument on as received. Every method here has the same shape: it
 * takes ctx, calls Invoke on Patches.<same name> with it, and returns nothing. Any value the
 * callee produces must therefore come back through ctx or through state that the Patches member
 * reaches. No method in this file reads, checks or changes ctx, and none catches exceptions, so
 * what a call does depends wholly on its Patches member. The methods are listed in ascending order
 * of their eight-digit hexadecimal suffix, with FUN_ and static_2_ names interleaved by that
 * suffix alone.
 */
namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    /// <summary>
    /// Passes ctx straight to Patches.FUN_027E9DF0.Invoke with no step before or after it. An
    /// exception thrown there reaches this method's caller unchanged, and any effect of the call
    /// comes from the Patches member alone.
    /// </summary>
    public static void FUN_027E9DF0(LibRecomp.RecompContext ctx) {
        // This line is linked to its target only by the shared identifier. Renaming the Patches
        // member without changing this reference stops compilation. Renaming the wrapper changes
        // the name that every caller must use.
        Patches.FUN_027E9DF0.Invoke(ctx);
    }

    /// <summary>
    /// The signature, one RecompContext in and void out, matches every other method in this file.
    /// Any of them therefore converts to Action&lt;LibRecomp.RecompContext&gt; and can be stored or
    /// passed as a delegate without an adapter.
    /// </summary>
    public static void FUN_027E9EB0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027E9EB0.Invoke(ctx);
    }

    public static void FUN_027E9ED4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027E9ED4.Invoke(ctx);
    }

    public static void FUN_027E9F18(LibRecomp.RecompContext ctx) {
        Patches.FUN_027E9F18.Invoke(ctx);
    }

    public static void FUN_027E9F80(LibRecomp.RecompContext ctx) {
        Patches.FUN_027E9F80.Invoke(ctx);
    }

    public static void FUN_027EA04C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA04C.Invoke(ctx);
    }

    public static void FUN_027EA08C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA08C.Invoke(ctx);
    }

    public static void FUN_027EA0DC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA0DC.Invoke(ctx);
    }

    public static void FUN_027EA11C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA11C.Invoke(ctx);
    }

    public static void FUN_027EA184(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA184.Invoke(ctx);
    }

    /// <summary>
    /// The static_2_ prefix is handled no differently from FUN_: the body is the same single
    /// forwarding call. The method sits among the FUN_ methods by its suffix, here between
    /// FUN_027EA184 and FUN_027EA20C because 0x027EA184 &lt; 0x027EA1F0 &lt; 0x027EA20C.
    /// </summary>
    public static void static_2_027EA1F0(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EA1F0.Invoke(ctx);
    }

    public static void FUN_027EA20C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA20C.Invoke(ctx);
    }

    public static void static_2_027EA21C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EA21C.Invoke(ctx);
    }

    public static void FUN_027EA22C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA22C.Invoke(ctx);
    }

    public static void static_2_027EA264(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EA264.Invoke(ctx);
    }

    public static void FUN_027EA27C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA27C.Invoke(ctx);
    }

    /// <summary>
    /// Suffixes that are close together still get separate wrappers and separate Patches members.
    /// This one and static_2_027EA288 differ by 4 in the last digit, but nothing here merges,
    /// shares or orders their calls.
    /// </summary>
    public static void static_2_027EA284(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EA284.Invoke(ctx);
    }

    public static void static_2_027EA288(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EA288.Invoke(ctx);
    }

    public static void FUN_027EA294(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA294.Invoke(ctx);
    }

    public static void FUN_027EA2EC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA2EC.Invoke(ctx);
    }

    public static void FUN_027EA330(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA330.Invoke(ctx);
    }

    public static void FUN_027EA364(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA364.Invoke(ctx);
    }

    public static void FUN_027EA4BC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA4BC.Invoke(ctx);
    }

    public static void static_2_027EA638(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EA638.Invoke(ctx);
    }

    public static void FUN_027EA67C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA67C.Invoke(ctx);
    }

    public static void static_2_027EA698(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EA698.Invoke(ctx);
    }

    public static void FUN_027EA6E8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA6E8.Invoke(ctx);
    }

    public static void static_2_027EA6FC(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EA6FC.Invoke(ctx);
    }

    public static void static_2_027EA710(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EA710.Invoke(ctx);
    }

    public static void FUN_027EA728(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA728.Invoke(ctx);
    }

    public static void FUN_027EA768(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA768.Invoke(ctx);
    }

    public static void FUN_027EA7E8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA7E8.Invoke(ctx);
    }

    public static void FUN_027EA858(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA858.Invoke(ctx);
    }

    public static void FUN_027EA884(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA884.Invoke(ctx);
    }

    public static void FUN_027EA898(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA898.Invoke(ctx);
    }

    public static void FUN_027EA910(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA910.Invoke(ctx);
    }

    public static void FUN_027EA9BC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EA9BC.Invoke(ctx);
    }

    public static void FUN_027EAA20(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAA20.Invoke(ctx);
    }

    public static void FUN_027EAA70(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAA70.Invoke(ctx);
    }

    public static void FUN_027EAAA0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAAA0.Invoke(ctx);
    }

    public static void FUN_027EAAE4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAAE4.Invoke(ctx);
    }

    public static void static_2_027EAB38(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EAB38.Invoke(ctx);
    }

    public static void FUN_027EAB58(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAB58.Invoke(ctx);
    }

    public static void static_2_027EAB64(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EAB64.Invoke(ctx);
    }

    public static void FUN_027EAB74(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAB74.Invoke(ctx);
    }

    /// <summary>
    /// The ascending order shows here: 0x027EAB74 &lt; 0x027EAB84 &lt; 0x027EABCC, so this
    /// static_2_ method falls between two FUN_ methods. Keeping that order when inserting a new
    /// forwarder keeps each name easy to find by its suffix.
    /// </summary>
    public static void static_2_027EAB84(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EAB84.Invoke(ctx);
    }

    public static void FUN_027EABCC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EABCC.Invoke(ctx);
    }

    public static void FUN_027EAC20(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAC20.Invoke(ctx);
    }

    public static void FUN_027EAC44(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAC44.Invoke(ctx);
    }

    public static void FUN_027EAC68(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAC68.Invoke(ctx);
    }

    public static void FUN_027EAC84(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAC84.Invoke(ctx);
    }

    public static void FUN_027EACB8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EACB8.Invoke(ctx);
    }

    public static void FUN_027EAD04(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAD04.Invoke(ctx);
    }

    public static void FUN_027EAD30(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAD30.Invoke(ctx);
    }

    /// <summary>
    /// The gap in suffixes between FUN_027EAD30 and this method is larger than between most
    /// neighbours, yet the body is the same one-line call. Nothing in this file depends on the
    /// spacing between suffixes.
    /// </summary>
    public static void FUN_027EAF28(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAF28.Invoke(ctx);
    }

    public static void static_2_027EAF9C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EAF9C.Invoke(ctx);
    }

    public static void FUN_027EAFE0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAFE0.Invoke(ctx);
    }

    public static void FUN_027EAFF8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EAFF8.Invoke(ctx);
    }

    public static void FUN_027EB028(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB028.Invoke(ctx);
    }

    public static void FUN_027EB048(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB048.Invoke(ctx);
    }

    public static void static_2_027EB07C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EB07C.Invoke(ctx);
    }

    public static void FUN_027EB0E8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB0E8.Invoke(ctx);
    }

    public static void FUN_027EB0FC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB0FC.Invoke(ctx);
    }

    public static void FUN_027EB148(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB148.Invoke(ctx);
    }

    public static void FUN_027EB16C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB16C.Invoke(ctx);
    }

    public static void FUN_027EB19C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB19C.Invoke(ctx);
    }

    public static void FUN_027EB1BC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB1BC.Invoke(ctx);
    }

    public static void FUN_027EB224(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB224.Invoke(ctx);
    }

    public static void FUN_027EB298(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB298.Invoke(ctx);
    }

    public static void FUN_027EB2D0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB2D0.Invoke(ctx);
    }

    public static void FUN_027EB338(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB338.Invoke(ctx);
    }

    public static void static_2_027EB410(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EB410.Invoke(ctx);
    }

    public static void FUN_027EB444(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB444.Invoke(ctx);
    }

    public static void static_2_027EB450(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EB450.Invoke(ctx);
    }

    public static void static_2_027EB45C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EB45C.Invoke(ctx);
    }

    /// <summary>
    /// FUN_027EB498 and FUN_027EB4A0 are 8 apart in suffix, and each calls only its own Patches
    /// member. Calling one never runs the other unless that Patches member does so itself.
    /// </summary>
    public static void FUN_027EB498(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB498.Invoke(ctx);
    }

    public static void FUN_027EB4A0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB4A0.Invoke(ctx);
    }

    public static void FUN_027EB4B4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB4B4.Invoke(ctx);
    }

    public static void FUN_027EB50C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB50C.Invoke(ctx);
    }

    public static void FUN_027EB518(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB518.Invoke(ctx);
    }

    public static void FUN_027EB52C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB52C.Invoke(ctx);
    }

    public static void FUN_027EB5A8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB5A8.Invoke(ctx);
    }

    public static void FUN_027EB5C8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB5C8.Invoke(ctx);
    }

    public static void FUN_027EB650(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB650.Invoke(ctx);
    }

    public static void FUN_027EB6B0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB6B0.Invoke(ctx);
    }

    public static void FUN_027EB728(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB728.Invoke(ctx);
    }

    public static void FUN_027EB748(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB748.Invoke(ctx);
    }

    public static void FUN_027EB7C4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB7C4.Invoke(ctx);
    }

    public static void FUN_027EB7E4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB7E4.Invoke(ctx);
    }

    public static void FUN_027EB828(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB828.Invoke(ctx);
    }

    public static void FUN_027EB86C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB86C.Invoke(ctx);
    }

    public static void FUN_027EB898(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB898.Invoke(ctx);
    }

    public static void FUN_027EB8B4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB8B4.Invoke(ctx);
    }

    public static void FUN_027EB8EC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB8EC.Invoke(ctx);
    }

    public static void FUN_027EB904(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB904.Invoke(ctx);
    }

    public static void FUN_027EB938(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB938.Invoke(ctx);
    }

    public static void FUN_027EB9B8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EB9B8.Invoke(ctx);
    }

    public static void FUN_027EBA38(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBA38.Invoke(ctx);
    }

    public static void static_2_027EBA50(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EBA50.Invoke(ctx);
    }

    public static void FUN_027EBA64(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBA64.Invoke(ctx);
    }

    public static void FUN_027EBA74(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBA74.Invoke(ctx);
    }

    public static void FUN_027EBAC0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBAC0.Invoke(ctx);
    }

    /// <summary>
    /// ctx is handed on exactly as received. This method neither replaces it nor reads any of its
    /// members first, so the state Invoke sees is whatever the caller left in ctx.
    /// </summary>
    public static void FUN_027EBBB8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBBB8.Invoke(ctx);
    }

    public static void FUN_027EBC00(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBC00.Invoke(ctx);
    }

    public static void FUN_027EBC7C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBC7C.Invoke(ctx);
    }

    public static void FUN_027EBD18(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBD18.Invoke(ctx);
    }

    /// <summary>
    /// No guard runs before Invoke. A null ctx is therefore passed along as is, and the outcome
    /// depends entirely on how the Patches member deals with it.
    /// </summary>
    public static void FUN_027EBD60(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBD60.Invoke(ctx);
    }

    public static void static_2_027EBD7C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EBD7C.Invoke(ctx);
    }

    public static void static_2_027EBD8C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EBD8C.Invoke(ctx);
    }

    public static void FUN_027EBDC8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBDC8.Invoke(ctx);
    }

    public static void FUN_027EBDD4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBDD4.Invoke(ctx);
    }

    public static void static_2_027EBE2C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EBE2C.Invoke(ctx);
    }

    public static void FUN_027EBE74(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBE74.Invoke(ctx);
    }

    public static void static_2_027EBE84(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EBE84.Invoke(ctx);
    }

    public static void FUN_027EBEB4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBEB4.Invoke(ctx);
    }

    public static void static_2_027EBEBC(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EBEBC.Invoke(ctx);
    }

    public static void FUN_027EBEF0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBEF0.Invoke(ctx);
    }

    public static void static_2_027EBF34(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EBF34.Invoke(ctx);
    }

    public static void FUN_027EBF60(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBF60.Invoke(ctx);
    }

    public static void static_2_027EBFA0(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EBFA0.Invoke(ctx);
    }

    public static void FUN_027EBFCC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EBFCC.Invoke(ctx);
    }

    public static void static_2_027EC00C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC00C.Invoke(ctx);
    }

    public static void FUN_027EC038(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC038.Invoke(ctx);
    }

    public static void static_2_027EC040(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC040.Invoke(ctx);
    }

    public static void FUN_027EC078(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC078.Invoke(ctx);
    }

    public static void static_2_027EC0B0(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC0B0.Invoke(ctx);
    }

    public static void FUN_027EC0CC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC0CC.Invoke(ctx);
    }

    public static void static_2_027EC0E0(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC0E0.Invoke(ctx);
    }

    public static void FUN_027EC11C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC11C.Invoke(ctx);
    }

    public static void static_2_027EC14C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC14C.Invoke(ctx);
    }

    public static void FUN_027EC184(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC184.Invoke(ctx);
    }

    public static void static_2_027EC1C8(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC1C8.Invoke(ctx);
    }

    public static void FUN_027EC20C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC20C.Invoke(ctx);
    }

    public static void static_2_027EC250(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC250.Invoke(ctx);
    }

    public static void FUN_027EC298(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC298.Invoke(ctx);
    }

    public static void static_2_027EC2B0(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC2B0.Invoke(ctx);
    }

    public static void static_2_027EC2D0(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC2D0.Invoke(ctx);
    }

    public static void FUN_027EC30C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC30C.Invoke(ctx);
    }

    /// <summary>
    /// A static_2_ method and a FUN_ method can sit next to each other. static_2_027EC314 and
    /// FUN_027EC318 differ by 4, and the prefix does not affect where either one goes in the list.
    /// </summary>
    public static void static_2_027EC314(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC314.Invoke(ctx);
    }

    public static void FUN_027EC318(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC318.Invoke(ctx);
    }

    public static void static_2_027EC320(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC320.Invoke(ctx);
    }

    public static void FUN_027EC350(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC350.Invoke(ctx);
    }

    public static void FUN_027EC364(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC364.Invoke(ctx);
    }

    public static void FUN_027EC3DC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC3DC.Invoke(ctx);
    }

    public static void FUN_027EC404(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC404.Invoke(ctx);
    }

    public static void FUN_027EC428(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC428.Invoke(ctx);
    }

    public static void static_2_027EC46C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC46C.Invoke(ctx);
    }

    public static void FUN_027EC4B0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC4B0.Invoke(ctx);
    }

    /// <summary>
    /// static_2_027EC4C0 and static_2_027EC4C4 are 4 apart and come right after FUN_027EC4B0. They
    /// are ordered by suffix like every other entry, whatever their prefix.
    /// </summary>
    public static void static_2_027EC4C0(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC4C0.Invoke(ctx);
    }

    public static void static_2_027EC4C4(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC4C4.Invoke(ctx);
    }

    public static void FUN_027EC4D0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC4D0.Invoke(ctx);
    }

    public static void static_2_027EC51C(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC51C.Invoke(ctx);
    }

    public static void FUN_027EC56C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC56C.Invoke(ctx);
    }

    public static void static_2_027EC578(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC578.Invoke(ctx);
    }

    public static void static_2_027EC580(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC580.Invoke(ctx);
    }

    public static void static_2_027EC5AC(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC5AC.Invoke(ctx);
    }

    public static void FUN_027EC5E0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC5E0.Invoke(ctx);
    }

    public static void static_2_027EC5F4(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC5F4.Invoke(ctx);
    }

    public static void static_2_027EC604(LibRecomp.RecompContext ctx) {
        Patches.static_2_027EC604.Invoke(ctx);
    }

    public static void FUN_027EC610(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC610.Invoke(ctx);
    }

    public static void FUN_027EC66C(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC66C.Invoke(ctx);
    }

    public static void FUN_027EC6F8(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC6F8.Invoke(ctx);
    }

    /// <summary>
    /// No lock or other synchronisation is taken here. Calls made at the same time from several
    /// threads reach Patches.FUN_027EC764 at the same time, and any exclusion must come from the
    /// Patches member or from the callers.
    /// </summary>
    public static void FUN_027EC764(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC764.Invoke(ctx);
    }

    public static void FUN_027EC848(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC848.Invoke(ctx);
    }

    public static void FUN_027EC868(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC868.Invoke(ctx);
    }

    public static void FUN_027EC8C0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC8C0.Invoke(ctx);
    }

    public static void FUN_027EC904(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC904.Invoke(ctx);
    }

    public static void FUN_027EC930(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC930.Invoke(ctx);
    }

    public static void FUN_027EC950(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC950.Invoke(ctx);
    }

    public static void FUN_027EC970(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC970.Invoke(ctx);
    }

    public static void FUN_027EC990(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC990.Invoke(ctx);
    }

    public static void FUN_027EC9B0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC9B0.Invoke(ctx);
    }

    public static void FUN_027EC9D4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027EC9D4.Invoke(ctx);
    }

    public static void static_2_027ECA00(LibRecomp.RecompContext ctx) {
        Patches.static_2_027ECA00.Invoke(ctx);
    }

    public static void FUN_027ECA64(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECA64.Invoke(ctx);
    }

    public static void static_2_027ECA78(LibRecomp.RecompContext ctx) {
        Patches.static_2_027ECA78.Invoke(ctx);
    }

    public static void FUN_027ECA84(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECA84.Invoke(ctx);
    }

    public static void FUN_027ECB04(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECB04.Invoke(ctx);
    }

    public static void FUN_027ECB24(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECB24.Invoke(ctx);
    }

    public static void FUN_027ECB44(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECB44.Invoke(ctx);
    }

    public static void FUN_027ECB64(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECB64.Invoke(ctx);
    }

    public static void FUN_027ECB84(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECB84.Invoke(ctx);
    }

    /// <summary>
    /// This file enforces no order among its methods. If one forwarder must run before another,
    /// that sequence has to be kept by whoever calls them or inside the Patches members, since each
    /// wrapper here is independent.
    /// </summary>
    public static void FUN_027ECBA4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECBA4.Invoke(ctx);
    }

    public static void FUN_027ECBC4(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECBC4.Invoke(ctx);
    }

    public static void FUN_027ECBF0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECBF0.Invoke(ctx);
    }

    public static void FUN_027ECC10(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECC10.Invoke(ctx);
    }

    public static void FUN_027ECC30(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECC30.Invoke(ctx);
    }

    public static void FUN_027ECCE0(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECCE0.Invoke(ctx);
    }

    public static void FUN_027ECD84(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECD84.Invoke(ctx);
    }

    public static void static_2_027ECDB4(LibRecomp.RecompContext ctx) {
        Patches.static_2_027ECDB4.Invoke(ctx);
    }

    public static void FUN_027ECF14(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECF14.Invoke(ctx);
    }

    public static void static_2_027ECF20(LibRecomp.RecompContext ctx) {
        Patches.static_2_027ECF20.Invoke(ctx);
    }

    public static void FUN_027ECF30(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECF30.Invoke(ctx);
    }

    public static void FUN_027ECF78(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECF78.Invoke(ctx);
    }

    public static void static_2_027ECFD0(LibRecomp.RecompContext ctx) {
        Patches.static_2_027ECFD0.Invoke(ctx);
    }

    public static void FUN_027ECFDC(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ECFDC.Invoke(ctx);
    }

    public static void FUN_027ED014(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ED014.Invoke(ctx);
    }

    public static void static_2_027ED044(LibRecomp.RecompContext ctx) {
        Patches.static_2_027ED044.Invoke(ctx);
    }

    public static void FUN_027ED058(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ED058.Invoke(ctx);
    }

    public static void FUN_027ED098(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ED098.Invoke(ctx);
    }

    /// <summary>
    /// FUN_027ED180 and FUN_027ED188 are 8 apart in suffix. Each still forwards only to its own
    /// Patches member with the same ctx argument it received.
    /// </summary>
    public static void FUN_027ED180(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ED180.Invoke(ctx);
    }

    public static void FUN_027ED188(LibRecomp.RecompContext ctx) {
        Patches.FUN_027ED188.Invoke(ctx);
    }

    /// <summary>
    /// static_2_027ED1A4 has the largest suffix here, so it comes last in the ascending order. A
    /// forwarder with a larger suffix would go after it, and one between 0x027ED188 and 0x027ED1A4
    /// would go just above it.
    /// </summary>
    public static void static_2_027ED1A4(LibRecomp.RecompContext ctx) {
        Patches.static_2_027ED1A4.Invoke(ctx);
    }
}
