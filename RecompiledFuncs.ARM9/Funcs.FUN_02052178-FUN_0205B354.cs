/*
 * Gives a long run of routines a public static entry point on Funcs, each taking a RecompContext
 * and passing it on unchanged to Invoke on the Patches member of the same name. No method here
 * computes a value, reads or writes a field, or calls another method of this file. Control goes
 * from the caller to the wrapper and then to that Patches member, and any work happens inside that
 * Invoke call through the context it receives. The wrappers share nothing but the context each
 * caller passes, and nothing here requires them to be called in a particular order.
 */
namespace RecompiledFuncs.ARM9;

using System.Runtime.CompilerServices;
using LibRecomp;

public static partial class Funcs {
	/// <summary>
	/// The whole body is one forwarding call. The method returns void, so any result reaches the
	/// caller only through ctx or through whatever other state Invoke changes. Every method below
	/// repeats this form with its own name.
	/// </summary>
	public static void FUN_02052178(RecompContext ctx) {
		Patches.FUN_02052178.Invoke(ctx);
	}
	/// <summary>
	/// Nothing is checked before forwarding. A null ctx reaches Invoke as it is. With no try block
	/// here, any exception thrown by Invoke passes straight to the caller of the wrapper.
	/// </summary>
	public static void FUN_020521C4(RecompContext ctx) {
		Patches.FUN_020521C4.Invoke(ctx);
	}
	/// <summary>
	/// The call is bound by name when the code is compiled. If the Patches member with this name is
	/// renamed or removed, this line stops compiling. Renaming the wrapper alone leaves this line
	/// valid, but code that calls the wrapper by its old name stops compiling instead.
	/// </summary>
	public static void FUN_0205221C(RecompContext ctx) {
		Patches.FUN_0205221C.Invoke(ctx);
	}
	public static void FUN_02052244(RecompContext ctx) {
		Patches.FUN_02052244.Invoke(ctx);
	}
	public static void FUN_02052250(RecompContext ctx) {
		Patches.FUN_02052250.Invoke(ctx);
	}
	public static void FUN_02052354(RecompContext ctx) {
		Patches.FUN_02052354.Invoke(ctx);
	}
	public static void FUN_0205244C(RecompContext ctx) {
		Patches.FUN_0205244C.Invoke(ctx);
	}
	public static void FUN_02052564(RecompContext ctx) {
		Patches.FUN_02052564.Invoke(ctx);
	}
	public static void FUN_020525E0(RecompContext ctx) {
		Patches.FUN_020525E0.Invoke(ctx);
	}
	public static void FUN_02052708(RecompContext ctx) {
		Patches.FUN_02052708.Invoke(ctx);
	}
	public static void FUN_020527C8(RecompContext ctx) {
		Patches.FUN_020527C8.Invoke(ctx);
	}
	public static void FUN_0205288C(RecompContext ctx) {
		Patches.FUN_0205288C.Invoke(ctx);
	}
	public static void FUN_02052ABC(RecompContext ctx) {
		Patches.FUN_02052ABC.Invoke(ctx);
	}
	public static void FUN_02052C98(RecompContext ctx) {
		Patches.FUN_02052C98.Invoke(ctx);
	}
	public static void FUN_02052F40(RecompContext ctx) {
		Patches.FUN_02052F40.Invoke(ctx);
	}
	public static void FUN_02052F64(RecompContext ctx) {
		Patches.FUN_02052F64.Invoke(ctx);
	}
	public static void FUN_0205302C(RecompContext ctx) {
		Patches.FUN_0205302C.Invoke(ctx);
	}
	public static void FUN_02053064(RecompContext ctx) {
		Patches.FUN_02053064.Invoke(ctx);
	}
	/// <summary>
	/// Every wrapper has the same shape: static, returning void, with one RecompContext parameter.
	/// Any of them can therefore be used as a method group wherever an Action&lt;RecompContext&gt;
	/// is expected. Changing the parameter list or return type of one method stops that conversion
	/// for that method only.
	/// </summary>
	public static void FUN_02054FD4(RecompContext ctx) {
		Patches.FUN_02054FD4.Invoke(ctx);
	}
	public static void FUN_02055108(RecompContext ctx) {
		Patches.FUN_02055108.Invoke(ctx);
	}
	public static void FUN_02055114(RecompContext ctx) {
		Patches.FUN_02055114.Invoke(ctx);
	}
	public static void FUN_02055120(RecompContext ctx) {
		Patches.FUN_02055120.Invoke(ctx);
	}
	public static void FUN_020553A8(RecompContext ctx) {
		Patches.FUN_020553A8.Invoke(ctx);
	}
	public static void FUN_02055664(RecompContext ctx) {
		Patches.FUN_02055664.Invoke(ctx);
	}
	public static void FUN_0205615C(RecompContext ctx) {
		Patches.FUN_0205615C.Invoke(ctx);
	}
	public static void FUN_02056C6C(RecompContext ctx) {
		Patches.FUN_02056C6C.Invoke(ctx);
	}
	public static void FUN_02056C74(RecompContext ctx) {
		Patches.FUN_02056C74.Invoke(ctx);
	}
	public static void FUN_02056C84(RecompContext ctx) {
		Patches.FUN_02056C84.Invoke(ctx);
	}
	public static void FUN_02056E28(RecompContext ctx) {
		Patches.FUN_02056E28.Invoke(ctx);
	}
	public static void FUN_02056E34(RecompContext ctx) {
		Patches.FUN_02056E34.Invoke(ctx);
	}
	public static void FUN_02056E40(RecompContext ctx) {
		Patches.FUN_02056E40.Invoke(ctx);
	}
	public static void FUN_02056E50(RecompContext ctx) {
		Patches.FUN_02056E50.Invoke(ctx);
	}
	public static void FUN_02056E60(RecompContext ctx) {
		Patches.FUN_02056E60.Invoke(ctx);
	}
	public static void FUN_02056E90(RecompContext ctx) {
		Patches.FUN_02056E90.Invoke(ctx);
	}
	public static void FUN_02056EA0(RecompContext ctx) {
		Patches.FUN_02056EA0.Invoke(ctx);
	}
	public static void FUN_02056ED0(RecompContext ctx) {
		Patches.FUN_02056ED0.Invoke(ctx);
	}
	public static void FUN_02056EE0(RecompContext ctx) {
		Patches.FUN_02056EE0.Invoke(ctx);
	}
	public static void FUN_02056F10(RecompContext ctx) {
		Patches.FUN_02056F10.Invoke(ctx);
	}
	public static void FUN_02056F20(RecompContext ctx) {
		Patches.FUN_02056F20.Invoke(ctx);
	}
	public static void FUN_02056F50(RecompContext ctx) {
		Patches.FUN_02056F50.Invoke(ctx);
	}
	public static void FUN_02056F60(RecompContext ctx) {
		Patches.FUN_02056F60.Invoke(ctx);
	}
	public static void FUN_02056F8C(RecompContext ctx) {
		Patches.FUN_02056F8C.Invoke(ctx);
	}
	public static void FUN_02056FA0(RecompContext ctx) {
		Patches.FUN_02056FA0.Invoke(ctx);
	}
	public static void FUN_02056FB4(RecompContext ctx) {
		Patches.FUN_02056FB4.Invoke(ctx);
	}
	public static void FUN_02056FC8(RecompContext ctx) {
		Patches.FUN_02056FC8.Invoke(ctx);
	}
	public static void FUN_02056FDC(RecompContext ctx) {
		Patches.FUN_02056FDC.Invoke(ctx);
	}
	public static void FUN_02056FF0(RecompContext ctx) {
		Patches.FUN_02056FF0.Invoke(ctx);
	}
	public static void FUN_02057004(RecompContext ctx) {
		Patches.FUN_02057004.Invoke(ctx);
	}
	public static void FUN_02057018(RecompContext ctx) {
		Patches.FUN_02057018.Invoke(ctx);
	}
	public static void FUN_0205702C(RecompContext ctx) {
		Patches.FUN_0205702C.Invoke(ctx);
	}
	public static void FUN_02057040(RecompContext ctx) {
		Patches.FUN_02057040.Invoke(ctx);
	}
	public static void FUN_02057050(RecompContext ctx) {
		Patches.FUN_02057050.Invoke(ctx);
	}
	public static void FUN_02057060(RecompContext ctx) {
		Patches.FUN_02057060.Invoke(ctx);
	}
	public static void FUN_02057070(RecompContext ctx) {
		Patches.FUN_02057070.Invoke(ctx);
	}
	public static void FUN_02057080(RecompContext ctx) {
		Patches.FUN_02057080.Invoke(ctx);
	}
	public static void FUN_020570C0(RecompContext ctx) {
		Patches.FUN_020570C0.Invoke(ctx);
	}
	public static void FUN_020570FC(RecompContext ctx) {
		Patches.FUN_020570FC.Invoke(ctx);
	}
	public static void FUN_02057120(RecompContext ctx) {
		Patches.FUN_02057120.Invoke(ctx);
	}
	public static void FUN_0205716C(RecompContext ctx) {
		Patches.FUN_0205716C.Invoke(ctx);
	}
	public static void FUN_020571AC(RecompContext ctx) {
		Patches.FUN_020571AC.Invoke(ctx);
	}
	public static void FUN_020571D4(RecompContext ctx) {
		Patches.FUN_020571D4.Invoke(ctx);
	}
	public static void FUN_02057218(RecompContext ctx) {
		Patches.FUN_02057218.Invoke(ctx);
	}
	public static void FUN_02057270(RecompContext ctx) {
		Patches.FUN_02057270.Invoke(ctx);
	}
	public static void FUN_020572A0(RecompContext ctx) {
		Patches.FUN_020572A0.Invoke(ctx);
	}
	public static void FUN_020572E8(RecompContext ctx) {
		Patches.FUN_020572E8.Invoke(ctx);
	}
	public static void FUN_0205733C(RecompContext ctx) {
		Patches.FUN_0205733C.Invoke(ctx);
	}
	public static void FUN_02057378(RecompContext ctx) {
		Patches.FUN_02057378.Invoke(ctx);
	}
	public static void FUN_020573B4(RecompContext ctx) {
		Patches.FUN_020573B4.Invoke(ctx);
	}
	public static void FUN_020573F0(RecompContext ctx) {
		Patches.FUN_020573F0.Invoke(ctx);
	}
	public static void FUN_02057430(RecompContext ctx) {
		Patches.FUN_02057430.Invoke(ctx);
	}
	public static void FUN_02057458(RecompContext ctx) {
		Patches.FUN_02057458.Invoke(ctx);
	}
	public static void FUN_02057480(RecompContext ctx) {
		Patches.FUN_02057480.Invoke(ctx);
	}
	public static void FUN_020574B4(RecompContext ctx) {
		Patches.FUN_020574B4.Invoke(ctx);
	}
	public static void FUN_020574F0(RecompContext ctx) {
		Patches.FUN_020574F0.Invoke(ctx);
	}
	public static void FUN_02057500(RecompContext ctx) {
		Patches.FUN_02057500.Invoke(ctx);
	}
	public static void FUN_0205753C(RecompContext ctx) {
		Patches.FUN_0205753C.Invoke(ctx);
	}
	public static void FUN_020575A4(RecompContext ctx) {
		Patches.FUN_020575A4.Invoke(ctx);
	}
	public static void FUN_02057610(RecompContext ctx) {
		Patches.FUN_02057610.Invoke(ctx);
	}
	public static void FUN_02057640(RecompContext ctx) {
		Patches.FUN_02057640.Invoke(ctx);
	}
	public static void FUN_020576B8(RecompContext ctx) {
		Patches.FUN_020576B8.Invoke(ctx);
	}
	public static void FUN_02057730(RecompContext ctx) {
		Patches.FUN_02057730.Invoke(ctx);
	}
	public static void FUN_02057734(RecompContext ctx) {
		Patches.FUN_02057734.Invoke(ctx);
	}
	public static void FUN_02057784(RecompContext ctx) {
		Patches.FUN_02057784.Invoke(ctx);
	}
	public static void FUN_020577A4(RecompContext ctx) {
		Patches.FUN_020577A4.Invoke(ctx);
	}
	public static void FUN_020577A8(RecompContext ctx) {
		Patches.FUN_020577A8.Invoke(ctx);
	}
	public static void FUN_020577CC(RecompContext ctx) {
		Patches.FUN_020577CC.Invoke(ctx);
	}
	public static void FUN_020577D4(RecompContext ctx) {
		Patches.FUN_020577D4.Invoke(ctx);
	}
	public static void FUN_020577D8(RecompContext ctx) {
		Patches.FUN_020577D8.Invoke(ctx);
	}
	public static void FUN_020577F4(RecompContext ctx) {
		Patches.FUN_020577F4.Invoke(ctx);
	}
	public static void FUN_0205783C(RecompContext ctx) {
		Patches.FUN_0205783C.Invoke(ctx);
	}
	public static void FUN_02057870(RecompContext ctx) {
		Patches.FUN_02057870.Invoke(ctx);
	}
	public static void FUN_02057898(RecompContext ctx) {
		Patches.FUN_02057898.Invoke(ctx);
	}
	public static void FUN_020578D8(RecompContext ctx) {
		Patches.FUN_020578D8.Invoke(ctx);
	}
	public static void FUN_0205794C(RecompContext ctx) {
		Patches.FUN_0205794C.Invoke(ctx);
	}
	public static void FUN_02057980(RecompContext ctx) {
		Patches.FUN_02057980.Invoke(ctx);
	}
	public static void FUN_0205799C(RecompContext ctx) {
		Patches.FUN_0205799C.Invoke(ctx);
	}
	public static void FUN_020579C4(RecompContext ctx) {
		Patches.FUN_020579C4.Invoke(ctx);
	}
	public static void FUN_02057A40(RecompContext ctx) {
		Patches.FUN_02057A40.Invoke(ctx);
	}
	public static void FUN_02057A98(RecompContext ctx) {
		Patches.FUN_02057A98.Invoke(ctx);
	}
	public static void FUN_02057ABC(RecompContext ctx) {
		Patches.FUN_02057ABC.Invoke(ctx);
	}
	public static void FUN_02057AD8(RecompContext ctx) {
		Patches.FUN_02057AD8.Invoke(ctx);
	}
	public static void FUN_02057AF8(RecompContext ctx) {
		Patches.FUN_02057AF8.Invoke(ctx);
	}
	/// <summary>
	/// None of these methods holds anything between calls, so calling one wrapper twice, or two
	/// wrappers in either order, differs only in what Invoke does with the shared ctx. Any ordering
	/// rule lives in the Patches members and the context, not in this forwarding layer.
	/// </summary>
	public static void FUN_02057B28(RecompContext ctx) {
		Patches.FUN_02057B28.Invoke(ctx);
	}
	public static void FUN_02057BA8(RecompContext ctx) {
		Patches.FUN_02057BA8.Invoke(ctx);
	}
	public static void FUN_02057BB8(RecompContext ctx) {
		Patches.FUN_02057BB8.Invoke(ctx);
	}
	public static void FUN_02057BE0(RecompContext ctx) {
		Patches.FUN_02057BE0.Invoke(ctx);
	}
	public static void FUN_02057BFC(RecompContext ctx) {
		Patches.FUN_02057BFC.Invoke(ctx);
	}
	public static void FUN_02057C10(RecompContext ctx) {
		Patches.FUN_02057C10.Invoke(ctx);
	}
	public static void FUN_02057E30(RecompContext ctx) {
		Patches.FUN_02057E30.Invoke(ctx);
	}
	public static void FUN_02057E44(RecompContext ctx) {
		Patches.FUN_02057E44.Invoke(ctx);
	}
	public static void FUN_02057E8C(RecompContext ctx) {
		Patches.FUN_02057E8C.Invoke(ctx);
	}
	public static void FUN_02057FD8(RecompContext ctx) {
		Patches.FUN_02057FD8.Invoke(ctx);
	}
	public static void FUN_0205800C(RecompContext ctx) {
		Patches.FUN_0205800C.Invoke(ctx);
	}
	public static void FUN_0205805C(RecompContext ctx) {
		Patches.FUN_0205805C.Invoke(ctx);
	}
	public static void FUN_02058088(RecompContext ctx) {
		Patches.FUN_02058088.Invoke(ctx);
	}
	public static void FUN_020580A8(RecompContext ctx) {
		Patches.FUN_020580A8.Invoke(ctx);
	}
	public static void FUN_0205815C(RecompContext ctx) {
		Patches.FUN_0205815C.Invoke(ctx);
	}
	public static void FUN_02058178(RecompContext ctx) {
		Patches.FUN_02058178.Invoke(ctx);
	}
	public static void FUN_020581B4(RecompContext ctx) {
		Patches.FUN_020581B4.Invoke(ctx);
	}
	public static void FUN_0205821C(RecompContext ctx) {
		Patches.FUN_0205821C.Invoke(ctx);
	}
	public static void FUN_02058240(RecompContext ctx) {
		Patches.FUN_02058240.Invoke(ctx);
	}
	public static void FUN_02058268(RecompContext ctx) {
		Patches.FUN_02058268.Invoke(ctx);
	}
	public static void FUN_02058558(RecompContext ctx) {
		Patches.FUN_02058558.Invoke(ctx);
	}
	public static void FUN_0205860C(RecompContext ctx) {
		Patches.FUN_0205860C.Invoke(ctx);
	}
	public static void FUN_0205862C(RecompContext ctx) {
		Patches.FUN_0205862C.Invoke(ctx);
	}
	public static void FUN_020586E0(RecompContext ctx) {
		Patches.FUN_020586E0.Invoke(ctx);
	}
	public static void FUN_020586F0(RecompContext ctx) {
		Patches.FUN_020586F0.Invoke(ctx);
	}
	public static void FUN_02058714(RecompContext ctx) {
		Patches.FUN_02058714.Invoke(ctx);
	}
	public static void FUN_0205885C(RecompContext ctx) {
		Patches.FUN_0205885C.Invoke(ctx);
	}
	public static void FUN_020588D0(RecompContext ctx) {
		Patches.FUN_020588D0.Invoke(ctx);
	}
	public static void FUN_02058944(RecompContext ctx) {
		Patches.FUN_02058944.Invoke(ctx);
	}
	public static void FUN_02058950(RecompContext ctx) {
		Patches.FUN_02058950.Invoke(ctx);
	}
	public static void FUN_02058A0C(RecompContext ctx) {
		Patches.FUN_02058A0C.Invoke(ctx);
	}
	public static void FUN_02058A2C(RecompContext ctx) {
		Patches.FUN_02058A2C.Invoke(ctx);
	}
	public static void FUN_02058A74(RecompContext ctx) {
		Patches.FUN_02058A74.Invoke(ctx);
	}
	public static void FUN_02058A8C(RecompContext ctx) {
		Patches.FUN_02058A8C.Invoke(ctx);
	}
	public static void FUN_02058A98(RecompContext ctx) {
		Patches.FUN_02058A98.Invoke(ctx);
	}
	public static void FUN_02058AA0(RecompContext ctx) {
		Patches.FUN_02058AA0.Invoke(ctx);
	}
	public static void FUN_02058AB4(RecompContext ctx) {
		Patches.FUN_02058AB4.Invoke(ctx);
	}
	public static void FUN_02058B24(RecompContext ctx) {
		Patches.FUN_02058B24.Invoke(ctx);
	}
	public static void FUN_02058B38(RecompContext ctx) {
		Patches.FUN_02058B38.Invoke(ctx);
	}
	public static void FUN_02058BAC(RecompContext ctx) {
		Patches.FUN_02058BAC.Invoke(ctx);
	}
	public static void FUN_02058BC8(RecompContext ctx) {
		Patches.FUN_02058BC8.Invoke(ctx);
	}
	public static void FUN_02058C3C(RecompContext ctx) {
		Patches.FUN_02058C3C.Invoke(ctx);
	}
	public static void FUN_02058DDC(RecompContext ctx) {
		Patches.FUN_02058DDC.Invoke(ctx);
	}
	public static void FUN_02058F38(RecompContext ctx) {
		Patches.FUN_02058F38.Invoke(ctx);
	}
	public static void FUN_02058F78(RecompContext ctx) {
		Patches.FUN_02058F78.Invoke(ctx);
	}
	public static void FUN_0205915C(RecompContext ctx) {
		Patches.FUN_0205915C.Invoke(ctx);
	}
	public static void FUN_02059198(RecompContext ctx) {
		Patches.FUN_02059198.Invoke(ctx);
	}
	public static void FUN_02059200(RecompContext ctx) {
		Patches.FUN_02059200.Invoke(ctx);
	}
	public static void FUN_020593CC(RecompContext ctx) {
		Patches.FUN_020593CC.Invoke(ctx);
	}
	public static void FUN_02059498(RecompContext ctx) {
		Patches.FUN_02059498.Invoke(ctx);
	}
	public static void FUN_020595B4(RecompContext ctx) {
		Patches.FUN_020595B4.Invoke(ctx);
	}
	public static void FUN_020597A4(RecompContext ctx) {
		Patches.FUN_020597A4.Invoke(ctx);
	}
	public static void FUN_02059834(RecompContext ctx) {
		Patches.FUN_02059834.Invoke(ctx);
	}
	public static void FUN_020599E8(RecompContext ctx) {
		Patches.FUN_020599E8.Invoke(ctx);
	}
	public static void FUN_02059BAC(RecompContext ctx) {
		Patches.FUN_02059BAC.Invoke(ctx);
	}
	public static void FUN_02059C6C(RecompContext ctx) {
		Patches.FUN_02059C6C.Invoke(ctx);
	}
	public static void FUN_02059D88(RecompContext ctx) {
		Patches.FUN_02059D88.Invoke(ctx);
	}
	public static void FUN_02059D94(RecompContext ctx) {
		Patches.FUN_02059D94.Invoke(ctx);
	}
	public static void FUN_02059DB0(RecompContext ctx) {
		Patches.FUN_02059DB0.Invoke(ctx);
	}
	public static void FUN_02059DFC(RecompContext ctx) {
		Patches.FUN_02059DFC.Invoke(ctx);
	}
	public static void FUN_02059E0C(RecompContext ctx) {
		Patches.FUN_02059E0C.Invoke(ctx);
	}
	public static void FUN_02059E1C(RecompContext ctx) {
		Patches.FUN_02059E1C.Invoke(ctx);
	}
	public static void FUN_02059E2C(RecompContext ctx) {
		Patches.FUN_02059E2C.Invoke(ctx);
	}
	public static void FUN_02059FEC(RecompContext ctx) {
		Patches.FUN_02059FEC.Invoke(ctx);
	}
	public static void FUN_0205A234(RecompContext ctx) {
		Patches.FUN_0205A234.Invoke(ctx);
	}
	public static void FUN_0205A24C(RecompContext ctx) {
		Patches.FUN_0205A24C.Invoke(ctx);
	}
	public static void FUN_0205A270(RecompContext ctx) {
		Patches.FUN_0205A270.Invoke(ctx);
	}
	public static void FUN_0205A344(RecompContext ctx) {
		Patches.FUN_0205A344.Invoke(ctx);
	}
	public static void FUN_0205A41C(RecompContext ctx) {
		Patches.FUN_0205A41C.Invoke(ctx);
	}
	public static void FUN_0205A428(RecompContext ctx) {
		Patches.FUN_0205A428.Invoke(ctx);
	}
	public static void FUN_0205A43C(RecompContext ctx) {
		Patches.FUN_0205A43C.Invoke(ctx);
	}
	public static void FUN_0205A56C(RecompContext ctx) {
		Patches.FUN_0205A56C.Invoke(ctx);
	}
	public static void FUN_0205A588(RecompContext ctx) {
		Patches.FUN_0205A588.Invoke(ctx);
	}
	public static void FUN_0205A594(RecompContext ctx) {
		Patches.FUN_0205A594.Invoke(ctx);
	}
	public static void FUN_0205A598(RecompContext ctx) {
		Patches.FUN_0205A598.Invoke(ctx);
	}
	public static void FUN_0205A5A4(RecompContext ctx) {
		Patches.FUN_0205A5A4.Invoke(ctx);
	}
	public static void FUN_0205A5A8(RecompContext ctx) {
		Patches.FUN_0205A5A8.Invoke(ctx);
	}
	public static void FUN_0205A5BC(RecompContext ctx) {
		Patches.FUN_0205A5BC.Invoke(ctx);
	}
	public static void FUN_0205A5CC(RecompContext ctx) {
		Patches.FUN_0205A5CC.Invoke(ctx);
	}
	public static void FUN_0205A5E8(RecompContext ctx) {
		Patches.FUN_0205A5E8.Invoke(ctx);
	}
	public static void FUN_0205A5F8(RecompContext ctx) {
		Patches.FUN_0205A5F8.Invoke(ctx);
	}
	public static void FUN_0205A608(RecompContext ctx) {
		Patches.FUN_0205A608.Invoke(ctx);
	}
	public static void FUN_0205A628(RecompContext ctx) {
		Patches.FUN_0205A628.Invoke(ctx);
	}
	public static void FUN_0205A644(RecompContext ctx) {
		Patches.FUN_0205A644.Invoke(ctx);
	}
	public static void FUN_0205A65C(RecompContext ctx) {
		Patches.FUN_0205A65C.Invoke(ctx);
	}
	public static void FUN_0205A67C(RecompContext ctx) {
		Patches.FUN_0205A67C.Invoke(ctx);
	}
	public static void FUN_0205A694(RecompContext ctx) {
		Patches.FUN_0205A694.Invoke(ctx);
	}
	public static void FUN_0205A6AC(RecompContext ctx) {
		Patches.FUN_0205A6AC.Invoke(ctx);
	}
	public static void FUN_0205A6C4(RecompContext ctx) {
		Patches.FUN_0205A6C4.Invoke(ctx);
	}
	public static void FUN_0205A790(RecompContext ctx) {
		Patches.FUN_0205A790.Invoke(ctx);
	}
	public static void FUN_0205A7B0(RecompContext ctx) {
		Patches.FUN_0205A7B0.Invoke(ctx);
	}
	public static void FUN_0205A80C(RecompContext ctx) {
		Patches.FUN_0205A80C.Invoke(ctx);
	}
	public static void FUN_0205A85C(RecompContext ctx) {
		Patches.FUN_0205A85C.Invoke(ctx);
	}
	public static void FUN_0205A8B4(RecompContext ctx) {
		Patches.FUN_0205A8B4.Invoke(ctx);
	}
	public static void FUN_0205A8DC(RecompContext ctx) {
		Patches.FUN_0205A8DC.Invoke(ctx);
	}
	public static void FUN_0205A8EC(RecompContext ctx) {
		Patches.FUN_0205A8EC.Invoke(ctx);
	}
	public static void FUN_0205A93C(RecompContext ctx) {
		Patches.FUN_0205A93C.Invoke(ctx);
	}
	public static void FUN_0205A9B8(RecompContext ctx) {
		Patches.FUN_0205A9B8.Invoke(ctx);
	}
	public static void FUN_0205A9C8(RecompContext ctx) {
		Patches.FUN_0205A9C8.Invoke(ctx);
	}
	public static void FUN_0205AA14(RecompContext ctx) {
		Patches.FUN_0205AA14.Invoke(ctx);
	}
	public static void FUN_0205B030(RecompContext ctx) {
		Patches.FUN_0205B030.Invoke(ctx);
	}
	public static void FUN_0205B094(RecompContext ctx) {
		Patches.FUN_0205B094.Invoke(ctx);
	}
	public static void FUN_0205B0F8(RecompContext ctx) {
		Patches.FUN_0205B0F8.Invoke(ctx);
	}
	public static void FUN_0205B25C(RecompContext ctx) {
		Patches.FUN_0205B25C.Invoke(ctx);
	}
	public static void FUN_0205B278(RecompContext ctx) {
		Patches.FUN_0205B278.Invoke(ctx);
	}
	public static void FUN_0205B2FC(RecompContext ctx) {
		Patches.FUN_0205B2FC.Invoke(ctx);
	}
	/// <summary>
	/// A new entry follows the same two-part form: a public static void method taking one
	/// RecompContext, whose body calls Invoke on the Patches member with the identical name and
	/// passes ctx through untouched. Adding logic before or after that call would run for this one
	/// routine only, not for the others.
	/// </summary>
	public static void FUN_0205B354(RecompContext ctx) {
		Patches.FUN_0205B354.Invoke(ctx);
	}
}
