/*
 * Runs two ARM9 guest routines on a shared RecompContext, updating its registers, condition flags
 * and stack in emulated memory while charging CPU cycles to the Scheduler. FUN_020760B4 reads a
 * byte from the record pointed to by R0 and turns it into a branch through a table. Each branch
 * fills a stack buffer through one helper routine, one of which is FUN_0207604C, and returns a
 * halfword from that buffer in R0, or zero. FUN_0207604C keeps a signed word at a fixed address,
 * replacing it with a value from FUN_020187F4 when it is negative. It then calls two more helpers
 * when a halfword of its R1 record is below that word. Both methods share one shape: resume
 * dispatch, a prologue push, the body, and an epilogue pop that decides where control goes next.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Takes R0 and R1 as inputs and keeps R1 in R4 and R0 in R5 across the calls. The prologue
		/// saves R3-R7 and LR and the epilogue restores them, so the caller gets those registers
		/// back unchanged.
		/// </summary>
		public static void FUN_0207604C(RecompContext ctx)
{
Recomp.NoteEntry(34037836);
// __BlockEnd is the caller's return address with bit 0 cleared; the epilogue compares the popped
// address with it to tell a normal return from any other jump.
uint __BlockEnd = ctx.R14 & ~1u;
// A matching pending resume jumps straight to the label after that call, skipping the prologue, so
// the stack frame must already hold the pushed registers when this happens.
if (Recomp.HasPendingResume)
{
	if (Recomp.TakePendingResume(34037848))
		goto L_02076058;
	if (Recomp.TakePendingResume(34037856))
		goto L_02076060;
	if (Recomp.TakePendingResume(34037878))
		goto L_02076076;
	if (Recomp.TakePendingResume(34037884))
		goto L_0207607C;
	if (Recomp.TakePendingResume(34037890))
		goto L_02076082;
	if (Recomp.TakePendingResume(34037898))
		goto L_02076268;
	if (Recomp.TakePendingResume(34037918))
		goto L_0207609E;
	if (Recomp.TakePendingResume(34037928))
		goto L_020762D0;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34037824, 6, true);
Recomp.NoteBlock(ctx, 34037836);
if (Scheduler.Cycles >= Scheduler.NextEvent)
	Recomp.HandleEvents(ctx, 34037836);
// Pushes R3-R7 and LR as six words below the stack pointer, lowest register at the lowest address,
// then lowers R13 by 24; the SequentialSaving cost is taken back off the cycle count for the
// single multi-word transfer.
uint tmp21Addr = ctx.R13;
uint tmp22Addr = ctx.R13 - 24;
Memory.Write32(tmp22Addr, ctx.R3);
Memory.Write32(tmp22Addr + 4, ctx.R4);
Memory.Write32(tmp22Addr + 8, ctx.R5);
Memory.Write32(tmp22Addr + 12, ctx.R6);
Memory.Write32(tmp22Addr + 16, ctx.R7);
Memory.Write32(tmp22Addr + 20, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp22Addr, 6, true);
ctx.R13 = tmp21Addr - 24;
ctx.R4 = ctx.R1;
ctx.R5 = ctx.R0;
// Adding zero copies R4 into R0 while setting flags: N and Z follow the value, and C and V always
// come out false since the result equals the input.
uint tmp30 = ctx.R4;
uint tmp31 = 0;
uint res32 = tmp30 + tmp31;
ctx.N = ((int)res32 < 0);
ctx.Z = (res32 == 0);
ctx.C = res32 < tmp30;
ctx.V = ((int)((tmp30 ^ res32) & (tmp31 ^ res32)) < 0);
ctx.R0 = res32;
Scheduler.Cycles += CPUTiming.JumpCycles(34037000, true);
// R14 gets the return point with bit 0 set, one above the value given to PushActiveCall, so the
// callee returns in Thumb state to the label right after this call.
ctx.R14 = 34037849u;
Recomp.PushActiveCall(34037848);
Funcs.FUN_02075D08(ctx);
Recomp.PopActiveCall();
// If an unwind is running and TryResumeAt does not accept this return point, the method leaves at
// once without its epilogue; otherwise execution carries on at the next label.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037848))
	return;
L_02076058:
Scheduler.Cycles += CPUTiming.FetchCycles(34037824, 4, true);
// R0 points at the current stack top, which is this frame's saved R3 slot, and R1 is 1 for
// FUN_02019D10.
ctx.R0 = ctx.R13;
uint tmp38 = 1;
ctx.N = ((int)tmp38 < 0);
ctx.Z = (tmp38 == 0);

ctx.R1 = tmp38;
Scheduler.Cycles += CPUTiming.JumpCycles(33660176, true);
ctx.R14 = 34037857u;
Recomp.PushActiveCall(34037856);
Funcs.FUN_02019D10(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037856))
	return;
L_02076060:
Scheduler.Cycles += CPUTiming.FetchCycles(34037856, 5, true) + CPUTiming.ReadWordCycles(34037932);
ctx.R6 = 35252952;
// R4 now becomes the halfword at offset 10 of the record first passed in R1, and R0 the word at
// offset 36 of the fixed block at 35252952, whose address R6 keeps for the store below.
ctx.R4 = Loads.Halfword(ctx.R4 + 10);
ctx.R0 = Loads.Word(ctx.R6 + 36);
uint tmp43 = ctx.R0;
uint tmp44 = 0;
uint res45 = tmp43 - tmp44;
ctx.N = ((int)res45 < 0);
ctx.V = ((int)((tmp43 ^ tmp44) & (tmp43 ^ res45)) < 0);
// Comparing with zero leaves V false, so N == V holds when the word is zero or positive as a
// signed value: 5 jumps straight to the count check, while -1 runs the refresh calls first.
if (ctx.N == ctx.V)
{
	Scheduler.Cycles += CPUTiming.JumpCycles(34037898u, true);
	goto L_02076268;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34037856, 6, true) + CPUTiming.ReadWordCycles(34037936);
// R7 holds the fixed address 35252828, passed as R0 to FUN_0202D894 and to both FUN_0202E0AC
// calls; R1 carries the word at offset 40 and R2 is zero.
ctx.R7 = 35252828;
ctx.R1 = Loads.Word(ctx.R6 + 40);
uint tmp53 = ctx.R7;
uint tmp54 = 0;
uint res55 = tmp53 + tmp54;
ctx.C = res55 < tmp53;
ctx.V = ((int)((tmp53 ^ res55) & (tmp54 ^ res55)) < 0);
ctx.R0 = res55;
uint tmp56 = 0;
ctx.N = ((int)tmp56 < 0);
ctx.Z = (tmp56 == 0);
ctx.R2 = tmp56;
Scheduler.Cycles += CPUTiming.JumpCycles(33740948, true);
ctx.R14 = 34037879u;
Recomp.PushActiveCall(34037878);
Funcs.FUN_0202D894(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037878))
	return;
L_02076076:
Scheduler.Cycles += CPUTiming.FetchCycles(34037856, 3, true);
uint tmp59 = ctx.R7;
uint tmp60 = 0;
uint res61 = tmp59 + tmp60;
ctx.N = ((int)res61 < 0);
ctx.Z = (res61 == 0);
ctx.C = res61 < tmp59;
ctx.V = ((int)((tmp59 ^ res61) & (tmp60 ^ res61)) < 0);
ctx.R0 = res61;
Scheduler.Cycles += CPUTiming.JumpCycles(33743020, true);
ctx.R14 = 34037885u;
Recomp.PushActiveCall(34037884);
Funcs.FUN_0202E0AC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037884))
	return;
L_0207607C:
Scheduler.Cycles += CPUTiming.FetchCycles(34037856, 2, true) + CPUTiming.FetchCycles(34037888, 1, true);
// R0 here is still whatever FUN_0202E0AC returned, and R1 is 6 for FUN_020187F4.
uint tmp62 = 6;
ctx.N = ((int)tmp62 < 0);
ctx.Z = (tmp62 == 0);

ctx.R1 = tmp62;
Scheduler.Cycles += CPUTiming.JumpCycles(33654772, false);
ctx.R14 = 34037891u;
Recomp.PushActiveCall(34037890);
Funcs.FUN_020187F4(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037890))
	return;
L_02076082:
Scheduler.Cycles += CPUTiming.FetchCycles(34037888, 4, true);
// The result of FUN_020187F4 replaces the negative word before the second FUN_0202E0AC call, so it
// is already in memory when the word is reloaded below.
Memory.Write32(ctx.R6 + 36, ctx.R0);
uint tmp67 = ctx.R7;
uint tmp68 = 0;
uint res69 = tmp67 + tmp68;
ctx.N = ((int)res69 < 0);
ctx.Z = (res69 == 0);
ctx.C = res69 < tmp67;
ctx.V = ((int)((tmp67 ^ res69) & (tmp68 ^ res69)) < 0);
ctx.R0 = res69;
Scheduler.Cycles += CPUTiming.JumpCycles(33743020, true);
ctx.R14 = 34037899u;
Recomp.PushActiveCall(34037898);
Funcs.FUN_0202E0AC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037898))
	return;
L_02076268:
Scheduler.Cycles += CPUTiming.FetchCycles(34037888, 4, true) + CPUTiming.ReadWordCycles(34037932);
ctx.R0 = 35252952;
ctx.R0 = Loads.Word(ctx.R0 + 36);
uint tmp77 = ctx.R4;
uint tmp78 = ctx.R0;
uint res79 = tmp77 - tmp78;
ctx.N = ((int)res79 < 0);
ctx.Z = (res79 == 0);
ctx.C = tmp77 >= tmp78;
ctx.V = ((int)((tmp77 ^ tmp78) & (tmp77 ^ res79)) < 0);
// Signed compare of the halfword against that word; a greater or equal halfword skips both calls.
// Example: halfword 4 with word 10 gives -6, N set and V clear, so the calls run; halfword 12
// skips them.
if (ctx.N == ctx.V)
{
	Scheduler.Cycles += CPUTiming.JumpCycles(34037928u, true);
	goto L_020762D0;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34037888, 6, true) + CPUTiming.ReadWordCycles(34037936);
ctx.R6 = 35252828;
ctx.R1 = 6;
uint tmp89 = ctx.R6;
uint tmp90 = 0;
uint res91 = tmp89 + tmp90;
ctx.C = res91 < tmp89;
ctx.V = ((int)((tmp89 ^ res91) & (tmp90 ^ res91)) < 0);
ctx.R0 = res91;
// R1 is the halfword times 6, so halfword 4 gives FUN_0202E128 R0 = 35252828 and R1 = 24; even
// 65535 times 6 stays below 393216, far from wrapping.
uint tmp92 = ctx.R4 * ctx.R1;
ctx.R1 = tmp92;
ctx.N = ((int)tmp92 < 0);
ctx.Z = (tmp92 == 0);
Scheduler.Cycles += CPUTiming.JumpCycles(33743144, true);
ctx.R14 = 34037919u;
Recomp.PushActiveCall(34037918);
Funcs.FUN_0202E128(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037918))
	return;
L_0207609E:
Scheduler.Cycles += CPUTiming.FetchCycles(34037888, 1, true) + CPUTiming.FetchCycles(34037920, 4, true);
// FUN_0202E19C gets the same fixed address in R0, the first argument kept in R5 as R1, and 6 in
// R2.
ctx.R0 = ctx.R6;
uint tmp98 = ctx.R5;
uint tmp99 = 0;
uint res100 = tmp98 + tmp99;
ctx.C = res100 < tmp98;
ctx.V = ((int)((tmp98 ^ res100) & (tmp99 ^ res100)) < 0);
ctx.R1 = res100;
uint tmp101 = 6;
ctx.N = ((int)tmp101 < 0);
ctx.Z = (tmp101 == 0);
ctx.R2 = tmp101;
Scheduler.Cycles += CPUTiming.JumpCycles(33743260, true);
ctx.R14 = 34037929u;
Recomp.PushActiveCall(34037928);
Funcs.FUN_0202E19C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037928))
	return;
L_020762D0:
uint tmp109;
while (true)
{
// Epilogue: restores R3-R7 from the frame, takes the saved LR as the return target and raises R13
// by 24 to drop the frame.
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34037920, 1, true);
uint tmp107Addr = ctx.R13;
uint tmp108Addr = ctx.R13;
ctx.R3 = Memory.Read32(tmp108Addr);
ctx.R4 = Memory.Read32(tmp108Addr + 4);
ctx.R5 = Memory.Read32(tmp108Addr + 8);
ctx.R6 = Memory.Read32(tmp108Addr + 12);
ctx.R7 = Memory.Read32(tmp108Addr + 16);
tmp109 = Memory.Read32(tmp108Addr + 20);
Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp108Addr, 6, false);
ctx.R13 = tmp107Addr + 24;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp109, (tmp109 & 1) != 0);
// A popped address equal to __BlockEnd is the ordinary return to the caller and ends the loop.
if ((tmp109 & ~1u) == __BlockEnd)
	break;
// A popped address at a label inside this routine jumps back there and later pops again through
// this loop. An inside address between 34037838 and 34037940 without a label throws JumpError, and
// any other address goes through IndirectJump and then TailJump with the current R14.
switch (tmp109 & ~1u)
{
	case 34037898:
		goto L_02076268;
	case 34037928:
		goto L_020762D0;
	default:
		if ((tmp109 & ~1u) - 34037838u < (34037940u - 34037838u))
		    throw Recomp.JumpError("FUN_0207604C", 34037928u, tmp109);
		uint tmp110 = ctx.R14;
		Recomp.IndirectJump(ctx, tmp109);
		Recomp.TailJump(ctx, tmp110, __BlockEnd);
		break;
}
break;
}
// The T bit (bit 5) follows bit 0 of the return address, so execution continues in Thumb or ARM
// state as the return address address says.
ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((tmp109 & 1) & 1u) << 5), 0xFF);
}

		/// <summary>
		/// Takes a record pointer in R0, copies it to R1, where it stays through each helper call,
		/// and returns its result in R0. The frame is three pushed words (R3, R4, LR) plus a
		/// 100-byte local area that the helpers fill.
		/// </summary>
		public static void FUN_020760B4(RecompContext ctx)
{
Recomp.NoteEntry(34037940);
uint __BlockEnd = ctx.R14 & ~1u;
if (Recomp.HasPendingResume)
{
	if (Recomp.TakePendingResume(34037984))
		goto L_0207622c;
	if (Recomp.TakePendingResume(34037992))
		goto L_02076248;
	if (Recomp.TakePendingResume(34037996))
		goto L_02076280;
	if (Recomp.TakePendingResume(34038006))
		goto L_020760F6;
	if (Recomp.TakePendingResume(34038008))
		goto L_02076294;
	if (Recomp.TakePendingResume(34038018))
		goto L_020762ec;
	if (Recomp.TakePendingResume(34038020))
		goto L_020762b8;
	if (Recomp.TakePendingResume(34038030))
		goto L_02076338;
	if (Recomp.TakePendingResume(34038032))
		goto L_02076354;
	if (Recomp.TakePendingResume(34038040))
		goto L_020763a8;
	if (Recomp.TakePendingResume(34038044))
		goto L_020765AC;
	if (Recomp.TakePendingResume(34038046))
		goto L_020765B4;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34037920, 6, true) + CPUTiming.FetchCycles(34037952, 1, true);
Recomp.NoteBlock(ctx, 34037940);
if (Scheduler.Cycles >= Scheduler.NextEvent)
	Recomp.HandleEvents(ctx, 34037940);
uint tmp36Addr = ctx.R13;
uint tmp37Addr = ctx.R13 - 12;
Memory.Write32(tmp37Addr, ctx.R3);
Memory.Write32(tmp37Addr + 4, ctx.R4);
Memory.Write32(tmp37Addr + 8, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp37Addr, 3, true);
ctx.R13 = tmp36Addr - 12;
// The 100 bytes hold the buffers at R13 + 0, +6, +26, +38 and +48 that are passed to the helpers
// below; the epilogue adds the 100 back before popping.
ctx.R13 = ctx.R13 - 100;
ctx.R1 = ctx.R0;
ctx.R0 = Memory.Read8(ctx.R1 + 2);
// R0 is the byte at offset 2 of the record minus 11, as an unsigned value: byte 11 gives index 0
// and byte 27 gives 16, while byte 5 wraps to 4294967290.
ctx.R0 = ctx.R0 - 11;
uint tmp47 = ctx.R0;
uint tmp48 = 16;
uint res49 = tmp47 - tmp48;
ctx.Z = (res49 == 0);
ctx.C = tmp47 >= tmp48;
ctx.V = ((int)((tmp47 ^ tmp48) & (tmp47 ^ res49)) < 0);
// C set with Z clear is the unsigned greater-than test, so any index above 16, including the
// wrapped values from bytes below 11, goes to the path returning zero.
if (ctx.C && !ctx.Z)
{
	Scheduler.Cycles += CPUTiming.JumpCycles(34038044u, true);
	goto L_020765AC;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34037952, 6, true);
uint tmp60 = ctx.R0;
uint tmp61 = 0;
uint res62 = tmp60 + tmp61;
ctx.V = ((int)((tmp60 ^ res62) & (tmp61 ^ res62)) < 0);
ctx.R0 = res62;
ctx.R0 = ctx.R0 + 34037960;
// The index picks a byte from the table at 34037966 + index. Shifting left and then arithmetically
// right by 16 sign-extends the low halfword, which leaves a byte value unchanged and clears C.
ctx.R0 = Memory.Read8(ctx.R0 + 6);
ctx.R0 = ctx.R0 << 16;
uint tmp63 = (uint)(((int)ctx.R0) >> 16);
ctx.C = (ctx.R0 & 0x8000) != 0;
ctx.R0 = tmp63;
// The branch target is 34037968 plus the table byte, so a byte of 16 gives 34037984, the first
// case. Only six targets are accepted, and any other sum throws SwitchError.
uint tmp25 = 34037968u + ctx.R0;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp25, true);
switch (tmp25 & ~1u)
{
	case 34037984: goto L_0207622c;
	case 34037996: goto L_02076280;
	case 34038008: goto L_02076294;
	case 34038020: goto L_020762b8;
	case 34038032: goto L_02076354;
	case 34038044: goto L_020765AC;
	default: throw Recomp.SwitchError("FUN_020760B4", 34037964u, tmp25);
}
L_0207622c:
Scheduler.Cycles += CPUTiming.FetchCycles(34037984, 4, true);
// Each case sets R4 to a buffer in the local area and passes it in R0 to one helper; R4 survives
// the call so the shared result block can read from it.
ctx.R4 = ctx.R13 + 48;
uint tmp66 = ctx.R4;
uint tmp67 = 0;
uint res68 = tmp66 + tmp67;
ctx.N = ((int)res68 < 0);
ctx.Z = (res68 == 0);
ctx.C = res68 < tmp66;
ctx.V = ((int)((tmp66 ^ res68) & (tmp67 ^ res68)) < 0);
ctx.R0 = res68;
Scheduler.Cycles += CPUTiming.JumpCycles(34037732, true);
ctx.R14 = 34037993u;
Recomp.PushActiveCall(34037992);
Funcs.FUN_02075FE4(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34037992))
	return;
L_02076248:
Scheduler.Cycles += CPUTiming.FetchCycles(34037984, 2, true);
// Several cases and resumed calls all join this block, so it reports itself with NoteBlock and
// handles due events before reading.
Recomp.NoteBlock(ctx, 34037992);
if (Scheduler.Cycles >= Scheduler.NextEvent)
	Recomp.HandleEvents(ctx, 34037992);
// The result is the halfword two bytes into the buffer: R13 + 50 for the first case, and +40, +28
// and +8 for the next three.
ctx.R0 = Loads.Halfword(ctx.R4 + 2);
Scheduler.Cycles += CPUTiming.JumpCycles(34038046u, true);
goto L_020765B4;
L_02076280:
Scheduler.Cycles += CPUTiming.FetchCycles(34037984, 5, true);
ctx.R4 = ctx.R13 + 36;
ctx.R4 = ctx.R4 + 2;
uint tmp76 = ctx.R4;
uint tmp77 = 0;
uint res78 = tmp76 + tmp77;
ctx.N = ((int)res78 < 0);
ctx.Z = (res78 == 0);
ctx.C = res78 < tmp76;
ctx.V = ((int)((tmp76 ^ res78) & (tmp77 ^ res78)) < 0);
ctx.R0 = res78;
Scheduler.Cycles += CPUTiming.JumpCycles(34037524, true);
ctx.R14 = 34038007u;
Recomp.PushActiveCall(34038006);
Funcs.FUN_02075F14(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34038006))
	return;
// After FUN_02075F14 returns, control joins L_02076248 rather than falling through into the next
// case.
L_020760F6:
Scheduler.Cycles += CPUTiming.FetchCycles(34037984, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34037992u, true);
goto L_02076248;
L_02076294:
Scheduler.Cycles += CPUTiming.FetchCycles(34037984, 4, true) + CPUTiming.FetchCycles(34038016, 1, true);
ctx.R4 = ctx.R13 + 24;
ctx.R4 = ctx.R4 + 2;
uint tmp82 = ctx.R4;
uint tmp83 = 0;
uint res84 = tmp82 + tmp83;
ctx.N = ((int)res84 < 0);
ctx.Z = (res84 == 0);
ctx.C = res84 < tmp82;
ctx.V = ((int)((tmp82 ^ res84) & (tmp83 ^ res84)) < 0);
ctx.R0 = res84;
Scheduler.Cycles += CPUTiming.JumpCycles(34037628, true);
ctx.R14 = 34038019u;
Recomp.PushActiveCall(34038018);
Funcs.FUN_02075F7C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34038018))
	return;
L_020762ec:
Scheduler.Cycles += CPUTiming.FetchCycles(34038016, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34037992u, true);
goto L_02076248;
L_020762b8:
Scheduler.Cycles += CPUTiming.FetchCycles(34038016, 5, true);
ctx.R4 = ctx.R13 + 4;
ctx.R4 = ctx.R4 + 2;
uint tmp88 = ctx.R4;
uint tmp89 = 0;
uint res90 = tmp88 + tmp89;
ctx.N = ((int)res90 < 0);
ctx.Z = (res90 == 0);
ctx.C = res90 < tmp88;
ctx.V = ((int)((tmp88 ^ res90) & (tmp89 ^ res90)) < 0);
ctx.R0 = res90;
Scheduler.Cycles += CPUTiming.JumpCycles(34037420, true);
ctx.R14 = 34038031u;
Recomp.PushActiveCall(34038030);
Funcs.FUN_02075EAC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34038030))
	return;
L_02076338:
Scheduler.Cycles += CPUTiming.FetchCycles(34038016, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34037992u, true);
goto L_02076248;
L_02076354:
Scheduler.Cycles += CPUTiming.FetchCycles(34038016, 4, true);
// This case passes the start of the local area to FUN_0207604C while R1 still holds the record.
// Inside it, the record supplies the halfword at offset 10 and this buffer becomes the R1 argument
// of FUN_0202E19C.
ctx.R4 = ctx.R13;
uint tmp94 = ctx.R4;
uint tmp95 = 0;
uint res96 = tmp94 + tmp95;
ctx.N = ((int)res96 < 0);
ctx.Z = (res96 == 0);
ctx.C = res96 < tmp94;
ctx.V = ((int)((tmp94 ^ res96) & (tmp95 ^ res96)) < 0);
ctx.R0 = res96;
Scheduler.Cycles += CPUTiming.JumpCycles(34037836u, true);
ctx.R14 = 34038041u;
Recomp.PushActiveCall(34038040);
Funcs.FUN_0207604C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34038040))
	return;
L_020763a8:
Scheduler.Cycles += CPUTiming.FetchCycles(34038016, 2, true);
// Unlike the other cases, the result is read at R4 itself, the buffer start, not at R4 + 2.
ctx.R0 = Loads.Halfword(ctx.R4);
Scheduler.Cycles += CPUTiming.JumpCycles(34038046u, true);
goto L_020765B4;
L_020765AC:
Scheduler.Cycles += CPUTiming.FetchCycles(34038016, 1, true);
// An out-of-range index, or a table target of this address, returns zero in R0 with N clear and Z
// set.
uint tmp100 = 0;
ctx.N = ((int)tmp100 < 0);
ctx.Z = (tmp100 == 0);
ctx.R0 = tmp100;
L_020765B4:
uint tmp105;
while (true)
{
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34038016, 1, true) + CPUTiming.FetchCycles(34038048, 1, true);
// R13 is raised by 100 first, so the three words are popped from where the prologue stored them.
ctx.R13 = ctx.R13 + 100;
uint tmp103Addr = ctx.R13;
uint tmp104Addr = ctx.R13;
ctx.R3 = Memory.Read32(tmp104Addr);
ctx.R4 = Memory.Read32(tmp104Addr + 4);
tmp105 = Memory.Read32(tmp104Addr + 8);
Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp104Addr, 3, false);
ctx.R13 = tmp103Addr + 12;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp105, (tmp105 & 1) != 0);
// The popped address is handled as in FUN_0207604C: the caller's address ends the loop, a label
// here resumes there, an unlabelled address inside 34037942 to 34038050 throws JumpError, and
// anything else goes through IndirectJump and TailJump.
if ((tmp105 & ~1u) == __BlockEnd)
	break;
switch (tmp105 & ~1u)
{
	case 34037984: goto L_0207622c;
	case 34037992: goto L_02076248;
	case 34037996: goto L_02076280;
	case 34038008: goto L_02076294;
	case 34038020: goto L_020762b8;
	case 34038032: goto L_02076354;
	case 34038044: goto L_020765AC;
	case 34038046: goto L_020765B4;
	default:
		if ((tmp105 & ~1u) - 34037942u < (34038050u - 34037942u))
		    throw Recomp.JumpError("FUN_020760B4", 34038048u, tmp105);
		uint tmp106 = ctx.R14;
		Recomp.IndirectJump(ctx, tmp105);
		Recomp.TailJump(ctx, tmp106, __BlockEnd);
		break;
}
break;
}
ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((tmp105 & 1) & 1u) << 5), 0xFF);
}

	}
}
