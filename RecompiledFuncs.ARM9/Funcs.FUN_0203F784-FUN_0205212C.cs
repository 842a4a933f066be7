/*
 * Each method here passes the caller's RecompContext straight to the Patches member with the same
 * name by calling its Invoke, and does nothing else. None of the methods reads or writes the
 * context itself, so any input, output or state change happens inside that Invoke call, and every
 * method returns void. The methods are static members of a partial class and share no fields in
 * this part of it, so any state carried from one call to the next lives in the context or beyond
 * it. No method shown here calls another, so this code sets no order in which they must run.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.RecompContext;
namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
    /// <summary>
    /// The same context reference goes on unchanged, so whatever Patches.FUN_0203F784 leaves in ctx
    /// is all the caller gets back, since the method itself returns nothing.
    /// </summary>
    public static void FUN_0203F784(RecompContext ctx) {
        Patches.FUN_0203F784.Invoke(ctx);
    }

    /// <summary>
    /// The body does not check ctx, so a null context reaches Invoke as it is, and how that case is
    /// handled is up to the Patches member.
    /// </summary>
    public static void FUN_0203F814(RecompContext ctx) {
        Patches.FUN_0203F814.Invoke(ctx);
    }

    public static void FUN_0203F878(RecompContext ctx) {
        Patches.FUN_0203F878.Invoke(ctx);
    }

    /// <summary>
    /// Exceptions thrown inside Invoke are not caught here, so they pass straight up to whoever
    /// called this method.
    /// </summary>
    public static void FUN_0203F8E4(RecompContext ctx) {
        Patches.FUN_0203F8E4.Invoke(ctx);
    }

    public static void FUN_0203F954(RecompContext ctx) {
        Patches.FUN_0203F954.Invoke(ctx);
    }

    /// <summary>
    /// This method returns only after Invoke returns, because nothing runs before or after that
    /// call.
    /// </summary>
    public static void FUN_0203F9E0(RecompContext ctx) {
        Patches.FUN_0203F9E0.Invoke(ctx);
    }

    public static void FUN_0203FA6C(RecompContext ctx) {
        Patches.FUN_0203FA6C.Invoke(ctx);
    }

    /// <summary>
    /// To change what this entry does, change its Patches counterpart. Editing this body changes
    /// only where the call is sent.
    /// </summary>
    public static void FUN_0203FAF0(RecompContext ctx) {
        Patches.FUN_0203FAF0.Invoke(ctx);
    }

    public static void FUN_0203FAF8(RecompContext ctx) {
        Patches.FUN_0203FAF8.Invoke(ctx);
    }

    /// <summary>
    /// This method compiles only while Patches exposes a member named FUN_0203FB14 with an Invoke
    /// that accepts a RecompContext. Renaming either side alone breaks that pairing.
    /// </summary>
    public static void FUN_0203FB14(RecompContext ctx) {
        Patches.FUN_0203FB14.Invoke(ctx);
    }

    public static void FUN_0203FB30(RecompContext ctx) {
        Patches.FUN_0203FB30.Invoke(ctx);
    }

    public static void FUN_0203FB60(RecompContext ctx) {
        Patches.FUN_0203FB60.Invoke(ctx);
    }

    /// <summary>
    /// The method is static and keeps no data, so two calls with the same context can differ only
    /// by what Invoke, or other code, changed in ctx between them.
    /// </summary>
    public static void FUN_0203FB78(RecompContext ctx) {
        Patches.FUN_0203FB78.Invoke(ctx);
    }

    public static void FUN_0203FB7C(RecompContext ctx) {
        Patches.FUN_0203FB7C.Invoke(ctx);
    }

    public static void FUN_0203FBD0(RecompContext ctx) {
        Patches.FUN_0203FBD0.Invoke(ctx);
    }

    public static void FUN_0203FC2C(RecompContext ctx) {
        Patches.FUN_0203FC2C.Invoke(ctx);
    }

    /// <summary>
    /// Like the others, this entry keeps the shared shape of void with a single RecompContext
    /// argument, so callers can treat it the same way as any other method here.
    /// </summary>
    public static void FUN_02040244(RecompContext ctx) {
        Patches.FUN_02040244.Invoke(ctx);
    }

    public static void FUN_02040428(RecompContext ctx) {
        Patches.FUN_02040428.Invoke(ctx);
    }

    public static void FUN_02040510(RecompContext ctx) {
        Patches.FUN_02040510.Invoke(ctx);
    }

    public static void FUN_020405C0(RecompContext ctx) {
        Patches.FUN_020405C0.Invoke(ctx);
    }

    public static void FUN_0204085C(RecompContext ctx) {
        Patches.FUN_0204085C.Invoke(ctx);
    }

    public static void FUN_02040878(RecompContext ctx) {
        Patches.FUN_02040878.Invoke(ctx);
    }

    public static void FUN_02040ABC(RecompContext ctx) {
        Patches.FUN_02040ABC.Invoke(ctx);
    }

    /// <summary>
    /// Apart from sharing the context, this method has no link to its neighbours, so calling it
    /// first or last changes nothing in this code.
    /// </summary>
    public static void FUN_02040C80(RecompContext ctx) {
        Patches.FUN_02040C80.Invoke(ctx);
    }

    public static void FUN_02040E68(RecompContext ctx) {
        Patches.FUN_02040E68.Invoke(ctx);
    }

    public static void FUN_020410EC(RecompContext ctx) {
        Patches.FUN_020410EC.Invoke(ctx);
    }

    public static void FUN_02041340(RecompContext ctx) {
        Patches.FUN_02041340.Invoke(ctx);
    }

    public static void FUN_02041518(RecompContext ctx) {
        Patches.FUN_02041518.Invoke(ctx);
    }

    public static void FUN_0204153C(RecompContext ctx) {
        Patches.FUN_0204153C.Invoke(ctx);
    }

    public static void FUN_02041A00(RecompContext ctx) {
        Patches.FUN_02041A00.Invoke(ctx);
    }

    /// <summary>
    /// The result of this entry is only what Invoke writes into the context, because the wrapper
    /// adds no values of its own.
    /// </summary>
    public static void FUN_02041A68(RecompContext ctx) {
        Patches.FUN_02041A68.Invoke(ctx);
    }

    public static void FUN_02041AA0(RecompContext ctx) {
        Patches.FUN_02041AA0.Invoke(ctx);
    }

    public static void FUN_02041AC0(RecompContext ctx) {
        Patches.FUN_02041AC0.Invoke(ctx);
    }

    public static void FUN_02041C18(RecompContext ctx) {
        Patches.FUN_02041C18.Invoke(ctx);
    }

    public static void FUN_020424AC(RecompContext ctx) {
        Patches.FUN_020424AC.Invoke(ctx);
    }

    public static void FUN_020424E8(RecompContext ctx) {
        Patches.FUN_020424E8.Invoke(ctx);
    }

    public static void FUN_02042514(RecompContext ctx) {
        Patches.FUN_02042514.Invoke(ctx);
    }

    public static void FUN_0204252C(RecompContext ctx) {
        Patches.FUN_0204252C.Invoke(ctx);
    }

    public static void FUN_020426C8(RecompContext ctx) {
        Patches.FUN_020426C8.Invoke(ctx);
    }

    /// <summary>
    /// This body performs a single Invoke call. Any checks on the context, or on values read from
    /// it, would have to live in the Patches member.
    /// </summary>
    public static void FUN_020427E8(RecompContext ctx) {
        Patches.FUN_020427E8.Invoke(ctx);
    }

    public static void FUN_020429DC(RecompContext ctx) {
        Patches.FUN_020429DC.Invoke(ctx);
    }

    public static void FUN_02042BD4(RecompContext ctx) {
        Patches.FUN_02042BD4.Invoke(ctx);
    }

    public static void FUN_02042CDC(RecompContext ctx) {
        Patches.FUN_02042CDC.Invoke(ctx);
    }

    public static void FUN_02042DC4(RecompContext ctx) {
        Patches.FUN_02042DC4.Invoke(ctx);
    }

    public static void FUN_020430C8(RecompContext ctx) {
        Patches.FUN_020430C8.Invoke(ctx);
    }

    public static void FUN_0204318C(RecompContext ctx) {
        Patches.FUN_0204318C.Invoke(ctx);
    }

    public static void FUN_020434C0(RecompContext ctx) {
        Patches.FUN_020434C0.Invoke(ctx);
    }

    public static void FUN_0204393C(RecompContext ctx) {
        Patches.FUN_0204393C.Invoke(ctx);
    }

    /// <summary>
    /// If this entry is called again while it is still running, for example from inside Invoke, the
    /// wrapper adds no guard, because it holds no state to protect.
    /// </summary>
    public static void FUN_0204395C(RecompContext ctx) {
        Patches.FUN_0204395C.Invoke(ctx);
    }

    public static void FUN_0204399C(RecompContext ctx) {
        Patches.FUN_0204399C.Invoke(ctx);
    }

    public static void FUN_020439E4(RecompContext ctx) {
        Patches.FUN_020439E4.Invoke(ctx);
    }

    public static void FUN_02043AF4(RecompContext ctx) {
        Patches.FUN_02043AF4.Invoke(ctx);
    }

    public static void FUN_02043B20(RecompContext ctx) {
        Patches.FUN_02043B20.Invoke(ctx);
    }

    public static void FUN_02043BA4(RecompContext ctx) {
        Patches.FUN_02043BA4.Invoke(ctx);
    }

    public static void FUN_02043E50(RecompContext ctx) {
        Patches.FUN_02043E50.Invoke(ctx);
    }

    public static void FUN_02044420(RecompContext ctx) {
        Patches.FUN_02044420.Invoke(ctx);
    }

    public static void FUN_02044438(RecompContext ctx) {
        Patches.FUN_02044438.Invoke(ctx);
    }

    public static void FUN_020444C4(RecompContext ctx) {
        Patches.FUN_020444C4.Invoke(ctx);
    }

    public static void FUN_020444D0(RecompContext ctx) {
        Patches.FUN_020444D0.Invoke(ctx);
    }

    /// <summary>
    /// An exception from Invoke leaves ctx as Invoke left it at the moment it threw. This method
    /// does not undo any change to the context.
    /// </summary>
    public static void FUN_02044564(RecompContext ctx) {
        Patches.FUN_02044564.Invoke(ctx);
    }

    public static void FUN_02044824(RecompContext ctx) {
        Patches.FUN_02044824.Invoke(ctx);
    }

    public static void FUN_02044A64(RecompContext ctx) {
        Patches.FUN_02044A64.Invoke(ctx);
    }

    public static void FUN_02044AAC(RecompContext ctx) {
        Patches.FUN_02044AAC.Invoke(ctx);
    }

    public static void FUN_02044B00(RecompContext ctx) {
        Patches.FUN_02044B00.Invoke(ctx);
    }

    public static void FUN_02044D28(RecompContext ctx) {
        Patches.FUN_02044D28.Invoke(ctx);
    }

    public static void FUN_02044D6C(RecompContext ctx) {
        Patches.FUN_02044D6C.Invoke(ctx);
    }

    public static void FUN_02044DFC(RecompContext ctx) {
        Patches.FUN_02044DFC.Invoke(ctx);
    }

    public static void FUN_02044E54(RecompContext ctx) {
        Patches.FUN_02044E54.Invoke(ctx);
    }

    public static void FUN_02044FE4(RecompContext ctx) {
        Patches.FUN_02044FE4.Invoke(ctx);
    }

    public static void FUN_02045210(RecompContext ctx) {
        Patches.FUN_02045210.Invoke(ctx);
    }

    /// <summary>
    /// The same forwarding rule holds here: the method takes the context, calls FUN_0204578C on
    /// Patches, and returns.
    /// </summary>
    public static void FUN_02045668(RecompContext ctx) {
        Patches.FUN_02045668.Invoke(ctx);
    }

    public static void FUN_0204578C(RecompContext ctx) {
        Patches.FUN_0204578C.Invoke(ctx);
    }

    public static void FUN_020457B8(RecompContext ctx) {
        Patches.FUN_020457B8.Invoke(ctx);
    }

    public static void FUN_020457E0(RecompContext ctx) {
        Patches.FUN_020457E0.Invoke(ctx);
    }

    public static void FUN_02045898(RecompContext ctx) {
        Patches.FUN_02045898.Invoke(ctx);
    }

    public static void FUN_020458DC(RecompContext ctx) {
        Patches.FUN_020458DC.Invoke(ctx);
    }

    public static void FUN_02045920(RecompContext ctx) {
        Patches.FUN_02045920.Invoke(ctx);
    }

    public static void FUN_02045974(RecompContext ctx) {
        Patches.FUN_02045974.Invoke(ctx);
    }

    public static void FUN_020459D8(RecompContext ctx) {
        Patches.FUN_020459D8.Invoke(ctx);
    }

    public static void FUN_02045A0C(RecompContext ctx) {
        Patches.FUN_02045A0C.Invoke(ctx);
    }

    public static void FUN_02045B5C(RecompContext ctx) {
        Patches.FUN_02045B5C.Invoke(ctx);
    }

    /// <summary>
    /// A new entry added to this class needs both a method of this shape and a Patches member of
    /// the same name, or the class will not build.
    /// </summary>
    public static void FUN_020460A4(RecompContext ctx) {
        Patches.FUN_020460A4.Invoke(ctx);
    }

    public static void FUN_020460F8(RecompContext ctx) {
        Patches.FUN_020460F8.Invoke(ctx);
    }

    public static void FUN_0204614C(RecompContext ctx) {
        Patches.FUN_0204614C.Invoke(ctx);
    }

    public static void FUN_02046470(RecompContext ctx) {
        Patches.FUN_02046470.Invoke(ctx);
    }

    public static void FUN_02046730(RecompContext ctx) {
        Patches.FUN_02046730.Invoke(ctx);
    }

    public static void FUN_020467A8(RecompContext ctx) {
        Patches.FUN_020467A8.Invoke(ctx);
    }

    public static void FUN_020467F4(RecompContext ctx) {
        Patches.FUN_020467F4.Invoke(ctx);
    }

    public static void FUN_02047548(RecompContext ctx) {
        Patches.FUN_02047548.Invoke(ctx);
    }

    public static void FUN_020478D4(RecompContext ctx) {
        Patches.FUN_020478D4.Invoke(ctx);
    }

    public static void FUN_02047AC0(RecompContext ctx) {
        Patches.FUN_02047AC0.Invoke(ctx);
    }

    public static void FUN_02047D30(RecompContext ctx) {
        Patches.FUN_02047D30.Invoke(ctx);
    }

    public static void FUN_020480EC(RecompContext ctx) {
        Patches.FUN_020480EC.Invoke(ctx);
    }

    public static void FUN_02048284(RecompContext ctx) {
        Patches.FUN_02048284.Invoke(ctx);
    }

    /// <summary>
    /// Because the body is a single call, a breakpoint or log line placed here sees the context
    /// just before and just after the Patches code runs on it.
    /// </summary>
    public static void FUN_02048998(RecompContext ctx) {
        Patches.FUN_02048998.Invoke(ctx);
    }

    public static void FUN_02048B3C(RecompContext ctx) {
        Patches.FUN_02048B3C.Invoke(ctx);
    }

    public static void FUN_02048E78(RecompContext ctx) {
        Patches.FUN_02048E78.Invoke(ctx);
    }

    public static void FUN_0204907C(RecompContext ctx) {
        Patches.FUN_0204907C.Invoke(ctx);
    }

    public static void FUN_02049240(RecompContext ctx) {
        Patches.FUN_02049240.Invoke(ctx);
    }

    public static void FUN_020496D0(RecompContext ctx) {
        Patches.FUN_020496D0.Invoke(ctx);
    }

    public static void FUN_02049724(RecompContext ctx) {
        Patches.FUN_02049724.Invoke(ctx);
    }

    public static void FUN_02049C98(RecompContext ctx) {
        Patches.FUN_02049C98.Invoke(ctx);
    }

    public static void FUN_02049D4C(RecompContext ctx) {
        Patches.FUN_02049D4C.Invoke(ctx);
    }

    public static void FUN_02049F34(RecompContext ctx) {
        Patches.FUN_02049F34.Invoke(ctx);
    }

    public static void FUN_0204A1C0(RecompContext ctx) {
        Patches.FUN_0204A1C0.Invoke(ctx);
    }

    public static void FUN_0204A298(RecompContext ctx) {
        Patches.FUN_0204A298.Invoke(ctx);
    }

    public static void FUN_0204A370(RecompContext ctx) {
        Patches.FUN_0204A370.Invoke(ctx);
    }

    /// <summary>
    /// The context is passed by reference, so changes Invoke makes to ctx are visible to the caller
    /// without any copying back.
    /// </summary>
    public static void FUN_0204AE10(RecompContext ctx) {
        Patches.FUN_0204AE10.Invoke(ctx);
    }

    public static void FUN_0204B01C(RecompContext ctx) {
        Patches.FUN_0204B01C.Invoke(ctx);
    }

    public static void FUN_0204B1B0(RecompContext ctx) {
        Patches.FUN_0204B1B0.Invoke(ctx);
    }

    public static void FUN_0204B6C8(RecompContext ctx) {
        Patches.FUN_0204B6C8.Invoke(ctx);
    }

    public static void FUN_0204B764(RecompContext ctx) {
        Patches.FUN_0204B764.Invoke(ctx);
    }

    public static void FUN_0204BAD0(RecompContext ctx) {
        Patches.FUN_0204BAD0.Invoke(ctx);
    }

    public static void FUN_0204BC0C(RecompContext ctx) {
        Patches.FUN_0204BC0C.Invoke(ctx);
    }

    public static void FUN_0204BD3C(RecompContext ctx) {
        Patches.FUN_0204BD3C.Invoke(ctx);
    }

    public static void FUN_0204BF24(RecompContext ctx) {
        Patches.FUN_0204BF24.Invoke(ctx);
    }

    public static void FUN_0204BFE8(RecompContext ctx) {
        Patches.FUN_0204BFE8.Invoke(ctx);
    }

    public static void FUN_0204C1F8(RecompContext ctx) {
        Patches.FUN_0204C1F8.Invoke(ctx);
    }

    public static void FUN_0204C3C8(RecompContext ctx) {
        Patches.FUN_0204C3C8.Invoke(ctx);
    }

    public static void FUN_0204CF84(RecompContext ctx) {
        Patches.FUN_0204CF84.Invoke(ctx);
    }

    public static void FUN_0204D0A4(RecompContext ctx) {
        Patches.FUN_0204D0A4.Invoke(ctx);
    }

    public static void FUN_0204D3CC(RecompContext ctx) {
        Patches.FUN_0204D3CC.Invoke(ctx);
    }

    public static void FUN_0204D6AC(RecompContext ctx) {
        Patches.FUN_0204D6AC.Invoke(ctx);
    }

    /// <summary>
    /// Only the Patches member's own contract decides what must be set in ctx before calling this
    /// entry. The wrapper adds no precondition of its own.
    /// </summary>
    public static void FUN_0204DB24(RecompContext ctx) {
        Patches.FUN_0204DB24.Invoke(ctx);
    }

    public static void FUN_0204DC6C(RecompContext ctx) {
        Patches.FUN_0204DC6C.Invoke(ctx);
    }

    public static void FUN_0204DE64(RecompContext ctx) {
        Patches.FUN_0204DE64.Invoke(ctx);
    }

    public static void FUN_0204EA34(RecompContext ctx) {
        Patches.FUN_0204EA34.Invoke(ctx);
    }

    public static void FUN_0204EA74(RecompContext ctx) {
        Patches.FUN_0204EA74.Invoke(ctx);
    }

    public static void FUN_0204EC88(RecompContext ctx) {
        Patches.FUN_0204EC88.Invoke(ctx);
    }

    public static void FUN_0204EDAC(RecompContext ctx) {
        Patches.FUN_0204EDAC.Invoke(ctx);
    }

    public static void FUN_0204F124(RecompContext ctx) {
        Patches.FUN_0204F124.Invoke(ctx);
    }

    public static void FUN_0204F204(RecompContext ctx) {
        Patches.FUN_0204F204.Invoke(ctx);
    }

    public static void FUN_0204F2DC(RecompContext ctx) {
        Patches.FUN_0204F2DC.Invoke(ctx);
    }

    public static void FUN_0204F724(RecompContext ctx) {
        Patches.FUN_0204F724.Invoke(ctx);
    }

    public static void FUN_0204F974(RecompContext ctx) {
        Patches.FUN_0204F974.Invoke(ctx);
    }

    public static void FUN_0204FCC0(RecompContext ctx) {
        Patches.FUN_0204FCC0.Invoke(ctx);
    }

    public static void FUN_0204FF04(RecompContext ctx) {
        Patches.FUN_0204FF04.Invoke(ctx);
    }

    /// <summary>
    /// This method and FUN_020500A0 below are independent wrappers, so each routes to its own
    /// Patches member even though their names are close.
    /// </summary>
    public static void FUN_02050078(RecompContext ctx) {
        Patches.FUN_02050078.Invoke(ctx);
    }

    public static void FUN_020500A0(RecompContext ctx) {
        Patches.FUN_020500A0.Invoke(ctx);
    }

    public static void FUN_02050BB0(RecompContext ctx) {
        Patches.FUN_02050BB0.Invoke(ctx);
    }

    public static void FUN_02050D44(RecompContext ctx) {
        Patches.FUN_02050D44.Invoke(ctx);
    }

    public static void FUN_02050DDC(RecompContext ctx) {
        Patches.FUN_02050DDC.Invoke(ctx);
    }

    public static void FUN_02050E50(RecompContext ctx) {
        Patches.FUN_02050E50.Invoke(ctx);
    }

    public static void FUN_02050E80(RecompContext ctx) {
        Patches.FUN_02050E80.Invoke(ctx);
    }

    public static void FUN_02050F3C(RecompContext ctx) {
        Patches.FUN_02050F3C.Invoke(ctx);
    }

    public static void FUN_0205100C(RecompContext ctx) {
        Patches.FUN_0205100C.Invoke(ctx);
    }

    public static void FUN_02051050(RecompContext ctx) {
        Patches.FUN_02051050.Invoke(ctx);
    }

    public static void FUN_0205108C(RecompContext ctx) {
        Patches.FUN_0205108C.Invoke(ctx);
    }

    public static void FUN_020513C4(RecompContext ctx) {
        Patches.FUN_020513C4.Invoke(ctx);
    }

    public static void FUN_0205149C(RecompContext ctx) {
        Patches.FUN_0205149C.Invoke(ctx);
    }

    public static void FUN_02051534(RecompContext ctx) {
        Patches.FUN_02051534.Invoke(ctx);
    }

    /// <summary>
    /// The very short entries in this run still follow the same one-call pattern, so the size of
    /// the work each does is decided entirely by its Patches counterpart.
    /// </summary>
    public static void FUN_020517B0(RecompContext ctx) {
        Patches.FUN_020517B0.Invoke(ctx);
    }

    public static void FUN_020517C4(RecompContext ctx) {
        Patches.FUN_020517C4.Invoke(ctx);
    }

    public static void FUN_020517E0(RecompContext ctx) {
        Patches.FUN_020517E0.Invoke(ctx);
    }

    public static void FUN_020517FC(RecompContext ctx) {
        Patches.FUN_020517FC.Invoke(ctx);
    }

    public static void FUN_02051898(RecompContext ctx) {
        Patches.FUN_02051898.Invoke(ctx);
    }

    public static void FUN_02052030(RecompContext ctx) {
        Patches.FUN_02052030.Invoke(ctx);
    }

    public static void FUN_0205211C(RecompContext ctx) {
        Patches.FUN_0205211C.Invoke(ctx);
    }

    /// <summary>
    /// From here on the names are not in ascending order with the ones above. Where a method is
    /// declared in the class has no effect on how it behaves, so this order can be kept or changed
    /// freely.
    /// </summary>
    public static void FUN_020040B4(RecompContext ctx) {
        Patches.FUN_020040B4.Invoke(ctx);
    }

    public static void FUN_020040BC(RecompContext ctx) {
        Patches.FUN_020040BC.Invoke(ctx);
    }

    public static void FUN_020040C4(RecompContext ctx) {
        Patches.FUN_020040C4.Invoke(ctx);
    }

    public static void FUN_020040CC(RecompContext ctx) {
        Patches.FUN_020040CC.Invoke(ctx);
    }

    public static void FUN_020040D4(RecompContext ctx) {
        Patches.FUN_020040D4.Invoke(ctx);
    }

    public static void FUN_020040DC(RecompContext ctx) {
        Patches.FUN_020040DC.Invoke(ctx);
    }

    public static void FUN_020040E4(RecompContext ctx) {
        Patches.FUN_020040E4.Invoke(ctx);
    }

    public static void FUN_020040EC(RecompContext ctx) {
        Patches.FUN_020040EC.Invoke(ctx);
    }

    public static void FUN_020040F4(RecompContext ctx) {
        Patches.FUN_020040F4.Invoke(ctx);
    }

    public static void FUN_020040FC(RecompContext ctx) {
        Patches.FUN_020040FC.Invoke(ctx);
    }

    public static void FUN_02004104(RecompContext ctx) {
        Patches.FUN_02004104.Invoke(ctx);
    }

    public static void FUN_0200410C(RecompContext ctx) {
        Patches.FUN_0200410C.Invoke(ctx);
    }

    public static void FUN_02004114(RecompContext ctx) {
        Patches.FUN_02004114.Invoke(ctx);
    }

    /// <summary>
    /// Like the other entries, this method passes ctx through unchanged and returns void, so its
    /// observable effect is whatever Patches.FUN_0200413C.Invoke does with the context.
    /// </summary>
    public static void FUN_0200413C(RecompContext ctx) {
        Patches.FUN_0200413C.Invoke(ctx);
    }

    public static void FUN_02004180(RecompContext ctx) {
        Patches.FUN_02004180.Invoke(ctx);
    }

    public static void FUN_020041F4(RecompContext ctx) {
        Patches.FUN_020041F4.Invoke(ctx);
    }

    public static void FUN_02004208(RecompContext ctx) {
        Patches.FUN_02004208.Invoke(ctx);
    }

    public static void FUN_02004288(RecompContext ctx) {
        Patches.FUN_02004288.Invoke(ctx);
    }

    public static void FUN_02004304(RecompContext ctx) {
        Patches.FUN_02004304.Invoke(ctx);
    }

    public static void FUN_0200431C(RecompContext ctx) {
        Patches.FUN_0200431C.Invoke(ctx);
    }

    public static void FUN_02004360(RecompContext ctx) {
        Patches.FUN_02004360.Invoke(ctx);
    }

    public static void FUN_0200436C(RecompContext ctx) {
        Patches.FUN_0200436C.Invoke(ctx);
    }

    public static void FUN_020043AC(RecompContext ctx) {
        Patches.FUN_020043AC.Invoke(ctx);
    }

    public static void FUN_02004424(RecompContext ctx) {
        Patches.FUN_02004424.Invoke(ctx);
    }

    public static void FUN_02004430(RecompContext ctx) {
        Patches.FUN_02004430.Invoke(ctx);
    }

    public static void FUN_02004494(RecompContext ctx) {
        Patches.FUN_02004494.Invoke(ctx);
    }

    public static void FUN_020044B8(RecompContext ctx) {
        Patches.FUN_020044B8.Invoke(ctx);
    }

    public static void FUN_020044C4(RecompContext ctx) {
        Patches.FUN_020044C4.Invoke(ctx);
    }

    public static void FUN_020044CC(RecompContext ctx) {
        Patches.FUN_020044CC.Invoke(ctx);
    }

    public static void FUN_02004594(RecompContext ctx) {
        Patches.FUN_02004594.Invoke(ctx);
    }

    public static void FUN_020045DC(RecompContext ctx) {
        Patches.FUN_020045DC.Invoke(ctx);
    }

    /// <summary>
    /// Callers that need the result of this entry read it from ctx after the call returns, because
    /// the method itself returns nothing.
    /// </summary>
    public static void FUN_02004630(RecompContext ctx) {
        Patches.FUN_02004630.Invoke(ctx);
    }

    public static void FUN_02004640(RecompContext ctx) {
        Patches.FUN_02004640.Invoke(ctx);
    }

    public static void FUN_020046E0(RecompContext ctx) {
        Patches.FUN_020046E0.Invoke(ctx);
    }

    public static void FUN_02004704(RecompContext ctx) {
        Patches.FUN_02004704.Invoke(ctx);
    }

    public static void FUN_02004750(RecompContext ctx) {
        Patches.FUN_02004750.Invoke(ctx);
    }

    public static void FUN_02004774(RecompContext ctx) {
        Patches.FUN_02004774.Invoke(ctx);
    }

    public static void FUN_0200479C(RecompContext ctx) {
        Patches.FUN_0200479C.Invoke(ctx);
    }

    public static void FUN_020047A8(RecompContext ctx) {
        Patches.FUN_020047A8.Invoke(ctx);
    }

    public static void FUN_02004804(RecompContext ctx) {
        Patches.FUN_02004804.Invoke(ctx);
    }

    public static void FUN_02004834(RecompContext ctx) {
        Patches.FUN_02004834.Invoke(ctx);
    }

    public static void FUN_02004914(RecompContext ctx) {
        Patches.FUN_02004914.Invoke(ctx);
    }

    public static void FUN_02004948(RecompContext ctx) {
        Patches.FUN_02004948.Invoke(ctx);
    }

    public static void FUN_02004970(RecompContext ctx) {
        Patches.FUN_02004970.Invoke(ctx);
    }

    public static void FUN_02004984(RecompContext ctx) {
        Patches.FUN_02004984.Invoke(ctx);
    }

    public static void FUN_02004998(RecompContext ctx) {
        Patches.FUN_02004998.Invoke(ctx);
    }

    public static void FUN_020049B0(RecompContext ctx) {
        Patches.FUN_020049B0.Invoke(ctx);
    }

    public static void FUN_020049C4(RecompContext ctx) {
        Patches.FUN_020049C4.Invoke(ctx);
    }

    public static void FUN_020049DC(RecompContext ctx) {
        Patches.FUN_020049DC.Invoke(ctx);
    }

    /// <summary>
    /// Exceptions from this Invoke pass up to the caller here too, because no try block surrounds
    /// the call.
    /// </summary>
    public static void FUN_020049E8(RecompContext ctx) {
        Patches.FUN_020049E8.Invoke(ctx);
    }

    /// <summary>
    /// This is the last entry in this part of the class and keeps the same pairing with the Patches
    /// member of its own name.
    /// </summary>
    public static void FUN_0205212C(RecompContext ctx) {
        Patches.FUN_0205212C.Invoke(ctx);
    }
}
}
