/*
 * Each method in this part of the partial class Funcs takes a RecompContext and hands it,
 * unchanged, to the Invoke call on the member of Patches that has the same name. The work itself
 * is done by whatever that Patches member holds. No method here keeps state, reads or writes ctx
 * on its own, or returns a value, so any result has to come back through ctx. None of these
 * methods calls another, so nothing in this part fixes an order of calls; the order and the
 * contents of the context are decided by the callers and by the Patches members.
 */
namespace RecompiledFuncs.ARM7
{
    using LibRecomp;
    
    
    public static partial class Funcs
    {
        /// <summary>
        /// The pattern for every method below is that each method name matches a Patches member
        /// name exactly. Renaming or removing one side without the other stops the code from
        /// compiling, because the body refers to the Patches member by that name.
        /// </summary>
        public static void FUN_027ED1D4(RecompContext ctx)
        {
            // ctx is passed on without a null check, so a null context reaches the Patches member
            // as it is. Nothing here catches exceptions, so anything thrown by the Invoke call
            // goes straight back to the caller.
            Patches.FUN_027ED1D4.Invoke(ctx);
        }
        
        /// <summary>
        /// Names that begin with static_2_ are forwarded in the same way as the FUN_ names, and the
        /// prefix changes nothing in how the call is made.
        /// </summary>
        public static void static_2_027ED1DC(RecompContext ctx)
        {
            // The method is void and returns as soon as the Invoke call returns. A caller that
            // needs an outcome must read it from ctx afterwards.
            Patches.static_2_027ED1DC.Invoke(ctx);
        }
        
        public static void FUN_027ED1E8(RecompContext ctx)
        {
            Patches.FUN_027ED1E8.Invoke(ctx);
        }
        
        public static void FUN_027ED204(RecompContext ctx)
        {
            Patches.FUN_027ED204.Invoke(ctx);
        }
        
        public static void FUN_027ED244(RecompContext ctx)
        {
            Patches.FUN_027ED244.Invoke(ctx);
        }
        
        public static void FUN_027ED2EC(RecompContext ctx)
        {
            Patches.FUN_027ED2EC.Invoke(ctx);
        }
        
        public static void static_2_027ED3C0(RecompContext ctx)
        {
            Patches.static_2_027ED3C0.Invoke(ctx);
        }
        
        public static void FUN_027ED3E4(RecompContext ctx)
        {
            Patches.FUN_027ED3E4.Invoke(ctx);
        }
        
        public static void FUN_027ED42C(RecompContext ctx)
        {
            Patches.FUN_027ED42C.Invoke(ctx);
        }
        
        public static void FUN_027ED5E4(RecompContext ctx)
        {
            Patches.FUN_027ED5E4.Invoke(ctx);
        }
        
        public static void FUN_027ED6B4(RecompContext ctx)
        {
            Patches.FUN_027ED6B4.Invoke(ctx);
        }
        
        public static void FUN_027ED7E4(RecompContext ctx)
        {
            Patches.FUN_027ED7E4.Invoke(ctx);
        }
        
        public static void FUN_027ED8BC(RecompContext ctx)
        {
            Patches.FUN_027ED8BC.Invoke(ctx);
        }
        
        public static void FUN_027ED97C(RecompContext ctx)
        {
            Patches.FUN_027ED97C.Invoke(ctx);
        }
        
        public static void FUN_027EDA84(RecompContext ctx)
        {
            Patches.FUN_027EDA84.Invoke(ctx);
        }
        
        public static void FUN_027EDC20(RecompContext ctx)
        {
            Patches.FUN_027EDC20.Invoke(ctx);
        }
        
        public static void static_2_027EDCA4(RecompContext ctx)
        {
            Patches.static_2_027EDCA4.Invoke(ctx);
        }
        
        public static void FUN_027EDCC8(RecompContext ctx)
        {
            Patches.FUN_027EDCC8.Invoke(ctx);
        }
        
