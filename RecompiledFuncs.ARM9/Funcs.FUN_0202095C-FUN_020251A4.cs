/*
 * Forwards each of a run of entry points, all taking a RecompContext and returning nothing, to the
 * member of the same name reached through Funcs.Patches, by calling its Invoke with the context
 * unchanged. The methods hold no state and neither read nor change ctx themselves. Every effect on
 * the context, and any order in which calls must happen, therefore comes from the Invoke that is
 * reached. The methods are laid out in ascending order of their hexadecimal suffix, from
 * FUN_0202095C to FUN_020251A4.
 */
using System.Runtime.CompilerServices;
using LibRecomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        /// <summary>
        /// Every wrapper in this class has this one-statement shape. ctx is passed through as is,
        /// with no null check, no try/catch and no work before or after, so a null context or an
        /// exception thrown by Invoke reaches the caller unchanged. Inputs and results can only
        /// travel through ctx, because the method has no other parameter and no return value.
        /// </summary>
        public static void FUN_0202095C(RecompContext ctx) {
            Funcs.Patches.FUN_0202095C.Invoke(ctx);
        }

        /// <summary>
        /// Each wrapper's name must match the Funcs.Patches member it forwards to, because that
        /// member is named directly in the body. Renaming one side without the other stops this
        /// code from compiling rather than failing at run time.
        /// </summary>
        public static void FUN_0202096C(RecompContext ctx) {
            Funcs.Patches.FUN_0202096C.Invoke(ctx);
        }

        public static void FUN_0202097C(RecompContext ctx) {
            Funcs.Patches.FUN_0202097C.Invoke(ctx);
        }

        public static void FUN_02020984(RecompContext ctx) {
            Funcs.Patches.FUN_02020984.Invoke(ctx);
        }

        public static void FUN_0202098C(RecompContext ctx) {
            Funcs.Patches.FUN_0202098C.Invoke(ctx);
        }

        public static void FUN_02020994(RecompContext ctx) {
            Funcs.Patches.FUN_02020994.Invoke(ctx);
        }

        public static void FUN_020209E0(RecompContext ctx) {
            Funcs.Patches.FUN_020209E0.Invoke(ctx);
        }

        public static void FUN_020209F0(RecompContext ctx) {
            Funcs.Patches.FUN_020209F0.Invoke(ctx);
        }

        public static void FUN_02020A60(RecompContext ctx) {
            Funcs.Patches.FUN_02020A60.Invoke(ctx);
        }

        public static void FUN_02020AA4(RecompContext ctx) {
            Funcs.Patches.FUN_02020AA4.Invoke(ctx);
        }

        public static void FUN_02020AD8(RecompContext ctx) {
            Funcs.Patches.FUN_02020AD8.Invoke(ctx);
        }

        public static void FUN_02020B6C(RecompContext ctx) {
            Funcs.Patches.FUN_02020B6C.Invoke(ctx);
        }

        public static void FUN_02020B74(RecompContext ctx) {
            Funcs.Patches.FUN_02020B74.Invoke(ctx);
        }

        public static void FUN_02020B90(RecompContext ctx) {
            Funcs.Patches.FUN_02020B90.Invoke(ctx);
        }

        public static void FUN_02020B9C(RecompContext ctx) {
            Funcs.Patches.FUN_02020B9C.Invoke(ctx);
        }

        public static void FUN_02020BC0(RecompContext ctx) {
            Funcs.Patches.FUN_02020BC0.Invoke(ctx);
        }

        public static void FUN_02020BE8(RecompContext ctx) {
            Funcs.Patches.FUN_02020BE8.Invoke(ctx);
        }

        public static void FUN_02020C00(RecompContext ctx) {
            Funcs.Patches.FUN_02020C00.Invoke(ctx);
        }

        public static void FUN_02020C1C(RecompContext ctx) {
            Funcs.Patches.FUN_02020C1C.Invoke(ctx);
        }

        public static void FUN_02020C38(RecompContext ctx) {
            Funcs.Patches.FUN_02020C38.Invoke(ctx);
        }

        public static void FUN_02020C54(RecompContext ctx) {
            Funcs.Patches.FUN_02020C54.Invoke(ctx);
        }

        public static void FUN_02020C6C(RecompContext ctx) {
            Funcs.Patches.FUN_02020C6C.Invoke(ctx);
        }

        public static void FUN_02020C84(RecompContext ctx) {
            Funcs.Patches.FUN_02020C84.Invoke(ctx);
        }

        public static void FUN_02020CD4(RecompContext ctx) {
            Funcs.Patches.FUN_02020CD4.Invoke(ctx);
        }

        public static void FUN_02020D10(RecompContext ctx) {
            Funcs.Patches.FUN_02020D10.Invoke(ctx);
        }

        public static void FUN_02020DE8(RecompContext ctx) {
            Funcs.Patches.FUN_02020DE8.Invoke(ctx);
        }

        public static void FUN_02020E44(RecompContext ctx) {
            Funcs.Patches.FUN_02020E44.Invoke(ctx);
        }

        public static void FUN_02020EA8(RecompContext ctx) {
            Funcs.Patches.FUN_02020EA8.Invoke(ctx);
        }

        public static void FUN_02020EEC(RecompContext ctx) {
            Funcs.Patches.FUN_02020EEC.Invoke(ctx);
        }

        public static void FUN_02020F30(RecompContext ctx) {
            Funcs.Patches.FUN_02020F30.Invoke(ctx);
        }

        public static void FUN_02020F74(RecompContext ctx) {
            Funcs.Patches.FUN_02020F74.Invoke(ctx);
        }

        public static void FUN_02020FB8(RecompContext ctx) {
            Funcs.Patches.FUN_02020FB8.Invoke(ctx);
        }

        public static void FUN_02021080(RecompContext ctx) {
            Funcs.Patches.FUN_02021080.Invoke(ctx);
        }

        public static void FUN_020210BC(RecompContext ctx) {
            Funcs.Patches.FUN_020210BC.Invoke(ctx);
        }

        public static void FUN_020210D4(RecompContext ctx) {
            Funcs.Patches.FUN_020210D4.Invoke(ctx);
        }

        public static void FUN_020210F4(RecompContext ctx) {
            Funcs.Patches.FUN_020210F4.Invoke(ctx);
        }

        public static void FUN_02021114(RecompContext ctx) {
            Funcs.Patches.FUN_02021114.Invoke(ctx);
        }

        public static void FUN_02021128(RecompContext ctx) {
            Funcs.Patches.FUN_02021128.Invoke(ctx);
        }

        public static void FUN_02021154(RecompContext ctx) {
            Funcs.Patches.FUN_02021154.Invoke(ctx);
        }

        public static void FUN_020211E4(RecompContext ctx) {
            Funcs.Patches.FUN_020211E4.Invoke(ctx);
        }

        public static void FUN_02021250(RecompContext ctx) {
            Funcs.Patches.FUN_02021250.Invoke(ctx);
        }

        public static void FUN_020212AC(RecompContext ctx) {
            Funcs.Patches.FUN_020212AC.Invoke(ctx);
        }

        public static void FUN_020212F0(RecompContext ctx) {
            Funcs.Patches.FUN_020212F0.Invoke(ctx);
        }

        public static void FUN_0202135C(RecompContext ctx) {
            Funcs.Patches.FUN_0202135C.Invoke(ctx);
        }

        public static void FUN_020213F0(RecompContext ctx) {
            Funcs.Patches.FUN_020213F0.Invoke(ctx);
        }

        public static void FUN_02021468(RecompContext ctx) {
            Funcs.Patches.FUN_02021468.Invoke(ctx);
        }

        public static void FUN_0202156C(RecompContext ctx) {
            Funcs.Patches.FUN_0202156C.Invoke(ctx);
        }

        public static void FUN_020215FC(RecompContext ctx) {
            Funcs.Patches.FUN_020215FC.Invoke(ctx);
        }

        public static void FUN_02021634(RecompContext ctx) {
            Funcs.Patches.FUN_02021634.Invoke(ctx);
        }

        public static void FUN_0202164C(RecompContext ctx) {
            Funcs.Patches.FUN_0202164C.Invoke(ctx);
        }

        public static void FUN_02021668(RecompContext ctx) {
            Funcs.Patches.FUN_02021668.Invoke(ctx);
        }

        public static void FUN_02021678(RecompContext ctx) {
            Funcs.Patches.FUN_02021678.Invoke(ctx);
        }

        public static void FUN_02021680(RecompContext ctx) {
            Funcs.Patches.FUN_02021680.Invoke(ctx);
        }

        public static void FUN_02021694(RecompContext ctx) {
            Funcs.Patches.FUN_02021694.Invoke(ctx);
        }

        public static void FUN_020217D4(RecompContext ctx) {
            Funcs.Patches.FUN_020217D4.Invoke(ctx);
        }

        public static void FUN_02021848(RecompContext ctx) {
            Funcs.Patches.FUN_02021848.Invoke(ctx);
        }

        public static void FUN_02021870(RecompContext ctx) {
            Funcs.Patches.FUN_02021870.Invoke(ctx);
        }

        public static void FUN_02021A74(RecompContext ctx) {
            Funcs.Patches.FUN_02021A74.Invoke(ctx);
        }

        public static void FUN_02021AB0(RecompContext ctx) {
            Funcs.Patches.FUN_02021AB0.Invoke(ctx);
        }

        public static void FUN_02021B1C(RecompContext ctx) {
            Funcs.Patches.FUN_02021B1C.Invoke(ctx);
        }

        public static void FUN_02021B68(RecompContext ctx) {
            Funcs.Patches.FUN_02021B68.Invoke(ctx);
        }

        public static void FUN_02021B90(RecompContext ctx) {
            Funcs.Patches.FUN_02021B90.Invoke(ctx);
        }

        public static void FUN_02021BA8(RecompContext ctx) {
            Funcs.Patches.FUN_02021BA8.Invoke(ctx);
        }

        public static void FUN_02021BF4(RecompContext ctx) {
            Funcs.Patches.FUN_02021BF4.Invoke(ctx);
        }

        public static void FUN_02021C38(RecompContext ctx) {
            Funcs.Patches.FUN_02021C38.Invoke(ctx);
        }

        public static void FUN_02021C6C(RecompContext ctx) {
            Funcs.Patches.FUN_02021C6C.Invoke(ctx);
        }

        public static void FUN_02021C98(RecompContext ctx) {
            Funcs.Patches.FUN_02021C98.Invoke(ctx);
        }

        public static void FUN_02021CB8(RecompContext ctx) {
            Funcs.Patches.FUN_02021CB8.Invoke(ctx);
        }

        public static void FUN_02021D2C(RecompContext ctx) {
            Funcs.Patches.FUN_02021D2C.Invoke(ctx);
        }

        public static void FUN_02021E04(RecompContext ctx) {
            Funcs.Patches.FUN_02021E04.Invoke(ctx);
        }

        public static void FUN_02021EF8(RecompContext ctx) {
            Funcs.Patches.FUN_02021EF8.Invoke(ctx);
        }

        /// <summary>
        /// The ascending order of suffixes holds across the whole class, even where consecutive
        /// suffixes are far apart, as between FUN_02021EF8 above and FUN_0202248C here. Place any
        /// added wrapper at the position its suffix sorts to.
        /// </summary>
        public static void FUN_0202248C(RecompContext ctx) {
            Funcs.Patches.FUN_0202248C.Invoke(ctx);
        }

        public static void FUN_020224F8(RecompContext ctx) {
            Funcs.Patches.FUN_020224F8.Invoke(ctx);
        }

        public static void FUN_0202259C(RecompContext ctx) {
            Funcs.Patches.FUN_0202259C.Invoke(ctx);
        }

        public static void FUN_020225A8(RecompContext ctx) {
            Funcs.Patches.FUN_020225A8.Invoke(ctx);
        }

        public static void FUN_020225D0(RecompContext ctx) {
            Funcs.Patches.FUN_020225D0.Invoke(ctx);
        }

        public static void FUN_020225DC(RecompContext ctx) {
            Funcs.Patches.FUN_020225DC.Invoke(ctx);
        }

        public static void FUN_020225FC(RecompContext ctx) {
            Funcs.Patches.FUN_020225FC.Invoke(ctx);
        }

        public static void FUN_02022600(RecompContext ctx) {
            Funcs.Patches.FUN_02022600.Invoke(ctx);
        }

        public static void FUN_02022614(RecompContext ctx) {
            Funcs.Patches.FUN_02022614.Invoke(ctx);
        }

        public static void FUN_02022618(RecompContext ctx) {
            Funcs.Patches.FUN_02022618.Invoke(ctx);
        }

        public static void FUN_02022660(RecompContext ctx) {
            Funcs.Patches.FUN_02022660.Invoke(ctx);
        }

        public static void FUN_0202268C(RecompContext ctx) {
            Funcs.Patches.FUN_0202268C.Invoke(ctx);
        }

        public static void FUN_02022698(RecompContext ctx) {
            Funcs.Patches.FUN_02022698.Invoke(ctx);
        }

        public static void FUN_020226B0(RecompContext ctx) {
            Funcs.Patches.FUN_020226B0.Invoke(ctx);
        }

        public static void FUN_020226D0(RecompContext ctx) {
            Funcs.Patches.FUN_020226D0.Invoke(ctx);
        }

        public static void FUN_020226E0(RecompContext ctx) {
            Funcs.Patches.FUN_020226E0.Invoke(ctx);
        }

        public static void FUN_020226F0(RecompContext ctx) {
            Funcs.Patches.FUN_020226F0.Invoke(ctx);
        }

        public static void FUN_02022768(RecompContext ctx) {
            Funcs.Patches.FUN_02022768.Invoke(ctx);
        }

        public static void FUN_02022778(RecompContext ctx) {
            Funcs.Patches.FUN_02022778.Invoke(ctx);
        }

        public static void FUN_020227A0(RecompContext ctx) {
            Funcs.Patches.FUN_020227A0.Invoke(ctx);
        }

        public static void FUN_02022808(RecompContext ctx) {
            Funcs.Patches.FUN_02022808.Invoke(ctx);
        }

        public static void FUN_02022AFC(RecompContext ctx) {
            Funcs.Patches.FUN_02022AFC.Invoke(ctx);
        }

        public static void FUN_02022B50(RecompContext ctx) {
            Funcs.Patches.FUN_02022B50.Invoke(ctx);
        }

        public static void FUN_02022BA8(RecompContext ctx) {
            Funcs.Patches.FUN_02022BA8.Invoke(ctx);
        }

        public static void FUN_02022C0C(RecompContext ctx) {
            Funcs.Patches.FUN_02022C0C.Invoke(ctx);
        }

        public static void FUN_02022D18(RecompContext ctx) {
            Funcs.Patches.FUN_02022D18.Invoke(ctx);
        }

        public static void FUN_02022D44(RecompContext ctx) {
            Funcs.Patches.FUN_02022D44.Invoke(ctx);
        }

        public static void FUN_02022E48(RecompContext ctx) {
            Funcs.Patches.FUN_02022E48.Invoke(ctx);
        }

        public static void FUN_02022F58(RecompContext ctx) {
            Funcs.Patches.FUN_02022F58.Invoke(ctx);
        }

        public static void FUN_02022F8C(RecompContext ctx) {
            Funcs.Patches.FUN_02022F8C.Invoke(ctx);
        }

        public static void FUN_02023044(RecompContext ctx) {
            Funcs.Patches.FUN_02023044.Invoke(ctx);
        }

        public static void FUN_02023060(RecompContext ctx) {
            Funcs.Patches.FUN_02023060.Invoke(ctx);
        }

        public static void FUN_020230DC(RecompContext ctx) {
            Funcs.Patches.FUN_020230DC.Invoke(ctx);
        }

        /// <summary>
        /// No wrapper here calls another one directly. Each reaches only its own Funcs.Patches
        /// member, so any chaining between these entry points can happen only inside what those
        /// Invoke calls do.
        /// </summary>
        public static void FUN_02023118(RecompContext ctx) {
            Funcs.Patches.FUN_02023118.Invoke(ctx);
        }

        public static void FUN_02023160(RecompContext ctx) {
            Funcs.Patches.FUN_02023160.Invoke(ctx);
        }

        public static void FUN_0202318C(RecompContext ctx) {
            Funcs.Patches.FUN_0202318C.Invoke(ctx);
        }

        public static void FUN_020231E0(RecompContext ctx) {
            Funcs.Patches.FUN_020231E0.Invoke(ctx);
        }

        public static void FUN_02023218(RecompContext ctx) {
            Funcs.Patches.FUN_02023218.Invoke(ctx);
        }

        public static void FUN_02023228(RecompContext ctx) {
            Funcs.Patches.FUN_02023228.Invoke(ctx);
        }

        /// <summary>
        /// As a worked example of the ordering, a wrapper with suffix 02023276 would go between
        /// FUN_02023274 here and FUN_02023278 right below it. The suffixes 02023274 and 02023278
        /// differ by 4, and 02023276 falls between them.
        /// </summary>
        public static void FUN_02023274(RecompContext ctx) {
            Funcs.Patches.FUN_02023274.Invoke(ctx);
        }

        public static void FUN_02023278(RecompContext ctx) {
            Funcs.Patches.FUN_02023278.Invoke(ctx);
        }

        public static void FUN_02023318(RecompContext ctx) {
            Funcs.Patches.FUN_02023318.Invoke(ctx);
        }

        public static void FUN_02023320(RecompContext ctx) {
            Funcs.Patches.FUN_02023320.Invoke(ctx);
        }

        public static void FUN_02023374(RecompContext ctx) {
            Funcs.Patches.FUN_02023374.Invoke(ctx);
        }

        public static void FUN_02023410(RecompContext ctx) {
            Funcs.Patches.FUN_02023410.Invoke(ctx);
        }

        public static void FUN_02023428(RecompContext ctx) {
            Funcs.Patches.FUN_02023428.Invoke(ctx);
        }

        public static void FUN_0202344C(RecompContext ctx) {
            Funcs.Patches.FUN_0202344C.Invoke(ctx);
        }

        public static void FUN_020234A0(RecompContext ctx) {
            Funcs.Patches.FUN_020234A0.Invoke(ctx);
        }

        public static void FUN_02023518(RecompContext ctx) {
            Funcs.Patches.FUN_02023518.Invoke(ctx);
        }

        public static void FUN_020235F8(RecompContext ctx) {
            Funcs.Patches.FUN_020235F8.Invoke(ctx);
        }

        public static void FUN_0202364C(RecompContext ctx) {
            Funcs.Patches.FUN_0202364C.Invoke(ctx);
        }

        public static void FUN_02023664(RecompContext ctx) {
            Funcs.Patches.FUN_02023664.Invoke(ctx);
        }

        public static void FUN_0202367C(RecompContext ctx) {
            Funcs.Patches.FUN_0202367C.Invoke(ctx);
        }

        public static void FUN_020236B4(RecompContext ctx) {
            Funcs.Patches.FUN_020236B4.Invoke(ctx);
        }

        public static void FUN_020236D0(RecompContext ctx) {
            Funcs.Patches.FUN_020236D0.Invoke(ctx);
        }

        public static void FUN_020236E8(RecompContext ctx) {
            Funcs.Patches.FUN_020236E8.Invoke(ctx);
        }

        public static void FUN_02023754(RecompContext ctx) {
            Funcs.Patches.FUN_02023754.Invoke(ctx);
        }

        public static void FUN_02023788(RecompContext ctx) {
            Funcs.Patches.FUN_02023788.Invoke(ctx);
        }

        public static void FUN_020237DC(RecompContext ctx) {
            Funcs.Patches.FUN_020237DC.Invoke(ctx);
        }

        public static void FUN_02023828(RecompContext ctx) {
            Funcs.Patches.FUN_02023828.Invoke(ctx);
        }

        public static void FUN_0202382C(RecompContext ctx) {
            Funcs.Patches.FUN_0202382C.Invoke(ctx);
        }

        public static void FUN_02023888(RecompContext ctx) {
            Funcs.Patches.FUN_02023888.Invoke(ctx);
        }

        public static void FUN_020238DC(RecompContext ctx) {
            Funcs.Patches.FUN_020238DC.Invoke(ctx);
        }

        public static void FUN_020238E0(RecompContext ctx) {
            Funcs.Patches.FUN_020238E0.Invoke(ctx);
        }

        public static void FUN_020238EC(RecompContext ctx) {
            Funcs.Patches.FUN_020238EC.Invoke(ctx);
        }

        public static void FUN_02023900(RecompContext ctx) {
            Funcs.Patches.FUN_02023900.Invoke(ctx);
        }

        public static void FUN_02023914(RecompContext ctx) {
            Funcs.Patches.FUN_02023914.Invoke(ctx);
        }

        public static void FUN_02023930(RecompContext ctx) {
            Funcs.Patches.FUN_02023930.Invoke(ctx);
        }

        public static void FUN_0202394C(RecompContext ctx) {
            Funcs.Patches.FUN_0202394C.Invoke(ctx);
        }

        public static void FUN_02023960(RecompContext ctx) {
            Funcs.Patches.FUN_02023960.Invoke(ctx);
        }

        public static void FUN_02023974(RecompContext ctx) {
            Funcs.Patches.FUN_02023974.Invoke(ctx);
        }

        public static void FUN_02023988(RecompContext ctx) {
            Funcs.Patches.FUN_02023988.Invoke(ctx);
        }

        public static void FUN_020239B4(RecompContext ctx) {
            Funcs.Patches.FUN_020239B4.Invoke(ctx);
        }

        public static void FUN_020239E8(RecompContext ctx) {
            Funcs.Patches.FUN_020239E8.Invoke(ctx);
        }

        public static void FUN_02023A04(RecompContext ctx) {
            Funcs.Patches.FUN_02023A04.Invoke(ctx);
        }

        public static void FUN_02023A20(RecompContext ctx) {
            Funcs.Patches.FUN_02023A20.Invoke(ctx);
        }

        public static void FUN_02023A3C(RecompContext ctx) {
            Funcs.Patches.FUN_02023A3C.Invoke(ctx);
        }

        public static void FUN_02023A58(RecompContext ctx) {
            Funcs.Patches.FUN_02023A58.Invoke(ctx);
        }

        public static void FUN_02023A74(RecompContext ctx) {
            Funcs.Patches.FUN_02023A74.Invoke(ctx);
        }

        public static void FUN_02023A90(RecompContext ctx) {
            Funcs.Patches.FUN_02023A90.Invoke(ctx);
        }

        public static void FUN_02023AAC(RecompContext ctx) {
            Funcs.Patches.FUN_02023AAC.Invoke(ctx);
        }

        public static void FUN_02023AC8(RecompContext ctx) {
            Funcs.Patches.FUN_02023AC8.Invoke(ctx);
        }

        public static void FUN_02023B18(RecompContext ctx) {
            Funcs.Patches.FUN_02023B18.Invoke(ctx);
        }

        public static void FUN_02023B34(RecompContext ctx) {
            Funcs.Patches.FUN_02023B34.Invoke(ctx);
        }

        public static void FUN_02023C4C(RecompContext ctx) {
            Funcs.Patches.FUN_02023C4C.Invoke(ctx);
        }

        public static void FUN_02023CB0(RecompContext ctx) {
            Funcs.Patches.FUN_02023CB0.Invoke(ctx);
        }

        public static void FUN_02023D1C(RecompContext ctx) {
            Funcs.Patches.FUN_02023D1C.Invoke(ctx);
        }

        public static void FUN_02023DB0(RecompContext ctx) {
            Funcs.Patches.FUN_02023DB0.Invoke(ctx);
        }

        public static void FUN_02023E28(RecompContext ctx) {
            Funcs.Patches.FUN_02023E28.Invoke(ctx);
        }

        public static void FUN_02023F04(RecompContext ctx) {
            Funcs.Patches.FUN_02023F04.Invoke(ctx);
        }

        public static void FUN_02023F14(RecompContext ctx) {
            Funcs.Patches.FUN_02023F14.Invoke(ctx);
        }

        public static void FUN_02023F24(RecompContext ctx) {
            Funcs.Patches.FUN_02023F24.Invoke(ctx);
        }

        public static void FUN_02023F70(RecompContext ctx) {
            Funcs.Patches.FUN_02023F70.Invoke(ctx);
        }

        /// <summary>
        /// Being public and static, each wrapper can be called with nothing but a context; no
        /// instance of Funcs is created or needed.
        /// </summary>
        public static void FUN_02024548(RecompContext ctx) {
            Funcs.Patches.FUN_02024548.Invoke(ctx);
        }

        public static void FUN_02024558(RecompContext ctx) {
            Funcs.Patches.FUN_02024558.Invoke(ctx);
        }

        public static void FUN_020245D0(RecompContext ctx) {
            Funcs.Patches.FUN_020245D0.Invoke(ctx);
        }

        public static void FUN_020245E8(RecompContext ctx) {
            Funcs.Patches.FUN_020245E8.Invoke(ctx);
        }

        public static void FUN_020245F8(RecompContext ctx) {
            Funcs.Patches.FUN_020245F8.Invoke(ctx);
        }

        public static void FUN_02024610(RecompContext ctx) {
            Funcs.Patches.FUN_02024610.Invoke(ctx);
        }

        public static void FUN_02024648(RecompContext ctx) {
            Funcs.Patches.FUN_02024648.Invoke(ctx);
        }

        public static void FUN_02024700(RecompContext ctx) {
            Funcs.Patches.FUN_02024700.Invoke(ctx);
        }

        public static void FUN_02024730(RecompContext ctx) {
            Funcs.Patches.FUN_02024730.Invoke(ctx);
        }

        public static void FUN_02024758(RecompContext ctx) {
            Funcs.Patches.FUN_02024758.Invoke(ctx);
        }

        public static void FUN_02024788(RecompContext ctx) {
            Funcs.Patches.FUN_02024788.Invoke(ctx);
        }

        public static void FUN_020247D8(RecompContext ctx) {
            Funcs.Patches.FUN_020247D8.Invoke(ctx);
        }

        public static void FUN_02024848(RecompContext ctx) {
            Funcs.Patches.FUN_02024848.Invoke(ctx);
        }

        public static void FUN_0202489C(RecompContext ctx) {
            Funcs.Patches.FUN_0202489C.Invoke(ctx);
        }

        public static void FUN_020248B4(RecompContext ctx) {
            Funcs.Patches.FUN_020248B4.Invoke(ctx);
        }

        public static void FUN_020248E4(RecompContext ctx) {
            Funcs.Patches.FUN_020248E4.Invoke(ctx);
        }

        public static void FUN_02024988(RecompContext ctx) {
            Funcs.Patches.FUN_02024988.Invoke(ctx);
        }

        public static void FUN_020249A8(RecompContext ctx) {
            Funcs.Patches.FUN_020249A8.Invoke(ctx);
        }

        public static void FUN_02024BE4(RecompContext ctx) {
            Funcs.Patches.FUN_02024BE4.Invoke(ctx);
        }

        public static void FUN_02024C00(RecompContext ctx) {
            Funcs.Patches.FUN_02024C00.Invoke(ctx);
        }

        public static void FUN_02024C18(RecompContext ctx) {
            Funcs.Patches.FUN_02024C18.Invoke(ctx);
        }

        public static void FUN_02024C38(RecompContext ctx) {
            Funcs.Patches.FUN_02024C38.Invoke(ctx);
        }

        public static void FUN_02024CD0(RecompContext ctx) {
            Funcs.Patches.FUN_02024CD0.Invoke(ctx);
        }

        public static void FUN_02024D4C(RecompContext ctx) {
            Funcs.Patches.FUN_02024D4C.Invoke(ctx);
        }

        public static void FUN_02024EC0(RecompContext ctx) {
            Funcs.Patches.FUN_02024EC0.Invoke(ctx);
        }

        public static void FUN_02024EE4(RecompContext ctx) {
            Funcs.Patches.FUN_02024EE4.Invoke(ctx);
        }

        public static void FUN_02024EFC(RecompContext ctx) {
            Funcs.Patches.FUN_02024EFC.Invoke(ctx);
        }

        public static void FUN_02024F0C(RecompContext ctx) {
            Funcs.Patches.FUN_02024F0C.Invoke(ctx);
        }

        public static void FUN_02024F38(RecompContext ctx) {
            Funcs.Patches.FUN_02024F38.Invoke(ctx);
        }

        public static void FUN_02024F78(RecompContext ctx) {
            Funcs.Patches.FUN_02024F78.Invoke(ctx);
        }

        public static void FUN_02024F90(RecompContext ctx) {
            Funcs.Patches.FUN_02024F90.Invoke(ctx);
        }

        public static void FUN_02024FB0(RecompContext ctx) {
            Funcs.Patches.FUN_02024FB0.Invoke(ctx);
        }

        public static void FUN_02024FD8(RecompContext ctx) {
            Funcs.Patches.FUN_02024FD8.Invoke(ctx);
        }

        public static void FUN_02025000(RecompContext ctx) {
            Funcs.Patches.FUN_02025000.Invoke(ctx);
        }

        public static void FUN_0202501C(RecompContext ctx) {
            Funcs.Patches.FUN_0202501C.Invoke(ctx);
        }

        public static void FUN_02025038(RecompContext ctx) {
            Funcs.Patches.FUN_02025038.Invoke(ctx);
        }

        public static void FUN_0202504C(RecompContext ctx) {
            Funcs.Patches.FUN_0202504C.Invoke(ctx);
        }

        public static void FUN_02025068(RecompContext ctx) {
            Funcs.Patches.FUN_02025068.Invoke(ctx);
        }

        public static void FUN_0202507C(RecompContext ctx) {
            Funcs.Patches.FUN_0202507C.Invoke(ctx);
        }

        public static void FUN_02025094(RecompContext ctx) {
            Funcs.Patches.FUN_02025094.Invoke(ctx);
        }

        public static void FUN_020250AC(RecompContext ctx) {
            Funcs.Patches.FUN_020250AC.Invoke(ctx);
        }

        public static void FUN_020250CC(RecompContext ctx) {
            Funcs.Patches.FUN_020250CC.Invoke(ctx);
        }

        public static void FUN_020250F0(RecompContext ctx) {
            Funcs.Patches.FUN_020250F0.Invoke(ctx);
        }

        public static void FUN_02025104(RecompContext ctx) {
            Funcs.Patches.FUN_02025104.Invoke(ctx);
        }

        public static void FUN_02025118(RecompContext ctx) {
            Funcs.Patches.FUN_02025118.Invoke(ctx);
        }

        public static void FUN_0202513C(RecompContext ctx) {
            Funcs.Patches.FUN_0202513C.Invoke(ctx);
        }

        /// <summary>
        /// This is the highest suffix in the ascending run, so it closes the range that starts at
        /// FUN_0202095C. As with every wrapper here, control returns to the caller only after the
        /// matching Invoke has returned.
        /// </summary>
        public static void FUN_020251A4(RecompContext ctx) {
            Funcs.Patches.FUN_020251A4.Invoke(ctx);
        }
    }
}
