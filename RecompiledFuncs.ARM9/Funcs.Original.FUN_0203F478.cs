/*
 * Sets up a word record at 0x21324d0 from the halfword in R1, then writes fixed values to three
 * words near 0x21a4820. It passes that halfword and 6 twice to FUN_020185E8, in R0 and R1. The
 * first result, less one and clamped at zero, is stored at record offset 20. That stored value
 * gains one when the second call leaves R1 non-zero and the halfword is above 6. Cycle costs are
 * charged to Scheduler.Cycles throughout. Pending resumes and unwinding let execution leave and
 * re-enter at the two call sites and the two branch targets.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0203F478(RecompContext ctx)
            {
                Recomp.NoteEntry(0x203F478);
                // Bit 0 is cleared from the caller's return address at entry; the popped LR is
                // compared against this value at exit to recognise an ordinary return.
                uint THUMB_BIT_MASK_R14 = ctx.R14 & ~1u;
                // Each resume address is tried in turn, and a match jumps straight to its label,
                // skipping the prologue. These labels sit after the two calls and at the two
                // branch targets.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x203f48a))
                    {
                        goto ldr_0203f48a;
                    }
                    if (Recomp.TakePendingResume(0x203f494))
                    {
                        goto ldr_0203f494;
                    }
                    if (Recomp.TakePendingResume(0x203f49c))
                    {
                        goto ldr_0203f49c;
                    }
                    if (Recomp.TakePendingResume(0x203f4aa))
                    {
                        goto ldr_0203f4aa;
                    }
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x203f460, 4, true) + CPUTiming.FetchCycles(0x203f480, 5, true);
                Recomp.NoteBlock(ctx, 0x203f478);

                // Pending scheduler events run before the body once the accumulated cycles reach
                // the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x203f478);
                }
                // Pushes R3–R7 and LR as six words below SP, lowest register at the lowest
                // address. The matching pop near the end reads them back from the same offsets.
                uint temp_SP = ctx.R13;
                uint temp_11 = temp_SP - 0x18;
                Write32(temp_11, ctx.R3);
                Write32(temp_11 + 4, ctx.R4);
                Write32(temp_11 + 8, ctx.R5);
                Write32(temp_11 + 12, ctx.R6);
                Write32(temp_11 + 16, ctx.R7);
                Write32(temp_11 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_11, 6, true);
                ctx.R13 = temp_SP - 0x18;
                // R5 holds the halfword for the rest of the function. R6 holds the record base,
                // and R7 holds the zero used for clearing. All three survive both calls because
                // the function saves and restores them itself.
                ctx.R5 = Halfword(ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f4c0);
                ctx.R6 = 0x21324d0;
                ctx.R7 = 0x0;
                uint temp_add_a = ctx.R5;
                uint temp_add_b = 0x0;
                uint temp_sum = temp_add_a + temp_add_b;
                ctx.C = temp_sum < temp_add_a;
                ctx.V = (int)((temp_add_a ^ temp_sum) & (temp_add_b ^ temp_sum)) < 0;
                ctx.R0 = temp_sum;
                uint temp_mov = 0x6;
                ctx.N = (int)temp_mov < 0;
                ctx.Z = temp_mov == 0;
                ctx.R1 = temp_mov;
                // Offset 16 of the record is zeroed before the first call.
                Write32(ctx.R6 + 16, ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20185e8, false);
                
                // The return address is odd, so the callee returns in Thumb mode. PushActiveCall
                // and PopActiveCall bracket the call so an unwind can be traced to this site.
                ctx.R14 = 0x203f48b;
                Recomp.PushActiveCall(0x203f48a);
            Funcs.FUN_020185E8(ctx);
                // If the callee started an unwind that cannot resume here, this function returns
                // at once with its frame still pushed.
                Recomp.PopActiveCall();if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f48a)) return;ldr_0203f48a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f480, 3, true);
                // Clamps the stored value at zero. For example, R0 = 0 gives R4 = 0xFFFFFFFF, so N
                // is set and both R4 and offset 20 are reset to 0. R0 = 5 stores 4.
                uint temp_r4 = ctx.R0 - 0x1;
                ctx.N = (int)temp_r4 < 0;
                ctx.R4 = temp_r4;
                Write32(ctx.R6 + 20, ctx.R4);
                if (!ctx.N)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203f494, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203f480, 2, true);
                    ctx.R4 = ctx.R7;
                    Write32(ctx.R6 + 20, ctx.R7);
                }
            ldr_0203f494:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f480, 4, true);
                // Makes the same call again with the halfword and 6. Only R1 from this call is
                // used.
                uint temp_add2_a = ctx.R5;
                uint temp_add2_b = 0x0;
                uint temp_sum2 = temp_add2_a + temp_add2_b;
                ctx.C = temp_sum2 < temp_add2_a;
                ctx.V = (int)((temp_add2_a ^ temp_sum2) & (temp_add2_b ^ temp_sum2)) < 0;
                ctx.R0 = temp_sum2;
                uint temp_mov2 = 0x6;
                ctx.N = (int)temp_mov2 < 0;
                ctx.Z = temp_mov2 == 0;
                ctx.R1 = temp_mov2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20185e8, false);
                
                ctx.R14 = 0x203f49d;
                Recomp.PushActiveCall(0x203f49c);
            Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f49c)) return;ldr_0203f49c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f480, 2, true);
                uint temp_cmp_a = ctx.R1;
                uint temp_cmp_b = 0x0;
                uint temp_diff = temp_cmp_a - temp_cmp_b;
                ctx.Z = temp_diff == 0;
                ctx.C = temp_cmp_a >= temp_cmp_b;
                ctx.V = (int)((temp_cmp_a ^ temp_cmp_b) & (temp_cmp_a ^ temp_diff)) < 0;
                // A zero R1 after the second call skips the increment.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203f4aa, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203f4a0, 2, true);
                    uint temp_cmp2_a = ctx.R5;
                    uint temp_cmp2_b = 0x6;
                    uint temp_diff2 = temp_cmp2_a - temp_cmp2_b;
                    ctx.Z = temp_diff2 == 0;
                    ctx.C = temp_cmp2_a >= temp_cmp2_b;
                    ctx.V = (int)((temp_cmp2_a ^ temp_cmp2_b) & (temp_cmp2_a ^ temp_diff2)) < 0;
                    // The unsigned compare skips the increment when R5 ≤ 6. For R5 = 6, C and Z
                    // are both set, so it skips. For R5 = 3, C is clear, so it skips. For R5 = 7,
                    // C is set and Z is clear, so R4 is incremented.
                    if (!ctx.C || ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x203f4aa, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x203f4a0, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f4c0);
                        ctx.R0 = 0x21324d0;
                        uint temp_inc_a = ctx.R4;
                        uint temp_inc_b = 0x1;
                        uint temp_inc = temp_inc_a + temp_inc_b;
                        ctx.C = temp_inc < temp_inc_a;
                        ctx.V = (int)((temp_inc_a ^ temp_inc) & (temp_inc_b ^ temp_inc)) < 0;
                        ctx.R4 = temp_inc;
                        Write32(ctx.R0 + 20, ctx.R4);
                    }
                }
            ldr_0203f4aa:;
            // Every path reaches here and stores 0x59, 0x10 and 0 to three fixed addresses.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203f4a0, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f4c4);
                ctx.R0 = 0x21a4868;
                ctx.R1 = 0x59;
                Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f4c8);
                ctx.R0 = 0x21a4838;
                ctx.R1 = 0x10;
                Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f4cc);
                ctx.R1 = 0x21a4820;
                uint temp_r0 = 0x0;
                ctx.N = (int)temp_r0 < 0;
                ctx.Z = temp_r0 == 0;
                ctx.R0 = temp_r0;
                Write32(ctx.R1, ctx.R0);
                // Pops the six saved words. SP moves back by 0x18, and LR goes to temp_LR rather
                // than R15.
                temp_SP = ctx.R13;
                temp_11 = temp_SP;
                ctx.R3 = Read32(temp_11);
                ctx.R4 = Read32(temp_11 + 4);
                ctx.R5 = Read32(temp_11 + 8);
                ctx.R6 = Read32(temp_11 + 12);
                ctx.R7 = Read32(temp_11 + 16);
                uint temp_LR = Read32(temp_11 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_11, 6, false);
                ctx.R13 = temp_SP + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_LR, (temp_LR & 0x1) != 0);
                // A popped address equal to the entry return address is a normal return. Addresses
                // matching one of this function's labels continue inside it instead.
                if ((temp_LR & ~0x1u) == THUMB_BIT_MASK_R14) goto ret;
                switch (temp_LR & ~0x1u)
                {
                    case 0x203f494: goto ldr_0203f494;
                    case 0x203f4aa: goto ldr_0203f4aa;
                }
                // Any other target from 0x203f47a up to 0x203f4cf lies inside this function but
                // has no label, so it throws. For example, 0x203f4a1 masks to 0x203f4a0, the
                // difference is 0x26 < 0x56, and the jump fails.
                if ((temp_LR & ~0x1u) - 0x203f47a < 0x56u)
                    throw Recomp.JumpError("FUN_0203F478", 0x203f4bc, temp_LR);
                // Other targets go through IndirectJump. TailJump then receives R14 as it stood
                // before that jump, along with the entry return address.
                uint temp_R14 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_LR);
                Recomp.TailJump(ctx, temp_R14, THUMB_BIT_MASK_R14);
                // Sets CPSR bit 5 (Thumb) from bit 0 of the popped return address, so the caller
                // resumes in the right instruction mode.
                ret:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((temp_LR & 0x1) << 5), 0xFF);
            }
        }
    }
}