        public static void FUN_027EDD04(RecompContext ctx)
        {
            Patches.FUN_027EDD04.Invoke(ctx);
        }
        
        public static void FUN_027EDED8(RecompContext ctx)
        {
            Patches.FUN_027EDED8.Invoke(ctx);
        }
        
        public static void FUN_027EDF3C(RecompContext ctx)
        {
            Patches.FUN_027EDF3C.Invoke(ctx);
        }
        
        public static void FUN_027EDFDC(RecompContext ctx)
        {
            Patches.FUN_027EDFDC.Invoke(ctx);
        }
        
        public static void FUN_027EE018(RecompContext ctx)
        {
            Patches.FUN_027EE018.Invoke(ctx);
        }
        
        public static void FUN_027EE100(RecompContext ctx)
        {
            Patches.FUN_027EE100.Invoke(ctx);
        }
        
        public static void FUN_027EE140(RecompContext ctx)
        {
            Patches.FUN_027EE140.Invoke(ctx);
        }
        
        public static void FUN_027EE204(RecompContext ctx)
        {
            Patches.FUN_027EE204.Invoke(ctx);
        }
        
        public static void FUN_027EE240(RecompContext ctx)
        {
            Patches.FUN_027EE240.Invoke(ctx);
        }
        
        public static void FUN_027EE2FC(RecompContext ctx)
        {
            Patches.FUN_027EE2FC.Invoke(ctx);
        }
        
        public static void FUN_027EE338(RecompContext ctx)
        {
            Patches.FUN_027EE338.Invoke(ctx);
        }
        
        /// <summary>
        /// Neighbouring entries differ only in the name they forward to, so adding a new one means
        /// copying this shape: a name, and a single call to the Patches member of that name with
        /// the same ctx.
        /// </summary>
        public static void FUN_027EE590(RecompContext ctx)
        {
            Patches.FUN_027EE590.Invoke(ctx);
        }
        
        public static void FUN_027EE5BC(RecompContext ctx)
        {
            Patches.FUN_027EE5BC.Invoke(ctx);
        }
        
        public static void FUN_027EE5DC(RecompContext ctx)
        {
            Patches.FUN_027EE5DC.Invoke(ctx);
        }
        
        public static void FUN_027EE638(RecompContext ctx)
        {
            Patches.FUN_027EE638.Invoke(ctx);
        }
        
        public static void FUN_027EE6B0(RecompContext ctx)
        {
            Patches.FUN_027EE6B0.Invoke(ctx);
        }
        
        public static void FUN_027EE728(RecompContext ctx)
        {
            Patches.FUN_027EE728.Invoke(ctx);
        }
        
        public static void static_2_027EE7AC(RecompContext ctx)
        {
            Patches.static_2_027EE7AC.Invoke(ctx);
        }
        
        public static void FUN_027EE7CC(RecompContext ctx)
        {
            Patches.FUN_027EE7CC.Invoke(ctx);
        }
        
        public static void static_2_027EE7D8(RecompContext ctx)
        {
            Patches.static_2_027EE7D8.Invoke(ctx);
        }
        
        public static void static_2_027EE7E0(RecompContext ctx)
        {
            Patches.static_2_027EE7E0.Invoke(ctx);
        }
        
        public static void FUN_027EE7F0(RecompContext ctx)
        {
            Patches.FUN_027EE7F0.Invoke(ctx);
        }
        
        public static void FUN_027EE810(RecompContext ctx)
        {
            Patches.FUN_027EE810.Invoke(ctx);
        }
        
        public static void FUN_027EE820(RecompContext ctx)
        {
            Patches.FUN_027EE820.Invoke(ctx);
        }
        
        public static void static_2_027EE89C(RecompContext ctx)
        {
            Patches.static_2_027EE89C.Invoke(ctx);
        }
        
        public static void FUN_027EE8BC(RecompContext ctx)
        {
            Patches.FUN_027EE8BC.Invoke(ctx);
        }
        
