/*
 * Tests the word at offset 0x10 of the structure addressed by R0 and returns 1 in R0 when it is
 * non-zero, or 0 when it is zero. Both outcomes share one return sequence driven by R14. A target
 * equal to the entry return address returns normally, and a target at L_020B0992 continues there.
 * Other targets inside the function raise a jump error, while targets outside it go to
 * Recomp.IndirectJump and TailJump. The CPSR Thumb bit is then set from bit 0 of R14.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Debug symbols not available for this function

        // ENTRY 0x020B0988
        public static void FUN_020B0988(RecompContext ctx) {
            Recomp.NoteEntry(0x020B0988);
            // Entry link register with bit 0 cleared, used by both exits to recognise a normal
            // return.
            uint lrReturnBits = ctx.R14 & ~1u;

            // A taken resume at 0x020B0992 skips the load and the event check and goes directly to
            // the path that returns 0.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020B0992)) {
            L_020B0988:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0980u, 3, true);
                Recomp.NoteBlock(ctx, 0x020B0988);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    // Events fall due once Scheduler.Cycles reaches NextEvent, and they are
                    // handled before memory is read.
                    Recomp.HandleEvents(ctx, 0x020B0988);
                }
                // R0 holds the structure address until this load replaces it with the tested word;
                // after this point the address is gone.
                ctx.R0 = Loads.Word(ctx.R0 + 0x10);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0u;
                    uint aluResult = lhs - rhs;
                    ctx.Z = aluResult == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ aluResult)) >> 31 != 0;
                    // A zero word leaves the block and falls through to L_020B0992, which returns
                    // 0; a non-zero word returns 1 here.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0992, true);
                    } else {
                    L_020B0994:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0980u, 2, true);
                        uint value = 1u;
                        ctx.N = (value & 0b10000000000000000000000000000000) != 0;
                        ctx.Z = value == 0;
                        ctx.R0 = value;
                        uint __jumpTarget_020B0998 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget_020B0998, (__jumpTarget_020B0998 & 1) != 0);
                        if ((__jumpTarget_020B0998 & ~(uint)1) != lrReturnBits) {
                            if ((__jumpTarget_020B0998 & ~(uint)1) == 0x020B0992) goto L_020B0992;
                            // Unknown dynamic jump target.
                            if ((__jumpTarget_020B0998 & ~(uint)1) - 0x020B098Au < 12) {
                                // The range test covers 0x020B098A through 0x020B0995 with one
                                // unsigned compare, since lower targets wrap to large values and
                                // fail it.
                                throw Recomp.JumpError("FUN_020B0988", 0x020B0990, __jumpTarget_020B0998);
                            }
                            uint returnAddress = ctx.R14;
                            Recomp.IndirectJump(ctx, __jumpTarget_020B0998);
                            Recomp.TailJump(ctx, returnAddress, lrReturnBits);
                        }
                        // CPSR bit 5 (Thumb state) is set from bit 0 of R14 and the other bits are
                        // kept, then the function returns.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                        return;
                    }
                }
            }

        // Reached for a zero word or a taken resume; it returns 0, which leaves N clear and Z set.
        L_020B0992:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0980u, 2, true);
            uint __value0 = 0u;
            ctx.N = (__value0 & 0b10000000000000000000000000000000) != 0;
            ctx.Z = __value0 == 0;
            ctx.R0 = __value0;
            uint __jumpTarget_029 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget_029, (__jumpTarget_029 & 1) != 0);
            if ((__jumpTarget_029 & ~(uint)1) != lrReturnBits) {
                if ((__jumpTarget_029 & ~(uint)1) == 0x020B0992) goto L_020B0992;
                // Unknown dynamic jump target.
                if ((__jumpTarget_029 & ~(uint)1) - 0x020B098Au < 12) {
                    throw Recomp.JumpError("FUN_020B0988", 0x020B0994, __jumpTarget_029);
                }
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __jumpTarget_029);
                Recomp.TailJump(ctx, returnAddress, lrReturnBits);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
