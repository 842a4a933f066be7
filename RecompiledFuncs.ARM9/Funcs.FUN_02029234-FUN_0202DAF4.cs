/*
 * Groups thin entry points, each taking a RecompContext and passing it straight to the member of
 * the same name under Funcs.Patches by calling Invoke on it. None of these methods reads, changes
 * or checks ctx itself, and none returns a value. Whatever a call produces comes from that Invoke
 * call, either through the context it was handed or through other state. Funcs is declared
 * partial, so these methods become members of the one Funcs class when compiled. The methods do
 * not call one another and share no state in this file, so they can be called in any order.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        /// <summary>
        /// Each method in this class has this shape: public static, void, a single RecompContext
        /// parameter, and one statement that calls Invoke on the Patches member with the same name.
        /// Changing what one of them does therefore means changing that member, because the wrapper
        /// holds no logic of its own.
        /// </summary>
        public static void FUN_02029234(RecompContext ctx)
        {
            // ctx is passed on as received. A null context goes through unchecked, and an
            // exception thrown by Invoke reaches the caller, because nothing here catches it.
            Funcs.Patches.FUN_02029234.Invoke(ctx);
        }
        
        public static void FUN_0202924C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202924C.Invoke(ctx);
        }
        
        public static void FUN_020292B0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020292B0.Invoke(ctx);
        }
        
        public static void FUN_020293B8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020293B8.Invoke(ctx);
        }
        
        public static void FUN_020293E4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020293E4.Invoke(ctx);
        }
        
        public static void FUN_0202940C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202940C.Invoke(ctx);
        }
        
        public static void FUN_02029428(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029428.Invoke(ctx);
        }
        
        public static void FUN_02029458(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029458.Invoke(ctx);
        }
        
        public static void FUN_0202957C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202957C.Invoke(ctx);
        }
        
        public static void FUN_02029644(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029644.Invoke(ctx);
        }
        
        public static void FUN_020297A4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020297A4.Invoke(ctx);
        }
        
        public static void FUN_020297B8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020297B8.Invoke(ctx);
        }
        
        public static void FUN_02029854(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029854.Invoke(ctx);
        }
        
        public static void FUN_0202988C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202988C.Invoke(ctx);
        }
        
        public static void FUN_020299BC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020299BC.Invoke(ctx);
        }
        
        public static void FUN_020299D0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020299D0.Invoke(ctx);
        }
        
        public static void FUN_020299F0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020299F0.Invoke(ctx);
        }
        
        public static void FUN_02029A20(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029A20.Invoke(ctx);
        }
        
        public static void FUN_02029A44(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029A44.Invoke(ctx);
        }
        
        public static void FUN_02029A48(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029A48.Invoke(ctx);
        }
        
        public static void FUN_02029A78(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029A78.Invoke(ctx);
        }
        
        public static void FUN_02029AF8(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029AF8.Invoke(ctx);
        }
        
        public static void FUN_02029B08(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029B08.Invoke(ctx);
        }
        
        public static void FUN_02029B50(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029B50.Invoke(ctx);
        }
        
        public static void FUN_02029B5C(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029B5C.Invoke(ctx);
        }
        
        public static void FUN_02029BA0(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029BA0.Invoke(ctx);
        }
        
        public static void FUN_02029BD8(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029BD8.Invoke(ctx);
        }
        
        public static void FUN_02029BE4(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029BE4.Invoke(ctx);
        }
        
        public static void FUN_02029C24(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029C24.Invoke(ctx);
        }
        
        public static void FUN_02029C78(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029C78.Invoke(ctx);
        }
        
        public static void FUN_02029ED8(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029ED8.Invoke(ctx);
        }
        
        public static void FUN_02029EF0(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029EF0.Invoke(ctx);
        }
        
        public static void FUN_02029F1C(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029F1C.Invoke(ctx);
        }
        
        public static void FUN_02029FB0(RecompContext ctx)
        {
            Funcs.Patches.FUN_02029FB0.Invoke(ctx);
        }
        
        public static void FUN_0202A028(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A028.Invoke(ctx);
        }
        
        public static void FUN_0202A038(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A038.Invoke(ctx);
        }
        
        public static void FUN_0202A048(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A048.Invoke(ctx);
        }
        
        public static void FUN_0202A05C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A05C.Invoke(ctx);
        }
        
        public static void FUN_0202A080(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A080.Invoke(ctx);
        }
        
        public static void FUN_0202A0E8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A0E8.Invoke(ctx);
        }
        
        public static void FUN_0202A110(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A110.Invoke(ctx);
        }
        
        public static void FUN_0202A134(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A134.Invoke(ctx);
        }
        
        public static void FUN_0202A15C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A15C.Invoke(ctx);
        }
        
        public static void FUN_0202A384(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A384.Invoke(ctx);
        }
        
        public static void FUN_0202A5F0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A5F0.Invoke(ctx);
        }
        
        public static void FUN_0202A604(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A604.Invoke(ctx);
        }
        
        public static void FUN_0202A620(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A620.Invoke(ctx);
        }
        
        public static void FUN_0202A770(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A770.Invoke(ctx);
        }
        
        public static void FUN_0202A8B0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A8B0.Invoke(ctx);
        }
        
        public static void FUN_0202A8D0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A8D0.Invoke(ctx);
        }
        
        public static void FUN_0202A8FC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A8FC.Invoke(ctx);
        }
        
        public static void FUN_0202A90C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A90C.Invoke(ctx);
        }
        
        public static void FUN_0202A9B4(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A9B4.Invoke(ctx);
        }
        
        public static void FUN_0202A9C0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A9C0.Invoke(ctx);
        }
        
        public static void FUN_0202A9D8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A9D8.Invoke(ctx);
        }
        
        public static void FUN_0202A9EC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202A9EC.Invoke(ctx);
        }
        
        public static void FUN_0202AA08(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AA08.Invoke(ctx);
        }
        
        public static void FUN_0202AA80(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AA80.Invoke(ctx);
        }
        
        public static void FUN_0202AA8C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AA8C.Invoke(ctx);
        }
        
        public static void FUN_0202AAA4(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AAA4.Invoke(ctx);
        }
        
        public static void FUN_0202AAB8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AAB8.Invoke(ctx);
        }
        
        public static void FUN_0202AAD4(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AAD4.Invoke(ctx);
        }
        
        public static void FUN_0202AAF0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AAF0.Invoke(ctx);
        }
        
        public static void FUN_0202AAFC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AAFC.Invoke(ctx);
        }
        
        public static void FUN_0202AB14(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AB14.Invoke(ctx);
        }
        
        public static void FUN_0202AB28(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AB28.Invoke(ctx);
        }
        
        public static void FUN_0202AB38(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AB38.Invoke(ctx);
        }
        
        public static void FUN_0202ABD4(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202ABD4.Invoke(ctx);
        }
        
        public static void FUN_0202ABE0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202ABE0.Invoke(ctx);
        }
        
        public static void FUN_0202ABF8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202ABF8.Invoke(ctx);
        }
        
        public static void FUN_0202AC0C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AC0C.Invoke(ctx);
        }
        
        public static void FUN_0202AC60(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AC60.Invoke(ctx);
        }
        
        public static void FUN_0202AD0C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AD0C.Invoke(ctx);
        }
        
        public static void FUN_0202AD18(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AD18.Invoke(ctx);
        }
        
        public static void FUN_0202AD30(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AD30.Invoke(ctx);
        }
        
        public static void FUN_0202AD64(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AD64.Invoke(ctx);
        }
        
        public static void FUN_0202AD90(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AD90.Invoke(ctx);
        }
        
        public static void FUN_0202AEC8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202AEC8.Invoke(ctx);
        }
        
        public static void FUN_0202B020(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B020.Invoke(ctx);
        }

        public static void FUN_0202B040(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B040.Invoke(ctx);
        }
        
        public static void FUN_0202B05C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B05C.Invoke(ctx);
        }
        
        public static void FUN_0202B080(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B080.Invoke(ctx);
        }
        
        public static void FUN_0202B094(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B094.Invoke(ctx);
        }
        
        public static void FUN_0202B0BC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B0BC.Invoke(ctx);
        }
        
        public static void FUN_0202B1A4(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B1A4.Invoke(ctx);
        }
        
        public static void FUN_0202B228(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B228.Invoke(ctx);
        }
        
        public static void FUN_0202B234(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B234.Invoke(ctx);
        }
        
        public static void FUN_0202B240(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B240.Invoke(ctx);
        }
        
        public static void FUN_0202B2F8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B2F8.Invoke(ctx);
        }
        
        public static void FUN_0202B398(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B398.Invoke(ctx);
        }
        
        public static void FUN_0202B3C8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B3C8.Invoke(ctx);
        }
        
        public static void FUN_0202B44C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B44C.Invoke(ctx);
        }
        
        public static void FUN_0202B450(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B450.Invoke(ctx);
        }
        
        public static void FUN_0202B470(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B470.Invoke(ctx);
        }
        
        public static void FUN_0202B620(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B620.Invoke(ctx);
        }

        public static void FUN_0202B638(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B638.Invoke(ctx);
        }
        
        public static void FUN_0202B660(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B660.Invoke(ctx);
        }

        public static void FUN_0202B670(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B670.Invoke(ctx);
        }
        
        public static void FUN_0202B838(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B838.Invoke(ctx);
        }
        
        public static void FUN_0202B96C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B96C.Invoke(ctx);
        }
        
        public static void FUN_0202B9BC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202B9BC.Invoke(ctx);
        }
        
        public static void FUN_0202BA0C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202BA0C.Invoke(ctx);
        }
        
        public static void FUN_0202BA74(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202BA74.Invoke(ctx);
        }
        
        public static void FUN_0202BAE0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202BAE0.Invoke(ctx);
        }
        
        public static void FUN_0202BB48(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202BB48.Invoke(ctx);
        }
        
        public static void FUN_0202BDDC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202BDDC.Invoke(ctx);
        }
        
        public static void FUN_0202BE24(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202BE24.Invoke(ctx);
        }
        
        public static void FUN_0202BF98(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202BF98.Invoke(ctx);
        }
        
        public static void FUN_0202BFC0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202BFC0.Invoke(ctx);
        }
        
        public static void FUN_0202C05C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C05C.Invoke(ctx);
        }
        
        public static void FUN_0202C06C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C06C.Invoke(ctx);
        }
        
        public static void FUN_0202C0A0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C0A0.Invoke(ctx);
        }
        
        public static void FUN_0202C0F0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C0F0.Invoke(ctx);
        }
        
        public static void FUN_0202C11C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C11C.Invoke(ctx);
        }
        
        public static void FUN_0202C1EC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C1EC.Invoke(ctx);
        }
        
        public static void FUN_0202C1F8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C1F8.Invoke(ctx);
        }
        
        public static void FUN_0202C200(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C200.Invoke(ctx);
        }
        
        public static void FUN_0202C208(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C208.Invoke(ctx);
        }
        
        public static void FUN_0202C22C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C22C.Invoke(ctx);
        }
        
        public static void FUN_0202C230(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C230.Invoke(ctx);
        }
        
        public static void FUN_0202C254(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C254.Invoke(ctx);
        }
        
        public static void FUN_0202C288(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C288.Invoke(ctx);
        }
        
        public static void FUN_0202C298(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C298.Invoke(ctx);
        }
        
        public static void FUN_0202C2FC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C2FC.Invoke(ctx);
        }
        
        public static void FUN_0202C328(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C328.Invoke(ctx);
        }
        
        public static void FUN_0202C360(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C360.Invoke(ctx);
        }
        
        public static void FUN_0202C3F8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C3F8.Invoke(ctx);
        }
        
        public static void FUN_0202C400(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C400.Invoke(ctx);
        }
        
        public static void FUN_0202C408(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C408.Invoke(ctx);
        }
        
        public static void FUN_0202C418(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C418.Invoke(ctx);
        }
        
        public static void FUN_0202C420(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C420.Invoke(ctx);
        }
        
        public static void FUN_0202C424(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C424.Invoke(ctx);
        }
        
        public static void FUN_0202C4A0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C4A0.Invoke(ctx);
        }
        
        public static void FUN_0202C4BC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C4BC.Invoke(ctx);
        }
        
        public static void FUN_0202C4E8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C4E8.Invoke(ctx);
        }
        
        public static void FUN_0202C4FC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C4FC.Invoke(ctx);
        }
        
        public static void FUN_0202C518(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C518.Invoke(ctx);
        }
        
        public static void FUN_0202C598(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C598.Invoke(ctx);
        }
        
        public static void FUN_0202C5C8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C5C8.Invoke(ctx);
        }
        
        public static void FUN_0202C5EC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C5EC.Invoke(ctx);
        }
        
        public static void FUN_0202C600(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C600.Invoke(ctx);
        }
        
        public static void FUN_0202C6A0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C6A0.Invoke(ctx);
        }
        
        public static void FUN_0202C6AC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C6AC.Invoke(ctx);
        }
        
        public static void FUN_0202C6C4(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C6C4.Invoke(ctx);
        }
        
        public static void FUN_0202C814(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C814.Invoke(ctx);
        }
        
        public static void FUN_0202C918(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C918.Invoke(ctx);
        }
        
        public static void FUN_0202C964(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C964.Invoke(ctx);
        }
        
        public static void FUN_0202C9C4(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202C9C4.Invoke(ctx);
        }
        
        public static void FUN_0202CA60(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CA60.Invoke(ctx);
        }
        
        public static void FUN_0202CAFC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CAFC.Invoke(ctx);
        }
        
        public static void FUN_0202CB14(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CB14.Invoke(ctx);
        }
        
        public static void FUN_0202CB28(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CB28.Invoke(ctx);
        }
        
        public static void FUN_0202CB4C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CB4C.Invoke(ctx);
        }
        
        public static void FUN_0202CBC0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CBC0.Invoke(ctx);
        }
        
        public static void FUN_0202CBE8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CBE8.Invoke(ctx);
        }
        
        public static void FUN_0202CC0C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CC0C.Invoke(ctx);
        }
        
        public static void FUN_0202CDAC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CDAC.Invoke(ctx);
        }
        
        public static void FUN_0202CDB0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CDB0.Invoke(ctx);
        }
        
        public static void FUN_0202CEF0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CEF0.Invoke(ctx);
        }
        
        public static void FUN_0202CFC8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202CFC8.Invoke(ctx);
        }
        
        public static void FUN_0202D008(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D008.Invoke(ctx);
        }
        
        public static void FUN_0202D024(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D024.Invoke(ctx);
        }
        
        public static void FUN_0202D038(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D038.Invoke(ctx);
        }
        
        public static void FUN_0202D040(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D040.Invoke(ctx);
        }
        
        public static void FUN_0202D04C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D04C.Invoke(ctx);
        }
        
        public static void FUN_0202D084(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D084.Invoke(ctx);
        }
        
        public static void FUN_0202D0CC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D0CC.Invoke(ctx);
        }
        
        public static void FUN_0202D0D8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D0D8.Invoke(ctx);
        }
        
        public static void FUN_0202D114(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D114.Invoke(ctx);
        }
        
        public static void FUN_0202D118(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D118.Invoke(ctx);
        }
        
        public static void FUN_0202D12C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D12C.Invoke(ctx);
        }
        
        public static void FUN_0202D154(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D154.Invoke(ctx);
        }
        
        public static void FUN_0202D170(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D170.Invoke(ctx);
        }
        
        public static void FUN_0202D18C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D18C.Invoke(ctx);
        }
        
        public static void FUN_0202D1A8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D1A8.Invoke(ctx);
        }
        
        public static void FUN_0202D1C4(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D1C4.Invoke(ctx);
        }
        
        public static void FUN_0202D1E0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D1E0.Invoke(ctx);
        }
        
        public static void FUN_0202D1FC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D1FC.Invoke(ctx);
        }
        
        public static void FUN_0202D204(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D204.Invoke(ctx);
        }
        
        public static void FUN_0202D23C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D23C.Invoke(ctx);
        }
        
        public static void FUN_0202D264(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D264.Invoke(ctx);
        }
        
        public static void FUN_0202D290(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D290.Invoke(ctx);
        }
        
        public static void FUN_0202D2EC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D2EC.Invoke(ctx);
        }
        
        public static void FUN_0202D358(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D358.Invoke(ctx);
        }
        
        public static void FUN_0202D3B8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D3B8.Invoke(ctx);
        }
        
        public static void FUN_0202D400(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D400.Invoke(ctx);
        }
        
        public static void FUN_0202D428(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D428.Invoke(ctx);
        }
        
        public static void FUN_0202D478(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D478.Invoke(ctx);
        }
        
        public static void FUN_0202D504(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D504.Invoke(ctx);
        }
        
        public static void FUN_0202D55C(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D55C.Invoke(ctx);
        }
        
        public static void FUN_0202D5E8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D5E8.Invoke(ctx);
        }
        
        public static void FUN_0202D650(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D650.Invoke(ctx);
        }
        
        public static void FUN_0202D6C4(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D6C4.Invoke(ctx);
        }
        
        public static void FUN_0202D738(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D738.Invoke(ctx);
        }
        
        public static void FUN_0202D768(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D768.Invoke(ctx);
        }
        
        public static void FUN_0202D7E0(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D7E0.Invoke(ctx);
        }
        
        public static void FUN_0202D7EC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D7EC.Invoke(ctx);
        }
        
        public static void FUN_0202D894(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D894.Invoke(ctx);
        }
        
        public static void FUN_0202D958(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D958.Invoke(ctx);
        }
        
        public static void FUN_0202D984(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D984.Invoke(ctx);
        }
        
        public static void FUN_0202D9E8(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202D9E8.Invoke(ctx);
        }
        
        public static void FUN_0202DA64(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202DA64.Invoke(ctx);
        }
        
        public static void FUN_0202DADC(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202DADC.Invoke(ctx);
        }
        
        /// <summary>
        /// The wrappers appear in ascending order of the hexadecimal suffix in their names. This
        /// last one matches the upper bound named in the file path, and the first one matches the
        /// lower bound.
        /// </summary>
        public static void FUN_0202DAF4(RecompContext ctx)
        {
            Funcs.Patches.FUN_0202DAF4.Invoke(ctx);
        }
    }
}
