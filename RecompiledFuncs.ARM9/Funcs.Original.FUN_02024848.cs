/*
 * Detaches the record in R0 from the list whose header address is in the record's +4 word, and
 * returns at once when that word is zero. The header's count at +12 is decremented first. If the
 * record has a front neighbour (its +8 link), that neighbour's +12 takes the record's +12 link. If
 * it has none, the header's front slot (+4) takes it, and the new first record's +8 is cleared.
 * The same is done in the other direction with the +12 neighbour, the header's back slot (+8) and
 * the new last record's +12. Finally the record's +4, +8 and +12 words are zeroed. No stack frame
 * is built, and R14 serves as the return address throughout.
 */
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
public static partial class Original
{
public static void FUN_02024848(LibRecomp.RecompContext ctx)
{
// fn is the entry return address without the Thumb bit. The exit compares R14 against it.
uint fn = ctx.R14 & 0xfffffffe;
LibRecomp.ARM9.Recomp.NoteEntry(33704008u);
// A pending resume enters directly at the matching label, with R0 expected to still hold the
// record.
if (LibRecomp.ARM9.Recomp.HasPendingResume)
{
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33704032u)) goto LAB_02024a88;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33704050u)) goto LAB_020248ec;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33704062u)) goto LAB_020248fa;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33704080u)) goto LAB_02024928;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33704088u)) goto LAB_02024914;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704000u, 3, true);
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33704008u);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
	LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33704008u);
// R2 = header. A record with a zero header word is returned from unchanged.
ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 4));
uint v12_02024854 = ctx.R2;
uint v13_02024854 = 0u;
uint v14_02024854 = v12_02024854 - v13_02024854;
ctx.N = (int)(v14_02024854) < 0;
ctx.Z = v14_02024854 == 0;
ctx.C = v12_02024854 >= v13_02024854;
ctx.V = (int)((v12_02024854 ^ v13_02024854) & (v12_02024854 ^ v14_02024854)) < 0;
if (ctx.Z)
{
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33704088u, true);
	goto LAB_02024914;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704000u, 6, true);
// The header's count drops by 1 before any link is changed.
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + 12));
ctx.R1 = (uint)(ctx.R1 - 1);
NTRModern.ARM9.Memory.Write32(ctx.R2 + 12, (uint)ctx.R1);
// R2 = front neighbour (+8). A zero value means the record was first.
ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 8));
uint v15_02024866 = ctx.R2;
ctx.Z = v15_02024866==0;
if (ctx.Z)
{
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33704032u, true);
	goto LAB_02024a88;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704000u, 3, true);
// The front neighbour's +12 skips over the record to the record's back neighbour.
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 12));
uint v16_02024876 = (uint)(ctx.R2 + 12);
NTRModern.ARM9.Memory.Write32(v16_02024876, (uint)ctx.R1);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33704050u, true);
goto LAB_020248ec;
LAB_02024a88:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704032u, 7, true);
// The record was first, so the header's front slot gets the back neighbour. If that neighbour is
// nonzero, its +8 is cleared, making it the first record.
ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 12));
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 4));
uint v17_02024884 = (uint)(ctx.R1 + 4);
NTRModern.ARM9.Memory.Write32(v17_02024884, (uint)ctx.R2);
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 4));
ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 4));
uint v18_02024890 = ctx.R2;
ctx.Z = v18_02024890==0;
if (ctx.Z)
{
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33704050u, true);
	goto LAB_020248ec;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704032u, 2, true);
ctx.R1 = 0u;
NTRModern.ARM9.Memory.Write32(ctx.R2 + 8, (uint)ctx.R1);
LAB_020248ec:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704032u, 3, true);
// R2 = back neighbour (+12). A zero value means the record was last.
ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 12));
uint v19_02024898 = ctx.R2;
uint v20_02024898 = 0u;
uint v21_02024898 = v19_02024898 - v20_02024898;
ctx.Z = v21_02024898 == 0;
ctx.C = v19_02024898 >= v20_02024898;
ctx.V = (int)((v19_02024898 ^ v20_02024898) & (v19_02024898 ^ v21_02024898)) < 0;
if (ctx.Z)
{
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33704062u, true);
	goto LAB_020248fa;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704032u, 3, true);
// The back neighbour's +8 skips over the record to the record's front neighbour.
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 8));
uint v22_020248b4 = (uint)(ctx.R2 + 8);
NTRModern.ARM9.Memory.Write32(v22_020248b4, (uint)ctx.R1);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33704080u, true);
goto LAB_02024928;
LAB_020248fa:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704032u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33704064u, 6, true);
// The record was last, so the header's back slot gets the front neighbour, whose +12 is then
// cleared if the neighbour exists.
ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 8));
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 4));
uint v23_02024906 = (uint)(ctx.R1 + 8);
NTRModern.ARM9.Memory.Write32(v23_02024906, (uint)ctx.R2);
ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 4));
ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 8));
uint v24_02024912 = ctx.R2;
uint v25_02024912 = 0u;
uint v26_02024912 = v24_02024912 - v25_02024912;
ctx.Z = v26_02024912 == 0;
ctx.C = v24_02024912 >= v25_02024912;
ctx.V = (int)((v24_02024912 ^ v25_02024912) & (v24_02024912 ^ v26_02024912)) < 0;
if (ctx.Z)
{
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33704080u, true);
	goto LAB_02024928;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704064u, 2, true);
ctx.R1 = 0u;
NTRModern.ARM9.Memory.Write32(ctx.R2 + 12, (uint)ctx.R1);
LAB_02024928:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704064u, 4, true);
// Zeroing all three words makes a second call on this record return at the header check. For
// example, removing the only record leaves the header's front and back slots at 0 and its count 1
// lower.
uint v27_0202492c = 0u;
ctx.N = (int)(v27_0202492c) < 0;
ctx.Z = v27_0202492c == 0;
ctx.R1 = v27_0202492c;
NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, (uint)ctx.R1);
NTRModern.ARM9.Memory.Write32(ctx.R0 + 8, (uint)ctx.R1);
NTRModern.ARM9.Memory.Write32(ctx.R0 + 12, (uint)ctx.R1);
LAB_02024914:
do
{
	// No registers were pushed, so the return target is the current R14.
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33704064u, 1, true);
	uint r14_Next = ctx.R14;
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(r14_Next, (r14_Next & 1) != 0);
	if ((r14_Next & 0xfffffffe) == fn)
		goto return_thumb;
	switch (r14_Next & 0xfffffffe)
	{
		case 33704080: goto LAB_02024928;
		case 33704032: goto LAB_02024a88;
		case 33704050: goto LAB_020248ec;
		case 33704088: goto LAB_02024914;
		case 33704062: goto LAB_020248fa;
	}
	// Unsigned range check: targets 33704010 through 33704089 lie inside this function but match
	// no label, so they raise a jump error.
	if ((r14_Next & 0xfffffffe) - 33704010 < 80)
		throw LibRecomp.ARM9.Recomp.JumpError("FUN_02024848", 33704088u, r14_Next);
	uint r14_02024934 = ctx.R14;
	LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_Next);
	LibRecomp.ARM9.Recomp.TailJump(ctx, r14_02024934, fn);
	break;
} while(true);
// The Thumb bit here is taken from ctx.R14, the same value r14_Next copied.
return_thumb:
ctx.WriteCPSR((ctx.CPSR & (~0x00000020u)) | ((ctx.R14 & 1) << 5), 0xFF);
}
}
}