        public static void static_2_027EE8C8(RecompContext ctx)
        {
            Patches.static_2_027EE8C8.Invoke(ctx);
        }
        
        public static void static_2_027EE8D0(RecompContext ctx)
        {
            Patches.static_2_027EE8D0.Invoke(ctx);
        }
        
        public static void FUN_027EE8E0(RecompContext ctx)
        {
            Patches.FUN_027EE8E0.Invoke(ctx);
        }
        
        public static void FUN_027EE900(RecompContext ctx)
        {
            Patches.FUN_027EE900.Invoke(ctx);
        }
        
        public static void FUN_027EE90C(RecompContext ctx)
        {
            Patches.FUN_027EE90C.Invoke(ctx);
        }
        
        public static void FUN_027EE984(RecompContext ctx)
        {
            Patches.FUN_027EE984.Invoke(ctx);
        }
        
        public static void FUN_027EE9F4(RecompContext ctx)
        {
            Patches.FUN_027EE9F4.Invoke(ctx);
        }
        
        public static void FUN_027EEA50(RecompContext ctx)
        {
            Patches.FUN_027EEA50.Invoke(ctx);
        }
        
        public static void static_2_027EEB0C(RecompContext ctx)
        {
            Patches.static_2_027EEB0C.Invoke(ctx);
        }
        
        public static void FUN_027EEB2C(RecompContext ctx)
        {
            Patches.FUN_027EEB2C.Invoke(ctx);
        }
        
        public static void static_2_027EEB3C(RecompContext ctx)
        {
            Patches.static_2_027EEB3C.Invoke(ctx);
        }
        
        public static void FUN_027EEB48(RecompContext ctx)
        {
            Patches.FUN_027EEB48.Invoke(ctx);
        }
        
        public static void static_2_027EEB60(RecompContext ctx)
        {
            Patches.static_2_027EEB60.Invoke(ctx);
        }
        
        public static void FUN_027EEB6C(RecompContext ctx)
        {
            Patches.FUN_027EEB6C.Invoke(ctx);
        }
        
        public static void FUN_027EEB94(RecompContext ctx)
        {
            Patches.FUN_027EEB94.Invoke(ctx);
        }
        
        public static void FUN_027EEC80(RecompContext ctx)
        {
            Patches.FUN_027EEC80.Invoke(ctx);
        }
        
        public static void FUN_027EECC0(RecompContext ctx)
        {
            Patches.FUN_027EECC0.Invoke(ctx);
        }
        
        public static void FUN_027EECD8(RecompContext ctx)
        {
            Patches.FUN_027EECD8.Invoke(ctx);
        }
        
        public static void FUN_027EED18(RecompContext ctx)
        {
            Patches.FUN_027EED18.Invoke(ctx);
        }
        
        public static void FUN_027EED68(RecompContext ctx)
        {
            Patches.FUN_027EED68.Invoke(ctx);
        }
        
        public static void FUN_027EED80(RecompContext ctx)
        {
            Patches.FUN_027EED80.Invoke(ctx);
        }
        
        public static void FUN_027EED98(RecompContext ctx)
        {
            Patches.FUN_027EED98.Invoke(ctx);
        }
        
        public static void FUN_027EEDB0(RecompContext ctx)
        {
            Patches.FUN_027EEDB0.Invoke(ctx);
        }
        
        public static void FUN_027EEDC8(RecompContext ctx)
        {
            Patches.FUN_027EEDC8.Invoke(ctx);
        }
        
        public static void FUN_027EEE08(RecompContext ctx)
        {
            Patches.FUN_027EEE08.Invoke(ctx);
        }
        
        public static void FUN_027EEE20(RecompContext ctx)
        {
            Patches.FUN_027EEE20.Invoke(ctx);
        }
        
        public static void FUN_027EEE38(RecompContext ctx)
        {
            Patches.FUN_027EEE38.Invoke(ctx);
        }
        
        public static void FUN_027EEE54(RecompContext ctx)
        {
            Patches.FUN_027EEE54.Invoke(ctx);
        }
        
