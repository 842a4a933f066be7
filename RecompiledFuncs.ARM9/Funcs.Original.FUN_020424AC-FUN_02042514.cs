/*
 * Three Thumb routines that each take two addresses in r0 and r1 and two values in r2 and r3,
 * derive signed byte results from r2 and r3, and store one byte through each address. FUN_020424AC
 * and FUN_020424E8 get their results from calls to FUN_020185E8, keeping the incoming values in
 * registers they push on a stack frame so the values survive those calls; FUN_02042514 makes no
 * calls and uses no stack. Each routine adds fetch and branch cycles to Scheduler.Cycles and lets
 * Recomp handle events that are due at entry. Each can also re-enter partway through its body at a
 * call return or block label when Recomp has a pending resume. On exit each compares the return
 * address with the entry link register, then returns normally, jumps inside the routine, raises a
 * jump error or hands off to an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020424AC - 0x020424E7 (60 bytes)
        public static void FUN_020424AC(RecompContext ctx)
        {
            // Given address r0, address r1, value r2 and value r3, this calls FUN_020185E8 three
            // times: first with (r3*100, 20), then with ((r2-r3)*100, R), then with (r3*100/2, R),
            // where R is the first result. The low byte of the second result goes to [r1], and the
            // negated low byte of the third result goes to [r0]. Example: r2=9 and r3=4 give the
            // arguments (400, 20), (500, R) and (200, R).
            Recomp.NoteEntry(0x020424ac);
            // The Thumb bit is cleared so that the popped return address can be compared with this
            // value at exit.
            uint entryLr_020424ac = ctx.R14 & ~1u;
            // On a pending resume, control continues right after the matching call to FUN_020185E8
            // and skips the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020424C2)) goto resume_0x020424C2;
                if (Recomp.TakePendingResume(0x020424D0)) goto resume_0x020424D0;
                if (Recomp.TakePendingResume(0x020424E0)) goto resume_0x020424E0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020424a0, 10, true) + CPUTiming.FetchCycles(0x020424c0, 1, true);
            Recomp.NoteBlock(ctx, 0x020424ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020424ac);
            // The 0x20-byte frame holds r1-r7 and lr as eight words. The r1 slot at [sp] is later
            // overwritten with r3*100, and the r2 slot at [sp+4] with the first result. On return,
            // r1 and r2 therefore hold those values, not their incoming values.
            uint spDelta_020424ac = 0x20;
            uint prevSp_020424ac = ctx.R13;
            ctx.R13 = prevSp_020424ac - spDelta_020424ac;
            Memory.Write32(ctx.R13     , ctx.R1);
            Memory.Write32(ctx.R13 +  4, ctx.R2);
            Memory.Write32(ctx.R13 +  8, ctx.R3);
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 16, ctx.R5);
            Memory.Write32(ctx.R13 + 20, ctx.R6);
            Memory.Write32(ctx.R13 + 24, ctx.R7);
            Memory.Write32(ctx.R13 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 8, true);
            // The two addresses and r3 are moved into r4-r7, which the prologue saved, so that
            // they survive the calls.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R7 = ctx.R3;
            ctx.R0 = 100;
            ctx.R0 = ctx.R7 * ctx.R0;
            ctx.R6 = ctx.R2 + 0;
            ctx.C = ctx.R6 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ ctx.R6) & ctx.R6) < 0;
            ctx.R1 = (uint)20;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            // r3*100 is kept at [sp] because the third call needs it again; for example, r3=4
            // stores 400.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            // The return address 0x020424C3 has bit 0 set, which marks a Thumb return to the
            // instruction after the call at 0x020424C2.
            ctx.R14 = 0x020424c3;
            // PushActiveCall and PopActiveCall bracket the call with its resume address. If an
            // unwind is under way and this site is not the resume target, the method returns at
            // once without running the rest.
            Recomp.PushActiveCall(0x020424C2);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020424C2)) return;
            resume_0x020424C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020424c0, 7, true);
            // [sp+4] keeps the first result, which is the second argument to both later calls.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // r6 - r7 is the incoming r2 minus r3 and wraps on underflow; for example, r2=3 and
            // r3=5 give 0xFFFFFFFE, which times 100 is -200 as a signed value.
            ctx.R1 = ctx.R6 - ctx.R7;
            ctx.C = ctx.R6 >= ctx.R7;
            ctx.V = (int)((ctx.R6 ^ ctx.R7) & (ctx.R6 ^ ctx.R1)) < 0;
            ctx.R0 = 100;
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x020424d1;
            Recomp.PushActiveCall(0x020424D0);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020424D0)) return;
            resume_0x020424D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020424c0, 8, true);
            // Only the low byte of the second result is stored, at the address first passed in r1.
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            // Adding the sign bit before the arithmetic shift halves toward zero: 400 gives 200,
            // and -701 becomes -700 and then -350, where a plain shift would give -351.
            ctx.R1 = ctx.R0 >> 31;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.V = (int)((ctx.R0 ^ ctx.R1) & ((ctx.R0 >> 31) ^ ctx.R1)) < 0;
            ctx.R0 = (uint)((int)ctx.R1 >> 1);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = (ctx.R1 & 1) != 0;
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x020424e1;
            Recomp.PushActiveCall(0x020424E0);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020424E0)) return;
            resume_0x020424E0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020424e0, 3, true);
            // The third result is negated before its low byte goes to the address first passed in
            // r0; for example, a result of 3 stores 0xFD.
            uint negSrc_020424ac = ctx.R0;
            ctx.R0 = 0x00000000u - negSrc_020424ac;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = 0u >= negSrc_020424ac;
            ctx.V = (int)(negSrc_020424ac & ctx.R0) < 0;
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            // The epilogue reloads r1-r7 from the frame, including the two overwritten slots, and
            // takes the saved lr as newLr.
            uint curSp_020424ac = ctx.R13;
            ctx.R1 = Memory.Read32(curSp_020424ac);
            ctx.R2 = Memory.Read32(curSp_020424ac + 4);
            ctx.R3 = Memory.Read32(curSp_020424ac + 8);
            ctx.R4 = Memory.Read32(curSp_020424ac + 12);
            ctx.R5 = Memory.Read32(curSp_020424ac + 16);
            ctx.R6 = Memory.Read32(curSp_020424ac + 20);
            ctx.R7 = Memory.Read32(curSp_020424ac + 24);
            uint newLr_020424ac = Memory.Read32(curSp_020424ac + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(curSp_020424ac, 8, false);
            ctx.R13 = curSp_020424ac + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(newLr_020424ac, (newLr_020424ac & 1) != 0);
            if ((newLr_020424ac & ~1u) != entryLr_020424ac)
            {
                // Unsigned subtraction wraps addresses below 0x020424AE to large values, so one
                // compare covers 0x020424AE through 0x020424E5. A target in that span raises a
                // jump error.
                if ((newLr_020424ac & ~1u) - 0x020424AEu < 56u)
                    throw Recomp.JumpError("FUN_020424AC", 0x020424E4, newLr_020424ac);
                // Any other target goes through IndirectJump, and TailJump is then given the
                // current r14 and the entry lr.
                uint retAddr_020424ac = ctx.R14;
                Recomp.IndirectJump(ctx, newLr_020424ac);
                Recomp.TailJump(ctx, retAddr_020424ac, entryLr_020424ac);
            }
            // Bit 5 of CPSR is the Thumb flag. It is taken from bit 0 of the return address, and
            // only the low byte of CPSR is written.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((newLr_020424ac & 1)) << 5), 0x000000FF);
        }

        // 0x020424E8 - 0x02042513 (44 bytes)
        public static void FUN_020424E8(RecompContext ctx)
        {
            // Given address r0, address r1, value r2 and value r3, this passes (r2-r3, 5) to
            // FUN_020185E8 and stores the low byte of the result at [r1]. If r3 is zero, it stores
            // 0 at [r0]. Otherwise it passes (r3, 5) to FUN_020185E8 and stores the low byte of
            // the negated result at [r0]. Example: r2=12 and r3=0 make one call with (12, 5) and
            // write 0 to [r0].
            Recomp.NoteEntry(0x020424e8);
            uint entryLr_020424e8 = ctx.R14 & ~1u;
            // The resume points cover both call returns and both block labels, so a resume can
            // land on the nonzero-r3 branch or on the final store.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020424FA)) goto resume_0x020424FA;
                if (Recomp.TakePendingResume(0x02042504)) goto block0x02042504;
                if (Recomp.TakePendingResume(0x0204250C)) goto resume_0x0204250C;
                if (Recomp.TakePendingResume(0x0204250E)) goto block0x0204250e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020424e0, 9, true);
            Recomp.NoteBlock(ctx, 0x020424e8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020424e8);
            // The frame holds r3-r7 and lr as six words in 0x18 bytes.
            uint spDelta_020424e8 = 0x18;
            uint prevSp_020424e8 = ctx.R13;
            ctx.R13 = prevSp_020424e8 - spDelta_020424e8;
            Memory.Write32(ctx.R13     , ctx.R3);
            Memory.Write32(ctx.R13 +  4, ctx.R4);
            Memory.Write32(ctx.R13 +  8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // r4 keeps r3, and r5 and r6 keep the two addresses, across the calls.
            ctx.R4 = ctx.R3;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R0 = ctx.R2 - ctx.R4;
            ctx.C = ctx.R2 >= ctx.R4;
            ctx.V = (int)((ctx.R2 ^ ctx.R4) & (ctx.R2 ^ ctx.R0)) < 0;
            ctx.R1 = (uint)5;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            // r7 keeps the constant 5 so that the second call can be given it again after the
            // first call returns.
            ctx.R7 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x020424fb;
            Recomp.PushActiveCall(0x020424FA);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020424FA)) return;
            resume_0x020424FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020424e0, 3, true);
            Memory.Write8(ctx.R6, (byte)ctx.R0);
            // This is a compare of r4 with zero: C is set because every unsigned value is at least
            // 0, and V is clear.
            ctx.Z = ctx.R4 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02042504, true);
                goto block0x02042504;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042500, 2, true);
            // When r3 is zero, the second call is skipped and 0 is stored at the address first
            // passed in r0.
            ctx.R0 = 0x00000000u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204250e, true);
            goto block0x0204250e;
            block0x02042504:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042500, 4, true);
            // The second call gets the incoming r3 and 5; the add of zero also sets the flags as
            // an add would.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7 + 0;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < ctx.R7;
            ctx.V = (int)((ctx.R7 ^ ctx.R1) & ctx.R1) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x0204250d;
            Recomp.PushActiveCall(0x0204250C);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204250C)) return;
            resume_0x0204250C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042500, 1, true);
            // Negation wraps; for example, a result of 2 becomes 0xFFFFFFFE, and the stored byte
            // is 0xFE.
            uint negSrc_020424e8 = ctx.R0;
            ctx.R0 = 0x00000000u - negSrc_020424e8;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = 0u >= negSrc_020424e8;
            ctx.V = (int)(negSrc_020424e8 & ctx.R0) < 0;
            // Both paths meet here with the byte to store in r0.
            block0x0204250e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02042500, 2, true);
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            uint curSp_020424e8 = ctx.R13;
            ctx.R3 = Memory.Read32(curSp_020424e8);
            ctx.R4 = Memory.Read32(curSp_020424e8 + 4);
            ctx.R5 = Memory.Read32(curSp_020424e8 + 8);
            ctx.R6 = Memory.Read32(curSp_020424e8 + 12);
            ctx.R7 = Memory.Read32(curSp_020424e8 + 16);
            uint newLr_020424e8 = Memory.Read32(curSp_020424e8 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(curSp_020424e8, 6, false);
            ctx.R13 = curSp_020424e8 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(newLr_020424e8, (newLr_020424e8 & 1) != 0);
            if ((newLr_020424e8 & ~1u) != entryLr_020424e8)
            {
                // A popped address at either block start continues inside this method instead of
                // returning.
                if ((newLr_020424e8 & ~1u) == 0x02042504) goto block0x02042504;
                if ((newLr_020424e8 & ~1u) == 0x0204250e) goto block0x0204250e;
                // The wrapped compare covers 0x020424EA through 0x02042511; any other target in
                // that span raises a jump error.
                if ((newLr_020424e8 & ~1u) - 0x020424EAu < 40u)
                    throw Recomp.JumpError("FUN_020424E8", 0x02042510, newLr_020424e8);
                uint retAddr_020424e8 = ctx.R14;
                Recomp.IndirectJump(ctx, newLr_020424e8);
                Recomp.TailJump(ctx, retAddr_020424e8, entryLr_020424e8);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((newLr_020424e8 & 1)) << 5), 0x000000FF);
        }

        // 0x02042514 - 0x0204252B (24 bytes)
        public static void FUN_02042514(RecompContext ctx)
        {
            // This routine has no stack frame. It stores the low byte of r2-r3 at [r1], then
            // stores at [r0] the negation of r3 halved toward zero, or 0 when r3 is zero. Example:
            // r2=10 and r3=5 store 5 at [r1] and 0xFE (-2) at [r0]; r3=-5 gives -4 >> 1 = -2,
            // which negates to 2.
            Recomp.NoteEntry(0x02042514);
            uint entryLr_02042514 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02042520)) goto block0x02042520;
                if (Recomp.TakePendingResume(0x02042528)) goto block0x02042528;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042500, 4, true);
            Recomp.NoteBlock(ctx, 0x02042514);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02042514);
            // r2 is overwritten with the difference, so callers do not get the incoming r2 back.
            ctx.R2 = ctx.R2 - ctx.R3;
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            // The zero test on r3 chooses between the halving path and a plain 0; both paths give
            // 0 when r3 is 0.
            ctx.Z = ctx.R3 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02042520, true);
                goto block0x02042520;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042500, 2, true);
            ctx.R1 = 0x00000000u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02042528, true);
            goto block0x02042528;
            block0x02042520:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042520, 4, true);
            // The sign bit is added before the shift so that the halving rounds toward zero for
            // negative r3.
            ctx.R1 = ctx.R3 >> 31;
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R1 = (uint)((int)ctx.R1 >> 1);
            uint negSrc_02042514 = ctx.R1;
            ctx.R1 = 0x00000000u - negSrc_02042514;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = 0u >= negSrc_02042514;
            ctx.V = (int)(negSrc_02042514 & ctx.R1) < 0;
            block0x02042528:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042520, 2, true);
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // With no frame, the return goes straight through r14, which must still hold the
            // caller's return address.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != entryLr_02042514)
            {
                if ((ctx.R14 & ~1u) == 0x02042520) goto block0x02042520;
                if ((ctx.R14 & ~1u) == 0x02042528) goto block0x02042528;
                // The wrapped compare covers 0x02042516 through 0x0204252B; any other target in
                // that span raises a jump error.
                if ((ctx.R14 & ~1u) - 0x02042516u < 22u)
                    throw Recomp.JumpError("FUN_02042514", 0x0204252a, ctx.R14);
                uint jmpTgt_02042514 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, jmpTgt_02042514, entryLr_02042514);
            }
            // Thumb state for the return comes from bit 0 of r14, as at the other exits.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 1)) << 5), 0x000000FF);
        }
    }
}
