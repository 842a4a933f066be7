/*
 * Computes a result in R0 from the arguments R0–R3 and one stack argument, updating a 64-bit pair
 * at 0x02121528 on the way. FUN_020185E8 is called on R1*(R2-1) and then on that result times 70,
 * each time with 100 as second operand. Both results are offset by the incoming R0 and bounded by
 * FUN_020770E8 against the stack argument. When the first bounded value is not above the incoming
 * R3, R3 is returned unchanged; otherwise the stored pair feeds FUN_020185C8 and the high word of
 * a second FUN_020185C8 result is added to R3, floored at the second bounded value.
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
            public static void FUN_020770FC(RecompContext ctx)
            {
                NoteEntry(0x020770FC);
                uint __frame_lr = ctx.R14 & ~1u;
                // Each resume label follows a call, so a resumed chain re-enters just after
                // whichever call was suspended.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x0207710E)) goto label_0;
                    if (TakePendingResume(0x02077118)) goto label_1;
                    if (TakePendingResume(0x02077124)) goto label_2;
                    if (TakePendingResume(0x0207712C)) goto label_3;
                    if (TakePendingResume(0x02077140)) goto label_4;
                    if (TakePendingResume(0x0207715E)) goto label_5;
                    if (TakePendingResume(0x02077160)) goto label_6;
                    if (TakePendingResume(0x02077168)) goto label_7;
                }
                Cycles += FetchCycles(0x020770E0, 2) + FetchCycles(0x02077100, 7);
                NoteBlock(ctx, 0x020770FC);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020770FC);
                // Pushes R3–R7 and LR as six words with the lowest register lowest; label_7 pops
                // them in the same order, and until then SP + 0x18 addresses the caller's first
                // stack argument.
                uint tmp0 = ctx.R13; uint tmp1 = tmp0 - 0x18; Write32(tmp1, ctx.R3); Write32((tmp1 + 4), ctx.R4); Write32((tmp1 + 8), ctx.R5); Write32((tmp1 + 12), ctx.R6); Write32((tmp1 + 16), ctx.R7); Write32((tmp1 + 20), ctx.R14); Cycles -= SequentialSaving(tmp1, 6, true);
                ctx.R13 = tmp0 - 0x18;
                // Sets up FUN_020185E8(R1 * (R2 - 1), 100), saving the incoming R0 in R5 and R3 in
                // R4 across the calls; R1=4, R2=3 passes 8.
                ctx.R2 = ctx.R2 - 1;
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R2;
                uint tmp2 = ctx.R1 * ctx.R0; ctx.R0 = tmp2;
                ctx.R1 = 0x64;
                uint tmp3 = ctx.R3; uint tmp4 = 0; uint tmp5 = tmp3 + tmp4; ctx.N = (int)tmp5 < 0; ctx.Z = tmp5 == 0; ctx.C = tmp5 < tmp3; ctx.V = (int)((tmp3 ^ tmp5) & (tmp4 ^ tmp5)) < 0; ctx.R4 = tmp5;
                Cycles += JumpCycles(0x020185E8, false);
                // Bit 0 in R14 marks a Thumb return; the pushed active call lets an unwinding
                // scheduler resume at label_0.
                ctx.R14 = 0x0207710F;
                PushActiveCall(0x0207710E);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                // While a suspension unwinds the chain, any frame other than the resume point
                // returns here and re-enters later through the resume labels.
                if (IsUnwinding && !TryResumeAt(0x0207710E)) return;
            label_0:;
                Cycles += FetchCycles(0x02077100, 5);
                ctx.R7 = ctx.R0;
                // The stack argument becomes FUN_020770E8's upper bound for R5 + result.
                ctx.R1 = Word(ctx.R13 + 0x18);
                uint tmp6 = ctx.R5; uint tmp7 = ctx.R7; uint tmp8 = tmp6 + tmp7; ctx.N = (int)tmp8 < 0; ctx.Z = tmp8 == 0; ctx.C = tmp8 < tmp6; ctx.V = (int)((tmp6 ^ tmp8) & (tmp7 ^ tmp8)) < 0; ctx.R0 = tmp8;
                Cycles += JumpCycles(0x020770E8);
                ctx.R14 = 0x02077119;
                PushActiveCall(0x02077118);
                Funcs.FUN_020770E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02077118)) return;
            label_1:;
                Cycles += FetchCycles(0x02077100, 4) + FetchCycles(0x02077120, 2);
                // R6 keeps the first bounded value for the comparison at label_3.
                uint tmp9 = ctx.R0; uint tmp10 = 0; uint tmp11 = tmp9 + tmp10; ctx.C = tmp11 < tmp9; ctx.V = (int)((tmp9 ^ tmp11) & (tmp10 ^ tmp11)) < 0; ctx.R6 = tmp11;
                ctx.R0 = 0x46;
                // The first FUN_020185E8 result times 70 goes back through FUN_020185E8 with 100;
                // a result of 8 passes 560.
                uint tmp12 = ctx.R7 * ctx.R0; ctx.R0 = tmp12;
                uint tmp13 = 0x64; ctx.N = (int)tmp13 < 0; ctx.Z = tmp13 == 0; ctx.R1 = tmp13;
                Cycles += JumpCycles(0x020185E8, false);
                ctx.R14 = 0x02077125;
                PushActiveCall(0x02077124);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02077124)) return;
            label_2:;
                Cycles += FetchCycles(0x02077120, 4);
                ctx.R1 = Word(ctx.R13 + 0x18);
                uint tmp14 = ctx.R5; uint tmp15 = ctx.R0; uint tmp16 = tmp14 + tmp15; ctx.N = (int)tmp16 < 0; ctx.Z = tmp16 == 0; ctx.C = tmp16 < tmp14; ctx.V = (int)((tmp14 ^ tmp16) & (tmp15 ^ tmp16)) < 0; ctx.R0 = tmp16;
                Cycles += JumpCycles(0x020770E8);
                ctx.R14 = 0x0207712D;
                PushActiveCall(0x0207712C);
                Funcs.FUN_020770E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0207712C)) return;
            label_3:;
                Cycles += FetchCycles(0x02077120, 3);
                // R5 now holds the second bounded value, used as the floor at label_6.
                ctx.R5 = ctx.R0;
                // When R6 <= R4 in signed terms, the block using the stored pair is skipped and
                // R4, the incoming R3, is returned.
                uint tmp17 = ctx.R6; uint tmp18 = ctx.R4; uint tmp19 = tmp17 - tmp18; ctx.N = (int)tmp19 < 0; ctx.Z = tmp19 == 0; ctx.C = tmp17 >= tmp18; ctx.V = (int)((tmp17 ^ tmp18) & (tmp17 ^ tmp19)) < 0;
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    Cycles += JumpCycles(0x02077168);

                    goto label_7;
                }
                Cycles += FetchCycles(0x02077120, 7);
                Cycles += ReadWordCycles(0x0207716C);
                // The address comes from the literal word at 0x0207716C; the words at +0/+4, +8/+C
                // and +10/+14 are used as low/high pairs.
                ctx.R7 = 0x02121528;
                ctx.R0 = Word(ctx.R7 + 0x8);
                ctx.R1 = Word(ctx.R7 + 0xC);
                ctx.R2 = Word(ctx.R7);
                ctx.R3 = Word(ctx.R7 + 4);
                Cycles += JumpCycles(0x020185C8, false);
                ctx.R14 = 0x02077141;
                PushActiveCall(0x02077140);
                Funcs.FUN_020185C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02077140)) return;
            label_4:;
                Cycles += FetchCycles(0x02077140, 10);
                ctx.R2 = ctx.R0;
                ctx.R0 = Word(ctx.R7 + 0x10);
                ctx.R3 = Word(ctx.R7 + 0x14);
                // Adds the pair at +0x10 to the result R1:R0 with carry between halves and stores
                // the sum at +0/+4; a low word of 0xFFFFFFFF plus 1 gives 0 and adds 1 to the high
                // word.
                uint tmp20 = ctx.R0; uint tmp21 = ctx.R2; uint tmp22 = tmp20 + tmp21; ctx.C = tmp22 < tmp20; ctx.R0 = tmp22;
                ctx.R3 = ctx.R3 + ctx.R1 + (ctx.C ? 1u : 0);
                Write32(ctx.R7, ctx.R0);
                ctx.R0 = ctx.R6 - ctx.R4;
                Write32((ctx.R7 + 4), ctx.R3);
                // R2 = R6 - R4 + 1, the count of values from R4 to R6 inclusive, so R4=10, R6=15
                // gives 6; if it wraps to zero, the new high word in R3 is added directly.
                uint tmp23 = ctx.R0 + 1; ctx.Z = tmp23 == 0; ctx.R2 = tmp23;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x02077160);

                    goto label_6;
                }
                Cycles += FetchCycles(0x02077140, 5);
                // The new high word with R1 = 0 and R2 with R3 = 0 go to FUN_020185C8 as two
                // 64-bit pairs; the high word of the result becomes R3.
                uint tmp24 = ctx.R3; uint tmp25 = 0; uint tmp26 = tmp24 + tmp25; ctx.C = tmp26 < tmp24; ctx.V = (int)((tmp24 ^ tmp26) & (tmp25 ^ tmp26)) < 0; ctx.R0 = tmp26;
                ctx.R1 = 0;
                uint tmp27 = 0; ctx.N = (int)tmp27 < 0; ctx.Z = tmp27 == 0; ctx.R3 = tmp27;
                Cycles += JumpCycles(0x020185C8, false);
                ctx.R14 = 0x0207715F;
                PushActiveCall(0x0207715E);
                Funcs.FUN_020185C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0207715E)) return;
            label_5:;
                Cycles += FetchCycles(0x02077140, 1);
                ctx.R3 = ctx.R1;
            label_6:;
                Cycles += FetchCycles(0x02077160, 3);
                // R4 += R3, and if R4 is then below R5 (signed) it is raised to R5; R4=12, R5=14
                // yields 14.
                ctx.R4 = ctx.R4 + ctx.R3;
                uint tmp28 = ctx.R4; uint tmp29 = ctx.R5; uint tmp30 = tmp28 - tmp29; ctx.N = (int)tmp30 < 0; ctx.V = (int)((tmp28 ^ tmp29) & (tmp28 ^ tmp30)) < 0;
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x02077168);
                }
                else
                {
                    Cycles += FetchCycles(0x02077160, 1);

                    ctx.R4 = ctx.R5;
                }
            label_7:;
                uint __jump_target;
                do
                {
                    Cycles += 1 + FetchCycles(0x02077160, 2);
                    uint tmp31 = ctx.R4; uint tmp32 = 0; uint tmp33 = tmp31 + tmp32; ctx.N = (int)tmp33 < 0; ctx.Z = tmp33 == 0; ctx.C = tmp33 < tmp31; ctx.V = (int)((tmp31 ^ tmp33) & (tmp32 ^ tmp33)) < 0; ctx.R0 = tmp33;
                    // The frame pushed on entry is popped, the saved LR becoming the jump target.
                    uint tmp34 = ctx.R13; uint tmp35 = tmp34; ctx.R3 = Read32(tmp35); ctx.R4 = Read32(tmp35 + 4); ctx.R5 = Read32(tmp35 + 8); ctx.R6 = Read32(tmp35 + 12); ctx.R7 = Read32(tmp35 + 16); uint tmp36 = Read32(tmp35 + 20); Cycles -= SequentialSaving(tmp35, 6, false); ctx.R13 = tmp34 + 0x18;
                    __jump_target = tmp36;
                    Cycles += JumpCycles(__jump_target, (__jump_target & 1u) != 0);
                    if ((__jump_target & ~1u) == __frame_lr) break;
                    switch (__jump_target & ~1u)
                    {
                        case 0x02077160: goto label_6;
                        case 0x02077168: goto label_7;
                        default:
                            // A target inside this function that is not a label raises a jump
                            // error rather than re-entering mid-block.
                            if ((__jump_target & ~1u) >= 0x020770FE && (__jump_target & ~1u) < 0x02077170) throw JumpError("FUN_020770FC", 0x0207716A, __jump_target);
                            // R14 is read before IndirectJump so TailJump can continue to that
                            // return address afterwards.
                            uint __return_lr = ctx.R14;
                            IndirectJump(ctx, __jump_target);
                            TailJump(ctx, __return_lr, __frame_lr);
                            break;
                    }
                } while (false);
                // Bit 0 of the popped return address selects Thumb or ARM state through CPSR bit
                // 5.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__jump_target & 1u) << 5));
            }
        }
    }
}
