/*
 * Forwards a second run of routine entries to the Patches member of the same name through its
 * Invoke, so a call passes from the caller into the entry, through that Invoke and straight back.
 * This part of Funcs is declared unsafe, imports the static members of Memory for its namespace
 * block, and declares no fields, so ctx is the only state an entry shares with its patch and
 * caller. Entries run in ascending name order, except that the run FUN_02003788 to FUN_020040AC
 * follows FUN_02035154. No entry needs another to run first.
 */
using LibRecomp;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9 {
    using static Memory;

    public static unsafe partial class Funcs {
        /// <summary>
        /// Every method in this class has the same shape. It takes the emulated processor state and
        /// passes that same context, unaltered, to the member of the same name in
        /// Funcs.Patches. Callers bind to these fixed entry points, while the body that
        /// runs is whatever that member currently holds. That lets one routine's behaviour be
        /// replaced without editing anything that calls it. Nothing happens before or after the
        /// Invoke call, so whatever the patch does reaches the caller unchanged, including any
        /// exception it throws. The wrapper returns nothing, so results, register changes and
        /// memory writes reach the caller only through ctx. Each wrapper's name must match its
        /// member on the patches side exactly; a wrapper whose name has no counterpart there will
        /// not compile.
        /// </summary>
        public static void FUN_02033C38(RecompContext ctx) {
            Patches.FUN_02033C38.Invoke(ctx);
        }

        /// <summary>
        /// The unsafe modifier on this part's declaration makes its text an unsafe context, so
        /// pointer code may be written in any entry here without further marking. It does not reach
        /// the other part of Funcs, and it adds no checks and changes nothing about how these
        /// forwards run.
        /// </summary>
        public static void FUN_02033C4C(RecompContext ctx) {
            Patches.FUN_02033C4C.Invoke(ctx);
        }

        /// <summary>
        /// FUN_02033C4C above and FUN_02033C50 here differ in their last two characters, and both
        /// exist on the Patches side. Writing the other name in either forward would compile and
        /// silently run the neighbouring routine.
        /// </summary>
        public static void FUN_02033C50(RecompContext ctx) {
            Patches.FUN_02033C50.Invoke(ctx);
        }

        /// <summary>
        /// This name follows a different pattern from its neighbours but obeys the same pairing
        /// rule: it forwards to the patches member spelled exactly the same way. Renaming either
        /// side alone breaks the build.
        /// </summary>
        public static void static_0_02033C5E(RecompContext ctx) {
            Patches.static_0_02033C5E.Invoke(ctx);
        }

        /// <summary>
        /// The entry above, static_0_02033C5E, sits between FUN_02033C50 and this entry because its
        /// trailing characters sort there. A search for FUN_02033C5E finds nothing, so that routine
        /// has to be looked up by its full name as written.
        /// </summary>
        public static void FUN_02033C68(RecompContext ctx) {
            Patches.FUN_02033C68.Invoke(ctx);
        }

        /// <summary>
        /// XML doc comments attach only to the member that follows them. The summaries above
        /// FUN_02033C38, static_0_02033C5E and FUN_02003788 therefore document those three methods
        /// alone, even where their text describes every entry.
        /// </summary>
        public static void FUN_02033C90(RecompContext ctx) {
            Patches.FUN_02033C90.Invoke(ctx);
        }

        /// <summary>
        /// The using static Memory directive sits inside the namespace block, so Memory's static
        /// members and nested types can be named bare only within this block. The other part of
        /// Funcs, in its own file, does not see this import.
        /// </summary>
        public static void FUN_020345BC(RecompContext ctx) {
            Patches.FUN_020345BC.Invoke(ctx);
        }

        public static void FUN_020345E0(RecompContext ctx) {
            Patches.FUN_020345E0.Invoke(ctx);
        }

        public static void FUN_0203461C(RecompContext ctx) {
            Patches.FUN_0203461C.Invoke(ctx);
        }

        public static void FUN_020348FC(RecompContext ctx) {
            Patches.FUN_020348FC.Invoke(ctx);
        }

        public static void FUN_02034900(RecompContext ctx) {
            Patches.FUN_02034900.Invoke(ctx);
        }

        public static void FUN_02034920(RecompContext ctx) {
            Patches.FUN_02034920.Invoke(ctx);
        }

        public static void FUN_02034948(RecompContext ctx) {
            Patches.FUN_02034948.Invoke(ctx);
        }

        public static void FUN_02034EB0(RecompContext ctx) {
            Patches.FUN_02034EB0.Invoke(ctx);
        }

        public static void FUN_02034EE4(RecompContext ctx) {
            Patches.FUN_02034EE4.Invoke(ctx);
        }

        public static void FUN_02034EEC(RecompContext ctx) {
            Patches.FUN_02034EEC.Invoke(ctx);
        }

        public static void FUN_02034F14(RecompContext ctx) {
            Patches.FUN_02034F14.Invoke(ctx);
        }

        public static void FUN_02034FD4(RecompContext ctx) {
            Patches.FUN_02034FD4.Invoke(ctx);
        }

        public static void FUN_02035084(RecompContext ctx) {
            Patches.FUN_02035084.Invoke(ctx);
        }

        public static void FUN_02035130(RecompContext ctx) {
            Patches.FUN_02035130.Invoke(ctx);
        }

        public static void FUN_02035154(RecompContext ctx) {
            Patches.FUN_02035154.Invoke(ctx);
        }

        /// <summary>
        /// The position of a wrapper in this class has no effect on dispatch, because each one
        /// reaches its patch by name. New routines can be added anywhere, as long as the name
        /// matches the member on the patches side.
        /// </summary>
        public static void FUN_02003788(RecompContext ctx) {
            Patches.FUN_02003788.Invoke(ctx);
        }

        /// <summary>
        /// ctx is an ordinary parameter, not ref or out. Assigning another context to ctx inside an
        /// entry, before the Invoke, would change only what this entry passes on, and the caller's
        /// own variable keeps what it passed.
        /// </summary>
        public static void FUN_020037B0(RecompContext ctx) {
            Patches.FUN_020037B0.Invoke(ctx);
        }

        public static void FUN_020037C4(RecompContext ctx) {
            Patches.FUN_020037C4.Invoke(ctx);
        }

        public static void FUN_020037DC(RecompContext ctx) {
            Patches.FUN_020037DC.Invoke(ctx);
        }

        public static void FUN_020037F4(RecompContext ctx) {
            Patches.FUN_020037F4.Invoke(ctx);
        }

        public static void FUN_02003808(RecompContext ctx) {
            Patches.FUN_02003808.Invoke(ctx);
        }

        public static void FUN_02003864(RecompContext ctx) {
            Patches.FUN_02003864.Invoke(ctx);
        }

        public static void FUN_020038CC(RecompContext ctx) {
            Patches.FUN_020038CC.Invoke(ctx);
        }

        public static void FUN_0200392C(RecompContext ctx) {
            Patches.FUN_0200392C.Invoke(ctx);
        }

        public static void FUN_02003948(RecompContext ctx) {
            Patches.FUN_02003948.Invoke(ctx);
        }

        public static void FUN_02003984(RecompContext ctx) {
            Patches.FUN_02003984.Invoke(ctx);
        }

        public static void FUN_02003990(RecompContext ctx) {
            Patches.FUN_02003990.Invoke(ctx);
        }

        public static void FUN_020039CC(RecompContext ctx) {
            Patches.FUN_020039CC.Invoke(ctx);
        }

        public static void FUN_02003A38(RecompContext ctx) {
            Patches.FUN_02003A38.Invoke(ctx);
        }

        public static void FUN_02003AE0(RecompContext ctx) {
            Patches.FUN_02003AE0.Invoke(ctx);
        }

        public static void FUN_02003B00(RecompContext ctx) {
            Patches.FUN_02003B00.Invoke(ctx);
        }

        public static void FUN_02003B20(RecompContext ctx) {
            Patches.FUN_02003B20.Invoke(ctx);
        }

        public static void FUN_02003B4C(RecompContext ctx) {
            Patches.FUN_02003B4C.Invoke(ctx);
        }

        public static void FUN_02003B80(RecompContext ctx) {
            Patches.FUN_02003B80.Invoke(ctx);
        }

        public static void FUN_02003B9C(RecompContext ctx) {
            Patches.FUN_02003B9C.Invoke(ctx);
        }

        public static void FUN_02003BB8(RecompContext ctx) {
            Patches.FUN_02003BB8.Invoke(ctx);
        }

        public static void FUN_02003BDC(RecompContext ctx) {
            Patches.FUN_02003BDC.Invoke(ctx);
        }

        public static void FUN_02003BE8(RecompContext ctx) {
            Patches.FUN_02003BE8.Invoke(ctx);
        }

        public static void FUN_02003BF4(RecompContext ctx) {
            Patches.FUN_02003BF4.Invoke(ctx);
        }

        public static void FUN_02003C10(RecompContext ctx) {
            Patches.FUN_02003C10.Invoke(ctx);
        }

        public static void FUN_02003C30(RecompContext ctx) {
            Patches.FUN_02003C30.Invoke(ctx);
        }

        public static void FUN_02003C38(RecompContext ctx) {
            Patches.FUN_02003C38.Invoke(ctx);
        }

        public static void FUN_02003C7C(RecompContext ctx) {
            Patches.FUN_02003C7C.Invoke(ctx);
        }

        public static void FUN_02003D2C(RecompContext ctx) {
            Patches.FUN_02003D2C.Invoke(ctx);
        }

        public static void FUN_02003D5C(RecompContext ctx) {
            Patches.FUN_02003D5C.Invoke(ctx);
        }

        public static void FUN_02003D68(RecompContext ctx) {
            Patches.FUN_02003D68.Invoke(ctx);
        }

        public static void FUN_02003D74(RecompContext ctx) {
            Patches.FUN_02003D74.Invoke(ctx);
        }

        public static void FUN_02003E14(RecompContext ctx) {
            Patches.FUN_02003E14.Invoke(ctx);
        }

        public static void FUN_02003E88(RecompContext ctx) {
            Patches.FUN_02003E88.Invoke(ctx);
        }

        public static void FUN_02003E94(RecompContext ctx) {
            Patches.FUN_02003E94.Invoke(ctx);
        }

        public static void FUN_02003EA0(RecompContext ctx) {
            Patches.FUN_02003EA0.Invoke(ctx);
        }

        public static void FUN_02003EB0(RecompContext ctx) {
            Patches.FUN_02003EB0.Invoke(ctx);
        }

        public static void FUN_02003ECC(RecompContext ctx) {
            Patches.FUN_02003ECC.Invoke(ctx);
        }

        public static void FUN_02003F2C(RecompContext ctx) {
            Patches.FUN_02003F2C.Invoke(ctx);
        }

        public static void FUN_02003FD0(RecompContext ctx) {
            Patches.FUN_02003FD0.Invoke(ctx);
        }

        public static void FUN_02004014(RecompContext ctx) {
            Patches.FUN_02004014.Invoke(ctx);
        }

        public static void FUN_02004028(RecompContext ctx) {
            Patches.FUN_02004028.Invoke(ctx);
        }

        public static void FUN_02004044(RecompContext ctx) {
            Patches.FUN_02004044.Invoke(ctx);
        }

        public static void FUN_02004058(RecompContext ctx) {
            Patches.FUN_02004058.Invoke(ctx);
        }

        public static void FUN_02004068(RecompContext ctx) {
            Patches.FUN_02004068.Invoke(ctx);
        }

        public static void FUN_02004078(RecompContext ctx) {
            Patches.FUN_02004078.Invoke(ctx);
        }

        public static void FUN_02004094(RecompContext ctx) {
            Patches.FUN_02004094.Invoke(ctx);
        }

        public static void FUN_0200409C(RecompContext ctx) {
            Patches.FUN_0200409C.Invoke(ctx);
        }

        public static void FUN_020040A4(RecompContext ctx) {
            Patches.FUN_020040A4.Invoke(ctx);
        }

        public static void FUN_020040AC(RecompContext ctx) {
            Patches.FUN_020040AC.Invoke(ctx);
        }

        /// <summary>
        /// FUN_02035178 resumes the ascending run that stopped at FUN_02035154, before the inserted
        /// FUN_02003788 to FUN_020040AC run. A name that sorts between FUN_02035154 and this one
        /// keeps both runs ordered whether it goes just before the inserted run or just above this
        /// entry.
        /// </summary>
        public static void FUN_02035178(RecompContext ctx) {
            Patches.FUN_02035178.Invoke(ctx);
        }

        public static void FUN_0203519C(RecompContext ctx) {
            Patches.FUN_0203519C.Invoke(ctx);
        }

        public static void FUN_020351C0(RecompContext ctx) {
            Patches.FUN_020351C0.Invoke(ctx);
        }

        public static void FUN_02035270(RecompContext ctx) {
            Patches.FUN_02035270.Invoke(ctx);
        }

        public static void FUN_02035328(RecompContext ctx) {
            Patches.FUN_02035328.Invoke(ctx);
        }

        public static void FUN_020353E8(RecompContext ctx) {
            Patches.FUN_020353E8.Invoke(ctx);
        }

        public static void FUN_02035414(RecompContext ctx) {
            Patches.FUN_02035414.Invoke(ctx);
        }

        public static void FUN_020354E8(RecompContext ctx) {
            Patches.FUN_020354E8.Invoke(ctx);
        }

        public static void FUN_02035AE4(RecompContext ctx) {
            Patches.FUN_02035AE4.Invoke(ctx);
        }

        /// <summary>
        /// Names are case-sensitive in C#, so Patches.FUN_02035b2c with lower-case letters would be
        /// a different member from FUN_02035B2C. Every FUN_ name in both parts uses upper-case
        /// letters in its trailing characters, and the Patches side has to be spelled the same way.
        /// </summary>
        public static void FUN_02035B2C(RecompContext ctx) {
            Patches.FUN_02035B2C.Invoke(ctx);
        }

        public static void FUN_02035B54(RecompContext ctx) {
            Patches.FUN_02035B54.Invoke(ctx);
        }

        public static void FUN_02035B90(RecompContext ctx) {
            Patches.FUN_02035B90.Invoke(ctx);
        }

        public static void FUN_02035BCC(RecompContext ctx) {
            Patches.FUN_02035BCC.Invoke(ctx);
        }

        public static void FUN_02035C00(RecompContext ctx) {
            Patches.FUN_02035C00.Invoke(ctx);
        }

        public static void FUN_02035C54(RecompContext ctx) {
            Patches.FUN_02035C54.Invoke(ctx);
        }

        public static void FUN_02035CA8(RecompContext ctx) {
            Patches.FUN_02035CA8.Invoke(ctx);
        }

        public static void FUN_02035CFC(RecompContext ctx) {
            Patches.FUN_02035CFC.Invoke(ctx);
        }

        public static void FUN_02035D54(RecompContext ctx) {
            Patches.FUN_02035D54.Invoke(ctx);
        }

        public static void FUN_02035DD8(RecompContext ctx) {
            Patches.FUN_02035DD8.Invoke(ctx);
        }

        public static void FUN_02035E58(RecompContext ctx) {
            Patches.FUN_02035E58.Invoke(ctx);
        }

        public static void FUN_02035ED4(RecompContext ctx) {
            Patches.FUN_02035ED4.Invoke(ctx);
        }

        public static void FUN_02035F34(RecompContext ctx) {
            Patches.FUN_02035F34.Invoke(ctx);
        }

        public static void FUN_02035F48(RecompContext ctx) {
            Patches.FUN_02035F48.Invoke(ctx);
        }

        public static void FUN_02035F88(RecompContext ctx) {
            Patches.FUN_02035F88.Invoke(ctx);
        }

        public static void FUN_02035FD8(RecompContext ctx) {
            Patches.FUN_02035FD8.Invoke(ctx);
        }

        public static void FUN_02036000(RecompContext ctx) {
            Patches.FUN_02036000.Invoke(ctx);
        }

        public static void FUN_0203609C(RecompContext ctx) {
            Patches.FUN_0203609C.Invoke(ctx);
        }

        public static void FUN_0203611C(RecompContext ctx) {
            Patches.FUN_0203611C.Invoke(ctx);
        }

        public static void FUN_02036168(RecompContext ctx) {
            Patches.FUN_02036168.Invoke(ctx);
        }

        public static void FUN_020361E4(RecompContext ctx) {
            Patches.FUN_020361E4.Invoke(ctx);
        }

        public static void FUN_02036310(RecompContext ctx) {
            Patches.FUN_02036310.Invoke(ctx);
        }

        public static void FUN_02036788(RecompContext ctx) {
            Patches.FUN_02036788.Invoke(ctx);
        }

        public static void FUN_020367B8(RecompContext ctx) {
            Patches.FUN_020367B8.Invoke(ctx);
        }

        public static void FUN_0203681C(RecompContext ctx) {
            Patches.FUN_0203681C.Invoke(ctx);
        }

        public static void FUN_020368E8(RecompContext ctx) {
            Patches.FUN_020368E8.Invoke(ctx);
        }

        public static void FUN_02036970(RecompContext ctx) {
            Patches.FUN_02036970.Invoke(ctx);
        }

        public static void FUN_020369D4(RecompContext ctx) {
            Patches.FUN_020369D4.Invoke(ctx);
        }

        public static void FUN_02036A2C(RecompContext ctx) {
            Patches.FUN_02036A2C.Invoke(ctx);
        }

        public static void FUN_02036A84(RecompContext ctx) {
            Patches.FUN_02036A84.Invoke(ctx);
        }

        public static void FUN_02036B78(RecompContext ctx) {
            Patches.FUN_02036B78.Invoke(ctx);
        }

        public static void FUN_02036C5C(RecompContext ctx) {
            Patches.FUN_02036C5C.Invoke(ctx);
        }

        /// <summary>
        /// A replace across this file by a partial name such as 02036C would hit FUN_02036C5C,
        /// FUN_02036C8C, FUN_02036CBC and FUN_02036CEC alike, each in two places. Edits aimed at
        /// one routine should match its full name.
        /// </summary>
        public static void FUN_02036C8C(RecompContext ctx) {
            Patches.FUN_02036C8C.Invoke(ctx);
        }

        public static void FUN_02036CBC(RecompContext ctx) {
            Patches.FUN_02036CBC.Invoke(ctx);
        }

        public static void FUN_02036CEC(RecompContext ctx) {
            Patches.FUN_02036CEC.Invoke(ctx);
        }

        public static void FUN_02036D1C(RecompContext ctx) {
            Patches.FUN_02036D1C.Invoke(ctx);
        }

        public static void FUN_02036E04(RecompContext ctx) {
            Patches.FUN_02036E04.Invoke(ctx);
        }

        public static void FUN_02036E28(RecompContext ctx) {
            Patches.FUN_02036E28.Invoke(ctx);
        }

        public static void FUN_02036E7C(RecompContext ctx) {
            Patches.FUN_02036E7C.Invoke(ctx);
        }

        public static void FUN_02036EE0(RecompContext ctx) {
            Patches.FUN_02036EE0.Invoke(ctx);
        }

        public static void FUN_02036F3C(RecompContext ctx) {
            Patches.FUN_02036F3C.Invoke(ctx);
        }

        public static void FUN_02036F70(RecompContext ctx) {
            Patches.FUN_02036F70.Invoke(ctx);
        }

        public static void FUN_02036FB0(RecompContext ctx) {
            Patches.FUN_02036FB0.Invoke(ctx);
        }

        public static void FUN_02036FE0(RecompContext ctx) {
            Patches.FUN_02036FE0.Invoke(ctx);
        }

        public static void FUN_02037044(RecompContext ctx) {
            Patches.FUN_02037044.Invoke(ctx);
        }

        public static void FUN_02037084(RecompContext ctx) {
            Patches.FUN_02037084.Invoke(ctx);
        }

        public static void FUN_020370A8(RecompContext ctx) {
            Patches.FUN_020370A8.Invoke(ctx);
        }

        public static void FUN_0203717C(RecompContext ctx) {
            Patches.FUN_0203717C.Invoke(ctx);
        }

        /// <summary>
        /// A caller can also call Patches.FUN_02037238.Invoke(ctx) directly. As written, that gives
        /// the same result as calling this entry, because the entry adds nothing, but anything
        /// later added to this entry would not run for such callers.
        /// </summary>
        public static void FUN_02037238(RecompContext ctx) {
            Patches.FUN_02037238.Invoke(ctx);
        }

        public static void FUN_02037254(RecompContext ctx) {
            Patches.FUN_02037254.Invoke(ctx);
        }

        public static void FUN_020372A0(RecompContext ctx) {
            Patches.FUN_020372A0.Invoke(ctx);
        }

        public static void FUN_020372BC(RecompContext ctx) {
            Patches.FUN_020372BC.Invoke(ctx);
        }

        public static void FUN_02037308(RecompContext ctx) {
            Patches.FUN_02037308.Invoke(ctx);
        }

        public static void FUN_02037324(RecompContext ctx) {
            Patches.FUN_02037324.Invoke(ctx);
        }

        public static void FUN_0203734C(RecompContext ctx) {
            Patches.FUN_0203734C.Invoke(ctx);
        }

        public static void FUN_02037364(RecompContext ctx) {
            Patches.FUN_02037364.Invoke(ctx);
        }

        public static void FUN_02037434(RecompContext ctx) {
            Patches.FUN_02037434.Invoke(ctx);
        }

        public static void FUN_02037534(RecompContext ctx) {
            Patches.FUN_02037534.Invoke(ctx);
        }

        public static void FUN_02037564(RecompContext ctx) {
            Patches.FUN_02037564.Invoke(ctx);
        }

        public static void FUN_020375C0(RecompContext ctx) {
            Patches.FUN_020375C0.Invoke(ctx);
        }

        public static void FUN_02037634(RecompContext ctx) {
            Patches.FUN_02037634.Invoke(ctx);
        }

        public static void FUN_020377A8(RecompContext ctx) {
            Patches.FUN_020377A8.Invoke(ctx);
        }

        public static void FUN_020377E8(RecompContext ctx) {
            Patches.FUN_020377E8.Invoke(ctx);
        }

        public static void FUN_0203781C(RecompContext ctx) {
            Patches.FUN_0203781C.Invoke(ctx);
        }

        /// <summary>
        /// Inside Funcs, the class's own members are found before anything imported by using static
        /// Memory. A static member of Memory whose name matches one of these entries is therefore
        /// hidden in this class and has to be written as Memory.Name here.
        /// </summary>
        public static void FUN_02037910(RecompContext ctx) {
            Patches.FUN_02037910.Invoke(ctx);
        }

        public static void FUN_02037968(RecompContext ctx) {
            Patches.FUN_02037968.Invoke(ctx);
        }

        public static void FUN_020379B4(RecompContext ctx) {
            Patches.FUN_020379B4.Invoke(ctx);
        }

        public static void FUN_020379FC(RecompContext ctx) {
            Patches.FUN_020379FC.Invoke(ctx);
        }

        public static void FUN_02037A7C(RecompContext ctx) {
            Patches.FUN_02037A7C.Invoke(ctx);
        }

        public static void FUN_02037B5C(RecompContext ctx) {
            Patches.FUN_02037B5C.Invoke(ctx);
        }

        public static void FUN_02037BBC(RecompContext ctx) {
            Patches.FUN_02037BBC.Invoke(ctx);
        }

        public static void FUN_02037C2C(RecompContext ctx) {
            Patches.FUN_02037C2C.Invoke(ctx);
        }

        public static void FUN_02037CB8(RecompContext ctx) {
            Patches.FUN_02037CB8.Invoke(ctx);
        }

        public static void FUN_02037D7C(RecompContext ctx) {
            Patches.FUN_02037D7C.Invoke(ctx);
        }

        /// <summary>
        /// Patches is written unqualified, so it is resolved by ordinary name lookup from inside
        /// Funcs. A member of Funcs named Patches would be found before a type of that name in the
        /// namespace or in anything the using directives import.
        /// </summary>
        public static void FUN_02037E04(RecompContext ctx) {
            Patches.FUN_02037E04.Invoke(ctx);
        }

        public static void FUN_02037EB4(RecompContext ctx) {
            Patches.FUN_02037EB4.Invoke(ctx);
        }

        public static void FUN_02037F74(RecompContext ctx) {
            Patches.FUN_02037F74.Invoke(ctx);
        }

        public static void FUN_02038024(RecompContext ctx) {
            Patches.FUN_02038024.Invoke(ctx);
        }

        public static void FUN_020380B0(RecompContext ctx) {
            Patches.FUN_020380B0.Invoke(ctx);
        }

        public static void FUN_02038170(RecompContext ctx) {
            Patches.FUN_02038170.Invoke(ctx);
        }

        public static void FUN_020383DC(RecompContext ctx) {
            Patches.FUN_020383DC.Invoke(ctx);
        }

        public static void FUN_0203840C(RecompContext ctx) {
            Patches.FUN_0203840C.Invoke(ctx);
        }

        public static void FUN_02038474(RecompContext ctx) {
            Patches.FUN_02038474.Invoke(ctx);
        }

        public static void FUN_020389E0(RecompContext ctx) {
            Patches.FUN_020389E0.Invoke(ctx);
        }

        public static void FUN_020389F4(RecompContext ctx) {
            Patches.FUN_020389F4.Invoke(ctx);
        }

        public static void FUN_02038B10(RecompContext ctx) {
            Patches.FUN_02038B10.Invoke(ctx);
        }

        public static void FUN_02038B3C(RecompContext ctx) {
            Patches.FUN_02038B3C.Invoke(ctx);
        }

        public static void FUN_02038B5C(RecompContext ctx) {
            Patches.FUN_02038B5C.Invoke(ctx);
        }

        /// <summary>
        /// Funcs is static and the entries take no instance, so a call needs only the class name
        /// and ctx. It can be written as Funcs.FUN_02038B70(ctx), or as FUN_02038B70(ctx) from
        /// inside Funcs or from a file with a using static directive for Funcs.
        /// </summary>
        public static void FUN_02038B70(RecompContext ctx) {
            Patches.FUN_02038B70.Invoke(ctx);
        }

        public static void FUN_02038B84(RecompContext ctx) {
            Patches.FUN_02038B84.Invoke(ctx);
        }

        public static void FUN_02038BE0(RecompContext ctx) {
            Patches.FUN_02038BE0.Invoke(ctx);
        }

        public static void FUN_02038C60(RecompContext ctx) {
            Patches.FUN_02038C60.Invoke(ctx);
        }

        public static void FUN_02038CC4(RecompContext ctx) {
            Patches.FUN_02038CC4.Invoke(ctx);
        }

        public static void FUN_02038D40(RecompContext ctx) {
            Patches.FUN_02038D40.Invoke(ctx);
        }

        public static void FUN_02038E70(RecompContext ctx) {
            Patches.FUN_02038E70.Invoke(ctx);
        }

        public static void FUN_02038EF8(RecompContext ctx) {
            Patches.FUN_02038EF8.Invoke(ctx);
        }

        public static void FUN_02038F3C(RecompContext ctx) {
            Patches.FUN_02038F3C.Invoke(ctx);
        }

        public static void FUN_02038F68(RecompContext ctx) {
            Patches.FUN_02038F68.Invoke(ctx);
        }

        public static void FUN_02038FE0(RecompContext ctx) {
            Patches.FUN_02038FE0.Invoke(ctx);
        }

        public static void FUN_02039064(RecompContext ctx) {
            Patches.FUN_02039064.Invoke(ctx);
        }

        public static void FUN_020390D4(RecompContext ctx) {
            Patches.FUN_020390D4.Invoke(ctx);
        }

        public static void FUN_02039104(RecompContext ctx) {
            Patches.FUN_02039104.Invoke(ctx);
        }

        public static void FUN_02039160(RecompContext ctx) {
            Patches.FUN_02039160.Invoke(ctx);
        }

        public static void FUN_02039184(RecompContext ctx) {
            Patches.FUN_02039184.Invoke(ctx);
        }

        public static void FUN_020391B8(RecompContext ctx) {
            Patches.FUN_020391B8.Invoke(ctx);
        }

        public static void FUN_02039200(RecompContext ctx) {
            Patches.FUN_02039200.Invoke(ctx);
        }

        public static void FUN_02039228(RecompContext ctx) {
            Patches.FUN_02039228.Invoke(ctx);
        }

        public static void FUN_02039278(RecompContext ctx) {
            Patches.FUN_02039278.Invoke(ctx);
        }

        public static void FUN_020392AC(RecompContext ctx) {
            Patches.FUN_020392AC.Invoke(ctx);
        }

        public static void FUN_020392DC(RecompContext ctx) {
            Patches.FUN_020392DC.Invoke(ctx);
        }

        public static void FUN_0203932C(RecompContext ctx) {
            Patches.FUN_0203932C.Invoke(ctx);
        }

        public static void FUN_02039360(RecompContext ctx) {
            Patches.FUN_02039360.Invoke(ctx);
        }

        public static void FUN_020393B0(RecompContext ctx) {
            Patches.FUN_020393B0.Invoke(ctx);
        }

        public static void FUN_02039408(RecompContext ctx) {
            Patches.FUN_02039408.Invoke(ctx);
        }

        public static void FUN_02039418(RecompContext ctx) {
            Patches.FUN_02039418.Invoke(ctx);
        }

        public static void FUN_0203948C(RecompContext ctx) {
            Patches.FUN_0203948C.Invoke(ctx);
        }

        public static void FUN_020395A4(RecompContext ctx) {
            Patches.FUN_020395A4.Invoke(ctx);
        }

        public static void FUN_020395E4(RecompContext ctx) {
            Patches.FUN_020395E4.Invoke(ctx);
        }

        public static void FUN_0203961C(RecompContext ctx) {
            Patches.FUN_0203961C.Invoke(ctx);
        }

        public static void FUN_02039674(RecompContext ctx) {
            Patches.FUN_02039674.Invoke(ctx);
        }

        public static void FUN_020396AC(RecompContext ctx) {
            Patches.FUN_020396AC.Invoke(ctx);
        }

        public static void FUN_020396C8(RecompContext ctx) {
            Patches.FUN_020396C8.Invoke(ctx);
        }

        public static void FUN_020397D8(RecompContext ctx) {
            Patches.FUN_020397D8.Invoke(ctx);
        }

        public static void FUN_02039910(RecompContext ctx) {
            Patches.FUN_02039910.Invoke(ctx);
        }

        public static void FUN_02039944(RecompContext ctx) {
            Patches.FUN_02039944.Invoke(ctx);
        }

        public static void FUN_02039ABC(RecompContext ctx) {
            Patches.FUN_02039ABC.Invoke(ctx);
        }

        public static void FUN_02039B08(RecompContext ctx) {
            Patches.FUN_02039B08.Invoke(ctx);
        }

        public static void FUN_02039B70(RecompContext ctx) {
            Patches.FUN_02039B70.Invoke(ctx);
        }

        public static void FUN_02039BD0(RecompContext ctx) {
            Patches.FUN_02039BD0.Invoke(ctx);
        }

        /// <summary>
        /// FUN_02039C30 is the last entry, and a new one belongs above the two closing braces
        /// below: the first ends Funcs and the second ends the namespace block. A method placed
        /// after the first would fall outside the class, and a method cannot be declared directly
        /// in a namespace.
        /// </summary>
        public static void FUN_02039C30(RecompContext ctx) {
            Patches.FUN_02039C30.Invoke(ctx);
        }
    }
}
