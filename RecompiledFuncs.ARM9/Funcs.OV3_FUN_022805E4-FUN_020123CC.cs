/*
 * Gives each name in a long list a static method that takes a LibRecomp.RecompContext and passes
 * it, as received, to Invoke on the member of Patches with the same name. No method here reads or
 * changes ctx, keeps a field, or returns a value, so anything a caller sees comes from what that
 * Patches member does with the context. Every wrapper has the same void (RecompContext) shape, so
 * any of them can be bound to an Action<LibRecomp.RecompContext> and called the same way.
 * Declaration order has no effect at run time: names rise within the OV3_ group, then within the
 * FUN_ group.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        /// <summary>
        /// Each wrapper's name must match its Patches member. Renaming the Patches member stops
        /// this line from compiling, and renaming the wrapper breaks every caller that uses the old
        /// name. ctx is not checked here, so whatever value arrives, null included, is handed on as
        /// it stands.
        /// </summary>
        public static void OV3_FUN_022805E4(LibRecomp.RecompContext ctx)
        {
            // This call is the method's only statement, so nothing runs before or after it. Any
            // exception thrown inside Invoke passes straight through to the caller, and the
            // wrapper's own effect is exactly that of Invoke.
            Patches.OV3_FUN_022805E4.Invoke(ctx);
        }
        /// <summary>
        /// The wrappers never call one another. Any required order between this method and the one
        /// above comes from the caller or from the Patches members, not from their position in this
        /// class.
        /// </summary>
        public static void OV3_FUN_02280C38(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_02280C38.Invoke(ctx);
        }
        public static void OV3_FUN_02280C90(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_02280C90.Invoke(ctx);
        }
        public static void OV3_FUN_02280CBC(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_02280CBC.Invoke(ctx);
        }
        public static void OV3_FUN_02280D70(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_02280D70.Invoke(ctx);
        }
        public static void OV3_FUN_0228141A(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_0228141A.Invoke(ctx);
        }
        public static void OV3_FUN_0228207E(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_0228207E.Invoke(ctx);
        }
        public static void OV3_FUN_02282080(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_02282080.Invoke(ctx);
        }
        public static void OV3_FUN_02282084(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_02282084.Invoke(ctx);
        }
        public static void OV3_FUN_02282148(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_02282148.Invoke(ctx);
        }
        public static void OV3_FUN_02282170(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_02282170.Invoke(ctx);
        }
        public static void OV3_FUN_0228217C(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_0228217C.Invoke(ctx);
        }
        public static void OV3_FUN_022821A4(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_022821A4.Invoke(ctx);
        }
        public static void OV3_FUN_0228236C(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_0228236C.Invoke(ctx);
        }
        public static void OV3_FUN_02282380(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_02282380.Invoke(ctx);
        }
        public static void OV3_FUN_022823B0(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_022823B0.Invoke(ctx);
        }
        public static void OV3_FUN_022823C0(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_022823C0.Invoke(ctx);
        }
        public static void OV3_FUN_022823D4(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_022823D4.Invoke(ctx);
        }
        public static void OV3_FUN_022823E8(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_022823E8.Invoke(ctx);
        }
        public static void OV3_FUN_02282488(LibRecomp.RecompContext ctx)
        {
            Patches.OV3_FUN_02282488.Invoke(ctx);
        }
        /// <summary>
        /// The FUN_ names start here. They follow the same rule as the OV3_ names above: one
        /// forward to the same-named Patches member, with ctx passed on as received.
        /// </summary>
        public static void FUN_0200AFF4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200AFF4.Invoke(ctx);
        }
        public static void FUN_0200B018(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B018.Invoke(ctx);
        }
        public static void FUN_0200B040(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B040.Invoke(ctx);
        }
        public static void FUN_0200B064(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B064.Invoke(ctx);
        }
        public static void FUN_0200B074(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B074.Invoke(ctx);
        }
        public static void FUN_0200B07C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B07C.Invoke(ctx);
        }
        public static void FUN_0200B0AC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B0AC.Invoke(ctx);
        }
        public static void FUN_0200B140(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B140.Invoke(ctx);
        }
        public static void FUN_0200B188(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B188.Invoke(ctx);
        }
        public static void FUN_0200B20C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B20C.Invoke(ctx);
        }
        public static void FUN_0200B228(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B228.Invoke(ctx);
        }
        public static void FUN_0200B288(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B288.Invoke(ctx);
        }
        public static void FUN_0200B2D0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B2D0.Invoke(ctx);
        }
        public static void FUN_0200B318(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B318.Invoke(ctx);
        }
        public static void FUN_0200B35C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B35C.Invoke(ctx);
        }
        public static void FUN_0200B368(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B368.Invoke(ctx);
        }
        public static void FUN_0200B3A8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B3A8.Invoke(ctx);
        }
        public static void FUN_0200B3D0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B3D0.Invoke(ctx);
        }
        public static void FUN_0200B3F8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B3F8.Invoke(ctx);
        }
        public static void FUN_0200B424(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B424.Invoke(ctx);
        }
        public static void FUN_0200B430(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B430.Invoke(ctx);
        }
        public static void FUN_0200B470(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B470.Invoke(ctx);
        }
        public static void FUN_0200B494(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B494.Invoke(ctx);
        }
        public static void FUN_0200B4C0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B4C0.Invoke(ctx);
        }
        public static void FUN_0200B54C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B54C.Invoke(ctx);
        }
        public static void FUN_0200B57C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B57C.Invoke(ctx);
        }
        public static void FUN_0200B5BC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B5BC.Invoke(ctx);
        }
        public static void FUN_0200B5C8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B5C8.Invoke(ctx);
        }
        public static void FUN_0200B5F0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B5F0.Invoke(ctx);
        }
        public static void FUN_0200B6C4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B6C4.Invoke(ctx);
        }
        public static void FUN_0200B6EC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B6EC.Invoke(ctx);
        }
        public static void FUN_0200B770(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B770.Invoke(ctx);
        }
        public static void FUN_0200B7F8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B7F8.Invoke(ctx);
        }
        public static void FUN_0200B854(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B854.Invoke(ctx);
        }
        public static void FUN_0200B950(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B950.Invoke(ctx);
        }
        public static void FUN_0200B9B4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B9B4.Invoke(ctx);
        }
        public static void FUN_0200B9F0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200B9F0.Invoke(ctx);
        }
        public static void FUN_0200BA3C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200BA3C.Invoke(ctx);
        }
        public static void FUN_0200BA68(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200BA68.Invoke(ctx);
        }
        public static void FUN_0200BB38(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200BB38.Invoke(ctx);
        }
        public static void FUN_0200BB80(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200BB80.Invoke(ctx);
        }
        public static void FUN_0200BD64(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200BD64.Invoke(ctx);
        }
        public static void FUN_0200BD98(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200BD98.Invoke(ctx);
        }
        public static void FUN_0200BFDC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200BFDC.Invoke(ctx);
        }
        public static void FUN_0200C06C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C06C.Invoke(ctx);
        }
        public static void FUN_0200C130(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C130.Invoke(ctx);
        }
        public static void FUN_0200C1D0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C1D0.Invoke(ctx);
        }
        public static void FUN_0200C260(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C260.Invoke(ctx);
        }
        public static void FUN_0200C354(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C354.Invoke(ctx);
        }
        public static void FUN_0200C390(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C390.Invoke(ctx);
        }
        public static void FUN_0200C3B0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C3B0.Invoke(ctx);
        }
        public static void FUN_0200C3C4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C3C4.Invoke(ctx);
        }
        public static void FUN_0200C3CC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C3CC.Invoke(ctx);
        }
        public static void FUN_0200C418(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C418.Invoke(ctx);
        }
        public static void FUN_0200C488(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C488.Invoke(ctx);
        }
        public static void FUN_0200C4D0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C4D0.Invoke(ctx);
        }
        public static void FUN_0200C4EC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C4EC.Invoke(ctx);
        }
        public static void FUN_0200C514(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C514.Invoke(ctx);
        }
        public static void FUN_0200C5B8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C5B8.Invoke(ctx);
        }
        public static void FUN_0200C5EC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C5EC.Invoke(ctx);
        }
        public static void FUN_0200C614(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C614.Invoke(ctx);
        }
        public static void FUN_0200C650(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C650.Invoke(ctx);
        }
        public static void FUN_0200C668(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C668.Invoke(ctx);
        }
        public static void FUN_0200C698(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C698.Invoke(ctx);
        }
        public static void FUN_0200C6BC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C6BC.Invoke(ctx);
        }
        public static void FUN_0200C6C0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C6C0.Invoke(ctx);
        }
        public static void FUN_0200C6C8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C6C8.Invoke(ctx);
        }
        public static void FUN_0200C700(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200C700.Invoke(ctx);
        }
        public static void FUN_0200CA38(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CA38.Invoke(ctx);
        }
        public static void FUN_0200CA60(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CA60.Invoke(ctx);
        }
        public static void FUN_0200CAF4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CAF4.Invoke(ctx);
        }
        public static void FUN_0200CB6C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CB6C.Invoke(ctx);
        }
        public static void FUN_0200CB94(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CB94.Invoke(ctx);
        }
        public static void FUN_0200CBB0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CBB0.Invoke(ctx);
        }
        public static void FUN_0200CC28(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CC28.Invoke(ctx);
        }
        public static void FUN_0200CC50(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CC50.Invoke(ctx);
        }
        public static void FUN_0200CC84(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CC84.Invoke(ctx);
        }
        public static void FUN_0200CD08(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CD08.Invoke(ctx);
        }
        public static void FUN_0200CE60(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CE60.Invoke(ctx);
        }
        public static void FUN_0200CEB4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CEB4.Invoke(ctx);
        }
        public static void FUN_0200CF9C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CF9C.Invoke(ctx);
        }
        public static void FUN_0200CFCC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CFCC.Invoke(ctx);
        }
        public static void FUN_0200CFF4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200CFF4.Invoke(ctx);
        }
        public static void FUN_0200D014(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D014.Invoke(ctx);
        }
        public static void FUN_0200D0A0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D0A0.Invoke(ctx);
        }
        public static void FUN_0200D3BC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D3BC.Invoke(ctx);
        }
        public static void FUN_0200D464(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D464.Invoke(ctx);
        }
        public static void FUN_0200D4B8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D4B8.Invoke(ctx);
        }
        public static void FUN_0200D524(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D524.Invoke(ctx);
        }
        public static void FUN_0200D5A8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D5A8.Invoke(ctx);
        }
        public static void FUN_0200D5C0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D5C0.Invoke(ctx);
        }
        public static void FUN_0200D5F0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D5F0.Invoke(ctx);
        }
        public static void FUN_0200D620(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D620.Invoke(ctx);
        }
        /// <summary>
        /// Like its neighbours, this method does no work of its own. To change what happens when it
        /// is called, change the Patches member named FUN_0200D640, not this wrapper.
        /// </summary>
        public static void FUN_0200D640(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200D640.Invoke(ctx);
        }
        public static void FUN_0200DC74(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DC74.Invoke(ctx);
        }
        public static void FUN_0200DDF8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DDF8.Invoke(ctx);
        }
        public static void FUN_0200DE14(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DE14.Invoke(ctx);
        }
        public static void FUN_0200DE3C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DE3C.Invoke(ctx);
        }
        public static void FUN_0200DEDC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DEDC.Invoke(ctx);
        }
        public static void FUN_0200DEEC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DEEC.Invoke(ctx);
        }
        public static void FUN_0200DEFC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DEFC.Invoke(ctx);
        }
        public static void FUN_0200DF0C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DF0C.Invoke(ctx);
        }
        public static void FUN_0200DF18(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DF18.Invoke(ctx);
        }
        public static void FUN_0200DF28(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DF28.Invoke(ctx);
        }
        public static void FUN_0200DF34(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DF34.Invoke(ctx);
        }
        public static void FUN_0200DF7C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DF7C.Invoke(ctx);
        }
        public static void FUN_0200DFB8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DFB8.Invoke(ctx);
        }
        public static void FUN_0200DFC0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DFC0.Invoke(ctx);
        }
        public static void FUN_0200DFC8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DFC8.Invoke(ctx);
        }
        public static void FUN_0200DFEC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DFEC.Invoke(ctx);
        }
        public static void FUN_0200DFF0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200DFF0.Invoke(ctx);
        }
        public static void FUN_0200E004(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E004.Invoke(ctx);
        }
        public static void FUN_0200E050(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E050.Invoke(ctx);
        }
        public static void FUN_0200E204(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E204.Invoke(ctx);
        }
        public static void FUN_0200E290(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E290.Invoke(ctx);
        }
        public static void FUN_0200E304(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E304.Invoke(ctx);
        }
        public static void FUN_0200E31C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E31C.Invoke(ctx);
        }
        public static void FUN_0200E36C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E36C.Invoke(ctx);
        }
        public static void FUN_0200E37C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E37C.Invoke(ctx);
        }
        public static void FUN_0200E3A4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E3A4.Invoke(ctx);
        }
        public static void FUN_0200E3B4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E3B4.Invoke(ctx);
        }
        public static void FUN_0200E3C4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E3C4.Invoke(ctx);
        }
        public static void FUN_0200E418(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E418.Invoke(ctx);
        }
        public static void FUN_0200E468(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E468.Invoke(ctx);
        }
        public static void FUN_0200E480(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E480.Invoke(ctx);
        }
        public static void FUN_0200E48C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E48C.Invoke(ctx);
        }
        public static void FUN_0200E4A8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E4A8.Invoke(ctx);
        }
        public static void FUN_0200E4C4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E4C4.Invoke(ctx);
        }
        public static void FUN_0200E4FC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E4FC.Invoke(ctx);
        }
        public static void FUN_0200E570(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E570.Invoke(ctx);
        }
        public static void FUN_0200E8A4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200E8A4.Invoke(ctx);
        }
        public static void FUN_0200EA50(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200EA50.Invoke(ctx);
        }
        public static void FUN_0200EC5C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200EC5C.Invoke(ctx);
        }
        public static void FUN_0200EF80(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200EF80.Invoke(ctx);
        }
        public static void FUN_0200F030(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200F030.Invoke(ctx);
        }
        public static void FUN_0200F4D4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200F4D4.Invoke(ctx);
        }
        public static void FUN_0200FA94(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FA94.Invoke(ctx);
        }
        public static void FUN_0200FAB0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FAB0.Invoke(ctx);
        }
        public static void FUN_0200FAD8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FAD8.Invoke(ctx);
        }
        public static void FUN_0200FB88(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FB88.Invoke(ctx);
        }
        public static void FUN_0200FBC4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FBC4.Invoke(ctx);
        }
        public static void FUN_0200FBE4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FBE4.Invoke(ctx);
        }
        public static void FUN_0200FC0C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FC0C.Invoke(ctx);
        }
        public static void FUN_0200FC18(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FC18.Invoke(ctx);
        }
        public static void FUN_0200FC5C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FC5C.Invoke(ctx);
        }
        public static void FUN_0200FC74(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FC74.Invoke(ctx);
        }
        public static void FUN_0200FC78(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FC78.Invoke(ctx);
        }
        public static void FUN_0200FD20(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FD20.Invoke(ctx);
        }
        public static void FUN_0200FD34(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FD34.Invoke(ctx);
        }
        public static void FUN_0200FDAC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FDAC.Invoke(ctx);
        }
        public static void FUN_0200FDE0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FDE0.Invoke(ctx);
        }
        public static void FUN_0200FE04(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FE04.Invoke(ctx);
        }
        public static void FUN_0200FEC0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FEC0.Invoke(ctx);
        }
        public static void FUN_0200FEE8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FEE8.Invoke(ctx);
        }
        public static void FUN_0200FFC8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0200FFC8.Invoke(ctx);
        }
        public static void FUN_0201000C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0201000C.Invoke(ctx);
        }
        public static void FUN_02010990(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02010990.Invoke(ctx);
        }
        public static void FUN_020109E4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_020109E4.Invoke(ctx);
        }
        public static void FUN_02010C04(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02010C04.Invoke(ctx);
        }
        public static void FUN_02010C80(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02010C80.Invoke(ctx);
        }
        public static void FUN_02010C8C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02010C8C.Invoke(ctx);
        }
        public static void FUN_02010CD8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02010CD8.Invoke(ctx);
        }
        public static void FUN_02010CE4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02010CE4.Invoke(ctx);
        }
        public static void FUN_02010CF8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02010CF8.Invoke(ctx);
        }
        public static void FUN_02011034(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02011034.Invoke(ctx);
        }
        public static void FUN_020111DC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_020111DC.Invoke(ctx);
        }
        public static void FUN_020113EC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_020113EC.Invoke(ctx);
        }
        public static void FUN_020116B4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_020116B4.Invoke(ctx);
        }
        public static void FUN_02011764(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02011764.Invoke(ctx);
        }
        public static void FUN_02011B9C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02011B9C.Invoke(ctx);
        }
        public static void FUN_0201222C(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_0201222C.Invoke(ctx);
        }
        public static void FUN_02012254(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02012254.Invoke(ctx);
        }
        public static void FUN_02012270(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02012270.Invoke(ctx);
        }
        public static void FUN_020122AC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_020122AC.Invoke(ctx);
        }
        public static void FUN_020122C0(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_020122C0.Invoke(ctx);
        }
        public static void FUN_020122D8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_020122D8.Invoke(ctx);
        }
        public static void FUN_02012300(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02012300.Invoke(ctx);
        }
        public static void FUN_02012324(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02012324.Invoke(ctx);
        }
        public static void FUN_02012370(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_02012370.Invoke(ctx);
        }
        public static void FUN_020123A4(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_020123A4.Invoke(ctx);
        }
        public static void FUN_020123A8(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_020123A8.Invoke(ctx);
        }
        /// <summary>
        /// Last wrapper in the list. Adding another one means a static void method taking one
        /// LibRecomp.RecompContext, plus a Patches member with the same name that exposes an Invoke
        /// accepting that context.
        /// </summary>
        public static void FUN_020123CC(LibRecomp.RecompContext ctx)
        {
            Patches.FUN_020123CC.Invoke(ctx);
        }
    }
}
