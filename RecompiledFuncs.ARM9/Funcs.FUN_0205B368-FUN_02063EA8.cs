using LibRecomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {

	// ARM9
	public static void FUN_0205B368(RecompContext ctx) => Funcs.Patches.FUN_0205B368.Invoke(ctx);

	// ARM9
	public static void FUN_0205B3B8(RecompContext ctx) => Funcs.Patches.FUN_0205B3B8.Invoke(ctx);

	// ARM9
	public static void FUN_0205B3E8(RecompContext ctx) => Funcs.Patches.FUN_0205B3E8.Invoke(ctx);

	// ARM9
	public static void FUN_0205B40C(RecompContext ctx) => Funcs.Patches.FUN_0205B40C.Invoke(ctx);

	// ARM9
	public static void FUN_0205B428(RecompContext ctx) => Funcs.Patches.FUN_0205B428.Invoke(ctx);

	// ARM9
	public static void FUN_0205B448(RecompContext ctx) => Funcs.Patches.FUN_0205B448.Invoke(ctx);

	// ARM9
	public static void FUN_0205BA4C(RecompContext ctx) => Funcs.Patches.FUN_0205BA4C.Invoke(ctx);

	// ARM9
	public static void FUN_0205BAA8(RecompContext ctx) => Funcs.Patches.FUN_0205BAA8.Invoke(ctx);

	// ARM9
	public static void FUN_0205BB20(RecompContext ctx) => Funcs.Patches.FUN_0205BB20.Invoke(ctx);

	// ARM9
	public static void FUN_0205BB7C(RecompContext ctx) => Funcs.Patches.FUN_0205BB7C.Invoke(ctx);

	// ARM9
	public static void FUN_0205BBE8(RecompContext ctx) => Funcs.Patches.FUN_0205BBE8.Invoke(ctx);

	// ARM9
	public static void FUN_0205BBF4(RecompContext ctx) => Funcs.Patches.FUN_0205BBF4.Invoke(ctx);

	// ARM9
	public static void FUN_0205BC28(RecompContext ctx) => Funcs.Patches.FUN_0205BC28.Invoke(ctx);

	// ARM9
	public static void FUN_0205BC64(RecompContext ctx) => Funcs.Patches.FUN_0205BC64.Invoke(ctx);

	// ARM9
	public static void FUN_0205BCA8(RecompContext ctx) => Funcs.Patches.FUN_0205BCA8.Invoke(ctx);

	// ARM9
	public static void FUN_0205BCC8(RecompContext ctx) => Funcs.Patches.FUN_0205BCC8.Invoke(ctx);

	// ARM9
	public static void FUN_0205BD74(RecompContext ctx) => Funcs.Patches.FUN_0205BD74.Invoke(ctx);

	// ARM9
	public static void FUN_0205BDBC(RecompContext ctx) => Funcs.Patches.FUN_0205BDBC.Invoke(ctx);

	// ARM9
	public static void FUN_0205BE10(RecompContext ctx) => Funcs.Patches.FUN_0205BE10.Invoke(ctx);

	// ARM9
	public static void FUN_0205BE48(RecompContext ctx) => Funcs.Patches.FUN_0205BE48.Invoke(ctx);

	// ARM9
	public static void FUN_0205BF98(RecompContext ctx) => Funcs.Patches.FUN_0205BF98.Invoke(ctx);

	// ARM9
	public static void FUN_0205BFBC(RecompContext ctx) => Funcs.Patches.FUN_0205BFBC.Invoke(ctx);

	// ARM9
	public static void FUN_0205C0EC(RecompContext ctx) => Funcs.Patches.FUN_0205C0EC.Invoke(ctx);

	// ARM9
	public static void FUN_0205C134(RecompContext ctx) => Funcs.Patches.FUN_0205C134.Invoke(ctx);

	// ARM9
	public static void FUN_0205C144(RecompContext ctx) => Funcs.Patches.FUN_0205C144.Invoke(ctx);

	// ARM9
	public static void FUN_0205C15C(RecompContext ctx) => Funcs.Patches.FUN_0205C15C.Invoke(ctx);

	// ARM9
	public static void FUN_0205C1F4(RecompContext ctx) => Funcs.Patches.FUN_0205C1F4.Invoke(ctx);

	// ARM9
	public static void FUN_0205C264(RecompContext ctx) => Funcs.Patches.FUN_0205C264.Invoke(ctx);

	// ARM9
	public static void FUN_0205C308(RecompContext ctx) => Funcs.Patches.FUN_0205C308.Invoke(ctx);

	// ARM9
	public static void FUN_0205C314(RecompContext ctx) => Funcs.Patches.FUN_0205C314.Invoke(ctx);

	// ARM9
	public static void FUN_0205C32C(RecompContext ctx) => Funcs.Patches.FUN_0205C32C.Invoke(ctx);

	// ARM9
	public static void FUN_0205C438(RecompContext ctx) => Funcs.Patches.FUN_0205C438.Invoke(ctx);

	// ARM9
	public static void FUN_0205C464(RecompContext ctx) => Funcs.Patches.FUN_0205C464.Invoke(ctx);

	// ARM9
	public static void FUN_0205C48C(RecompContext ctx) => Funcs.Patches.FUN_0205C48C.Invoke(ctx);

	// ARM9
	public static void FUN_0205C498(RecompContext ctx) => Funcs.Patches.FUN_0205C498.Invoke(ctx);

	// ARM9
	public static void FUN_0205C5A4(RecompContext ctx) => Funcs.Patches.FUN_0205C5A4.Invoke(ctx);

	// ARM9
	public static void FUN_0205C6B0(RecompContext ctx) => Funcs.Patches.FUN_0205C6B0.Invoke(ctx);

	// ARM9
	public static void FUN_0205C6E0(RecompContext ctx) => Funcs.Patches.FUN_0205C6E0.Invoke(ctx);

	// ARM9
	public static void FUN_0205C798(RecompContext ctx) => Funcs.Patches.FUN_0205C798.Invoke(ctx);

	// ARM9
	public static void FUN_0205C7B4(RecompContext ctx) => Funcs.Patches.FUN_0205C7B4.Invoke(ctx);

	// ARM9
	public static void FUN_0205C7CC(RecompContext ctx) => Funcs.Patches.FUN_0205C7CC.Invoke(ctx);

	// ARM9
	public static void FUN_0205C818(RecompContext ctx) => Funcs.Patches.FUN_0205C818.Invoke(ctx);

	// ARM9
	public static void FUN_0205C97C(RecompContext ctx) => Funcs.Patches.FUN_0205C97C.Invoke(ctx);

	// ARM9
	public static void FUN_0205CA40(RecompContext ctx) => Funcs.Patches.FUN_0205CA40.Invoke(ctx);

	// ARM9
	public static void FUN_0205CC04(RecompContext ctx) => Funcs.Patches.FUN_0205CC04.Invoke(ctx);

	// ARM9
	public static void FUN_0205CC20(RecompContext ctx) => Funcs.Patches.FUN_0205CC20.Invoke(ctx);

	// ARM9
	public static void FUN_0205CC74(RecompContext ctx) => Funcs.Patches.FUN_0205CC74.Invoke(ctx);

	// ARM9
	public static void FUN_0205CC94(RecompContext ctx) => Funcs.Patches.FUN_0205CC94.Invoke(ctx);

	// ARM9
	public static void FUN_0205CE78(RecompContext ctx) => Funcs.Patches.FUN_0205CE78.Invoke(ctx);

	// ARM9
	public static void FUN_0205CEA8(RecompContext ctx) => Funcs.Patches.FUN_0205CEA8.Invoke(ctx);

	// ARM9
	public static void FUN_0205CF14(RecompContext ctx) => Funcs.Patches.FUN_0205CF14.Invoke(ctx);

	// ARM9
	public static void FUN_0205D530(RecompContext ctx) => Funcs.Patches.FUN_0205D530.Invoke(ctx);

	// ARM9
	public static void FUN_0205D580(RecompContext ctx) => Funcs.Patches.FUN_0205D580.Invoke(ctx);

	// ARM9
	public static void FUN_0205D5F0(RecompContext ctx) => Funcs.Patches.FUN_0205D5F0.Invoke(ctx);

	// ARM9
	public static void FUN_0205D618(RecompContext ctx) => Funcs.Patches.FUN_0205D618.Invoke(ctx);

	// ARM9
	public static void FUN_0205D63C(RecompContext ctx) => Funcs.Patches.FUN_0205D63C.Invoke(ctx);

	// ARM9
	public static void FUN_0205D660(RecompContext ctx) => Funcs.Patches.FUN_0205D660.Invoke(ctx);

	// ARM9
	public static void FUN_0205D684(RecompContext ctx) => Funcs.Patches.FUN_0205D684.Invoke(ctx);

	// ARM9
	public static void FUN_0205D68C(RecompContext ctx) => Funcs.Patches.FUN_0205D68C.Invoke(ctx);

	// ARM9
	public static void FUN_0205D698(RecompContext ctx) => Funcs.Patches.FUN_0205D698.Invoke(ctx);

	// ARM9
	public static void FUN_0205D6C8(RecompContext ctx) => Funcs.Patches.FUN_0205D6C8.Invoke(ctx);

	// ARM9
	public static void FUN_0205D78C(RecompContext ctx) => Funcs.Patches.FUN_0205D78C.Invoke(ctx);

	// ARM9
	public static void FUN_0205D7AC(RecompContext ctx) => Funcs.Patches.FUN_0205D7AC.Invoke(ctx);

	// ARM9
	public static void FUN_0205D7D0(RecompContext ctx) => Funcs.Patches.FUN_0205D7D0.Invoke(ctx);

	// ARM9
	public static void FUN_0205D80C(RecompContext ctx) => Funcs.Patches.FUN_0205D80C.Invoke(ctx);

	// ARM9
	public static void FUN_0205D828(RecompContext ctx) => Funcs.Patches.FUN_0205D828.Invoke(ctx);

	// ARM9
	public static void FUN_0205D8C8(RecompContext ctx) => Funcs.Patches.FUN_0205D8C8.Invoke(ctx);

	// ARM9
	public static void FUN_0205D8F0(RecompContext ctx) => Funcs.Patches.FUN_0205D8F0.Invoke(ctx);

	// ARM9
	public static void FUN_0205D920(RecompContext ctx) => Funcs.Patches.FUN_0205D920.Invoke(ctx);

	// ARM9
	public static void FUN_0205DB04(RecompContext ctx) => Funcs.Patches.FUN_0205DB04.Invoke(ctx);

	// ARM9
	public static void FUN_0205DB90(RecompContext ctx) => Funcs.Patches.FUN_0205DB90.Invoke(ctx);

	// ARM9
	public static void FUN_0205DBAC(RecompContext ctx) => Funcs.Patches.FUN_0205DBAC.Invoke(ctx);

	// ARM9
	public static void FUN_0205DBB0(RecompContext ctx) => Funcs.Patches.FUN_0205DBB0.Invoke(ctx);

	// ARM9
	public static void FUN_0205DBE4(RecompContext ctx) => Funcs.Patches.FUN_0205DBE4.Invoke(ctx);

	// ARM9
	public static void FUN_0205DCA4(RecompContext ctx) => Funcs.Patches.FUN_0205DCA4.Invoke(ctx);

	// ARM9
	public static void FUN_0205DCB8(RecompContext ctx) => Funcs.Patches.FUN_0205DCB8.Invoke(ctx);

	// ARM9
	public static void FUN_0205E1E0(RecompContext ctx) => Funcs.Patches.FUN_0205E1E0.Invoke(ctx);

	// ARM9
	public static void FUN_0205E25C(RecompContext ctx) => Funcs.Patches.FUN_0205E25C.Invoke(ctx);

	// ARM9
	public static void FUN_0205E29C(RecompContext ctx) => Funcs.Patches.FUN_0205E29C.Invoke(ctx);

	// ARM9
	public static void FUN_0205E444(RecompContext ctx) => Funcs.Patches.FUN_0205E444.Invoke(ctx);

	// ARM9
	public static void FUN_0205E480(RecompContext ctx) => Funcs.Patches.FUN_0205E480.Invoke(ctx);

	// ARM9
	public static void FUN_0205E4B4(RecompContext ctx) => Funcs.Patches.FUN_0205E4B4.Invoke(ctx);

	// ARM9
	public static void FUN_0205E4C8(RecompContext ctx) => Funcs.Patches.FUN_0205E4C8.Invoke(ctx);

	// ARM9
	public static void FUN_0205E4D8(RecompContext ctx) => Funcs.Patches.FUN_0205E4D8.Invoke(ctx);

	// ARM9
	public static void FUN_0205E4EC(RecompContext ctx) => Funcs.Patches.FUN_0205E4EC.Invoke(ctx);

	// ARM9
	public static void FUN_0205E4F8(RecompContext ctx) => Funcs.Patches.FUN_0205E4F8.Invoke(ctx);

	// ARM9
	public static void FUN_0205E5A8(RecompContext ctx) => Funcs.Patches.FUN_0205E5A8.Invoke(ctx);

	// ARM9
	public static void FUN_0205E6F8(RecompContext ctx) => Funcs.Patches.FUN_0205E6F8.Invoke(ctx);

	// ARM9
	public static void FUN_0205E774(RecompContext ctx) => Funcs.Patches.FUN_0205E774.Invoke(ctx);

	// ARM9
	public static void FUN_0205E780(RecompContext ctx) => Funcs.Patches.FUN_0205E780.Invoke(ctx);

	// ARM9
	public static void FUN_0205E874(RecompContext ctx) => Funcs.Patches.FUN_0205E874.Invoke(ctx);

	// ARM9
	public static void FUN_0205E8FC(RecompContext ctx) => Funcs.Patches.FUN_0205E8FC.Invoke(ctx);

	// ARM9
	public static void FUN_0205E93C(RecompContext ctx) => Funcs.Patches.FUN_0205E93C.Invoke(ctx);

	// ARM9
	public static void FUN_0205E9AC(RecompContext ctx) => Funcs.Patches.FUN_0205E9AC.Invoke(ctx);

	// ARM9
	public static void FUN_0205E9E8(RecompContext ctx) => Funcs.Patches.FUN_0205E9E8.Invoke(ctx);

	// ARM9
	public static void FUN_0205EA1C(RecompContext ctx) => Funcs.Patches.FUN_0205EA1C.Invoke(ctx);

	// ARM9
	public static void FUN_0205EA98(RecompContext ctx) => Funcs.Patches.FUN_0205EA98.Invoke(ctx);

	// ARM9
	public static void FUN_0205EAEC(RecompContext ctx) => Funcs.Patches.FUN_0205EAEC.Invoke(ctx);

	// ARM9
	public static void FUN_0205EB14(RecompContext ctx) => Funcs.Patches.FUN_0205EB14.Invoke(ctx);

	// ARM9
	public static void FUN_0205EB68(RecompContext ctx) => Funcs.Patches.FUN_0205EB68.Invoke(ctx);

	// ARM9
	public static void FUN_0205EB6C(RecompContext ctx) => Funcs.Patches.FUN_0205EB6C.Invoke(ctx);

	// ARM9
	public static void FUN_0205EC40(RecompContext ctx) => Funcs.Patches.FUN_0205EC40.Invoke(ctx);

	// ARM9
	public static void FUN_0205ECD8(RecompContext ctx) => Funcs.Patches.FUN_0205ECD8.Invoke(ctx);

	// ARM9
	public static void FUN_0205ED20(RecompContext ctx) => Funcs.Patches.FUN_0205ED20.Invoke(ctx);

	// ARM9
	public static void FUN_0205ED48(RecompContext ctx) => Funcs.Patches.FUN_0205ED48.Invoke(ctx);

	// ARM9
	public static void FUN_0205EE00(RecompContext ctx) => Funcs.Patches.FUN_0205EE00.Invoke(ctx);

	// ARM9
	public static void FUN_0205EE58(RecompContext ctx) => Funcs.Patches.FUN_0205EE58.Invoke(ctx);

	// ARM9
	public static void FUN_0205EE98(RecompContext ctx) => Funcs.Patches.FUN_0205EE98.Invoke(ctx);

	// ARM9
	public static void FUN_0205EEF4(RecompContext ctx) => Funcs.Patches.FUN_0205EEF4.Invoke(ctx);

	// ARM9
	public static void FUN_0205EF00(RecompContext ctx) => Funcs.Patches.FUN_0205EF00.Invoke(ctx);

	// ARM9
	public static void FUN_0205EF0C(RecompContext ctx) => Funcs.Patches.FUN_0205EF0C.Invoke(ctx);

	// ARM9
	public static void FUN_0205F034(RecompContext ctx) => Funcs.Patches.FUN_0205F034.Invoke(ctx);

	// ARM9
	public static void FUN_0205F074(RecompContext ctx) => Funcs.Patches.FUN_0205F074.Invoke(ctx);

	// ARM9
	public static void FUN_0205F0BC(RecompContext ctx) => Funcs.Patches.FUN_0205F0BC.Invoke(ctx);

	// ARM9
	public static void FUN_0205F110(RecompContext ctx) => Funcs.Patches.FUN_0205F110.Invoke(ctx);

	// ARM9
	public static void FUN_0205F138(RecompContext ctx) => Funcs.Patches.FUN_0205F138.Invoke(ctx);

	// ARM9
	public static void FUN_0205F324(RecompContext ctx) => Funcs.Patches.FUN_0205F324.Invoke(ctx);

	// ARM9
	public static void FUN_0205F358(RecompContext ctx) => Funcs.Patches.FUN_0205F358.Invoke(ctx);

	// ARM9
	public static void FUN_0205F37C(RecompContext ctx) => Funcs.Patches.FUN_0205F37C.Invoke(ctx);

	// ARM9
	public static void FUN_0205F6E0(RecompContext ctx) => Funcs.Patches.FUN_0205F6E0.Invoke(ctx);

	// ARM9
	public static void FUN_0205F6F4(RecompContext ctx) => Funcs.Patches.FUN_0205F6F4.Invoke(ctx);

	// ARM9
	public static void FUN_0205F714(RecompContext ctx) => Funcs.Patches.FUN_0205F714.Invoke(ctx);

	// ARM9
	public static void FUN_0205F770(RecompContext ctx) => Funcs.Patches.FUN_0205F770.Invoke(ctx);

	// ARM9
	public static void FUN_0205F7C4(RecompContext ctx) => Funcs.Patches.FUN_0205F7C4.Invoke(ctx);

	// ARM9
	public static void FUN_0205FD28(RecompContext ctx) => Funcs.Patches.FUN_0205FD28.Invoke(ctx);

	// ARM9
	public static void FUN_0205FEB8(RecompContext ctx) => Funcs.Patches.FUN_0205FEB8.Invoke(ctx);

	// ARM9
	public static void FUN_0205FED4(RecompContext ctx) => Funcs.Patches.FUN_0205FED4.Invoke(ctx);

	// ARM9
	public static void FUN_0205FF88(RecompContext ctx) => Funcs.Patches.FUN_0205FF88.Invoke(ctx);

	// ARM9
	public static void FUN_02060018(RecompContext ctx) => Funcs.Patches.FUN_02060018.Invoke(ctx);

	// ARM9
	public static void FUN_0206003C(RecompContext ctx) => Funcs.Patches.FUN_0206003C.Invoke(ctx);

	// ARM9
	public static void FUN_02060068(RecompContext ctx) => Funcs.Patches.FUN_02060068.Invoke(ctx);

	// ARM9
	public static void FUN_02060098(RecompContext ctx) => Funcs.Patches.FUN_02060098.Invoke(ctx);

	// ARM9
	public static void FUN_020600BC(RecompContext ctx) => Funcs.Patches.FUN_020600BC.Invoke(ctx);

	// ARM9
	public static void FUN_020600D8(RecompContext ctx) => Funcs.Patches.FUN_020600D8.Invoke(ctx);

	// ARM9
	public static void FUN_02060100(RecompContext ctx) => Funcs.Patches.FUN_02060100.Invoke(ctx);

	// ARM9
	public static void FUN_02060300(RecompContext ctx) => Funcs.Patches.FUN_02060300.Invoke(ctx);

	// ARM9
	public static void FUN_02060340(RecompContext ctx) => Funcs.Patches.FUN_02060340.Invoke(ctx);

	// ARM9
	public static void FUN_02060368(RecompContext ctx) => Funcs.Patches.FUN_02060368.Invoke(ctx);

	// ARM9
	public static void FUN_02060398(RecompContext ctx) => Funcs.Patches.FUN_02060398.Invoke(ctx);

	// ARM9
	public static void FUN_020603E8(RecompContext ctx) => Funcs.Patches.FUN_020603E8.Invoke(ctx);

	// ARM9
	public static void FUN_02060440(RecompContext ctx) => Funcs.Patches.FUN_02060440.Invoke(ctx);

	// ARM9
	public static void FUN_02060488(RecompContext ctx) => Funcs.Patches.FUN_02060488.Invoke(ctx);

	// ARM9
	public static void FUN_0206049C(RecompContext ctx) => Funcs.Patches.FUN_0206049C.Invoke(ctx);

	// ARM9
	public static void FUN_020604F4(RecompContext ctx) => Funcs.Patches.FUN_020604F4.Invoke(ctx);

	// ARM9
	public static void FUN_02060500(RecompContext ctx) => Funcs.Patches.FUN_02060500.Invoke(ctx);

	// ARM9
	public static void FUN_0206050C(RecompContext ctx) => Funcs.Patches.FUN_0206050C.Invoke(ctx);

	// ARM9
	public static void FUN_02060574(RecompContext ctx) => Funcs.Patches.FUN_02060574.Invoke(ctx);

	// ARM9
	public static void FUN_02060608(RecompContext ctx) => Funcs.Patches.FUN_02060608.Invoke(ctx);

	// ARM9
	public static void FUN_0206067C(RecompContext ctx) => Funcs.Patches.FUN_0206067C.Invoke(ctx);

	// ARM9
	public static void FUN_020606A8(RecompContext ctx) => Funcs.Patches.FUN_020606A8.Invoke(ctx);

	// ARM9
	public static void FUN_02060990(RecompContext ctx) => Funcs.Patches.FUN_02060990.Invoke(ctx);

	// ARM9
	public static void FUN_02060A10(RecompContext ctx) => Funcs.Patches.FUN_02060A10.Invoke(ctx);

	// ARM9
	public static void FUN_02060A1C(RecompContext ctx) => Funcs.Patches.FUN_02060A1C.Invoke(ctx);

	// ARM9
	public static void FUN_02060A58(RecompContext ctx) => Funcs.Patches.FUN_02060A58.Invoke(ctx);

	// ARM9
	public static void FUN_02060A7C(RecompContext ctx) => Funcs.Patches.FUN_02060A7C.Invoke(ctx);

	// ARM9
	public static void FUN_02060CF8(RecompContext ctx) => Funcs.Patches.FUN_02060CF8.Invoke(ctx);

	// ARM9
	public static void FUN_02060D04(RecompContext ctx) => Funcs.Patches.FUN_02060D04.Invoke(ctx);

	// ARM9
	public static void FUN_02060EBC(RecompContext ctx) => Funcs.Patches.FUN_02060EBC.Invoke(ctx);

	// ARM9
	public static void FUN_020611BC(RecompContext ctx) => Funcs.Patches.FUN_020611BC.Invoke(ctx);

	// ARM9
	public static void FUN_020611D4(RecompContext ctx) => Funcs.Patches.FUN_020611D4.Invoke(ctx);

	// ARM9
	public static void FUN_02061720(RecompContext ctx) => Funcs.Patches.FUN_02061720.Invoke(ctx);

	// ARM9
	public static void FUN_02061750(RecompContext ctx) => Funcs.Patches.FUN_02061750.Invoke(ctx);

	// ARM9
	public static void FUN_02061764(RecompContext ctx) => Funcs.Patches.FUN_02061764.Invoke(ctx);

	// ARM9
	public static void FUN_020617D0(RecompContext ctx) => Funcs.Patches.FUN_020617D0.Invoke(ctx);

	// ARM9
	public static void FUN_020617E4(RecompContext ctx) => Funcs.Patches.FUN_020617E4.Invoke(ctx);

	// ARM9
	public static void FUN_02061884(RecompContext ctx) => Funcs.Patches.FUN_02061884.Invoke(ctx);

	// ARM9
	public static void FUN_02061890(RecompContext ctx) => Funcs.Patches.FUN_02061890.Invoke(ctx);

	// ARM9
	public static void FUN_020618B4(RecompContext ctx) => Funcs.Patches.FUN_020618B4.Invoke(ctx);

	// ARM9
	public static void FUN_02061F2C(RecompContext ctx) => Funcs.Patches.FUN_02061F2C.Invoke(ctx);

	// ARM9
	public static void FUN_02062018(RecompContext ctx) => Funcs.Patches.FUN_02062018.Invoke(ctx);

	// ARM9
	public static void FUN_020620FC(RecompContext ctx) => Funcs.Patches.FUN_020620FC.Invoke(ctx);

	// ARM9
	public static void FUN_02062108(RecompContext ctx) => Funcs.Patches.FUN_02062108.Invoke(ctx);

	// ARM9
	public static void FUN_02062188(RecompContext ctx) => Funcs.Patches.FUN_02062188.Invoke(ctx);

	// ARM9
	public static void FUN_020621B0(RecompContext ctx) => Funcs.Patches.FUN_020621B0.Invoke(ctx);

	// ARM9
	public static void FUN_020621C8(RecompContext ctx) => Funcs.Patches.FUN_020621C8.Invoke(ctx);

	// ARM9
	public static void FUN_020621F0(RecompContext ctx) => Funcs.Patches.FUN_020621F0.Invoke(ctx);

	// ARM9
	public static void FUN_02062280(RecompContext ctx) => Funcs.Patches.FUN_02062280.Invoke(ctx);

	// ARM9
	public static void FUN_020622DC(RecompContext ctx) => Funcs.Patches.FUN_020622DC.Invoke(ctx);

	// ARM9
	public static void FUN_02062320(RecompContext ctx) => Funcs.Patches.FUN_02062320.Invoke(ctx);

	// ARM9
	public static void FUN_020623F4(RecompContext ctx) => Funcs.Patches.FUN_020623F4.Invoke(ctx);

	// ARM9
	public static void FUN_02062454(RecompContext ctx) => Funcs.Patches.FUN_02062454.Invoke(ctx);

	// ARM9
	public static void FUN_020624A8(RecompContext ctx) => Funcs.Patches.FUN_020624A8.Invoke(ctx);

	// ARM9
	public static void FUN_020624FC(RecompContext ctx) => Funcs.Patches.FUN_020624FC.Invoke(ctx);

	// ARM9
	public static void FUN_020625A0(RecompContext ctx) => Funcs.Patches.FUN_020625A0.Invoke(ctx);

	// ARM9
	public static void FUN_020625E8(RecompContext ctx) => Funcs.Patches.FUN_020625E8.Invoke(ctx);

	// ARM9
	public static void FUN_0206260C(RecompContext ctx) => Funcs.Patches.FUN_0206260C.Invoke(ctx);

	// ARM9
	public static void FUN_02062634(RecompContext ctx) => Funcs.Patches.FUN_02062634.Invoke(ctx);

	// ARM9
	public static void FUN_02062644(RecompContext ctx) => Funcs.Patches.FUN_02062644.Invoke(ctx);

	// ARM9
	public static void FUN_02062650(RecompContext ctx) => Funcs.Patches.FUN_02062650.Invoke(ctx);

	// ARM9
	public static void FUN_02062660(RecompContext ctx) => Funcs.Patches.FUN_02062660.Invoke(ctx);

	// ARM9
	public static void FUN_02062678(RecompContext ctx) => Funcs.Patches.FUN_02062678.Invoke(ctx);

	// ARM9
	public static void FUN_0206279C(RecompContext ctx) => Funcs.Patches.FUN_0206279C.Invoke(ctx);

	// ARM9
	public static void FUN_020627B0(RecompContext ctx) => Funcs.Patches.FUN_020627B0.Invoke(ctx);

	// ARM9
	public static void FUN_02062A88(RecompContext ctx) => Funcs.Patches.FUN_02062A88.Invoke(ctx);

	// ARM9
	public static void FUN_02062AFC(RecompContext ctx) => Funcs.Patches.FUN_02062AFC.Invoke(ctx);

	// ARM9
	public static void FUN_02062BC8(RecompContext ctx) => Funcs.Patches.FUN_02062BC8.Invoke(ctx);

	// ARM9
	public static void FUN_02062BE8(RecompContext ctx) => Funcs.Patches.FUN_02062BE8.Invoke(ctx);

	// ARM9
	public static void FUN_02062BFC(RecompContext ctx) => Funcs.Patches.FUN_02062BFC.Invoke(ctx);

	// ARM9
	public static void FUN_02062C98(RecompContext ctx) => Funcs.Patches.FUN_02062C98.Invoke(ctx);

	// ARM9
	public static void FUN_02062CD8(RecompContext ctx) => Funcs.Patches.FUN_02062CD8.Invoke(ctx);

	// ARM9
	public static void FUN_02062E3C(RecompContext ctx) => Funcs.Patches.FUN_02062E3C.Invoke(ctx);

	// ARM9
	public static void FUN_020631F0(RecompContext ctx) => Funcs.Patches.FUN_020631F0.Invoke(ctx);

	// ARM9
	public static void FUN_02063234(RecompContext ctx) => Funcs.Patches.FUN_02063234.Invoke(ctx);

	// ARM9
	public static void FUN_020632B0(RecompContext ctx) => Funcs.Patches.FUN_020632B0.Invoke(ctx);

	// ARM9
	public static void FUN_020633DC(RecompContext ctx) => Funcs.Patches.FUN_020633DC.Invoke(ctx);

	// ARM9
	public static void FUN_02063EA8(RecompContext ctx) => Funcs.Patches.FUN_02063EA8.Invoke(ctx);
    }
}