        public static void FUN_027EEE6C(RecompContext ctx)
        {
            Patches.FUN_027EEE6C.Invoke(ctx);
        }
        
        public static void FUN_027EEE84(RecompContext ctx)
        {
            Patches.FUN_027EEE84.Invoke(ctx);
        }
        
        public static void FUN_027EEE9C(RecompContext ctx)
        {
            Patches.FUN_027EEE9C.Invoke(ctx);
        }
        
        public static void FUN_027EEEE8(RecompContext ctx)
        {
            Patches.FUN_027EEEE8.Invoke(ctx);
        }
        
        public static void static_2_027EEF60(RecompContext ctx)
        {
            Patches.static_2_027EEF60.Invoke(ctx);
        }
        
        public static void FUN_027EEF80(RecompContext ctx)
        {
            Patches.FUN_027EEF80.Invoke(ctx);
        }
        
        public static void FUN_027EEFCC(RecompContext ctx)
        {
            Patches.FUN_027EEFCC.Invoke(ctx);
        }
        
        public static void FUN_027EF048(RecompContext ctx)
        {
            Patches.FUN_027EF048.Invoke(ctx);
        }
        
        public static void FUN_027EF088(RecompContext ctx)
        {
            Patches.FUN_027EF088.Invoke(ctx);
        }
        
        public static void FUN_027EF0C8(RecompContext ctx)
        {
            Patches.FUN_027EF0C8.Invoke(ctx);
        }
        
        public static void FUN_027EF108(RecompContext ctx)
        {
            Patches.FUN_027EF108.Invoke(ctx);
        }
        
        public static void FUN_027EF148(RecompContext ctx)
        {
            Patches.FUN_027EF148.Invoke(ctx);
        }
        
        public static void FUN_027EF188(RecompContext ctx)
        {
            Patches.FUN_027EF188.Invoke(ctx);
        }
        
        public static void FUN_027EF1A0(RecompContext ctx)
        {
            Patches.FUN_027EF1A0.Invoke(ctx);
        }
        
        public static void FUN_027EF1C0(RecompContext ctx)
        {
            Patches.FUN_027EF1C0.Invoke(ctx);
        }
        
        public static void FUN_027EF1FC(RecompContext ctx)
        {
            Patches.FUN_027EF1FC.Invoke(ctx);
        }
        
        public static void FUN_027EF238(RecompContext ctx)
        {
            Patches.FUN_027EF238.Invoke(ctx);
        }
        
        public static void FUN_027EF278(RecompContext ctx)
        {
            Patches.FUN_027EF278.Invoke(ctx);
        }
        
        public static void FUN_027EF2DC(RecompContext ctx)
        {
            Patches.FUN_027EF2DC.Invoke(ctx);
        }
        
        public static void FUN_027EF40C(RecompContext ctx)
        {
            Patches.FUN_027EF40C.Invoke(ctx);
        }
        
        public static void FUN_027EF43C(RecompContext ctx)
        {
            Patches.FUN_027EF43C.Invoke(ctx);
        }
        
        public static void FUN_027EF464(RecompContext ctx)
        {
            Patches.FUN_027EF464.Invoke(ctx);
        }
        
        public static void FUN_027EF49C(RecompContext ctx)
        {
            Patches.FUN_027EF49C.Invoke(ctx);
        }
        
        public static void FUN_027EF4C4(RecompContext ctx)
        {
            Patches.FUN_027EF4C4.Invoke(ctx);
        }
        
        public static void FUN_027EF4EC(RecompContext ctx)
        {
            Patches.FUN_027EF4EC.Invoke(ctx);
        }
        
        public static void FUN_027EF514(RecompContext ctx)
        {
            Patches.FUN_027EF514.Invoke(ctx);
        }
        
        public static void FUN_027EF53C(RecompContext ctx)
        {
            Patches.FUN_027EF53C.Invoke(ctx);
        }
        
        public static void FUN_027EF56C(RecompContext ctx)
        {
            Patches.FUN_027EF56C.Invoke(ctx);
        }
        
