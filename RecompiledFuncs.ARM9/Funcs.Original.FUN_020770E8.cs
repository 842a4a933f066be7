/*
 * Clamps the signed value in R0 to the range 0 to R1 and keeps only its low 16 bits, returning the
 * result in R0 to the address in R14. R0 is first replaced by R1 when it is greater, then by 0
 * when it is negative, so 0 wins even if R1 is itself negative. Resume labels let a suspended run
 * re-enter after either conditional step.
 */
using LibRecomp;
using static RecompiledFuncs.ARM9.Funcs;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020770E8(RecompContext ctx)
            {
                NoteEntry(0x020770E8);
                // The return address without its Thumb bit is what the final jump is matched
                // against to recognise a normal return.
                uint __frame_lr = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020770EE)) goto label_0;
                    if (TakePendingResume(0x020770F4)) goto label_1;
                }
                Cycles += FetchCycles(0x020770E0, 2);
                NoteBlock(ctx, 0x020770E8);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020770E8);
                // Signed compare of R0 with R1: Z set or N differing from V means R0 <= R1, so R0
                // is kept; R0=300, R1=100 takes the else branch and gives 100.
                uint tmp0 = ctx.R0; uint tmp1 = ctx.R1; uint tmp2 = tmp0 - tmp1; ctx.N = (int)tmp2 < 0; ctx.Z = tmp2 == 0; ctx.V = (int)((tmp0 ^ tmp1) & (tmp0 ^ tmp2)) < 0;
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    Cycles += JumpCycles(0x020770EE);
                }
                else
                {
                    Cycles += FetchCycles(0x020770E0, 1);

                    ctx.R0 = ctx.R1;
                }
            label_0:;
                Cycles += FetchCycles(0x020770E0, 2);
                // Only N and V are set; N == V means R0 >= 0 signed, so a value such as 0xFFFFFFFB
                // is replaced by 0.
                uint tmp3 = ctx.R0; uint tmp4 = 0; uint tmp5 = tmp3 - tmp4; ctx.N = (int)tmp5 < 0; ctx.V = (int)((tmp3 ^ tmp4) & (tmp3 ^ tmp5)) < 0;
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x020770F4);
                }
                else
                {
                    Cycles += FetchCycles(0x020770E0, 1);

                    ctx.R0 = 0;
                }
            label_1:;
                do
                {
                    Cycles += FetchCycles(0x020770E0, 3);
                    // Shifting left then right by 16 zero-extends the low halfword, so 0x12345
                    // becomes 0x2345.
                    ctx.R0 <<= 16; uint tmp6 = ctx.R0 >> 16; ctx.N = (int)tmp6 < 0; ctx.Z = tmp6 == 0; ctx.C = ((ctx.R0 & 0x8000) != 0); ctx.R0 = tmp6;
                    uint __jump_target = ctx.R14;
                    Cycles += JumpCycles(__jump_target, (__jump_target & 1u) != 0);
                    if ((__jump_target & ~1u) == __frame_lr) break;
                    switch (__jump_target & ~1u)
                    {
                        case 0x020770EE: goto label_0;
                        case 0x020770F4: goto label_1;
                        default:
                            // A target inside this function that is neither label can't be
                            // re-entered, so it raises a jump error.
                            if ((__jump_target & ~1u) >= 0x020770EA && (__jump_target & ~1u) < 0x020770FA) throw JumpError("FUN_020770E8", 0x020770F8, __jump_target);
                            IndirectJump(ctx, __jump_target);
                            TailJump(ctx, __jump_target, __frame_lr);
                            break;
                    }
                } while (false);
                // Bit 0 of R14 is copied into CPSR bit 5 to pick Thumb or ARM state for the
                // caller.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5));
            }
        }
    }
}
