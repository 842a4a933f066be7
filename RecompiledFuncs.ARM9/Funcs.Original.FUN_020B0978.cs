/*
 * Compares the word at offset 0xC of the structure addressed by R0 with the word at offset 0x4,
 * and returns 1 in R0 when they are equal or 0 when they differ. Both outcomes end in the same
 * return sequence. The jump target comes from R14: a target equal to the entry return address
 * simply returns, a target naming this function's label continues there, and another target inside
 * the function raises a jump error. Any target outside it goes to Recomp.IndirectJump and
 * TailJump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Debug symbols not available for this function

        // ENTRY 0x020B0978
        public static void FUN_020B0978(RecompContext ctx) {
            Recomp.NoteEntry(0x020B0978);
            // Entry link register with bit 0 cleared; each exit compares its branch target against
            // this to tell a plain return from any other jump.
            uint lrReturnBits = ctx.R14 & ~1u;

            // When a pending resume at 0x020B0984 is taken, the compare block is skipped and
            // execution falls straight to L_020B0984, which returns 0.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020B0984)) {
            L_020B0978:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0960u, 4, true);
                Recomp.NoteBlock(ctx, 0x020B0978);
                // Due scheduler events are serviced before the loads once the cycle count reaches
                // NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020B0978);
                }
                ctx.R1 = Loads.Word(ctx.R0 + 0xC);
                // R0 is overwritten only after R1's load, because both loads use the incoming R0
                // as their base.
                ctx.R0 = Loads.Word(ctx.R0 + 0x4);
                {
                    uint lhs = ctx.R1;
                    uint rhs = ctx.R0;
                    uint aluResult = lhs - rhs;
                    ctx.Z = aluResult == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ aluResult)) >> 31 != 0;
                    // Unequal words leave this block and fall through to L_020B0984, which returns
                    // 0; equal words return 1 here.
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0984, true);
                    } else {
                    L_020B0980:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0980u, 2, true);
                        uint value = 1u;
                        ctx.N = (value & 0b10000000000000000000000000000000) != 0;
                        ctx.Z = value == 0;
                        ctx.R0 = value;
                        uint __jumpTarget_020B0988 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget_020B0988, (__jumpTarget_020B0988 & 1) != 0);
                        if ((__jumpTarget_020B0988 & ~(uint)1) != lrReturnBits) {
                            if ((__jumpTarget_020B0988 & ~(uint)1) == 0x020B0984) goto L_020B0984;
                            // Unknown dynamic jump target.
                            if ((__jumpTarget_020B0988 & ~(uint)1) - 0x020B097Au < 14) {
                                // Unsigned wrap makes this one test cover 0x020B097A through
                                // 0x020B0987, because a target below the base wraps to a large
                                // value and fails.
                                throw Recomp.JumpError("FUN_020B0978", 0x020B0982, __jumpTarget_020B0988);
                            }
                            uint returnAddress = ctx.R14;
                            Recomp.IndirectJump(ctx, __jumpTarget_020B0988);
                            Recomp.TailJump(ctx, returnAddress, lrReturnBits);
                        }
                        // Bit 5 of CPSR (Thumb state) takes bit 0 of R14, so execution continues
                        // in the instruction set that the return address encodes.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                        return;
                    }
                }
            }

        // Reached when the words differ or on a resume at 0x020B0984. It returns 0, which clears N
        // and sets Z.
        L_020B0984:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0980u, 2, true);
            uint __value0 = 0u;
            ctx.N = (__value0 & 0b10000000000000000000000000000000) != 0;
            ctx.Z = __value0 == 0;
            ctx.R0 = __value0;
            uint __jumpTarget_029 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget_029, (__jumpTarget_029 & 1) != 0);
            if ((__jumpTarget_029 & ~(uint)1) != lrReturnBits) {
                if ((__jumpTarget_029 & ~(uint)1) == 0x020B0984) goto L_020B0984;
                // Unknown dynamic jump target.
                if ((__jumpTarget_029 & ~(uint)1) - 0x020B097Au < 14) {
                    throw Recomp.JumpError("FUN_020B0978", 0x020B0986, __jumpTarget_029);
                }
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __jumpTarget_029);
                Recomp.TailJump(ctx, returnAddress, lrReturnBits);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