        public static void FUN_027EF59C(RecompContext ctx)
        {
            Patches.FUN_027EF59C.Invoke(ctx);
        }
        
        public static void FUN_027EF5C4(RecompContext ctx)
        {
            Patches.FUN_027EF5C4.Invoke(ctx);
        }
        
        public static void FUN_027EF5EC(RecompContext ctx)
        {
            Patches.FUN_027EF5EC.Invoke(ctx);
        }
        
        public static void FUN_027EF628(RecompContext ctx)
        {
            Patches.FUN_027EF628.Invoke(ctx);
        }
        
        public static void FUN_027EF658(RecompContext ctx)
        {
            Patches.FUN_027EF658.Invoke(ctx);
        }
        
        public static void FUN_027EF680(RecompContext ctx)
        {
            Patches.FUN_027EF680.Invoke(ctx);
        }
        
        public static void FUN_027EF6C0(RecompContext ctx)
        {
            Patches.FUN_027EF6C0.Invoke(ctx);
        }
        
        public static void FUN_027EF6EC(RecompContext ctx)
        {
            Patches.FUN_027EF6EC.Invoke(ctx);
        }
        
        public static void FUN_027EF788(RecompContext ctx)
        {
            Patches.FUN_027EF788.Invoke(ctx);
        }
        
        public static void FUN_027EF7C4(RecompContext ctx)
        {
            Patches.FUN_027EF7C4.Invoke(ctx);
        }
        
        public static void FUN_027EF800(RecompContext ctx)
        {
            Patches.FUN_027EF800.Invoke(ctx);
        }
        
        public static void FUN_027EF83C(RecompContext ctx)
        {
            Patches.FUN_027EF83C.Invoke(ctx);
        }
        
        public static void FUN_027EF86C(RecompContext ctx)
        {
            Patches.FUN_027EF86C.Invoke(ctx);
        }
        
        public static void FUN_027EF8B8(RecompContext ctx)
        {
            Patches.FUN_027EF8B8.Invoke(ctx);
        }
        
        public static void FUN_027EF8E0(RecompContext ctx)
        {
            Patches.FUN_027EF8E0.Invoke(ctx);
        }
        
        public static void FUN_027EF908(RecompContext ctx)
        {
            Patches.FUN_027EF908.Invoke(ctx);
        }
        
        public static void FUN_027EF930(RecompContext ctx)
        {
            Patches.FUN_027EF930.Invoke(ctx);
        }
        
        public static void static_2_027EF9A4(RecompContext ctx)
        {
            Patches.static_2_027EF9A4.Invoke(ctx);
        }
        
        /// <summary>
        /// From here on, the names move to a different hexadecimal range, and they move back again
        /// at FUN_027EF9C4. The methods are not kept in sorted order, so don't judge where a name
        /// should sit from its neighbours.
        /// </summary>
        public static void FUN_037FBBD0(RecompContext ctx)
        {
            Patches.FUN_037FBBD0.Invoke(ctx);
        }
        
        public static void FUN_037FBBE0(RecompContext ctx)
        {
            Patches.FUN_037FBBE0.Invoke(ctx);
        }
        
        public static void FUN_037FBBF0(RecompContext ctx)
        {
            Patches.FUN_037FBBF0.Invoke(ctx);
        }
        
        public static void FUN_037FBC00(RecompContext ctx)
        {
            Patches.FUN_037FBC00.Invoke(ctx);
        }
        
        public static void FUN_037FBC10(RecompContext ctx)
        {
            Patches.FUN_037FBC10.Invoke(ctx);
        }
        
        public static void FUN_037FBC20(RecompContext ctx)
        {
            Patches.FUN_037FBC20.Invoke(ctx);
        }
        
        public static void FUN_037FBC30(RecompContext ctx)
        {
            Patches.FUN_037FBC30.Invoke(ctx);
        }
        
