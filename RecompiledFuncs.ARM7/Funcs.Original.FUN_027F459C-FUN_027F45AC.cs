/*
 * Two entry points lead into the same work. FUN_027F459C tests the halfword at R4+12 and, when it
 * equals 1, sets R9 to 13 and R7 to 1 before continuing into Funcs.FUN_027F45AC. FUN_027F45AC does
 * nothing more when R7 is 0. Otherwise it calls FUN_027F283C with R0 = R10+30, and on a nonzero R0
 * fills three halfwords at R0+44..48 and calls FUN_027F1AEC. FUN_027F45AC then pops a saved frame
 * into R3–R11 and R14 and returns through the popped R14. All registers, flags and the cycle
 * counter live in the shared ctx and Scheduler.
 */
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Stores;
using static NTRModern.ARM7.Scheduler;
using PC = NTRModern.ARM7.Scheduler;
using Memory = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027F459C(LibRecomp.RecompContext ctx) {
            NoteEntry(41895324);
            uint tmp;
            uint tmp1;
            uint tmp2;
            PC.Cycles += 18;
            NoteBlock(ctx, 41895324);
            // The block's cycle cost is added first, and if it reaches the scheduler's next event,
            // pending events are handled before any guest state is read.
            if (PC.Cycles >= PC.NextEvent) HandleEvents(ctx, 41895324);
            ctx.R0 = Halfword(ctx.R4+12);
            tmp = ctx.R0;
            tmp1 = 1;
            // This is a compare done as a subtraction. N and Z come from the difference, C is set
            // when there is no borrow (tmp >= 1), and V marks signed overflow. Only Z is tested
            // here, but all four flags stay in ctx.
            tmp2 = tmp - tmp1;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp >= tmp1;
            ctx.V = (int)((tmp ^ tmp1) & (tmp ^ tmp2)) < 0;
            // Both assignments hang on the same Z. When the halfword equals 1, R9 becomes 13 and
            // R7 becomes 1; otherwise both keep their incoming values, which the next routine
            // tests.
            if (ctx.Z) {
                ctx.R9 = 13;
            }
            if (ctx.Z) {
                ctx.R7 = 1;
            }
            Funcs.FUN_027F45AC(ctx);
            return;
        }

        public static void FUN_027F45AC(LibRecomp.RecompContext ctx) {
            NoteEntry(41895340);
            uint tmp;
            uint tmp1;
            uint tmp2;
            // Bit 0 is cleared so the popped return value can be compared without the Thumb bit;
            // the bit itself stays in R14 and is used at the end.
            uint return_address = ctx.R14 & ~1U;
            // When a resume is pending, execution re-enters just after the call whose R14 value
            // matches, skipping the cycle charge and the steps before it.
            if (HasPendingResume) {
                if (TakePendingResume(41895372)) goto l0;
                if (TakePendingResume(41895400)) goto l1;
            }
            PC.Cycles += 8;
            NoteBlock(ctx, 41895340);
            if (PC.Cycles >= PC.NextEvent) HandleEvents(ctx, 41895340);
            tmp = ctx.R7;
            tmp1 = 0;
            tmp2 = tmp - tmp1;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp >= tmp1;
            ctx.V = (int)((tmp ^ tmp1) & (tmp ^ tmp2)) < 0;
            // An R7 of 0 skips both calls and goes straight to the frame pop.
            if (ctx.Z) {
                PC.Cycles += 22;
                goto l1;
            }
            PC.Cycles += 24;
            ctx.R2 = 1;
            tmp = ctx.R9;
            tmp1 = 0;
            tmp2 = tmp - tmp1;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp >= tmp1;
            ctx.V = (int)((tmp ^ tmp1) & (tmp ^ tmp2)) < 0;
            // R2 is 1 unless R9 is 0; for example, R9 = 13 set by FUN_027F459C gives R2 = 1.
            if (ctx.Z) {
                ctx.R2 = 0;
            }
            ctx.R0 = ctx.R10+30;
            ctx.R1 = 0;
            PC.Cycles += 22;
            // R14 gets the resume value before the call. If unwinding is in progress afterwards
            // and TryResumeAt refuses that value, this routine returns at once.
            ctx.R14 = 41895372;
            PushActiveCall(41895372);
            Funcs.FUN_027F283C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895372)) return;
l0:;
            PC.Cycles += 8;
            tmp = ctx.R0;
            tmp1 = 0;
            tmp2 = tmp - tmp1;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp >= tmp1;
            ctx.V = (int)((tmp ^ tmp1) & (tmp ^ tmp2)) < 0;
            // A zero R0 from FUN_027F283C means nothing is written. Otherwise the R10+44 halfword
            // and the low 16 bits of R8 and R9 go to R0+44, +46 and +48, and R0 passes unchanged
            // to FUN_027F1AEC.
            if (ctx.Z) {
                PC.Cycles += 22;
            } else {
                PC.Cycles += 64;
                ctx.R1 = Halfword(ctx.R10+44);
                Memory.Write16(ctx.R0+44, (ushort)ctx.R1);
                Memory.Write16(ctx.R0+46, (ushort)ctx.R8);
                Memory.Write16(ctx.R0+48, (ushort)ctx.R9);
                PC.Cycles += 22;
                ctx.R14 = 41895400;
                PushActiveCall(41895400);
                Funcs.FUN_027F1AEC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41895400)) return;
            }
l1:;
            while (true) {
                PC.Cycles += 10;
                // Ten words are popped from R13 into R3–R11 and R14, then R13 rises by 40. The
                // cycle charge is reduced by CPUTiming.SequentialSaving for the run of loads.
                tmp = ctx.R13;
                tmp1 = tmp;
                ctx.R3 = Memory.Read32(tmp1);
                ctx.R4 = Memory.Read32(tmp1+4);
                ctx.R5 = Memory.Read32(tmp1+8);
                ctx.R6 = Memory.Read32(tmp1+12);
                ctx.R7 = Memory.Read32(tmp1+16);
                ctx.R8 = Memory.Read32(tmp1+20);
                ctx.R9 = Memory.Read32(tmp1+24);
                ctx.R10 = Memory.Read32(tmp1+28);
                ctx.R11 = Memory.Read32(tmp1+32);
                ctx.R14 = Memory.Read32(tmp1+36);
                PC.Cycles -= CPUTiming.SequentialSaving(tmp1, 10);
                ctx.R13 = tmp+40;
                tmp = ctx.R14;
                PC.Cycles += CPUTiming.JumpCycles(tmp, (tmp&1) != 0);
                // A popped R14 equal to the caller's return address breaks out of the loop. A
                // value of 41895400, which is static_2_027F45E8's entry value, repeats the pop for
                // another frame. A target in 41895342..41895407 throws, because the unsigned
                // subtraction wraps lower values out of range. Any other target goes to
                // Recomp.IndirectJump and then Recomp.TailJump.
                if ((tmp&~1U) != return_address) {
                    if ((tmp&~1U) == 41895400) continue;
                    if ((tmp&~1U) - 41895342 < 66) throw Recomp.JumpError("FUN_027F45AC", 41895404, tmp);
                    tmp1 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp);
                    Recomp.TailJump(ctx, tmp1, return_address);
                }
                break;
            }
            // CPSR bit 5, the Thumb bit, is replaced by bit 0 of R14 and all other bits are kept;
            // for example, an R14 ending in 1 sets the bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xff);
            return;
        }

    }

}
