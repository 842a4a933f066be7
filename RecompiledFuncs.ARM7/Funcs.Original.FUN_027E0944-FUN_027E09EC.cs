/*
 * Runs four guest ARM7 Thumb routines as C# over the shared RecompContext registers and flags, the
 * emulated Memory and the global Scheduler cycle count. Each routine has the same shape: an
 * optional jump to a resume point, cycle charging and event polling, a push of registers onto the
 * guest stack at R13, and a call to FUN_027E0228 with R0 = 0x8000. A fixed sequence of calls
 * follows, with arguments placed in R0 to R3. The first two routines read a halfword from the
 * stack-top slot whose address FUN_027E0C60 received in R2, and continue only when its bit 6 is
 * set. Every routine ends by popping the saved registers and a return address. If that address
 * matches the incoming R14 it returns normally; otherwise it throws for addresses inside its own
 * body, and hands any other target to Recomp.IndirectJump and TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Keeps the R0 argument in R5 across the calls. It returns 1 in R0 when bit 6 of the
        /// halfword at the stack top is set after the first FUN_027E0C60 call, and the second call
        /// is then made. It returns 0 when that bit is clear. The 1 comes from R6, which is set
        /// before the calls.
        /// </summary>
        public static void FUN_027E0944(RecompContext ctx) {
            Recomp.NoteEntry(41814340u);
            // This is the caller's R14 with bit 0, the Thumb bit, cleared. The epilogue compares
            // the popped address against it to tell an ordinary return from a jump elsewhere.
            uint returnToken = ctx.R14 & ~1u;
            // When a resume is pending, control enters at the first listed address that
            // TakePendingResume accepts and skips the prologue, so the pushes are not repeated.
            // 41814352 is 0x027E0950, the return point of the first call; the last two addresses
            // are block starts that the epilogue switch also uses.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41814352u)) goto block_1;
                if (Recomp.TakePendingResume(41814368u)) goto block_4;
                if (Recomp.TakePendingResume(41814390u)) goto block_8;
                if (Recomp.TakePendingResume(41814394u)) goto block_10;
                if (Recomp.TakePendingResume(41814396u)) goto block_11;
            }
            // Charges the entry block's cost before comparing against Scheduler.NextEvent. Once
            // the count has reached it, pending events are handled with the entry address as the
            // current location.
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 41814340u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41814340u);
            // Emulates a push of R2 to R6 and R14: six words are stored upward from R13 minus 24,
            // so R2 lands at the new stack top and R14 at the highest address. SequentialSaving
            // refunds cycles for the sequential stores, and R13 is lowered only after every write.
            uint local0 = ctx.R13 - 24;
            Memory.Write32(local0, ctx.R2);
            Memory.Write32(local0 + 4, ctx.R3);
            Memory.Write32(local0 + 8, ctx.R4);
            Memory.Write32(local0 + 12, ctx.R5);
            Memory.Write32(local0 + 16, ctx.R6);
            Memory.Write32(local0 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(local0, 6);
            ctx.R13 -= 24;
            // Copying by adding zero makes the overflow expression zero, so V is always cleared
            // here; the argument then lives in R5.
            uint copy0 = ctx.R0 + 0u;
            ctx.V = (int)((ctx.R0 ^ copy0) & (0u ^ copy0)) < 0;
            ctx.R5 = copy0;
            ctx.R0 = 2u;
            // A logical shift left by 14 turns 2 into 0x8000, leaving N and Z clear. C takes bit
            // 18 of the old value (32 minus 14), which is 0 for 2.
            uint shifted = ctx.R0 << 14;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            ctx.C = (ctx.R0 & 0x40000u) != 0u;
            ctx.R0 = shifted;
            Scheduler.Cycles += 18;
            // 41814353 is 0x027E0950 with bit 0 set to mark Thumb. The active-call entry and
            // TryResumeAt use the same address without that bit.
            ctx.R14 = 41814353u;
            Recomp.PushActiveCall(41814352u);
            FUN_027E0228(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this frame continues only when TryResumeAt accepts
            // this return point. Otherwise it returns at once without popping, leaving the guest
            // stack as pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814352u)) {
                return;
            }
            block_1:;
            Scheduler.Cycles += 16;
            ctx.R0 = 134u;
            ctx.R1 = 64u;
            // R2 gets the stack top, which is the slot holding the saved R2 word. FUN_027E0C60
            // receives that address, the halfword read after the call comes from it, and the
            // epilogue reloads R2 from the same slot.
            ctx.R2 = ctx.R13;
            ctx.R3 = 1u;
            ctx.R4 = 134u;
            ctx.R6 = 1u;
            ctx.N = (int)ctx.R6 < 0;
            ctx.Z = ctx.R6 == 0u;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814369u;
            Recomp.PushActiveCall(41814368u);
            FUN_027E0C60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814368u)) {
                return;
            }
            block_4:;
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R13;
            ctx.R0 = Loads.Halfword(ctx.R0);
            // Shifting left by 25 and then right by 31 isolates bit 6 of the halfword: 0x0040
            // becomes 0x80000000 and then 1. C takes bit 30 of the shifted value, which is bit 5
            // of the halfword.
            ctx.R0 = ctx.R0 << 25;
            uint flagBit = ctx.R0 >> 31;
            ctx.Z = flagBit == 0u;
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            ctx.R0 = flagBit;
            // When bit 6 is clear, the second call is skipped and the routine returns 0.
            if (ctx.Z) {
                Scheduler.Cycles += 18;
                goto block_10;
            }
            Scheduler.Cycles += 12;
            // The second FUN_027E0C60 call gets R0 = R4 (134 unless the first call changed R4), R1
            // = 80, R2 = the original argument held in R5, and R3 = 3.
            ctx.R0 = ctx.R4;
            ctx.R1 = 80u;
            uint copy1 = ctx.R5 + 0u;
            ctx.C = copy1 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ copy1) & (0u ^ copy1)) < 0;
            ctx.R2 = copy1;
            ctx.R3 = 3u;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0u;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814391u;
            Recomp.PushActiveCall(41814390u);
            FUN_027E0C60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814390u)) {
                return;
            }
            block_8:;
            Scheduler.Cycles += 4;
            // Returns R6 in R0. Adding zero leaves C and V clear, and N and Z follow the value.
            uint copy2 = ctx.R6 + 0u;
            ctx.N = (int)copy2 < 0;
            ctx.Z = copy2 == 0u;
            ctx.C = copy2 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ copy2) & (0u ^ copy2)) < 0;
            ctx.R0 = copy2;
            Scheduler.Cycles += 18;
            goto block_11;
            // This block serves the bit-clear path and the epilogue target 0x027E097A. It returns
            // 0 with Z set and N clear.
            block_10:;
            Scheduler.Cycles += 2;
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            block_11:;
            Scheduler.Cycles += 10;
            // Pops five words back into R2 to R6. R2 is read from the slot whose address the
            // callees received, so it need not equal the caller's R2.
            uint local2 = ctx.R13;
            uint local1 = local2;
            ctx.R2 = Memory.Read32(local1);
            ctx.R3 = Memory.Read32(local1 + 4);
            ctx.R4 = Memory.Read32(local1 + 8);
            ctx.R5 = Memory.Read32(local1 + 12);
            ctx.R6 = Memory.Read32(local1 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(local1, 5);
            ctx.R13 = local2 + 20;
            // Pops the saved R14 into R3 and keeps a copy as popTarget. R3 therefore ends up
            // holding the return address rather than the word just restored into it.
            uint local4 = ctx.R13;
            uint local3 = local4;
            ctx.R3 = Memory.Read32(local3);
            uint popTarget = ctx.R3;
            ctx.R13 = local4 + 4;
            // Charges the branch to the popped address, taking its Thumb bit into account.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0);
            if ((ctx.R3 & ~1u) == returnToken) {
                goto block_13;
            }
            // The two listed addresses are block starts in this routine, and control jumps
            // straight to them. Any other address from 0x027E0946 up to 0x027E0981 throws as a
            // jump into the body. Addresses below 0x027E0946 wrap to large unsigned values, so
            // they fail the range check.
            switch (ctx.R3 & ~1u) {
                case 41814394u: goto block_10;
                case 41814396u: goto block_11;
                default:
                    if (((ctx.R3 & ~1u) - 41814342u) < 60u)
                        throw Recomp.JumpError("FUN_027E0944", 41814400u, ctx.R3);
                    break;
            }
            // An address outside the routine goes through IndirectJump. TailJump is then called
            // with the R14 from before that jump and the incoming return token; if it returns, the
            // CPSR update below still runs.
            uint tailReturn = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R3);
            Recomp.TailJump(ctx, tailReturn, returnToken);
        block_13:;
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped return address. It
            // leaves all other CPSR bits unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popTarget & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Uses the same prologue and bit-6 test as FUN_027E0944 but saves only R3 to R5 and R14.
        /// When the bit is set it calls FUN_027E065C, then FUN_027E0668 with 6 and 80, then
        /// FUN_027E0674 with the argument and 3, then FUN_027E0680. It returns R4 in R0 on that
        /// path, and 0 otherwise.
        /// </summary>
        public static void FUN_027E0984(RecompContext ctx) {
            Recomp.NoteEntry(41814404u);
            uint returnToken = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41814416u)) goto block_0;
                if (Recomp.TakePendingResume(41814430u)) goto block_3;
                if (Recomp.TakePendingResume(41814444u)) goto block_4;
                if (Recomp.TakePendingResume(41814452u)) goto block_5;
                if (Recomp.TakePendingResume(41814460u)) goto block_6;
                if (Recomp.TakePendingResume(41814464u)) goto block_7;
                if (Recomp.TakePendingResume(41814468u)) goto block_9;
                if (Recomp.TakePendingResume(41814470u)) goto block_10;
            }
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 41814404u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41814404u);
            // Four words, R3 to R5 and R14, are stored upward from R13 minus 16. The saved R3
            // therefore sits at the stack top that R2 later points at.
            uint local0 = ctx.R13 - 16;
            Memory.Write32(local0, ctx.R3);
            Memory.Write32(local0 + 4, ctx.R4);
            Memory.Write32(local0 + 8, ctx.R5);
            Memory.Write32(local0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(local0, 4);
            ctx.R13 -= 16;
            uint copy0 = ctx.R0 + 0u;
            ctx.V = (int)((ctx.R0 ^ copy0) & (0u ^ copy0)) < 0;
            ctx.R5 = copy0;
            ctx.R0 = 2u;
            uint shifted = ctx.R0 << 14;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            ctx.C = (ctx.R0 & 0x40000u) != 0u;
            ctx.R0 = shifted;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814417u;
            Recomp.PushActiveCall(41814416u);
            FUN_027E0228(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814416u)) {
                return;
            }
            block_0:;
            Scheduler.Cycles += 14;
            ctx.R0 = 134u;
            ctx.R1 = 64u;
            ctx.R2 = ctx.R13;
            ctx.R3 = 1u;
            // R4 = 1 plays the role R6 has in FUN_027E0944: it is copied to R0 on the bit-set path
            // after four further calls.
            ctx.R4 = 1u;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0u;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814431u;
            Recomp.PushActiveCall(41814430u);
            FUN_027E0C60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814430u)) {
                return;
            }
            block_3:;
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R13;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R0 << 25;
            uint flagBit = ctx.R0 >> 31;
            ctx.N = (int)flagBit < 0;
            ctx.Z = flagBit == 0u;
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            ctx.R0 = flagBit;
            if (ctx.Z) {
                Scheduler.Cycles += 18;
                goto block_9;
            }
            // On the bit-set path, FUN_027E065C receives R0 as left by the test, which is the
            // extracted bit, 1.
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814445u;
            Recomp.PushActiveCall(41814444u);
            FUN_027E065C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814444u)) {
                return;
            }
            block_4:;
            Scheduler.Cycles += 8;
            ctx.R0 = 6u;
            ctx.R1 = 80u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814453u;
            Recomp.PushActiveCall(41814452u);
            FUN_027E0668(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814452u)) {
                return;
            }
            block_5:;
            Scheduler.Cycles += 8;
            // The original argument, kept in R5, goes to FUN_027E0674 with R1 = 3.
            uint copy1 = ctx.R5 + 0u;
            ctx.C = copy1 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ copy1) & (0u ^ copy1)) < 0;
            ctx.R0 = copy1;
            ctx.R1 = 3u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814461u;
            Recomp.PushActiveCall(41814460u);
            FUN_027E0674(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814460u)) {
                return;
            }
            block_6:;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814465u;
            Recomp.PushActiveCall(41814464u);
            FUN_027E0680(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814464u)) {
                return;
            }
            block_7:;
            Scheduler.Cycles += 4;
            uint copy2 = ctx.R4 + 0u;
            ctx.N = (int)copy2 < 0;
            ctx.Z = copy2 == 0u;
            ctx.C = copy2 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ copy2) & (0u ^ copy2)) < 0;
            ctx.R0 = copy2;
            Scheduler.Cycles += 18;
            goto block_10;
            block_9:;
            Scheduler.Cycles += 2;
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            block_10:;
            Scheduler.Cycles += 10;
            // Reloads R3 to R5 from three words. R3 is overwritten right after by the popped
            // return address.
            uint local2 = ctx.R13;
            uint local1 = local2;
            ctx.R3 = Memory.Read32(local1);
            ctx.R4 = Memory.Read32(local1 + 4);
            ctx.R5 = Memory.Read32(local1 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(local1, 3);
            ctx.R13 = local2 + 12;
            uint local4 = ctx.R13;
            uint local3 = local4;
            ctx.R3 = Memory.Read32(local3);
            uint popTarget = ctx.R3;
            ctx.R13 = local4 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0);
            if ((ctx.R3 & ~1u) == returnToken) {
                goto block_12;
            }
            switch (ctx.R3 & ~1u) {
                case 41814468u: goto block_9;
                case 41814470u: goto block_10;
                default:
                    // Addresses 0x027E0986 through 0x027E09CB, other than the two block starts
                    // above, throw as jumps into the body.
                    if (((ctx.R3 & ~1u) - 41814406u) < 70u)
                        throw Recomp.JumpError("FUN_027E0984", 41814474u, ctx.R3);
                    break;
            }
            uint tailReturn = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R3);
            Recomp.TailJump(ctx, tailReturn, returnToken);
        block_12:;
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popTarget & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Keeps the R0 argument in R4 and calls FUN_027E0228 with R0 = 0x8000. It then calls
        /// FUN_027E0C60 with R0 = 134, R1 = 0, R2 = the argument and R3 = 1, and returns R0 as
        /// FUN_027E0C60 left it. It has no bit test and no internal jump targets.
        /// </summary>
        public static void FUN_027E09CC(RecompContext ctx) {
            Recomp.NoteEntry(41814476u);
            uint returnToken = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41814488u)) goto block_0;
                if (Recomp.TakePendingResume(41814500u)) goto block_1;
            }
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 41814476u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41814476u);
            // Pushes R4 and R14 as two words starting at R13 minus 8.
            uint local0 = ctx.R13 - 8;
            Memory.Write32(local0, ctx.R4);
            Memory.Write32(local0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(local0, 2);
            ctx.R13 -= 8;
            uint copy0 = ctx.R0 + 0u;
            ctx.V = (int)((ctx.R0 ^ copy0) & (0u ^ copy0)) < 0;
            ctx.R4 = copy0;
            ctx.R0 = 2u;
            uint shifted = ctx.R0 << 14;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            ctx.C = (ctx.R0 & 0x40000u) != 0u;
            ctx.R0 = shifted;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814489u;
            Recomp.PushActiveCall(41814488u);
            FUN_027E0228(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814488u)) {
                return;
            }
            block_0:;
            Scheduler.Cycles += 12;
            ctx.R0 = 134u;
            ctx.R1 = 0u;
            uint copy1 = ctx.R4 + 0u;
            ctx.C = copy1 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ copy1) & (0u ^ copy1)) < 0;
            ctx.R2 = copy1;
            ctx.R3 = 1u;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0u;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814501u;
            Recomp.PushActiveCall(41814500u);
            FUN_027E0C60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814500u)) {
                return;
            }
            block_1:;
            Scheduler.Cycles += 10;
            uint local2 = ctx.R13;
            uint local1 = local2;
            ctx.R4 = Memory.Read32(local1);
            ctx.R13 = local2 + 4;
            uint local4 = ctx.R13;
            uint local3 = local4;
            ctx.R3 = Memory.Read32(local3);
            uint popTarget = ctx.R3;
            ctx.R13 = local4 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0);
            // A non-matching target from 0x027E09CE to 0x027E09E9 throws. Any other target goes
            // through IndirectJump and TailJump, after which the CPSR update still runs.
            if ((ctx.R3 & ~1u) != returnToken) {
                if (((ctx.R3 & ~1u) - 41814478u) < 28u)
                    throw Recomp.JumpError("FUN_027E09CC", 41814504u, ctx.R3);
                uint tailReturn = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, tailReturn, returnToken);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popTarget & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Keeps the R0 argument in R4 and calls FUN_027E0228 with R0 = 0x8000. It then runs
        /// FUN_027E065C, FUN_027E0668 with 6 and 0, FUN_027E0674 with the argument and 1, and
        /// FUN_027E0680. This is the chain FUN_027E0984 runs on its bit-set path, but without the
        /// read and test. R0 on return is whatever FUN_027E0680 left.
        /// </summary>
        public static void FUN_027E09EC(RecompContext ctx) {
            Recomp.NoteEntry(41814508u);
            uint returnToken = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41814520u)) goto block_0;
                if (Recomp.TakePendingResume(41814524u)) goto block_1;
                if (Recomp.TakePendingResume(41814532u)) goto block_2;
                if (Recomp.TakePendingResume(41814540u)) goto block_3;
                if (Recomp.TakePendingResume(41814544u)) goto block_4;
            }
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 41814508u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41814508u);
            uint local0 = ctx.R13 - 8;
            Memory.Write32(local0, ctx.R4);
            Memory.Write32(local0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(local0, 2);
            ctx.R13 -= 8;
            uint copy0 = ctx.R0 + 0u;
            ctx.V = (int)((ctx.R0 ^ copy0) & (0u ^ copy0)) < 0;
            ctx.R4 = copy0;
            ctx.R0 = 2u;
            uint shifted = ctx.R0 << 14;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            ctx.C = (ctx.R0 & 0x40000u) != 0u;
            ctx.R0 = shifted;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814521u;
            Recomp.PushActiveCall(41814520u);
            FUN_027E0228(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814520u)) {
                return;
            }
            block_0:;
            // FUN_027E065C receives R0 as FUN_027E0228 returned it, since nothing is loaded first.
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814525u;
            Recomp.PushActiveCall(41814524u);
            FUN_027E065C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814524u)) {
                return;
            }
            block_1:;
            Scheduler.Cycles += 8;
            ctx.R0 = 6u;
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814533u;
            Recomp.PushActiveCall(41814532u);
            FUN_027E0668(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814532u)) {
                return;
            }
            block_2:;
            Scheduler.Cycles += 8;
            uint copy1 = ctx.R4 + 0u;
            ctx.C = copy1 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ copy1) & (0u ^ copy1)) < 0;
            ctx.R0 = copy1;
            ctx.R1 = 1u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814541u;
            Recomp.PushActiveCall(41814540u);
            FUN_027E0674(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814540u)) {
                return;
            }
            block_3:;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 18;
            ctx.R14 = 41814545u;
            Recomp.PushActiveCall(41814544u);
            FUN_027E0680(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814544u)) {
                return;
            }
            block_4:;
            Scheduler.Cycles += 10;
            uint local2 = ctx.R13;
            uint local1 = local2;
            ctx.R4 = Memory.Read32(local1);
            ctx.R13 = local2 + 4;
            uint local4 = ctx.R13;
            uint local3 = local4;
            ctx.R3 = Memory.Read32(local3);
            uint popTarget = ctx.R3;
            ctx.R13 = local4 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0);
            if ((ctx.R3 & ~1u) != returnToken) {
                // Targets from 0x027E09EE to 0x027E0A15 fall inside this routine's body and throw.
                if (((ctx.R3 & ~1u) - 41814510u) < 40u)
                    throw Recomp.JumpError("FUN_027E09EC", 41814548u, ctx.R3);
                uint tailReturn = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, tailReturn, returnToken);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popTarget & 1u) << 5), 0xFF);
            return;
        }
    }
}
