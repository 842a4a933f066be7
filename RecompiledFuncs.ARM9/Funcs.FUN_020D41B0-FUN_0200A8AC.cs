/*
 * Gives each function listed here a public static entry point on Funcs that takes a RecompContext
 * and passes it straight to the member of Patches with the same name by calling Invoke on it.
 * Every wrapper has the same one-line body: it does not read, check or change the context, and it
 * returns nothing, so a call's effects can only be seen through the context or through whatever
 * state the Patches member touches. The wrappers hold no state of their own and set no order in
 * which they must be called. Any such order, and all real behaviour, comes from the Patches
 * members they call.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        /// <summary>
        /// All the methods below follow this pattern, so the body of each one is just a route to
        /// its Patches counterpart. To change what one of these functions does, change the matching
        /// Patches member; the wrapper adds nothing that needs to stay in step with it.
        /// </summary>
        public static void FUN_020D41B0(RecompContext ctx)
        {
            // ctx is passed on exactly as received, with no null check at this level, so any
            // handling of a null or unusual context happens inside the Invoke call.
            Patches.FUN_020D41B0.Invoke(ctx);
        }

        public static void FUN_020D41DC(RecompContext ctx)
        {
            Patches.FUN_020D41DC.Invoke(ctx);
        }

        public static void FUN_020D4204(RecompContext ctx)
        {
            Patches.FUN_020D4204.Invoke(ctx);
        }

        public static void FUN_020D4314(RecompContext ctx)
        {
            Patches.FUN_020D4314.Invoke(ctx);
        }

        public static void FUN_020D43C4(RecompContext ctx)
        {
            Patches.FUN_020D43C4.Invoke(ctx);
        }

        public static void FUN_020D43FC(RecompContext ctx)
        {
            Patches.FUN_020D43FC.Invoke(ctx);
        }

        public static void FUN_020D4528(RecompContext ctx)
        {
            Patches.FUN_020D4528.Invoke(ctx);
        }

        public static void FUN_020D4560(RecompContext ctx)
        {
            Patches.FUN_020D4560.Invoke(ctx);
        }

        public static void FUN_020D4574(RecompContext ctx)
        {
            Patches.FUN_020D4574.Invoke(ctx);
        }

        public static void FUN_020D4598(RecompContext ctx)
        {
            Patches.FUN_020D4598.Invoke(ctx);
        }

        public static void FUN_020D4628(RecompContext ctx)
        {
            Patches.FUN_020D4628.Invoke(ctx);
        }

        public static void FUN_020D47EC(RecompContext ctx)
        {
            Patches.FUN_020D47EC.Invoke(ctx);
        }

        public static void FUN_020D492C(RecompContext ctx)
        {
            Patches.FUN_020D492C.Invoke(ctx);
        }

        public static void FUN_020D4958(RecompContext ctx)
        {
            Patches.FUN_020D4958.Invoke(ctx);
        }

        public static void FUN_020D4AE8(RecompContext ctx)
        {
            Patches.FUN_020D4AE8.Invoke(ctx);
        }

        public static void FUN_020D4AFC(RecompContext ctx)
        {
            Patches.FUN_020D4AFC.Invoke(ctx);
        }

        public static void FUN_020D4B14(RecompContext ctx)
        {
            Patches.FUN_020D4B14.Invoke(ctx);
        }

        public static void FUN_020D4D18(RecompContext ctx)
        {
            Patches.FUN_020D4D18.Invoke(ctx);
        }

        public static void FUN_020D4D70(RecompContext ctx)
        {
            Patches.FUN_020D4D70.Invoke(ctx);
        }

        public static void FUN_020D4DD8(RecompContext ctx)
        {
            Patches.FUN_020D4DD8.Invoke(ctx);
        }

        public static void FUN_020D5104(RecompContext ctx)
        {
            Patches.FUN_020D5104.Invoke(ctx);
        }

        public static void FUN_020D5138(RecompContext ctx)
        {
            Patches.FUN_020D5138.Invoke(ctx);
        }

        public static void FUN_020D5404(RecompContext ctx)
        {
            Patches.FUN_020D5404.Invoke(ctx);
        }

        public static void FUN_020D5494(RecompContext ctx)
        {
            Patches.FUN_020D5494.Invoke(ctx);
        }

        public static void FUN_020D54BC(RecompContext ctx)
        {
            Patches.FUN_020D54BC.Invoke(ctx);
        }

        public static void FUN_020D54E4(RecompContext ctx)
        {
            Patches.FUN_020D54E4.Invoke(ctx);
        }

        public static void FUN_020D5508(RecompContext ctx)
        {
            Patches.FUN_020D5508.Invoke(ctx);
        }

        public static void FUN_020D552C(RecompContext ctx)
        {
            Patches.FUN_020D552C.Invoke(ctx);
        }

        public static void FUN_020D57F0(RecompContext ctx)
        {
            Patches.FUN_020D57F0.Invoke(ctx);
        }

        public static void FUN_020D5808(RecompContext ctx)
        {
            Patches.FUN_020D5808.Invoke(ctx);
        }

        public static void FUN_020D584C(RecompContext ctx)
        {
            Patches.FUN_020D584C.Invoke(ctx);
        }

        public static void FUN_020D5860(RecompContext ctx)
        {
            Patches.FUN_020D5860.Invoke(ctx);
        }

        public static void FUN_020D5874(RecompContext ctx)
        {
            Patches.FUN_020D5874.Invoke(ctx);
        }

        public static void FUN_020D5880(RecompContext ctx)
        {
            Patches.FUN_020D5880.Invoke(ctx);
        }

        public static void FUN_020D5894(RecompContext ctx)
        {
            Patches.FUN_020D5894.Invoke(ctx);
        }

        public static void FUN_020D58A0(RecompContext ctx)
        {
            Patches.FUN_020D58A0.Invoke(ctx);
        }

        public static void FUN_020D58C8(RecompContext ctx)
        {
            Patches.FUN_020D58C8.Invoke(ctx);
        }

        public static void FUN_020D58E4(RecompContext ctx)
        {
            Patches.FUN_020D58E4.Invoke(ctx);
        }

        public static void FUN_020D5900(RecompContext ctx)
        {
            Patches.FUN_020D5900.Invoke(ctx);
        }

        public static void FUN_020D5940(RecompContext ctx)
        {
            Patches.FUN_020D5940.Invoke(ctx);
        }

        public static void FUN_020D5944(RecompContext ctx)
        {
            Patches.FUN_020D5944.Invoke(ctx);
        }

        public static void FUN_020D5968(RecompContext ctx)
        {
            Patches.FUN_020D5968.Invoke(ctx);
        }

        public static void FUN_020D59B0(RecompContext ctx)
        {
            Patches.FUN_020D59B0.Invoke(ctx);
        }

        public static void FUN_020D5A4C(RecompContext ctx)
        {
            Patches.FUN_020D5A4C.Invoke(ctx);
        }

        public static void FUN_020D5A64(RecompContext ctx)
        {
            Patches.FUN_020D5A64.Invoke(ctx);
        }

        public static void FUN_020D5AF4(RecompContext ctx)
        {
            Patches.FUN_020D5AF4.Invoke(ctx);
        }

        public static void FUN_020D5B08(RecompContext ctx)
        {
            Patches.FUN_020D5B08.Invoke(ctx);
        }

        public static void FUN_020D5B84(RecompContext ctx)
        {
            Patches.FUN_020D5B84.Invoke(ctx);
        }

        public static void FUN_020D5B94(RecompContext ctx)
        {
            Patches.FUN_020D5B94.Invoke(ctx);
        }

        public static void FUN_020D5BB4(RecompContext ctx)
        {
            Patches.FUN_020D5BB4.Invoke(ctx);
        }

        public static void FUN_020D5C6C(RecompContext ctx)
        {
            Patches.FUN_020D5C6C.Invoke(ctx);
        }

        public static void FUN_020D5CC4(RecompContext ctx)
        {
            Patches.FUN_020D5CC4.Invoke(ctx);
        }

        public static void FUN_020D5D20(RecompContext ctx)
        {
            Patches.FUN_020D5D20.Invoke(ctx);
        }

        public static void FUN_020D5D88(RecompContext ctx)
        {
            Patches.FUN_020D5D88.Invoke(ctx);
        }

        public static void FUN_020D5E54(RecompContext ctx)
        {
            Patches.FUN_020D5E54.Invoke(ctx);
        }

        public static void FUN_020D5F44(RecompContext ctx)
        {
            Patches.FUN_020D5F44.Invoke(ctx);
        }

        public static void FUN_020D5FF4(RecompContext ctx)
        {
            Patches.FUN_020D5FF4.Invoke(ctx);
        }

        public static void FUN_020D6010(RecompContext ctx)
        {
            Patches.FUN_020D6010.Invoke(ctx);
        }

        public static void FUN_020D60AC(RecompContext ctx)
        {
            Patches.FUN_020D60AC.Invoke(ctx);
        }

        public static void FUN_020D6220(RecompContext ctx)
        {
            Patches.FUN_020D6220.Invoke(ctx);
        }

        public static void FUN_020D67AC(RecompContext ctx)
        {
            Patches.FUN_020D67AC.Invoke(ctx);
        }

        public static void FUN_020D6830(RecompContext ctx)
        {
            Patches.FUN_020D6830.Invoke(ctx);
        }

        public static void FUN_020D6E70(RecompContext ctx)
        {
            Patches.FUN_020D6E70.Invoke(ctx);
        }

        public static void FUN_020D6EE8(RecompContext ctx)
        {
            Patches.FUN_020D6EE8.Invoke(ctx);
        }

        public static void FUN_020D7028(RecompContext ctx)
        {
            Patches.FUN_020D7028.Invoke(ctx);
        }

        public static void FUN_020D703C(RecompContext ctx)
        {
            Patches.FUN_020D703C.Invoke(ctx);
        }

        public static void FUN_020D7070(RecompContext ctx)
        {
            Patches.FUN_020D7070.Invoke(ctx);
        }

        public static void FUN_020D70E4(RecompContext ctx)
        {
            Patches.FUN_020D70E4.Invoke(ctx);
        }

        public static void FUN_020D7128(RecompContext ctx)
        {
            Patches.FUN_020D7128.Invoke(ctx);
        }

        public static void FUN_020D71AC(RecompContext ctx)
        {
            Patches.FUN_020D71AC.Invoke(ctx);
        }

        public static void FUN_020D71C0(RecompContext ctx)
        {
            Patches.FUN_020D71C0.Invoke(ctx);
        }

        public static void FUN_020D71CC(RecompContext ctx)
        {
            Patches.FUN_020D71CC.Invoke(ctx);
        }

        public static void FUN_020D71D0(RecompContext ctx)
        {
            Patches.FUN_020D71D0.Invoke(ctx);
        }

        public static void FUN_020D71F4(RecompContext ctx)
        {
            Patches.FUN_020D71F4.Invoke(ctx);
        }

        public static void FUN_020D7200(RecompContext ctx)
        {
            Patches.FUN_020D7200.Invoke(ctx);
        }

        public static void FUN_020D720C(RecompContext ctx)
        {
            Patches.FUN_020D720C.Invoke(ctx);
        }

        public static void FUN_020D7218(RecompContext ctx)
        {
            Patches.FUN_020D7218.Invoke(ctx);
        }

        public static void FUN_020D7224(RecompContext ctx)
        {
            Patches.FUN_020D7224.Invoke(ctx);
        }

        public static void FUN_020D7250(RecompContext ctx)
        {
            Patches.FUN_020D7250.Invoke(ctx);
        }

        public static void FUN_020D7264(RecompContext ctx)
        {
            Patches.FUN_020D7264.Invoke(ctx);
        }

        public static void FUN_020D72B0(RecompContext ctx)
        {
            Patches.FUN_020D72B0.Invoke(ctx);
        }

        public static void FUN_020D7320(RecompContext ctx)
        {
            Patches.FUN_020D7320.Invoke(ctx);
        }

        public static void FUN_020D7348(RecompContext ctx)
        {
            Patches.FUN_020D7348.Invoke(ctx);
        }

        public static void FUN_020D737C(RecompContext ctx)
        {
            Patches.FUN_020D737C.Invoke(ctx);
        }

        public static void FUN_020D74A4(RecompContext ctx)
        {
            Patches.FUN_020D74A4.Invoke(ctx);
        }

        public static void FUN_020D7574(RecompContext ctx)
        {
            Patches.FUN_020D7574.Invoke(ctx);
        }

        public static void FUN_020D759C(RecompContext ctx)
        {
            Patches.FUN_020D759C.Invoke(ctx);
        }

        public static void FUN_020D75D0(RecompContext ctx)
        {
            Patches.FUN_020D75D0.Invoke(ctx);
        }

        public static void FUN_020D75EC(RecompContext ctx)
        {
            Patches.FUN_020D75EC.Invoke(ctx);
        }

        public static void FUN_020D7654(RecompContext ctx)
        {
            Patches.FUN_020D7654.Invoke(ctx);
        }

        public static void FUN_020D7660(RecompContext ctx)
        {
            Patches.FUN_020D7660.Invoke(ctx);
        }

        public static void FUN_020D76B4(RecompContext ctx)
        {
            Patches.FUN_020D76B4.Invoke(ctx);
        }

        public static void FUN_020D7770(RecompContext ctx)
        {
            Patches.FUN_020D7770.Invoke(ctx);
        }

        public static void FUN_020D7874(RecompContext ctx)
        {
            Patches.FUN_020D7874.Invoke(ctx);
        }

        public static void FUN_020D7890(RecompContext ctx)
        {
            Patches.FUN_020D7890.Invoke(ctx);
        }

        public static void FUN_020D78AC(RecompContext ctx)
        {
            Patches.FUN_020D78AC.Invoke(ctx);
        }

        public static void FUN_020D78F0(RecompContext ctx)
        {
            Patches.FUN_020D78F0.Invoke(ctx);
        }

        public static void FUN_020D7930(RecompContext ctx)
        {
            Patches.FUN_020D7930.Invoke(ctx);
        }

        public static void FUN_020D7958(RecompContext ctx)
        {
            Patches.FUN_020D7958.Invoke(ctx);
        }

        public static void FUN_020D79B4(RecompContext ctx)
        {
            Patches.FUN_020D79B4.Invoke(ctx);
        }

        public static void FUN_020D7A98(RecompContext ctx)
        {
            Patches.FUN_020D7A98.Invoke(ctx);
        }

        public static void FUN_020D7B7C(RecompContext ctx)
        {
            Patches.FUN_020D7B7C.Invoke(ctx);
        }

        public static void FUN_020D7BA4(RecompContext ctx)
        {
            Patches.FUN_020D7BA4.Invoke(ctx);
        }

        public static void FUN_020D7BEC(RecompContext ctx)
        {
            Patches.FUN_020D7BEC.Invoke(ctx);
        }

        public static void FUN_020D7C08(RecompContext ctx)
        {
            Patches.FUN_020D7C08.Invoke(ctx);
        }

        public static void FUN_020D7C34(RecompContext ctx)
        {
            Patches.FUN_020D7C34.Invoke(ctx);
        }

        public static void FUN_020D7C4C(RecompContext ctx)
        {
            Patches.FUN_020D7C4C.Invoke(ctx);
        }

        public static void FUN_020D7C58(RecompContext ctx)
        {
            Patches.FUN_020D7C58.Invoke(ctx);
        }

        public static void FUN_020D7C64(RecompContext ctx)
        {
            Patches.FUN_020D7C64.Invoke(ctx);
        }

        public static void FUN_020D7C70(RecompContext ctx)
        {
            Patches.FUN_020D7C70.Invoke(ctx);
        }

        public static void FUN_020D7CE4(RecompContext ctx)
        {
            Patches.FUN_020D7CE4.Invoke(ctx);
        }

        public static void FUN_020D7D54(RecompContext ctx)
        {
            Patches.FUN_020D7D54.Invoke(ctx);
        }

        public static void FUN_020D7DBC(RecompContext ctx)
        {
            Patches.FUN_020D7DBC.Invoke(ctx);
        }

        public static void FUN_020D7E4C(RecompContext ctx)
        {
            Patches.FUN_020D7E4C.Invoke(ctx);
        }

        public static void FUN_020D7F28(RecompContext ctx)
        {
            Patches.FUN_020D7F28.Invoke(ctx);
        }

        public static void FUN_020D7F40(RecompContext ctx)
        {
            Patches.FUN_020D7F40.Invoke(ctx);
        }

        public static void FUN_020D7F74(RecompContext ctx)
        {
            Patches.FUN_020D7F74.Invoke(ctx);
        }

        public static void FUN_020D7FF4(RecompContext ctx)
        {
            Patches.FUN_020D7FF4.Invoke(ctx);
        }

        public static void FUN_020D8000(RecompContext ctx)
        {
            Patches.FUN_020D8000.Invoke(ctx);
        }

        public static void FUN_020D8018(RecompContext ctx)
        {
            Patches.FUN_020D8018.Invoke(ctx);
        }

        public static void FUN_020D8060(RecompContext ctx)
        {
            Patches.FUN_020D8060.Invoke(ctx);
        }

        public static void FUN_020D80AC(RecompContext ctx)
        {
            Patches.FUN_020D80AC.Invoke(ctx);
        }

        public static void FUN_020D81A8(RecompContext ctx)
        {
            Patches.FUN_020D81A8.Invoke(ctx);
        }

        public static void FUN_020D81D4(RecompContext ctx)
        {
            Patches.FUN_020D81D4.Invoke(ctx);
        }

        public static void FUN_020D8218(RecompContext ctx)
        {
            Patches.FUN_020D8218.Invoke(ctx);
        }

        public static void FUN_020D849C(RecompContext ctx)
        {
            Patches.FUN_020D849C.Invoke(ctx);
        }

        public static void FUN_020D84E0(RecompContext ctx)
        {
            Patches.FUN_020D84E0.Invoke(ctx);
        }

        public static void FUN_020D84EC(RecompContext ctx)
        {
            Patches.FUN_020D84EC.Invoke(ctx);
        }

        public static void FUN_020D8520(RecompContext ctx)
        {
            Patches.FUN_020D8520.Invoke(ctx);
        }

        public static void FUN_020D8564(RecompContext ctx)
        {
            Patches.FUN_020D8564.Invoke(ctx);
        }

        public static void FUN_020D8588(RecompContext ctx)
        {
            Patches.FUN_020D8588.Invoke(ctx);
        }

        public static void FUN_020D8618(RecompContext ctx)
        {
            Patches.FUN_020D8618.Invoke(ctx);
        }

        public static void FUN_020D864C(RecompContext ctx)
        {
            Patches.FUN_020D864C.Invoke(ctx);
        }

        public static void FUN_020D8658(RecompContext ctx)
        {
            Patches.FUN_020D8658.Invoke(ctx);
        }

        public static void FUN_020D8810(RecompContext ctx)
        {
            Patches.FUN_020D8810.Invoke(ctx);
        }

        public static void FUN_020D881C(RecompContext ctx)
        {
            Patches.FUN_020D881C.Invoke(ctx);
        }

        public static void FUN_020D882C(RecompContext ctx)
        {
            Patches.FUN_020D882C.Invoke(ctx);
        }

        public static void FUN_020D896C(RecompContext ctx)
        {
            Patches.FUN_020D896C.Invoke(ctx);
        }

        public static void FUN_020D89A4(RecompContext ctx)
        {
            Patches.FUN_020D89A4.Invoke(ctx);
        }

        public static void FUN_020D89C4(RecompContext ctx)
        {
            Patches.FUN_020D89C4.Invoke(ctx);
        }

        public static void FUN_020D89EC(RecompContext ctx)
        {
            Patches.FUN_020D89EC.Invoke(ctx);
        }

        public static void FUN_020D8B2C(RecompContext ctx)
        {
            Patches.FUN_020D8B2C.Invoke(ctx);
        }

        public static void FUN_020D8C2C(RecompContext ctx)
        {
            Patches.FUN_020D8C2C.Invoke(ctx);
        }

        public static void FUN_020D8C5C(RecompContext ctx)
        {
            Patches.FUN_020D8C5C.Invoke(ctx);
        }

        public static void FUN_020D8DA4(RecompContext ctx)
        {
            Patches.FUN_020D8DA4.Invoke(ctx);
        }

        public static void FUN_020D8EAC(RecompContext ctx)
        {
            Patches.FUN_020D8EAC.Invoke(ctx);
        }

        public static void FUN_020D8EFC(RecompContext ctx)
        {
            Patches.FUN_020D8EFC.Invoke(ctx);
        }

        public static void FUN_020D8F30(RecompContext ctx)
        {
            Patches.FUN_020D8F30.Invoke(ctx);
        }

        public static void FUN_020D8F5C(RecompContext ctx)
        {
            Patches.FUN_020D8F5C.Invoke(ctx);
        }

        public static void FUN_020D8F94(RecompContext ctx)
        {
            Patches.FUN_020D8F94.Invoke(ctx);
        }

        public static void FUN_020D90A0(RecompContext ctx)
        {
            Patches.FUN_020D90A0.Invoke(ctx);
        }

        public static void FUN_020D9170(RecompContext ctx)
        {
            Patches.FUN_020D9170.Invoke(ctx);
        }

        public static void FUN_020D91BC(RecompContext ctx)
        {
            Patches.FUN_020D91BC.Invoke(ctx);
        }

        public static void FUN_020D91C8(RecompContext ctx)
        {
            Patches.FUN_020D91C8.Invoke(ctx);
        }

        public static void FUN_020D9298(RecompContext ctx)
        {
            Patches.FUN_020D9298.Invoke(ctx);
        }

        public static void FUN_020D961C(RecompContext ctx)
        {
            Patches.FUN_020D961C.Invoke(ctx);
        }

        public static void FUN_020D9848(RecompContext ctx)
        {
            Patches.FUN_020D9848.Invoke(ctx);
        }

        public static void FUN_020D9A4C(RecompContext ctx)
        {
            Patches.FUN_020D9A4C.Invoke(ctx);
        }

        public static void FUN_020D9A60(RecompContext ctx)
        {
            Patches.FUN_020D9A60.Invoke(ctx);
        }

        public static void FUN_020D9A94(RecompContext ctx)
        {
            Patches.FUN_020D9A94.Invoke(ctx);
        }

        public static void FUN_020D9AC4(RecompContext ctx)
        {
            Patches.FUN_020D9AC4.Invoke(ctx);
        }

        public static void FUN_020D9AF0(RecompContext ctx)
        {
            Patches.FUN_020D9AF0.Invoke(ctx);
        }

        public static void FUN_020D9B9C(RecompContext ctx)
        {
            Patches.FUN_020D9B9C.Invoke(ctx);
        }

        public static void FUN_020D9BAC(RecompContext ctx)
        {
            Patches.FUN_020D9BAC.Invoke(ctx);
        }

        public static void FUN_020D9BB0(RecompContext ctx)
        {
            Patches.FUN_020D9BB0.Invoke(ctx);
        }

        public static void FUN_020D9BB4(RecompContext ctx)
        {
            Patches.FUN_020D9BB4.Invoke(ctx);
        }

        public static void FUN_020D9BB8(RecompContext ctx)
        {
            Patches.FUN_020D9BB8.Invoke(ctx);
        }

        public static void FUN_020D9BBC(RecompContext ctx)
        {
            Patches.FUN_020D9BBC.Invoke(ctx);
        }

        public static void FUN_020D9BC0(RecompContext ctx)
        {
            Patches.FUN_020D9BC0.Invoke(ctx);
        }

        public static void FUN_020D9BC4(RecompContext ctx)
        {
            Patches.FUN_020D9BC4.Invoke(ctx);
        }

        public static void FUN_020D9BC8(RecompContext ctx)
        {
            Patches.FUN_020D9BC8.Invoke(ctx);
        }

        public static void FUN_020D9BCC(RecompContext ctx)
        {
            Patches.FUN_020D9BCC.Invoke(ctx);
        }

        public static void FUN_020D9BF4(RecompContext ctx)
        {
            Patches.FUN_020D9BF4.Invoke(ctx);
        }

        public static void FUN_020D9C18(RecompContext ctx)
        {
            Patches.FUN_020D9C18.Invoke(ctx);
        }

        /// <summary>
        /// The names switch to a second range from here, but the forwarding rule is unchanged: each
        /// wrapper still calls the Patches member whose name matches its own.
        /// </summary>
        public static void FUN_02009C90(RecompContext ctx)
        {
            Patches.FUN_02009C90.Invoke(ctx);
        }

        public static void FUN_02009CC8(RecompContext ctx)
        {
            Patches.FUN_02009CC8.Invoke(ctx);
        }

        public static void FUN_02009CF4(RecompContext ctx)
        {
            Patches.FUN_02009CF4.Invoke(ctx);
        }

        public static void FUN_02009D08(RecompContext ctx)
        {
            Patches.FUN_02009D08.Invoke(ctx);
        }

        public static void FUN_02009D40(RecompContext ctx)
        {
            Patches.FUN_02009D40.Invoke(ctx);
        }

        public static void FUN_02009D68(RecompContext ctx)
        {
            Patches.FUN_02009D68.Invoke(ctx);
        }

        public static void FUN_02009E3C(RecompContext ctx)
        {
            Patches.FUN_02009E3C.Invoke(ctx);
        }

        public static void FUN_02009F94(RecompContext ctx)
        {
            Patches.FUN_02009F94.Invoke(ctx);
        }

        public static void FUN_0200A200(RecompContext ctx)
        {
            Patches.FUN_0200A200.Invoke(ctx);
        }

        public static void FUN_0200A230(RecompContext ctx)
        {
            Patches.FUN_0200A230.Invoke(ctx);
        }

        public static void FUN_0200A268(RecompContext ctx)
        {
            Patches.FUN_0200A268.Invoke(ctx);
        }

        public static void FUN_0200A2B0(RecompContext ctx)
        {
            Patches.FUN_0200A2B0.Invoke(ctx);
        }

        public static void FUN_0200A2D8(RecompContext ctx)
        {
            Patches.FUN_0200A2D8.Invoke(ctx);
        }

        public static void FUN_0200A2E4(RecompContext ctx)
        {
            Patches.FUN_0200A2E4.Invoke(ctx);
        }

        public static void FUN_0200A2F0(RecompContext ctx)
        {
            Patches.FUN_0200A2F0.Invoke(ctx);
        }

        public static void FUN_0200A2F8(RecompContext ctx)
        {
            Patches.FUN_0200A2F8.Invoke(ctx);
        }

        public static void FUN_0200A300(RecompContext ctx)
        {
            Patches.FUN_0200A300.Invoke(ctx);
        }

        public static void FUN_0200A374(RecompContext ctx)
        {
            Patches.FUN_0200A374.Invoke(ctx);
        }

        public static void FUN_0200A3A0(RecompContext ctx)
        {
            Patches.FUN_0200A3A0.Invoke(ctx);
        }

        public static void FUN_0200A3E4(RecompContext ctx)
        {
            Patches.FUN_0200A3E4.Invoke(ctx);
        }

        public static void FUN_0200A438(RecompContext ctx)
        {
            Patches.FUN_0200A438.Invoke(ctx);
        }

        public static void FUN_0200A47C(RecompContext ctx)
        {
            Patches.FUN_0200A47C.Invoke(ctx);
        }

        public static void FUN_0200A4B4(RecompContext ctx)
        {
            Patches.FUN_0200A4B4.Invoke(ctx);
        }

        public static void FUN_0200A58C(RecompContext ctx)
        {
            Patches.FUN_0200A58C.Invoke(ctx);
        }

        public static void FUN_0200A5F0(RecompContext ctx)
        {
            Patches.FUN_0200A5F0.Invoke(ctx);
        }

        public static void FUN_0200A644(RecompContext ctx)
        {
            Patches.FUN_0200A644.Invoke(ctx);
        }

        public static void FUN_0200A668(RecompContext ctx)
        {
            Patches.FUN_0200A668.Invoke(ctx);
        }

        public static void FUN_0200A6E8(RecompContext ctx)
        {
            Patches.FUN_0200A6E8.Invoke(ctx);
        }

        public static void FUN_0200A724(RecompContext ctx)
        {
            Patches.FUN_0200A724.Invoke(ctx);
        }

        public static void FUN_0200A854(RecompContext ctx)
        {
            Patches.FUN_0200A854.Invoke(ctx);
        }

        public static void FUN_0200A8AC(RecompContext ctx)
        {
            Patches.FUN_0200A8AC.Invoke(ctx);
        }
    }
}
