/*
 * Saves R1–R7 and R14 on the emulated stack, then works through a count of R2 units from the
 * address in R0 in pieces, calling FUN_03803FA8, FUN_03803FCC, FUN_03803E00 and FUN_03803D24 once
 * per piece. It first calls FUN_03803DD4 and goes straight to the epilogue if that returns zero in
 * R0. Otherwise R6 is loaded through the pointer word at 0x3804124, and each piece runs from R7
 * toward the next boundary set by the word at R6+36, but never past the count left in R5. A
 * non-zero word at R6 after a piece ends the loop early. The stack slots that held R1–R3 double as
 * locals, and the popped return target is dispatched to ra, an internal label or an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // 0x038040B0
        public static void FUN_038040B0(RecompContext ctx) {
            Recomp.NoteEntry(0x038040B0u);
            // Bit 0 is cleared so ra can be compared with popped return targets, which are masked
            // the same way.
            uint ra = ctx.R14 & ~1u;
            // A pending resume at one of these return addresses jumps straight to the label after
            // that call and skips the prologue; 0x3804118 lands on the loop test and 0x380411C on
            // the epilogue.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x38040BCu)) goto l0;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x38040CEu)) goto l1;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x38040DEu)) goto l2;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x38040E2u)) goto l3;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x38040F4u)) goto l4;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x3804100u)) goto l5;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x3804108u)) goto l6;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x3804118u)) goto l7;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x380411Cu)) goto l8;
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 0x038040B0u);
            // Pending scheduler events are serviced here and again at the loop head 0x38040CE, so
            // events can still run between pieces of a long loop.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x38040B0u);
            uint t0 = ctx.R13;
            uint t1 = unchecked(t0 - 32u);
            // Pushes eight words into the 32 bytes below SP, with R1 at the lowest address and R14
            // at offset 28, then gives back the sequential-access saving for the burst.
            Memory.Write32(t1, ctx.R1);
            Memory.Write32(unchecked(t1 + 4u), ctx.R2);
            Memory.Write32(unchecked(t1 + 8u), ctx.R3);
            Memory.Write32(unchecked(t1 + 12u), ctx.R4);
            Memory.Write32(unchecked(t1 + 16u), ctx.R5);
            Memory.Write32(unchecked(t1 + 20u), ctx.R6);
            Memory.Write32(unchecked(t1 + 24u), ctx.R7);
            Memory.Write32(unchecked(t1 + 28u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 8);
            ctx.R13 = unchecked(t0 - 32u);
            // R7 keeps the first address and advances with each piece. The second address, R1, is
            // kept at [SP], which is also the saved-R1 slot, so the epilogue restores the advanced
            // value into R1.
            ctx.R7 = ctx.R0;
            Memory.Write32(ctx.R13, ctx.R1);
            uint t2 = ctx.R2;
            uint t3 = 0u;
            // Adding zero copies R2 into R5 as the remaining count and sets N and Z from it. C and
            // V always come out false.
            uint t4 = unchecked(t2 + t3);
            ctx.N = (int)t4 < 0;
            ctx.Z = t4 == 0u;
            ctx.C = t4 < t2;
            ctx.V = unchecked((int)(((t2 ^ t4) & (t3 ^ t4))) < 0);
            ctx.R5 = t4;
            Scheduler.Cycles += 4L;
            // R14 holds the return address with bit 0 set. After the call, if an unwind is in
            // progress and TryResumeAt rejects this address, the function returns without doing
            // the rest.
            ctx.R14 = 0x38040BDu;
            Recomp.PushActiveCall(0x38040BCu);
            Funcs.FUN_03803DD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x38040BCu)) return;
            l0:
            Scheduler.Cycles += 4L;
            uint t5 = ctx.R0;
            uint t6 = 0u;
            uint t7 = unchecked(t5 - t6);
            ctx.N = (int)t7 < 0;
            ctx.Z = t7 == 0u;
            ctx.C = t5 >= t6;
            ctx.V = unchecked((int)(((t5 ^ t6) & (t5 ^ t7))) < 0);
            // A zero result from FUN_03803DD4 skips all work and goes to the epilogue with R0 = 0.
            if (ctx.Z) {
                Scheduler.Cycles += 4L;
                goto l8;
            }
            Scheduler.Cycles += 20L;
            // R6 stays fixed for the whole loop. The word at R6+36 goes to [SP+4] and that value
            // minus one goes to [SP+8], overwriting the saved R2 and R3 slots.
            ctx.R0 = Word(0x3804124u);
            ctx.R6 = Word(ctx.R0);
            ctx.R0 = Word(unchecked(ctx.R6 + 36u));
            Memory.Write32(unchecked(ctx.R13 + 4u), ctx.R0);
            ctx.R0 = unchecked(ctx.R0 - 1u);
            Memory.Write32(unchecked(ctx.R13 + 8u), ctx.R0);
            Scheduler.Cycles += 4L;
            // Entering at the loop test means a zero count in R5 exits at once, leaving R0 holding
            // the value minus one.
            goto l7;
            l1:
            Scheduler.Cycles += 18L;
            Recomp.NoteBlock(ctx, 0x38040CEu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x38040CEu);
            // Piece length = [SP+4] − (R7 AND [SP+8]). With 0x100 and R7 = 0x1F0 this is 0x100 −
            // 0xF0 = 0x10, the distance to the next multiple of 0x100. That holds whenever the
            // word at R6+36 is a power of two.
            ctx.R0 = Word(unchecked(ctx.R13 + 8u));
            ctx.R1 = ctx.R7;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = Word(unchecked(ctx.R13 + 4u));
            ctx.R4 = unchecked(ctx.R0 - ctx.R1);
            uint t8 = ctx.R4;
            uint t9 = ctx.R5;
            uint t10 = unchecked(t8 - t9);
            ctx.N = (int)t10 < 0;
            ctx.Z = t10 == 0u;
            ctx.C = t8 >= t9;
            ctx.V = unchecked((int)(((t8 ^ t9) & (t8 ^ t10))) < 0);
            // C set with Z clear means R4 > R5 unsigned, and only then is the piece clamped to R5.
            // With R4 = 0x10 and R5 = 8 the piece becomes 8.
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += 4L;
                goto l2;
            }
            Scheduler.Cycles += 2L;
            uint t11 = ctx.R5;
            uint t12 = 0u;
            uint t13 = unchecked(t11 + t12);
            ctx.N = (int)t13 < 0;
            ctx.Z = t13 == 0u;
            ctx.C = t13 < t11;
            ctx.V = unchecked((int)(((t11 ^ t13) & (t12 ^ t13))) < 0);
            ctx.R4 = t13;
            l2:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x38040E3u;
            Recomp.PushActiveCall(0x38040E2u);
            Funcs.FUN_03803FA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x38040E2u)) return;
            l3:
            Scheduler.Cycles += 22L;
            // Stores the word at R6+40, plus one, plus the piece length at offset 4 of the address
            // read from 0x3804128.
            ctx.R0 = Word(unchecked(ctx.R6 + 40u));
            ctx.R0 = unchecked(ctx.R0 + 1u);
            ctx.R1 = unchecked(ctx.R0 + ctx.R4);
            ctx.R0 = Word(0x3804128u);
            Memory.Write32(unchecked(ctx.R0 + 4u), ctx.R1);
            // R0 gets R7 and R1 gets 2 for FUN_03803FCC. N and Z follow the constant 2, so both
            // are false.
            uint t14 = ctx.R7;
            uint t15 = 0u;
            uint t16 = unchecked(t14 + t15);
            ctx.C = t16 < t14;
            ctx.V = unchecked((int)(((t14 ^ t16) & (t15 ^ t16))) < 0);
            ctx.R0 = t16;
            uint t17 = 0x2u;
            ctx.N = (int)t17 < 0;
            ctx.Z = t17 == 0u;
            ctx.R1 = t17;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x38040F5u;
            Recomp.PushActiveCall(0x38040F4u);
            Funcs.FUN_03803FCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x38040F4u)) return;
            l4:
            Scheduler.Cycles += 16L;
            // FUN_03803E00 gets the second address from [SP] in R0, 0 in R1, the piece length in
            // R2 and the word at 0x380412C in R3.
            ctx.R0 = Word(ctx.R13);
            ctx.R3 = Word(0x380412Cu);
            ctx.R1 = 0u;
            uint t18 = ctx.R4;
            uint t19 = 0u;
            uint t20 = unchecked(t18 + t19);
            ctx.N = (int)t20 < 0;
            ctx.Z = t20 == 0u;
            ctx.C = t20 < t18;
            ctx.V = unchecked((int)(((t18 ^ t20) & (t19 ^ t20))) < 0);
            ctx.R2 = t20;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x3804101u;
            Recomp.PushActiveCall(0x3804100u);
            Funcs.FUN_03803E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3804100u)) return;
            l5:
            Scheduler.Cycles += 10L;
            ctx.R0 = Word(unchecked(ctx.R6 + 44u));
            uint t21 = 0u;
            ctx.N = (int)t21 < 0;
            ctx.Z = t21 == 0u;
            ctx.R1 = t21;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x3804109u;
            Recomp.PushActiveCall(0x3804108u);
            Funcs.FUN_03803D24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3804108u)) return;
            l6:
            Scheduler.Cycles += 8L;
            // A non-zero word at R6 leaves for the epilogue before the addresses and count are
            // advanced, with R0 holding that word.
            ctx.R0 = Word(ctx.R6);
            uint t22 = ctx.R0;
            uint t23 = 0u;
            uint t24 = unchecked(t22 - t23);
            ctx.N = (int)t24 < 0;
            ctx.Z = t24 == 0u;
            ctx.C = t22 >= t23;
            ctx.V = unchecked((int)(((t22 ^ t23) & (t22 ^ t24))) < 0);
            if (!ctx.Z) {
                Scheduler.Cycles += 4L;
                goto l8;
            }
            Scheduler.Cycles += 12L;
            // Both addresses move forward by the piece length and the count drops by it. Since R4
            // never exceeds R5 after the clamp, R5 cannot wrap below zero.
            ctx.R0 = Word(ctx.R13);
            ctx.R7 = unchecked(ctx.R7 + ctx.R4);
            ctx.R0 = unchecked(ctx.R0 + ctx.R4);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R5 = unchecked(ctx.R5 - ctx.R4);
            l7:
            Scheduler.Cycles += 4L;
            // Loop test, also the entry point of FUN_03804118. A non-zero count starts the next
            // piece.
            uint t25 = ctx.R5;
            uint t26 = 0u;
            uint t27 = unchecked(t25 - t26);
            ctx.N = (int)t27 < 0;
            ctx.Z = t27 == 0u;
            ctx.C = t25 >= t26;
            ctx.V = unchecked((int)(((t25 ^ t26) & (t25 ^ t27))) < 0);
            if (!ctx.Z) {
                Scheduler.Cycles += 4L;
                goto l1;
            }
            uint t32, t33;
            l8:
            do {
                Scheduler.Cycles += 10L;
                uint t28 = ctx.R13;
                uint t29 = t28;
                // Pops R1–R7, then pops the saved R14 into R3 as the return target. R0 is not
                // restored, so its last value is what the caller sees.
                ctx.R1 = Memory.Read32(t29);
                ctx.R2 = Memory.Read32(unchecked(t29 + 4u));
                ctx.R3 = Memory.Read32(unchecked(t29 + 8u));
                ctx.R4 = Memory.Read32(unchecked(t29 + 12u));
                ctx.R5 = Memory.Read32(unchecked(t29 + 16u));
                ctx.R6 = Memory.Read32(unchecked(t29 + 20u));
                ctx.R7 = Memory.Read32(unchecked(t29 + 24u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t29, 7);
                ctx.R13 = unchecked(t28 + 28u);
                uint t30 = ctx.R13;
                uint t31 = t30;
                ctx.R3 = Memory.Read32(t31);
                ctx.R13 = unchecked(t30 + 4u);
                t32 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(t32, (t32 & 1u) != 0);
                // A target equal to ra returns normally. Targets 0x38040CE, 0x38040DE and
                // 0x3804118 re-enter labels of this function, and 0x380411C repeats the pops from
                // the current SP.
                if ((t32 & ~1u) == ra) goto l9;
                t33 = t32 & ~1u;
                if (t33 <= 0x38040DEu) {
                    if (t33 == 0x38040CEu) goto l1;
                    if (t33 == 0x38040DEu) goto l2;
                    break;
                }
                if (t33 == 0x3804118u) goto l7;
            } while (t33 == 0x380411Cu);
            // Any other target in 0x38040B2–0x3804121 raises a jump error. Targets outside that
            // range go through IndirectJump, and then TailJump is given the R14 read before that
            // jump, along with ra.
            if (unchecked((t32 & ~1u) - 0x38040B2u) < 0x70u) {
                throw Recomp.JumpError(name: "FUN_038040B0", pc: 0x3804120u, target: t32);
            }
            uint t34 = ctx.R14;
            Recomp.IndirectJump(ctx, t32);
            Recomp.TailJump(ctx, t34, ra);
            // CPSR bit 5 takes bit 0 of the return address, and all other bits are kept.
            l9:
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((t32 & 0x00000001u) << 5)), 0xFF);
        }
    }
}
