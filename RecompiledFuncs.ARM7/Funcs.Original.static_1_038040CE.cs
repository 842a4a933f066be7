/*
 * Continues the piece loop of the routine at 0x038040B0 from its loop head at 0x38040CE. It uses
 * the caller's frame: the second address at [SP], the piece size at [SP+4], the mask at [SP+8], R5
 * as the remaining count, R6 as the structure pointer and R7 as the first address. Each pass
 * clamps the piece to the next boundary and to R5, and calls FUN_03803FA8, FUN_03803FCC,
 * FUN_03803E00 and FUN_03803D24. It then either stops on a non-zero word at R6 or advances both
 * addresses and the count. When the count reaches zero or the loop stops, the frame is popped and
 * the saved return address is dispatched.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // 0x038040CE
        public static void static_1_038040CE(RecompContext ctx) {
            Recomp.NoteEntry(0x038040CEu);
            uint ra = ctx.R14 & ~1u;
            // A pending resume at one of these return addresses jumps past that call. No prologue
            // is skipped, because the frame belongs to the caller.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x38040DEu)) goto l1;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x38040E2u)) goto l2;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x38040F4u)) goto l3;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x3804100u)) goto l4;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x3804108u)) goto l5;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x380411Cu)) goto l6;
            // Loop head. Events are checked on every pass, so scheduled events can fire between
            // pieces.
            l0:
            Scheduler.Cycles += 18L;
            Recomp.NoteBlock(ctx, 0x38040CEu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x38040CEu);
            // Piece length = size − (R7 AND mask). With size 0x200, mask 0x1FF and R7 = 0x3F8 this
            // is 0x200 − 0x1F8 = 8.
            ctx.R0 = Word(unchecked(ctx.R13 + 8u));
            ctx.R1 = ctx.R7;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = Word(unchecked(ctx.R13 + 4u));
            ctx.R4 = unchecked(ctx.R0 - ctx.R1);
            uint t0 = ctx.R4;
            uint t1 = ctx.R5;
            uint t2 = unchecked(t0 - t1);
            ctx.N = (int)t2 < 0;
            ctx.Z = t2 == 0u;
            ctx.C = t0 >= t1;
            ctx.V = unchecked((int)(((t0 ^ t1) & (t0 ^ t2))) < 0);
            // Clamps only when R4 > R5 unsigned (C set, Z clear), so the last piece never goes
            // past the remaining count.
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += 4L;
                goto l1;
            }
            Scheduler.Cycles += 2L;
            uint t3 = ctx.R5;
            uint t4 = 0u;
            uint t5 = unchecked(t3 + t4);
            ctx.N = (int)t5 < 0;
            ctx.Z = t5 == 0u;
            ctx.C = t5 < t3;
            ctx.V = unchecked((int)(((t3 ^ t5) & (t4 ^ t5))) < 0);
            ctx.R4 = t5;
            l1:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x38040E3u;
            Recomp.PushActiveCall(0x38040E2u);
            Funcs.FUN_03803FA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x38040E2u)) return;
            l2:
            Scheduler.Cycles += 22L;
            // Stores the word at R6+40, plus one, plus the piece length at offset 4 of the address
            // read from 0x3804128.
            ctx.R0 = Word(unchecked(ctx.R6 + 40u));
            ctx.R0 = unchecked(ctx.R0 + 1u);
            ctx.R1 = unchecked(ctx.R0 + ctx.R4);
            ctx.R0 = Word(0x3804128u);
            Memory.Write32(unchecked(ctx.R0 + 4u), ctx.R1);
            uint t6 = ctx.R7;
            uint t7 = 0u;
            uint t8 = unchecked(t6 + t7);
            ctx.C = t8 < t6;
            ctx.V = unchecked((int)(((t6 ^ t8) & (t7 ^ t8))) < 0);
            ctx.R0 = t8;
            uint t9 = 0x2u;
            ctx.N = (int)t9 < 0;
            ctx.Z = t9 == 0u;
            ctx.R1 = t9;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x38040F5u;
            Recomp.PushActiveCall(0x38040F4u);
            Funcs.FUN_03803FCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x38040F4u)) return;
            l3:
            Scheduler.Cycles += 16L;
            // Arguments for FUN_03803E00: the second address, 0, the piece length and the word at
            // 0x380412C.
            ctx.R0 = Word(ctx.R13);
            ctx.R3 = Word(0x380412Cu);
            ctx.R1 = 0u;
            uint t10 = ctx.R4;
            uint t11 = 0u;
            uint t12 = unchecked(t10 + t11);
            ctx.N = (int)t12 < 0;
            ctx.Z = t12 == 0u;
            ctx.C = t12 < t10;
            ctx.V = unchecked((int)(((t10 ^ t12) & (t11 ^ t12))) < 0);
            ctx.R2 = t12;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x3804101u;
            Recomp.PushActiveCall(0x3804100u);
            Funcs.FUN_03803E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3804100u)) return;
            l4:
            Scheduler.Cycles += 10L;
            // FUN_03803D24 is called with the word at R6+44 in R0 and 0 in R1.
            ctx.R0 = Word(unchecked(ctx.R6 + 44u));
            uint t13 = 0u;
            ctx.N = (int)t13 < 0;
            ctx.Z = t13 == 0u;
            ctx.R1 = t13;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x3804109u;
            Recomp.PushActiveCall(0x3804108u);
            Funcs.FUN_03803D24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3804108u)) return;
            l5:
            Scheduler.Cycles += 8L;
            // A non-zero word at R6 jumps to the epilogue without advancing, so R0 returns that
            // word.
            ctx.R0 = Word(ctx.R6);
            uint t14 = ctx.R0;
            uint t15 = 0u;
            uint t16 = unchecked(t14 - t15);
            ctx.N = (int)t16 < 0;
            ctx.Z = t16 == 0u;
            ctx.C = t14 >= t15;
            ctx.V = unchecked((int)(((t14 ^ t15) & (t14 ^ t16))) < 0);
            if (!ctx.Z) {
                Scheduler.Cycles += 4L;
                goto l6;
            }
            Scheduler.Cycles += 16L;
            // Advances R7 and [SP] by the piece and lowers R5 by it. A non-zero R5 loops back to
            // l0, and zero falls into the epilogue.
            ctx.R0 = Word(ctx.R13);
            ctx.R7 = unchecked(ctx.R7 + ctx.R4);
            ctx.R0 = unchecked(ctx.R0 + ctx.R4);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R5 = unchecked(ctx.R5 - ctx.R4);
            uint t17 = ctx.R5;
            uint t18 = 0u;
            uint t19 = unchecked(t17 - t18);
            ctx.N = (int)t19 < 0;
            ctx.Z = t19 == 0u;
            ctx.C = t17 >= t18;
            ctx.V = unchecked((int)(((t17 ^ t18) & (t17 ^ t19))) < 0);
            if (!ctx.Z) {
                Scheduler.Cycles += 4L;
                goto l0;
            }
            uint t24, t25;
            l6:
            do {
                // Pops R1–R7 and then the return target into R3. Only ra, 0x38040DE and 0x380411C
                // are handled here. Other targets in 0x38040D0–0x3804121 raise a jump error, and
                // the rest go through IndirectJump.
                Scheduler.Cycles += 10L;
                uint t20 = ctx.R13;
                uint t21 = t20;
                ctx.R1 = Memory.Read32(t21);
                ctx.R2 = Memory.Read32(unchecked(t21 + 4u));
                ctx.R3 = Memory.Read32(unchecked(t21 + 8u));
                ctx.R4 = Memory.Read32(unchecked(t21 + 12u));
                ctx.R5 = Memory.Read32(unchecked(t21 + 16u));
                ctx.R6 = Memory.Read32(unchecked(t21 + 20u));
                ctx.R7 = Memory.Read32(unchecked(t21 + 24u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t21, 7);
                ctx.R13 = unchecked(t20 + 28u);
                uint t22 = ctx.R13;
                uint t23 = t22;
                ctx.R3 = Memory.Read32(t23);
                ctx.R13 = unchecked(t22 + 4u);
                t24 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(t24, (t24 & 1u) != 0);
                if ((t24 & ~1u) == ra) goto l7;
                t25 = t24 & ~1u;
                if (t25 == 0x38040DEu) goto l1;
            } while (t25 == 0x380411Cu);
            if (unchecked((t24 & ~1u) - 0x38040D0u) < 0x52u) {
                throw Recomp.JumpError(name: "static_1_038040CE", pc: 0x3804120u, target: t24);
            }
            uint t26 = ctx.R14;
            Recomp.IndirectJump(ctx, t24);
            Recomp.TailJump(ctx, t26, ra);
            l7:
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((t24 & 0x00000001u) << 5)), 0xFF);
        }
    }
}
