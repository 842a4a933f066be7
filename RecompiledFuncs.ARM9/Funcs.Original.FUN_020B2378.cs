/*
 * Takes one value in R0 and makes a series of calls to other routines, passing that value as the
 * first argument each time. It works on a register context that models ARM registers, the N/Z/C/V
 * flags and a stack in emulated memory, and it charges cycle costs to the scheduler as it goes.
 * Two probes of FUN_020A532C choose whether FUN_020A5080 fills the stack slots or FUN_020B2284
 * runs. FUN_020B22A8 then returns a pointer. When that pointer is zero, one call to FUN_020A5B64
 * ends the routine. Otherwise eight words read from the pointed-to block are each passed through
 * the same FUN_020A4458, FUN_020A4490 and FUN_020A5518 sequence, and the routine returns 1.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;


namespace RecompiledFuncs.ARM9
{
    //partial classes are for convenience and organization
    public static partial class Funcs
    {
        public static partial class Original
        {

            /// <summary>
            /// Its input is ctx.R0, which is kept in R5 for the whole body, and its result is left
            /// in ctx.R0. It uses a 32-byte frame in emulated memory at ctx.R13, and every exit
            /// path removes that frame again. Each call site has a label just after it, so a
            /// pending resume can re-enter the body at that point.
            /// </summary>
            public static void FUN_020B2378(RecompContext ctx) {
	Recomp.NoteEntry(0x020b2378);
	// R14 is overwritten before every call with that call's return address plus 1, so the caller's
	// return address has to be captured here. The exits compare the popped PC against this value
	// with bit 0 cleared.
	uint lr = ctx.R14 & ~(uint)1;
	// When a resume is pending, the method jumps straight to the label that matches the resume
	// address. This skips the frame push, so the code after each label finds the frame only
	// through ctx.R13. A resume therefore needs ctx and the stack exactly as they stood at that
	// call.
	if (Recomp.HasPendingResume) {
		if (Recomp.TakePendingResume(0x020b2384)) goto r0020b2384;
		if (Recomp.TakePendingResume(0x020b2392)) goto r0020b2392;
		if (Recomp.TakePendingResume(0x020b239c)) goto r0020b239c;
		if (Recomp.TakePendingResume(0x020b23aa)) goto r0020b23aa;
		if (Recomp.TakePendingResume(0x020b23ac)) goto r0020b23ac;
		if (Recomp.TakePendingResume(0x020b23b2)) goto r0020b23b2;
		if (Recomp.TakePendingResume(0x020b23b8)) goto r0020b23b8;
		if (Recomp.TakePendingResume(0x020b23c4)) goto r0020b23c4;
		if (Recomp.TakePendingResume(0x020b23c6)) goto r0020b23c6;
		if (Recomp.TakePendingResume(0x020b23cc)) goto r0020b23cc;
		if (Recomp.TakePendingResume(0x020b23da)) goto r0020b23da;
		if (Recomp.TakePendingResume(0x020b23e2)) goto r0020b23e2;
		if (Recomp.TakePendingResume(0x020b23f0)) goto r0020b23f0;
		if (Recomp.TakePendingResume(0x020b23fe)) goto r0020b23fe;
		if (Recomp.TakePendingResume(0x020b2406)) goto r0020b2406;
		if (Recomp.TakePendingResume(0x020b240e)) goto r0020b240e;
		if (Recomp.TakePendingResume(0x020b241c)) goto r0020b241c;
		if (Recomp.TakePendingResume(0x020b2424)) goto r0020b2424;
		if (Recomp.TakePendingResume(0x020b242c)) goto r0020b242c;
		if (Recomp.TakePendingResume(0x020b243a)) goto r0020b243a;
		if (Recomp.TakePendingResume(0x020b2442)) goto r0020b2442;
		if (Recomp.TakePendingResume(0x020b244a)) goto r0020b244a;
		if (Recomp.TakePendingResume(0x020b2458)) goto r0020b2458;
		if (Recomp.TakePendingResume(0x020b2460)) goto r0020b2460;
		if (Recomp.TakePendingResume(0x020b2468)) goto r0020b2468;
		if (Recomp.TakePendingResume(0x020b2476)) goto r0020b2476;
		if (Recomp.TakePendingResume(0x020b2480)) goto r0020b2480;
		if (Recomp.TakePendingResume(0x020b2488)) goto r0020b2488;
		if (Recomp.TakePendingResume(0x020b2496)) goto r0020b2496;
		if (Recomp.TakePendingResume(0x020b249e)) goto r0020b249e;
		if (Recomp.TakePendingResume(0x020b24a6)) goto r0020b24a6;
		if (Recomp.TakePendingResume(0x020b24b4)) goto r0020b24b4;
		if (Recomp.TakePendingResume(0x020b24bc)) goto r0020b24bc;
		if (Recomp.TakePendingResume(0x020b24c4)) goto r0020b24c4;
	}
	// The entry cost is charged, and queued events are handled if the cycle counter has reached
	// the next event. This is the only event check in the method, and a resumed entry does not run
	// it.
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2360, 4, true) + CPUTiming.FetchCycles(0x020b2380, 2, true);
	Recomp.NoteBlock(ctx, 0x020b2378);
	if (Scheduler.Cycles >= Scheduler.NextEvent) {
		Recomp.HandleEvents(ctx, 0x020b2378);
	}
	uint sp9 = ctx.R13;
	uint sp10 = sp9 - 32u;
	// Eight words are pushed in ascending order: R1 to R7 at offsets 0 to 24 and R14 at offset 28.
	// The slots at offsets 0, 4 and 8 are also used as local storage later on.
	Memory.Write32(sp10, ctx.R1);
	Memory.Write32(sp10 + 4u, ctx.R2);
	Memory.Write32(sp10 + 8u, ctx.R3);
	Memory.Write32(sp10 + 12u, ctx.R4);
	Memory.Write32(sp10 + 16u, ctx.R5);
	Memory.Write32(sp10 + 20u, ctx.R6);
	Memory.Write32(sp10 + 24u, ctx.R7);
	Memory.Write32(sp10 + 28u, ctx.R14);
	// A multi-word store costs less than eight separate stores, so the saving is taken off the
	// counter.
	Scheduler.Cycles -= CPUTiming.SequentialSaving(sp10, 8, true);
	ctx.R13 = sp9 - 32u;
	uint r1_32 = 108u;
	ctx.R1 = r1_32;
	uint rn161 = ctx.R0;
	uint left160 = rn161;
	uint right160 = 0u;
	// Adding 0 works as a register move that also sets the flags. N and Z follow the value, and C
	// and V always come out clear. The same pattern recurs throughout the method. Here it copies
	// the argument into R5, which keeps it across every call.
	uint result160 = left160 + right160;
	ctx.N = (int)result160 < 0;
	ctx.Z = result160 == 0u;
	ctx.C = result160 < left160;
	ctx.V = (int)((left160 ^ result160) & (right160 ^ result160)) < 0;
	ctx.R5 = result160;
	// The slot at offset 0, where R1 was saved, now holds 108. The pop at the exit reloads R1 from
	// it, so R1 comes back as 108 unless something changes that slot first.
	Memory.Write32(ctx.R13, ctx.R1);
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, true);
	ctx.R14 = 0x020b2385u;
	Recomp.PushActiveCall(0x020b2384);
	// The first call receives the argument in R0 and 108 in R1.
	Funcs.FUN_020A532C(ctx);
	Recomp.PopActiveCall();
	// During unwinding, the method returns at once unless this call site is the resume target.
	// Every call below follows the same rule.
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2384)) return;
	r0020b2384:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2380, 2, true);
	uint rn162 = ctx.R0;
	uint left161 = rn162;
	uint right161 = 1u;
	uint result161 = left161 - right161;
	ctx.N = (int)result161 < 0;
	ctx.Z = result161 == 0u;
	ctx.C = left161 >= right161;
	ctx.V = (int)((left161 ^ right161) & (left161 ^ result161)) < 0;
	// Z || N != V is a signed less-or-equal test against 1. R0 = 1 gives 0 and sets Z, so it
	// branches. R0 = 0 gives 0xFFFFFFFF with N set and V clear, so it branches. R0 = 0x80000000
	// gives 0x7FFFFFFF with V set, so it branches too. R0 = 2 gives 1, which falls through.
	if (ctx.Z || ctx.N != ctx.V) {
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020b23ac, true);
		goto r0020b23ac;
	}
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2380, 5, true);
	uint rn163 = ctx.R5;
	uint left162 = rn163;
	uint right162 = 0u;
	uint result162 = left162 + right162;
	ctx.C = result162 < left162;
	ctx.V = (int)((left162 ^ result162) & (right162 ^ result162)) < 0;
	ctx.R0 = result162;
	uint r1_34 = 2u;
	ctx.N = (int)r1_34 < 0;
	ctx.Z = r1_34 == 0u;
	ctx.R1 = r1_34;
	// FUN_020A5080 gets the argument, 2 and the address of frame offset 4. The word read back from
	// that slot afterwards is what the next step uses.
	ctx.R2 = ctx.R13 + 4u;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5080, true);
	ctx.R14 = 0x020b2393u;
	Recomp.PushActiveCall(0x020b2392);
	Funcs.FUN_020A5080(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2392)) return;
	r0020b2392:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2380, 5, true);
	uint r0_36 = Loads.Word(ctx.R13 + 4u);
	ctx.R0 = r0_36;
	// The word from offset 4 is copied to offset 8. On this path, offset 8 is the address that
	// FUN_020B22A8 later receives.
	Memory.Write32(ctx.R13 + 8u, ctx.R0);
	uint rn164 = ctx.R5;
	uint left163 = rn164;
	uint right163 = 0u;
	uint result163 = left163 + right163;
	ctx.N = (int)result163 < 0;
	ctx.Z = result163 == 0u;
	ctx.C = result163 < left163;
	ctx.V = (int)((left163 ^ result163) & (right163 ^ result163)) < 0;
	ctx.R0 = result163;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, true);
	ctx.R14 = 0x020b239du;
	Recomp.PushActiveCall(0x020b239c);
	// FUN_020A532C is probed a second time with the argument alone. R1 still holds whatever
	// FUN_020A5080 left in it.
	Funcs.FUN_020A532C(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b239c)) return;
	r0020b239c:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2380, 2, true);
	uint rn165 = ctx.R0;
	uint left164 = rn165;
	uint right164 = 2u;
	uint result164 = left164 - right164;
	ctx.N = (int)result164 < 0;
	ctx.Z = result164 == 0u;
	ctx.C = left164 >= right164;
	ctx.V = (int)((left164 ^ right164) & (left164 ^ result164)) < 0;
	// This is a signed test of R0 <= 2, done the same way as the test against 1. A result of 3 or
	// more makes one extra FUN_020A5080 call.
	if (ctx.Z || ctx.N != ctx.V) {
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020b23b2, true);
		goto r0020b23b2;
	}
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23a0, 5, true);
	uint rn166 = ctx.R5;
	uint left165 = rn166;
	uint right165 = 0u;
	uint result165 = left165 + right165;
	ctx.C = result165 < left165;
	ctx.V = (int)((left165 ^ result165) & (right165 ^ result165)) < 0;
	ctx.R0 = result165;
	uint r1_44 = 3u;
	ctx.N = (int)r1_44 < 0;
	ctx.Z = r1_44 == 0u;
	ctx.R1 = r1_44;
	// This time the out-address is frame offset 0, the slot that held 108. The pop at the exit
	// reloads R1 from this slot.
	ctx.R2 = ctx.R13;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5080, true);
	ctx.R14 = 0x020b23abu;
	Recomp.PushActiveCall(0x020b23aa);
	Funcs.FUN_020A5080(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b23aa)) return;
	r0020b23aa:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23a0, 1, true);
	// The extra call path rejoins at the shared FUN_020B22A8 call, so it skips FUN_020B2284.
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020b23b2, true);
	goto r0020b23b2;
	r0020b23ac:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23a0, 3, true);
	// This label is reached only when the first probe returned 1 or less. FUN_020B2284 receives
	// the address of frame offset 8 and then falls through to the shared call.
	ctx.R0 = ctx.R13 + 8u;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2284, true);
	ctx.R14 = 0x020b23b3u;
	Recomp.PushActiveCall(0x020b23b2);
	Funcs.FUN_020B2284(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b23b2)) return;
	r0020b23b2:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23a0, 3, true);
	// Every path reaches this point and passes the address of frame offset 8 to FUN_020B22A8.
	ctx.R0 = ctx.R13 + 8u;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020b22a8, true);
	ctx.R14 = 0x020b23b9u;
	Recomp.PushActiveCall(0x020b23b8);
	Funcs.FUN_020B22A8(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b23b8)) return;
	r0020b23b8:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23a0, 2, true);
	uint r0_62 = ctx.R0;
	ctx.Z = r0_62 == 0u;
	ctx.R4 = r0_62;
	// The returned value is kept in R4 as the base of the block read below. A nonzero value goes
	// to the main sequence. Zero takes the short path.
	if (!ctx.Z) {
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020b23c6, true);
		goto r0020b23c6;
	}
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23a0, 2, true) + CPUTiming.FetchCycles(0x020b23c0, 2, true);
	// A word-read cost is charged with the load of the constant into R1. The same pairing recurs
	// before each constant below.
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b24c8);
	ctx.R1 = 0x0210b08bu;
	uint rn167 = ctx.R5;
	uint left166 = rn167;
	uint right166 = 0u;
	uint result166 = left166 + right166;
	ctx.N = (int)result166 < 0;
	ctx.Z = result166 == 0u;
	ctx.C = result166 < left166;
	ctx.V = (int)((left166 ^ result166) & (right166 ^ result166)) < 0;
	ctx.R0 = result166;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64, true);
	ctx.R14 = 0x020b23c5u;
	Recomp.PushActiveCall(0x020b23c4);
	// The routine's result on this path is whatever FUN_020A5B64 leaves in R0, because nothing
	// sets R0 after the call.
	Funcs.FUN_020A5B64(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b23c4)) return;
	r0020b23c4:
	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b23c0, 1, true);
	uint r13_64 = ctx.R13;
	uint addr66 = r13_64;
	// R1 to R3 come back from the frame slots, so on return they hold the local values stored in
	// those slots rather than the caller's registers. R4 to R7 are restored to their values at
	// entry.
	ctx.R1 = Memory.Read32(addr66);
	ctx.R2 = Memory.Read32(addr66 + 4u);
	ctx.R3 = Memory.Read32(addr66 + 8u);
	ctx.R4 = Memory.Read32(addr66 + 12u);
	ctx.R5 = Memory.Read32(addr66 + 16u);
	ctx.R6 = Memory.Read32(addr66 + 20u);
	ctx.R7 = Memory.Read32(addr66 + 24u);
	uint r_pc1 = Memory.Read32(addr66 + 28u);
	// The grouped load gets the same multi-word discount as the push.
	Scheduler.Cycles -= CPUTiming.SequentialSaving(addr66, 8, false);
	ctx.R13 = r13_64 + 32u;
	// Bit 0 of the popped PC selects the Thumb timing for the jump cost.
	Scheduler.Cycles += CPUTiming.JumpCycles(r_pc1, (r_pc1 & 1u) != 0u);
	uint next;
	// A popped PC that matches the entry return address is an ordinary return. Any other address
	// is routed by the code below.
	if ((r_pc1 & ~(uint)1) != lr) {
		// Targets at any of the three internal labels are handled as jumps inside this method.
		switch (r_pc1 & ~(uint)1) {
			case 0x020b23ac: goto r0020b23ac;
			case 0x020b23b2: goto r0020b23b2;
			case 0x020b23c6: goto r0020b23c6;
		}
		// This throws for other targets in the method's own range, 0x020B237A up to 0x020B24F0
		// exclusive. For example, 0x020B2400 gives 0x86 < 0x176 and throws. The entry address
		// 0x020B2378 wraps to 0xFFFFFFFE, so it passes on to the indirect jump instead.
		if ((r_pc1 & ~(uint)1) - 0x020b237a < 0x176u) throw Recomp.JumpError(nameof(FUN_020B2378), 0x020b23c4, r_pc1);
		next = ctx.R14;
		// Control goes to the external target. The current R14 and the entry return address are
		// then passed to TailJump.
		Recomp.IndirectJump(ctx, r_pc1);
		Recomp.TailJump(ctx, next, lr);
	}
	// Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address, with the
	// other bits kept and all eight control bits written.
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r_pc1 & 1u) << 5), 0xFF);
	// Returning ends this method. R0 keeps whatever value the path left in it.
	return;
	r0020b23c6:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23c0, 3, true);
	// The main path starts by passing only the argument to FUN_020A451C.
	uint r0_88 = ctx.R5;
	uint left167 = r0_88;
	uint right167 = 0u;
	uint result167 = left167 + right167;
	ctx.N = (int)result167 < 0;
	ctx.Z = result167 == 0u;
	ctx.C = result167 < left167;
	ctx.V = (int)((left167 ^ result167) & (right167 ^ result167)) < 0;
	ctx.R0 = result167;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a451c, true);
	ctx.R14 = 0x020b23cdu;
	Recomp.PushActiveCall(0x020b23cc);
	Funcs.FUN_020A451C(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b23cc)) return;
	r0020b23cc:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23c0, 7, true);
	ctx.R2 = 0u;
	// R6 briefly holds the block's first word, at offset 0. It is replaced after that word has
	// been passed on.
	uint r6_93 = Loads.Word(ctx.R4);
	ctx.R6 = r6_93;
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b24cc);
	ctx.R1 = 0x0210b09bu;
	uint rn168 = ctx.R5;
	uint left168 = rn168;
	uint right168 = 0u;
	uint result168 = left168 + right168;
	ctx.C = result168 < left168;
	ctx.V = (int)((left168 ^ result168) & (right168 ^ result168)) < 0;
	ctx.R0 = result168;
	// Negating 0 bit by bit gives 0xFFFFFFFF. This is the third argument to each FUN_020A4458 call
	// in the sequence.
	uint r2_98 = ~ctx.R2;
	ctx.N = (int)r2_98 < 0;
	ctx.Z = r2_98 == 0u;
	ctx.R2 = r2_98;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
	ctx.R14 = 0x020b23dbu;
	Recomp.PushActiveCall(0x020b23da);
	Funcs.FUN_020A4458(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b23da)) return;
	r0020b23da:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23c0, 3, true) + CPUTiming.FetchCycles(0x020b23e0, 1, true);
	ctx.R0 = ctx.R5;
	uint rn169 = ctx.R6;
	uint left169 = rn169;
	uint right169 = 0u;
	uint result169 = left169 + right169;
	ctx.N = (int)result169 < 0;
	ctx.Z = result169 == 0u;
	ctx.C = result169 < left169;
	ctx.V = (int)((left169 ^ result169) & (right169 ^ result169)) < 0;
	ctx.R1 = result169;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
	ctx.R14 = 0x020b23e3u;
	Recomp.PushActiveCall(0x020b23e2);
	// FUN_020A4490 receives the argument and the word just read from the block.
	Funcs.FUN_020A4490(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b23e2)) return;
	r0020b23e2:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23e0, 7, true);
	ctx.R1 = 0u;
	uint r1_109 = ~ctx.R1;
	ctx.R1 = r1_109;
	uint rn170 = ctx.R1;
	uint left170 = rn170;
	uint right170 = 2u;
	uint result170 = left170 - right170;
	ctx.N = (int)result170 < 0;
	ctx.Z = result170 == 0u;
	ctx.C = left170 >= right170;
	ctx.V = (int)((left170 ^ right170) & (left170 ^ result170)) < 0;
	// 0xFFFFFFFF - 2 = 0xFFFFFFFD. R6 now holds this value for the rest of the method and is the
	// second argument to all eight FUN_020A5518 calls.
	ctx.R6 = result170;
	ctx.R0 = ctx.R5;
	uint rn171 = ctx.R6;
	uint left171 = rn171;
	uint right171 = 0u;
	uint result171 = left171 + right171;
	ctx.N = (int)result171 < 0;
	ctx.Z = result171 == 0u;
	ctx.C = result171 < left171;
	ctx.V = (int)((left171 ^ result171) & (right171 ^ result171)) < 0;
	ctx.R1 = result171;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5518, true);
	ctx.R14 = 0x020b23f1u;
	Recomp.PushActiveCall(0x020b23f0);
	Funcs.FUN_020A5518(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b23f0)) return;
	r0020b23f0:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23e0, 7, true);
	ctx.R2 = 0u;
	// The same three calls now repeat for the words at offsets 4, 8, 12, 16, 20, 24 and 28 of the
	// R4 block. Each word goes through R7, except the last one, and each round uses its own
	// constant in R1.
	uint r7_120 = Loads.Word(ctx.R4 + 4u);
	ctx.R7 = r7_120;
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b24d0);
	ctx.R1 = 0x0210b09fu;
	uint rn172 = ctx.R5;
	uint left172 = rn172;
	uint right172 = 0u;
	uint result172 = left172 + right172;
	ctx.C = result172 < left172;
	ctx.V = (int)((left172 ^ result172) & (right172 ^ result172)) < 0;
	ctx.R0 = result172;
	uint r2_125 = ~ctx.R2;
	ctx.N = (int)r2_125 < 0;
	ctx.Z = r2_125 == 0u;
	ctx.R2 = r2_125;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
	ctx.R14 = 0x020b23ffu;
	Recomp.PushActiveCall(0x020b23fe);
	Funcs.FUN_020A4458(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b23fe)) return;
	r0020b23fe:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b23e0, 1, true) + CPUTiming.FetchCycles(0x020b2400, 3, true);
	ctx.R0 = ctx.R5;
	uint rn173 = ctx.R7;
	uint left173 = rn173;
	uint right173 = 0u;
	uint result173 = left173 + right173;
	ctx.N = (int)result173 < 0;
	ctx.Z = result173 == 0u;
	ctx.C = result173 < left173;
	ctx.V = (int)((left173 ^ result173) & (right173 ^ result173)) < 0;
	ctx.R1 = result173;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
	ctx.R14 = 0x020b2407u;
	Recomp.PushActiveCall(0x020b2406);
	Funcs.FUN_020A4490(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2406)) return;
	r0020b2406:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2400, 4, true);
	ctx.R0 = ctx.R5;
	uint rn174 = ctx.R6;
	uint left174 = rn174;
	uint right174 = 0u;
	uint result174 = left174 + right174;
	ctx.N = (int)result174 < 0;
	ctx.Z = result174 == 0u;
	ctx.C = result174 < left174;
	ctx.V = (int)((left174 ^ result174) & (right174 ^ result174)) < 0;
	ctx.R1 = result174;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5518, true);
	ctx.R14 = 0x020b240fu;
	Recomp.PushActiveCall(0x020b240e);
	Funcs.FUN_020A5518(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b240e)) return;
	r0020b240e:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2400, 7, true);
	ctx.R2 = 0u;
	// Block offset 8 is read here.
	uint r7_139 = Loads.Word(ctx.R4 + 8u);
	ctx.R7 = r7_139;
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b24d4);
	ctx.R1 = 0x0210b0a3u;
	uint rn175 = ctx.R5;
	uint left175 = rn175;
	uint right175 = 0u;
	uint result175 = left175 + right175;
	ctx.C = result175 < left175;
	ctx.V = (int)((left175 ^ result175) & (right175 ^ result175)) < 0;
	ctx.R0 = result175;
	uint r2_144 = ~ctx.R2;
	ctx.N = (int)r2_144 < 0;
	ctx.Z = r2_144 == 0u;
	ctx.R2 = r2_144;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
	ctx.R14 = 0x020b241du;
	Recomp.PushActiveCall(0x020b241c);
	Funcs.FUN_020A4458(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b241c)) return;
	r0020b241c:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2400, 2, true) + CPUTiming.FetchCycles(0x020b2420, 2, true);
	ctx.R0 = ctx.R5;
	uint rn176 = ctx.R7;
	uint left176 = rn176;
	uint right176 = 0u;
	uint result176 = left176 + right176;
	ctx.N = (int)result176 < 0;
	ctx.Z = result176 == 0u;
	ctx.C = result176 < left176;
	ctx.V = (int)((left176 ^ result176) & (right176 ^ result176)) < 0;
	ctx.R1 = result176;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
	ctx.R14 = 0x020b2425u;
	Recomp.PushActiveCall(0x020b2424);
	Funcs.FUN_020A4490(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2424)) return;
	r0020b2424:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2420, 4, true);
	ctx.R0 = ctx.R5;
	uint rn177 = ctx.R6;
	uint left177 = rn177;
	uint right177 = 0u;
	uint result177 = left177 + right177;
	ctx.N = (int)result177 < 0;
	ctx.Z = result177 == 0u;
	ctx.C = result177 < left177;
	ctx.V = (int)((left177 ^ result177) & (right177 ^ result177)) < 0;
	ctx.R1 = result177;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5518, true);
	ctx.R14 = 0x020b242du;
	Recomp.PushActiveCall(0x020b242c);
	Funcs.FUN_020A5518(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b242c)) return;
	r0020b242c:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2420, 7, true);
	ctx.R2 = 0u;
	// Block offset 12 is read here.
	uint r7_158 = Loads.Word(ctx.R4 + 12u);
	ctx.R7 = r7_158;
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b24d8);
	ctx.R1 = 0x0210b0a8u;
	uint rn178 = ctx.R5;
	uint left178 = rn178;
	uint right178 = 0u;
	uint result178 = left178 + right178;
	ctx.C = result178 < left178;
	ctx.V = (int)((left178 ^ result178) & (right178 ^ result178)) < 0;
	ctx.R0 = result178;
	uint r2_163 = ~ctx.R2;
	ctx.N = (int)r2_163 < 0;
	ctx.Z = r2_163 == 0u;
	ctx.R2 = r2_163;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
	ctx.R14 = 0x020b243bu;
	Recomp.PushActiveCall(0x020b243a);
	Funcs.FUN_020A4458(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b243a)) return;
	r0020b243a:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2420, 3, true) + CPUTiming.FetchCycles(0x020b2440, 1, true);
	ctx.R0 = ctx.R5;
	uint rn179 = ctx.R7;
	uint left179 = rn179;
	uint right179 = 0u;
	uint result179 = left179 + right179;
	ctx.N = (int)result179 < 0;
	ctx.Z = result179 == 0u;
	ctx.C = result179 < left179;
	ctx.V = (int)((left179 ^ result179) & (right179 ^ result179)) < 0;
	ctx.R1 = result179;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
	ctx.R14 = 0x020b2443u;
	Recomp.PushActiveCall(0x020b2442);
	Funcs.FUN_020A4490(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2442)) return;
	r0020b2442:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2440, 4, true);
	ctx.R0 = ctx.R5;
	uint rn180 = ctx.R6;
	uint left180 = rn180;
	uint right180 = 0u;
	uint result180 = left180 + right180;
	ctx.N = (int)result180 < 0;
	ctx.Z = result180 == 0u;
	ctx.C = result180 < left180;
	ctx.V = (int)((left180 ^ result180) & (right180 ^ result180)) < 0;
	ctx.R1 = result180;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5518, true);
	ctx.R14 = 0x020b244bu;
	Recomp.PushActiveCall(0x020b244a);
	Funcs.FUN_020A5518(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b244a)) return;
	r0020b244a:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2440, 7, true);
	ctx.R2 = 0u;
	// Block offset 16 is read here.
	uint r7_177 = Loads.Word(ctx.R4 + 16u);
	ctx.R7 = r7_177;
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b24dc);
	ctx.R1 = 0x0210b0acu;
	uint rn181 = ctx.R5;
	uint left181 = rn181;
	uint right181 = 0u;
	uint result181 = left181 + right181;
	ctx.C = result181 < left181;
	ctx.V = (int)((left181 ^ result181) & (right181 ^ result181)) < 0;
	ctx.R0 = result181;
	uint r2_182 = ~ctx.R2;
	ctx.N = (int)r2_182 < 0;
	ctx.Z = r2_182 == 0u;
	ctx.R2 = r2_182;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
	ctx.R14 = 0x020b2459u;
	Recomp.PushActiveCall(0x020b2458);
	Funcs.FUN_020A4458(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2458)) return;
	r0020b2458:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2440, 4, true);
	ctx.R0 = ctx.R5;
	uint rn182 = ctx.R7;
	uint left182 = rn182;
	uint right182 = 0u;
	uint result182 = left182 + right182;
	ctx.N = (int)result182 < 0;
	ctx.Z = result182 == 0u;
	ctx.C = result182 < left182;
	ctx.V = (int)((left182 ^ result182) & (right182 ^ result182)) < 0;
	ctx.R1 = result182;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
	ctx.R14 = 0x020b2461u;
	Recomp.PushActiveCall(0x020b2460);
	Funcs.FUN_020A4490(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2460)) return;
	r0020b2460:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2460, 4, true);
	ctx.R0 = ctx.R5;
	uint rn183 = ctx.R6;
	uint left183 = rn183;
	uint right183 = 0u;
	uint result183 = left183 + right183;
	ctx.N = (int)result183 < 0;
	ctx.Z = result183 == 0u;
	ctx.C = result183 < left183;
	ctx.V = (int)((left183 ^ result183) & (right183 ^ result183)) < 0;
	ctx.R1 = result183;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5518, true);
	ctx.R14 = 0x020b2469u;
	Recomp.PushActiveCall(0x020b2468);
	Funcs.FUN_020A5518(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2468)) return;
	r0020b2468:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2460, 7, true);
	ctx.R2 = 0u;
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b24e0);
	ctx.R1 = 0x0210b0b2u;
	uint rn184 = ctx.R5;
	uint left184 = rn184;
	uint right184 = 0u;
	uint result184 = left184 + right184;
	ctx.C = result184 < left184;
	ctx.V = (int)((left184 ^ result184) & (right184 ^ result184)) < 0;
	ctx.R0 = result184;
	uint r2_201 = ~ctx.R2;
	ctx.N = (int)r2_201 < 0;
	ctx.Z = r2_201 == 0u;
	ctx.R2 = r2_201;
	// The word at offset 20 is loaded after the R2 setup but before the call. FUN_020A4458
	// receives the same R0, R1 and R2 as in the other rounds.
	uint r7_196 = Loads.Word(ctx.R4 + 20u);
	ctx.R7 = r7_196;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
	ctx.R14 = 0x020b2477u;
	Recomp.PushActiveCall(0x020b2476);
	Funcs.FUN_020A4458(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2476)) return;
	r0020b2476:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2460, 5, true);
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b24e4);
	ctx.R1 = 1900u;
	ctx.R0 = ctx.R5;
	uint rn185 = ctx.R7;
	uint left185 = rn185;
	uint right185 = ctx.R1;
	// Only this word is adjusted before it is passed on: 1900 is added with wrapping 32-bit
	// arithmetic. A stored 5, for example, is passed as 1905.
	uint result185 = left185 + right185;
	ctx.N = (int)result185 < 0;
	ctx.Z = result185 == 0u;
	ctx.C = result185 < left185;
	ctx.V = (int)((left185 ^ result185) & (right185 ^ result185)) < 0;
	ctx.R1 = result185;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
	ctx.R14 = 0x020b2481u;
	Recomp.PushActiveCall(0x020b2480);
	Funcs.FUN_020A4490(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2480)) return;
	r0020b2480:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2480, 4, true);
	ctx.R0 = ctx.R5;
	uint rn186 = ctx.R6;
	uint left186 = rn186;
	uint right186 = 0u;
	uint result186 = left186 + right186;
	ctx.N = (int)result186 < 0;
	ctx.Z = result186 == 0u;
	ctx.C = result186 < left186;
	ctx.V = (int)((left186 ^ result186) & (right186 ^ result186)) < 0;
	ctx.R1 = result186;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5518, true);
	ctx.R14 = 0x020b2489u;
	Recomp.PushActiveCall(0x020b2488);
	Funcs.FUN_020A5518(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2488)) return;
	r0020b2488:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2480, 7, true);
	ctx.R2 = 0u;
	uint r7_215 = Loads.Word(ctx.R4 + 24u);
	ctx.R7 = r7_215;
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b24e8);
	ctx.R1 = 0x0210b0b7u;
	uint rn187 = ctx.R5;
	uint left187 = rn187;
	uint right187 = 0u;
	uint result187 = left187 + right187;
	ctx.C = result187 < left187;
	ctx.V = (int)((left187 ^ result187) & (right187 ^ result187)) < 0;
	ctx.R0 = result187;
	uint r2_220 = ~ctx.R2;
	ctx.N = (int)r2_220 < 0;
	ctx.Z = r2_220 == 0u;
	ctx.R2 = r2_220;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
	ctx.R14 = 0x020b2497u;
	Recomp.PushActiveCall(0x020b2496);
	Funcs.FUN_020A4458(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b2496)) return;
	r0020b2496:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2480, 4, true);
	ctx.R0 = ctx.R5;
	uint rn188 = ctx.R7;
	uint left188 = rn188;
	uint right188 = 0u;
	uint result188 = left188 + right188;
	ctx.N = (int)result188 < 0;
	ctx.Z = result188 == 0u;
	ctx.C = result188 < left188;
	ctx.V = (int)((left188 ^ result188) & (right188 ^ result188)) < 0;
	ctx.R1 = result188;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
	ctx.R14 = 0x020b249fu;
	Recomp.PushActiveCall(0x020b249e);
	Funcs.FUN_020A4490(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b249e)) return;
	r0020b249e:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b2480, 1, true) + CPUTiming.FetchCycles(0x020b24a0, 3, true);
	ctx.R0 = ctx.R5;
	uint rn189 = ctx.R6;
	uint left189 = rn189;
	uint right189 = 0u;
	uint result189 = left189 + right189;
	ctx.N = (int)result189 < 0;
	ctx.Z = result189 == 0u;
	ctx.C = result189 < left189;
	ctx.V = (int)((left189 ^ result189) & (right189 ^ result189)) < 0;
	ctx.R1 = result189;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5518, true);
	ctx.R14 = 0x020b24a7u;
	Recomp.PushActiveCall(0x020b24a6);
	Funcs.FUN_020A5518(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b24a6)) return;
	r0020b24a6:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b24a0, 7, true);
	ctx.R2 = 0u;
	// The last word overwrites R4 itself. The block base is not needed after this load.
	uint r4_230 = Loads.Word(ctx.R4 + 28u);
	ctx.R4 = r4_230;
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b24ec);
	ctx.R1 = 0x0210b0bcu;
	uint rn190 = ctx.R5;
	uint left190 = rn190;
	uint right190 = 0u;
	uint result190 = left190 + right190;
	ctx.C = result190 < left190;
	ctx.V = (int)((left190 ^ result190) & (right190 ^ result190)) < 0;
	ctx.R0 = result190;
	uint r2_235 = ~ctx.R2;
	ctx.N = (int)r2_235 < 0;
	ctx.Z = r2_235 == 0u;
	ctx.R2 = r2_235;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
	ctx.R14 = 0x020b24b5u;
	Recomp.PushActiveCall(0x020b24b4);
	Funcs.FUN_020A4458(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b24b4)) return;
	r0020b24b4:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b24a0, 4, true);
	ctx.R0 = ctx.R5;
	uint rn191 = ctx.R4;
	uint left191 = rn191;
	uint right191 = 0u;
	uint result191 = left191 + right191;
	ctx.N = (int)result191 < 0;
	ctx.Z = result191 == 0u;
	ctx.C = result191 < left191;
	ctx.V = (int)((left191 ^ result191) & (right191 ^ result191)) < 0;
	ctx.R1 = result191;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
	ctx.R14 = 0x020b24bdu;
	Recomp.PushActiveCall(0x020b24bc);
	Funcs.FUN_020A4490(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b24bc)) return;
	r0020b24bc:
	Scheduler.Cycles += CPUTiming.FetchCycles(0x020b24a0, 2, true) + CPUTiming.FetchCycles(0x020b24c0, 2, true);
	ctx.R0 = ctx.R5;
	uint rn192 = ctx.R6;
	uint left192 = rn192;
	uint right192 = 0u;
	uint result192 = left192 + right192;
	ctx.N = (int)result192 < 0;
	ctx.Z = result192 == 0u;
	ctx.C = result192 < left192;
	ctx.V = (int)((left192 ^ result192) & (right192 ^ result192)) < 0;
	ctx.R1 = result192;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5518, true);
	ctx.R14 = 0x020b24c5u;
	Recomp.PushActiveCall(0x020b24c4);
	Funcs.FUN_020A5518(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b24c4)) return;
	r0020b24c4:
	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b24c0, 2, true);
	// After the eighth FUN_020A5518 call, this path reports 1 in R0. The pop below does not touch
	// R0.
	uint r0_250 = 1u;
	ctx.N = (int)r0_250 < 0;
	ctx.Z = r0_250 == 0u;
	ctx.R0 = r0_250;
	uint r13_252 = ctx.R13;
	uint addr254 = r13_252;
	ctx.R1 = Memory.Read32(addr254);
	ctx.R2 = Memory.Read32(addr254 + 4u);
	ctx.R3 = Memory.Read32(addr254 + 8u);
	ctx.R4 = Memory.Read32(addr254 + 12u);
	ctx.R5 = Memory.Read32(addr254 + 16u);
	ctx.R6 = Memory.Read32(addr254 + 20u);
	ctx.R7 = Memory.Read32(addr254 + 24u);
	uint r_pc2 = Memory.Read32(addr254 + 28u);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(addr254, 8, false);
	ctx.R13 = r13_252 + 32u;
	Scheduler.Cycles += CPUTiming.JumpCycles(r_pc2, (r_pc2 & 1u) != 0u);
	// This exit uses the same routing as the short path: ordinary return, internal label, in-range
	// error or indirect jump.
	if ((r_pc2 & ~(uint)1) != lr) {
		switch (r_pc2 & ~(uint)1) {
			case 0x020b23ac: goto r0020b23ac;
			case 0x020b23b2: goto r0020b23b2;
			case 0x020b23c6: goto r0020b23c6;
		}
		if ((r_pc2 & ~(uint)1) - 0x020b237a < 0x176u) throw Recomp.JumpError(nameof(FUN_020B2378), 0x020b24c6, r_pc2);
		uint next2 = ctx.R14;
		Recomp.IndirectJump(ctx, r_pc2);
		Recomp.TailJump(ctx, next2, lr);
	}
	// As on the other exit, the Thumb bit is set from bit 0 of the popped address.
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r_pc2 & 1u) << 5), 0xFF);
}

        }

    }
}
