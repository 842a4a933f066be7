/*
 * Carries out two guest ARM9 Thumb routines on the register file and flags in a RecompContext.
 * They read and write emulated memory through NTRModern.Memory and charge their cost to the shared
 * Scheduler.Cycles counter. Each method saves registers on the emulated stack, makes a chain of
 * calls into other Funcs methods with arguments in R0–R2, and returns a value in R0, then pops the
 * saved registers and leaves through the popped return address. Around every call, the active-call
 * stack and the unwind/resume checks let a call be abandoned and later re-entered at the label
 * just after it. FUN_02072728 gets a value from FUN_0207175C, may pass it through FUN_020BFEDC,
 * and hands it with its saved arguments to three more calls; FUN_0207276C writes two fields
 * through the pointer in R0 before calling two routines with it.
 */
namespace RecompiledFuncs.ARM9;

using global::LibRecomp;
using RECOMP = global::LibRecomp.ARM9.Recomp;
using LOADS = global::LibRecomp.ARM9.Loads;
using NTRMODern = global::NTRModern.ARM9;
using System;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// 0x02072728
        /// </summary>
        public static void FUN_02072728(RecompContext ctx)
        {
            RECOMP.NoteEntry(0x2072728);
            // The entry LR is saved here with bit 0 cleared because every call below overwrites
            // R14. The epilogue compares the popped return address with it to choose between a
            // plain return and an indirect jump.
            uint return_target_masked = (uint)((uint)ctx.R14 & ~1UL);
            // When an earlier unwind left a resume address pending, control jumps straight to the
            // label after the matching call and skips the prologue. The frame is not pushed again,
            // so the resumed code relies on ctx.R13 still pointing at it.
            if (RECOMP.HasPendingResume)
            {
                if (RECOMP.TakePendingResume(0x2072738))
                    {
                        goto L_02072738;
                    }

                if (RECOMP.TakePendingResume(0x2072742))
                    {
                        goto L_02072742;
                    }

                if (RECOMP.TakePendingResume(0x2072744))
                    {
                        goto L_02072744;
                    }

                if (RECOMP.TakePendingResume(0x207274E))
                    {
                        goto L_0207274E;
                    }

                if (RECOMP.TakePendingResume(0x207275A))
                    {
                        goto L_0207275A;
                    }

                if (RECOMP.TakePendingResume(0x2072766))
                    {
                        goto L_02072766;
                    }
            }
            // The block cost is charged before NoteBlock and the event check, so HandleEvents
            // runs, once the counter reaches Scheduler.NextEvent, before any register is saved.
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02072720, 8, true);
            RECOMP.NoteBlock(ctx, 0x2072728);
            if (NTRMODern.Scheduler.Cycles >= NTRMODern.Scheduler.NextEvent)
            {
                RECOMP.HandleEvents(ctx, 0x2072728);
            }
            uint r13 = ctx.R13;
            // R3–R7 and LR are pushed as six words below SP, with the lowest register at the
            // lowest address. With SP at 0x1000 the frame spans 0x0FE8–0x0FFF and LR sits at
            // 0x0FFC. SP is lowered only after the stores, and the epilogue pops the same layout.
            uint __vregAddr = r13 - 24;
            NTRMODern.Memory.Write32(__vregAddr, ctx.R3);
            NTRMODern.Memory.Write32(__vregAddr + 4, ctx.R4);
            NTRMODern.Memory.Write32(__vregAddr + 8, ctx.R5);
            NTRMODern.Memory.Write32(__vregAddr + 12, ctx.R6);
            NTRMODern.Memory.Write32(__vregAddr + 16, ctx.R7);
            NTRMODern.Memory.Write32(__vregAddr + 20, ctx.R14);
            NTRMODern.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__vregAddr, 6, true);
            ctx.R13 = r13 - 24;
            // The incoming R0 and R1 are kept in callee-saved R5 and R6 for use after the calls,
            // and the first call gets zeros in R0 and R1.
            ctx.R5 = (uint)ctx.R0;
            ctx.R6 = (uint)ctx.R1;
            ctx.R0 = 0;
            ctx.R1 = 0;
            // Adding zero copies R2 into R7 while setting flags: N and Z follow the value, and C
            // and V always come out clear.
            uint rA = (uint)(uint)ctx.R2;
            uint rB = 0;
            uint rRes = rA + rB;
            ctx.N = (int)rRes < 0;
            ctx.Z = rRes == 0;
            ctx.C = rRes < rA;
            ctx.V = (int)((rA ^ rRes) & (rB ^ rRes)) < 0;
            ctx.R7 = rRes;
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207175c, true);
            // The return address is the call site plus one, and bit 0 set marks the return as
            // Thumb.
            ctx.R14 = 0x2072739;
            // The call is recorded on the active-call stack while it runs. If the callee starts an
            // unwind, execution goes on at L_02072738 only when TryResumeAt accepts that address;
            // otherwise this method returns at once and the unwind carries on in its caller.
            RECOMP.PushActiveCall(0x2072738);
            Funcs.FUN_0207175C(ctx);
            RECOMP.PopActiveCall();
            if (RECOMP.IsUnwinding)
            {
                if (!RECOMP.TryResumeAt(0x2072738)) return;
            }
            L_02072738:
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02072720, 2, true);
            // The result goes to R4 with Z set from it. A zero result skips FUN_020BFEDC and
            // reaches L_02072744 with R4 still zero, so the later calls get zero as their first
            // argument.
            uint rA_1 = (uint)(uint)ctx.R0;
            uint rB_1 = 0;
            uint rRes_1 = rA_1 + rB_1;
            ctx.Z = rRes_1 == 0;
            ctx.C = rRes_1 < rA_1;
            ctx.V = (int)((rA_1 ^ rRes_1) & (rB_1 ^ rRes_1)) < 0;
            ctx.R4 = rRes_1;
            if (ctx.Z)
            {
                NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2072744, true);
                goto L_02072744;
            }
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02072720, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072740, 1, true);
            // On the non-zero path, FUN_020BFEDC is called with the first result in R0 and 1 in
            // R1, and its own result replaces R4.
            uint rRes_2 = (uint)1;
            ctx.N = (int)rRes_2 < 0;
            ctx.Z = rRes_2 == 0;
            ctx.R1 = rRes_2;
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20bfedc, true);
            ctx.R14 = 0x2072743;
            RECOMP.PushActiveCall(0x2072742);
            Funcs.FUN_020BFEDC(ctx);
            RECOMP.PopActiveCall();
            if (RECOMP.IsUnwinding)
            {
                if (!RECOMP.TryResumeAt(0x2072742)) return;
            }
            L_02072742:
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072740, 1, true);
            ctx.R4 = (uint)ctx.R0;
            L_02072744:
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072740, 5, true);
            // FUN_020C0110 gets R4, the incoming second argument kept in R6, and the incoming
            // third argument kept in R7.
            ctx.R0 = (uint)ctx.R4;
            ctx.R1 = (uint)ctx.R6;
            uint rA_3 = (uint)(uint)ctx.R7;
            uint rB_3 = 0;
            uint rRes_3 = rA_3 + rB_3;
            ctx.N = (int)rRes_3 < 0;
            ctx.Z = rRes_3 == 0;
            ctx.C = rRes_3 < rA_3;
            ctx.V = (int)((rA_3 ^ rRes_3) & (rB_3 ^ rRes_3)) < 0;
            ctx.R2 = rRes_3;
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20c0110, true);
            ctx.R14 = 0x207274F;
            RECOMP.PushActiveCall(0x207274E);
            Funcs.FUN_020C0110(ctx);
            RECOMP.PopActiveCall();
            if (RECOMP.IsUnwinding)
            {
                if (!RECOMP.TryResumeAt(0x207274E)) return;
            }
            L_0207274E:
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072740, 6, true);
            // The third call gets R4 in R0, R5+16 in R1 and the word at R5+12 in R2, where R5 is
            // the incoming first argument. R1 is set to R5 first and only then raised by 16.
            ctx.R1 = (uint)ctx.R5;
            ctx.R2 = LOADS.Word(((uint)(ctx.R5 + 12)));
            ctx.R0 = (uint)ctx.R4;
            uint rA_4 = (uint)(uint)ctx.R1;
            uint rB_4 = (uint)16;
            uint rRes_4 = rA_4 + rB_4;
            ctx.N = (int)rRes_4 < 0;
            ctx.Z = rRes_4 == 0;
            ctx.C = rRes_4 < rA_4;
            ctx.V = (int)((rA_4 ^ rRes_4) & (rB_4 ^ rRes_4)) < 0;
            ctx.R1 = rRes_4;
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2071728, true);
            ctx.R14 = 0x207275B;
            RECOMP.PushActiveCall(0x207275A);
            Funcs.FUN_02071728(ctx);
            RECOMP.PopActiveCall();
            if (RECOMP.IsUnwinding)
            {
                if (!RECOMP.TryResumeAt(0x207275A)) return;
            }
            L_0207275A:
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072740, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072760, 3, true);
            // FUN_020717CC is called with the incoming first argument, R4 and the incoming second
            // argument. Before the call, R4 is stored into the word at offset 40 from its own
            // value.
            ctx.R0 = (uint)ctx.R5;
            ctx.R1 = (uint)ctx.R4;
            uint rA_5 = (uint)(uint)ctx.R6;
            uint rB_5 = 0;
            uint rRes_5 = rA_5 + rB_5;
            ctx.N = (int)rRes_5 < 0;
            ctx.Z = rRes_5 == 0;
            ctx.C = rRes_5 < rA_5;
            ctx.V = (int)((rA_5 ^ rRes_5) & (rB_5 ^ rRes_5)) < 0;
            ctx.R2 = rRes_5;
            NTRMODern.Memory.Write32(((uint)(ctx.R4 + 40)), ctx.R4);
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20717cc, true);
            ctx.R14 = 0x2072767;
            RECOMP.PushActiveCall(0x2072766);
            Funcs.FUN_020717CC(ctx);
            RECOMP.PopActiveCall();
            if (RECOMP.IsUnwinding)
            {
                if (!RECOMP.TryResumeAt(0x2072766)) return;
            }
            L_02072766:
            NTRMODern.Scheduler.Cycles += (long)1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072760, 2, true);
            // R4 is copied to R0 as the return value, with flags set from it, before the saved
            // registers are reloaded.
            uint rA_6 = (uint)(uint)ctx.R4;
            uint rB_6 = 0;
            uint rRes_6 = rA_6 + rB_6;
            ctx.N = (int)rRes_6 < 0;
            ctx.Z = rRes_6 == 0;
            ctx.C = rRes_6 < rA_6;
            ctx.V = (int)((rA_6 ^ rRes_6) & (rB_6 ^ rRes_6)) < 0;
            ctx.R0 = rRes_6;
            uint r13_1 = (uint)ctx.R13;
            uint addr = r13_1;
            // R3–R7 are restored from the frame, and the saved LR is read into reg instead of a
            // register. SP then goes back up by 24 to its value at entry.
            ctx.R3 = (uint)NTRMODern.Memory.Read32(((uint)(addr)));
            ctx.R4 = (uint)NTRMODern.Memory.Read32(((uint)(addr + 4)));
            ctx.R5 = (uint)NTRMODern.Memory.Read32(((uint)(addr + 8)));
            ctx.R6 = (uint)NTRMODern.Memory.Read32(((uint)(addr + 12)));
            ctx.R7 = (uint)NTRMODern.Memory.Read32(((uint)(addr + 16)));
            uint reg = (uint)NTRMODern.Memory.Read32(((uint)(addr + 20)));
            NTRMODern.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = r13_1 + 24;
            // The jump cost is charged in Thumb or ARM mode according to bit 0 of the popped
            // address.
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(reg, (reg & 1) == 1);
            // A popped address equal to the entry LR, bit 0 ignored, is an ordinary return and
            // falls through to the CPSR update.
            if ((reg & ~1UL) != return_target_masked)
            {
                // A return to 0x2072744 re-enters this method at L_02072744, and any other address
                // in 0x207272A–0x2072769 throws JumpError. A popped 0x2072739 masks to 0x2072738
                // and throws, while 0x2072729 lies outside the range and goes through
                // IndirectJump.
                if ((reg & ~1UL) == 0x2072744)
                {
                    goto L_02072744;
                }
                if ((reg & ~1UL) >= 0x207272A && (reg & ~1UL) < 0x207276A)
                {
                    throw RECOMP.JumpError("FUN_02072728", 0x2072768, reg);
                }
                // Any other target runs through IndirectJump. TailJump then gets the LR current at
                // that moment and the entry return target.
                uint __saved_lr = (uint)ctx.R14;
                RECOMP.IndirectJump(ctx, (uint)reg);
                RECOMP.TailJump(ctx, __saved_lr, return_target_masked);
            }
            // Clears the Thumb bit (bit 5) of CPSR and sets it from bit 0 of the return address.
            ctx.WriteCPSR((uint)((uint)ctx.CPSR & ~0x20UL) | (((uint)reg & (uint)1) << 5), 0xff);
        }

        /// <summary>
        /// 0x0207276C
        /// </summary>
        public static void FUN_0207276C(RecompContext ctx)
        {
            // Same entry protocol as FUN_02072728, with only two resume points, one after each
            // call.
            RECOMP.NoteEntry(0x207276C);
            uint return_target_masked = (uint)((uint)ctx.R14 & ~1UL);
            if (RECOMP.HasPendingResume)
            {
                if (RECOMP.TakePendingResume(0x207277E))
                    {
                        goto L_0207277E;
                    }

                if (RECOMP.TakePendingResume(0x2072784))
                    {
                        goto L_02072784;
                    }
            }
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072760, 9, true);
            RECOMP.NoteBlock(ctx, 0x207276C);
            if (NTRMODern.Scheduler.Cycles >= NTRMODern.Scheduler.NextEvent)
            {
                RECOMP.HandleEvents(ctx, 0x207276C);
            }
            // R4 and LR are pushed as two words. With SP at 0x1000, R4 goes to 0x0FF8, LR goes to
            // 0x0FFC, and SP ends at 0x0FF8.
            uint r13 = ctx.R13;
            uint __vregAddr = r13 - 8;
            NTRMODern.Memory.Write32(__vregAddr, ctx.R4);
            NTRMODern.Memory.Write32(__vregAddr + 4, ctx.R14);
            NTRMODern.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__vregAddr, 2, true);
            ctx.R13 = r13 - 8;
            // The literal-pool read at 0x2072788 is charged for the constant put in R1, which is
            // then stored as the first word at the address in R0.
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2072788);
            ctx.R1 = (uint)34611408;
            // R4 keeps the incoming R0 across both calls. This add sets only C and V, both clear,
            // and leaves N and Z to the move of zero that follows.
            uint rA = (uint)(uint)ctx.R0;
            uint rB = 0;
            uint rRes = rA + rB;
            ctx.C = rRes < rA;
            ctx.V = (int)((rA ^ rRes) & (rB ^ rRes)) < 0;
            ctx.R4 = rRes;
            NTRMODern.Memory.Write32(((uint)(ctx.R4)), ctx.R1);
            // The word at offset 24 is itself used as an address, and zero is written at offset 72
            // from it. R0 is unchanged, so FUN_020250AC gets the original argument, the loaded
            // word in R1 and zero in R2.
            ctx.R1 = LOADS.Word(((uint)(ctx.R4 + 24)));
            uint rA_1 = 0;
            uint rN = rA_1;
            ctx.N = (int)rN < 0;
            ctx.Z = rN == 0;
            ctx.R2 = rN;
            NTRMODern.Memory.Write32(((uint)(ctx.R1 + 72)), ctx.R2);
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20250ac, true);
            ctx.R14 = 0x207277F;
            // On unwind, execution goes on at L_0207277E only if TryResumeAt accepts it; otherwise
            // the method returns to its caller at once.
            RECOMP.PushActiveCall(0x207277E);
            Funcs.FUN_020250AC(ctx);
            RECOMP.PopActiveCall();
            if (RECOMP.IsUnwinding)
            {
                if (!RECOMP.TryResumeAt(0x207277E)) return;
            }
            L_0207277E:
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072760, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072780, 2, true);
            // FUN_0205799C is called with the same pointer, reloaded from R4, since R0 after the
            // previous call may hold another value.
            uint rA_2 = (uint)(uint)ctx.R4;
            uint rB_2 = 0;
            uint rRes_1 = rA_2 + rB_2;
            ctx.N = (int)rRes_1 < 0;
            ctx.Z = rRes_1 == 0;
            ctx.C = rRes_1 < rA_2;
            ctx.V = (int)((rA_2 ^ rRes_1) & (rB_2 ^ rRes_1)) < 0;
            ctx.R0 = rRes_1;
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205799c, true);
            ctx.R14 = 0x2072785;
            RECOMP.PushActiveCall(0x2072784);
            Funcs.FUN_0205799C(ctx);
            RECOMP.PopActiveCall();
            if (RECOMP.IsUnwinding)
            {
                if (!RECOMP.TryResumeAt(0x2072784)) return;
            }
            L_02072784:
            NTRMODern.Scheduler.Cycles += (long)1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2072780, 2, true);
            // R0 returns the incoming argument, kept in R4, with flags set from it.
            uint rA_3 = (uint)(uint)ctx.R4;
            uint rB_3 = 0;
            uint rRes_2 = rA_3 + rB_3;
            ctx.N = (int)rRes_2 < 0;
            ctx.Z = rRes_2 == 0;
            ctx.C = rRes_2 < rA_3;
            ctx.V = (int)((rA_3 ^ rRes_2) & (rB_3 ^ rRes_2)) < 0;
            ctx.R0 = rRes_2;
            uint r13_1 = (uint)ctx.R13;
            uint addr = r13_1;
            // R4 is restored and the saved LR is taken, then SP is raised by 8 back to its value
            // at entry.
            ctx.R4 = (uint)NTRMODern.Memory.Read32(((uint)(addr)));
            uint reg = (uint)NTRMODern.Memory.Read32(((uint)(addr + 4)));
            NTRMODern.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = r13_1 + 8;
            NTRMODern.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(reg, (reg & 1) == 1);
            if ((reg & ~1UL) != return_target_masked)
            {
                // This method has no in-method resume target, so any popped address in
                // 0x207276E–0x207278B throws JumpError. Addresses outside that range go through
                // IndirectJump and TailJump.
                if ((reg & ~1UL) >= 0x207276E && (reg & ~1UL) < 0x207278C)
                {
                    throw RECOMP.JumpError("FUN_0207276C", 0x2072786, reg);
                }
                uint __saved_lr = (uint)ctx.R14;
                RECOMP.IndirectJump(ctx, (uint)reg);
                RECOMP.TailJump(ctx, __saved_lr, return_target_masked);
            }
            // Both paths that get here, a plain return and a return from TailJump, set the Thumb
            // state from bit 0 of the popped address.
            ctx.WriteCPSR((uint)((uint)ctx.CPSR & ~0x20UL) | (((uint)reg & (uint)1) << 5), 0xff);
        }

    }
}