        public static void FUN_037FBC80(RecompContext ctx)
        {
            Patches.FUN_037FBC80.Invoke(ctx);
        }
        
        public static void FUN_037FBCA4(RecompContext ctx)
        {
            Patches.FUN_037FBCA4.Invoke(ctx);
        }
        
        public static void FUN_037FBD40(RecompContext ctx)
        {
            Patches.FUN_037FBD40.Invoke(ctx);
        }
        
        public static void FUN_037FBD88(RecompContext ctx)
        {
            Patches.FUN_037FBD88.Invoke(ctx);
        }
        
        public static void FUN_037FBDBC(RecompContext ctx)
        {
            Patches.FUN_037FBDBC.Invoke(ctx);
        }
        
        public static void FUN_037FBDD4(RecompContext ctx)
        {
            Patches.FUN_037FBDD4.Invoke(ctx);
        }
        
        public static void FUN_037FBE0C(RecompContext ctx)
        {
            Patches.FUN_037FBE0C.Invoke(ctx);
        }
        
        public static void FUN_037FBE48(RecompContext ctx)
        {
            Patches.FUN_037FBE48.Invoke(ctx);
        }
        
        public static void FUN_037FBE7C(RecompContext ctx)
        {
            Patches.FUN_037FBE7C.Invoke(ctx);
        }
        
        public static void FUN_037FBE8C(RecompContext ctx)
        {
            Patches.FUN_037FBE8C.Invoke(ctx);
        }
        
        public static void FUN_037FBEC0(RecompContext ctx)
        {
            Patches.FUN_037FBEC0.Invoke(ctx);
        }
        
        public static void FUN_037FBEF0(RecompContext ctx)
        {
            Patches.FUN_037FBEF0.Invoke(ctx);
        }
        
        public static void FUN_037FBEFC(RecompContext ctx)
        {
            Patches.FUN_037FBEFC.Invoke(ctx);
        }
        
        /// <summary>
        /// static_1_ names forward like every other entry. They differ from the static_2_ names
        /// only in the name, not in the body.
        /// </summary>
        public static void static_1_037FBF2C(RecompContext ctx)
        {
            // As elsewhere, the same ctx instance goes straight through, so any change the Patches
            // member makes to it can be seen by the caller once this returns.
            Patches.static_1_037FBF2C.Invoke(ctx);
        }
        
        public static void FUN_037FBF34(RecompContext ctx)
        {
            Patches.FUN_037FBF34.Invoke(ctx);
        }
        
        public static void static_1_037FBF5C(RecompContext ctx)
        {
            Patches.static_1_037FBF5C.Invoke(ctx);
        }
        
        public static void FUN_037FBF70(RecompContext ctx)
        {
            Patches.FUN_037FBF70.Invoke(ctx);
        }
        
        public static void FUN_037FBF7C(RecompContext ctx)
        {
            Patches.FUN_037FBF7C.Invoke(ctx);
        }
        
        public static void static_1_037FBF98(RecompContext ctx)
        {
            Patches.static_1_037FBF98.Invoke(ctx);
        }
        
        public static void FUN_037FBFA0(RecompContext ctx)
        {
            Patches.FUN_037FBFA0.Invoke(ctx);
        }
        
        public static void FUN_037FBFC4(RecompContext ctx)
        {
            Patches.FUN_037FBFC4.Invoke(ctx);
        }
        
        public static void FUN_037FC03C(RecompContext ctx)
        {
            Patches.FUN_037FC03C.Invoke(ctx);
        }
        
        public static void FUN_037FC0B0(RecompContext ctx)
        {
            Patches.FUN_037FC0B0.Invoke(ctx);
        }
        
        public static void static_1_037FC0CC(RecompContext ctx)
        {
            Patches.static_1_037FC0CC.Invoke(ctx);
        }
        
        public static void FUN_037FC0D4(RecompContext ctx)
        {
            Patches.FUN_037FC0D4.Invoke(ctx);
        }
        
        public static void FUN_037FC100(RecompContext ctx)
        {
            Patches.FUN_037FC100.Invoke(ctx);
        }
        
