/*
 * Runs one ARM7 routine against the emulated CPU context. It saves R4 and R14 on the emulated
 * stack, reads a base pointer through a literal word, writes 0x8000 to a halfword address taken
 * from another literal, and then checks a chain of halfword fields in the structure at base+0x344.
 * If the field at +8 is 0x40, +0x7E is nonzero and +0x72 equals +0x70, the counter at +0x80 is
 * incremented. Once that counter exceeds +0x7E, it is reset to zero and FUN_037F84F4 is called.
 * All paths finish in a shared tail that writes 1 to +0x10, restores the registers and returns.
 */
namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        //; Address: 0x037f927c
        public static void FUN_037F927C(LibRecomp.RecompContext ctx)
        {
            // Sets NZCV as an ARM CMP would. For example, lhs=3 and rhs=5 give diff 0xFFFFFFFE, so
            // N is set, C is clear (a borrow) and V is clear because both inputs have the same
            // sign.
            void Compare(uint lhs, uint rhs)
            {
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            }

            LibRecomp.ARM7.Recomp.NoteEntry(0x037F927Cu);
            // Bit 0 is masked off so that a Thumb-style return address still matches the plain
            // address in the tail check.
            uint callerReturn = ctx.R14 & ~1u;
            // When resuming at 0x037F92F0, the whole body is skipped and control enters the tail
            // with the R4 and stack already held in ctx.
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x037F92F0u)) {
            NTRModern.ARM7.Scheduler.Cycles += 28L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037F927Cu);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037F927Cu); }
            uint sp = ctx.R13;
            uint addr = sp - 8u;
            NTRModern.ARM7.Memory.Write32(addr, ctx.R4);
            NTRModern.ARM7.Memory.Write32(addr + 4u, ctx.R14);
            // Deducts the saving that CPUTiming reports for the two sequential word stores.
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr, 2);
            ctx.R13 = sp - 8u;

            ctx.R1 = LibRecomp.ARM7.Loads.Word(0x037F9300u);

            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037F9304u);

            ctx.R2 = LibRecomp.ARM7.Loads.Word(((ctx.R1)));

            ctx.R1 = 0x8000u;

            NTRModern.ARM7.Memory.Write16(((ctx.R0)), (ushort)((ushort)(ctx.R1)));

            // R4 is the base for every later field access, including the write to +0x10 in the
            // tail.
            ctx.R4 = ctx.R2 + 0x344u;

            ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 0x8u));

            Compare(ctx.R0, 0x40u);

            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4L;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 8L;

                ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 0x7eu));

                Compare(ctx.R0, 0x0u);

                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                } else {
                    NTRModern.ARM7.Scheduler.Cycles += 12L;

                    ctx.R1 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 0x72u));

                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 0x70u));

                    Compare(ctx.R1, ctx.R0);

                    if (!ctx.Z) {
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                    } else {
                        NTRModern.ARM7.Scheduler.Cycles += 20L;

                        ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 0x80u));

                        // The add is 32-bit, but only the low 16 bits are stored, so a counter of
                        // 0xFFFF wraps to 0.
                        ctx.R0 = ctx.R0 + 0x1u;

                        NTRModern.ARM7.Memory.Write16(((ctx.R4 + 0x80u)), (ushort)((ushort)(ctx.R0)));

                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 0x80u));

                        ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R4 + 0x7eu));

                        Compare(ctx.R1, ctx.R0);

                        // The reset is skipped when R1 <= R0 unsigned, so it runs only when the
                        // counter strictly exceeds the limit. For example, a counter of 4 with a
                        // limit of 3 resets.
                        if (!ctx.C || ctx.Z) {
                            NTRModern.ARM7.Scheduler.Cycles += 4L;
                        } else {
                            NTRModern.ARM7.Scheduler.Cycles += 10L;

                            ctx.R2 = 0x0u;

                            ctx.R0 = 0x1u;

                            ctx.R1 = 0xDu;

                            NTRModern.ARM7.Memory.Write16(((ctx.R4 + 0x80u)), (ushort)((ushort)(ctx.R2)));

                            NTRModern.ARM7.Scheduler.Cycles += 4L;

                            ctx.R14 = 0x037F92F0u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x037F92F0u);
                            Funcs.FUN_037F84F4(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            // If the callee is unwinding and this return point cannot take the
                            // resume, the routine exits without running the tail.
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037F92F0u)) return;
                        }
                    }
                }
            }
            }

            // Normally runs once. It repeats only when the popped return address is the call's own
            // return point.
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += 10L;
                ctx.R0 = 0x1u;

                NTRModern.ARM7.Memory.Write16(((ctx.R4 + 0x10u)), (ushort)((ushort)(ctx.R0)));

                uint _t0 = ctx.R13;
                uint restoreAddr = _t0;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(restoreAddr);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(restoreAddr + 4u);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(restoreAddr, 2);
                ctx.R13 = _t0 + 8u;
                uint _indTarget = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_indTarget, (_indTarget & 1u) != 0u);
                if ((_indTarget & ~1u) != callerReturn)
                {
                    if ((_indTarget & ~1u) == 0x037F92F0u) continue;
                    // Any other target inside this routine's range raises a JumpError.
                    if (((_indTarget & ~1u) - 0x037F927Eu) < 0x82u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_037F927C", 0x037F92FCu, _indTarget);

                    uint _tmp = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, _indTarget);
                    // Jumps to the foreign target and then hands control back toward callerReturn.
                    LibRecomp.ARM7.Recomp.TailJump(ctx, _tmp, callerReturn);
                }
                break;
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of R14, so an R14 ending in 1 selects Thumb
            // state.
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5)), 255);
        }
    }
}
