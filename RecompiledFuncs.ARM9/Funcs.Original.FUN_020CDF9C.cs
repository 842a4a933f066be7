/*
 * Sets up the block passed in R0 and returns the same pointer in R0. It first calls FUN_020CDC7C
 * and stores a constant in the block's first word. It then calls FUN_020CDCC8 and FUN_0206BC34 and
 * stores their results at +0xA8 and +0xB8. It zeroes the halfwords at +0xB0 to +0xB6 and clears
 * the low five bits of the halfword at +0xC0. FUN_02029164 is called on +0x18 and +0x24. Cycle
 * costs are added to Scheduler.Cycles as it goes, and each call can leave through the resume and
 * unwind checks.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020CDF9C(RecompContext ctx)
            {
                const uint FUN_020CDF9C_entry = 0x020CDF9C;

                const uint blk_020CDFA6 = 0x020CDFA6;
                const uint blk_020CDFB8 = 0x020CDFB8;
                const uint blk_020CDFEA = 0x020CDFEA;
                const uint blk_020CE02A = 0x020CE02A;
                const uint blk_020CE034 = 0x020CE034;

                NoteEntry(FUN_020CDF9C_entry);
                // The caller's return address with the Thumb bit cleared. At exit it is compared
                // with the popped link value to choose between a plain return and a jump
                // elsewhere.
                var _local_lr_enc = ctx.R14 & ~1u;

                // On re-entry with a resume pending, control jumps straight to the block after the
                // call that was interrupted. It skips the prologue, so the stack frame and R4/R5
                // must still hold what the first pass left there.
                if (HasPendingResume)
                {
                    if (TakePendingResume(blk_020CDFA6)) goto resume_020CDFA6;
                    if (TakePendingResume(blk_020CDFB8)) goto resume_020CDFB8;
                    if (TakePendingResume(blk_020CDFEA)) goto resume_020CDFEA;
                    if (TakePendingResume(blk_020CE02A)) goto resume_020CE02A;
                    if (TakePendingResume(blk_020CE034)) goto resume_020CE034;
                }

                Scheduler.Cycles += FetchCycles(0x020CDF80, 2, true)
                    + FetchCycles(0x020CDFA0, 3, true);
                NoteBlock(ctx, FUN_020CDF9C_entry);

                // Pending scheduler events run before any register or memory work, once the cycle
                // count reaches the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, FUN_020CDF9C_entry);

                // Pushes R3, R4, R5 and LR in ascending order, so LR sits at R13+12, where the
                // epilogue reads it back. The four stores are then credited as sequential
                // accesses.
                ctx.R13 -= 0x10;
                Write32(ctx.R13, ctx.R3);
                Write32(ctx.R13 + 4, ctx.R4);
                Write32(ctx.R13 + 8, ctx.R5);
                Write32(ctx.R13 + 12, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(ctx.R13, 4, true);
                // R5 holds the block pointer for the whole routine, and R4 holds the second
                // argument. Because the add is of zero, C and V always come out false.
                ctx.R5 = ctx.R0;
                uint srcA = ctx.R1;
                uint opA = 0u;
                uint sumA = srcA + opA;
                ctx.N = (int)sumA < 0;
                ctx.Z = sumA == 0u;
                ctx.C = sumA < srcA;
                ctx.V = (int)((srcA ^ sumA) & (opA ^ sumA)) < 0;
                ctx.R4 = sumA;
                Scheduler.Cycles += JumpCycles(0x020CDC7C, true);
                // The return address is the next block plus one, with bit 0 marking a Thumb
                // return.
                ctx.R14 = 0x020CDFA7;
                PushActiveCall(blk_020CDFA6);
                Funcs.FUN_020CDC7C(ctx);
                PopActiveCall();
                // If the callee left the scheduler unwinding, execution carries on only if
                // TryResumeAt accepts this block. Otherwise the method returns and leaves the
                // unwind to its own caller.
                if (IsUnwinding && !TryResumeAt(blk_020CDFA6))
                    return;

            resume_020CDFA6:
                Scheduler.Cycles += FetchCycles(0x020CDFA0, 9, true);
                Scheduler.Cycles += ReadWordCycles(0x020CE058);
                // Stores the constant in the block's first word. FUN_020CDCC8 then gets R0 = the
                // second argument, R1 = block+0xAC and R2 = block+0xBC.
                ctx.R0 = 0x02100EBC;
                ctx.R1 = ctx.R5;
                ctx.R2 = ctx.R5;
                Write32(ctx.R5, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R1 += 0xAC;
                uint srcB = ctx.R2;
                uint opB = 0xBC;
                uint sumB = srcB + opB;
                ctx.N = (int)sumB < 0;
                ctx.Z = sumB == 0u;
                ctx.C = sumB < srcB;
                ctx.V = (int)((srcB ^ sumB) & (opB ^ sumB)) < 0;
                ctx.R2 = sumB;
                Scheduler.Cycles += JumpCycles(0x020CDCC8, true);
                ctx.R14 = 0x020CDFB9;
                PushActiveCall(blk_020CDFB8);
                Funcs.FUN_020CDCC8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(blk_020CDFB8))
                    return;

            resume_020CDFB8:
                Scheduler.Cycles += FetchCycles(0x020CDFA0, 4, true)
                    + FetchCycles(0x020CDFC0, 16, true)
                    + FetchCycles(0x020CDFE0, 5, true);
                // FUN_020CDCC8's result in R0 is stored at block+0xA8 and kept in R0 for the next
                // call.
                ctx.R1 = ctx.R5;
                ctx.R1 += 0xA8;
                Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R5;
                // Zeroes the halfwords at +0xB0 and +0xB6. The chain that follows copies +0xB6
                // into +0xB4 and then +0xB4 into +0xB2, so all four end at zero.
                ctx.R2 = 0;
                ctx.R1 += 0xB0;
                Write16(ctx.R1, (ushort)ctx.R2);
                ctx.R1 = ctx.R5;
                ctx.R1 += 0xB6;
                Write16(ctx.R1, (ushort)ctx.R2);
                ctx.R1 = ctx.R5;
                ctx.R1 += 0xB6;
                ctx.R2 = Halfword(ctx.R1);
                ctx.R1 = ctx.R5;
                ctx.R1 += 0xB4;
                Write16(ctx.R1, (ushort)ctx.R2);
                ctx.R1 = ctx.R5;
                ctx.R1 += 0xB4;
                ctx.R2 = Halfword(ctx.R1);
                ctx.R1 = ctx.R5;
                // Only C and V are set by this add. N and Z are set just after by the move of 6
                // into R1.
                uint srcC = ctx.R1;
                uint opC = 0xB2;
                uint sumC = srcC + opC;
                ctx.C = sumC < srcC;
                ctx.V = (int)((srcC ^ sumC) & (opC ^ sumC)) < 0;
                ctx.R1 = sumC;
                Write16(ctx.R1, (ushort)ctx.R2);
                uint movC = 0x6;
                ctx.N = (int)movC < 0;
                ctx.Z = movC == 0u;
                ctx.R1 = movC;
                // FUN_0206BC34 receives R0 still holding FUN_020CDCC8's result, with R1 = 6.
                Scheduler.Cycles += JumpCycles(0x0206BC34, true);
                ctx.R14 = 0x020CDFEB;
                PushActiveCall(blk_020CDFEA);
                Funcs.FUN_0206BC34(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(blk_020CDFEA))
                    return;

            resume_020CDFEA:
                Scheduler.Cycles += FetchCycles(0x020CDFE0, 11, true)
                    + FetchCycles(0x020CE000, 16, true)
                    + FetchCycles(0x020CE020, 5, true);
                // The result of FUN_0206BC34 is stored at block+0xB8.
                ctx.R1 = ctx.R5;
                ctx.R1 += 0xB8;
                Write32(ctx.R1, ctx.R0);
                // Bits 0, 1 and 2 of the halfword at +0xC0 are cleared by three separate
                // read-modify-write passes. For example, 0x001F becomes 0x0018.
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = 0x1;
                ctx.R1 = (ctx.R1 & ~ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = 0x2;
                ctx.R1 = (ctx.R1 & ~ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = 0x4;
                ctx.R1 = (ctx.R1 & ~ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += ReadWordCycles(0x020CE05C);
                // FUN_02029164 is called with R0 = block+0x18 and R1 = 0x020F96D8.
                ctx.R1 = 0x020F96D8;
                uint srcD = ctx.R0;
                uint opD = 0x18;
                uint sumD = srcD + opD;
                ctx.N = (int)sumD < 0;
                ctx.Z = sumD == 0u;
                ctx.C = sumD < srcD;
                ctx.V = (int)((srcD ^ sumD) & (opD ^ sumD)) < 0;
                ctx.R0 = sumD;
                Scheduler.Cycles += JumpCycles(0x02029164, false);
                ctx.R14 = 0x020CE02B;
                PushActiveCall(blk_020CE02A);
                Funcs.FUN_02029164(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(blk_020CE02A))
                    return;

            resume_020CE02A:
                Scheduler.Cycles += FetchCycles(0x020CE020, 5, true);
                // Same call again, this time on block+0x24 with R1 = 0x020F96E4.
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += ReadWordCycles(0x020CE060);
                ctx.R1 = 0x020F96E4;
                uint srcE = ctx.R0;
                uint opE = 0x24;
                uint sumE = srcE + opE;
                ctx.N = (int)sumE < 0;
                ctx.Z = sumE == 0u;
                ctx.C = sumE < srcE;
                ctx.V = (int)((srcE ^ sumE) & (opE ^ sumE)) < 0;
                ctx.R0 = sumE;
                Scheduler.Cycles += JumpCycles(0x02029164, false);
                ctx.R14 = 0x020CE035;
                PushActiveCall(blk_020CE034);
                Funcs.FUN_02029164(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(blk_020CE034))
                    return;

            resume_020CE034:
                Scheduler.Cycles += 1 + FetchCycles(0x020CE020, 6, true)
                    + FetchCycles(0x020CE040, 12, true);
                // Clears bits 3 and 4 of the same halfword. Together with the earlier passes, bits
                // 0–4 are all cleared, so 0x001F ends at 0x0000, while bits above them are left as
                // they were.
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = 0x8;
                ctx.R1 = (ctx.R1 & ~ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = 0x10;
                ctx.R1 = (ctx.R1 & ~ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                Write16(ctx.R0, (ushort)ctx.R1);
                // The block pointer is returned in R0. Since this is an add of zero, C and V end
                // false.
                uint srcF = ctx.R5;
                uint opF = 0u;
                uint sumF = srcF + opF;
                ctx.N = (int)sumF < 0;
                ctx.Z = sumF == 0u;
                ctx.C = sumF < srcF;
                ctx.V = (int)((srcF ^ sumF) & (opF ^ sumF)) < 0;
                ctx.R0 = sumF;
                // Restores R3–R5 and reads the saved LR from the frame layout the prologue wrote.
                ctx.R3 = Read32(ctx.R13);
                ctx.R4 = Read32(ctx.R13 + 4);
                ctx.R5 = Read32(ctx.R13 + 8);
                var fnEnd_020CDF9C = Read32(ctx.R13 + 12);
                Scheduler.Cycles -= SequentialSaving(ctx.R13, 4, false);
                ctx.R13 += 0x10;
                Scheduler.Cycles += JumpCycles(fnEnd_020CDF9C, (fnEnd_020CDF9C & 1) != 0);
                // A popped address that differs from the entry link value means the stack no
                // longer returns straight to the caller.
                if ((fnEnd_020CDF9C & ~1u) != _local_lr_enc)
                {
                    // The unsigned subtraction makes targets below 0x020CDF9E wrap to large
                    // values. Only 0x020CDF9E through 0x020CE063, inside this routine, raise
                    // JumpError.
                    if ((fnEnd_020CDF9C & (~1u)) - (0x020CDF9C + 2) < 0xC6)
                        throw JumpError("FUN_020CDF9C", 0x020CE056, fnEnd_020CDF9C);
                    {
                        var _link_lr = ctx.R14;
                        // Any other target is run through IndirectJump, then TailJump, which is
                        // given the current LR and the entry link value.
                        IndirectJump(ctx, fnEnd_020CDF9C);
                        TailJump(ctx, _link_lr, _local_lr_enc);
                    }
                }
                // CPSR bit 5 is the Thumb flag. It is taken from bit 0 of the return address so
                // execution continues in the caller's instruction set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((fnEnd_020CDF9C & 1u) << 5), 255);
                return;
            }
        }
    }
}