        public static void FUN_037FC120(RecompContext ctx)
        {
            Patches.FUN_037FC120.Invoke(ctx);
        }
        
        public static void FUN_037FC12C(RecompContext ctx)
        {
            Patches.FUN_037FC12C.Invoke(ctx);
        }
        
        public static void FUN_037FC14C(RecompContext ctx)
        {
            Patches.FUN_037FC14C.Invoke(ctx);
        }
        
        public static void FUN_037FC150(RecompContext ctx)
        {
            Patches.FUN_037FC150.Invoke(ctx);
        }
        
        public static void FUN_037FC154(RecompContext ctx)
        {
            Patches.FUN_037FC154.Invoke(ctx);
        }
        
        public static void FUN_037FC170(RecompContext ctx)
        {
            Patches.FUN_037FC170.Invoke(ctx);
        }
        
        public static void FUN_037FC190(RecompContext ctx)
        {
            Patches.FUN_037FC190.Invoke(ctx);
        }
        
        public static void FUN_037FC1B0(RecompContext ctx)
        {
            Patches.FUN_037FC1B0.Invoke(ctx);
        }
        
        public static void FUN_037FC1B4(RecompContext ctx)
        {
            Patches.FUN_037FC1B4.Invoke(ctx);
        }
        
        public static void FUN_037FC1B8(RecompContext ctx)
        {
            Patches.FUN_037FC1B8.Invoke(ctx);
        }
        
        public static void FUN_037FC1C0(RecompContext ctx)
        {
            Patches.FUN_037FC1C0.Invoke(ctx);
        }
        
        public static void FUN_037FC258(RecompContext ctx)
        {
            Patches.FUN_037FC258.Invoke(ctx);
        }
        
        public static void FUN_037FC288(RecompContext ctx)
        {
            Patches.FUN_037FC288.Invoke(ctx);
        }
        
        public static void static_1_037FC290(RecompContext ctx)
        {
            Patches.static_1_037FC290.Invoke(ctx);
        }
        
        public static void FUN_037FC29C(RecompContext ctx)
        {
            Patches.FUN_037FC29C.Invoke(ctx);
        }
        
        public static void FUN_037FC300(RecompContext ctx)
        {
            Patches.FUN_037FC300.Invoke(ctx);
        }
        
        public static void static_1_037FC310(RecompContext ctx)
        {
            Patches.static_1_037FC310.Invoke(ctx);
        }
        
        /// <summary>
        /// The names return to the range that stopped at static_2_027EF9A4 and continue upward from
        /// there.
        /// </summary>
        public static void FUN_027EF9C4(RecompContext ctx)
        {
            Patches.FUN_027EF9C4.Invoke(ctx);
        }
        
        public static void FUN_027EF9E0(RecompContext ctx)
        {
            Patches.FUN_027EF9E0.Invoke(ctx);
        }
        
        public static void FUN_027EFA08(RecompContext ctx)
        {
            Patches.FUN_027EFA08.Invoke(ctx);
        }
        
        public static void FUN_027EFA4C(RecompContext ctx)
        {
            Patches.FUN_027EFA4C.Invoke(ctx);
        }
        
        public static void FUN_027EFAAC(RecompContext ctx)
        {
            Patches.FUN_027EFAAC.Invoke(ctx);
        }
        
        public static void FUN_027EFB00(RecompContext ctx)
        {
            Patches.FUN_027EFB00.Invoke(ctx);
        }
        
        public static void FUN_027EFB3C(RecompContext ctx)
        {
            Patches.FUN_027EFB3C.Invoke(ctx);
        }
        
        public static void FUN_027EFB74(RecompContext ctx)
        {
            Patches.FUN_027EFB74.Invoke(ctx);
        }
        
        public static void FUN_027EFC18(RecompContext ctx)
        {
            Patches.FUN_027EFC18.Invoke(ctx);
        }
        
