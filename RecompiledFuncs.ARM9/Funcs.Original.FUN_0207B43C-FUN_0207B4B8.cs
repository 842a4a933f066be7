/*
 * Carries out three guest ARM9 Thumb routines on the register context ctx and emulated memory.
 * Each routine charges fetch, jump and memory cycles to Scheduler.Cycles and services scheduler
 * events at block heads. Each saves registers on the guest stack and calls helpers with R14 set to
 * a Thumb-tagged return address. After each call it continues, resumes at the matching label, or
 * returns when an unwind is in progress. A pending resume address sends control straight to the
 * label after a call. At exit each pops the saved registers and PC, then returns, branches to an
 * inner label, raises a jump error or hands off through an indirect tail jump.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

#nullable enable
#pragma warning disable CS0626 // Methods marked as extern
#pragma warning disable CS8500 // Taking pointers to managed vars
#pragma warning disable IDE0025 // Use block body
#pragma warning disable IDE0034 // Default expression is simplifiable
#pragma warning disable IDE0059 // Value assigned is never read
public static unsafe partial class Funcs {
    public static partial class Original {
        // Compiler-friendly entry point for FUN_0207B43C.
        public static void FUN_0207B43C(LibRecomp.RecompContext ctx)
        {
            // Keeps the entry R0 in R4 and calls six helpers in a fixed order. It stores the low
            // byte of R4 at 0x021A47F0 and calls FUN_0207B378 only when R4 equals 1. It then reads
            // an index from offset 32 of that block, loads one word each from the tables at
            // 0x021A4888 and 0x021A48B8 at that index, and passes them to FUN_0207AFD8. Finally it
            // calls FUN_020249A8 twice and FUN_02024758 with R0 = 8, R1 = 1.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0207B43C);
            // Captured before any call overwrites R14, with bit 0 (the Thumb marker) cleared so it
            // can be compared with the popped PC at exit.
            uint __returnAddr = ctx.R14 & ~1u;
            // Resume entry dispatch for blocks with pending state.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Each address is the instruction just after a call, or the loop head. When a
                // resume is pending for one of them, control skips the prologue and continues
                // there with the registers already in ctx.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B44A)) goto L_0207B44A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B44E)) goto L_0207B44E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B452)) goto L_0207B452;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B456)) goto L_0207B456;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B45C)) goto L_0207B45C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B462)) goto L_0207B462;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B46E)) goto L_0207B46E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B480)) goto L_0207B480;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B482)) goto L_0207B482;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B486)) goto L_0207B486;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B494)) goto L_0207B494;
            }
            // 0x0207B43c: FUN_0207B43C @ 0x0207B43C...0x0207B494 (35 instructions).
            // 0x0207B43c: push {r4, r14}
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B420, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B440, 5, true);
            // The fetch cost above is grouped by 32-byte-aligned fetch address and counted in
            // halfwords, so the bl at 0x0207B446 contributes two. It is charged before the block
            // is noted and before events are checked.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207B43C);
            // Due events run before any of this block's stores, once the counter reaches the next
            // scheduled event.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207B43C);
            {
                // Stores R4 at SP - 8 and R14 at SP - 4, matching the ascending register order of
                // the push. SP is lowered only after both writes. The pop at exit reads the words
                // back from the same slots.
                uint __sp = ctx.R13;
                uint __ea = __sp - 8;
                Write32(__ea, ctx.R4);
                Write32(__ea + 4, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__ea, 2, true);
                ctx.R13 = __sp - 8;
            }
            // 0x0207B43e: adds r4, r0, 0
            {
                // Copies R0 into R4 through an add of zero. With a zero addend, the carry test __r
                // < __a and the overflow test both come out false, so C and V are cleared.
                uint __a = ctx.R0;
                uint __b = 0;
                uint __r = __a + __b;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R4 = __r;
            }
            // 0x0207B440: movs r0, 8
            ctx.R0 = 8;
            // 0x0207B442: movs r1, 1
            ctx.R1 = 1;
            // 0x0207B444: movs r2, 0
            ctx.N = false;
            // A zero result fixes N false and Z true, so they are set directly rather than
            // computed.
            ctx.Z = true;
            ctx.R2 = 0;
            // 0x0207B446: bl 0x02024700
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02024700, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B44B;
            // The active-call marker uses the even address 0x0207B44A, while R14 carries
            // 0x0207B44B with bit 0 set so the return stays in Thumb state. FUN_02024700 receives
            // R0 = 8, R1 = 1, R2 = 0.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B44A);
            Funcs.FUN_02024700(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress after the callee returns, the routine either resumes at
            // this call's label or, when TryResumeAt declines, returns at once without popping its
            // saved registers.
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B44A)) return;
            }
        L_0207B44A:;
            // 0x0207B44a: bl 0x0207929C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B440, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207929C, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B44F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B44E);
            Funcs.FUN_0207929C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B44E)) return;
            }
        L_0207B44E:;
            // 0x0207B44e: bl 0x020743A8
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B440, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020743A8, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B453;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B452);
            Funcs.FUN_020743A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B452)) return;
            }
        L_0207B452:;
            // 0x0207B452: bl 0x020789B8
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B440, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020789B8, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B457;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B456);
            Funcs.FUN_020789B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B456)) return;
            }
        L_0207B456:;
            // 0x0207B456: movs r0, 2
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B440, 3, true);
            {
                // R0 = 2 for FUN_0205E780; N and Z both come out false.
                uint __b = 2;
                ctx.N = (int)__b < 0;
                ctx.Z = __b == 0;
                ctx.R0 = __b;
            }
            // 0x0207B458: bl 0x0205E780
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205E780, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B45D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B45C);
            Funcs.FUN_0205E780(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B45C)) return;
            }
        L_0207B45C:;
            // 0x0207B45c: movs r0, 0
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B440, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B460, 1, true);
            {
                // R0 = 0 for FUN_0205A6C4; N comes out false and Z true.
                uint __b = 0;
                ctx.N = (int)__b < 0;
                ctx.Z = __b == 0;
                ctx.R0 = __b;
            }
            // 0x0207B45e: bl 0x0205A6C4
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205A6C4, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B463;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B462);
            Funcs.FUN_0205A6C4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B462)) return;
            }
        L_0207B462:;
            // 0x0207B462: ldr r0, [pc, 52]
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B460, 4, true);
            // The read is charged for the literal word at 0x0207B498, but its value 0x021A47F0 is
            // written as a constant. The address comes from PC 0x0207B462 + 4 = 0x0207B466,
            // aligned down to 0x0207B464, plus 52.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207B498);
            ctx.R0 = 0x021A47F0;
            // 0x0207B464: cmp r4, 1
            {
                // Compares R4 (the entry R0) with 1; for R4 = 1 the difference is 0 and Z is set.
                // The strb that follows does not touch the flags, so the branch still sees this
                // compare.
                uint __a = ctx.R4;
                uint __b = 1;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // 0x0207B466: strb r4, [r0]
            Write8(ctx.R0, (byte)ctx.R4);
            // 0x0207B468: bne 0x0207B46E
            if (!ctx.Z)
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207B46E, true);
            else
            {
                // 0x0207B46a: bl 0x0207B378
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B460, 2, true);
                // Runs only when R4 equals 1. Otherwise the branch charges its jump and goes
                // straight to L_0207B46E, where both paths meet.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207B378, true);
                // Set call-site return address before call.
                ctx.R14 = 0x0207B46F;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B46E);
                Funcs.FUN_0207B378(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B46E)) return;
                }
            }
        // Also reached from the exit switch when the popped PC is 0x0207B46E or 0x0207B46F.
        L_0207B46E:;
            // 0x0207B46e: ldr r0, [pc, 40]
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B460, 9, true);
            // Same literal as before: 0x0207B46E + 4 = 0x0207B472, aligned to 0x0207B470, plus 40
            // gives 0x0207B498. R0 is reloaded because the optional call to FUN_0207B378 may leave
            // another value in it.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207B498);
            ctx.R0 = 0x021A47F0;
            // 0x0207B470: ldr r1, [pc, 40]
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207B49C);
            // The literal at 0x0207B49C supplies the second table base, 0x021A48B8.
            ctx.R1 = 0x021A48B8;
            // 0x0207B472: ldr r0, [r0, 32]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 32);
            // 0x0207B474: lsls r2, r0, 2
            {
                // Turns the word from base + 32 into a byte offset into word tables, and C takes
                // bit 30 of the source, the last bit shifted out. Example: index 3 gives R2 = 12,
                // so the loads below read 0x021A48B8 + 12 and 0x021A4888 + 12.
                uint __a = ctx.R0;
                uint __r = __a << 2;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = (__a & 0x40000000) != 0;
                ctx.R2 = __r;
            }
            // 0x0207B476: ldr r0, [pc, 40]
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207B4A0);
            // R0 can take the table base only now, because until the shift it held the index.
            ctx.R0 = 0x021A4888;
            // 0x0207B478: ldr r1, [r1, r2]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R2);
            // 0x0207B47a: ldr r0, [r0, r2]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
            // 0x0207B47c: bl 0x0207AFD8
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207AFD8, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B481;
            // FUN_0207AFD8 gets the word from the 0x021A4888 table in R0 and the word from the
            // 0x021A48B8 table in R1.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B480);
            Funcs.FUN_0207AFD8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B480)) return;
            }
        L_0207B480:;
            // 0x0207B480: movs r4, 2
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B480, 1, true);
            {
                // R4 becomes a loop counter starting at 2; the entry value it held is not read
                // again.
                uint __b = 2;
                ctx.N = (int)__b < 0;
                ctx.Z = __b == 0;
                ctx.R4 = __b;
            }
        // Loop head, also reachable from the exit switch. Noting the block and checking events
        // here gives the scheduler a chance to run on every pass.
        L_0207B482:;
            // 0x0207B482: bl 0x020249A8
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B480, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207B482);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207B482);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249A8, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B487;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B486);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B486)) return;
            }
        L_0207B486:;
            // 0x0207B486: subs r4, 1
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B480, 3, true);
            // The subtraction sets no flags here; the cmp below sets them. Trace: R4 = 2 → call,
            // R4 = 1 > 0 so loop; call, R4 = 0 is not > 0 so fall through, giving exactly two
            // calls to FUN_020249A8.
            ctx.R4 = ctx.R4 - 1u;
            // 0x0207B488: cmp r4, 0
            {
                uint __a = ctx.R4;
                uint __b = 0;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // 0x0207B48a: bgt 0x0207B482
            if (!ctx.Z && ctx.N == ctx.V)
            {
                // Taken when !Z && N == V, which is a signed greater-than against zero.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207B482, true);
                goto L_0207B482;
            }
            // 0x0207B48c: movs r0, 8
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B480, 4, true);
            // R0 = 8 and R1 = 1 for FUN_02024758; only the R1 move updates N and Z, both to false.
            ctx.R0 = 8;
            // 0x0207B48e: movs r1, 1
            {
                uint __b = 1;
                ctx.N = (int)__b < 0;
                ctx.Z = __b == 0;
                ctx.R1 = __b;
            }
            // 0x0207B490: bl 0x02024758
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02024758, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B495;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B494);
            Funcs.FUN_02024758(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B494)) return;
            }
        L_0207B494:;
            // 0x0207B494: pop {r4, r15}
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B480, 1, true);
            // Reads R4 and the return address back from the two words pushed on entry, then raises
            // SP by 8 to release the frame.
            uint __pcv;
            {
                uint __sp = ctx.R13;
                uint __ea = __sp + 0;
                ctx.R4 = Read32(__ea + 0);
                __pcv = Read32(__ea + 4);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__ea, 2, false);
                ctx.R13 = __sp + 8;
            }
            // The jump cost is charged for the popped address, with bit 0 choosing Thumb or ARM
            // timing.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__pcv, (__pcv & 1) != 0);
            // 0x0207B494: pop {r4, r15}, exit
            if ((__pcv & ~1u) != __returnAddr)
            {
                // A popped PC other than the caller's return address is first matched, with bit 0
                // masked, against labels of this routine; 0x0207B483 and 0x0207B482 both land at
                // L_0207B482.
                switch (__pcv & ~1u)
                {
                case 0x0207B46E: goto L_0207B46E;
                case 0x0207B482: goto L_0207B482;
                }
                // 0x0207B494: pop {r4, r15}, tail-call
                if ((__pcv & ~1u) - 0x0207B43E < 102u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207B43C", 0x0207B494, __pcv);
                // 0x0207B494: pop {r4, r15}, tail-call, register
                uint __rlr = ctx.R14;
                // The unsigned range test above matches only 0x0207B43E up to but not including
                // 0x0207B4A4 (0x0207B43E + 102); an unlabelled address there raises JumpError.
                // Lower addresses wrap to large values and, like higher ones, reach this point.
                // R14 is read before IndirectJump, and TailJump gets both that value and the entry
                // return address.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __pcv);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __rlr, __returnAddr);
            }
            // Sets CPSR bit 5 (T) from bit 0 of the popped PC: an odd address keeps Thumb state,
            // an even one clears it, and all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__pcv & 1) << 5), 0xFF);
        }

        // Compiler-friendly entry point for FUN_0207B4A4.
        public static void FUN_0207B4A4(LibRecomp.RecompContext ctx)
        {
            // Calls FUN_020249A8 once for each count in the entry R0, counting R4 down to zero.
            // The count is tested before the first call, so R0 = 3 gives three calls and R0 = 0
            // gives none.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0207B4A4);
            uint __returnAddr = ctx.R14 & ~1u;
            // Resume entry dispatch for blocks with pending state.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // The resume points are the loop head, the decrement after the call, and the count
                // test.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B4AA)) goto L_0207B4AA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B4AE)) goto L_0207B4AE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B4B0)) goto L_0207B4B0;
            }
            // 0x0207B4a4: FUN_0207B4A4 @ 0x0207B4A4...0x0207B4B4 (8 instructions).
            // 0x0207B4a4: push {r4, r14}
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4A0, 3, true);
            // Events are checked once on entry and again at every pass of the loop head.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207B4A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207B4A4);
            {
                uint __sp = ctx.R13;
                uint __ea = __sp - 8;
                Write32(__ea, ctx.R4);
                Write32(__ea + 4, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__ea, 2, true);
                ctx.R13 = __sp - 8;
            }
            // 0x0207B4a6: mov r4, r0
            ctx.R4 = ctx.R0;
            // 0x0207B4a8: b 0x0207B4B0
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207B4B0, true);
            // Enters the loop at its test so that a zero count never reaches the call.
            goto L_0207B4B0;
        // Each pass notes the block and services due events before calling FUN_020249A8.
        L_0207B4AA:;
            // 0x0207B4aa: bl 0x020249A8
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4A0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207B4AA);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207B4AA);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249A8, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B4AF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B4AE);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B4AE)) return;
            }
        L_0207B4AE:;
            // 0x0207B4ae: subs r4, 1
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4A0, 1, true);
            // The decrement sets no flags; the cmp at L_0207B4B0 sets them.
            ctx.R4 = ctx.R4 - 1u;
        L_0207B4B0:;
            // 0x0207B4b0: cmp r4, 0
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4A0, 2, true);
            {
                // bne reads only Z, so the loop ends solely on an exact zero and R4 acts as an
                // unsigned count. A start value of 0xFFFFFFFF would run 4294967295 passes.
                uint __a = ctx.R4;
                uint __b = 0;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // 0x0207B4b2: bne 0x0207B4AA
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207B4AA, true);
                goto L_0207B4AA;
            }
            // 0x0207B4b4: pop {r4, r15}
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4A0, 1, true);
            // Restores R4 and reads the return address from the frame pushed on entry, then
            // releases its 8 bytes.
            uint __pcv;
            {
                uint __sp = ctx.R13;
                uint __ea = __sp + 0;
                ctx.R4 = Read32(__ea + 0);
                __pcv = Read32(__ea + 4);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__ea, 2, false);
                ctx.R13 = __sp + 8;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__pcv, (__pcv & 1) != 0);
            // 0x0207B4b4: pop {r4, r15}, exit
            if ((__pcv & ~1u) != __returnAddr)
            {
                // Popped addresses 0x0207B4AA/0x0207B4AB and 0x0207B4B0/0x0207B4B1 re-enter the
                // loop. Other addresses from 0x0207B4A6 up to 0x0207B4B6 raise JumpError, and the
                // rest go to the indirect tail jump.
                switch (__pcv & ~1u)
                {
                case 0x0207B4AA: goto L_0207B4AA;
                case 0x0207B4B0: goto L_0207B4B0;
                }
                // 0x0207B4b4: pop {r4, r15}, tail-call
                if ((__pcv & ~1u) - 0x0207B4A6 < 16u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207B4A4", 0x0207B4B4, __pcv);
                // 0x0207B4b4: pop {r4, r15}, tail-call, register
                uint __rlr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __pcv);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __rlr, __returnAddr);
            }
            // Bit 0 of the popped PC decides the Thumb bit in CPSR, as in the first routine.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__pcv & 1) << 5), 0xFF);
        }

        // Compiler-friendly entry point for FUN_0207B4B8.
        public static void FUN_0207B4B8(LibRecomp.RecompContext ctx)
        {
            // Works on the block at 0x021A47F0. It stores 40 at offset 72, calls FUN_02078AD8 with
            // R0 = 1, R1 = 0, then FUN_0207B3F0. Next it copies the word at offset 48 to offset
            // 44, stores 0 at offset 40 and 281 at offset 80, calls FUN_0207B378, and writes byte
            // 1 at offset 0. R4 to R7 are set before the calls and read after them.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0207B4B8);
            uint __returnAddr = ctx.R14 & ~1u;
            // Resume entry dispatch for blocks with pending state.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B4CC)) goto L_0207B4CC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B4D0)) goto L_0207B4D0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207B4DE)) goto L_0207B4DE;
            }
            // 0x0207B4b8: FUN_0207B4B8 @ 0x0207B4B8...0x0207B4E0 (18 instructions).
            // 0x0207B4b8: push {r3, r4, r5, r6, r7, r14}
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4A0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4C0, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207B4B8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207B4B8);
            {
                // Pushes R3–R7 and R14 as six ascending words 24 bytes below SP. R3 is not used in
                // the body, but its slot is read back into R3 at exit.
                uint __sp = ctx.R13;
                uint __ea = __sp - 24;
                Write32(__ea, ctx.R3);
                Write32(__ea + 4, ctx.R4);
                Write32(__ea + 8, ctx.R5);
                Write32(__ea + 12, ctx.R6);
                Write32(__ea + 16, ctx.R7);
                Write32(__ea + 20, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__ea, 6, true);
                ctx.R13 = __sp - 24;
            }
            // 0x0207B4ba: ldr r4, [pc, 40]
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207B4E4);
            // 0x0207B4BA + 4 = 0x0207B4BE, aligned to 0x0207B4BC, plus 40 gives the literal at
            // 0x0207B4E4. Its value, 0x021A47F0, stays in R4 as the base for every access below.
            ctx.R4 = 0x021A47F0;
            // 0x0207B4bc: movs r5, 40
            ctx.R5 = 0x28;
            // 0x0207B4be: str r5, [r4, 72]
            Write32(ctx.R4 + 72, ctx.R5);
            // 0x0207B4c0: movs r0, 1
            ctx.R0 = 1;
            // 0x0207B4c2: movs r1, 0
            ctx.R1 = 0;
            // 0x0207B4c4: movs r6, 1
            ctx.R6 = 1;
            // 0x0207B4c6: movs r7, 0
            {
                // R7 = 0 is kept for the store to offset 40 after the calls; the N false, Z true
                // it sets are not read.
                uint __b = 0;
                ctx.N = (int)__b < 0;
                ctx.Z = __b == 0;
                ctx.R7 = __b;
            }
            // 0x0207B4c8: bl 0x02078AD8
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078AD8, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B4CD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B4CC);
            Funcs.FUN_02078AD8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B4CC)) return;
            }
        L_0207B4CC:;
            // 0x0207B4cc: bl 0x0207B3F0
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4C0, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207B3F0, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B4D1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B4D0);
            Funcs.FUN_0207B3F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B4D0)) return;
            }
        L_0207B4D0:;
            // 0x0207B4d0: ldr r0, [r4, 48]
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4C0, 7, true);
            // The word at base + 48 is read only after both calls have run, so it reflects
            // anything they stored there.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48);
            // 0x0207B4d2: adds r5, 241
            {
                // R5 still holds 40 from the store to offset 72: 40 + 241 = 281 (0x119), which
                // goes to offset 80. For these values N, Z, C and V all come out false.
                uint __a = ctx.R5;
                uint __b = 241;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R5 = __r;
            }
            // 0x0207B4d4: str r0, [r4, 44]
            Write32(ctx.R4 + 44, ctx.R0);
            // 0x0207B4d6: str r7, [r4, 40]
            Write32(ctx.R4 + 40, ctx.R7);
            // 0x0207B4d8: str r5, [r4, 80]
            Write32(ctx.R4 + 80, ctx.R5);
            // 0x0207B4da: bl 0x0207B378
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207B378, true);
            // Set call-site return address before call.
            ctx.R14 = 0x0207B4DF;
            // FUN_0207B378 runs with R0 still holding the word copied from offset 48.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207B4DE);
            Funcs.FUN_0207B378(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x0207B4DE)) return;
            }
        L_0207B4DE:;
            // 0x0207B4de: strb r6, [r4]
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4C0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207B4E0, 1, true);
            // The byte at the base is set to 1 only after every call has returned.
            Write8(ctx.R4, (byte)ctx.R6);
            // 0x0207B4e0: pop {r3, r4, r5, r6, r7, r15}
            uint __pcv;
            {
                // Reads all six pushed words back in push order, the last one being the return
                // address, then raises SP by 24.
                uint __sp = ctx.R13;
                uint __ea = __sp + 0;
                ctx.R3 = Read32(__ea + 0);
                ctx.R4 = Read32(__ea + 4);
                ctx.R5 = Read32(__ea + 8);
                ctx.R6 = Read32(__ea + 12);
                ctx.R7 = Read32(__ea + 16);
                __pcv = Read32(__ea + 20);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__ea, 6, false);
                ctx.R13 = __sp + 24;
            }
            // This routine has no label switch. A popped address other than the return address
            // either falls in 0x0207B4BA up to 0x0207B4E8 (0x0207B4BA + 46) and raises JumpError,
            // or goes to the indirect tail jump.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__pcv, (__pcv & 1) != 0);
            // 0x0207B4e0: pop {r3, r4, r5, r6, r7, r15}, exit
            if ((__pcv & ~1u) != __returnAddr)
            {
                // 0x0207B4e0: pop {r3, r4, r5, r6, r7, r15}, tail-call
                if ((__pcv & ~1u) - 0x0207B4BA < 46u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207B4B8", 0x0207B4E0, __pcv);
                // 0x0207B4e0: pop {r3, r4, r5, r6, r7, r15}, tail-call, register
                uint __rlr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __pcv);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __rlr, __returnAddr);
            }
            // As in the other routines, an odd popped PC keeps CPSR bit 5 set and an even one
            // clears it.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__pcv & 1) << 5), 0xFF);
        }
    }
}
