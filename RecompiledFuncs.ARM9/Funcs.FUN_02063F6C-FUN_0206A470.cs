/*
 * Routes a set of calls to handlers held in Patches. Each public static void method takes a
 * RecompContext and hands that argument to the Invoke of the Patches member with its own name,
 * doing nothing before or after. No method keeps state or returns a value, so whatever a call
 * reads or changes is reached through ctx or through what Invoke itself does. The methods never
 * call one another and impose no order among themselves, so any required order of calls comes from
 * the callers and the Patches side.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    /// <summary>
    /// Every wrapper below has this same shape, so behavior for a given name is changed at its
    /// Patches member and not here. Editing a body here changes only what callers of Funcs get.
    /// There is no null check and no try or catch, so a null ctx is passed on as it is and any
    /// exception from Invoke reaches the caller unchanged.
    /// </summary>
    public static void FUN_02063F6C(RecompContext ctx) {
        // The call is the only statement, so the wrapper finishes exactly when Invoke finishes,
        // and nothing runs afterwards that could observe or undo its effects.
        Patches.FUN_02063F6C.Invoke(ctx);
    }

    /// <summary>
    /// The wrapper's own name and the Patches member it forwards to are written separately.
    /// Renaming this method alone keeps it pointing at Patches.FUN_02063F98, and its callers must
    /// follow the new name. Renaming only the Patches member stops this line from compiling until
    /// the two agree again.
    /// </summary>
    public static void FUN_02063F98(RecompContext ctx) {
        Patches.FUN_02063F98.Invoke(ctx);
    }

    public static void FUN_02064040(RecompContext ctx) {
        Patches.FUN_02064040.Invoke(ctx);
    }

    public static void FUN_020640B8(RecompContext ctx) {
        Patches.FUN_020640B8.Invoke(ctx);
    }

    public static void FUN_020640F8(RecompContext ctx) {
        Patches.FUN_020640F8.Invoke(ctx);
    }

    public static void FUN_02064420(RecompContext ctx) {
        Patches.FUN_02064420.Invoke(ctx);
    }

    public static void FUN_0206447C(RecompContext ctx) {
        Patches.FUN_0206447C.Invoke(ctx);
    }

    public static void FUN_02064568(RecompContext ctx) {
        Patches.FUN_02064568.Invoke(ctx);
    }

    public static void FUN_02064680(RecompContext ctx) {
        Patches.FUN_02064680.Invoke(ctx);
    }

    public static void FUN_02064684(RecompContext ctx) {
        Patches.FUN_02064684.Invoke(ctx);
    }

    public static void FUN_02064690(RecompContext ctx) {
        Patches.FUN_02064690.Invoke(ctx);
    }

    public static void FUN_0206469C(RecompContext ctx) {
        Patches.FUN_0206469C.Invoke(ctx);
    }

    public static void FUN_020646F4(RecompContext ctx) {
        Patches.FUN_020646F4.Invoke(ctx);
    }

    public static void FUN_02064738(RecompContext ctx) {
        Patches.FUN_02064738.Invoke(ctx);
    }

    public static void FUN_0206476C(RecompContext ctx) {
        Patches.FUN_0206476C.Invoke(ctx);
    }

    public static void FUN_02064780(RecompContext ctx) {
        Patches.FUN_02064780.Invoke(ctx);
    }

    public static void FUN_02064A44(RecompContext ctx) {
        Patches.FUN_02064A44.Invoke(ctx);
    }

    public static void FUN_02064AD4(RecompContext ctx) {
        Patches.FUN_02064AD4.Invoke(ctx);
    }

    public static void FUN_02064DA0(RecompContext ctx) {
        Patches.FUN_02064DA0.Invoke(ctx);
    }

    public static void FUN_02064DC8(RecompContext ctx) {
        Patches.FUN_02064DC8.Invoke(ctx);
    }

    public static void FUN_0206510C(RecompContext ctx) {
        Patches.FUN_0206510C.Invoke(ctx);
    }

    public static void FUN_02065134(RecompContext ctx) {
        Patches.FUN_02065134.Invoke(ctx);
    }

    public static void FUN_02065178(RecompContext ctx) {
        Patches.FUN_02065178.Invoke(ctx);
    }

    public static void FUN_0206566C(RecompContext ctx) {
        Patches.FUN_0206566C.Invoke(ctx);
    }

    public static void FUN_020656A8(RecompContext ctx) {
        Patches.FUN_020656A8.Invoke(ctx);
    }

    public static void FUN_02065770(RecompContext ctx) {
        Patches.FUN_02065770.Invoke(ctx);
    }

    public static void FUN_02065918(RecompContext ctx) {
        Patches.FUN_02065918.Invoke(ctx);
    }

    public static void FUN_02065974(RecompContext ctx) {
        Patches.FUN_02065974.Invoke(ctx);
    }

    public static void FUN_020659C0(RecompContext ctx) {
        Patches.FUN_020659C0.Invoke(ctx);
    }

    public static void FUN_02065B0C(RecompContext ctx) {
        Patches.FUN_02065B0C.Invoke(ctx);
    }

    public static void FUN_02065B6C(RecompContext ctx) {
        Patches.FUN_02065B6C.Invoke(ctx);
    }

    public static void FUN_02065C00(RecompContext ctx) {
        Patches.FUN_02065C00.Invoke(ctx);
    }

    public static void FUN_02065CBC(RecompContext ctx) {
        Patches.FUN_02065CBC.Invoke(ctx);
    }

    public static void FUN_020678FC(RecompContext ctx) {
        Patches.FUN_020678FC.Invoke(ctx);
    }

    public static void FUN_02067964(RecompContext ctx) {
        Patches.FUN_02067964.Invoke(ctx);
    }

    public static void FUN_020679B4(RecompContext ctx) {
        Patches.FUN_020679B4.Invoke(ctx);
    }

    public static void FUN_020679E4(RecompContext ctx) {
        Patches.FUN_020679E4.Invoke(ctx);
    }

    public static void FUN_02067A08(RecompContext ctx) {
        Patches.FUN_02067A08.Invoke(ctx);
    }

    public static void FUN_02067AFC(RecompContext ctx) {
        Patches.FUN_02067AFC.Invoke(ctx);
    }

    public static void FUN_02067B64(RecompContext ctx) {
        Patches.FUN_02067B64.Invoke(ctx);
    }

    public static void FUN_02067C44(RecompContext ctx) {
        Patches.FUN_02067C44.Invoke(ctx);
    }

    public static void FUN_02067CD0(RecompContext ctx) {
        Patches.FUN_02067CD0.Invoke(ctx);
    }

    public static void FUN_02067E24(RecompContext ctx) {
        Patches.FUN_02067E24.Invoke(ctx);
    }

    public static void FUN_02067E4C(RecompContext ctx) {
        Patches.FUN_02067E4C.Invoke(ctx);
    }

    public static void FUN_02067E70(RecompContext ctx) {
        Patches.FUN_02067E70.Invoke(ctx);
    }

    /// <summary>
    /// Funcs is static and declares no fields, so nothing carried from one call to the next lives
    /// in this class. Any state that persists between calls of this wrapper has to be held in ctx
    /// or beyond Invoke.
    /// </summary>
    public static void FUN_02068084(RecompContext ctx) {
        Patches.FUN_02068084.Invoke(ctx);
    }

    public static void FUN_0206808C(RecompContext ctx) {
        Patches.FUN_0206808C.Invoke(ctx);
    }

    public static void FUN_0206809C(RecompContext ctx) {
        Patches.FUN_0206809C.Invoke(ctx);
    }

    public static void FUN_02068508(RecompContext ctx) {
        Patches.FUN_02068508.Invoke(ctx);
    }

    public static void FUN_02068578(RecompContext ctx) {
        Patches.FUN_02068578.Invoke(ctx);
    }

    public static void FUN_02068590(RecompContext ctx) {
        Patches.FUN_02068590.Invoke(ctx);
    }

    public static void FUN_020685A8(RecompContext ctx) {
        Patches.FUN_020685A8.Invoke(ctx);
    }

    public static void FUN_020685E4(RecompContext ctx) {
        Patches.FUN_020685E4.Invoke(ctx);
    }

    public static void FUN_020685FC(RecompContext ctx) {
        Patches.FUN_020685FC.Invoke(ctx);
    }

    public static void FUN_02068610(RecompContext ctx) {
        Patches.FUN_02068610.Invoke(ctx);
    }

    public static void FUN_0206862C(RecompContext ctx) {
        Patches.FUN_0206862C.Invoke(ctx);
    }

    public static void FUN_02068834(RecompContext ctx) {
        Patches.FUN_02068834.Invoke(ctx);
    }

    public static void FUN_02068848(RecompContext ctx) {
        Patches.FUN_02068848.Invoke(ctx);
    }

    public static void FUN_02068864(RecompContext ctx) {
        Patches.FUN_02068864.Invoke(ctx);
    }

    public static void FUN_02068B28(RecompContext ctx) {
        Patches.FUN_02068B28.Invoke(ctx);
    }

    public static void FUN_02068B3C(RecompContext ctx) {
        Patches.FUN_02068B3C.Invoke(ctx);
    }

    public static void FUN_02068B58(RecompContext ctx) {
        Patches.FUN_02068B58.Invoke(ctx);
    }

    public static void FUN_02068B70(RecompContext ctx) {
        Patches.FUN_02068B70.Invoke(ctx);
    }

    public static void FUN_02068B84(RecompContext ctx) {
        Patches.FUN_02068B84.Invoke(ctx);
    }

    public static void FUN_02068C1C(RecompContext ctx) {
        Patches.FUN_02068C1C.Invoke(ctx);
    }

    public static void FUN_02068C28(RecompContext ctx) {
        Patches.FUN_02068C28.Invoke(ctx);
    }

    public static void FUN_02068C78(RecompContext ctx) {
        Patches.FUN_02068C78.Invoke(ctx);
    }

    public static void FUN_02068CB4(RecompContext ctx) {
        Patches.FUN_02068CB4.Invoke(ctx);
    }

    public static void FUN_02068D00(RecompContext ctx) {
        Patches.FUN_02068D00.Invoke(ctx);
    }

    public static void FUN_02068D0C(RecompContext ctx) {
        Patches.FUN_02068D0C.Invoke(ctx);
    }

    public static void FUN_02068D18(RecompContext ctx) {
        Patches.FUN_02068D18.Invoke(ctx);
    }

    public static void FUN_02068F04(RecompContext ctx) {
        Patches.FUN_02068F04.Invoke(ctx);
    }

    public static void FUN_02068F30(RecompContext ctx) {
        Patches.FUN_02068F30.Invoke(ctx);
    }

    public static void FUN_02068F48(RecompContext ctx) {
        Patches.FUN_02068F48.Invoke(ctx);
    }

    public static void FUN_02069008(RecompContext ctx) {
        Patches.FUN_02069008.Invoke(ctx);
    }

    public static void FUN_02069078(RecompContext ctx) {
        Patches.FUN_02069078.Invoke(ctx);
    }

    public static void FUN_02069088(RecompContext ctx) {
        Patches.FUN_02069088.Invoke(ctx);
    }

    public static void FUN_02069098(RecompContext ctx) {
        Patches.FUN_02069098.Invoke(ctx);
    }

    public static void FUN_020690E4(RecompContext ctx) {
        Patches.FUN_020690E4.Invoke(ctx);
    }

    public static void FUN_02069118(RecompContext ctx) {
        Patches.FUN_02069118.Invoke(ctx);
    }

    public static void FUN_02069250(RecompContext ctx) {
        Patches.FUN_02069250.Invoke(ctx);
    }

    public static void FUN_02069258(RecompContext ctx) {
        Patches.FUN_02069258.Invoke(ctx);
    }

    public static void FUN_0206926C(RecompContext ctx) {
        Patches.FUN_0206926C.Invoke(ctx);
    }

    public static void FUN_02069278(RecompContext ctx) {
        Patches.FUN_02069278.Invoke(ctx);
    }

    /// <summary>
    /// From here to FUN_020055A0, the names break the sorted run of the methods around them.
    /// Declaration order inside a C# class has no effect on how calls resolve, so this group can be
    /// moved or regrouped without changing behavior.
    /// </summary>
    public static void FUN_020049F4(RecompContext ctx) {
        Patches.FUN_020049F4.Invoke(ctx);
    }

    public static void FUN_02004A00(RecompContext ctx) {
        Patches.FUN_02004A00.Invoke(ctx);
    }

    public static void FUN_02004A10(RecompContext ctx) {
        Patches.FUN_02004A10.Invoke(ctx);
    }

    public static void FUN_02004A24(RecompContext ctx) {
        Patches.FUN_02004A24.Invoke(ctx);
    }

    public static void FUN_02004A30(RecompContext ctx) {
        Patches.FUN_02004A30.Invoke(ctx);
    }

    public static void FUN_02004A38(RecompContext ctx) {
        Patches.FUN_02004A38.Invoke(ctx);
    }

    public static void FUN_02004A8C(RecompContext ctx) {
        Patches.FUN_02004A8C.Invoke(ctx);
    }

    public static void FUN_02004AEC(RecompContext ctx) {
        Patches.FUN_02004AEC.Invoke(ctx);
    }

    public static void FUN_02004B00(RecompContext ctx) {
        Patches.FUN_02004B00.Invoke(ctx);
    }

    public static void FUN_02004B58(RecompContext ctx) {
        Patches.FUN_02004B58.Invoke(ctx);
    }

    public static void FUN_02004B60(RecompContext ctx) {
        Patches.FUN_02004B60.Invoke(ctx);
    }

    public static void FUN_02004B80(RecompContext ctx) {
        Patches.FUN_02004B80.Invoke(ctx);
    }

    public static void FUN_02004BD8(RecompContext ctx) {
        Patches.FUN_02004BD8.Invoke(ctx);
    }

    public static void FUN_02004C7C(RecompContext ctx) {
        Patches.FUN_02004C7C.Invoke(ctx);
    }

    public static void FUN_02004C98(RecompContext ctx) {
        Patches.FUN_02004C98.Invoke(ctx);
    }

    public static void FUN_02004CA4(RecompContext ctx) {
        Patches.FUN_02004CA4.Invoke(ctx);
    }

    public static void FUN_02004CB0(RecompContext ctx) {
        Patches.FUN_02004CB0.Invoke(ctx);
    }

    public static void FUN_02004CBC(RecompContext ctx) {
        Patches.FUN_02004CBC.Invoke(ctx);
    }

    public static void FUN_02004D20(RecompContext ctx) {
        Patches.FUN_02004D20.Invoke(ctx);
    }

    public static void FUN_02004D44(RecompContext ctx) {
        Patches.FUN_02004D44.Invoke(ctx);
    }

    public static void FUN_02004D50(RecompContext ctx) {
        Patches.FUN_02004D50.Invoke(ctx);
    }

    public static void FUN_02004DA4(RecompContext ctx) {
        Patches.FUN_02004DA4.Invoke(ctx);
    }

    public static void FUN_02004E0C(RecompContext ctx) {
        Patches.FUN_02004E0C.Invoke(ctx);
    }

    public static void FUN_02004E60(RecompContext ctx) {
        Patches.FUN_02004E60.Invoke(ctx);
    }

    public static void FUN_02004EC8(RecompContext ctx) {
        Patches.FUN_02004EC8.Invoke(ctx);
    }

    public static void FUN_02004F68(RecompContext ctx) {
        Patches.FUN_02004F68.Invoke(ctx);
    }

    public static void FUN_02005014(RecompContext ctx) {
        Patches.FUN_02005014.Invoke(ctx);
    }

    public static void FUN_02005050(RecompContext ctx) {
        Patches.FUN_02005050.Invoke(ctx);
    }

    public static void FUN_020050A0(RecompContext ctx) {
        Patches.FUN_020050A0.Invoke(ctx);
    }

    /// <summary>
    /// Calling this wrapper and calling Patches.FUN_020050BC.Invoke directly with the same ctx do
    /// the same thing in the code shown, so callers may use either.
    /// </summary>
    public static void FUN_020050BC(RecompContext ctx) {
        Patches.FUN_020050BC.Invoke(ctx);
    }

    public static void FUN_02005158(RecompContext ctx) {
        Patches.FUN_02005158.Invoke(ctx);
    }

    public static void FUN_020051A0(RecompContext ctx) {
        Patches.FUN_020051A0.Invoke(ctx);
    }

    public static void FUN_020051A8(RecompContext ctx) {
        Patches.FUN_020051A8.Invoke(ctx);
    }

    public static void FUN_020051FC(RecompContext ctx) {
        Patches.FUN_020051FC.Invoke(ctx);
    }

    public static void FUN_02005210(RecompContext ctx) {
        Patches.FUN_02005210.Invoke(ctx);
    }

    public static void FUN_02005234(RecompContext ctx) {
        Patches.FUN_02005234.Invoke(ctx);
    }

    public static void FUN_020052E0(RecompContext ctx) {
        Patches.FUN_020052E0.Invoke(ctx);
    }

    public static void FUN_02005464(RecompContext ctx) {
        Patches.FUN_02005464.Invoke(ctx);
    }

    public static void FUN_02005474(RecompContext ctx) {
        Patches.FUN_02005474.Invoke(ctx);
    }

    public static void FUN_02005488(RecompContext ctx) {
        Patches.FUN_02005488.Invoke(ctx);
    }

    public static void FUN_020054A4(RecompContext ctx) {
        Patches.FUN_020054A4.Invoke(ctx);
    }

    public static void FUN_020054B8(RecompContext ctx) {
        Patches.FUN_020054B8.Invoke(ctx);
    }

    public static void FUN_020054D0(RecompContext ctx) {
        Patches.FUN_020054D0.Invoke(ctx);
    }

    public static void FUN_020054E0(RecompContext ctx) {
        Patches.FUN_020054E0.Invoke(ctx);
    }

    public static void FUN_020054F0(RecompContext ctx) {
        Patches.FUN_020054F0.Invoke(ctx);
    }

    public static void FUN_02005508(RecompContext ctx) {
        Patches.FUN_02005508.Invoke(ctx);
    }

    public static void FUN_02005524(RecompContext ctx) {
        Patches.FUN_02005524.Invoke(ctx);
    }

    public static void FUN_02005564(RecompContext ctx) {
        Patches.FUN_02005564.Invoke(ctx);
    }

    public static void FUN_02005588(RecompContext ctx) {
        Patches.FUN_02005588.Invoke(ctx);
    }

    public static void FUN_020055A0(RecompContext ctx) {
        Patches.FUN_020055A0.Invoke(ctx);
    }

    /// <summary>
    /// The sorted run resumes here after the group above and carries on to the end of the class.
    /// Nothing in the code depends on that layout.
    /// </summary>
    public static void FUN_02069290(RecompContext ctx) {
        Patches.FUN_02069290.Invoke(ctx);
    }

    public static void FUN_02069368(RecompContext ctx) {
        Patches.FUN_02069368.Invoke(ctx);
    }

    public static void FUN_02069398(RecompContext ctx) {
        Patches.FUN_02069398.Invoke(ctx);
    }

    public static void FUN_020693AC(RecompContext ctx) {
        Patches.FUN_020693AC.Invoke(ctx);
    }

    public static void FUN_020693B8(RecompContext ctx) {
        Patches.FUN_020693B8.Invoke(ctx);
    }

    public static void FUN_020693C4(RecompContext ctx) {
        Patches.FUN_020693C4.Invoke(ctx);
    }

    public static void FUN_020693D8(RecompContext ctx) {
        Patches.FUN_020693D8.Invoke(ctx);
    }

    public static void FUN_02069500(RecompContext ctx) {
        Patches.FUN_02069500.Invoke(ctx);
    }

    public static void FUN_02069514(RecompContext ctx) {
        Patches.FUN_02069514.Invoke(ctx);
    }

    public static void FUN_0206952C(RecompContext ctx) {
        Patches.FUN_0206952C.Invoke(ctx);
    }

    public static void FUN_02069538(RecompContext ctx) {
        Patches.FUN_02069538.Invoke(ctx);
    }

    public static void FUN_0206954C(RecompContext ctx) {
        Patches.FUN_0206954C.Invoke(ctx);
    }

    public static void FUN_02069584(RecompContext ctx) {
        Patches.FUN_02069584.Invoke(ctx);
    }

    public static void FUN_02069598(RecompContext ctx) {
        Patches.FUN_02069598.Invoke(ctx);
    }

    public static void FUN_020695B0(RecompContext ctx) {
        Patches.FUN_020695B0.Invoke(ctx);
    }

    public static void FUN_02069624(RecompContext ctx) {
        Patches.FUN_02069624.Invoke(ctx);
    }

    public static void FUN_02069650(RecompContext ctx) {
        Patches.FUN_02069650.Invoke(ctx);
    }

    public static void FUN_020696AC(RecompContext ctx) {
        Patches.FUN_020696AC.Invoke(ctx);
    }

    public static void FUN_02069744(RecompContext ctx) {
        Patches.FUN_02069744.Invoke(ctx);
    }

    public static void FUN_02069748(RecompContext ctx) {
        Patches.FUN_02069748.Invoke(ctx);
    }

    public static void FUN_0206979C(RecompContext ctx) {
        Patches.FUN_0206979C.Invoke(ctx);
    }

    public static void FUN_020697B0(RecompContext ctx) {
        Patches.FUN_020697B0.Invoke(ctx);
    }

    public static void FUN_02069830(RecompContext ctx) {
        Patches.FUN_02069830.Invoke(ctx);
    }

    public static void FUN_0206984C(RecompContext ctx) {
        Patches.FUN_0206984C.Invoke(ctx);
    }

    public static void FUN_020698A8(RecompContext ctx) {
        Patches.FUN_020698A8.Invoke(ctx);
    }

    public static void FUN_020698AC(RecompContext ctx) {
        Patches.FUN_020698AC.Invoke(ctx);
    }

    public static void FUN_020698E4(RecompContext ctx) {
        Patches.FUN_020698E4.Invoke(ctx);
    }

    public static void FUN_020698F8(RecompContext ctx) {
        Patches.FUN_020698F8.Invoke(ctx);
    }

    public static void FUN_0206990C(RecompContext ctx) {
        Patches.FUN_0206990C.Invoke(ctx);
    }

    public static void FUN_02069A7C(RecompContext ctx) {
        Patches.FUN_02069A7C.Invoke(ctx);
    }

    public static void FUN_02069A98(RecompContext ctx) {
        Patches.FUN_02069A98.Invoke(ctx);
    }

    public static void FUN_02069AB0(RecompContext ctx) {
        Patches.FUN_02069AB0.Invoke(ctx);
    }

    public static void FUN_02069ABC(RecompContext ctx) {
        Patches.FUN_02069ABC.Invoke(ctx);
    }

    public static void FUN_02069AC8(RecompContext ctx) {
        Patches.FUN_02069AC8.Invoke(ctx);
    }

    public static void FUN_02069ACC(RecompContext ctx) {
        Patches.FUN_02069ACC.Invoke(ctx);
    }

    public static void FUN_02069AF0(RecompContext ctx) {
        Patches.FUN_02069AF0.Invoke(ctx);
    }

    public static void FUN_02069B0C(RecompContext ctx) {
        Patches.FUN_02069B0C.Invoke(ctx);
    }

    public static void FUN_02069B20(RecompContext ctx) {
        Patches.FUN_02069B20.Invoke(ctx);
    }

    public static void FUN_02069B2C(RecompContext ctx) {
        Patches.FUN_02069B2C.Invoke(ctx);
    }

    public static void FUN_02069B60(RecompContext ctx) {
        Patches.FUN_02069B60.Invoke(ctx);
    }

    public static void FUN_02069B7C(RecompContext ctx) {
        Patches.FUN_02069B7C.Invoke(ctx);
    }

    public static void FUN_02069BA4(RecompContext ctx) {
        Patches.FUN_02069BA4.Invoke(ctx);
    }

    public static void FUN_02069BB0(RecompContext ctx) {
        Patches.FUN_02069BB0.Invoke(ctx);
    }

    public static void FUN_02069BBC(RecompContext ctx) {
        Patches.FUN_02069BBC.Invoke(ctx);
    }

    public static void FUN_02069BD0(RecompContext ctx) {
        Patches.FUN_02069BD0.Invoke(ctx);
    }

    public static void FUN_02069BE4(RecompContext ctx) {
        Patches.FUN_02069BE4.Invoke(ctx);
    }

    public static void FUN_02069BFC(RecompContext ctx) {
        Patches.FUN_02069BFC.Invoke(ctx);
    }

    public static void FUN_02069C08(RecompContext ctx) {
        Patches.FUN_02069C08.Invoke(ctx);
    }

    public static void FUN_02069C24(RecompContext ctx) {
        Patches.FUN_02069C24.Invoke(ctx);
    }

    public static void FUN_02069C3C(RecompContext ctx) {
        Patches.FUN_02069C3C.Invoke(ctx);
    }

    public static void FUN_02069C58(RecompContext ctx) {
        Patches.FUN_02069C58.Invoke(ctx);
    }

    /// <summary>
    /// This method is public and static, so any code with access to Funcs can call it with no setup
    /// beyond having a RecompContext to pass in.
    /// </summary>
    public static void FUN_02069C64(RecompContext ctx) {
        Patches.FUN_02069C64.Invoke(ctx);
    }

    public static void FUN_02069C68(RecompContext ctx) {
        Patches.FUN_02069C68.Invoke(ctx);
    }

    public static void FUN_02069C74(RecompContext ctx) {
        Patches.FUN_02069C74.Invoke(ctx);
    }

    public static void FUN_02069C90(RecompContext ctx) {
        Patches.FUN_02069C90.Invoke(ctx);
    }

    public static void FUN_02069CAC(RecompContext ctx) {
        Patches.FUN_02069CAC.Invoke(ctx);
    }

    public static void FUN_02069CC8(RecompContext ctx) {
        Patches.FUN_02069CC8.Invoke(ctx);
    }

    public static void FUN_02069CE4(RecompContext ctx) {
        Patches.FUN_02069CE4.Invoke(ctx);
    }

    public static void FUN_02069D00(RecompContext ctx) {
        Patches.FUN_02069D00.Invoke(ctx);
    }

    public static void FUN_02069D1C(RecompContext ctx) {
        Patches.FUN_02069D1C.Invoke(ctx);
    }

    public static void FUN_02069D38(RecompContext ctx) {
        Patches.FUN_02069D38.Invoke(ctx);
    }

    public static void FUN_02069D54(RecompContext ctx) {
        Patches.FUN_02069D54.Invoke(ctx);
    }

    public static void FUN_02069D70(RecompContext ctx) {
        Patches.FUN_02069D70.Invoke(ctx);
    }

    public static void FUN_02069D8C(RecompContext ctx) {
        Patches.FUN_02069D8C.Invoke(ctx);
    }

    public static void FUN_02069E5C(RecompContext ctx) {
        Patches.FUN_02069E5C.Invoke(ctx);
    }

    public static void FUN_02069E68(RecompContext ctx) {
        Patches.FUN_02069E68.Invoke(ctx);
    }

    public static void FUN_02069E74(RecompContext ctx) {
        Patches.FUN_02069E74.Invoke(ctx);
    }

    public static void FUN_02069FC4(RecompContext ctx) {
        Patches.FUN_02069FC4.Invoke(ctx);
    }

    public static void FUN_0206A054(RecompContext ctx) {
        Patches.FUN_0206A054.Invoke(ctx);
    }

    public static void FUN_0206A05C(RecompContext ctx) {
        Patches.FUN_0206A05C.Invoke(ctx);
    }

    public static void FUN_0206A2E0(RecompContext ctx) {
        Patches.FUN_0206A2E0.Invoke(ctx);
    }

    public static void FUN_0206A348(RecompContext ctx) {
        Patches.FUN_0206A348.Invoke(ctx);
    }

    public static void FUN_0206A424(RecompContext ctx) {
        Patches.FUN_0206A424.Invoke(ctx);
    }

    public static void FUN_0206A450(RecompContext ctx) {
        Patches.FUN_0206A450.Invoke(ctx);
    }

    public static void FUN_0206A464(RecompContext ctx) {
        Patches.FUN_0206A464.Invoke(ctx);
    }

    /// <summary>
    /// Nothing in this class lists its methods, so a new wrapper of this shape becomes callable as
    /// soon as it is declared. It only has to point at the matching Patches member.
    /// </summary>
    public static void FUN_0206A470(RecompContext ctx) {
        Patches.FUN_0206A470.Invoke(ctx);
    }
}
