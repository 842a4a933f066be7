/*
 * Emulates a short Thumb routine on the ARM9 context: given a pointer in R0, it returns 0 when the
 * byte at offset 2 equals 11, and otherwise three quarters of the word at offset 4. Each block
 * adds its fetch and jump cycles to the scheduler, and the first block runs pending events once
 * the cycle count reaches the next event. Both exits return through R14. When R14 no longer
 * matches the entry return address, an exit re-enters the second block, raises a jump error or
 * hands off to an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203E918(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203E918);
            // Captured at entry with the Thumb bit cleared, so each exit can tell a normal return
            // from a redirected link register.
            var return_addr = ctx.R14 & ~1u;
            // A pending resume at the second block's address skips the byte test and goes straight
            // to the computation.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x203E922))
            {
                #region FUN_0203E91a (Thumb)
                goto L0x0203E91a;
                #endregion
            }
            
            #region LDRB r1, [r0, #2] + CMP r1, #0xb + BEQ
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E900, 3, true);
            Recomp.NoteBlock(ctx, 0x0203E918);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203E918);

            ctx.R1 = Memory.Read8((ctx.R0 + 2));
            /* cmp r1, #0xb */
            {
                var value = ctx.R1;
                var immediate = 0xBu;
                var result_raw = value - immediate;
                var result = (uint)result_raw;
                ctx.Z = result == 0;
                ctx.C = value >= immediate;
                // Signed overflow is set when the operands differ in sign and the result's sign
                // differs from the minuend's.
                ctx.V = (int)((value ^ immediate) & (value ^ result)) < 0;
            }
            if (ctx.Z)
            {
                #region MOV r0, #0 + BX lr
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E900, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E920, 1, true);
                uint zero = 0;
                // N and Z reflect the zero result, as a flag-setting move does, while C and V keep
                // the compare's values.
                ctx.N = (int)zero < 0; ctx.Z = zero == 0;
                ctx.R0 = zero;
                var jump_cycles_addr = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_cycles_addr, (jump_cycles_addr & 1) != 0);
                if ((ctx.R14 & ~1u) != return_addr)
                {
                    if ((ctx.R14 & ~1u) == 0x0203E922) goto L0x0203E91a;
                    // Any other target inside this routine's address range is reported as an error
                    // rather than jumped to.
                    if ((ctx.R14 & ~1u) - 0x0203E91a < 0x12) throw Recomp.JumpError(nameof(FUN_0203E918), 0x0203E920, ctx.R14);
                    #region MOV pc, lr, #0x0
                    var old_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, old_lr, return_addr);
                    #endregion
                }
                // Bit 0 of the link register selects Thumb or ARM state and is copied into CPSR
                // bit 5 before returning.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
                return;
                #endregion

            }
            // This is charged only when the compare falls through to the second block.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E922, true);
            
            #endregion
            
            #region L0x0203E91a (Thumb)
            L0x0203E91a:
            while (true)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E920, 5, true);
                ctx.R1 = Word((ctx.R0 + 4));
                // R1 plus twice R1 below forms 3*R1, wrapping modulo 2^32; for example, a word of
                // 100 gives 300, and the shift by 2 yields 75.
                ctx.R0 = ctx.R1 << 1;
                /* add r0, r1, r0 */
                {
                    uint value = ctx.R0;
                    uint temp = ctx.R1;
                    var result_raw = temp + value;
                    var result = (uint)result_raw;
                    ctx.V = (int)((temp ^ result) & (value ^ result)) < 0;
                    ctx.R0 = result;
                }
                /* lsr r0, r0, #2 */
                {
                    uint shifted = ctx.R0 >> 2;
                    ctx.N = (int)shifted < 0; ctx.Z = shifted == 0;
                    // Carry is the last bit shifted out, which is bit 1 of the unshifted sum.
                    ctx.C = (ctx.R0 & 2u) != 0;
                    ctx.R0 = shifted;
                }
                var jump_cycles_addr = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_cycles_addr, (jump_cycles_addr & 1) != 0);
                if ((ctx.R14 & ~1u) != return_addr)
                {
                    // A link register pointing back at this block reruns the computation instead
                    // of leaving the loop.
                    if ((ctx.R14 & ~1u) == 0x0203E922) continue;
                    if ((ctx.R14 & ~1u) - 0x0203E91a < 0x12) throw Recomp.JumpError(nameof(FUN_0203E918), 0x0203E92a, ctx.R14);
                    #region MOV pc, lr, #0x0
                    var old_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, old_lr, return_addr);
                    #endregion
                }
                break;
            }
            // This restores the Thumb state the same way as the early return.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            return;
            #endregion
            
        }
    }
}
