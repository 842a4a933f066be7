/*
 * Exposes a set of static entry points, each taking a RecompContext and passing it on to the
 * Patches member of the same name by calling that member's Invoke. No wrapper reads or changes the
 * context itself, and none adds a step before or after the call, so all the work, and any
 * exception, comes from the Invoke it reaches. Every method returns void, so a caller can only see
 * results through the context or through whatever state the invoked code changes. The inlining
 * hint on each wrapper asks the JIT to fold the one-line body into the caller, which keeps the
 * extra layer cheap, though the JIT may still decline.
 */
using LibRecomp;
using RecompiledFuncs.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9 {
    public static unsafe partial class Funcs {
        /// <summary>
        /// Each method in this class has this same two-line shape: the inlining attribute, then a
        /// one-expression body that forwards ctx. What a given name does is decided entirely by the
        /// Patches member it forwards to, since the wrapper holds no logic of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02086B54(RecompContext ctx) => Patches.FUN_02086B54.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02086C6C(RecompContext ctx) => Patches.FUN_02086C6C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02086C98(RecompContext ctx) => Patches.FUN_02086C98.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02086E5C(RecompContext ctx) => Patches.FUN_02086E5C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02086ED0(RecompContext ctx) => Patches.FUN_02086ED0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020870A0(RecompContext ctx) => Patches.FUN_020870A0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020870E4(RecompContext ctx) => Patches.FUN_020870E4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087144(RecompContext ctx) => Patches.FUN_02087144.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087174(RecompContext ctx) => Patches.FUN_02087174.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087190(RecompContext ctx) => Patches.FUN_02087190.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020871AC(RecompContext ctx) => Patches.FUN_020871AC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087204(RecompContext ctx) => Patches.FUN_02087204.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087250(RecompContext ctx) => Patches.FUN_02087250.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087294(RecompContext ctx) => Patches.FUN_02087294.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208736C(RecompContext ctx) => Patches.FUN_0208736C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020873CC(RecompContext ctx) => Patches.FUN_020873CC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020874EC(RecompContext ctx) => Patches.FUN_020874EC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087568(RecompContext ctx) => Patches.FUN_02087568.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020875D4(RecompContext ctx) => Patches.FUN_020875D4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020875E8(RecompContext ctx) => Patches.FUN_020875E8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087620(RecompContext ctx) => Patches.FUN_02087620.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087654(RecompContext ctx) => Patches.FUN_02087654.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020876AC(RecompContext ctx) => Patches.FUN_020876AC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087700(RecompContext ctx) => Patches.FUN_02087700.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087808(RecompContext ctx) => Patches.FUN_02087808.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087824(RecompContext ctx) => Patches.FUN_02087824.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087854(RecompContext ctx) => Patches.FUN_02087854.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087884(RecompContext ctx) => Patches.FUN_02087884.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020878EC(RecompContext ctx) => Patches.FUN_020878EC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020878F4(RecompContext ctx) => Patches.FUN_020878F4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087918(RecompContext ctx) => Patches.FUN_02087918.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087920(RecompContext ctx) => Patches.FUN_02087920.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02087F2C(RecompContext ctx) => Patches.FUN_02087F2C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020880AC(RecompContext ctx) => Patches.FUN_020880AC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020881B0(RecompContext ctx) => Patches.FUN_020881B0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020882B4(RecompContext ctx) => Patches.FUN_020882B4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208883C(RecompContext ctx) => Patches.FUN_0208883C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020888E4(RecompContext ctx) => Patches.FUN_020888E4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020889C8(RecompContext ctx) => Patches.FUN_020889C8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02088AD0(RecompContext ctx) => Patches.FUN_02088AD0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02088E44(RecompContext ctx) => Patches.FUN_02088E44.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02088E58(RecompContext ctx) => Patches.FUN_02088E58.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02088E80(RecompContext ctx) => Patches.FUN_02088E80.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02088EC0(RecompContext ctx) => Patches.FUN_02088EC0.Invoke(ctx);
        /// <summary>
        /// The wrapper does not check ctx before passing it on, so a null context reaches Invoke as
        /// it is, and whatever Invoke does with it is what the caller sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089334(RecompContext ctx) => Patches.FUN_02089334.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089428(RecompContext ctx) => Patches.FUN_02089428.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089444(RecompContext ctx) => Patches.FUN_02089444.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020894C0(RecompContext ctx) => Patches.FUN_020894C0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208951C(RecompContext ctx) => Patches.FUN_0208951C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089700(RecompContext ctx) => Patches.FUN_02089700.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208975C(RecompContext ctx) => Patches.FUN_0208975C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020898EC(RecompContext ctx) => Patches.FUN_020898EC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089924(RecompContext ctx) => Patches.FUN_02089924.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020899C0(RecompContext ctx) => Patches.FUN_020899C0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020899D8(RecompContext ctx) => Patches.FUN_020899D8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089A00(RecompContext ctx) => Patches.FUN_02089A00.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089A3C(RecompContext ctx) => Patches.FUN_02089A3C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089B88(RecompContext ctx) => Patches.FUN_02089B88.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089B9C(RecompContext ctx) => Patches.FUN_02089B9C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089CA0(RecompContext ctx) => Patches.FUN_02089CA0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089DD8(RecompContext ctx) => Patches.FUN_02089DD8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089E78(RecompContext ctx) => Patches.FUN_02089E78.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089ECC(RecompContext ctx) => Patches.FUN_02089ECC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02089F90(RecompContext ctx) => Patches.FUN_02089F90.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208A1E8(RecompContext ctx) => Patches.FUN_0208A1E8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208A214(RecompContext ctx) => Patches.FUN_0208A214.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208A234(RecompContext ctx) => Patches.FUN_0208A234.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208A268(RecompContext ctx) => Patches.FUN_0208A268.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208A804(RecompContext ctx) => Patches.FUN_0208A804.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208A878(RecompContext ctx) => Patches.FUN_0208A878.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208A920(RecompContext ctx) => Patches.FUN_0208A920.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208A990(RecompContext ctx) => Patches.FUN_0208A990.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208A9E4(RecompContext ctx) => Patches.FUN_0208A9E4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208AA58(RecompContext ctx) => Patches.FUN_0208AA58.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208AD6C(RecompContext ctx) => Patches.FUN_0208AD6C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208ADE8(RecompContext ctx) => Patches.FUN_0208ADE8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208AE94(RecompContext ctx) => Patches.FUN_0208AE94.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208AF20(RecompContext ctx) => Patches.FUN_0208AF20.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B0C0(RecompContext ctx) => Patches.FUN_0208B0C0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B100(RecompContext ctx) => Patches.FUN_0208B100.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B130(RecompContext ctx) => Patches.FUN_0208B130.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B240(RecompContext ctx) => Patches.FUN_0208B240.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B2A4(RecompContext ctx) => Patches.FUN_0208B2A4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B36C(RecompContext ctx) => Patches.FUN_0208B36C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B444(RecompContext ctx) => Patches.FUN_0208B444.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B508(RecompContext ctx) => Patches.FUN_0208B508.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B540(RecompContext ctx) => Patches.FUN_0208B540.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B5F0(RecompContext ctx) => Patches.FUN_0208B5F0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B614(RecompContext ctx) => Patches.FUN_0208B614.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B640(RecompContext ctx) => Patches.FUN_0208B640.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B6B0(RecompContext ctx) => Patches.FUN_0208B6B0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B70C(RecompContext ctx) => Patches.FUN_0208B70C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208B88C(RecompContext ctx) => Patches.FUN_0208B88C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208BA9C(RecompContext ctx) => Patches.FUN_0208BA9C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208BBA4(RecompContext ctx) => Patches.FUN_0208BBA4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208BBE0(RecompContext ctx) => Patches.FUN_0208BBE0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208BCA8(RecompContext ctx) => Patches.FUN_0208BCA8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208DE4C(RecompContext ctx) => Patches.FUN_0208DE4C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208DE9C(RecompContext ctx) => Patches.FUN_0208DE9C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208DED4(RecompContext ctx) => Patches.FUN_0208DED4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208DF28(RecompContext ctx) => Patches.FUN_0208DF28.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208DF58(RecompContext ctx) => Patches.FUN_0208DF58.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208DF88(RecompContext ctx) => Patches.FUN_0208DF88.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208E024(RecompContext ctx) => Patches.FUN_0208E024.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208E040(RecompContext ctx) => Patches.FUN_0208E040.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208E05C(RecompContext ctx) => Patches.FUN_0208E05C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208E0B0(RecompContext ctx) => Patches.FUN_0208E0B0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208E0CC(RecompContext ctx) => Patches.FUN_0208E0CC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208E11C(RecompContext ctx) => Patches.FUN_0208E11C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208E150(RecompContext ctx) => Patches.FUN_0208E150.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208E180(RecompContext ctx) => Patches.FUN_0208E180.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208E1F8(RecompContext ctx) => Patches.FUN_0208E1F8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208E23C(RecompContext ctx) => Patches.FUN_0208E23C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208EBF0(RecompContext ctx) => Patches.FUN_0208EBF0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208EC34(RecompContext ctx) => Patches.FUN_0208EC34.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208ECB8(RecompContext ctx) => Patches.FUN_0208ECB8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208ED3C(RecompContext ctx) => Patches.FUN_0208ED3C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208EF18(RecompContext ctx) => Patches.FUN_0208EF18.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208EFB0(RecompContext ctx) => Patches.FUN_0208EFB0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208F028(RecompContext ctx) => Patches.FUN_0208F028.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208F0A0(RecompContext ctx) => Patches.FUN_0208F0A0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208F140(RecompContext ctx) => Patches.FUN_0208F140.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208F184(RecompContext ctx) => Patches.FUN_0208F184.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208F190(RecompContext ctx) => Patches.FUN_0208F190.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0208F244(RecompContext ctx) => Patches.FUN_0208F244.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02090478(RecompContext ctx) => Patches.FUN_02090478.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020904F8(RecompContext ctx) => Patches.FUN_020904F8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02090570(RecompContext ctx) => Patches.FUN_02090570.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020905F0(RecompContext ctx) => Patches.FUN_020905F0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020910C8(RecompContext ctx) => Patches.FUN_020910C8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0209110C(RecompContext ctx) => Patches.FUN_0209110C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0209112C(RecompContext ctx) => Patches.FUN_0209112C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02091420(RecompContext ctx) => Patches.FUN_02091420.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020920C8(RecompContext ctx) => Patches.FUN_020920C8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020920D0(RecompContext ctx) => Patches.FUN_020920D0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092158(RecompContext ctx) => Patches.FUN_02092158.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020921A4(RecompContext ctx) => Patches.FUN_020921A4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0209230C(RecompContext ctx) => Patches.FUN_0209230C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092380(RecompContext ctx) => Patches.FUN_02092380.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092678(RecompContext ctx) => Patches.FUN_02092678.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020926E4(RecompContext ctx) => Patches.FUN_020926E4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092814(RecompContext ctx) => Patches.FUN_02092814.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092930(RecompContext ctx) => Patches.FUN_02092930.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020929D4(RecompContext ctx) => Patches.FUN_020929D4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092A80(RecompContext ctx) => Patches.FUN_02092A80.Invoke(ctx);
        /// <summary>
        /// In C#, the order of declarations inside a class has no effect. Methods placed out of
        /// numeric sequence here are found and called the same way as their neighbours.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0200616C(RecompContext ctx) => Patches.FUN_0200616C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0200618C(RecompContext ctx) => Patches.FUN_0200618C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020061F4(RecompContext ctx) => Patches.FUN_020061F4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006234(RecompContext ctx) => Patches.FUN_02006234.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006450(RecompContext ctx) => Patches.FUN_02006450.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006564(RecompContext ctx) => Patches.FUN_02006564.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020065B8(RecompContext ctx) => Patches.FUN_020065B8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006618(RecompContext ctx) => Patches.FUN_02006618.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020066F0(RecompContext ctx) => Patches.FUN_020066F0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006744(RecompContext ctx) => Patches.FUN_02006744.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020067C0(RecompContext ctx) => Patches.FUN_020067C0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020067F8(RecompContext ctx) => Patches.FUN_020067F8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020069D0(RecompContext ctx) => Patches.FUN_020069D0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020069E4(RecompContext ctx) => Patches.FUN_020069E4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006A7C(RecompContext ctx) => Patches.FUN_02006A7C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006A88(RecompContext ctx) => Patches.FUN_02006A88.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006AB4(RecompContext ctx) => Patches.FUN_02006AB4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006B24(RecompContext ctx) => Patches.FUN_02006B24.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006B68(RecompContext ctx) => Patches.FUN_02006B68.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006BB0(RecompContext ctx) => Patches.FUN_02006BB0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006BDC(RecompContext ctx) => Patches.FUN_02006BDC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006C14(RecompContext ctx) => Patches.FUN_02006C14.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006C30(RecompContext ctx) => Patches.FUN_02006C30.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006C5C(RecompContext ctx) => Patches.FUN_02006C5C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006C78(RecompContext ctx) => Patches.FUN_02006C78.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006CA8(RecompContext ctx) => Patches.FUN_02006CA8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006CD0(RecompContext ctx) => Patches.FUN_02006CD0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006CEC(RecompContext ctx) => Patches.FUN_02006CEC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006D38(RecompContext ctx) => Patches.FUN_02006D38.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006D5C(RecompContext ctx) => Patches.FUN_02006D5C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006D8C(RecompContext ctx) => Patches.FUN_02006D8C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006DD8(RecompContext ctx) => Patches.FUN_02006DD8.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006DE4(RecompContext ctx) => Patches.FUN_02006DE4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006DFC(RecompContext ctx) => Patches.FUN_02006DFC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006E30(RecompContext ctx) => Patches.FUN_02006E30.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006E64(RecompContext ctx) => Patches.FUN_02006E64.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006E7C(RecompContext ctx) => Patches.FUN_02006E7C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006EAC(RecompContext ctx) => Patches.FUN_02006EAC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006EB4(RecompContext ctx) => Patches.FUN_02006EB4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006EBC(RecompContext ctx) => Patches.FUN_02006EBC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006EC4(RecompContext ctx) => Patches.FUN_02006EC4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006F0C(RecompContext ctx) => Patches.FUN_02006F0C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006F20(RecompContext ctx) => Patches.FUN_02006F20.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006F48(RecompContext ctx) => Patches.FUN_02006F48.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02006F60(RecompContext ctx) => Patches.FUN_02006F60.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02007050(RecompContext ctx) => Patches.FUN_02007050.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020070A0(RecompContext ctx) => Patches.FUN_020070A0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02007110(RecompContext ctx) => Patches.FUN_02007110.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020071A4(RecompContext ctx) => Patches.FUN_020071A4.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02007248(RecompContext ctx) => Patches.FUN_02007248.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092C58(RecompContext ctx) => Patches.FUN_02092C58.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092C60(RecompContext ctx) => Patches.FUN_02092C60.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092C70(RecompContext ctx) => Patches.FUN_02092C70.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092C9C(RecompContext ctx) => Patches.FUN_02092C9C.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092CD0(RecompContext ctx) => Patches.FUN_02092CD0.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092CFC(RecompContext ctx) => Patches.FUN_02092CFC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092E54(RecompContext ctx) => Patches.FUN_02092E54.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092ECC(RecompContext ctx) => Patches.FUN_02092ECC.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02092F48(RecompContext ctx) => Patches.FUN_02092F48.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02093144(RecompContext ctx) => Patches.FUN_02093144.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_02093194(RecompContext ctx) => Patches.FUN_02093194.Invoke(ctx);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_020931BC(RecompContext ctx) => Patches.FUN_020931BC.Invoke(ctx);
        /// <summary>
        /// The last wrapper works like every other one. It hands ctx to the matching Invoke and
        /// returns as soon as that call returns, with no value of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FUN_0209340C(RecompContext ctx) => Patches.FUN_0209340C.Invoke(ctx);
    }
}
