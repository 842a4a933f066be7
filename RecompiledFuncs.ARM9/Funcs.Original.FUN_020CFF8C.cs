/*
 * Compares two signed 16-bit fields of the structure passed in R0 (at +8 and +10) with the values
 * in R1 and R2. When either differs, it calls FUN_0205221C with arguments built from the
 * structure's current fields, then stores R1 and R2 into +8 and +10 and sets bit 0 of the halfword
 * at +22. When both match, it goes straight to the epilogue and changes nothing. Guest registers,
 * flags and memory live in ctx and the memory helpers, and Cycles is charged for each block fetch,
 * load and branch. The exit pops the saved link value and then returns, branches within the
 * method, or hands off to IndirectJump.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CFF8C(RecompContext ctx)
        {
            NoteEntry(0x020CFF8C);
            // RET is the caller's return address with the Thumb bit cleared; the exit compares the
            // popped link value against it to choose between a plain return and a tail jump.
            uint RET = ctx.R14 & ~1u;
            // A pending resume enters at the update block, after the call, or at the epilogue.
            // This skips the prologue push, so the guest stack and R4–R6 must already hold what
            // that label expects.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020CFFA4))
                {
                    // Resuming FUN_020CFF8C:0x020CFFA4
                    goto _020CFFA4;
                }
                if (TakePendingResume(0x020CFFC6))
                {
                    // Resuming FUN_020CFF8C:0x020CFFC6
                    goto _020CFFC6;
                }
                if (TakePendingResume(0x020CFFD6))
                {
                    // Resuming FUN_020CFF8C:0x020CFFD6
                    goto _020CFFD6;
                }
            }
            Cycles += FetchCycles(0x020CFF80, 8, true);
            NoteBlock(ctx, 0x020CFF8C);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020CFF8C);
            }
            // stmdb r13!, {r2,r3,r4,r5,r6,r14}
            {
                // Six words go below the old R13, lowest register at the lowest address, and R13
                // drops by 24 only after all writes. The R2 and R3 slots later double as the
                // call's two stack arguments.
                uint temp_r13 = ctx.R13;
                uint temp_address = temp_r13 - 24;
                Write32(temp_address + 0, ctx.R2);
                Write32(temp_address + 4, ctx.R3);
                Write32(temp_address + 8, ctx.R4);
                Write32(temp_address + 12, ctx.R5);
                Write32(temp_address + 16, ctx.R6);
                Write32(temp_address + 20, ctx.R14);
                Cycles -= SequentialSaving(temp_address, 6, true);
                ctx.R13 = temp_r13 - 24;
            }
            // R5 holds the structure pointer, and R4 and R6 hold the new values for +8 and +10
            // across the call, which is why those registers were saved.
            ctx.R5 = ctx.R0;
            ctx.R0 = 8;
            ctx.R4 = ctx.R1;
            // ldrsh r1, [r5, r0]
            ctx.R1 = SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R6 = ctx.R2;
            {
                // Only Z is computed here, because only the equality test reads it. The halfword
                // is sign-extended, so an R1 of 0xFFFF does not equal a stored -1 (0xFFFFFFFF) and
                // counts as a change.
                uint old_r1 = ctx.R1;
                uint old_r4 = ctx.R4;
                uint diff = old_r1 - old_r4;
                ctx.Z = diff == 0;
            }
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020CFFA4, true);
                goto _020CFFA4;
            }
            Cycles += FetchCycles(0x020CFF80, 2, true) + FetchCycles(0x020CFFA0, 2, true);
            ctx.R0 = 10;
            // ldrsh r0, [r5, r0]
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
            {
                uint old_r0 = ctx.R0;
                uint old_r6 = ctx.R6;
                uint new_r0 = old_r0 - old_r6;
                ctx.N = (int)new_r0 < 0;
                ctx.Z = new_r0 == 0;
                ctx.C = (old_r0 >= old_r6);
                ctx.V = ((int)((old_r0 ^ old_r6) & (old_r0 ^ new_r0)) < 0);
            }
            // Both fields already match, so the call and the stores are skipped.
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CFFD6, true);
                goto _020CFFD6;
            }
        // Both branches arrive here with R1 still holding the old signed value at +8, so the call
        // sees the fields before they are overwritten.
        _020CFFA4:
            Cycles += FetchCycles(0x020CFFA0, 14, true) + FetchCycles(0x020CFFC0, 3, true);
            ctx.R0 = 14;
            // ldrsh r0, [r5, r0]
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R3 = 12;
            // str r0, [r13, #0]
            Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 0;
            // str r0, [r13, #4]
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 20;
            // ldrsh r0, [r5, r0]
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
            // ldrsh r3, [r5, r3]
            ctx.R3 = SignedHalfword(ctx.R5 + ctx.R3);
            {
                // Table index is (signed +20 field + 12) * 4. For a field of 3, (3 + 12) << 2 =
                // 60, so the word is read from 0x02121D0C + 60 = 0x02121D48.
                uint old_r0 = ctx.R0;
                uint imm = 12;
                uint new_r0 = old_r0 + imm;
                ctx.V = ((int)((old_r0 ^ new_r0) & (imm ^ new_r0)) < 0);
                ctx.R0 = new_r0;
            }
            // lsls r0, r0, #2
            {
                uint old_r0 = ctx.R0;
                uint new_r0 = old_r0 << 2;
                // After a left shift by 2, carry is the last bit shifted out, which is bit 30 of
                // the old value.
                ctx.C = ((old_r0 & 0x40000000) != 0);
                ctx.R0 = new_r0;
            }
            ctx.R2 = ctx.R0;
            Cycles += ReadWordCycles(0x020CFFD8);
            ctx.R0 = 0x02121D0C;
            // ldr r0, [r0, r2]
            ctx.R0 = Word(ctx.R0 + ctx.R2);
            ctx.R2 = 10;
            {
                uint old_r2 = ctx.R2;
                uint new_r2 = old_r2;
                ctx.N = (int)new_r2 < 0;
                ctx.Z = new_r2 == 0;
                ctx.R2 = new_r2;
            }
            // ldrsh r2, [r5, r2]
            ctx.R2 = SignedHalfword(ctx.R5 + ctx.R2);
            Cycles += JumpCycles(0x0205221C, true);
            // Bit 0 is set so the callee returns in Thumb state. If the callee unwinds and this
            // frame cannot resume at 0x020CFFC6, the method returns at once with its frame still
            // pushed.
            ctx.R14 = 0x020CFFC7;
            PushActiveCall(0x020CFFC6);
            Funcs.FUN_0205221C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CFFC6))
            {
                return;
            }
        _020CFFC6:
            Cycles += FetchCycles(0x020CFFC0, 8, true);
            // ldrh r1, [r5, #22]
            ctx.R1 = Halfword(ctx.R5 + 22u);
            ctx.R0 = 1;
            // strh r4, [r5, #8]
            Write16(ctx.R5 + 8, unchecked((ushort)ctx.R4));
            {
                // Clearing bit 0 and then ORing 1 sets bit 0 and keeps every other bit; for
                // example, 0x0006 becomes 0x0007.
                uint value = ctx.R1;
                uint mask = ctx.R0;
                uint new_value = value & ~mask;
                ctx.R1 = new_value;
            }
            ctx.R0 = 1;
            {
                uint old_r1 = ctx.R1;
                uint value = ctx.R0;
                uint new_r1 = value | old_r1;
                ctx.N = (int)new_r1 < 0;
                ctx.Z = new_r1 == 0;
                ctx.R0 = new_r1;
            }
            // strh r6, [r5, #10]
            Write16(ctx.R5 + 10u, unchecked((ushort)ctx.R6));
            // strh r0, [r5, #22]
            Write16(ctx.R5 + 22u, unchecked((ushort)ctx.R0));
        _020CFFD6:
            Cycles += 1 + FetchCycles(0x020CFFC0, 1, true);
            // ldmia r13!, {r2,r3,r4,r5,r6,r14}
            uint temp_r14;
            {
                uint temp_r13 = ctx.R13;
                uint temp_address = temp_r13 + 0;
                ctx.R2 = Read32(temp_address + 0);
                ctx.R3 = Read32(temp_address + 4);
                ctx.R4 = Read32(temp_address + 8);
                ctx.R5 = Read32(temp_address + 12);
                ctx.R6 = Read32(temp_address + 16);
                temp_r14 = Read32(temp_address + 20);
                Cycles -= SequentialSaving(temp_address, 6, false);
                ctx.R13 = unchecked(temp_r13 + 24);
                Cycles += JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                // A popped address equal to RET is a normal return. This method's own labels loop
                // back. Any other address in 0x020CFF8E–0x020CFFDB raises JumpError, and addresses
                // outside that range go through IndirectJump and TailJump.
                if ((temp_r14 & ~1u) == RET)
                {
                    goto no_tail_return;
                }
                switch (temp_r14 & ~1u)
                {
                    case 0x020CFFA4:
                        {
                            goto _020CFFA4;
                        }
                    case 0x020CFFD6:
                        {
                            goto _020CFFD6;
                        }
                    default:
                        {
                            if ((temp_r14 & ~1u) is >= 0x020CFF8E and < 0x020CFFDC)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFF8C", 0x020CFFD6, temp_r14);
                            }
                            uint temp_ctx = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14);
                            TailJump(ctx, temp_ctx, RET);
                            break;
                        }
                }
            }
        no_tail_return:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_r14 & 1u) << 5), 0xFF);
        }
    }
}