        public static void FUN_027EFC6C(RecompContext ctx)
        {
            Patches.FUN_027EFC6C.Invoke(ctx);
        }
        
        public static void FUN_027EFC94(RecompContext ctx)
        {
            Patches.FUN_027EFC94.Invoke(ctx);
        }
        
        public static void FUN_027EFF88(RecompContext ctx)
        {
            Patches.FUN_027EFF88.Invoke(ctx);
        }
        
        public static void FUN_027EFFD0(RecompContext ctx)
        {
            Patches.FUN_027EFFD0.Invoke(ctx);
        }
        
        public static void FUN_027F004C(RecompContext ctx)
        {
            Patches.FUN_027F004C.Invoke(ctx);
        }
        
        public static void FUN_027F00E0(RecompContext ctx)
        {
            Patches.FUN_027F00E0.Invoke(ctx);
        }
        
        public static void FUN_027F00E4(RecompContext ctx)
        {
            Patches.FUN_027F00E4.Invoke(ctx);
        }
        
        public static void FUN_027F00F8(RecompContext ctx)
        {
            Patches.FUN_027F00F8.Invoke(ctx);
        }
        
        public static void FUN_027F0290(RecompContext ctx)
        {
            Patches.FUN_027F0290.Invoke(ctx);
        }
        
        public static void FUN_027F0434(RecompContext ctx)
        {
            Patches.FUN_027F0434.Invoke(ctx);
        }
        
        public static void static_2_027F04F0(RecompContext ctx)
        {
            Patches.static_2_027F04F0.Invoke(ctx);
        }
        
        public static void FUN_027F0504(RecompContext ctx)
        {
            Patches.FUN_027F0504.Invoke(ctx);
        }
        
        public static void static_2_027F0768(RecompContext ctx)
        {
            Patches.static_2_027F0768.Invoke(ctx);
        }
        
        public static void FUN_027F0794(RecompContext ctx)
        {
            Patches.FUN_027F0794.Invoke(ctx);
        }
        
        public static void FUN_027F08B8(RecompContext ctx)
        {
            Patches.FUN_027F08B8.Invoke(ctx);
        }
        
        public static void FUN_027F08BC(RecompContext ctx)
        {
            Patches.FUN_027F08BC.Invoke(ctx);
        }
        
        public static void FUN_027F08E8(RecompContext ctx)
        {
            Patches.FUN_027F08E8.Invoke(ctx);
        }
        
        public static void FUN_027F0948(RecompContext ctx)
        {
            Patches.FUN_027F0948.Invoke(ctx);
        }
        
        public static void FUN_027F0994(RecompContext ctx)
        {
            Patches.FUN_027F0994.Invoke(ctx);
        }
        
        public static void FUN_027F09CC(RecompContext ctx)
        {
            Patches.FUN_027F09CC.Invoke(ctx);
        }
        
        public static void FUN_027F0BF4(RecompContext ctx)
        {
            Patches.FUN_027F0BF4.Invoke(ctx);
        }
        
        public static void FUN_027F0D50(RecompContext ctx)
        {
            Patches.FUN_027F0D50.Invoke(ctx);
        }
        
        public static void FUN_027F0DD0(RecompContext ctx)
        {
            Patches.FUN_027F0DD0.Invoke(ctx);
        }
        
        public static void FUN_027F0F30(RecompContext ctx)
        {
            Patches.FUN_027F0F30.Invoke(ctx);
        }
        
        public static void static_2_027F11B0(RecompContext ctx)
        {
            Patches.static_2_027F11B0.Invoke(ctx);
        }
        
        /// <summary>
        /// This is the last forwarder in this part. Funcs is partial, so other members of the same
        /// class can be declared in other files and are reached through the same Funcs name.
        /// </summary>
        public static void FUN_027F11D4(RecompContext ctx)
        {
            // Like every body in this part, this is a single call with no work before or after it,
            // so the behaviour depends entirely on the Patches member named here.
            Patches.FUN_027F11D4.Invoke(ctx);
        }
    }
}
