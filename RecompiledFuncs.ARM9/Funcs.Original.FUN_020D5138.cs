/*
 * Runs one guest ARM routine against the register file in RecompContext, using Memory and Loads
 * for guest memory and Scheduler.Cycles for guest time. It stores the incoming R0 at
 * 0x0227ad78+48, saves R4–R7 and the return address on the guest stack, and reserves 108 bytes of
 * locals. It then makes a fixed series of calls into Funcs with small constant arguments, runs
 * several countdown waits, and runs a main loop that, at most once in 21 passes, picks an index
 * not yet marked in a bit mask and hands stack blocks to FUN_020D3AE8. The words at 0x0227ad78+20,
 * +68 and +76 are filled before that loop and cleared after it. Each call is wrapped in
 * PushActiveCall/PopActiveCall plus an unwinding check, and the table at the top lets a suspended
 * run re-enter at the label after the call that was active.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;


using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Takes its guest arguments and gives its results only through ctx. On a normal exit,
			/// R4–R7 and R13 hold their entry values again, because the prologue saves them and the
			/// epilogue reads them back from the same slots.
			/// </summary>
			public static void FUN_020D5138(RecompContext ctx)
			{
			    // Runs before the resume dispatch, so fresh entries and resumed entries are both
			    // recorded at the routine's guest address.
			    Recomp.NoteEntry(0x020d5138u);
			    // Holds the caller's return address with the Thumb bit cleared. The epilogue
			    // compares the popped return address against it to tell an ordinary return from a
			    // jump somewhere else.
			    uint __trampoline = ctx.R14 & ~1u;
			    // Resume dispatch offers each label that follows a call or starts a loop to
			    // TakePendingResume in turn, and enters the first one it accepts. The prologue is
			    // skipped on that path, so the 128-byte guest frame and R4–R7 must already be in
			    // ctx and on the guest stack as they were at suspension. If no address is
			    // accepted, the routine starts from the top.
			    if (Recomp.HasPendingResume)
			    {
			        if (Recomp.TakePendingResume(0x020d5146u)) goto L_020d5146;
			        if (Recomp.TakePendingResume(0x020d5150u)) goto L_020d5150;
			        if (Recomp.TakePendingResume(0x020d5154u)) goto L_020d5154;
			        if (Recomp.TakePendingResume(0x020d515au)) goto L_020d515a;
			        if (Recomp.TakePendingResume(0x020d5160u)) goto L_020d5160;
			        if (Recomp.TakePendingResume(0x020d5166u)) goto L_020d5166;
			        if (Recomp.TakePendingResume(0x020d516cu)) goto L_020d516c;
			        if (Recomp.TakePendingResume(0x020d5176u)) goto L_020d5176;
			        if (Recomp.TakePendingResume(0x020d5188u)) goto L_020d5188;
			        if (Recomp.TakePendingResume(0x020d5190u)) goto L_020d5190;
			        if (Recomp.TakePendingResume(0x020d519au)) goto L_020d519a;
			        if (Recomp.TakePendingResume(0x020d51a2u)) goto L_020d51a2;
			        if (Recomp.TakePendingResume(0x020d51a8u)) goto L_020d51a8;
			        if (Recomp.TakePendingResume(0x020d51b0u)) goto L_020d51b0;
			        if (Recomp.TakePendingResume(0x020d51b8u)) goto L_020d51b8;
			        if (Recomp.TakePendingResume(0x020d51c0u)) goto L_020d51c0;
			        if (Recomp.TakePendingResume(0x020d51c8u)) goto L_020d51c8;
			        if (Recomp.TakePendingResume(0x020d51ceu)) goto L_020d51ce;
			        if (Recomp.TakePendingResume(0x020d51d4u)) goto L_020d51d4;
			        if (Recomp.TakePendingResume(0x020d51e2u)) goto L_020d51e2;
			        if (Recomp.TakePendingResume(0x020d51e6u)) goto L_020d51e6;
			        if (Recomp.TakePendingResume(0x020d51ecu)) goto L_020d51ec;
			        if (Recomp.TakePendingResume(0x020d51f2u)) goto L_020d51f2;
			        if (Recomp.TakePendingResume(0x020d5206u)) goto L_020d5206;
			        if (Recomp.TakePendingResume(0x020d5208u)) goto L_020d5208;
			        if (Recomp.TakePendingResume(0x020d5214u)) goto L_020d5214;
			        if (Recomp.TakePendingResume(0x020d5216u)) goto L_020d5216;
			        if (Recomp.TakePendingResume(0x020d521au)) goto L_020d521a;
			        if (Recomp.TakePendingResume(0x020d522cu)) goto L_020d522c;
			        if (Recomp.TakePendingResume(0x020d5234u)) goto L_020d5234;
			        if (Recomp.TakePendingResume(0x020d5240u)) goto L_020d5240;
			        if (Recomp.TakePendingResume(0x020d5256u)) goto L_020d5256;
			        if (Recomp.TakePendingResume(0x020d5262u)) goto L_020d5262;
			        if (Recomp.TakePendingResume(0x020d526au)) goto L_020d526a;
			        if (Recomp.TakePendingResume(0x020d527au)) goto L_020d527a;
			        if (Recomp.TakePendingResume(0x020d5286u)) goto L_020d5286;
			        if (Recomp.TakePendingResume(0x020d5288u)) goto L_020d5288;
			        if (Recomp.TakePendingResume(0x020d528eu)) goto L_020d528e;
			        if (Recomp.TakePendingResume(0x020d529eu)) goto L_020d529e;
			        if (Recomp.TakePendingResume(0x020d52a0u)) goto L_020d52a0;
			        if (Recomp.TakePendingResume(0x020d52ccu)) goto L_020d52cc;
			        if (Recomp.TakePendingResume(0x020d52d2u)) goto L_020d52d2;
			        if (Recomp.TakePendingResume(0x020d52f2u)) goto L_020d52f2;
			        if (Recomp.TakePendingResume(0x020d52f4u)) goto L_020d52f4;
			        if (Recomp.TakePendingResume(0x020d530eu)) goto L_020d530e;
			        if (Recomp.TakePendingResume(0x020d5314u)) goto L_020d5314;
			        if (Recomp.TakePendingResume(0x020d5334u)) goto L_020d5334;
			        if (Recomp.TakePendingResume(0x020d533eu)) goto L_020d533e;
			        if (Recomp.TakePendingResume(0x020d5340u)) goto L_020d5340;
			        if (Recomp.TakePendingResume(0x020d5344u)) goto L_020d5344;
			        if (Recomp.TakePendingResume(0x020d534cu)) goto L_020d534c;
			        if (Recomp.TakePendingResume(0x020d534eu)) goto L_020d534e;
			        if (Recomp.TakePendingResume(0x020d5352u)) goto L_020d5352;
			        if (Recomp.TakePendingResume(0x020d535eu)) goto L_020d535e;
			        if (Recomp.TakePendingResume(0x020d536cu)) goto L_020d536c;
			        if (Recomp.TakePendingResume(0x020d5370u)) goto L_020d5370;
			        if (Recomp.TakePendingResume(0x020d5374u)) goto L_020d5374;
			        if (Recomp.TakePendingResume(0x020d5384u)) goto L_020d5384;
			        if (Recomp.TakePendingResume(0x020d538cu)) goto L_020d538c;
			        if (Recomp.TakePendingResume(0x020d5392u)) goto L_020d5392;
			        if (Recomp.TakePendingResume(0x020d5396u)) goto L_020d5396;
			        if (Recomp.TakePendingResume(0x020d53a2u)) goto L_020d53a2;
			        if (Recomp.TakePendingResume(0x020d53a8u)) goto L_020d53a8;
			        if (Recomp.TakePendingResume(0x020d53aeu)) goto L_020d53ae;
			        if (Recomp.TakePendingResume(0x020d53b4u)) goto L_020d53b4;
			        if (Recomp.TakePendingResume(0x020d53bcu)) goto L_020d53bc;
			        if (Recomp.TakePendingResume(0x020d53c0u)) goto L_020d53c0;
			        if (Recomp.TakePendingResume(0x020d53ccu)) goto L_020d53cc;
			        if (Recomp.TakePendingResume(0x020d53d6u)) goto L_020d53d6;
			        if (Recomp.TakePendingResume(0x020d53dcu)) goto L_020d53dc;
			    }
			    // Each FetchCycles charge names a 32-byte aligned base address and an instruction
			    // count. A block that crosses such a boundary, like this one, is charged in two
			    // parts.
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5120u, 4, true) + CPUTiming.FetchCycles(0x020d5140u, 3, true);
			    Recomp.NoteBlock(ctx, 0x020d5138u);
			    // Lets pending scheduler events run once the cycle count has reached NextEvent.
			    // The same check sits at the head of every loop below, so long waits still give
			    // events a chance to fire.
			    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d5138u);
			    uint r13 = ctx.R13;
			    {
			        // Pushes R4–R7 and R14 as five words below the current stack pointer, R4 at
			        // the lowest address and R14 at +16. The epilogue reads them back in this
			        // order.
			        uint __base = (r13) - 20u;
			        Memory.Write32(__base, ctx.R4);
			        Memory.Write32(__base + 4u, ctx.R5);
			        Memory.Write32(__base + 8u, ctx.R6);
			        Memory.Write32(__base + 12u, ctx.R7);
			        Memory.Write32(__base + 16u, ctx.R14);
			        ctx.R13 = r13 - 20u;
			        // Reduces the charge for the five stores because they hit consecutive words;
			        // every multi-word load or store below does the same.
			        Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 5, true);
			    }
			    // Reserves 108 bytes of locals; offsets are from the new R13. +0, +4 and +8 hold
			    // outgoing stack arguments for FUN_020D3AE8. +12 and +16 hold the pointers from
			    // FUN_020D3A64, +20 the main-loop flag, +24 the mask of indices already chosen,
			    // and +28 a word whose address goes to FUN_020D3AE8. +32 and +36 hold two words
			    // copied from 0x020f9b98, +40 is an 8-byte area, +48 and +84 are 24-byte table
			    // copies, and +72..+80 is a three-word block passed as R3.
			    ctx.R13 = ctx.R13 - 108u;
			    // Charges the word read of the constant stored at 0x020d53e0; the value itself,
			    // 0x0227ad78, is written inline on the next line. Every later use of 0x0227ad78
			    // repeats this pairing.
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53e0u);
			    ctx.R1 = 0x0227ad78u;
			    // Keeps the routine's incoming R0 at 0x0227ad78+48. Nothing in this routine reads
			    // or clears that word again.
			    Memory.Write32(ctx.R1 + 48u, ctx.R0);
			    // A flag-setting move used as an argument: with the constant 1, N and Z both come
			    // out false.
			    uint _r1 = (uint)(1u);
			    ctx.N = ((int)(_r1) < 0);
			    ctx.Z = (_r1 == 0u);
			    ctx.R0 = _r1;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024788u, true);
			    // Call pattern used throughout. R14 gets the address after the call with bit 0
			    // set, marking a Thumb return, and PushActiveCall records that address so a
			    // suspension inside the callee can name it. After PopActiveCall, if an unwind is
			    // in progress and TryResumeAt does not accept this address, the routine returns at
			    // once and leaves ctx as the callee left it.
			    ctx.R14 = 0x020d5147u;
			    Recomp.PushActiveCall(0x020d5146u);
			    Funcs.FUN_02024788(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5146u)) return;
			L_020d5146:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5140u, 5, true);
			    // FUN_02024700 receives 8, 3, 0 here; the closing sequence calls it again with
			    // 120, 3, 1.
			    ctx.R0 = 8u;
			    ctx.R1 = 3u;
			    uint _r2 = (uint)(0u);
			    ctx.N = ((int)(_r2) < 0);
			    ctx.Z = (_r2 == 0u);
			    ctx.R2 = _r2;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700u, true);
			    ctx.R14 = 0x020d5151u;
			    Recomp.PushActiveCall(0x020d5150u);
			    Funcs.FUN_02024700(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5150u)) return;
			L_020d5150:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5140u, 2, true);
			    // No arguments are set up, so FUN_02058268 sees whatever R0–R3 the previous call
			    // left. The closing sequence calls it the same way.
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02058268u, true);
			    ctx.R14 = 0x020d5155u;
			    Recomp.PushActiveCall(0x020d5154u);
			    Funcs.FUN_02058268(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5154u)) return;
			L_020d5154:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5140u, 3, true);
			    uint _r3 = (uint)(0u);
			    ctx.N = ((int)(_r3) < 0);
			    ctx.Z = (_r3 == 0u);
			    ctx.R0 = _r3;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ed20u, true);
			    ctx.R14 = 0x020d515bu;
			    Recomp.PushActiveCall(0x020d515au);
			    Funcs.FUN_0205ED20(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d515au)) return;
			L_020d515a:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5140u, 3, true);
			    // Passes 1 to FUN_0206C278; the closing sequence passes 1 to FUN_0206C248, a
			    // different address.
			    uint _r4 = (uint)(1u);
			    ctx.N = ((int)(_r4) < 0);
			    ctx.Z = (_r4 == 0u);
			    ctx.R0 = _r4;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206c278u, true);
			    ctx.R14 = 0x020d5161u;
			    Recomp.PushActiveCall(0x020d5160u);
			    Funcs.FUN_0206C278(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5160u)) return;
			L_020d5160:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5160u, 3, true);
			    // FUN_0205E780 gets 4 here and 1 in the closing sequence.
			    uint _r5 = (uint)(4u);
			    ctx.N = ((int)(_r5) < 0);
			    ctx.Z = (_r5 == 0u);
			    ctx.R0 = _r5;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205e780u, true);
			    ctx.R14 = 0x020d5167u;
			    Recomp.PushActiveCall(0x020d5166u);
			    Funcs.FUN_0205E780(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5166u)) return;
			L_020d5166:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5160u, 3, true);
			    // FUN_02026F60 gets 1 here and 0 in the closing sequence, after the main loop.
			    uint _r6 = (uint)(1u);
			    ctx.N = ((int)(_r6) < 0);
			    ctx.Z = (_r6 == 0u);
			    ctx.R0 = _r6;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026f60u, true);
			    ctx.R14 = 0x020d516du;
			    Recomp.PushActiveCall(0x020d516cu);
			    Funcs.FUN_02026F60(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d516cu)) return;
			L_020d516c:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5160u, 5, true);
			    // R7 holds the address of the 8-byte area at SP+40 across the following calls,
			    // since R4–R7 survive calls under the guest calling convention. The area goes to
			    // FUN_02019D10 with R1 = 8.
			    ctx.R7 = ctx.R13 + 40u;
			    uint _r7 = (uint)((ctx.R7));
			    uint _r8 = (uint)((0u));
			    // Adding zero is a flag-setting register copy, so C and V always come out false. N
			    // and Z are left for the next flag-setting move to write.
			    uint _r9 = (uint)((_r7 + _r8));
			    ctx.C = (_r9 < _r7);
			    ctx.V = ((int)(((_r7 ^ _r9) & (_r8 ^ _r9))) < 0);
			    ctx.R0 = _r9;
			    uint _r10 = (uint)(8u);
			    ctx.N = ((int)(_r10) < 0);
			    ctx.Z = (_r10 == 0u);
			    ctx.R1 = _r10;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02019d10u, true);
			    ctx.R14 = 0x020d5177u;
			    Recomp.PushActiveCall(0x020d5176u);
			    Funcs.FUN_02019D10(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5176u)) return;
			L_020d5176:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5160u, 5, true) + CPUTiming.FetchCycles(0x020d5180u, 4, true);
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53e4u);
			    // Copies the words at 0x020f9b98+44 and +48 to SP+32 and SP+36, and points R6 at
			    // SP+32 for a later call.
			    ctx.R0 = 0x020f9b98u;
			    ctx.R6 = ctx.R13 + 32u;
			    ctx.R1 = Loads.Word(ctx.R0 + 44u);
			    ctx.R0 = Loads.Word(ctx.R0 + 48u);
			    Memory.Write32(ctx.R13 + 36u, ctx.R0);
			    uint _r11 = (uint)(1u);
			    ctx.N = ((int)(_r11) < 0);
			    ctx.Z = (_r11 == 0u);
			    ctx.R0 = _r11;
			    Memory.Write32(ctx.R13 + 32u, ctx.R1);
			    // The two FUN_02028204 calls, with 1 and then 2, are the only calls here charged
			    // with JumpCycles(..., false).
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02028204u, false);
			    ctx.R14 = 0x020d5189u;
			    Recomp.PushActiveCall(0x020d5188u);
			    Funcs.FUN_02028204(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5188u)) return;
			L_020d5188:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5180u, 4, true);
			    uint _r12 = (uint)((ctx.R0));
			    uint _r13 = (uint)((0u));
			    uint _r14 = (uint)((_r12 + _r13));
			    ctx.C = (_r14 < _r12);
			    ctx.V = ((int)(((_r12 ^ _r14) & (_r13 ^ _r14))) < 0);
			    // Keeps the first result in R5 so the second call cannot overwrite it; the second
			    // result goes to R4.
			    ctx.R5 = _r14;
			    uint _r15 = (uint)(2u);
			    ctx.N = ((int)(_r15) < 0);
			    ctx.Z = (_r15 == 0u);
			    ctx.R0 = _r15;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02028204u, false);
			    ctx.R14 = 0x020d5191u;
			    Recomp.PushActiveCall(0x020d5190u);
			    Funcs.FUN_02028204(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5190u)) return;
			L_020d5190:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5180u, 5, true);
			    // Pairs each FUN_02028204 result with a stack area when calling FUN_02068590: the
			    // first result with SP+40 (the area given to FUN_02019D10), the second with SP+32.
			    ctx.R4 = ctx.R0;
			    ctx.R0 = ctx.R5;
			    uint _r16 = (uint)((ctx.R7));
			    uint _r17 = (uint)((0u));
			    uint _r18 = (uint)((_r16 + _r17));
			    ctx.N = ((int)(_r18) < 0);
			    ctx.Z = (_r18 == 0u);
			    ctx.C = (_r18 < _r16);
			    ctx.V = ((int)(((_r16 ^ _r18) & (_r17 ^ _r18))) < 0);
			    ctx.R1 = _r18;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02068590u, true);
			    ctx.R14 = 0x020d519bu;
			    Recomp.PushActiveCall(0x020d519au);
			    Funcs.FUN_02068590(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d519au)) return;
			L_020d519a:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5180u, 3, true) + CPUTiming.FetchCycles(0x020d51a0u, 1, true);
			    ctx.R0 = ctx.R4;
			    uint _r19 = (uint)((ctx.R6));
			    uint _r20 = (uint)((0u));
			    uint _r21 = (uint)((_r19 + _r20));
			    ctx.N = ((int)(_r21) < 0);
			    ctx.Z = (_r21 == 0u);
			    ctx.C = (_r21 < _r19);
			    ctx.V = ((int)(((_r19 ^ _r21) & (_r20 ^ _r21))) < 0);
			    ctx.R1 = _r21;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02068590u, true);
			    ctx.R14 = 0x020d51a3u;
			    Recomp.PushActiveCall(0x020d51a2u);
			    Funcs.FUN_02068590(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51a2u)) return;
			L_020d51a2:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51a0u, 3, true);
			    uint _r22 = (uint)(0u);
			    ctx.N = ((int)(_r22) < 0);
			    ctx.Z = (_r22 == 0u);
			    ctx.R0 = _r22;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026fc8u, true);
			    ctx.R14 = 0x020d51a9u;
			    Recomp.PushActiveCall(0x020d51a8u);
			    Funcs.FUN_02026FC8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51a8u)) return;
			L_020d51a8:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51a0u, 4, true);
			    // Passes the word at 0x02121cf4+44 to FUN_0203C118.
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53e8u);
			    ctx.R0 = 0x02121cf4u;
			    ctx.R0 = Loads.Word(ctx.R0 + 44u);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c118u, true);
			    ctx.R14 = 0x020d51b1u;
			    Recomp.PushActiveCall(0x020d51b0u);
			    Funcs.FUN_0203C118(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51b0u)) return;
			L_020d51b0:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51a0u, 4, true);
			    ctx.R0 = 0u;
			    uint _r23 = (uint)(0u);
			    ctx.N = ((int)(_r23) < 0);
			    ctx.Z = (_r23 == 0u);
			    ctx.R1 = _r23;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5508u, true);
			    ctx.R14 = 0x020d51b9u;
			    Recomp.PushActiveCall(0x020d51b8u);
			    Funcs.FUN_020D5508(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51b8u)) return;
			L_020d51b8:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51a0u, 2, true);
			    // Tests the result of FUN_020D5508(0, 0). Zero skips FUN_020339D8; a nonzero value
			    // is passed to it. Either way, R0 at L_020d51c0 is stored at 0x0227ad78+20, so
			    // that word holds either 0 or FUN_020339D8's result. Comparing with 0 always
			    // leaves C set and V clear.
			    uint _r24 = (uint)((ctx.R0));
			    uint _r25 = (uint)((0u));
			    uint _r26 = (uint)((_r24 - _r25));
			    ctx.N = ((int)(_r26) < 0);
			    ctx.Z = (_r26 == 0u);
			    ctx.C = (_r24 >= _r25);
			    ctx.V = ((int)(((_r24 ^ _r25) & (_r24 ^ _r26))) < 0);
			    if (ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d51c0u, true);
			    }
			    else
			    {
			        Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51a0u, 2, true);
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020339d8u, true);
			        ctx.R14 = 0x020d51c1u;
			        Recomp.PushActiveCall(0x020d51c0u);
			        Funcs.FUN_020339D8(ctx);
			        Recomp.PopActiveCall();
			        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51c0u)) return;
			    }
			L_020d51c0:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51c0u, 4, true);
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53e0u);
			    ctx.R4 = 0x0227ad78u;
			    Memory.Write32(ctx.R4 + 20u, ctx.R0);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a5b8u, true);
			    ctx.R14 = 0x020d51c9u;
			    Recomp.PushActiveCall(0x020d51c8u);
			    Funcs.FUN_0206A5B8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51c8u)) return;
			L_020d51c8:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51c0u, 3, true);
			    // Stores FUN_0206A5B8's result at 0x0227ad78+68, then runs FUN_020D39A4 with no
			    // arguments set.
			    Memory.Write32(ctx.R4 + 68u, ctx.R0);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d39a4u, true);
			    ctx.R14 = 0x020d51cfu;
			    Recomp.PushActiveCall(0x020d51ceu);
			    Funcs.FUN_020D39A4(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51ceu)) return;
			L_020d51ce:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51c0u, 3, true);
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53ecu);
			    // Sets up a 24-byte block copy: R4 walks the table from 0x020f9c64, R3 the
			    // destination at SP+84, and R2 counts rounds of two words each.
			    ctx.R4 = 0x020f9c64u;
			    ctx.R3 = ctx.R13 + 84u;
			    ctx.R2 = 3u;
			L_020d51d4:
			    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d51c0u, 4, true);
			    Recomp.NoteBlock(ctx, 0x020d51d4u);
			    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d51d4u);
			    // Each round loads two words and advances R4 by 8, then stores them and advances
			    // R3 by 8. With R2 starting at 3, the round runs three times (R2 = 3, 2, 1) and
			    // exits when the decrement reaches zero.
			    uint _r27 = (uint)((ctx.R4));
			    uint _r28 = _r27;
			    ctx.R0 = Memory.Read32(_r28);
			    ctx.R1 = Memory.Read32(_r28 + 4u);
			    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r28, 2, false);
			    ctx.R4 = _r27 + 8u;
			    uint _r29 = (uint)((ctx.R3));
			    uint _r30 = _r29;
			    Memory.Write32(_r30, ctx.R0);
			    Memory.Write32(_r30 + 4u, ctx.R1);
			    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r30, 2, true);
			    ctx.R3 = _r29 + 8u;
			    uint _r31 = (uint)((ctx.R2));
			    uint _r32 = (uint)((1u));
			    uint _r33 = (uint)((_r31 - _r32));
			    ctx.N = ((int)(_r33) < 0);
			    ctx.Z = (_r33 == 0u);
			    ctx.C = (_r31 >= _r32);
			    ctx.V = ((int)(((_r31 ^ _r32) & (_r31 ^ _r33))) < 0);
			    ctx.R2 = _r33;
			    if (!ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d51d4u, true);
			        goto L_020d51d4;
			    }
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51c0u, 2, true) + CPUTiming.FetchCycles(0x020d51e0u, 1, true);
			    // Passes the copied block at SP+84 to FUN_020D4DD8. After the main loop, the same
			    // is done with the block copied from 0x020f9c94 to SP+48.
			    ctx.R0 = ctx.R13 + 84u;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4dd8u, true);
			    ctx.R14 = 0x020d51e3u;
			    Recomp.PushActiveCall(0x020d51e2u);
			    Funcs.FUN_020D4DD8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51e2u)) return;
			L_020d51e2:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51e0u, 2, true);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, true);
			    ctx.R14 = 0x020d51e7u;
			    Recomp.PushActiveCall(0x020d51e6u);
			    Funcs.FUN_020249A8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51e6u)) return;
			L_020d51e6:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51e0u, 3, true);
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53f0u);
			    // 0xfffffe54 is −428 as a signed word; the result of FUN_02026998 is kept in R4.
			    ctx.R0 = 0xfffffe54u;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
			    ctx.R14 = 0x020d51edu;
			    Recomp.PushActiveCall(0x020d51ecu);
			    Funcs.FUN_02026998(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51ecu)) return;
			L_020d51ec:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51e0u, 3, true);
			    uint _r34 = (uint)((ctx.R0));
			    uint _r35 = (uint)((0u));
			    uint _r36 = (uint)((_r34 + _r35));
			    ctx.N = ((int)(_r36) < 0);
			    ctx.Z = (_r36 == 0u);
			    ctx.C = (_r36 < _r34);
			    ctx.V = ((int)(((_r34 ^ _r36) & (_r35 ^ _r36))) < 0);
			    ctx.R4 = _r36;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04u, true);
			    ctx.R14 = 0x020d51f3u;
			    Recomp.PushActiveCall(0x020d51f2u);
			    Funcs.FUN_02026E04(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d51f2u)) return;
			L_020d51f2:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d51e0u, 7, true);
			    // Writes 428 (107 << 2) and then 1 into the first two words at the address
			    // FUN_02026E04 returned in R0. Inside the main loop, each FUN_02026998(−60) call
			    // is followed by the same pattern, writing 60 and 1.
			    ctx.R1 = 107u;
			    ctx.R1 = ctx.R1 << 2;
			    Memory.Write32(ctx.R0, ctx.R1);
			    ctx.R1 = 1u;
			    Memory.Write32(ctx.R0 + 4u, ctx.R1);
			    uint _r37 = (uint)((ctx.R4));
			    uint _r38 = (uint)((0u));
			    uint _r39 = (uint)((_r37 - _r38));
			    ctx.Z = (_r39 == 0u);
			    ctx.C = (_r37 >= _r38);
			    ctx.V = ((int)(((_r37 ^ _r38) & (_r37 ^ _r39))) < 0);
			    // A zero result from FUN_02026998 skips FUN_020D5404 and leaves R4 at 0; otherwise
			    // R4 becomes FUN_020D5404's result. Either way, R4 is what lands at 0x0227ad78+76.
			    if (ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5208u, true);
			        goto L_020d5208;
			    }
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5200u, 3, true);
			    uint _r40 = (uint)((ctx.R4));
			    uint _r41 = (uint)((0u));
			    uint _r42 = (uint)((_r40 + _r41));
			    ctx.N = ((int)(_r42) < 0);
			    ctx.Z = (_r42 == 0u);
			    ctx.C = (_r42 < _r40);
			    ctx.V = ((int)(((_r40 ^ _r42) & (_r41 ^ _r42))) < 0);
			    ctx.R0 = _r42;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5404u, true);
			    ctx.R14 = 0x020d5207u;
			    Recomp.PushActiveCall(0x020d5206u);
			    Funcs.FUN_020D5404(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5206u)) return;
			L_020d5206:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5200u, 1, true);
			    uint _r43 = (uint)((ctx.R0));
			    uint _r44 = (uint)((0u));
			    uint _r45 = (uint)((_r43 + _r44));
			    ctx.C = (_r45 < _r43);
			    ctx.V = ((int)(((_r43 ^ _r45) & (_r44 ^ _r45))) < 0);
			    ctx.R4 = _r45;
			L_020d5208:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5200u, 6, true);
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53e0u);
			    ctx.R0 = 0x0227ad78u;
			    uint _r46 = (uint)(1u);
			    ctx.N = ((int)(_r46) < 0);
			    ctx.Z = (_r46 == 0u);
			    ctx.R1 = _r46;
			    Memory.Write32(ctx.R0 + 76u, ctx.R4);
			    // Reads back the word at +20 stored earlier and passes it to FUN_020339F4 with R1
			    // = 1.
			    ctx.R0 = Loads.Word(ctx.R0 + 20u);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020339f4u, true);
			    ctx.R14 = 0x020d5215u;
			    Recomp.PushActiveCall(0x020d5214u);
			    Funcs.FUN_020339F4(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5214u)) return;
			L_020d5214:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5200u, 1, true);
			    // Countdown wait: R4 starts at 30 and each pass calls FUN_020249A8, so it is
			    // called 30 times (R4 = 30 down to 1) before the test fails at 0.
			    uint _r47 = (uint)(30u);
			    ctx.N = ((int)(_r47) < 0);
			    ctx.Z = (_r47 == 0u);
			    ctx.R4 = _r47;
			L_020d5216:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5200u, 2, true);
			    Recomp.NoteBlock(ctx, 0x020d5216u);
			    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d5216u);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, true);
			    ctx.R14 = 0x020d521bu;
			    Recomp.PushActiveCall(0x020d521au);
			    Funcs.FUN_020249A8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d521au)) return;
			L_020d521a:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5200u, 3, true);
			    ctx.R4 = ctx.R4 - 1u;
			    uint _r48 = (uint)((ctx.R4));
			    uint _r49 = (uint)((0u));
			    uint _r50 = (uint)((_r48 - _r49));
			    ctx.N = ((int)(_r50) < 0);
			    ctx.Z = (_r50 == 0u);
			    ctx.C = (_r48 >= _r49);
			    ctx.V = ((int)(((_r48 ^ _r49) & (_r48 ^ _r50))) < 0);
			    // Branch if greater than, meaning not zero and N equal to V. Comparing with 0
			    // never sets V, so this is R4 > 0 as a signed value.
			    if (!ctx.Z && ctx.N == ctx.V)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5216u, true);
			        goto L_020d5216;
			    }
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5220u, 6, true);
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53f4u);
			    // FUN_02001890 gets 0x04000050, 23, 0; the closing sequence repeats it with R2 =
			    // 16. R4 is zeroed here and from now on counts rounds of the main loop.
			    ctx.R0 = 0x04000050u;
			    ctx.R1 = 23u;
			    ctx.R2 = 0u;
			    uint _r51 = (uint)(0u);
			    ctx.N = ((int)(_r51) < 0);
			    ctx.Z = (_r51 == 0u);
			    ctx.R4 = _r51;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001890u, true);
			    ctx.R14 = 0x020d522du;
			    Recomp.PushActiveCall(0x020d522cu);
			    Funcs.FUN_02001890(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d522cu)) return;
			L_020d522c:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5220u, 4, true);
			    ctx.R0 = 120u;
			    uint _r52 = (uint)(3u);
			    ctx.N = ((int)(_r52) < 0);
			    ctx.Z = (_r52 == 0u);
			    ctx.R1 = _r52;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758u, true);
			    ctx.R14 = 0x020d5235u;
			    Recomp.PushActiveCall(0x020d5234u);
			    Funcs.FUN_02024758(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5234u)) return;
			L_020d5234:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5220u, 6, true);
			    // Initialises the main-loop state: the word at SP+28 and the mask at SP+24 start
			    // at 0 (from R4), the flag at SP+20 at 1, and R5 = 0 counts passes between rounds.
			    // Jumping to L_020d5344 reads the flag and enters L_020d5240 without a first
			    // FUN_020249A8 call.
			    ctx.R0 = 1u;
			    Memory.Write32(ctx.R13 + 28u, ctx.R4);
			    Memory.Write32(ctx.R13 + 24u, ctx.R4);
			    ctx.R5 = 0u;
			    Memory.Write32(ctx.R13 + 20u, ctx.R0);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5344u, true);
			    goto L_020d5344;
			L_020d5240:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5240u, 3, true);
			    Recomp.NoteBlock(ctx, 0x020d5240u);
			    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d5240u);
			    // R5 counts passes since the last round. Values 1 to 20 take the wait path to
			    // L_020d5340, so only the pass where R5 reaches 21 goes on. Example: R5 = 20
			    // becomes 21, and 21 − 20 = 1 is greater than zero, so the pass continues.
			    ctx.R5 = ctx.R5 + 1u;
			    uint _r53 = (uint)((ctx.R5));
			    uint _r54 = (uint)((20u));
			    uint _r55 = (uint)((_r53 - _r54));
			    ctx.N = ((int)(_r55) < 0);
			    ctx.Z = (_r55 == 0u);
			    ctx.C = (_r53 >= _r54);
			    ctx.V = ((int)(((_r53 ^ _r54) & (_r53 ^ _r55))) < 0);
			    // Less or equal: Z set, or N different from V.
			    if (ctx.Z || ctx.N != ctx.V)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5340u, true);
			        goto L_020d5340;
			    }
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5240u, 4, true);
			    ctx.R1 = Loads.Word(ctx.R13 + 24u);
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53f8u);
			    // Compares the mask at SP+24 with 0x3fff, the value with bits 0 to 13 all set.
			    // When they are equal the pass does nothing more and R5 is not reset, so this
			    // check repeats on every later pass.
			    ctx.R0 = 0x3fffu;
			    uint _r56 = (uint)((ctx.R1));
			    uint _r57 = (uint)((ctx.R0));
			    uint _r58 = (uint)((_r56 - _r57));
			    ctx.N = ((int)(_r58) < 0);
			    ctx.Z = (_r58 == 0u);
			    ctx.C = (_r56 >= _r57);
			    ctx.V = ((int)(((_r56 ^ _r57) & (_r56 ^ _r58))) < 0);
			    if (ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5340u, true);
			        goto L_020d5340;
			    }
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5240u, 4, true);
			    // Calls FUN_020D3A64 twice, first with R0 = 0 and then with R0 = 2, both with R1 =
			    // the round counter R4. Their results are kept at SP+16 and SP+12.
			    ctx.R0 = 0u;
			    uint _r59 = (uint)((ctx.R4));
			    uint _r60 = (uint)((0u));
			    uint _r61 = (uint)((_r59 + _r60));
			    ctx.N = ((int)(_r61) < 0);
			    ctx.Z = (_r61 == 0u);
			    ctx.C = (_r61 < _r59);
			    ctx.V = ((int)(((_r59 ^ _r61) & (_r60 ^ _r61))) < 0);
			    ctx.R1 = _r61;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3a64u, true);
			    ctx.R14 = 0x020d5257u;
			    Recomp.PushActiveCall(0x020d5256u);
			    Funcs.FUN_020D3A64(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5256u)) return;
			L_020d5256:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5240u, 5, true) + CPUTiming.FetchCycles(0x020d5260u, 1, true);
			    Memory.Write32(ctx.R13 + 16u, ctx.R0);
			    // Sets R5 to 2 before the second call; it still holds 2 afterwards because R4–R7
			    // survive calls, which the shifts below rely on.
			    ctx.R5 = 2u;
			    ctx.R0 = 2u;
			    uint _r62 = (uint)((ctx.R4));
			    uint _r63 = (uint)((0u));
			    uint _r64 = (uint)((_r62 + _r63));
			    ctx.N = ((int)(_r64) < 0);
			    ctx.Z = (_r64 == 0u);
			    ctx.C = (_r64 < _r62);
			    ctx.V = ((int)(((_r62 ^ _r64) & (_r63 ^ _r64))) < 0);
			    ctx.R1 = _r64;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3a64u, true);
			    ctx.R14 = 0x020d5263u;
			    Recomp.PushActiveCall(0x020d5262u);
			    Funcs.FUN_020D3A64(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5262u)) return;
			L_020d5262:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5260u, 4, true);
			    Memory.Write32(ctx.R13 + 12u, ctx.R0);
			    // R0 = 2 << 12 = 8192 is the argument to FUN_0203DFEC. The carry is bit 20 of R5,
			    // the last bit shifted out by LSL #12.
			    uint _r65 = (uint)(ctx.R5 << 12);
			    ctx.N = ((int)(_r65) < 0);
			    ctx.Z = (_r65 == 0u);
			    ctx.C = ((ctx.R5 & 0x00100000u) != 0u);
			    ctx.R0 = _r65;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203dfecu, true);
			    ctx.R14 = 0x020d526bu;
			    Recomp.PushActiveCall(0x020d526au);
			    Funcs.FUN_0203DFEC(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d526au)) return;
			L_020d526a:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5260u, 6, true);
			    // R7 = FUN_0203DFEC(8192) + (2 << 11), that is, the result plus 4096. R7 becomes
			    // the first stack argument of both FUN_020D3AE8 calls in this round.
			    ctx.R1 = ctx.R5 << 11;
			    ctx.R7 = ctx.R0 + ctx.R1;
			    // If the first halfword at the pointer kept in SP+16 is zero, that pointer is
			    // replaced by 0x021135b2. The same test and replacement follow for SP+12.
			    ctx.R0 = Loads.Word(ctx.R13 + 16u);
			    ctx.R0 = Loads.Halfword(ctx.R0);
			    uint _r66 = (uint)((ctx.R0));
			    ctx.Z = (_r66 == 0u);
			    if (!ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d527au, true);
			    }
			    else
			    {
			        Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5260u, 2, true);
			        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53fcu);
			        ctx.R0 = 0x021135b2u;
			        Memory.Write32(ctx.R13 + 16u, ctx.R0);
			    }
			L_020d527a:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5260u, 3, true) + CPUTiming.FetchCycles(0x020d5280u, 1, true);
			    ctx.R0 = Loads.Word(ctx.R13 + 12u);
			    ctx.R0 = Loads.Halfword(ctx.R0);
			    uint _r67 = (uint)((ctx.R0));
			    uint _r68 = (uint)((0u));
			    uint _r69 = (uint)((_r67 - _r68));
			    ctx.Z = (_r69 == 0u);
			    ctx.C = (_r67 >= _r68);
			    ctx.V = ((int)(((_r67 ^ _r68) & (_r67 ^ _r69))) < 0);
			    if (!ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5286u, true);
			    }
			    else
			    {
			        Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5280u, 2, true);
			        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53fcu);
			        ctx.R0 = 0x021135b2u;
			        Memory.Write32(ctx.R13 + 12u, ctx.R0);
			    }
			L_020d5286:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5280u, 1, true);
			    // Picks an index, with R6 = 1 as the retry value. Each pass calls FUN_0203DFEC(14)
			    // into R5 and tests bit R5 of the mask. If that bit is already set, R0 is copied
			    // from R6 and the pass repeats; otherwise R0 is 0 and the loop ends with an unused
			    // index in R5.
			    ctx.R6 = 1u;
			L_020d5288:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5280u, 3, true);
			    Recomp.NoteBlock(ctx, 0x020d5288u);
			    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d5288u);
			    uint _r70 = (uint)(14u);
			    ctx.N = ((int)(_r70) < 0);
			    ctx.Z = (_r70 == 0u);
			    ctx.R0 = _r70;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203dfecu, true);
			    ctx.R14 = 0x020d528fu;
			    Recomp.PushActiveCall(0x020d528eu);
			    Funcs.FUN_0203DFEC(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d528eu)) return;
			L_020d528e:
			    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d5280u, 6, true);
			    ctx.R5 = ctx.R0;
			    uint _r71 = (uint)((ctx.R6));
			    uint _r72 = (uint)((0u));
			    uint _r73 = (uint)((_r71 + _r72));
			    ctx.C = (_r73 < _r71);
			    ctx.R0 = _r73;
			    ctx.R1 = Loads.Word(ctx.R13 + 24u);
			    // Only the low byte of R5 is used as the shift amount, as in ARM shifts by
			    // register. Example: R5 = 3 gives 1 << 3 = 8, and mask & 8 decides whether index 3
			    // was already taken.
			    ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, ctx.R5 & 255u);
			    uint _r74 = (uint)((ctx.R0) & (ctx.R1));
			    ctx.Z = (_r74 == 0u);
			    if (ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d529eu, true);
			    }
			    else
			    {
			        Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5280u, 2, true);
			        ctx.R0 = ctx.R6;
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d52a0u, true);
			        goto L_020d52a0;
			    }
			L_020d529e:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5280u, 1, true);
			    ctx.R0 = 0u;
			L_020d52a0:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d52a0u, 2, true);
			    uint _r75 = (uint)((ctx.R0));
			    uint _r76 = (uint)((0u));
			    uint _r77 = (uint)((_r75 - _r76));
			    ctx.Z = (_r77 == 0u);
			    ctx.C = (_r75 >= _r76);
			    ctx.V = ((int)(((_r75 ^ _r76) & (_r75 ^ _r77))) < 0);
			    if (!ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5288u, true);
			        goto L_020d5288;
			    }
			    // Marks the chosen index in the mask, then fills the three-word block at SP+72
			    // with 1 << 20 = 1048576, (12 × R5 − 180) << 12, and 25 << 14 = 409600. Example:
			    // R5 = 5 gives 60 − 180 = −120, stored as −120 << 12 = −491520.
			    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d52a0u, 14, true) + CPUTiming.FetchCycles(0x020d52c0u, 6, true);
			    ctx.R0 = 1u;
			    ctx.R1 = Loads.Word(ctx.R13 + 24u);
			    ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, ctx.R5 & 255u);
			    ctx.R0 = ctx.R0 | ctx.R1;
			    Memory.Write32(ctx.R13 + 24u, ctx.R0);
			    ctx.R0 = 1u;
			    ctx.R0 = ctx.R0 << 20;
			    Memory.Write32(ctx.R13 + 72u, ctx.R0);
			    ctx.R0 = 12u;
			    ctx.R1 = ctx.R5;
			    uint _r78 = (uint)(ctx.R0 * ctx.R1);
			    ctx.R1 = _r78;
			    ctx.R1 = ctx.R1 - 180u;
			    ctx.R1 = ctx.R1 << 12;
			    Memory.Write32(ctx.R13 + 76u, ctx.R1);
			    ctx.R1 = 25u;
			    ctx.R1 = ctx.R1 << 14;
			    // R0 still holds 12 from the multiply, so subtracting 72 leaves −60 as the
			    // argument to FUN_02026998.
			    uint _r79 = (uint)((ctx.R0));
			    uint _r80 = (uint)((72u));
			    uint _r81 = (uint)((_r79 - _r80));
			    ctx.N = ((int)(_r81) < 0);
			    ctx.Z = (_r81 == 0u);
			    ctx.C = (_r79 >= _r80);
			    ctx.V = ((int)(((_r79 ^ _r80) & (_r79 ^ _r81))) < 0);
			    ctx.R0 = _r81;
			    Memory.Write32(ctx.R13 + 80u, ctx.R1);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
			    ctx.R14 = 0x020d52cdu;
			    Recomp.PushActiveCall(0x020d52ccu);
			    Funcs.FUN_02026998(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d52ccu)) return;
			L_020d52cc:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d52c0u, 3, true);
			    uint _r82 = (uint)((ctx.R0));
			    uint _r83 = (uint)((0u));
			    uint _r84 = (uint)((_r82 + _r83));
			    ctx.N = ((int)(_r84) < 0);
			    ctx.Z = (_r84 == 0u);
			    ctx.C = (_r84 < _r82);
			    ctx.V = ((int)(((_r82 ^ _r84) & (_r83 ^ _r84))) < 0);
			    // Keeps FUN_02026998's result in R6, then calls FUN_02026E04, whose returned block
			    // gets 60 and 1 in its first two words.
			    ctx.R6 = _r84;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04u, true);
			    ctx.R14 = 0x020d52d3u;
			    Recomp.PushActiveCall(0x020d52d2u);
			    Funcs.FUN_02026E04(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d52d2u)) return;
			L_020d52d2:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d52c0u, 6, true);
			    ctx.R1 = 60u;
			    Memory.Write32(ctx.R0, ctx.R1);
			    ctx.R1 = 1u;
			    Memory.Write32(ctx.R0 + 4u, ctx.R1);
			    uint _r85 = (uint)((ctx.R6));
			    // A zero R6 skips the first FUN_020D3AE8 call.
			    ctx.Z = (_r85 == 0u);
			    if (ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d52f4u, true);
			        goto L_020d52f4;
			    }
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d52c0u, 1, true) + CPUTiming.FetchCycles(0x020d52e0u, 9, true);
			    // First FUN_020D3AE8 call. R0 = R6, R1 = the address of SP+28, R2 = the pointer
			    // kept at SP+16, and R3 = the address of the block at SP+72. The stack holds R7, 0
			    // and 0 at SP+0, +4 and +8. Its result replaces R6.
			    Memory.Write32(ctx.R13, ctx.R7);
			    ctx.R0 = 0u;
			    Memory.Write32(ctx.R13 + 4u, ctx.R0);
			    Memory.Write32(ctx.R13 + 8u, ctx.R0);
			    ctx.R2 = Loads.Word(ctx.R13 + 16u);
			    uint _r86 = (uint)((ctx.R6));
			    uint _r87 = (uint)((0u));
			    uint _r88 = (uint)((_r86 + _r87));
			    ctx.N = ((int)(_r88) < 0);
			    ctx.Z = (_r88 == 0u);
			    ctx.C = (_r88 < _r86);
			    ctx.V = ((int)(((_r86 ^ _r88) & (_r87 ^ _r88))) < 0);
			    ctx.R0 = _r88;
			    ctx.R1 = ctx.R13 + 28u;
			    ctx.R3 = ctx.R13 + 72u;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3ae8u, true);
			    ctx.R14 = 0x020d52f3u;
			    Recomp.PushActiveCall(0x020d52f2u);
			    Funcs.FUN_020D3AE8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d52f2u)) return;
			L_020d52f2:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d52e0u, 1, true);
			    ctx.R6 = ctx.R0;
			L_020d52f4:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d52e0u, 6, true) + CPUTiming.FetchCycles(0x020d5300u, 7, true);
			    // Advances the first word of the block at SP+72 by (h + 14) << 12. Here h is the
			    // halfword at offset 40 of the object whose address sits at offset 44 of R6's
			    // target. Example: h = 50 adds 64 << 12 = 262144, turning 1048576 into 1310720.
			    ctx.R1 = Loads.Word(ctx.R6 + 44u);
			    ctx.R0 = Loads.Word(ctx.R13 + 72u);
			    ctx.R1 = Loads.Halfword(ctx.R1 + 40u);
			    ctx.R2 = ctx.R1 << 12;
			    ctx.R1 = 14u;
			    ctx.R1 = ctx.R1 << 12;
			    ctx.R1 = ctx.R2 + ctx.R1;
			    uint _r89 = (uint)((ctx.R0));
			    uint _r90 = (uint)((ctx.R1));
			    uint _r91 = (uint)((_r89 + _r90));
			    ctx.C = (_r91 < _r89);
			    ctx.V = ((int)(((_r89 ^ _r91) & (_r90 ^ _r91))) < 0);
			    ctx.R0 = _r91;
			    Memory.Write32(ctx.R13 + 72u, ctx.R0);
			    ctx.R0 = 59u;
			    // ~59 is −60, the same argument the earlier FUN_02026998 call in this round got.
			    uint _r92 = (uint)(~ctx.R0);
			    ctx.N = ((int)(_r92) < 0);
			    ctx.Z = (_r92 == 0u);
			    ctx.R0 = _r92;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
			    ctx.R14 = 0x020d530fu;
			    Recomp.PushActiveCall(0x020d530eu);
			    Funcs.FUN_02026998(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d530eu)) return;
			L_020d530e:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5300u, 3, true);
			    uint _r93 = (uint)((ctx.R0));
			    uint _r94 = (uint)((0u));
			    uint _r95 = (uint)((_r93 + _r94));
			    ctx.N = ((int)(_r95) < 0);
			    ctx.Z = (_r95 == 0u);
			    ctx.C = (_r95 < _r93);
			    ctx.V = ((int)(((_r93 ^ _r95) & (_r94 ^ _r95))) < 0);
			    ctx.R6 = _r95;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04u, true);
			    ctx.R14 = 0x020d5315u;
			    Recomp.PushActiveCall(0x020d5314u);
			    Funcs.FUN_02026E04(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5314u)) return;
			L_020d5314:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5300u, 6, true);
			    ctx.R1 = 60u;
			    Memory.Write32(ctx.R0, ctx.R1);
			    ctx.R1 = 1u;
			    Memory.Write32(ctx.R0 + 4u, ctx.R1);
			    uint _r96 = (uint)((ctx.R6));
			    ctx.Z = (_r96 == 0u);
			    if (ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5334u, true);
			    }
			    else
			    {
			        // The second FUN_020D3AE8 call differs from the first. R2 is the pointer from
			        // SP+12, the stack slot at +4 holds the address of the mask at SP+24 instead
			        // of 0, and +8 holds the chosen index R5. R6 is not updated from its result.
			        Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5320u, 10, true);
			        Memory.Write32(ctx.R13, ctx.R7);
			        ctx.R0 = ctx.R13 + 24u;
			        Memory.Write32(ctx.R13 + 4u, ctx.R0);
			        ctx.R2 = Loads.Word(ctx.R13 + 12u);
			        uint _r97 = (uint)((ctx.R6));
			        uint _r98 = (uint)((0u));
			        uint _r99 = (uint)((_r97 + _r98));
			        ctx.N = ((int)(_r99) < 0);
			        ctx.Z = (_r99 == 0u);
			        ctx.C = (_r99 < _r97);
			        ctx.V = ((int)(((_r97 ^ _r99) & (_r98 ^ _r99))) < 0);
			        ctx.R0 = _r99;
			        ctx.R1 = ctx.R13 + 28u;
			        ctx.R3 = ctx.R13 + 72u;
			        Memory.Write32(ctx.R13 + 8u, ctx.R5);
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3ae8u, true);
			        ctx.R14 = 0x020d5335u;
			        Recomp.PushActiveCall(0x020d5334u);
			        Funcs.FUN_020D3AE8(ctx);
			        Recomp.PopActiveCall();
			        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5334u)) return;
			    }
			L_020d5334:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5320u, 3, true);
			    // Ends the round by incrementing R4, which counts rounds from 0. Once the
			    // increment takes R4 past 128, the flag at SP+20 is cleared; within this routine,
			    // that is the only write that clears it.
			    ctx.R4 = ctx.R4 + 1u;
			    uint _r100 = (uint)((ctx.R4));
			    uint _r101 = (uint)((128u));
			    uint _r102 = (uint)((_r100 - _r101));
			    ctx.N = ((int)(_r102) < 0);
			    ctx.Z = (_r102 == 0u);
			    ctx.C = (_r100 >= _r101);
			    ctx.V = ((int)(((_r100 ^ _r101) & (_r100 ^ _r102))) < 0);
			    if (ctx.Z || ctx.N != ctx.V)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d533eu, true);
			    }
			    else
			    {
			        Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5320u, 2, true);
			        ctx.R0 = 0u;
			        Memory.Write32(ctx.R13 + 20u, ctx.R0);
			    }
			L_020d533e:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5320u, 1, true);
			    uint _r103 = (uint)(0u);
			    ctx.N = ((int)(_r103) < 0);
			    ctx.Z = (_r103 == 0u);
			    // R5 restarts at 0, so the next round again waits 20 passes.
			    ctx.R5 = _r103;
			L_020d5340:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5340u, 2, true);
			    // Shared wait step of the main loop, run on every pass except the first entry
			    // through L_020d5344.
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, true);
			    ctx.R14 = 0x020d5345u;
			    Recomp.PushActiveCall(0x020d5344u);
			    Funcs.FUN_020249A8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5344u)) return;
			L_020d5344:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5340u, 3, true);
			    // A nonzero flag at SP+20 returns to L_020d5240 for another pass; zero falls
			    // through to the wait on SP+28.
			    ctx.R0 = Loads.Word(ctx.R13 + 20u);
			    uint _r104 = (uint)((ctx.R0));
			    ctx.Z = (_r104 == 0u);
			    if (ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d534cu, true);
			    }
			    else
			    {
			        Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5340u, 1, true);
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5240u, true);
			        goto L_020d5240;
			    }
			L_020d534c:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5340u, 1, true);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5352u, true);
			    goto L_020d5352;
			L_020d534e:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5340u, 2, true);
			    Recomp.NoteBlock(ctx, 0x020d534eu);
			    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d534eu);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, true);
			    ctx.R14 = 0x020d5353u;
			    Recomp.PushActiveCall(0x020d5352u);
			    Funcs.FUN_020249A8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5352u)) return;
			L_020d5352:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5340u, 3, true);
			    // Waits while the signed word at SP+28 is greater than 0, calling FUN_020249A8
			    // each pass. This routine writes that word only once, as 0, so the wait ends at
			    // once unless the word changed through the address given to FUN_020D3AE8 as R1.
			    ctx.R0 = Loads.Word(ctx.R13 + 28u);
			    uint _r105 = (uint)((ctx.R0));
			    uint _r106 = (uint)((0u));
			    uint _r107 = (uint)((_r105 - _r106));
			    ctx.N = ((int)(_r107) < 0);
			    ctx.Z = (_r107 == 0u);
			    ctx.C = (_r105 >= _r106);
			    ctx.V = ((int)(((_r105 ^ _r106) & (_r105 ^ _r107))) < 0);
			    if (!ctx.Z && ctx.N == ctx.V)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d534eu, true);
			        goto L_020d534e;
			    }
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5340u, 3, true);
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d5400u);
			    // Second 24-byte copy, three rounds of two words from 0x020f9c94 to SP+48, handed
			    // to FUN_020D4DD8 in the same way as the first.
			    ctx.R4 = 0x020f9c94u;
			    ctx.R3 = ctx.R13 + 48u;
			    ctx.R2 = 3u;
			L_020d535e:
			    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d5340u, 1, true) + CPUTiming.FetchCycles(0x020d5360u, 3, true);
			    Recomp.NoteBlock(ctx, 0x020d535eu);
			    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d535eu);
			    uint _r108 = (uint)((ctx.R4));
			    uint _r109 = _r108;
			    ctx.R0 = Memory.Read32(_r109);
			    ctx.R1 = Memory.Read32(_r109 + 4u);
			    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r109, 2, false);
			    ctx.R4 = _r108 + 8u;
			    uint _r110 = (uint)((ctx.R3));
			    uint _r111 = _r110;
			    Memory.Write32(_r111, ctx.R0);
			    Memory.Write32(_r111 + 4u, ctx.R1);
			    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r111, 2, true);
			    ctx.R3 = _r110 + 8u;
			    uint _r112 = (uint)((ctx.R2));
			    uint _r113 = (uint)((1u));
			    uint _r114 = (uint)((_r112 - _r113));
			    ctx.N = ((int)(_r114) < 0);
			    ctx.Z = (_r114 == 0u);
			    ctx.C = (_r112 >= _r113);
			    ctx.V = ((int)(((_r112 ^ _r113) & (_r112 ^ _r114))) < 0);
			    ctx.R2 = _r114;
			    if (!ctx.Z)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d535eu, true);
			        goto L_020d535e;
			    }
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5360u, 3, true);
			    ctx.R0 = ctx.R13 + 48u;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4dd8u, true);
			    ctx.R14 = 0x020d536du;
			    Recomp.PushActiveCall(0x020d536cu);
			    Funcs.FUN_020D4DD8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d536cu)) return;
			L_020d536c:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5360u, 2, true);
			    // Sets R4 = 75 << 2 = 300 passes of FUN_020249A8 for the next wait. The carry is
			    // bit 30 of 75, the last bit shifted out.
			    ctx.R4 = 75u;
			    uint _r115 = (uint)(ctx.R4 << 2);
			    ctx.N = ((int)(_r115) < 0);
			    ctx.Z = (_r115 == 0u);
			    ctx.C = ((ctx.R4 & 0x40000000u) != 0u);
			    ctx.R4 = _r115;
			L_020d5370:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5360u, 2, true);
			    Recomp.NoteBlock(ctx, 0x020d5370u);
			    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d5370u);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, true);
			    ctx.R14 = 0x020d5375u;
			    Recomp.PushActiveCall(0x020d5374u);
			    Funcs.FUN_020249A8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5374u)) return;
			L_020d5374:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5360u, 3, true);
			    ctx.R4 = ctx.R4 - 1u;
			    uint _r116 = (uint)((ctx.R4));
			    uint _r117 = (uint)((0u));
			    uint _r118 = (uint)((_r116 - _r117));
			    ctx.N = ((int)(_r118) < 0);
			    ctx.Z = (_r118 == 0u);
			    ctx.C = (_r116 >= _r117);
			    ctx.V = ((int)(((_r116 ^ _r117) & (_r116 ^ _r118))) < 0);
			    if (!ctx.Z && ctx.N == ctx.V)
			    {
			        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5370u, true);
			        goto L_020d5370;
			    }
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5360u, 3, true) + CPUTiming.FetchCycles(0x020d5380u, 2, true);
			    ctx.R0 = 120u;
			    ctx.R1 = 3u;
			    uint _r119 = (uint)(1u);
			    ctx.N = ((int)(_r119) < 0);
			    ctx.Z = (_r119 == 0u);
			    ctx.R2 = _r119;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700u, true);
			    ctx.R14 = 0x020d5385u;
			    Recomp.PushActiveCall(0x020d5384u);
			    Funcs.FUN_02024700(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5384u)) return;
			L_020d5384:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5380u, 4, true);
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53e0u);
			    // Closing sequence. The words at 0x0227ad78+76 and +20, filled before the main
			    // loop, go to FUN_020D54BC and FUN_020D5494. After FUN_0206A5D8, the words at +76,
			    // +20 and +68 are all set to 0. R4 keeps 0x0227ad78 across these calls.
			    ctx.R4 = 0x0227ad78u;
			    ctx.R0 = Loads.Word(ctx.R4 + 76u);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d54bcu, true);
			    ctx.R14 = 0x020d538du;
			    Recomp.PushActiveCall(0x020d538cu);
			    Funcs.FUN_020D54BC(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d538cu)) return;
			L_020d538c:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5380u, 3, true);
			    ctx.R0 = Loads.Word(ctx.R4 + 20u);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5494u, true);
			    ctx.R14 = 0x020d5393u;
			    Recomp.PushActiveCall(0x020d5392u);
			    Funcs.FUN_020D5494(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5392u)) return;
			L_020d5392:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5380u, 2, true);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a5d8u, true);
			    ctx.R14 = 0x020d5397u;
			    Recomp.PushActiveCall(0x020d5396u);
			    Funcs.FUN_0206A5D8(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d5396u)) return;
			L_020d5396:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5380u, 5, true) + CPUTiming.FetchCycles(0x020d53a0u, 1, true);
			    uint _r120 = 0u;
			    ctx.N = ((int)(_r120) < 0);
			    ctx.Z = (_r120 == 0u);
			    ctx.R0 = _r120;
			    Memory.Write32(ctx.R4 + 76u, ctx.R0);
			    Memory.Write32(ctx.R4 + 20u, ctx.R0);
			    Memory.Write32(ctx.R4 + 68u, ctx.R0);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3a10u, true);
			    ctx.R14 = 0x020d53a3u;
			    Recomp.PushActiveCall(0x020d53a2u);
			    Funcs.FUN_020D3A10(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d53a2u)) return;
			L_020d53a2:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d53a0u, 3, true);
			    uint _r121 = (uint)(0u);
			    ctx.N = ((int)(_r121) < 0);
			    ctx.Z = (_r121 == 0u);
			    ctx.R0 = _r121;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026f60u, true);
			    ctx.R14 = 0x020d53a9u;
			    Recomp.PushActiveCall(0x020d53a8u);
			    Funcs.FUN_02026F60(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d53a8u)) return;
			L_020d53a8:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d53a0u, 3, true);
			    uint _r122 = (uint)(1u);
			    ctx.N = ((int)(_r122) < 0);
			    ctx.Z = (_r122 == 0u);
			    ctx.R0 = _r122;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205e780u, true);
			    ctx.R14 = 0x020d53afu;
			    Recomp.PushActiveCall(0x020d53aeu);
			    Funcs.FUN_0205E780(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d53aeu)) return;
			L_020d53ae:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d53a0u, 3, true);
			    uint _r123 = (uint)(1u);
			    ctx.N = ((int)(_r123) < 0);
			    ctx.Z = (_r123 == 0u);
			    ctx.R0 = _r123;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206c248u, true);
			    ctx.R14 = 0x020d53b5u;
			    Recomp.PushActiveCall(0x020d53b4u);
			    Funcs.FUN_0206C248(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d53b4u)) return;
			L_020d53b4:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d53a0u, 4, true);
			    ctx.R0 = 0u;
			    uint _r124 = (uint)(1u);
			    ctx.N = ((int)(_r124) < 0);
			    ctx.Z = (_r124 == 0u);
			    ctx.R1 = _r124;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ed48u, true);
			    ctx.R14 = 0x020d53bdu;
			    Recomp.PushActiveCall(0x020d53bcu);
			    Funcs.FUN_0205ED48(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d53bcu)) return;
			L_020d53bc:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d53a0u, 2, true);
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02058268u, true);
			    ctx.R14 = 0x020d53c1u;
			    Recomp.PushActiveCall(0x020d53c0u);
			    Funcs.FUN_02058268(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d53c0u)) return;
			L_020d53c0:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d53c0u, 6, true);
			    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d53f4u);
			    // Calls FUN_02001890 again with 0x04000050 and 23, now with R2 = 16. R4 keeps that
			    // address so the next call can pass 0x04000050 + 28 = 0x0400006c with R1 = 0.
			    ctx.R4 = 0x04000050u;
			    ctx.R1 = 23u;
			    uint _r125 = (uint)((ctx.R4));
			    uint _r126 = (uint)((0u));
			    uint _r127 = (uint)((_r125 + _r126));
			    ctx.C = (_r127 < _r125);
			    ctx.V = ((int)(((_r125 ^ _r127) & (_r126 ^ _r127))) < 0);
			    ctx.R0 = _r127;
			    uint _r128 = (uint)(16u);
			    ctx.N = ((int)(_r128) < 0);
			    ctx.Z = (_r128 == 0u);
			    ctx.R2 = _r128;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001890u, true);
			    ctx.R14 = 0x020d53cdu;
			    Recomp.PushActiveCall(0x020d53ccu);
			    Funcs.FUN_02001890(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d53ccu)) return;
			L_020d53cc:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d53c0u, 5, true);
			    ctx.R4 = ctx.R4 + 28u;
			    uint _r129 = (uint)((ctx.R4));
			    uint _r130 = (uint)((0u));
			    uint _r131 = (uint)((_r129 + _r130));
			    ctx.C = (_r131 < _r129);
			    ctx.V = ((int)(((_r129 ^ _r131) & (_r130 ^ _r131))) < 0);
			    ctx.R0 = _r131;
			    uint _r132 = (uint)(0u);
			    ctx.N = ((int)(_r132) < 0);
			    ctx.Z = (_r132 == 0u);
			    ctx.R1 = _r132;
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001850u, true);
			    ctx.R14 = 0x020d53d7u;
			    Recomp.PushActiveCall(0x020d53d6u);
			    Funcs.FUN_02001850(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d53d6u)) return;
			L_020d53d6:
			    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d53c0u, 3, true);
			    uint _r133 = (uint)(0u);
			    ctx.N = ((int)(_r133) < 0);
			    ctx.Z = (_r133 == 0u);
			    ctx.R0 = _r133;
			    // FUN_02024788 gets 0 here, after getting 1 at the start.
			    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024788u, true);
			    ctx.R14 = 0x020d53ddu;
			    Recomp.PushActiveCall(0x020d53dcu);
			    Funcs.FUN_02024788(ctx);
			    Recomp.PopActiveCall();
			    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d53dcu)) return;
			L_020d53dc:
			    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d53c0u, 2, true);
			    // Epilogue: frees the 108 bytes of locals, pops R4–R7 from the slots the prologue
			    // wrote, and takes the saved R14 as the jump target. R13 ends 20 bytes higher,
			    // back at its entry value.
			    ctx.R13 = ctx.R13 + 108u;
			    uint _r134 = (uint)((ctx.R13));
			    uint _r135 = _r134;
			    ctx.R4 = Memory.Read32(_r135);
			    ctx.R5 = Memory.Read32(_r135 + 4u);
			    ctx.R6 = Memory.Read32(_r135 + 8u);
			    ctx.R7 = Memory.Read32(_r135 + 12u);
			    uint _target = Memory.Read32(_r135 + 16u);
			    Scheduler.Cycles -= CPUTiming.SequentialSaving(_r135, 5, false);
			    ctx.R13 = _r134 + 20u;
			    // Jump time depends on bit 0 of the target, the Thumb bit of the popped return
			    // address.
			    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
			    // A target equal to the entry return address is the normal return. Targets at
			    // labels in this routine continue at that label. Other targets inside
			    // 0x020d513a–0x020d5403 raise JumpError. Targets outside go through IndirectJump
			    // and then TailJump, with the current R14 and the entry return address.
			    if ((_target & ~1u) != __trampoline)
			    {
			        // Lists the labels reached by branches inside the routine; labels reached only
			        // as call return points are absent.
			        switch ((uint)((_target & ~1u)))
			        {
			            case 0x020d51c0u:
			                goto L_020d51c0;
			            case 0x020d51d4u:
			                goto L_020d51d4;
			            case 0x020d5208u:
			                goto L_020d5208;
			            case 0x020d5216u:
			                goto L_020d5216;
			            case 0x020d5240u:
			                goto L_020d5240;
			            case 0x020d527au:
			                goto L_020d527a;
			            case 0x020d5286u:
			                goto L_020d5286;
			            case 0x020d5288u:
			                goto L_020d5288;
			            case 0x020d529eu:
			                goto L_020d529e;
			            case 0x020d52a0u:
			                goto L_020d52a0;
			            case 0x020d52f4u:
			                goto L_020d52f4;
			            case 0x020d5334u:
			                goto L_020d5334;
			            case 0x020d533eu:
			                goto L_020d533e;
			            case 0x020d5340u:
			                goto L_020d5340;
			            case 0x020d5344u:
			                goto L_020d5344;
			            case 0x020d534cu:
			                goto L_020d534c;
			            case 0x020d534eu:
			                goto L_020d534e;
			            case 0x020d5352u:
			                goto L_020d5352;
			            case 0x020d535eu:
			                goto L_020d535e;
			            case 0x020d5370u:
			                goto L_020d5370;
			        }
			        // The unsigned subtraction folds both bounds into one test, since targets
			        // below 0x020d513a wrap to large values and fail it. Example: 0x020d5200 −
			        // 0x020d513a = 0xc6, which is under 0x2ca, so it throws.
			        if ((_target & ~1u) - 0x020d513au < 0x2cau) throw Recomp.JumpError("FUN_020D5138", (0x020d53deu), _target);
			        uint _return = ctx.R14;
			        Recomp.IndirectJump(ctx, _target);
			        Recomp.TailJump(ctx, _return, __trampoline);
			    }
			    // Bit 5 of CPSR is the Thumb state bit. It is copied from bit 0 of the return
			    // address so the caller continues in the instruction set its return address
			    // encodes.
			    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_target & 1u) << 5), 0xFF);
			    return;
			}
		}
	}
}
