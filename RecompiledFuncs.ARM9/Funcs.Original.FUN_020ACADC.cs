/*
 * Models a Thumb routine that takes an object pointer in R0 and writes the constant 0x0210a570
 * into the object's first word. It then calls the routine reached through that word and runs a
 * fixed chain of calls on fields at set offsets from the object, returning the same pointer in R0.
 * The pointer is kept in R4, which is pushed with R14 onto the emulated stack at entry and popped
 * at exit, so each step after the first call takes its base from R4. Each label after a call is a
 * resume point, so a pending resume or an accepted unwind can continue the body just after that
 * call. The exit either returns to the caller or dispatches on the popped return address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020ACADC(RecompContext ctx)
        {
            NoteEntry(0x020acadcu);
            // R14 with bit 0 cleared is the address the caller expects to return to; the exit
            // compares the popped address against it to choose between a plain return and a jump
            // elsewhere.
            uint ret_020ACADC = ctx.R14 & ~1u;

            // With a resume pending, the body is entered at the label whose address is taken,
            // skipping the prologue and the stack push; each address is the halfword just after a
            // call, matching the R14 value set for that call with bit 0 cleared.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020acaeau)) goto L0;
                if (TakePendingResume(0x020acb02u)) goto L1;
                if (TakePendingResume(0x020acb0au)) goto L2;
                if (TakePendingResume(0x020acb12u)) goto L3;
                if (TakePendingResume(0x020acb1au)) goto L4;
                if (TakePendingResume(0x020acb22u)) goto L5;
                if (TakePendingResume(0x020acb2au)) goto L6;
                if (TakePendingResume(0x020acb32u)) goto L7;
                if (TakePendingResume(0x020acb3au)) goto L8;
                if (TakePendingResume(0x020acb42u)) goto L9;
                if (TakePendingResume(0x020acb48u)) goto L10;
                if (TakePendingResume(0x020acb4eu)) goto L11;
            }

            // Fetch time for the entry block is charged before any work, and pending scheduler
            // events run once the cycle count reaches NextEvent.
            Scheduler.Cycles += FetchCycles(0x020acac0u, 2, true) + FetchCycles(0x020acae0u, 5, true);
            NoteBlock(ctx, 0x020acadcu);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020acadcu);

            uint _ea_020ACADC = ctx.R13;
            // This is a full-descending push of two words: with R13 = 0x02380000, R4 lands at
            // 0x0237FFF8 and R14 at 0x0237FFFC, the layout the exit reads back.
            uint _m_020ACADC = _ea_020ACADC - 8u;

            // SaveMultiple
            Memory.Write32(_m_020ACADC, ctx.R4);
            Memory.Write32(_m_020ACADC + 4, ctx.R14);

            // The saving reported for the two consecutive word writes is taken off the cycle
            // count.
            Scheduler.Cycles -= SequentialSaving(_m_020ACADC, 2, true);

            ctx.R13 = ctx.R13 - 8u;
            Scheduler.Cycles += ReadWordCycles(0x020acb54u);
            ctx.R1 = 0x0210a570u;
            (uint _add4218_0, uint _add4218_1) = ((uint, uint))(ctx.R0, 0x00000000U);
            ctx.N = ((int)(_add4218_0 + _add4218_1) < 0);
            ctx.Z = ((_add4218_0 + _add4218_1) == 0);
            ctx.C = (_add4218_0 + _add4218_1) < _add4218_0;
            ctx.V = (int)((_add4218_0 ^ (_add4218_0 + _add4218_1)) & (_add4218_1 ^ (_add4218_0 + _add4218_1))) < 0;
            ctx.R4 = _add4218_0 + _add4218_1;
            // The object's first word now holds 0x0210a570, so the next two loads read that
            // constant back and then the word at 0x0210a580, which gives the address of the first
            // callee.
            Memory.Write32(ctx.R4, ctx.R1);

            ctx.R1 = Word(ctx.R0);

            ctx.R1 = Word(ctx.R1 + 16u);

            // The callee address comes from memory and is dispatched through LookupFunc; R14 =
            // 0x020acaeb has bit 0 set, so the return is in Thumb state at 0x020acaea, the address
            // L0 resumes at.
            uint r14 = ctx.R1;
            ctx.R14 = 0x020acaebu;
            Scheduler.Cycles += JumpCycles(r14, (((uint)(r14) & 1U) != 0U));

            ctx.R14 = 0x020acaebu;
            LookupFunc(r14)(ctx);

            // After each call, unwinding ends this function unless TryResumeAt accepts the address
            // just after the call, in which case control continues at the next label.
            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acaeau)) return;
                goto L0;
            }

            L0:
            Scheduler.Cycles += FetchCycles(0x020acae0u, 5, true);

            ctx.R0 = 0x00000002u;

            // 2 shifted left by 30 is 0x80000000, so only bit 31 of the word at R4 + 4 is tested.
            ctx.R0 = ctx.R0 << 30;

            ctx.R1 = Word(ctx.R4 + 4u);

            uint alu_res_20ACADC = ctx.R0 & ctx.R1;
            ctx.Z = alu_res_20ACADC == 0x00000000u;

            // With bit 31 set, the call to FUN_020ABB38 is skipped and the chain continues at L1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020acb02u, true);
                goto L1;
            }

            Scheduler.Cycles += FetchCycles(0x020acae0u, 6, true) + FetchCycles(0x020acb00u, 1, true);

            ctx.R0 = ctx.R4;
            // The word at R4 + 140 is loaded and 0x44 is added to it. A stored 0x02200000 becomes
            // 0x02200044 in R0, and the object itself is passed in R1.
            ctx.R0 = ctx.R0 + 140u;

            ctx.R0 = Word(ctx.R0);

            ctx.R1 = ctx.R4;
            (uint _add4205_20ACADC_0, uint _add4205_20ACADC_1) = ((uint, uint))(ctx.R0, 0x00000044U);
            ctx.N = ((int)(_add4205_20ACADC_0 + _add4205_20ACADC_1) < 0);
            ctx.Z = ((_add4205_20ACADC_0 + _add4205_20ACADC_1) == 0);
            ctx.C = (_add4205_20ACADC_0 + _add4205_20ACADC_1) < _add4205_20ACADC_0;
            ctx.V = (int)((_add4205_20ACADC_0 ^ (_add4205_20ACADC_0 + _add4205_20ACADC_1)) & (_add4205_20ACADC_1 ^ (_add4205_20ACADC_0 + _add4205_20ACADC_1))) < 0;

            ctx.R0 = _add4205_20ACADC_0 + _add4205_20ACADC_1;

            Scheduler.Cycles += JumpCycles(0x020abb38u, true);

            ctx.R14 = 0x020acb03u;
            // The direct calls are bracketed by PushActiveCall and PopActiveCall with the address
            // just after the call, the same address used for resume.
            PushActiveCall(0x020acb02u);
            Funcs.FUN_020ABB38(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb02u)) return;
                goto L1;
            }

            L1:
            Scheduler.Cycles += FetchCycles(0x020acb00u, 4, true);

            // Each call from here on gets R0 = R4 plus a fixed offset, here 0x78. The chain relies
            // on R4 still holding the object pointer after each callee returns.
            ctx.R0 = ctx.R4;
            (uint _add4755_0, uint _add4755_1) = ((uint, uint))(ctx.R0, 0x00000078U);
            ctx.N = ((int)(_add4755_0 + _add4755_1) < 0);
            ctx.Z = ((_add4755_0 + _add4755_1) == 0);
            ctx.C = (_add4755_0 + _add4755_1) < _add4755_0;
            ctx.V = (int)((_add4755_0 ^ (_add4755_0 + _add4755_1)) & (_add4755_1 ^ (_add4755_0 + _add4755_1))) < 0;

            ctx.R0 = _add4755_0 + _add4755_1;

            Scheduler.Cycles += JumpCycles(0x020aa75cu, true);

            ctx.R14 = 0x020acb0bu;
            PushActiveCall(0x020acb0au);
            Funcs.FUN_020AA75C(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb0au)) return;
                goto L2;
            }

            L2:
            Scheduler.Cycles += FetchCycles(0x020acb00u, 4, true);

            ctx.R0 = ctx.R4;
            (uint _add4756_0, uint _add4756_1) = ((uint, uint))(ctx.R0, 0x0000006CU);
            ctx.N = ((int)(_add4756_0 + _add4756_1) < 0);
            ctx.Z = ((_add4756_0 + _add4756_1) == 0);
            ctx.C = (_add4756_0 + _add4756_1) < _add4756_0;
            ctx.V = (int)((_add4756_0 ^ (_add4756_0 + _add4756_1)) & (_add4756_1 ^ (_add4756_0 + _add4756_1))) < 0;

            ctx.R0 = _add4756_0 + _add4756_1;

            Scheduler.Cycles += JumpCycles(0x020ac8f8u, true);

            ctx.R14 = 0x020acb13u;
            PushActiveCall(0x020acb12u);
            Funcs.FUN_020AC8F8(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb12u)) return;
                goto L3;
            }

            L3:
            Scheduler.Cycles += FetchCycles(0x020acb00u, 4, true);

            // FUN_020A414C runs four times in a row, on the fields at offsets 0x58, 0x50, 0x40 and
            // 0x38, in that descending order.
            ctx.R0 = ctx.R4;
            (uint _add4748_0, uint _add4748_1) = ((uint, uint))(ctx.R0, 0x00000058U);
            ctx.N = ((int)(_add4748_0 + _add4748_1) < 0);
            ctx.Z = ((_add4748_0 + _add4748_1) == 0);
            ctx.C = (_add4748_0 + _add4748_1) < _add4748_0;
            ctx.V = (int)((_add4748_0 ^ (_add4748_0 + _add4748_1)) & (_add4748_1 ^ (_add4748_0 + _add4748_1))) < 0;

            ctx.R0 = _add4748_0 + _add4748_1;

            Scheduler.Cycles += JumpCycles(0x020a414cu, true);

            ctx.R14 = 0x020acb1bu;
            PushActiveCall(0x020acb1au);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb1au)) return;
                goto L4;
            }

            L4:
            Scheduler.Cycles += FetchCycles(0x020acb00u, 3, true) + FetchCycles(0x020acb20u, 1, true);

            ctx.R0 = ctx.R4;
            (uint _add4749_0, uint _add4749_1) = ((uint, uint))(ctx.R0, 0x00000050U);
            ctx.N = ((int)(_add4749_0 + _add4749_1) < 0);
            ctx.Z = ((_add4749_0 + _add4749_1) == 0);
            ctx.C = (_add4749_0 + _add4749_1) < _add4749_0;
            ctx.V = (int)((_add4749_0 ^ (_add4749_0 + _add4749_1)) & (_add4749_1 ^ (_add4749_0 + _add4749_1))) < 0;

            ctx.R0 = _add4749_0 + _add4749_1;

            Scheduler.Cycles += JumpCycles(0x020a414cu, true);

            ctx.R14 = 0x020acb23u;
            PushActiveCall(0x020acb22u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb22u)) return;
                goto L5;
            }

            L5:
            Scheduler.Cycles += FetchCycles(0x020acb20u, 4, true);

            ctx.R0 = ctx.R4;
            (uint _add4750_0, uint _add4750_1) = ((uint, uint))(ctx.R0, 0x00000040U);
            ctx.N = ((int)(_add4750_0 + _add4750_1) < 0);
            ctx.Z = ((_add4750_0 + _add4750_1) == 0);
            ctx.C = (_add4750_0 + _add4750_1) < _add4750_0;
            ctx.V = (int)((_add4750_0 ^ (_add4750_0 + _add4750_1)) & (_add4750_1 ^ (_add4750_0 + _add4750_1))) < 0;

            ctx.R0 = _add4750_0 + _add4750_1;

            Scheduler.Cycles += JumpCycles(0x020a414cu, true);

            ctx.R14 = 0x020acb2bu;
            PushActiveCall(0x020acb2au);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb2au)) return;
                goto L6;
            }

            L6:
            Scheduler.Cycles += FetchCycles(0x020acb20u, 4, true);

            ctx.R0 = ctx.R4;
            (uint _add4751_0, uint _add4751_1) = ((uint, uint))(ctx.R0, 0x00000038U);
            ctx.N = ((int)(_add4751_0 + _add4751_1) < 0);
            ctx.Z = ((_add4751_0 + _add4751_1) == 0);
            ctx.C = (_add4751_0 + _add4751_1) < _add4751_0;
            ctx.V = (int)((_add4751_0 ^ (_add4751_0 + _add4751_1)) & (_add4751_1 ^ (_add4751_0 + _add4751_1))) < 0;

            ctx.R0 = _add4751_0 + _add4751_1;

            Scheduler.Cycles += JumpCycles(0x020a414cu, true);

            ctx.R14 = 0x020acb33u;
            PushActiveCall(0x020acb32u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb32u)) return;
                goto L7;
            }

            L7:
            Scheduler.Cycles += FetchCycles(0x020acb20u, 4, true);

            ctx.R0 = ctx.R4;
            (uint _add4752_0, uint _add4752_1) = ((uint, uint))(ctx.R0, 0x00000030U);
            ctx.N = ((int)(_add4752_0 + _add4752_1) < 0);
            ctx.Z = ((_add4752_0 + _add4752_1) == 0);
            ctx.C = (_add4752_0 + _add4752_1) < _add4752_0;
            ctx.V = (int)((_add4752_0 ^ (_add4752_0 + _add4752_1)) & (_add4752_1 ^ (_add4752_0 + _add4752_1))) < 0;

            ctx.R0 = _add4752_0 + _add4752_1;

            Scheduler.Cycles += JumpCycles(0x020a414cu, true);

            ctx.R14 = 0x020acb3bu;
            PushActiveCall(0x020acb3au);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb3au)) return;
                goto L8;
            }

            L8:
            Scheduler.Cycles += FetchCycles(0x020acb20u, 3, true) + FetchCycles(0x020acb40u, 1, true);

            // Offset 0x18 goes to FUN_020A4648. The two calls after it receive the object pointer
            // itself with no offset.
            ctx.R0 = ctx.R4;
            (uint _add4753_0, uint _add4753_1) = ((uint, uint))(ctx.R0, 0x00000018U);
            ctx.N = ((int)(_add4753_0 + _add4753_1) < 0);
            ctx.Z = ((_add4753_0 + _add4753_1) == 0);
            ctx.C = (_add4753_0 + _add4753_1) < _add4753_0;
            ctx.V = (int)((_add4753_0 ^ (_add4753_0 + _add4753_1)) & (_add4753_1 ^ (_add4753_0 + _add4753_1))) < 0;

            ctx.R0 = _add4753_0 + _add4753_1;

            Scheduler.Cycles += JumpCycles(0x020a4648u, true);

            ctx.R14 = 0x020acb43u;
            PushActiveCall(0x020acb42u);
            Funcs.FUN_020A4648(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb42u)) return;
                goto L9;
            }

            L9:
            Scheduler.Cycles += FetchCycles(0x020acb40u, 3, true);

            uint _src_L9 = ctx.R4;
            (uint _add4701_0, uint _add4701_1) = ((uint, uint))(_src_L9, 0x00000000U);
            ctx.N = ((int)(_add4701_0 + _add4701_1) < 0);
            ctx.Z = ((_add4701_0 + _add4701_1) == 0);
            ctx.C = (_add4701_0 + _add4701_1) < _add4701_0;
            ctx.V = (int)((_add4701_0 ^ (_add4701_0 + _add4701_1)) & (_add4701_1 ^ (_add4701_0 + _add4701_1))) < 0;

            ctx.R0 = _add4701_0 + _add4701_1;

            Scheduler.Cycles += JumpCycles(0x020a8e5cu, true);

            ctx.R14 = 0x020acb49u;
            PushActiveCall(0x020acb48u);
            Funcs.FUN_020A8E5C(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb48u)) return;
                goto L10;
            }

            L10:
            Scheduler.Cycles += FetchCycles(0x020acb40u, 3, true);

            uint _src_L10 = ctx.R4;
            (uint _add4700_0, uint _add4700_1) = ((uint, uint))(_src_L10, 0x00000000U);
            ctx.N = ((int)(_add4700_0 + _add4700_1) < 0);
            ctx.Z = ((_add4700_0 + _add4700_1) == 0);
            ctx.C = (_add4700_0 + _add4700_1) < _add4700_0;
            ctx.V = (int)((_add4700_0 ^ (_add4700_0 + _add4700_1)) & (_add4700_1 ^ (_add4700_0 + _add4700_1))) < 0;

            ctx.R0 = _add4700_0 + _add4700_1;

            Scheduler.Cycles += JumpCycles(0x0205799cu, true);

            ctx.R14 = 0x020acb4fu;
            PushActiveCall(0x020acb4eu);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();

            if (IsUnwinding)
            {
                if (!TryResumeAt(0x020acb4eu)) return;
                goto L11;
            }

            // One extra cycle is charged on top of the fetch cost of this final block, which
            // restores state and leaves.
            L11:
            Scheduler.Cycles += 1 + FetchCycles(0x020acb40u, 2, true);

            uint _src_L11 = ctx.R4;
            (uint _add4699_0, uint _add4699_1) = ((uint, uint))(_src_L11, 0x00000000U);
            ctx.N = ((int)(_add4699_0 + _add4699_1) < 0);
            ctx.Z = ((_add4699_0 + _add4699_1) == 0);
            ctx.C = (_add4699_0 + _add4699_1) < _add4699_0;
            ctx.V = (int)((_add4699_0 ^ (_add4699_0 + _add4699_1)) & (_add4699_1 ^ (_add4699_0 + _add4699_1))) < 0;

            // The object pointer is handed back in R0 as the result, with flags set from it as in
            // the other zero-add moves.
            ctx.R0 = _add4699_0 + _add4699_1;

            // PopMultiple
            uint _sp_20ACADC = ctx.R13;
            // No alignment mask is applied, so the pop reads from R13 exactly as it stands.
            uint _aligned_sp_20ACADC = _sp_20ACADC;

            ctx.R4 = Memory.Read32(_aligned_sp_20ACADC);
            // The second popped word is the R14 saved at entry. It becomes the jump target rather
            // than being written back to R14.
            uint tail_call_addr_20ACADC = Memory.Read32(_aligned_sp_20ACADC + 4);
            Scheduler.Cycles -= SequentialSaving(_aligned_sp_20ACADC, 2, false);

            // R13 rises by 8, which undoes the entry push and returns the stack pointer to the
            // value the caller passed in.
            ctx.R13 = _sp_20ACADC + 8;

            Scheduler.Cycles += JumpCycles(tail_call_addr_20ACADC, (((uint)(tail_call_addr_20ACADC) & 1U) != 0U));

            // Tail call end
            if ((tail_call_addr_20ACADC & ~1u) != ret_020ACADC)
            {
                // When the popped address differs from the entry return address, targets
                // 0x020acaea and 0x020acb02 re-enter this body at L0 or L1.
                switch (tail_call_addr_20ACADC & ~1u)
                {
                    case 0x020acaeau: goto L0;
                    case 0x020acb02u: goto L1;
                    default:
                        // Any other target from 0x020acade up to, but not including, 0x020acb58
                        // (0x020acade + 0x7a) throws JumpError. Targets outside that range go
                        // through IndirectJump, then through TailJump with the current R14 and the
                        // entry return address.
                        if ((tail_call_addr_20ACADC & ~1u) - 0x020acadeu < 0x7au)
                            throw JumpError("FUN_020ACADC", 0x020acb50u, tail_call_addr_20ACADC);
                        {
                            uint _return_addr_20ACADC = ctx.R14;
                            IndirectJump(ctx, tail_call_addr_20ACADC);
                            TailJump(ctx, _return_addr_20ACADC, ret_020ACADC);
                        }
                        break;
                }
            }
            // Mask 0xFFFFFFDF clears CPSR bit 5, the Thumb flag, which is then refilled from bit 0
            // of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | (tail_call_addr_20ACADC & 1) << 5, 0xFF);

        }
    }
}
