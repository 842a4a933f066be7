/*
 * Gives class Funcs a set of public static entry points, each of which takes a RecompContext and
 * passes it unchanged to the method of the same name on Patches. No entry point reads or changes
 * the context, keeps state of its own or returns a value, so whatever a call does happens inside
 * the Patches method it reaches. Any state that successive calls share, and any order they need,
 * rests on that context object and on Patches, not on this class.
 */
using LibRecomp;
using System.Runtime.CompilerServices;
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        /// <summary>
        /// Every method below has this shape: a single call that hands ctx to Patches under the
        /// same name. The Funcs name and the Patches name must therefore stay in step, because each
        /// call is bound at compile time and renaming only one side stops the build.
        /// </summary>
        public static void FUN_03802064(RecompContext ctx) { Patches.FUN_03802064(ctx); }
        public static void FUN_03802068(RecompContext ctx) { Patches.FUN_03802068(ctx); }
        public static void FUN_03802078(RecompContext ctx) { Patches.FUN_03802078(ctx); }
        public static void FUN_03802094(RecompContext ctx) { Patches.FUN_03802094(ctx); }
        public static void FUN_0380210C(RecompContext ctx) { Patches.FUN_0380210C(ctx); }
        public static void FUN_0380224C(RecompContext ctx) { Patches.FUN_0380224C(ctx); }
        public static void FUN_03802258(RecompContext ctx) { Patches.FUN_03802258(ctx); }
        public static void FUN_03802264(RecompContext ctx) { Patches.FUN_03802264(ctx); }
        public static void FUN_03802314(RecompContext ctx) { Patches.FUN_03802314(ctx); }
        public static void FUN_03802320(RecompContext ctx) { Patches.FUN_03802320(ctx); }
        /// <summary>
        /// Names with the static_1_ prefix are forwarded in exactly the same way as the FUN_ ones,
        /// and the prefix changes nothing about how the call is made.
        /// </summary>
        public static void static_1_03802334(RecompContext ctx) { Patches.static_1_03802334(ctx); }
        public static void FUN_03802340(RecompContext ctx) { Patches.FUN_03802340(ctx); }
        public static void FUN_03802358(RecompContext ctx) { Patches.FUN_03802358(ctx); }
        public static void FUN_03802470(RecompContext ctx) { Patches.FUN_03802470(ctx); }
        public static void FUN_038025C8(RecompContext ctx) { Patches.FUN_038025C8(ctx); }
        public static void FUN_038025D0(RecompContext ctx) { Patches.FUN_038025D0(ctx); }
        public static void FUN_038025EC(RecompContext ctx) { Patches.FUN_038025EC(ctx); }
        public static void static_1_03802610(RecompContext ctx) { Patches.static_1_03802610(ctx); }
        public static void FUN_0380263C(RecompContext ctx) { Patches.FUN_0380263C(ctx); }
        public static void static_1_03802654(RecompContext ctx) { Patches.static_1_03802654(ctx); }
        public static void FUN_03802680(RecompContext ctx) { Patches.FUN_03802680(ctx); }
        public static void FUN_038026C8(RecompContext ctx) { Patches.FUN_038026C8(ctx); }
        public static void static_1_03802736(RecompContext ctx) { Patches.static_1_03802736(ctx); }
        public static void FUN_03802744(RecompContext ctx) { Patches.FUN_03802744(ctx); }
        public static void static_1_03802758(RecompContext ctx) { Patches.static_1_03802758(ctx); }
        public static void FUN_03802768(RecompContext ctx) { Patches.FUN_03802768(ctx); }
        public static void FUN_03802780(RecompContext ctx) { Patches.FUN_03802780(ctx); }
        public static void static_1_038027FE(RecompContext ctx) { Patches.static_1_038027FE(ctx); }
        public static void FUN_0380280C(RecompContext ctx) { Patches.FUN_0380280C(ctx); }
        public static void FUN_03802830(RecompContext ctx) { Patches.FUN_03802830(ctx); }
        public static void static_1_038028AC(RecompContext ctx) { Patches.static_1_038028AC(ctx); }
        public static void FUN_038028B8(RecompContext ctx) { Patches.FUN_038028B8(ctx); }
        public static void FUN_038028E0(RecompContext ctx) { Patches.FUN_038028E0(ctx); }
        public static void static_1_0380295C(RecompContext ctx) { Patches.static_1_0380295C(ctx); }
        public static void FUN_03802968(RecompContext ctx) { Patches.FUN_03802968(ctx); }
        public static void FUN_03802990(RecompContext ctx) { Patches.FUN_03802990(ctx); }
        public static void FUN_038029F8(RecompContext ctx) { Patches.FUN_038029F8(ctx); }
        public static void static_1_03802A60(RecompContext ctx) { Patches.static_1_03802A60(ctx); }
        public static void static_1_03802A8C(RecompContext ctx) { Patches.static_1_03802A8C(ctx); }
        public static void static_1_03802AB8(RecompContext ctx) { Patches.static_1_03802AB8(ctx); }
        public static void static_1_03802AE4(RecompContext ctx) { Patches.static_1_03802AE4(ctx); }
        public static void FUN_03802B40(RecompContext ctx) { Patches.FUN_03802B40(ctx); }
        public static void FUN_03802B6C(RecompContext ctx) { Patches.FUN_03802B6C(ctx); }
        public static void FUN_03802BFC(RecompContext ctx) { Patches.FUN_03802BFC(ctx); }
        public static void FUN_03802C08(RecompContext ctx) { Patches.FUN_03802C08(ctx); }
        public static void FUN_03802C14(RecompContext ctx) { Patches.FUN_03802C14(ctx); }
        public static void FUN_03802C20(RecompContext ctx) { Patches.FUN_03802C20(ctx); }
        public static void FUN_03802C2C(RecompContext ctx) { Patches.FUN_03802C2C(ctx); }
        public static void FUN_03802C44(RecompContext ctx) { Patches.FUN_03802C44(ctx); }
        public static void FUN_03802D34(RecompContext ctx) { Patches.FUN_03802D34(ctx); }
        public static void static_1_03802E3A(RecompContext ctx) { Patches.static_1_03802E3A(ctx); }
        public static void FUN_03802E7E(RecompContext ctx) { Patches.FUN_03802E7E(ctx); }
        public static void FUN_03802E9A(RecompContext ctx) { Patches.FUN_03802E9A(ctx); }
        public static void FUN_03802EB8(RecompContext ctx) { Patches.FUN_03802EB8(ctx); }
        public static void FUN_03802EBE(RecompContext ctx) { Patches.FUN_03802EBE(ctx); }
        public static void FUN_03802EC2(RecompContext ctx) { Patches.FUN_03802EC2(ctx); }
        public static void FUN_03802EE4(RecompContext ctx) { Patches.FUN_03802EE4(ctx); }
        public static void FUN_03802EF0(RecompContext ctx) { Patches.FUN_03802EF0(ctx); }
        public static void FUN_03802EFC(RecompContext ctx) { Patches.FUN_03802EFC(ctx); }
        public static void FUN_03802F48(RecompContext ctx) { Patches.FUN_03802F48(ctx); }
        public static void FUN_03802FF0(RecompContext ctx) { Patches.FUN_03802FF0(ctx); }
        public static void FUN_03803008(RecompContext ctx) { Patches.FUN_03803008(ctx); }
        public static void static_1_0380309A(RecompContext ctx) { Patches.static_1_0380309A(ctx); }
        public static void static_1_038030A2(RecompContext ctx) { Patches.static_1_038030A2(ctx); }
        public static void FUN_038030B4(RecompContext ctx) { Patches.FUN_038030B4(ctx); }
        public static void static_1_038030C4(RecompContext ctx) { Patches.static_1_038030C4(ctx); }
        public static void static_1_038030CE(RecompContext ctx) { Patches.static_1_038030CE(ctx); }
        public static void static_1_038030E4(RecompContext ctx) { Patches.static_1_038030E4(ctx); }
        public static void FUN_0380310C(RecompContext ctx) { Patches.FUN_0380310C(ctx); }
        public static void static_1_03803110(RecompContext ctx) { Patches.static_1_03803110(ctx); }
        public static void FUN_03803112(RecompContext ctx) { Patches.FUN_03803112(ctx); }
        public static void FUN_03803118(RecompContext ctx) { Patches.FUN_03803118(ctx); }
        public static void static_1_0380312E(RecompContext ctx) { Patches.static_1_0380312E(ctx); }
        public static void FUN_0380314C(RecompContext ctx) { Patches.FUN_0380314C(ctx); }
        public static void FUN_0380328C(RecompContext ctx) { Patches.FUN_0380328C(ctx); }
        public static void FUN_038032BC(RecompContext ctx) { Patches.FUN_038032BC(ctx); }
        public static void FUN_0380342C(RecompContext ctx) { Patches.FUN_0380342C(ctx); }
        public static void static_1_03803430(RecompContext ctx) { Patches.static_1_03803430(ctx); }
        public static void FUN_03803434(RecompContext ctx) { Patches.FUN_03803434(ctx); }
        public static void static_1_0380344C(RecompContext ctx) { Patches.static_1_0380344C(ctx); }
        public static void FUN_038034AC(RecompContext ctx) { Patches.FUN_038034AC(ctx); }
        public static void FUN_038035F8(RecompContext ctx) { Patches.FUN_038035F8(ctx); }
        public static void FUN_03803730(RecompContext ctx) { Patches.FUN_03803730(ctx); }
        public static void FUN_038037F0(RecompContext ctx) { Patches.FUN_038037F0(ctx); }
        public static void FUN_03803814(RecompContext ctx) { Patches.FUN_03803814(ctx); }
        public static void FUN_038038E8(RecompContext ctx) { Patches.FUN_038038E8(ctx); }
        public static void FUN_0380390C(RecompContext ctx) { Patches.FUN_0380390C(ctx); }
        public static void FUN_03803948(RecompContext ctx) { Patches.FUN_03803948(ctx); }
        public static void FUN_038039A8(RecompContext ctx) { Patches.FUN_038039A8(ctx); }
        public static void FUN_03803AF8(RecompContext ctx) { Patches.FUN_03803AF8(ctx); }
        public static void FUN_03803B00(RecompContext ctx) { Patches.FUN_03803B00(ctx); }
        public static void FUN_03803B78(RecompContext ctx) { Patches.FUN_03803B78(ctx); }
        /// <summary>
        /// None of these wrappers catches anything, so an exception thrown inside a Patches method
        /// reaches the caller of the Funcs method unchanged.
        /// </summary>
        public static void FUN_03803B84(RecompContext ctx) { Patches.FUN_03803B84(ctx); }
        public static void FUN_03803BB4(RecompContext ctx) { Patches.FUN_03803BB4(ctx); }
        public static void FUN_03803BC0(RecompContext ctx) { Patches.FUN_03803BC0(ctx); }
        public static void FUN_03803BC8(RecompContext ctx) { Patches.FUN_03803BC8(ctx); }
        public static void FUN_03803BE0(RecompContext ctx) { Patches.FUN_03803BE0(ctx); }
        public static void FUN_03803BFC(RecompContext ctx) { Patches.FUN_03803BFC(ctx); }
        public static void FUN_03803C10(RecompContext ctx) { Patches.FUN_03803C10(ctx); }
        public static void FUN_03803C28(RecompContext ctx) { Patches.FUN_03803C28(ctx); }
        public static void static_1_03803C3E(RecompContext ctx) { Patches.static_1_03803C3E(ctx); }
        public static void FUN_03803C40(RecompContext ctx) { Patches.FUN_03803C40(ctx); }
        public static void static_1_03803C5A(RecompContext ctx) { Patches.static_1_03803C5A(ctx); }
        public static void FUN_03803C98(RecompContext ctx) { Patches.FUN_03803C98(ctx); }
        public static void FUN_03803CA4(RecompContext ctx) { Patches.FUN_03803CA4(ctx); }
        public static void FUN_03803CB0(RecompContext ctx) { Patches.FUN_03803CB0(ctx); }
        public static void static_1_03803CC0(RecompContext ctx) { Patches.static_1_03803CC0(ctx); }
        public static void FUN_03803CD0(RecompContext ctx) { Patches.FUN_03803CD0(ctx); }
        public static void static_1_03803CD8(RecompContext ctx) { Patches.static_1_03803CD8(ctx); }
        public static void FUN_03803CF0(RecompContext ctx) { Patches.FUN_03803CF0(ctx); }
        public static void FUN_03803D24(RecompContext ctx) { Patches.FUN_03803D24(ctx); }
        public static void static_1_03803D42(RecompContext ctx) { Patches.static_1_03803D42(ctx); }
        public static void FUN_03803D52(RecompContext ctx) { Patches.FUN_03803D52(ctx); }
        public static void static_1_03803D68(RecompContext ctx) { Patches.static_1_03803D68(ctx); }
        public static void static_1_03803D80(RecompContext ctx) { Patches.static_1_03803D80(ctx); }
        public static void FUN_03803D8C(RecompContext ctx) { Patches.FUN_03803D8C(ctx); }
        public static void FUN_03803D98(RecompContext ctx) { Patches.FUN_03803D98(ctx); }
        public static void FUN_03803DD4(RecompContext ctx) { Patches.FUN_03803DD4(ctx); }
        public static void FUN_03803E00(RecompContext ctx) { Patches.FUN_03803E00(ctx); }
        public static void static_1_03803E36(RecompContext ctx) { Patches.static_1_03803E36(ctx); }
        public static void FUN_03803E96(RecompContext ctx) { Patches.FUN_03803E96(ctx); }
        public static void FUN_03803EC4(RecompContext ctx) { Patches.FUN_03803EC4(ctx); }
        public static void FUN_03803F04(RecompContext ctx) { Patches.FUN_03803F04(ctx); }
        public static void FUN_03803F10(RecompContext ctx) { Patches.FUN_03803F10(ctx); }
        public static void FUN_03803F1C(RecompContext ctx) { Patches.FUN_03803F1C(ctx); }
        public static void FUN_03803F40(RecompContext ctx) { Patches.FUN_03803F40(ctx); }
        public static void FUN_03803F6C(RecompContext ctx) { Patches.FUN_03803F6C(ctx); }
        public static void FUN_03803FA8(RecompContext ctx) { Patches.FUN_03803FA8(ctx); }
        public static void FUN_03803FCC(RecompContext ctx) { Patches.FUN_03803FCC(ctx); }
        public static void FUN_03804034(RecompContext ctx) { Patches.FUN_03804034(ctx); }
        public static void FUN_0380406C(RecompContext ctx) { Patches.FUN_0380406C(ctx); }
        public static void FUN_038040B0(RecompContext ctx) { Patches.FUN_038040B0(ctx); }
        public static void static_1_038040CE(RecompContext ctx) { Patches.static_1_038040CE(ctx); }
        public static void FUN_03804118(RecompContext ctx) { Patches.FUN_03804118(ctx); }
        public static void FUN_03804130(RecompContext ctx) { Patches.FUN_03804130(ctx); }
        public static void static_1_0380414E(RecompContext ctx) { Patches.static_1_0380414E(ctx); }
        public static void FUN_03804198(RecompContext ctx) { Patches.FUN_03804198(ctx); }
        public static void FUN_038041B0(RecompContext ctx) { Patches.FUN_038041B0(ctx); }
        public static void FUN_0380420C(RecompContext ctx) { Patches.FUN_0380420C(ctx); }
        public static void static_1_03804232(RecompContext ctx) { Patches.static_1_03804232(ctx); }
        public static void FUN_03804258(RecompContext ctx) { Patches.FUN_03804258(ctx); }
        public static void FUN_0380426C(RecompContext ctx) { Patches.FUN_0380426C(ctx); }
        public static void static_1_03804292(RecompContext ctx) { Patches.static_1_03804292(ctx); }
        public static void FUN_038042B8(RecompContext ctx) { Patches.FUN_038042B8(ctx); }
        public static void FUN_038042CC(RecompContext ctx) { Patches.FUN_038042CC(ctx); }
        public static void FUN_0380430C(RecompContext ctx) { Patches.FUN_0380430C(ctx); }
        public static void FUN_03804364(RecompContext ctx) { Patches.FUN_03804364(ctx); }
        public static void FUN_038043DC(RecompContext ctx) { Patches.FUN_038043DC(ctx); }
        public static void FUN_03804424(RecompContext ctx) { Patches.FUN_03804424(ctx); }
        public static void FUN_0380442C(RecompContext ctx) { Patches.FUN_0380442C(ctx); }
        public static void FUN_03804438(RecompContext ctx) { Patches.FUN_03804438(ctx); }
        public static void FUN_03804540(RecompContext ctx) { Patches.FUN_03804540(ctx); }
        public static void FUN_0380454C(RecompContext ctx) { Patches.FUN_0380454C(ctx); }
        public static void FUN_03804558(RecompContext ctx) { Patches.FUN_03804558(ctx); }
        public static void FUN_03804564(RecompContext ctx) { Patches.FUN_03804564(ctx); }
        public static void FUN_03804570(RecompContext ctx) { Patches.FUN_03804570(ctx); }
        public static void FUN_0380458C(RecompContext ctx) { Patches.FUN_0380458C(ctx); }
        public static void FUN_03804624(RecompContext ctx) { Patches.FUN_03804624(ctx); }
        public static void FUN_03804664(RecompContext ctx) { Patches.FUN_03804664(ctx); }
        public static void FUN_03804698(RecompContext ctx) { Patches.FUN_03804698(ctx); }
        public static void FUN_038046A8(RecompContext ctx) { Patches.FUN_038046A8(ctx); }
        public static void FUN_038046D8(RecompContext ctx) { Patches.FUN_038046D8(ctx); }
        public static void FUN_03804734(RecompContext ctx) { Patches.FUN_03804734(ctx); }
        public static void FUN_03804740(RecompContext ctx) { Patches.FUN_03804740(ctx); }
        public static void FUN_03804760(RecompContext ctx) { Patches.FUN_03804760(ctx); }
        public static void static_1_038047CA(RecompContext ctx) { Patches.static_1_038047CA(ctx); }
        public static void FUN_038047D0(RecompContext ctx) { Patches.FUN_038047D0(ctx); }
        public static void static_1_038047DE(RecompContext ctx) { Patches.static_1_038047DE(ctx); }
        public static void FUN_038047F0(RecompContext ctx) { Patches.FUN_038047F0(ctx); }
        public static void FUN_0380481C(RecompContext ctx) { Patches.FUN_0380481C(ctx); }
        public static void FUN_03804850(RecompContext ctx) { Patches.FUN_03804850(ctx); }
        public static void FUN_03804908(RecompContext ctx) { Patches.FUN_03804908(ctx); }
        public static void FUN_03804938(RecompContext ctx) { Patches.FUN_03804938(ctx); }
        public static void FUN_0380494C(RecompContext ctx) { Patches.FUN_0380494C(ctx); }
        public static void FUN_03804960(RecompContext ctx) { Patches.FUN_03804960(ctx); }
        public static void FUN_03804994(RecompContext ctx) { Patches.FUN_03804994(ctx); }
        public static void FUN_038049A0(RecompContext ctx) { Patches.FUN_038049A0(ctx); }
        public static void FUN_038049AC(RecompContext ctx) { Patches.FUN_038049AC(ctx); }
        public static void FUN_038049C8(RecompContext ctx) { Patches.FUN_038049C8(ctx); }
        public static void FUN_038049D4(RecompContext ctx) { Patches.FUN_038049D4(ctx); }
        public static void static_1_038049E0(RecompContext ctx) { Patches.static_1_038049E0(ctx); }
        public static void FUN_038049E6(RecompContext ctx) { Patches.FUN_038049E6(ctx); }
        public static void FUN_038049FC(RecompContext ctx) { Patches.FUN_038049FC(ctx); }
        public static void FUN_03804A70(RecompContext ctx) { Patches.FUN_03804A70(ctx); }
        public static void FUN_03804A7C(RecompContext ctx) { Patches.FUN_03804A7C(ctx); }
        public static void FUN_03804A88(RecompContext ctx) { Patches.FUN_03804A88(ctx); }
        public static void static_1_03804AB4(RecompContext ctx) { Patches.static_1_03804AB4(ctx); }
        public static void FUN_03804ABA(RecompContext ctx) { Patches.FUN_03804ABA(ctx); }
        public static void static_1_03804AFC(RecompContext ctx) { Patches.static_1_03804AFC(ctx); }
        public static void FUN_03804B20(RecompContext ctx) { Patches.FUN_03804B20(ctx); }
        public static void FUN_03804B22(RecompContext ctx) { Patches.FUN_03804B22(ctx); }
        public static void static_1_03804B26(RecompContext ctx) { Patches.static_1_03804B26(ctx); }
        public static void static_1_03804B56(RecompContext ctx) { Patches.static_1_03804B56(ctx); }
        public static void FUN_03804B74(RecompContext ctx) { Patches.FUN_03804B74(ctx); }
        public static void FUN_03804B80(RecompContext ctx) { Patches.FUN_03804B80(ctx); }
        public static void FUN_03804BA4(RecompContext ctx) { Patches.FUN_03804BA4(ctx); }
        public static void FUN_03804BC8(RecompContext ctx) { Patches.FUN_03804BC8(ctx); }
        public static void FUN_03804BD4(RecompContext ctx) { Patches.FUN_03804BD4(ctx); }
        public static void static_1_03804C0E(RecompContext ctx) { Patches.static_1_03804C0E(ctx); }
        public static void FUN_03804C44(RecompContext ctx) { Patches.FUN_03804C44(ctx); }
        public static void static_1_03804C48(RecompContext ctx) { Patches.static_1_03804C48(ctx); }
        public static void static_1_03804C56(RecompContext ctx) { Patches.static_1_03804C56(ctx); }
        public static void FUN_03804CEE(RecompContext ctx) { Patches.FUN_03804CEE(ctx); }
        public static void FUN_03804D10(RecompContext ctx) { Patches.FUN_03804D10(ctx); }
        public static void FUN_03804D1C(RecompContext ctx) { Patches.FUN_03804D1C(ctx); }
        public static void static_1_03804D64(RecompContext ctx) { Patches.static_1_03804D64(ctx); }
        public static void FUN_03804D6A(RecompContext ctx) { Patches.FUN_03804D6A(ctx); }
        public static void static_1_03804D78(RecompContext ctx) { Patches.static_1_03804D78(ctx); }
        public static void FUN_03804D8C(RecompContext ctx) { Patches.FUN_03804D8C(ctx); }
        /// <summary>
        /// Like every method before it, this one adds no check of its own, so a null ctx is passed
        /// to Patches as it is.
        /// </summary>
        public static void static_1_03804DB4(RecompContext ctx) { Patches.static_1_03804DB4(ctx); }
    }
}
