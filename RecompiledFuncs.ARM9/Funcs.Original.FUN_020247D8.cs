/*
 * Inserts the record in R0 into one of several 16-byte list headers starting at 34740396, chosen
 * by the index in R1. The record is first detached by FUN_02024848, then its +4 word is set to the
 * header's address. A nonzero R2 links the record at the front, through the header+4 slot; a zero
 * R2 links it at the back, through the header+8 slot. The record's +8 word links toward the front
 * and its +12 word toward the back. When the chosen end is empty, the record becomes both first
 * and last. Every path then adds 1 to the header's count at +12 and pops R4–R6 and the return
 * address.
 */
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
public static partial class Original
{
public static void FUN_020247D8(LibRecomp.RecompContext ctx)
{
// fn is the entry return address without the Thumb bit. The epilogue treats a popped address equal
// to it as a plain return.
uint fn = ctx.R14 & 0xfffffffe;
LibRecomp.ARM9.Recomp.NoteEntry(33703896u);
// A pending resume enters at the matching label and skips the prologue and the detach call.
if (LibRecomp.ARM9.Recomp.HasPendingResume)
{
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703908u)) goto bl02024848;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703938u)) goto LAB_020248ec;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703942u)) goto LAB_02024906;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703950u)) goto LAB_02024928;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703970u)) goto bl0202498a;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703976u)) goto labelref_020248a0;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703982u)) goto LAB_02024914;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703872u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33703904u, 2, true);
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33703896u);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
	LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33703896u);
// Pushes R4, R5, R6 and R14 below SP. The epilogue restores them from the same four slots.
uint va_02024800 = ctx.R13;
uint v1_02024800 = (uint)(va_02024800 - 16);
NTRModern.ARM9.Memory.Write32(v1_02024800, (uint)ctx.R4);
NTRModern.ARM9.Memory.Write32(v1_02024800 + (uint)4, (uint)ctx.R5);
NTRModern.ARM9.Memory.Write32(v1_02024800 + (uint)8, (uint)ctx.R6);
NTRModern.ARM9.Memory.Write32(v1_02024800 + (uint)12, (uint)ctx.R14);
NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(v1_02024800, 4, true);
ctx.R13 = va_02024800 - 16;
// R5 keeps the record, R4 the list index and R6 the front/back choice, because FUN_02024848
// overwrites R1 and R2.
uint a1_0202480c = ctx.R0;
ctx.R5 = a1_0202480c;
uint a1_0202480e = ctx.R1;
ctx.R4 = a1_0202480e;
uint v17_02024810 = ctx.R2;
uint v18_02024810 = 0u;
uint v19_02024810 = v17_02024810 + v18_02024810;
ctx.N = (int)(v19_02024810) < 0;
ctx.Z = v19_02024810 == 0;
ctx.C = v19_02024810 < v17_02024810;
ctx.V = (int)((v17_02024810 ^ v19_02024810) & (v18_02024810 ^ v19_02024810)) < 0;
ctx.R6 = v19_02024810;
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33704008u, true);
// FUN_02024848 receives the record in R0 and detaches it from the header named in its +4 word. It
// returns to the call site plus 1, a Thumb return.
ctx.R14 = 33703909;
LibRecomp.ARM9.Recomp.PushActiveCall(33703908u);
Funcs.FUN_02024848(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33703908u))
	return;
bl02024848:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703904u, 6, true);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(33703992u);
ctx.R1 = 34740396;
// R0 becomes the header's byte offset. For example, index 3 gives 48, so the header is at
// 34740444, with front slot 34740448, back slot 34740452 and count 34740456.
ctx.R0 = ctx.R4 << 4;
uint va_0202481c = ctx.R1;
uint vb_0202481c = ctx.R0;
uint xr_0202481c = va_0202481c + vb_0202481c;
ctx.R1 = xr_0202481c;
uint v20_02024828 = (uint)(ctx.R5 + 4);
// Record+4 names the header the record now belongs to. FUN_02024848 reads this word to find the
// header when detaching.
NTRModern.ARM9.Memory.Write32(v20_02024828, (uint)xr_0202481c);
uint v38_0202482a = ctx.R6;
// A zero R6 appends at the back via LAB_02024928.
ctx.Z = v38_0202482a==0;
if (ctx.Z)
{
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33703950u, true);
	goto LAB_02024928;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703904u, 4, true);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(33703996u);
ctx.R2 = 34740400;
// Front insertion: R1 is the current first record, and an empty front slot goes to LAB_02024906.
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + ctx.R0));
uint v39_02024836 = ctx.R1;
ctx.Z = v39_02024836==0;
if (ctx.Z)
{
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33703942u, true);
	goto LAB_02024906;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703904u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33703936u, 1, true);
// The old first record's +8 now points to the new record. The new record takes the old first as
// its +12 link and gets a zero +8 link.
uint v21_0202483e = (uint)(ctx.R1 + 8);
NTRModern.ARM9.Memory.Write32(v21_0202483e, (uint)ctx.R5);
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + ctx.R0));
uint v22_0202484a = (uint)(ctx.R5 + 12);
NTRModern.ARM9.Memory.Write32(v22_0202484a, (uint)ctx.R1);
ctx.R1 = 0u;
NTRModern.ARM9.Memory.Write32(ctx.R5 + 8, (uint)ctx.R1);
LAB_020248ec:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703936u, 2, true);
// Shared by both non-empty cases. R2 still selects the slot (34740400 for front, 34740404 for
// back), so one store makes the record the new first or last element.
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33703938u);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
	LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33703938u);
NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R0, (uint)ctx.R5);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33703982u, true);
goto LAB_02024914;
LAB_02024906:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703936u, 4, true);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(33704000u);
// Empty list on a front insertion: both the back and front slots get the record, then its links
// are cleared.
ctx.R1 = 34740404;
NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, (uint)ctx.R5);
NTRModern.ARM9.Memory.Write32((uint)(ctx.R2 + ctx.R0), (uint)ctx.R5);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33703976u, true);
goto labelref_020248a0;
LAB_02024928:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703936u, 4, true);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(33704000u);
// Back insertion reads the current last record from the back slot. An empty slot goes to
// bl0202498a.
ctx.R2 = 34740404;
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + ctx.R0));
uint v40_02024934 = ctx.R1;
ctx.Z = v40_02024934==0;
if (ctx.Z)
{
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33703970u, true);
	goto bl0202498a;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703936u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33703968u, 1, true);
// The old last record's +12 points to the new record. The record's +8 gets the old last and its
// +12 is cleared, then LAB_020248ec stores it in the back slot.
uint v23_0202493c = (uint)(ctx.R1 + 12);
NTRModern.ARM9.Memory.Write32(v23_0202493c, (uint)ctx.R5);
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + ctx.R0));
uint v24_02024948 = (uint)(ctx.R5 + 8);
NTRModern.ARM9.Memory.Write32(v24_02024948, (uint)ctx.R1);
ctx.R1 = 0u;
NTRModern.ARM9.Memory.Write32(ctx.R5 + 12, (uint)ctx.R1);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33703938u, true);
goto LAB_020248ec;
bl0202498a:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703968u, 3, true);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(33703996u);
// Empty list on a back insertion: both slots get the record. The two stores run in the opposite
// order to LAB_02024906, with the same result.
ctx.R1 = 34740400;
NTRModern.ARM9.Memory.Write32((uint)(ctx.R2 + ctx.R0), (uint)ctx.R5);
NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, (uint)ctx.R5);
labelref_020248a0:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703968u, 3, true);
ctx.R1 = 0u;
// A lone record has no neighbours, so both of its link words are zero.
NTRModern.ARM9.Memory.Write32(ctx.R5 + 12, (uint)ctx.R1);
NTRModern.ARM9.Memory.Write32(ctx.R5 + 8, (uint)ctx.R1);
LAB_02024914:
uint r14_Next;
do
{
	NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703968u, 5, true);
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(33704004u);
	ctx.R2 = 34740408;
	// The header's count at +12 rises by 1 on every insertion path.
	ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + ctx.R0));
	uint va_020248d2 = ctx.R1;
	uint vb_020248d2 = 1u;
	uint xr_020248d2 = (uint)(va_020248d2 + vb_020248d2);
	ctx.N = (int)(xr_020248d2) < 0;
	ctx.Z = xr_020248d2 == 0;
	ctx.C = xr_020248d2 < va_020248d2;
	ctx.V = (int)((va_020248d2 ^ xr_020248d2) & (vb_020248d2 ^ xr_020248d2)) < 0;
	ctx.R1 = xr_020248d2;
	NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R0, (uint)ctx.R1);
	uint va_020248dc = ctx.R13;
	uint sp_020248dc = va_020248dc;
	ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_020248dc);
	ctx.R5 = NTRModern.ARM9.Memory.Read32(sp_020248dc + (uint)4);
	ctx.R6 = NTRModern.ARM9.Memory.Read32(sp_020248dc + (uint)8);
	r14_Next = NTRModern.ARM9.Memory.Read32(sp_020248dc + (uint)12);
	NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020248dc, 4, false);
	ctx.R13 = va_020248dc + 16;
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(r14_Next, (r14_Next & 1) != 0);
	if ((r14_Next & 0xfffffffe) == fn)
		goto return_thumb;
	switch (r14_Next & 0xfffffffe)
	{
		case 33703938: goto LAB_020248ec;
		case 33703942: goto LAB_02024906;
		case 33703950: goto LAB_02024928;
		case 33703970: goto bl0202498a;
		case 33703976: goto labelref_020248a0;
		case 33703982: goto LAB_02024914;
	}
	// Unsigned range check: targets 33703898 through 33704007 lie inside this function but match
	// no label, so they raise a jump error.
	if ((r14_Next & 0xfffffffe) - 33703898 < 110)
		throw LibRecomp.ARM9.Recomp.JumpError("FUN_020247D8", 33703990u, r14_Next);
	uint r14_020248e0 = ctx.R14;
	LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_Next);
	LibRecomp.ARM9.Recomp.TailJump(ctx, r14_020248e0, fn);
	break;
} while(true);
return_thumb:
ctx.WriteCPSR((ctx.CPSR & (~0x00000020u)) | ((r14_Next & 1) << 5), 0xFF);
}
}
}
