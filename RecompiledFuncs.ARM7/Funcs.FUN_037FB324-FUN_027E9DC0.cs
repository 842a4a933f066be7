/*
 * Forwards calls by name. Each public static method takes a LibRecomp.RecompContext and passes
 * that same reference straight to Invoke on the identically named member of Funcs.Patches, doing
 * nothing before or after. No method returns a value, so any result or change has to travel
 * through the context object the caller supplies. The methods keep no state of their own. Anything
 * shared between calls, and any required order of calls, comes from ctx and from the Patches
 * members, not from these wrappers.
 */
using System.Runtime;
using NTRModern;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    /// <summary>
    /// Every wrapper below follows this pattern. The context goes through unchanged and Invoke's
    /// outcome is not inspected. With no try/catch, any exception raised inside Invoke propagates
    /// to whoever called FUN_037FB324. When adding or renaming a wrapper, keep its name and the
    /// Patches member name identical, because that one-to-one name match is the only link between
    /// the two.
    /// </summary>
    public static void FUN_037FB324(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB324.Invoke(ctx);
    }

    public static void FUN_037FB334(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB334.Invoke(ctx);
    }

    public static void FUN_037FB344(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB344.Invoke(ctx);
    }

    /// <summary>
    /// The static_1_ prefix does not change the forwarding. The name is looked up in Funcs.Patches
    /// exactly as written, prefix included, so static_1_037FB3A8 and a FUN_ name with the same
    /// digits would reach two different members.
    /// </summary>
    public static void static_1_037FB3A8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_1_037FB3A8.Invoke(ctx);
    }

    public static void static_1_037FB404(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_1_037FB404.Invoke(ctx);
    }

    public static void FUN_037FB41C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB41C.Invoke(ctx);
    }

    public static void static_1_037FB474(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_1_037FB474.Invoke(ctx);
    }

    public static void static_1_037FB4BC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_1_037FB4BC.Invoke(ctx);
    }

    public static void static_1_037FB4CC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_1_037FB4CC.Invoke(ctx);
    }

    public static void FUN_037FB4E4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB4E4.Invoke(ctx);
    }

    public static void FUN_037FB4F8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB4F8.Invoke(ctx);
    }

    public static void FUN_037FB52C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB52C.Invoke(ctx);
    }

    public static void FUN_037FB54C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB54C.Invoke(ctx);
    }

    public static void FUN_037FB57C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB57C.Invoke(ctx);
    }

    public static void FUN_037FB5AC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB5AC.Invoke(ctx);
    }

    public static void FUN_037FB7B8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB7B8.Invoke(ctx);
    }

    public static void FUN_037FB7C0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB7C0.Invoke(ctx);
    }

    public static void FUN_037FB99C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB99C.Invoke(ctx);
    }

    public static void FUN_037FB9A0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB9A0.Invoke(ctx);
    }

    public static void FUN_037FB9A4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB9A4.Invoke(ctx);
    }

    public static void FUN_037FB9F8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FB9F8.Invoke(ctx);
    }

    public static void FUN_037FBB20(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FBB20.Invoke(ctx);
    }

    public static void FUN_037FBB24(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FBB24.Invoke(ctx);
    }

    public static void FUN_037FBBB0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FBBB0.Invoke(ctx);
    }

    public static void FUN_037FBBC0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_037FBBC0.Invoke(ctx);
    }

    /// <summary>
    /// Method order in the file carries no meaning at runtime. Callers reach each wrapper by its
    /// name, so moving, grouping or sorting these methods changes neither which Patches member runs
    /// nor when.
    /// </summary>
    public static void FUN_027E3A6C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E3A6C.Invoke(ctx);
    }

    /// <summary>
    /// static_2_ names are matched with the prefix included, the same way as static_1_ ones. A
    /// wrapper with this prefix therefore only reaches the Patches member spelled with static_2_.
    /// </summary>
    public static void static_2_027E3B24(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E3B24.Invoke(ctx);
    }

    public static void FUN_027E3B68(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E3B68.Invoke(ctx);
    }

    public static void FUN_027E3C44(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E3C44.Invoke(ctx);
    }

    public static void FUN_027E3C54(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E3C54.Invoke(ctx);
    }

    public static void FUN_027E3C70(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E3C70.Invoke(ctx);
    }

    public static void FUN_027E3CA0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E3CA0.Invoke(ctx);
    }

    public static void FUN_027E3D3C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E3D3C.Invoke(ctx);
    }

    public static void FUN_027E3D48(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E3D48.Invoke(ctx);
    }

    public static void FUN_027E3DF0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E3DF0.Invoke(ctx);
    }

    public static void FUN_027E4044(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4044.Invoke(ctx);
    }

    public static void FUN_027E4080(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4080.Invoke(ctx);
    }

    public static void static_2_027E40C4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E40C4.Invoke(ctx);
    }

    public static void static_2_027E40FC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E40FC.Invoke(ctx);
    }

    public static void FUN_027E412C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E412C.Invoke(ctx);
    }

    public static void FUN_027E4238(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4238.Invoke(ctx);
    }

    public static void FUN_027E426C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E426C.Invoke(ctx);
    }

    public static void FUN_027E4560(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4560.Invoke(ctx);
    }

    public static void FUN_027E4574(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4574.Invoke(ctx);
    }

    public static void FUN_027E4590(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4590.Invoke(ctx);
    }

    public static void FUN_027E4630(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4630.Invoke(ctx);
    }

    public static void FUN_027E4634(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4634.Invoke(ctx);
    }

    public static void FUN_027E46C4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E46C4.Invoke(ctx);
    }

    public static void static_2_027E46D4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E46D4.Invoke(ctx);
    }

    public static void static_2_027E4940(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E4940.Invoke(ctx);
    }

    public static void static_2_027E4988(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E4988.Invoke(ctx);
    }

    public static void FUN_027E49A0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E49A0.Invoke(ctx);
    }

    public static void static_2_027E49AC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E49AC.Invoke(ctx);
    }

    public static void static_2_027E49C8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E49C8.Invoke(ctx);
    }

    public static void FUN_027E4A0C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4A0C.Invoke(ctx);
    }

    public static void FUN_027E4A3C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4A3C.Invoke(ctx);
    }

    public static void FUN_027E4A44(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4A44.Invoke(ctx);
    }

    public static void static_2_027E4A48(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E4A48.Invoke(ctx);
    }

    public static void FUN_027E4A6C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4A6C.Invoke(ctx);
    }

    public static void FUN_027E4AB4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4AB4.Invoke(ctx);
    }

    public static void FUN_027E4B78(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4B78.Invoke(ctx);
    }

    public static void FUN_027E4BAC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E4BAC.Invoke(ctx);
    }

    public static void FUN_027E50CC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E50CC.Invoke(ctx);
    }

    public static void FUN_027E5108(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5108.Invoke(ctx);
    }

    public static void FUN_027E5158(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5158.Invoke(ctx);
    }

    public static void FUN_027E5220(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5220.Invoke(ctx);
    }

    public static void static_2_027E5228(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E5228.Invoke(ctx);
    }

    public static void static_2_027E528C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E528C.Invoke(ctx);
    }

    public static void FUN_027E52C0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E52C0.Invoke(ctx);
    }

    public static void static_2_027E52F0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E52F0.Invoke(ctx);
    }

    public static void FUN_027E5370(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5370.Invoke(ctx);
    }

    public static void static_2_027E5378(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E5378.Invoke(ctx);
    }

    public static void static_2_027E54DC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E54DC.Invoke(ctx);
    }

    public static void static_2_027E54E4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E54E4.Invoke(ctx);
    }

    public static void static_2_027E553C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E553C.Invoke(ctx);
    }

    public static void FUN_027E559C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E559C.Invoke(ctx);
    }

    public static void static_2_027E55A4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E55A4.Invoke(ctx);
    }

    public static void static_2_027E56B4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E56B4.Invoke(ctx);
    }

    public static void FUN_027E56B8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E56B8.Invoke(ctx);
    }

    public static void static_2_027E56C0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E56C0.Invoke(ctx);
    }

    public static void FUN_027E56D0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E56D0.Invoke(ctx);
    }

    public static void FUN_027E56E4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E56E4.Invoke(ctx);
    }

    public static void FUN_027E57A8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E57A8.Invoke(ctx);
    }

    public static void FUN_027E57EC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E57EC.Invoke(ctx);
    }

    public static void FUN_027E5830(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5830.Invoke(ctx);
    }

    public static void FUN_027E5BB4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5BB4.Invoke(ctx);
    }

    public static void FUN_027E5CF4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5CF4.Invoke(ctx);
    }

    public static void FUN_027E5E10(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5E10.Invoke(ctx);
    }

    public static void FUN_027E5E44(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5E44.Invoke(ctx);
    }

    public static void FUN_027E5ECC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5ECC.Invoke(ctx);
    }

    public static void FUN_027E5FC8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E5FC8.Invoke(ctx);
    }

    public static void FUN_027E6070(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6070.Invoke(ctx);
    }

    public static void FUN_027E610C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E610C.Invoke(ctx);
    }

    public static void FUN_027E61F8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E61F8.Invoke(ctx);
    }

    public static void FUN_027E62F0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E62F0.Invoke(ctx);
    }

    public static void FUN_027E6360(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6360.Invoke(ctx);
    }

    public static void FUN_027E6384(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6384.Invoke(ctx);
    }

    public static void FUN_027E63A8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E63A8.Invoke(ctx);
    }

    public static void FUN_027E64CC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E64CC.Invoke(ctx);
    }

    public static void FUN_027E6664(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6664.Invoke(ctx);
    }

    public static void FUN_027E6698(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6698.Invoke(ctx);
    }

    public static void FUN_027E66FC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E66FC.Invoke(ctx);
    }

    public static void FUN_027E677C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E677C.Invoke(ctx);
    }

    public static void FUN_027E6790(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6790.Invoke(ctx);
    }

    public static void FUN_027E67A4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E67A4.Invoke(ctx);
    }

    public static void FUN_027E684C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E684C.Invoke(ctx);
    }

    public static void static_2_027E68E0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E68E0.Invoke(ctx);
    }

    public static void FUN_027E6914(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6914.Invoke(ctx);
    }

    public static void FUN_027E699C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E699C.Invoke(ctx);
    }

    public static void static_2_027E69D4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E69D4.Invoke(ctx);
    }

    public static void FUN_027E69EC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E69EC.Invoke(ctx);
    }

    public static void FUN_027E6A5C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6A5C.Invoke(ctx);
    }

    public static void FUN_027E6B6C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6B6C.Invoke(ctx);
    }

    public static void FUN_027E6C24(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6C24.Invoke(ctx);
    }

    public static void FUN_027E6C70(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6C70.Invoke(ctx);
    }

    public static void FUN_027E6D20(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6D20.Invoke(ctx);
    }

    public static void FUN_027E6EA0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6EA0.Invoke(ctx);
    }

    public static void FUN_027E6ED4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6ED4.Invoke(ctx);
    }

    public static void FUN_027E6EFC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6EFC.Invoke(ctx);
    }

    public static void FUN_027E6F30(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6F30.Invoke(ctx);
    }

    public static void FUN_027E6FE8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E6FE8.Invoke(ctx);
    }

    public static void static_2_027E70F8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E70F8.Invoke(ctx);
    }

    public static void static_2_027E7170(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E7170.Invoke(ctx);
    }

    public static void FUN_027E7428(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E7428.Invoke(ctx);
    }

    public static void FUN_027E7440(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E7440.Invoke(ctx);
    }

    public static void static_2_027E7450(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E7450.Invoke(ctx);
    }

    public static void static_2_027E7460(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E7460.Invoke(ctx);
    }

    public static void static_2_027E7494(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E7494.Invoke(ctx);
    }

    public static void FUN_027E74A8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E74A8.Invoke(ctx);
    }

    public static void static_2_027E7620(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E7620.Invoke(ctx);
    }

    public static void static_2_027E76A4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E76A4.Invoke(ctx);
    }

    public static void FUN_027E7990(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E7990.Invoke(ctx);
    }

    public static void FUN_027E79AC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E79AC.Invoke(ctx);
    }

    public static void static_2_027E79C4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E79C4.Invoke(ctx);
    }

    public static void static_2_027E79D8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E79D8.Invoke(ctx);
    }

    public static void static_2_027E7AB4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E7AB4.Invoke(ctx);
    }

    public static void static_2_027E7B24(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E7B24.Invoke(ctx);
    }

    public static void FUN_027E7CEC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E7CEC.Invoke(ctx);
    }

    public static void FUN_027E7D5C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E7D5C.Invoke(ctx);
    }

    public static void static_2_027E7D60(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E7D60.Invoke(ctx);
    }

    public static void static_2_027E7D70(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E7D70.Invoke(ctx);
    }

    public static void static_2_027E7DB0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E7DB0.Invoke(ctx);
    }

    public static void FUN_027E7E58(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E7E58.Invoke(ctx);
    }

    public static void FUN_027E7E74(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E7E74.Invoke(ctx);
    }

    public static void FUN_027E7E80(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E7E80.Invoke(ctx);
    }

    public static void FUN_027E7F70(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E7F70.Invoke(ctx);
    }

    public static void FUN_027E80C4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E80C4.Invoke(ctx);
    }

    public static void static_2_027E8160(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E8160.Invoke(ctx);
    }

    public static void static_2_027E81BC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E81BC.Invoke(ctx);
    }

    public static void FUN_027E838C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E838C.Invoke(ctx);
    }

    public static void static_2_027E83F8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E83F8.Invoke(ctx);
    }

    public static void FUN_027E840C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E840C.Invoke(ctx);
    }

    public static void static_2_027E8450(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E8450.Invoke(ctx);
    }

    public static void static_2_027E846C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E846C.Invoke(ctx);
    }

    public static void static_2_027E8488(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E8488.Invoke(ctx);
    }

    public static void FUN_027E85C4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E85C4.Invoke(ctx);
    }

    public static void FUN_027E8610(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8610.Invoke(ctx);
    }

    public static void static_2_027E8680(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E8680.Invoke(ctx);
    }

    public static void FUN_027E8804(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8804.Invoke(ctx);
    }

    public static void static_2_027E880C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E880C.Invoke(ctx);
    }

    public static void FUN_027E8824(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8824.Invoke(ctx);
    }

    public static void FUN_027E88CC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E88CC.Invoke(ctx);
    }

    public static void FUN_027E895C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E895C.Invoke(ctx);
    }

    public static void static_2_027E8988(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E8988.Invoke(ctx);
    }

    public static void FUN_027E89BC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E89BC.Invoke(ctx);
    }

    public static void static_2_027E89C4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E89C4.Invoke(ctx);
    }

    public static void FUN_027E8A08(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8A08.Invoke(ctx);
    }

    public static void FUN_027E8A58(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8A58.Invoke(ctx);
    }

    public static void FUN_027E8BF0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8BF0.Invoke(ctx);
    }

    public static void FUN_027E8C50(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8C50.Invoke(ctx);
    }

    public static void FUN_027E8CDC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8CDC.Invoke(ctx);
    }

    public static void FUN_027E8EC8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8EC8.Invoke(ctx);
    }

    public static void FUN_027E8F60(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8F60.Invoke(ctx);
    }

    public static void FUN_027E8FC0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E8FC0.Invoke(ctx);
    }

    public static void FUN_027E92D8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E92D8.Invoke(ctx);
    }

    public static void FUN_027E934C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E934C.Invoke(ctx);
    }

    public static void FUN_027E9360(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9360.Invoke(ctx);
    }

    public static void FUN_027E94BC(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E94BC.Invoke(ctx);
    }

    public static void FUN_027E94E0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E94E0.Invoke(ctx);
    }

    public static void FUN_027E9504(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9504.Invoke(ctx);
    }

    public static void FUN_027E9550(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9550.Invoke(ctx);
    }

    public static void FUN_027E9708(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9708.Invoke(ctx);
    }

    public static void FUN_027E971C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E971C.Invoke(ctx);
    }

    public static void FUN_027E97A8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E97A8.Invoke(ctx);
    }

    public static void FUN_027E97C4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E97C4.Invoke(ctx);
    }

    public static void FUN_027E989C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E989C.Invoke(ctx);
    }

    public static void FUN_027E98F4(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E98F4.Invoke(ctx);
    }

    public static void static_2_027E9914(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E9914.Invoke(ctx);
    }

    public static void FUN_027E9924(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9924.Invoke(ctx);
    }

    public static void static_2_027E992C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.static_2_027E992C.Invoke(ctx);
    }

    public static void FUN_027E9934(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9934.Invoke(ctx);
    }

    public static void FUN_027E99B0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E99B0.Invoke(ctx);
    }

    public static void FUN_027E9A0C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9A0C.Invoke(ctx);
    }

    public static void FUN_027E9A3C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9A3C.Invoke(ctx);
    }

    public static void FUN_027E9A7C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9A7C.Invoke(ctx);
    }

    public static void FUN_027E9AF8(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9AF8.Invoke(ctx);
    }

    public static void FUN_027E9B2C(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9B2C.Invoke(ctx);
    }

    public static void FUN_027E9BE0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9BE0.Invoke(ctx);
    }

    public static void FUN_027E9C04(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9C04.Invoke(ctx);
    }

    public static void FUN_027E9C60(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9C60.Invoke(ctx);
    }

    public static void FUN_027E9C98(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9C98.Invoke(ctx);
    }

    public static void FUN_027E9CD0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9CD0.Invoke(ctx);
    }

    public static void FUN_027E9D08(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9D08.Invoke(ctx);
    }

    /// <summary>
    /// As with the rest, no argument check is made here, so a null ctx is handed on as-is. How null
    /// is handled is decided entirely by the Patches member that receives it.
    /// </summary>
    public static void FUN_027E9DC0(LibRecomp.RecompContext ctx) {
        Funcs.Patches.FUN_027E9DC0.Invoke(ctx);
    }
}
