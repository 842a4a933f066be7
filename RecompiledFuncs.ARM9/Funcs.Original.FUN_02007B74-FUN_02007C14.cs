/*
 * Six emulated ARM9 routines, each run against the shared RecompContext registers, Memory and the
 * Scheduler cycle counter, which HandleEvents services once Cycles reaches NextEvent.
 * FUN_02007BA0, FUN_02007BD8 and FUN_02007BE8 work on one record reached through the pointer at
 * [R1+4], whose words at +4, +8 and +12 act as a lower bound, an upper bound and a current value.
 * FUN_02007BA0 moves the current value, and the other two report distances from the lower bound
 * through the out pointer in R2. FUN_02007B74 chains two calls, FUN_02007BF8 clears a seven-word
 * block after a call, and FUN_02007C14 zeroes one word. Every routine ends by branching to its
 * return address; when that is not the caller's link, it may land back inside the routine, throw
 * for other addresses in its range, or tail-jump elsewhere.
 */
#pragma warning disable IDE1006

using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns in R0 the nonzero result of FUN_020079F4, or, when that is zero, the result of
        /// FUN_02007A6C. It saves R3, R4, R5 and LR, keeps the incoming R0 and R1 in R5 and R4 for
        /// the second call, and reserves an 8-byte frame: [sp] holds a zero stack argument and
        /// [sp+4] is an out slot passed in R3.
        /// </summary>
        public static void FUN_02007B74(RecompContext ctx) {
            NoteEntry(0x02007B74);
            var link = ctx.R14 & ~1u;
            // A pending resume at either call-return address skips straight to the code after that
            // call, without rerunning the prologue.
            if (HasPendingResume) {
                if (TakePendingResume(0x02007B8A)) goto __land_0;
                if (TakePendingResume(0x02007B9A)) goto __land_1;
            }
            Scheduler.Cycles += FetchCycles(0x02007B60, 6, true) + FetchCycles(0x02007B80, 5, true);
            NoteBlock(ctx, 0x02007B74);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02007B74);
            var sp = ctx.R13;
            var ea = sp - 0x10;
            Memory.Write32(ea, ctx.R3);
            Memory.Write32(ea + 4, ctx.R4);
            Memory.Write32(ea + 8, ctx.R5);
            Memory.Write32(ea + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(ea, 4, true);
            ctx.R13 = sp - 16;
            ctx.R13 = ctx.R13 - 8;
            ctx.R4 = ctx.R1;
            ctx.R1 = 0;
            // [sp] gets 0 as the fifth argument of FUN_020079F4; R1-R3 shift down so the callee
            // sees the original R2 and R3 as its second and third arguments and sp+4 as an out
            // pointer in R3.
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = ctx.R2;
            ctx.R2 = ctx.R3;
            ctx.R3 = ctx.R13 + 4;
            // Adding 0 copies R0 into R5 and sets flags as a MOVS would: N and Z from the value, C
            // and V cleared.
            var lhs = ctx.R0;
            uint rhs = 0;
            uint res = lhs + rhs;
            ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R5 = res;
            Scheduler.Cycles += JumpCycles(0x020079F4, true);
            // LR gets the return address with bit 0 set, so the return stays in Thumb state.
            ctx.R14 = 0x02007B8B;
            PushActiveCall(0x02007B8A);
            Funcs.FUN_020079F4(ctx);
            PopActiveCall();
            // If the callee is unwinding and this call's return point is not where it resumes, the
            // routine exits at once without running its epilogue.
            if (IsUnwinding && !TryResumeAt(0x02007B8A)) return;
        __land_0:
            Scheduler.Cycles += FetchCycles(0x02007B80, 2, true);
            var lhs_1 = ctx.R0;
            uint rhs_1 = 0;
            uint res_1 = lhs_1 - rhs_1;
            // A nonzero result from the first call branches past the second call and becomes the
            // return value.
            ctx.N = (int)res_1 < 0; ctx.Z = res_1 == 0; ctx.C = lhs_1 >= rhs_1;
            ctx.V = (int)((lhs_1 ^ rhs_1) & (lhs_1 ^ res_1)) < 0;
            if (!ctx.Z) Scheduler.Cycles += JumpCycles(0x02007B9A, true);
            else {
                Scheduler.Cycles += FetchCycles(0x02007B80, 6, true);
                // R2 gets the value FUN_020079F4 wrote through [sp+4]. R3 gets [sp+24], which lies
                // above the 8-byte frame and the 16 bytes of saved registers, so it is this
                // routine's own first stack argument. R0 and R1 are then restored from R5 and R4.
                ctx.R2 = Word(ctx.R13 + 4);
                ctx.R3 = Word(ctx.R13 + 24);
                ctx.R0 = ctx.R5;
                var lhs_2 = ctx.R4;
                uint rhs_2 = 0;
                uint res_2 = lhs_2 + rhs_2;
                ctx.N = (int)res_2 < 0; ctx.Z = res_2 == 0; ctx.C = res_2 < lhs_2;
                ctx.V = (int)((lhs_2 ^ res_2) & (rhs_2 ^ res_2)) < 0;
                ctx.R1 = res_2;
                Scheduler.Cycles += JumpCycles(0x02007A6C, true);
                ctx.R14 = 0x02007B9B;
                PushActiveCall(0x02007B9A);
                Funcs.FUN_02007A6C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02007B9A)) return;
            }
        __land_1:
            uint target;
            // The epilogue drops the local frame and pops R3, R4, R5 and the saved LR as the
            // branch target. A target equal to the caller's link breaks out normally, and the
            // second call's return point reruns this epilogue. Any other address inside the
            // routine throws, and one outside is taken as an indirect jump followed by a tail
            // jump.
            while (true) {
                Scheduler.Cycles += 1 + FetchCycles(0x02007B80, 2, true);
                ctx.R13 = ctx.R13 + 8;
                var ea_1 = ctx.R13;
                var lp = ea_1;
                ctx.R3 = Memory.Read32(lp);
                ctx.R4 = Memory.Read32(lp + 4);
                ctx.R5 = Memory.Read32(lp + 8);
                target = Memory.Read32(lp + 12);
                Scheduler.Cycles -= SequentialSaving(lp, 4, false);
                ctx.R13 = ea_1 + 16;
                Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != link) {
                    if ((target & ~1u) == 0x02007B9A) continue;
                    if ((target & ~1u) is >= 0x02007B76 and <= 0x02007B9C) throw JumpError("FUN_02007B74", 0x02007B9C, target);
                    var __tail_link = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, __tail_link, link);
                }
                break;
            }
            // CPSR bit 5, the Thumb bit, follows bit 0 of the popped target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Moves the current value of the record at [R1+4] by the signed offset stored at *R2, from
        /// a base chosen by R3: 0 uses [rec+4], 1 uses [rec+12], 2 uses [rec+8], and any other
        /// value falls back to [rec+12]. If the sum lies within [rec+4]..[rec+8] inclusive,
        /// compared signed, it is stored and 0 is returned; otherwise nothing is stored and 6 is
        /// returned. Example: R3 = 2, *R2 = 0xFFFFFFF0, [rec+8] = 0x200 and [rec+4] = 0x100 give
        /// 0x1F0, which is accepted.
        /// </summary>
        public static void FUN_02007BA0(RecompContext ctx) {
            NoteEntry(0x02007BA0);
            var link = ctx.R14 & ~1u;
            // A pending resume that matches any of the routine's branch targets enters at that
            // label directly.
            if (HasPendingResume) {
                if (TakePendingResume(0x02007BB2)) goto __land_0;
                if (TakePendingResume(0x02007BB6)) goto __land_1;
                if (TakePendingResume(0x02007BBA)) goto __land_2;
                if (TakePendingResume(0x02007BBC)) goto __land_3;
                if (TakePendingResume(0x02007BCA)) goto __land_4;
                if (TakePendingResume(0x02007BCE)) goto __land_5;
            }
            Scheduler.Cycles += FetchCycles(0x02007BA0, 4, true);
            NoteBlock(ctx, 0x02007BA0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02007BA0);
            ctx.R0 = Word(ctx.R1 + 4);
            ctx.R1 = Word(ctx.R2);
            var lhs = ctx.R3;
            uint rhs = 0;
            uint res = lhs - rhs;
            ctx.Z = res == 0;
            // Only Z is computed for these selector tests; every later flag read is preceded by a
            // fresh write of that flag.
            if (ctx.Z) Scheduler.Cycles += JumpCycles(0x02007BB2, true);
            else {
                Scheduler.Cycles += FetchCycles(0x02007BA0, 2, true);
                var lhs_1 = ctx.R3;
                uint rhs_1 = 1;
                uint res_1 = lhs_1 - rhs_1;
                ctx.Z = res_1 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02007BB6, true);
                    goto __land_1;
                }
                Scheduler.Cycles += FetchCycles(0x02007BA0, 2, true);
                var lhs_2 = ctx.R3;
                uint rhs_2 = 2;
                uint res_2 = lhs_2 - rhs_2;
                ctx.Z = res_2 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02007BBA, true);
                    goto __land_2;
                }
                // A selector other than 0, 1 or 2 takes the same path as 1.
                Scheduler.Cycles += FetchCycles(0x02007BA0, 1, true);
                Scheduler.Cycles += JumpCycles(0x02007BB6, true);
                goto __land_1;
            }
        __land_0:
            Scheduler.Cycles += FetchCycles(0x02007BA0, 2, true);
            ctx.R3 = Word(ctx.R0 + 4);
            Scheduler.Cycles += JumpCycles(0x02007BBC, true);
            goto __land_3;
        __land_1:
            Scheduler.Cycles += FetchCycles(0x02007BA0, 2, true);
            ctx.R3 = Word(ctx.R0 + 12);
            Scheduler.Cycles += JumpCycles(0x02007BBC, true);
            goto __land_3;
        __land_2:
            Scheduler.Cycles += FetchCycles(0x02007BA0, 1, true);
            ctx.R3 = Word(ctx.R0 + 8);
        __land_3:
            Scheduler.Cycles += FetchCycles(0x02007BA0, 2, true) + FetchCycles(0x02007BC0, 2, true);
            // R1 becomes the candidate value, offset plus base, with unsigned wraparound so a
            // negative offset subtracts.
            ctx.R1 = ctx.R1 + ctx.R3;
            ctx.R3 = Word(ctx.R0 + 4);
            var lhs_3 = ctx.R1;
            uint rhs_3 = ctx.R3;
            uint res_3 = lhs_3 - rhs_3;
            ctx.N = (int)res_3 < 0; ctx.C = lhs_3 >= rhs_3;
            ctx.V = (int)((lhs_3 ^ rhs_3) & (lhs_3 ^ res_3)) < 0;
            // A signed less-than against the lower bound [rec+4] (N != V) rejects the candidate.
            if (ctx.N != ctx.V) Scheduler.Cycles += JumpCycles(0x02007BCA, true);
            else {
                Scheduler.Cycles += FetchCycles(0x02007BC0, 3, true);
                ctx.R3 = Word(ctx.R0 + 8);
                var lhs_4 = ctx.R1;
                uint rhs_4 = ctx.R3;
                uint res_4 = lhs_4 - rhs_4;
                ctx.N = (int)res_4 < 0; ctx.Z = res_4 == 0; ctx.C = lhs_4 >= rhs_4;
                ctx.V = (int)((lhs_4 ^ rhs_4) & (lhs_4 ^ res_4)) < 0;
                // A signed less-or-equal against the upper bound [rec+8] accepts the candidate; a
                // larger value falls through to the rejection path.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02007BCE, true);
                    goto __land_5;
                }
            }
        __land_4:
            Scheduler.Cycles += FetchCycles(0x02007BC0, 2, true);
            // The rejection path returns 6 in R0 by branching to LR.
            ctx.R0 = 6; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            var target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
            // A return address inside the routine is dispatched to its label, an unlisted one in
            // range throws, and one outside is followed as an indirect jump.
            if ((target & ~1u) != link) {
                switch (target & ~1u) {
                    case 0x02007BB2: goto __land_0;
                    case 0x02007BB6: goto __land_1;
                    case 0x02007BBA: goto __land_2;
                    case 0x02007BBC: goto __land_3;
                    case 0x02007BCA: goto __land_4;
                    case 0x02007BCE: goto __land_5;
                }
                if ((target & ~1u) is >= 0x02007BA2 and <= 0x02007BD4) throw JumpError("FUN_02007BA0", 0x02007BCC, target);
                var __tail_link = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, __tail_link, link);
            }
            // CPSR's Thumb bit follows bit 0 of LR.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        __land_5:
            while (true) {
                Scheduler.Cycles += FetchCycles(0x02007BC0, 4, true);
                // The accepted value goes both to the record's current slot [rec+12] and back
                // through R2 for the caller, and then 0 is returned.
                Memory.Write32(ctx.R0 + 12, ctx.R1);
                Memory.Write32(ctx.R2, ctx.R1);
                ctx.R0 = 0; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                var __aux_0 = ctx.R14;
                Scheduler.Cycles += JumpCycles(__aux_0, (__aux_0 & 1) != 0);
                if ((__aux_0 & ~1u) == link) {
                    break;
                }
                switch (__aux_0 & ~1u) {
                    case 0x02007BB2: goto __land_0;
                    case 0x02007BB6: goto __land_1;
                    case 0x02007BBA: goto __land_2;
                    case 0x02007BBC: goto __land_3;
                    case 0x02007BCA: goto __land_4;
                    // Returning to this block's own address reruns the stores.
                    case 0x02007BCE: continue;
                }
                if ((__aux_0 & ~1u) is >= 0x02007BA2 and <= 0x02007BD4) throw JumpError("FUN_02007BA0", 0x02007BD4, __aux_0);
                var __tail_link = ctx.R14;
                IndirectJump(ctx, __aux_0);
                TailJump(ctx, __tail_link, link);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Writes [rec+8] - [rec+4] for the record at [R1+4] to *R2 and returns 0. With 0x200 and
        /// 0x100 the stored value is 0x100, and the subtraction wraps if [rec+8] is below [rec+4].
        /// </summary>
        public static void FUN_02007BD8(RecompContext ctx) {
            NoteEntry(0x02007BD8);
            var link = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02007BC0, 4, true) + FetchCycles(0x02007BE0, 3, true);
            NoteBlock(ctx, 0x02007BD8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02007BD8);
            ctx.R0 = Word(ctx.R1 + 4);
            ctx.R1 = Word(ctx.R0 + 8);
            ctx.R0 = Word(ctx.R0 + 4);
            var lhs = ctx.R1;
            uint rhs = ctx.R0;
            uint res = lhs - rhs;
            // Only C and V keep the subtraction's result; N and Z are overwritten by the MOVS that
            // sets R0 to 0.
            ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            ctx.R0 = res;
            Memory.Write32(ctx.R2, ctx.R0);
            ctx.R0 = 0; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            var target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != link) {
                if ((target & ~1u) is >= 0x02007BDA and <= 0x02007BE4) throw JumpError("FUN_02007BD8", 0x02007BE4, target);
                var __tail_link = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, __tail_link, link);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Works like FUN_02007BD8 but measures the current value: *R2 receives [rec+12] - [rec+4].
        /// After FUN_02007BA0 accepts 0x1F0 with a lower bound of 0x100, this reports 0xF0.
        /// </summary>
        public static void FUN_02007BE8(RecompContext ctx) {
            NoteEntry(0x02007BE8);
            var link = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02007BE0, 7, true);
            NoteBlock(ctx, 0x02007BE8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02007BE8);
            ctx.R0 = Word(ctx.R1 + 4);
            ctx.R1 = Word(ctx.R0 + 12);
            ctx.R0 = Word(ctx.R0 + 4);
            var lhs = ctx.R1;
            uint rhs = ctx.R0;
            uint res = lhs - rhs;
            ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            ctx.R0 = res;
            Memory.Write32(ctx.R2, ctx.R0);
            ctx.R0 = 0; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            var target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != link) {
                if ((target & ~1u) is >= 0x02007BEA and <= 0x02007BF4) throw JumpError("FUN_02007BE8", 0x02007BF4, target);
                var __tail_link = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, __tail_link, link);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_02007F38 with R0 unchanged, then zeroes seven words starting at the pointer
        /// read from [R0+32] before the call. R4 holds that pointer across the call and is restored
        /// from the stack on return.
        /// </summary>
        public static void FUN_02007BF8(RecompContext ctx) {
            NoteEntry(0x02007BF8);
            var link = ctx.R14 & ~1u;
            // When resuming at the call's return point, the prologue and the call are skipped.
            if (!HasPendingResume || !TakePendingResume(0x02007C00)) {
                Scheduler.Cycles += FetchCycles(0x02007BE0, 4, true);
                NoteBlock(ctx, 0x02007BF8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02007BF8);
                var sp = ctx.R13;
                var ea = sp - 8;
                Memory.Write32(ea, ctx.R4);
                Memory.Write32(ea + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(ea, 2, true);
                ctx.R13 = sp - 8;
                ctx.R4 = Word(ctx.R0 + 32);
                Scheduler.Cycles += JumpCycles(0x02007F38, true);
                ctx.R14 = 0x02007C01;
                PushActiveCall(0x02007C00);
                Funcs.FUN_02007F38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02007C00)) return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x02007C00, 9, true);
            // The seven stores of 0 clear 28 bytes from R4 onward, and the same 0 in R0 is the
            // return value.
            ctx.R0 = 0; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            Memory.Write32(ctx.R4, ctx.R0);
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            Memory.Write32(ctx.R4 + 12, ctx.R0);
            Memory.Write32(ctx.R4 + 16, ctx.R0);
            Memory.Write32(ctx.R4 + 20, ctx.R0);
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            var ea_2 = ctx.R13;
            var lp = ea_2;
            // This pops the saved R4 and the return target; CPSR's Thumb bit is later taken from
            // bit 0 of that target.
            ctx.R4 = Memory.Read32(lp);
            var target = Memory.Read32(lp + 4);
            Scheduler.Cycles -= SequentialSaving(lp, 2, false);
            ctx.R13 = ea_2 + 8;
            Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != link) {
                if ((target & ~1u) is >= 0x02007BFA and <= 0x02007C10) throw JumpError("FUN_02007BF8", 0x02007C10, target);
                var __tail_link = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, __tail_link, link);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Stores 0 to the word at R1 and returns 0 in R0.
        /// </summary>
        public static void FUN_02007C14(RecompContext ctx) {
            NoteEntry(0x02007C14);
            var link = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02007C00, 3, true);
            NoteBlock(ctx, 0x02007C14);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02007C14);
            ctx.R0 = 0; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            Memory.Write32(ctx.R1, ctx.R0);
            var target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != link) {
                // A return into the routine's own body throws, since it has no labels to land on.
                if ((target & ~1u) is >= 0x02007C16 and <= 0x02007C18) throw JumpError("FUN_02007C14", 0x02007C18, target);
                var __tail_link = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, __tail_link, link);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
