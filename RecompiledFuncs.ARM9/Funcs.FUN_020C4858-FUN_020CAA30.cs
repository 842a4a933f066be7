/*
 * Exposes a flat set of static entry points on the partial class Funcs. Each takes a
 * LibRecomp.RecompContext and hands it, unchanged, to the Invoke member of the entry with the same
 * name in Patches. No wrapper reads, copies or alters the context, so all input and output moves
 * through that shared object and whatever the Patches side does with it. The wrappers keep no
 * state of their own and require no call order; any ordering comes from the callees.
 */
using System.Runtime.Intrinsics.X86;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        /// <summary>
        /// Every method below has this shape: a void return, a single context parameter and one
        /// forwarded call. Because nothing is returned, a caller sees a result only through state
        /// the callee changes, such as the context passed in.
        /// </summary>
        public static void FUN_020C4858(LibRecomp.RecompContext ctx) { Patches.FUN_020C4858.Invoke(ctx); }
        /// <summary>
        /// No null check is made here. Whatever ctx is passed, including null, reaches the callee
        /// as it is, and Invoke decides how that case is handled.
        /// </summary>
        public static void FUN_020C48BC(LibRecomp.RecompContext ctx) { Patches.FUN_020C48BC.Invoke(ctx); }
        /// <summary>
        /// There is no try/catch, so an exception thrown inside Invoke propagates straight to
        /// whoever called this wrapper, with nothing in between to recover from it.
        /// </summary>
        public static void FUN_020C4918(LibRecomp.RecompContext ctx) { Patches.FUN_020C4918.Invoke(ctx); }
        public static void FUN_020C4940(LibRecomp.RecompContext ctx) { Patches.FUN_020C4940.Invoke(ctx); }
        public static void FUN_020C494C(LibRecomp.RecompContext ctx) { Patches.FUN_020C494C.Invoke(ctx); }
        public static void FUN_020C4974(LibRecomp.RecompContext ctx) { Patches.FUN_020C4974.Invoke(ctx); }
        public static void FUN_020C4980(LibRecomp.RecompContext ctx) { Patches.FUN_020C4980.Invoke(ctx); }
        public static void FUN_020C4998(LibRecomp.RecompContext ctx) { Patches.FUN_020C4998.Invoke(ctx); }
        public static void FUN_020C499C(LibRecomp.RecompContext ctx) { Patches.FUN_020C499C.Invoke(ctx); }
        public static void FUN_020C49E0(LibRecomp.RecompContext ctx) { Patches.FUN_020C49E0.Invoke(ctx); }
        public static void FUN_020C49E4(LibRecomp.RecompContext ctx) { Patches.FUN_020C49E4.Invoke(ctx); }
        public static void FUN_020C49E8(LibRecomp.RecompContext ctx) { Patches.FUN_020C49E8.Invoke(ctx); }
        public static void FUN_020C4A2C(LibRecomp.RecompContext ctx) { Patches.FUN_020C4A2C.Invoke(ctx); }
        public static void FUN_020C4A70(LibRecomp.RecompContext ctx) { Patches.FUN_020C4A70.Invoke(ctx); }
        public static void FUN_020C4AB0(LibRecomp.RecompContext ctx) { Patches.FUN_020C4AB0.Invoke(ctx); }
        public static void FUN_020C4AB4(LibRecomp.RecompContext ctx) { Patches.FUN_020C4AB4.Invoke(ctx); }
        public static void FUN_020C4AE0(LibRecomp.RecompContext ctx) { Patches.FUN_020C4AE0.Invoke(ctx); }
        public static void FUN_020C4B00(LibRecomp.RecompContext ctx) { Patches.FUN_020C4B00.Invoke(ctx); }
        public static void FUN_020C4B04(LibRecomp.RecompContext ctx) { Patches.FUN_020C4B04.Invoke(ctx); }
        public static void FUN_020C4B1C(LibRecomp.RecompContext ctx) { Patches.FUN_020C4B1C.Invoke(ctx); }
        public static void FUN_020C4B80(LibRecomp.RecompContext ctx) { Patches.FUN_020C4B80.Invoke(ctx); }
        public static void FUN_020C4BAC(LibRecomp.RecompContext ctx) { Patches.FUN_020C4BAC.Invoke(ctx); }
        public static void FUN_020C4BBC(LibRecomp.RecompContext ctx) { Patches.FUN_020C4BBC.Invoke(ctx); }
        public static void FUN_020C4BE4(LibRecomp.RecompContext ctx) { Patches.FUN_020C4BE4.Invoke(ctx); }
        public static void FUN_020C4C10(LibRecomp.RecompContext ctx) { Patches.FUN_020C4C10.Invoke(ctx); }
        public static void FUN_020C4C2C(LibRecomp.RecompContext ctx) { Patches.FUN_020C4C2C.Invoke(ctx); }
        public static void FUN_020C4CC8(LibRecomp.RecompContext ctx) { Patches.FUN_020C4CC8.Invoke(ctx); }
        public static void FUN_020C4CEC(LibRecomp.RecompContext ctx) { Patches.FUN_020C4CEC.Invoke(ctx); }
        public static void FUN_020C4DDC(LibRecomp.RecompContext ctx) { Patches.FUN_020C4DDC.Invoke(ctx); }
        public static void FUN_020C4DF4(LibRecomp.RecompContext ctx) { Patches.FUN_020C4DF4.Invoke(ctx); }
        public static void FUN_020C4E04(LibRecomp.RecompContext ctx) { Patches.FUN_020C4E04.Invoke(ctx); }
        public static void FUN_020C4E14(LibRecomp.RecompContext ctx) { Patches.FUN_020C4E14.Invoke(ctx); }
        public static void FUN_020C4E24(LibRecomp.RecompContext ctx) { Patches.FUN_020C4E24.Invoke(ctx); }
        public static void FUN_020C4E58(LibRecomp.RecompContext ctx) { Patches.FUN_020C4E58.Invoke(ctx); }
        public static void FUN_020C4E84(LibRecomp.RecompContext ctx) { Patches.FUN_020C4E84.Invoke(ctx); }
        public static void FUN_020C4E9C(LibRecomp.RecompContext ctx) { Patches.FUN_020C4E9C.Invoke(ctx); }
        public static void FUN_020C4EC0(LibRecomp.RecompContext ctx) { Patches.FUN_020C4EC0.Invoke(ctx); }
        public static void FUN_020C4F30(LibRecomp.RecompContext ctx) { Patches.FUN_020C4F30.Invoke(ctx); }
        public static void FUN_020C4F88(LibRecomp.RecompContext ctx) { Patches.FUN_020C4F88.Invoke(ctx); }
        public static void FUN_020C4FE8(LibRecomp.RecompContext ctx) { Patches.FUN_020C4FE8.Invoke(ctx); }
        public static void FUN_020C5040(LibRecomp.RecompContext ctx) { Patches.FUN_020C5040.Invoke(ctx); }
        public static void FUN_020C505C(LibRecomp.RecompContext ctx) { Patches.FUN_020C505C.Invoke(ctx); }
        public static void FUN_020C5068(LibRecomp.RecompContext ctx) { Patches.FUN_020C5068.Invoke(ctx); }
        public static void FUN_020C507C(LibRecomp.RecompContext ctx) { Patches.FUN_020C507C.Invoke(ctx); }
        public static void FUN_020C5080(LibRecomp.RecompContext ctx) { Patches.FUN_020C5080.Invoke(ctx); }
        public static void FUN_020C51D0(LibRecomp.RecompContext ctx) { Patches.FUN_020C51D0.Invoke(ctx); }
        public static void FUN_020C5300(LibRecomp.RecompContext ctx) { Patches.FUN_020C5300.Invoke(ctx); }
        public static void FUN_020C556C(LibRecomp.RecompContext ctx) { Patches.FUN_020C556C.Invoke(ctx); }
        public static void FUN_020C5578(LibRecomp.RecompContext ctx) { Patches.FUN_020C5578.Invoke(ctx); }
        public static void FUN_020C558C(LibRecomp.RecompContext ctx) { Patches.FUN_020C558C.Invoke(ctx); }
        /// <summary>
        /// The member named after Patches is bound when the code is compiled. Renaming or removing
        /// that member on the Patches side stops this file from building, rather than failing later
        /// when the wrapper runs.
        /// </summary>
        public static void FUN_020C612C(LibRecomp.RecompContext ctx) { Patches.FUN_020C612C.Invoke(ctx); }
        public static void FUN_020C6158(LibRecomp.RecompContext ctx) { Patches.FUN_020C6158.Invoke(ctx); }
        public static void FUN_020C62DC(LibRecomp.RecompContext ctx) { Patches.FUN_020C62DC.Invoke(ctx); }
        public static void FUN_020C62E8(LibRecomp.RecompContext ctx) { Patches.FUN_020C62E8.Invoke(ctx); }
        public static void FUN_020C62FC(LibRecomp.RecompContext ctx) { Patches.FUN_020C62FC.Invoke(ctx); }
        public static void FUN_020C6394(LibRecomp.RecompContext ctx) { Patches.FUN_020C6394.Invoke(ctx); }
        public static void FUN_020C656C(LibRecomp.RecompContext ctx) { Patches.FUN_020C656C.Invoke(ctx); }
        public static void FUN_020C6578(LibRecomp.RecompContext ctx) { Patches.FUN_020C6578.Invoke(ctx); }
        public static void FUN_020C658C(LibRecomp.RecompContext ctx) { Patches.FUN_020C658C.Invoke(ctx); }
        public static void FUN_020C66C0(LibRecomp.RecompContext ctx) { Patches.FUN_020C66C0.Invoke(ctx); }
        public static void FUN_020C6778(LibRecomp.RecompContext ctx) { Patches.FUN_020C6778.Invoke(ctx); }
        public static void FUN_020C68EC(LibRecomp.RecompContext ctx) { Patches.FUN_020C68EC.Invoke(ctx); }
        public static void FUN_020C68F8(LibRecomp.RecompContext ctx) { Patches.FUN_020C68F8.Invoke(ctx); }
        public static void FUN_020C690C(LibRecomp.RecompContext ctx) { Patches.FUN_020C690C.Invoke(ctx); }
        public static void FUN_020C6AC8(LibRecomp.RecompContext ctx) { Patches.FUN_020C6AC8.Invoke(ctx); }
        public static void FUN_020C6C64(LibRecomp.RecompContext ctx) { Patches.FUN_020C6C64.Invoke(ctx); }
        public static void FUN_020C6C70(LibRecomp.RecompContext ctx) { Patches.FUN_020C6C70.Invoke(ctx); }
        public static void FUN_020C6C84(LibRecomp.RecompContext ctx) { Patches.FUN_020C6C84.Invoke(ctx); }
        public static void FUN_020C6DA4(LibRecomp.RecompContext ctx) { Patches.FUN_020C6DA4.Invoke(ctx); }
        public static void FUN_020C6E0C(LibRecomp.RecompContext ctx) { Patches.FUN_020C6E0C.Invoke(ctx); }
        public static void FUN_020C6F08(LibRecomp.RecompContext ctx) { Patches.FUN_020C6F08.Invoke(ctx); }
        public static void FUN_020C6F14(LibRecomp.RecompContext ctx) { Patches.FUN_020C6F14.Invoke(ctx); }
        public static void FUN_020C6F28(LibRecomp.RecompContext ctx) { Patches.FUN_020C6F28.Invoke(ctx); }
        public static void FUN_020C7238(LibRecomp.RecompContext ctx) { Patches.FUN_020C7238.Invoke(ctx); }
        public static void FUN_020C7418(LibRecomp.RecompContext ctx) { Patches.FUN_020C7418.Invoke(ctx); }
        public static void FUN_020C7424(LibRecomp.RecompContext ctx) { Patches.FUN_020C7424.Invoke(ctx); }
        public static void FUN_020C7438(LibRecomp.RecompContext ctx) { Patches.FUN_020C7438.Invoke(ctx); }
        public static void FUN_020C74C0(LibRecomp.RecompContext ctx) { Patches.FUN_020C74C0.Invoke(ctx); }
        public static void FUN_020C74DC(LibRecomp.RecompContext ctx) { Patches.FUN_020C74DC.Invoke(ctx); }
        public static void FUN_020C74E8(LibRecomp.RecompContext ctx) { Patches.FUN_020C74E8.Invoke(ctx); }
        public static void FUN_020C74FC(LibRecomp.RecompContext ctx) { Patches.FUN_020C74FC.Invoke(ctx); }
        public static void FUN_020C7500(LibRecomp.RecompContext ctx) { Patches.FUN_020C7500.Invoke(ctx); }
        public static void FUN_020C7764(LibRecomp.RecompContext ctx) { Patches.FUN_020C7764.Invoke(ctx); }
        public static void FUN_020C7A5C(LibRecomp.RecompContext ctx) { Patches.FUN_020C7A5C.Invoke(ctx); }
        public static void FUN_020C7A68(LibRecomp.RecompContext ctx) { Patches.FUN_020C7A68.Invoke(ctx); }
        public static void FUN_020C7A7C(LibRecomp.RecompContext ctx) { Patches.FUN_020C7A7C.Invoke(ctx); }
        public static void FUN_020C7E24(LibRecomp.RecompContext ctx) { Patches.FUN_020C7E24.Invoke(ctx); }
        public static void FUN_020C7E48(LibRecomp.RecompContext ctx) { Patches.FUN_020C7E48.Invoke(ctx); }
        public static void FUN_020C7F78(LibRecomp.RecompContext ctx) { Patches.FUN_020C7F78.Invoke(ctx); }
        public static void FUN_020C7F84(LibRecomp.RecompContext ctx) { Patches.FUN_020C7F84.Invoke(ctx); }
        public static void FUN_020C7F98(LibRecomp.RecompContext ctx) { Patches.FUN_020C7F98.Invoke(ctx); }
        public static void FUN_020C8048(LibRecomp.RecompContext ctx) { Patches.FUN_020C8048.Invoke(ctx); }
        public static void FUN_020C8200(LibRecomp.RecompContext ctx) { Patches.FUN_020C8200.Invoke(ctx); }
        public static void FUN_020C820C(LibRecomp.RecompContext ctx) { Patches.FUN_020C820C.Invoke(ctx); }
        /// <summary>
        /// The caller and the callee see the same context object. A change the callee makes to it
        /// is visible to the caller as soon as this wrapper returns, with no extra copy step.
        /// </summary>
        public static void FUN_020C8220(LibRecomp.RecompContext ctx) { Patches.FUN_020C8220.Invoke(ctx); }
        public static void FUN_020C8374(LibRecomp.RecompContext ctx) { Patches.FUN_020C8374.Invoke(ctx); }
        public static void FUN_020C84C4(LibRecomp.RecompContext ctx) { Patches.FUN_020C84C4.Invoke(ctx); }
        public static void FUN_020C84D0(LibRecomp.RecompContext ctx) { Patches.FUN_020C84D0.Invoke(ctx); }
        public static void FUN_020C84E4(LibRecomp.RecompContext ctx) { Patches.FUN_020C84E4.Invoke(ctx); }
        public static void FUN_020C8678(LibRecomp.RecompContext ctx) { Patches.FUN_020C8678.Invoke(ctx); }
        public static void FUN_020C8754(LibRecomp.RecompContext ctx) { Patches.FUN_020C8754.Invoke(ctx); }
        public static void FUN_020C8858(LibRecomp.RecompContext ctx) { Patches.FUN_020C8858.Invoke(ctx); }
        public static void FUN_020C8864(LibRecomp.RecompContext ctx) { Patches.FUN_020C8864.Invoke(ctx); }
        public static void FUN_020C8878(LibRecomp.RecompContext ctx) { Patches.FUN_020C8878.Invoke(ctx); }
        public static void FUN_020C8B08(LibRecomp.RecompContext ctx) { Patches.FUN_020C8B08.Invoke(ctx); }
        public static void FUN_020C8D60(LibRecomp.RecompContext ctx) { Patches.FUN_020C8D60.Invoke(ctx); }
        public static void FUN_020C8FB8(LibRecomp.RecompContext ctx) { Patches.FUN_020C8FB8.Invoke(ctx); }
        public static void FUN_020C8FC4(LibRecomp.RecompContext ctx) { Patches.FUN_020C8FC4.Invoke(ctx); }
        public static void FUN_020C8FD8(LibRecomp.RecompContext ctx) { Patches.FUN_020C8FD8.Invoke(ctx); }
        public static void FUN_020C918C(LibRecomp.RecompContext ctx) { Patches.FUN_020C918C.Invoke(ctx); }
        public static void FUN_020C91E0(LibRecomp.RecompContext ctx) { Patches.FUN_020C91E0.Invoke(ctx); }
        public static void FUN_020C924C(LibRecomp.RecompContext ctx) { Patches.FUN_020C924C.Invoke(ctx); }
        public static void FUN_020C9374(LibRecomp.RecompContext ctx) { Patches.FUN_020C9374.Invoke(ctx); }
        public static void FUN_020C9450(LibRecomp.RecompContext ctx) { Patches.FUN_020C9450.Invoke(ctx); }
        public static void FUN_020C9464(LibRecomp.RecompContext ctx) { Patches.FUN_020C9464.Invoke(ctx); }
        public static void FUN_020C9478(LibRecomp.RecompContext ctx) { Patches.FUN_020C9478.Invoke(ctx); }
        public static void FUN_020C9498(LibRecomp.RecompContext ctx) { Patches.FUN_020C9498.Invoke(ctx); }
        public static void FUN_020C94C0(LibRecomp.RecompContext ctx) { Patches.FUN_020C94C0.Invoke(ctx); }
        public static void FUN_020C94DC(LibRecomp.RecompContext ctx) { Patches.FUN_020C94DC.Invoke(ctx); }
        public static void FUN_020C94F8(LibRecomp.RecompContext ctx) { Patches.FUN_020C94F8.Invoke(ctx); }
        public static void FUN_020C9514(LibRecomp.RecompContext ctx) { Patches.FUN_020C9514.Invoke(ctx); }
        public static void FUN_020C9530(LibRecomp.RecompContext ctx) { Patches.FUN_020C9530.Invoke(ctx); }
        public static void FUN_020C954C(LibRecomp.RecompContext ctx) { Patches.FUN_020C954C.Invoke(ctx); }
        public static void FUN_020C9568(LibRecomp.RecompContext ctx) { Patches.FUN_020C9568.Invoke(ctx); }
        public static void FUN_020C9584(LibRecomp.RecompContext ctx) { Patches.FUN_020C9584.Invoke(ctx); }
        public static void FUN_020C95A0(LibRecomp.RecompContext ctx) { Patches.FUN_020C95A0.Invoke(ctx); }
        public static void FUN_020C95BC(LibRecomp.RecompContext ctx) { Patches.FUN_020C95BC.Invoke(ctx); }
        public static void FUN_020C95D8(LibRecomp.RecompContext ctx) { Patches.FUN_020C95D8.Invoke(ctx); }
        public static void FUN_020C95F4(LibRecomp.RecompContext ctx) { Patches.FUN_020C95F4.Invoke(ctx); }
        public static void FUN_020C9610(LibRecomp.RecompContext ctx) { Patches.FUN_020C9610.Invoke(ctx); }
        public static void FUN_020C962C(LibRecomp.RecompContext ctx) { Patches.FUN_020C962C.Invoke(ctx); }
        public static void FUN_020C9648(LibRecomp.RecompContext ctx) { Patches.FUN_020C9648.Invoke(ctx); }
        public static void FUN_020C9664(LibRecomp.RecompContext ctx) { Patches.FUN_020C9664.Invoke(ctx); }
        public static void FUN_020C9680(LibRecomp.RecompContext ctx) { Patches.FUN_020C9680.Invoke(ctx); }
        public static void FUN_020C969C(LibRecomp.RecompContext ctx) { Patches.FUN_020C969C.Invoke(ctx); }
        public static void FUN_020C96B8(LibRecomp.RecompContext ctx) { Patches.FUN_020C96B8.Invoke(ctx); }
        public static void FUN_020C96D4(LibRecomp.RecompContext ctx) { Patches.FUN_020C96D4.Invoke(ctx); }
        public static void FUN_020C96F0(LibRecomp.RecompContext ctx) { Patches.FUN_020C96F0.Invoke(ctx); }
        public static void FUN_020C970C(LibRecomp.RecompContext ctx) { Patches.FUN_020C970C.Invoke(ctx); }
        public static void FUN_020C9728(LibRecomp.RecompContext ctx) { Patches.FUN_020C9728.Invoke(ctx); }
        public static void FUN_020C9744(LibRecomp.RecompContext ctx) { Patches.FUN_020C9744.Invoke(ctx); }
        public static void FUN_020C9760(LibRecomp.RecompContext ctx) { Patches.FUN_020C9760.Invoke(ctx); }
        public static void FUN_020C977C(LibRecomp.RecompContext ctx) { Patches.FUN_020C977C.Invoke(ctx); }
        public static void FUN_020C9798(LibRecomp.RecompContext ctx) { Patches.FUN_020C9798.Invoke(ctx); }
        public static void FUN_020C97B4(LibRecomp.RecompContext ctx) { Patches.FUN_020C97B4.Invoke(ctx); }
        public static void FUN_020C97D0(LibRecomp.RecompContext ctx) { Patches.FUN_020C97D0.Invoke(ctx); }
        public static void FUN_020C97EC(LibRecomp.RecompContext ctx) { Patches.FUN_020C97EC.Invoke(ctx); }
        public static void FUN_020C9808(LibRecomp.RecompContext ctx) { Patches.FUN_020C9808.Invoke(ctx); }
        public static void FUN_020C9824(LibRecomp.RecompContext ctx) { Patches.FUN_020C9824.Invoke(ctx); }
        public static void FUN_020C9840(LibRecomp.RecompContext ctx) { Patches.FUN_020C9840.Invoke(ctx); }
        public static void FUN_020C985C(LibRecomp.RecompContext ctx) { Patches.FUN_020C985C.Invoke(ctx); }
        public static void FUN_020C9878(LibRecomp.RecompContext ctx) { Patches.FUN_020C9878.Invoke(ctx); }
        public static void FUN_020C9894(LibRecomp.RecompContext ctx) { Patches.FUN_020C9894.Invoke(ctx); }
        public static void FUN_020C98B0(LibRecomp.RecompContext ctx) { Patches.FUN_020C98B0.Invoke(ctx); }
        /// <summary>
        /// Each wrapper adds one managed stack frame on top of whatever Invoke itself uses. Long
        /// chains of nested calls through these entry points grow the real call stack by that much
        /// per level.
        /// </summary>
        public static void FUN_020C98BC(LibRecomp.RecompContext ctx) { Patches.FUN_020C98BC.Invoke(ctx); }
        public static void FUN_020C98C8(LibRecomp.RecompContext ctx) { Patches.FUN_020C98C8.Invoke(ctx); }
        public static void FUN_020C98F0(LibRecomp.RecompContext ctx) { Patches.FUN_020C98F0.Invoke(ctx); }
        public static void FUN_020C99A0(LibRecomp.RecompContext ctx) { Patches.FUN_020C99A0.Invoke(ctx); }
        public static void FUN_020C9A54(LibRecomp.RecompContext ctx) { Patches.FUN_020C9A54.Invoke(ctx); }
        public static void FUN_020C9ACC(LibRecomp.RecompContext ctx) { Patches.FUN_020C9ACC.Invoke(ctx); }
        public static void FUN_020C9B44(LibRecomp.RecompContext ctx) { Patches.FUN_020C9B44.Invoke(ctx); }
        public static void FUN_020C9BEC(LibRecomp.RecompContext ctx) { Patches.FUN_020C9BEC.Invoke(ctx); }
        public static void FUN_020C9C94(LibRecomp.RecompContext ctx) { Patches.FUN_020C9C94.Invoke(ctx); }
        public static void FUN_020C9CD0(LibRecomp.RecompContext ctx) { Patches.FUN_020C9CD0.Invoke(ctx); }
        public static void FUN_020C9D28(LibRecomp.RecompContext ctx) { Patches.FUN_020C9D28.Invoke(ctx); }
        public static void FUN_020C9D3C(LibRecomp.RecompContext ctx) { Patches.FUN_020C9D3C.Invoke(ctx); }
        public static void FUN_020C9D50(LibRecomp.RecompContext ctx) { Patches.FUN_020C9D50.Invoke(ctx); }
        public static void FUN_020C9E08(LibRecomp.RecompContext ctx) { Patches.FUN_020C9E08.Invoke(ctx); }
        public static void FUN_020C9E14(LibRecomp.RecompContext ctx) { Patches.FUN_020C9E14.Invoke(ctx); }
        public static void FUN_020C9E24(LibRecomp.RecompContext ctx) { Patches.FUN_020C9E24.Invoke(ctx); }
        public static void FUN_020C9E34(LibRecomp.RecompContext ctx) { Patches.FUN_020C9E34.Invoke(ctx); }
        public static void FUN_020C9E44(LibRecomp.RecompContext ctx) { Patches.FUN_020C9E44.Invoke(ctx); }
        public static void FUN_020C9E54(LibRecomp.RecompContext ctx) { Patches.FUN_020C9E54.Invoke(ctx); }
        public static void FUN_020C9E64(LibRecomp.RecompContext ctx) { Patches.FUN_020C9E64.Invoke(ctx); }
        public static void FUN_020C9E74(LibRecomp.RecompContext ctx) { Patches.FUN_020C9E74.Invoke(ctx); }
        public static void FUN_020C9E84(LibRecomp.RecompContext ctx) { Patches.FUN_020C9E84.Invoke(ctx); }
        public static void FUN_020C9E94(LibRecomp.RecompContext ctx) { Patches.FUN_020C9E94.Invoke(ctx); }
        public static void FUN_020C9EA4(LibRecomp.RecompContext ctx) { Patches.FUN_020C9EA4.Invoke(ctx); }
        public static void FUN_020C9EB4(LibRecomp.RecompContext ctx) { Patches.FUN_020C9EB4.Invoke(ctx); }
        public static void FUN_020C9EC4(LibRecomp.RecompContext ctx) { Patches.FUN_020C9EC4.Invoke(ctx); }
        public static void FUN_020C9ED4(LibRecomp.RecompContext ctx) { Patches.FUN_020C9ED4.Invoke(ctx); }
        public static void FUN_020C9EE4(LibRecomp.RecompContext ctx) { Patches.FUN_020C9EE4.Invoke(ctx); }
        /// <summary>
        /// Funcs is static and partial, so these methods live in the same type as every other Funcs
        /// member. A second declaration with any of these names anywhere in Funcs would be a
        /// duplicate-member error.
        /// </summary>
        public static void FUN_020C9F14(LibRecomp.RecompContext ctx) { Patches.FUN_020C9F14.Invoke(ctx); }
        public static void FUN_020C9F44(LibRecomp.RecompContext ctx) { Patches.FUN_020C9F44.Invoke(ctx); }
        public static void FUN_020C9F60(LibRecomp.RecompContext ctx) { Patches.FUN_020C9F60.Invoke(ctx); }
        public static void FUN_020C9FA0(LibRecomp.RecompContext ctx) { Patches.FUN_020C9FA0.Invoke(ctx); }
        public static void FUN_020C9FE0(LibRecomp.RecompContext ctx) { Patches.FUN_020C9FE0.Invoke(ctx); }
        public static void FUN_020CA00C(LibRecomp.RecompContext ctx) { Patches.FUN_020CA00C.Invoke(ctx); }
        public static void FUN_020CA020(LibRecomp.RecompContext ctx) { Patches.FUN_020CA020.Invoke(ctx); }
        public static void FUN_020CA060(LibRecomp.RecompContext ctx) { Patches.FUN_020CA060.Invoke(ctx); }
        public static void FUN_020CA0B8(LibRecomp.RecompContext ctx) { Patches.FUN_020CA0B8.Invoke(ctx); }
        public static void FUN_020CA0D4(LibRecomp.RecompContext ctx) { Patches.FUN_020CA0D4.Invoke(ctx); }
        public static void FUN_020CA194(LibRecomp.RecompContext ctx) { Patches.FUN_020CA194.Invoke(ctx); }
        public static void FUN_020CA1A8(LibRecomp.RecompContext ctx) { Patches.FUN_020CA1A8.Invoke(ctx); }
        public static void FUN_020CA1B4(LibRecomp.RecompContext ctx) { Patches.FUN_020CA1B4.Invoke(ctx); }
        public static void FUN_020CA1C4(LibRecomp.RecompContext ctx) { Patches.FUN_020CA1C4.Invoke(ctx); }
        public static void FUN_020CA26C(LibRecomp.RecompContext ctx) { Patches.FUN_020CA26C.Invoke(ctx); }
        public static void FUN_020CA270(LibRecomp.RecompContext ctx) { Patches.FUN_020CA270.Invoke(ctx); }
        public static void FUN_020CA4A8(LibRecomp.RecompContext ctx) { Patches.FUN_020CA4A8.Invoke(ctx); }
        public static void FUN_020CA53C(LibRecomp.RecompContext ctx) { Patches.FUN_020CA53C.Invoke(ctx); }
        public static void FUN_020CA604(LibRecomp.RecompContext ctx) { Patches.FUN_020CA604.Invoke(ctx); }
        public static void FUN_020CA848(LibRecomp.RecompContext ctx) { Patches.FUN_020CA848.Invoke(ctx); }
        public static void FUN_020CAA1C(LibRecomp.RecompContext ctx) { Patches.FUN_020CAA1C.Invoke(ctx); }
        public static void FUN_020CAA24(LibRecomp.RecompContext ctx) { Patches.FUN_020CAA24.Invoke(ctx); }
        /// <summary>
        /// The pattern stays the same through the last entry. Adding one means writing another line
        /// of this form and a matching Invoke target in Patches with the same name.
        /// </summary>
        public static void FUN_020CAA30(LibRecomp.RecompContext ctx) { Patches.FUN_020CAA30.Invoke(ctx); }
    };
}
