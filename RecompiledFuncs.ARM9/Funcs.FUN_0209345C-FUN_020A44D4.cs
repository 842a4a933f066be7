/*
 * Gives every function in this range one static entry point that accepts a LibRecomp.RecompContext
 * and hands it, unchanged, to the member of the same name under Funcs.Patches by calling its
 * Invoke. No wrapper reads, checks or changes the context or keeps state of its own. Control
 * always passes straight through: caller, then wrapper, then the Patches member, then back. Any
 * result the caller sees must therefore come through the context or through state outside these
 * methods.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        /// <summary>
        /// Every wrapper in this class has the same form, a void method with ctx as its only
        /// parameter, and its body makes a single call to the Patches member with the identical
        /// name. When renaming or adding a wrapper, keep both names in step, because nothing here
        /// maps one to the other except the matching text.
        /// </summary>
        public static void FUN_0209345C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209345C.Invoke(ctx);
        }
        public static void FUN_020934A0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020934A0.Invoke(ctx);
        }
        public static void FUN_020934E4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020934E4.Invoke(ctx);
        }
        public static void FUN_020934FC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020934FC.Invoke(ctx);
        }
        public static void FUN_0209356C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209356C.Invoke(ctx);
        }
        public static void FUN_020935DC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020935DC.Invoke(ctx);
        }
        public static void FUN_020935E8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020935E8.Invoke(ctx);
        }
        public static void FUN_020935FC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020935FC.Invoke(ctx);
        }
        public static void FUN_02093648(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093648.Invoke(ctx);
        }
        public static void FUN_02093654(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093654.Invoke(ctx);
        }
        public static void FUN_02093674(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093674.Invoke(ctx);
        }
        public static void FUN_0209369C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209369C.Invoke(ctx);
        }
        public static void FUN_020936B4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020936B4.Invoke(ctx);
        }
        public static void FUN_020936EC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020936EC.Invoke(ctx);
        }
        public static void FUN_02093708(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093708.Invoke(ctx);
        }
        public static void FUN_0209371C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209371C.Invoke(ctx);
        }
        public static void FUN_02093724(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093724.Invoke(ctx);
        }
        public static void FUN_02093820(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093820.Invoke(ctx);
        }
        public static void FUN_02093878(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093878.Invoke(ctx);
        }
        public static void FUN_020938F4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020938F4.Invoke(ctx);
        }
        public static void FUN_02093934(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093934.Invoke(ctx);
        }
        public static void FUN_02093A90(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093A90.Invoke(ctx);
        }
        public static void FUN_02093ADC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093ADC.Invoke(ctx);
        }
        public static void FUN_02093B88(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093B88.Invoke(ctx);
        }
        public static void FUN_02093DD0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093DD0.Invoke(ctx);
        }
        public static void FUN_02093E7C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093E7C.Invoke(ctx);
        }
        public static void FUN_02093EE0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093EE0.Invoke(ctx);
        }
        public static void FUN_02093F4C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093F4C.Invoke(ctx);
        }
        public static void FUN_02093FB4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02093FB4.Invoke(ctx);
        }
        public static void FUN_02094014(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02094014.Invoke(ctx);
        }
        public static void FUN_020940CC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020940CC.Invoke(ctx);
        }
        public static void FUN_02094104(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02094104.Invoke(ctx);
        }
        public static void FUN_02094558(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02094558.Invoke(ctx);
        }
        public static void FUN_020950AC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020950AC.Invoke(ctx);
        }
        public static void FUN_020950E4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020950E4.Invoke(ctx);
        }
        public static void FUN_02095118(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02095118.Invoke(ctx);
        }
        public static void FUN_02095128(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02095128.Invoke(ctx);
        }
        public static void FUN_02095150(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02095150.Invoke(ctx);
        }
        public static void FUN_020953C8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020953C8.Invoke(ctx);
        }
        public static void FUN_02095504(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02095504.Invoke(ctx);
        }
        public static void FUN_02095508(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02095508.Invoke(ctx);
        }
        public static void FUN_02095534(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02095534.Invoke(ctx);
        }
        public static void FUN_02095554(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02095554.Invoke(ctx);
        }
        public static void FUN_0209557C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209557C.Invoke(ctx);
        }
        public static void FUN_020955B4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020955B4.Invoke(ctx);
        }
        public static void FUN_020956CC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020956CC.Invoke(ctx);
        }
        public static void FUN_020956EC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020956EC.Invoke(ctx);
        }
        public static void FUN_02095714(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02095714.Invoke(ctx);
        }
        public static void FUN_02095720(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02095720.Invoke(ctx);
        }
        /// <summary>
        /// The call has no try or catch, so any exception thrown by the Patches member reaches the
        /// caller unchanged. It also has no code after the call, so an exception cannot leave a
        /// wrapper half-finished.
        /// </summary>
        public static void FUN_02097110(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02097110.Invoke(ctx);
        }
        public static void FUN_0209713C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209713C.Invoke(ctx);
        }
        public static void FUN_0209715C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209715C.Invoke(ctx);
        }
        public static void FUN_020971D4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020971D4.Invoke(ctx);
        }
        public static void FUN_020971F4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020971F4.Invoke(ctx);
        }
        public static void FUN_020985FC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020985FC.Invoke(ctx);
        }
        public static void FUN_0209863C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209863C.Invoke(ctx);
        }
        public static void FUN_020986D8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020986D8.Invoke(ctx);
        }
        public static void FUN_020986EC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020986EC.Invoke(ctx);
        }
        public static void FUN_02098740(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098740.Invoke(ctx);
        }
        public static void FUN_02098794(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098794.Invoke(ctx);
        }
        public static void FUN_020987A0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020987A0.Invoke(ctx);
        }
        public static void FUN_020987A4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020987A4.Invoke(ctx);
        }
        public static void FUN_020988A8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020988A8.Invoke(ctx);
        }
        public static void FUN_020988BC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020988BC.Invoke(ctx);
        }
        public static void FUN_020988D8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020988D8.Invoke(ctx);
        }
        public static void FUN_02098910(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098910.Invoke(ctx);
        }
        public static void FUN_02098988(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098988.Invoke(ctx);
        }
        public static void FUN_020989B8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020989B8.Invoke(ctx);
        }
        public static void FUN_02098A94(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098A94.Invoke(ctx);
        }
        public static void FUN_02098ABC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098ABC.Invoke(ctx);
        }
        public static void FUN_02098AD4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098AD4.Invoke(ctx);
        }
        public static void FUN_02098B08(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098B08.Invoke(ctx);
        }
        public static void FUN_02098B7C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098B7C.Invoke(ctx);
        }
        public static void FUN_02098BDC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098BDC.Invoke(ctx);
        }
        public static void FUN_02098C5C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098C5C.Invoke(ctx);
        }
        public static void FUN_02098C90(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098C90.Invoke(ctx);
        }
        public static void FUN_02098CF0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098CF0.Invoke(ctx);
        }
        public static void FUN_02098F24(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02098F24.Invoke(ctx);
        }
        public static void FUN_020997C4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020997C4.Invoke(ctx);
        }
        public static void FUN_02099890(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02099890.Invoke(ctx);
        }
        public static void FUN_020998B0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020998B0.Invoke(ctx);
        }
        public static void FUN_02099A18(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02099A18.Invoke(ctx);
        }
        public static void FUN_02099B3C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02099B3C.Invoke(ctx);
        }
        public static void FUN_02099FE0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_02099FE0.Invoke(ctx);
        }
        public static void FUN_0209A0DC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A0DC.Invoke(ctx);
        }
        public static void FUN_0209A104(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A104.Invoke(ctx);
        }
        public static void FUN_0209A12C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A12C.Invoke(ctx);
        }
        public static void FUN_0209A170(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A170.Invoke(ctx);
        }
        public static void FUN_0209A1B4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A1B4.Invoke(ctx);
        }
        public static void FUN_0209A1E4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A1E4.Invoke(ctx);
        }
        public static void FUN_0209A214(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A214.Invoke(ctx);
        }
        public static void FUN_0209A230(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A230.Invoke(ctx);
        }
        public static void FUN_0209A2B4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A2B4.Invoke(ctx);
        }
        public static void FUN_0209A2D0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A2D0.Invoke(ctx);
        }
        public static void FUN_0209A2E4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A2E4.Invoke(ctx);
        }
        public static void FUN_0209A370(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A370.Invoke(ctx);
        }
        public static void FUN_0209A394(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A394.Invoke(ctx);
        }
        public static void FUN_0209A3D0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A3D0.Invoke(ctx);
        }
        public static void FUN_0209A3F0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A3F0.Invoke(ctx);
        }
        public static void FUN_0209A46C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A46C.Invoke(ctx);
        }
        public static void FUN_0209A4AC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A4AC.Invoke(ctx);
        }
        public static void FUN_0209A4B4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A4B4.Invoke(ctx);
        }
        /// <summary>
        /// Each of these methods has a signature that takes a RecompContext and returns void. By
        /// normal C# method-group conversion, any of them can be passed wherever a delegate of that
        /// shape, such as Action&lt;LibRecomp.RecompContext&gt;, is expected.
        /// </summary>
        public static void FUN_0209A4C0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A4C0.Invoke(ctx);
        }
        public static void FUN_0209A4D4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A4D4.Invoke(ctx);
        }
        public static void FUN_0209A57C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A57C.Invoke(ctx);
        }
        public static void FUN_0209A59C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A59C.Invoke(ctx);
        }
        public static void FUN_0209A618(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A618.Invoke(ctx);
        }
        public static void FUN_0209A658(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A658.Invoke(ctx);
        }
        public static void FUN_0209A660(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A660.Invoke(ctx);
        }
        public static void FUN_0209A66C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A66C.Invoke(ctx);
        }
        public static void FUN_0209A690(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A690.Invoke(ctx);
        }
        public static void FUN_0209A7AC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A7AC.Invoke(ctx);
        }
        public static void FUN_0209A7CC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A7CC.Invoke(ctx);
        }
        public static void FUN_0209A80C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A80C.Invoke(ctx);
        }
        public static void FUN_0209A84C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A84C.Invoke(ctx);
        }
        public static void FUN_0209A854(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A854.Invoke(ctx);
        }
        public static void FUN_0209A874(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A874.Invoke(ctx);
        }
        public static void FUN_0209A888(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A888.Invoke(ctx);
        }
        public static void FUN_0209A8B0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209A8B0.Invoke(ctx);
        }
        public static void FUN_0209AF90(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209AF90.Invoke(ctx);
        }
        public static void FUN_0209AFB0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209AFB0.Invoke(ctx);
        }
        public static void FUN_0209B428(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209B428.Invoke(ctx);
        }
        public static void FUN_0209B46C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209B46C.Invoke(ctx);
        }
        public static void FUN_0209B490(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209B490.Invoke(ctx);
        }
        public static void FUN_0209B524(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209B524.Invoke(ctx);
        }
        public static void FUN_0209B550(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209B550.Invoke(ctx);
        }
        public static void FUN_0209B574(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209B574.Invoke(ctx);
        }
        public static void FUN_0209B7A0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209B7A0.Invoke(ctx);
        }
        public static void FUN_0209C050(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209C050.Invoke(ctx);
        }
        public static void FUN_0209C100(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209C100.Invoke(ctx);
        }
        public static void FUN_0209C16C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209C16C.Invoke(ctx);
        }
        public static void FUN_0209E704(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209E704.Invoke(ctx);
        }
        public static void FUN_0209E9B8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209E9B8.Invoke(ctx);
        }
        public static void FUN_0209E9CC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209E9CC.Invoke(ctx);
        }
        public static void FUN_0209EA20(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209EA20.Invoke(ctx);
        }
        public static void FUN_0209EA54(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209EA54.Invoke(ctx);
        }
        public static void FUN_0209EB0C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_0209EB0C.Invoke(ctx);
        }
        public static void FUN_020A1F54(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A1F54.Invoke(ctx);
        }
        public static void FUN_020A1F58(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A1F58.Invoke(ctx);
        }
        public static void FUN_020A1FA0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A1FA0.Invoke(ctx);
        }
        public static void FUN_020A20C4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A20C4.Invoke(ctx);
        }
        public static void FUN_020A2284(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A2284.Invoke(ctx);
        }
        public static void FUN_020A229C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A229C.Invoke(ctx);
        }
        public static void FUN_020A29E0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A29E0.Invoke(ctx);
        }
        public static void FUN_020A2A20(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A2A20.Invoke(ctx);
        }
        public static void FUN_020A2B48(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A2B48.Invoke(ctx);
        }
        public static void FUN_020A2B4C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A2B4C.Invoke(ctx);
        }
        public static void FUN_020A2BB8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A2BB8.Invoke(ctx);
        }
        public static void FUN_020A2BE8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A2BE8.Invoke(ctx);
        }
        public static void FUN_020A2C70(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A2C70.Invoke(ctx);
        }
        public static void FUN_020A2CF8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A2CF8.Invoke(ctx);
        }
        public static void FUN_020A2D68(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A2D68.Invoke(ctx);
        }
        public static void FUN_020A3040(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3040.Invoke(ctx);
        }
        public static void FUN_020A3418(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3418.Invoke(ctx);
        }
        /// <summary>
        /// Code placed around the Invoke call here would run only for callers that go through this
        /// wrapper, not for code that calls the Patches member directly. Its order relative to the
        /// call also decides whether it sees ctx before or after the Patches member acts on it.
        /// </summary>
        public static void FUN_020A3678(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3678.Invoke(ctx);
        }
        public static void FUN_020A37F0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A37F0.Invoke(ctx);
        }
        public static void FUN_020A3A9C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3A9C.Invoke(ctx);
        }
        public static void FUN_020A3AB4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3AB4.Invoke(ctx);
        }
        public static void FUN_020A3B2C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3B2C.Invoke(ctx);
        }
        public static void FUN_020A3BC8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3BC8.Invoke(ctx);
        }
        public static void FUN_020A3C08(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3C08.Invoke(ctx);
        }
        public static void FUN_020A3C34(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3C34.Invoke(ctx);
        }
        public static void FUN_020A3C80(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3C80.Invoke(ctx);
        }
        public static void FUN_020A3CBC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3CBC.Invoke(ctx);
        }
        public static void FUN_020A3D38(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3D38.Invoke(ctx);
        }
        public static void FUN_020A3DB4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3DB4.Invoke(ctx);
        }
        public static void FUN_020A3E5C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3E5C.Invoke(ctx);
        }
        public static void FUN_020A3E70(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3E70.Invoke(ctx);
        }
        public static void FUN_020A3EA8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3EA8.Invoke(ctx);
        }
        public static void FUN_020A3EE0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3EE0.Invoke(ctx);
        }
        public static void FUN_020A3EFC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3EFC.Invoke(ctx);
        }
        public static void FUN_020A3F10(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3F10.Invoke(ctx);
        }
        public static void FUN_020A3F2C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3F2C.Invoke(ctx);
        }
        public static void FUN_020A3F68(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3F68.Invoke(ctx);
        }
        public static void FUN_020A3F84(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3F84.Invoke(ctx);
        }
        public static void FUN_020A3F98(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3F98.Invoke(ctx);
        }
        public static void FUN_020A3FB4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3FB4.Invoke(ctx);
        }
        public static void FUN_020A3FD0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3FD0.Invoke(ctx);
        }
        public static void FUN_020A3FEC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A3FEC.Invoke(ctx);
        }
        public static void FUN_020A4008(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4008.Invoke(ctx);
        }
        public static void FUN_020A4024(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4024.Invoke(ctx);
        }
        public static void FUN_020A4040(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4040.Invoke(ctx);
        }
        public static void FUN_020A405C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A405C.Invoke(ctx);
        }
        public static void FUN_020A4078(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4078.Invoke(ctx);
        }
        public static void FUN_020A4094(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4094.Invoke(ctx);
        }
        public static void FUN_020A40B0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A40B0.Invoke(ctx);
        }
        public static void FUN_020A410C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A410C.Invoke(ctx);
        }
        public static void FUN_020A414C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A414C.Invoke(ctx);
        }
        public static void FUN_020A4174(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4174.Invoke(ctx);
        }
        public static void FUN_020A41AC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A41AC.Invoke(ctx);
        }
        public static void FUN_020A41EC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A41EC.Invoke(ctx);
        }
        public static void FUN_020A4258(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4258.Invoke(ctx);
        }
        public static void FUN_020A4298(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4298.Invoke(ctx);
        }
        public static void FUN_020A42F0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A42F0.Invoke(ctx);
        }
        public static void FUN_020A430C(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A430C.Invoke(ctx);
        }
        public static void FUN_020A4350(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4350.Invoke(ctx);
        }
        public static void FUN_020A4388(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4388.Invoke(ctx);
        }
        public static void FUN_020A43E0(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A43E0.Invoke(ctx);
        }
        public static void FUN_020A43E8(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A43E8.Invoke(ctx);
        }
        public static void FUN_020A43FC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A43FC.Invoke(ctx);
        }
        public static void FUN_020A4414(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4414.Invoke(ctx);
        }
        public static void FUN_020A4430(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4430.Invoke(ctx);
        }
        public static void FUN_020A4448(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4448.Invoke(ctx);
        }
        public static void FUN_020A4458(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4458.Invoke(ctx);
        }
        public static void FUN_020A4490(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A4490.Invoke(ctx);
        }
        public static void FUN_020A44AC(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A44AC.Invoke(ctx);
        }
        /// <summary>
        /// This is the last wrapper in the range. Like every other wrapper in this class, it only
        /// forwards ctx, so its behaviour is exactly that of Funcs.Patches.FUN_020A44D4 at the
        /// moment it is called.
        /// </summary>
        public static void FUN_020A44D4(LibRecomp.RecompContext ctx) {
            Funcs.Patches.FUN_020A44D4.Invoke(ctx);
        }
    }
}
