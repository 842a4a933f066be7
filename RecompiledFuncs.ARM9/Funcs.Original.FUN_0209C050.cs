/*
 * Emulates a Thumb routine that takes an object pointer in r0 and returns it in r0. It saves r2-r6
 * and lr on the emulated stack and calls several helpers. It stores three literal-pool constants
 * into the object and copies 48 bytes from the address passed in r2 to object+376. It then sets
 * bit 2 of a halfword from a global flag and passes 1 or 3 to a helper depending on a flag bit.
 * Every emulated call records its return site, so if a callee unwinds, a later re-entry resumes at
 * the matching label instead of the entry. Cycle costs are added to Scheduler.Cycles as blocks
 * run, and events are handled at block starts.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0209C050(RecompContext ctx)
        {
            NoteEntry(0x0209C050u);
            // The caller's return address with the Thumb bit cleared; the popped pc is compared
            // with it at the end to tell a plain return from a jump elsewhere.
            uint functionTarget = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry after an unwind, each TakePendingResume checks one recorded call site
            // and jumps to its label, so execution continues right after the interrupted call with
            // the registers as the context holds them.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0209C05Cu))
                    goto resume_09C05C;
                if (TakePendingResume(0x0209C064u))
                    goto resume_09C064;
                if (TakePendingResume(0x0209C07Cu))
                    goto resume_09C07C;
                if (TakePendingResume(0x0209C084u))
                    goto resume_09C084;
                if (TakePendingResume(0x0209C0A2u))
                    goto resume_09C0A2;
                if (TakePendingResume(0x0209C0ACu))
                    goto resume_09C0AC;
                if (TakePendingResume(0x0209C0D4u))
                    goto resume_09C0D4;
                if (TakePendingResume(0x0209C0D6u))
                    goto resume_09C0D6;
                if (TakePendingResume(0x0209C0E0u))
                    goto resume_09C0E0;
                if (TakePendingResume(0x0209C0EAu))
                    goto resume_09C0EA;
            }
            // Charges fetch cycles for the first block, then runs due scheduler events before any
            // register or memory is changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C040u, 6, true);
            NoteBlock(ctx, 0x0209C050u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x0209C050u);
            // push {r2-r6, lr}: six words go in ascending order from sp-24, a sequential-access
            // credit is subtracted, and sp is lowered only after all stores.
            uint spBase0 = ctx.R13;
            uint spStart0 = spBase0 - 24u;
            Memory.Write32(spStart0 + 0u, ctx.R2);
            Memory.Write32(spStart0 + 4u, ctx.R3);
            Memory.Write32(spStart0 + 8u, ctx.R4);
            Memory.Write32(spStart0 + 12u, ctx.R5);
            Memory.Write32(spStart0 + 16u, ctx.R6);
            Memory.Write32(spStart0 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spStart0, 6, true);
            ctx.R13 = spBase0 - 24u;
            // r5 keeps the object pointer and r6 the incoming r1 across the calls below, because
            // r0-r3 are not kept by callees.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            // add r4, r2, #0x0
            {
                // r4 takes the incoming r2 and survives the call as the source pointer for the
                // 48-byte copy loop.
                uint op1 = ctx.R2;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u; ctx.C = result < op1; ctx.V = ((int)((op1 ^ result) & (op2 ^ result))) < 0;
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094u, true);
            // lr gets the return address with bit 0 set for Thumb. PushActiveCall records the site
            // so TryResumeAt can match it. If the callee is unwinding and this site is not the
            // resume target, the method returns at once to pass the unwind up.
            ctx.R14 = 0x0209C05Du;
            PushActiveCall(0x0209C05Cu);
            Funcs.FUN_02025094(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0209C05Cu))
                return;
            resume_09C05C:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C040u, 2, true) + CPUTiming.FetchCycles(0x0209C060u, 2, true);
            // The call receives object+24 in r0.
            ctx.R0 = ctx.R5;
            uint op1_1 = ctx.R0;
            uint op2_1 = 24u;
            uint result_1 = op1_1 + op2_1;
            ctx.N = ((int)result_1) < 0;
            ctx.Z = result_1 == 0u; ctx.C = result_1 < op1_1; ctx.V = ((int)((op1_1 ^ result_1) & (op2_1 ^ result_1))) < 0;
            ctx.R0 = result_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F99Cu, true);
            ctx.R14 = 0x0209C065u;
            PushActiveCall(0x0209C064u);
            Funcs.FUN_0202F99C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0209C064u))
                return;
            resume_09C064:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C060u, 12, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209C0F0u);
            // Each constant costs a literal-pool word read. The three constants go to object+0,
            // object+24 and object+48, and r1/r2 are set up for the next call.
            ctx.R0 = 0x0210847C; // =DAT_0210847c
            ctx.R1 = ctx.R6;
            Memory.Write32(ctx.R5 + 0u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209C0F4u);
            ctx.R0 = 0x02108490; // =DAT_02108490
            ctx.R2 = 0u;
            Memory.Write32(ctx.R5 + 24u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209C0F8u);
            ctx.R0 = 0x021084BC; // =DAT_021084bc
            Memory.Write32(ctx.R5 + 48u, ctx.R0);
            ctx.R0 = ctx.R5;
            uint op1_2 = ctx.R0;
            uint op2_2 = 24u;
            uint result_2 = op1_2 + op2_2;
            ctx.N = ((int)result_2) < 0;
            ctx.Z = result_2 == 0u; ctx.C = result_2 < op1_2; ctx.V = ((int)((op1_2 ^ result_2) & (op2_2 ^ result_2))) < 0;
            ctx.R0 = result_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FB38u, true);
            ctx.R14 = 0x0209C07Du;
            PushActiveCall(0x0209C07Cu);
            Funcs.FUN_0202FB38(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0209C07Cu))
                return;
            resume_09C07C:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C060u, 2, true) + CPUTiming.FetchCycles(0x0209C080u, 2, true);
            // 94 << 2 = 376, so r3 = object+376 is the copy destination, and r2 = 6 counts the
            // passes.
            ctx.R0 = 94u;
            ctx.R0 <<= 2;
            ctx.R3 = ctx.R5 + ctx.R0;
            ctx.R2 = 6u;
            // Each pass loads two words from r4 and stores them at r3, then advances both by 8.
            // The decrement sets Z, and the loop repeats until r2 reaches 0, so six passes copy 48
            // bytes.
            resume_09C084:
            ;
            Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x0209C080u, 4, true);
            NoteBlock(ctx, 0x0209C084u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x0209C084u);
            uint ldStart0 = ctx.R4;
            uint i0 = ldStart0;
            ctx.R0 = Memory.Read32(i0);
            ctx.R1 = Memory.Read32(i0 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(i0, 2, false);
            ctx.R4 = ldStart0 + 8u;
            uint stStart0 = ctx.R3;
            uint i1 = stStart0;
            Memory.Write32(i1 + 0u, ctx.R0);
            Memory.Write32(i1 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(i1, 2, true);
            ctx.R3 = stStart0 + 8u;
            ulong stepRes0 = (ulong)ctx.R2 - 1u;
            ctx.Z = (stepRes0 & 0xFFFFFFFFu) == 0u;
            ctx.R2 = (uint)stepRes0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209C084u, true);
                goto resume_09C084;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C080u, 10, true) + CPUTiming.FetchCycles(0x0209C0A0u, 1, true);
            // Arguments: r0 = object+48, r1 = 0, r2 = 0, r3 = 1 << 12 = 4096, with stack words
            // [sp] = 0 and [sp+4] = 1 as further arguments. For lsl #12 the carry is the last bit
            // shifted out, which is bit 20 of r4.
            ctx.R6 = 0u;
            ctx.R4 = 1u;
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R13 + 0u, ctx.R6);
            uint op1_3 = ctx.R0;
            uint op2_3 = 48u;
            uint result_3 = op1_3 + op2_3;
            ctx.V = ((int)((op1_3 ^ result_3) & (op2_3 ^ result_3))) < 0;
            ctx.R0 = result_3;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint result_4 = ctx.R4 << 12;
            ctx.N = ((int)result_4) < 0;
            ctx.Z = result_4 == 0u;
            ctx.C = (ctx.R4 & 1048576u) != 0u;
            ctx.R3 = result_4;
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020302FCu, true);
            ctx.R14 = 0x0209C0A3u;
            PushActiveCall(0x0209C0A2u);
            Funcs.FUN_020302FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0209C0A2u))
                return;
            resume_09C0A2:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C0A0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209C0FCu);
            // Reads the word at offset 52 of the literal-pool address. If it is nonzero r4 stays
            // 1; if it is zero r4 becomes 0 from r6.
            ctx.R0 = 0x021082CC; // =PTR_DAT_021082cc
            ctx.R0 = Word(ctx.R0 + 52u);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209C0ACu, true);
                goto resume_09C0AC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C0A0u, 1, true);
            ctx.R4 = ctx.R6;
            resume_09C0AC:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C0A0u, 10, true) + CPUTiming.FetchCycles(0x0209C0C0u, 8, true);
            // Updates the halfword at object+84 (48+36) by clearing bit 2 and putting r4's low bit
            // there. With r4 = 1, the shifts give 1, then 0x80000000, then 4, so bit 2 is set.
            // With r4 = 0 it stays clear.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 48u;
            ctx.R0 = Halfword(ctx.R1 + 36u);
            ctx.R2 = 4u;
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R2 = ctx.R4 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R2 = ctx.R2 << 31;
            ctx.R2 = ctx.R2 >> 29;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write16(ctx.R1 + 36u, (ushort)ctx.R0);
            // Follows the pointer stored at object+172 and tests bit 5 (0x20) of the halfword at
            // its offset 10. The value passed in r1 below is 3 if that bit is set and 1 otherwise.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 172u;
            ctx.R0 = Word(ctx.R0);
            ctx.R1 = Halfword(ctx.R0 + 10u);
            ctx.R0 = 32u;
            uint op1_4 = ctx.R0;
            uint op2_4 = ctx.R1;
            uint result_5 = op1_4 & op2_4;
            ctx.Z = result_5 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209C0D4u, true);
                goto resume_09C0D4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C0C0u, 2, true);
            ctx.R1 = 3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209C0D6u, true);
            goto resume_09C0D6;
            resume_09C0D4:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C0C0u, 1, true);
            ctx.R1 = 1u;
            resume_09C0D6:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C0C0u, 5, true);
            // Call with r0 = object+24, r1 = 1 or 3 from the branch above, and r2 = 3.
            ctx.R0 = ctx.R5;
            uint op1_5 = ctx.R0;
            uint op2_5 = 24u;
            uint result_6 = op1_5 + op2_5;
            ctx.C = result_6 < op1_5;
            ctx.V = ((int)((op1_5 ^ result_6) & (op2_5 ^ result_6))) < 0;
            ctx.R0 = result_6;
            uint op1_6 = 3u;
            ctx.N = ((int)op1_6) < 0;
            ctx.Z = op1_6 == 0u;
            ctx.R2 = op1_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027068u, true);
            ctx.R14 = 0x0209C0E1u;
            PushActiveCall(0x0209C0E0u);
            Funcs.FUN_02027068(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0209C0E0u))
                return;
            resume_09C0E0:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209C0E0u, 5, true);
            // Call with r0 = object, r1 = 2, r2 = 0.
            uint op1_7 = ctx.R5;
            uint op2_7 = 0u;
            uint result_7 = op1_7 + op2_7;
            ctx.C = result_7 < op1_7;
            ctx.V = ((int)((op1_7 ^ result_7) & (op2_7 ^ result_7))) < 0;
            ctx.R0 = result_7;
            ctx.R1 = 2u;
            uint op1_8 = 0u;
            ctx.N = ((int)op1_8) < 0;
            ctx.Z = op1_8 == 0u;
            ctx.R2 = op1_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8u, true);
            ctx.R14 = 0x0209C0EBu;
            PushActiveCall(0x0209C0EAu);
            Funcs.FUN_020247D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0209C0EAu))
                return;
            resume_09C0EA:
            ;
            Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x0209C0E0u, 2, true);
            // r0 is reset to the object pointer as the return value. The pop then restores r2-r6
            // and reads the return pc from the sixth stacked word, and sp is raised by 24.
            uint op1_9 = ctx.R5;
            uint op2_9 = 0u;
            uint result_8 = op1_9 + op2_9;
            ctx.N = ((int)result_8) < 0;
            ctx.Z = result_8 == 0u; ctx.C = result_8 < op1_9; ctx.V = ((int)((op1_9 ^ result_8) & (op2_9 ^ result_8))) < 0;
            ctx.R0 = result_8;
            uint lrStart0 = ctx.R13;
            uint sp0 = lrStart0;
            ctx.R2 = Memory.Read32(sp0 + 0u);
            ctx.R3 = Memory.Read32(sp0 + 4u);
            ctx.R4 = Memory.Read32(sp0 + 8u);
            ctx.R5 = Memory.Read32(sp0 + 12u);
            ctx.R6 = Memory.Read32(sp0 + 16u);
            uint pc0 = Memory.Read32(sp0 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp0, 6, false);
            ctx.R13 = lrStart0 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc0, (pc0 & 1u) != 0u);
            // A popped pc that differs from the entry lr is dispatched. Addresses of this
            // routine's branch targets go to their labels. Other addresses in the routine's range
            // throw JumpError. Anything else runs through IndirectJump and then TailJump back to
            // the saved lr.
            if ((pc0 & ~1u) != functionTarget)
            {
                const uint base_addr = 0x0209C052;
                switch (pc0 & ~1u)
                {
                    case 0x0209C084U: goto resume_09C084;
                    case 0x0209C0ACU: goto resume_09C0AC;
                    case 0x0209C0D4U: goto resume_09C0D4;
                    case 0x0209C0D6U: goto resume_09C0D6;
                    default:
                    {
                        // The unsigned subtraction makes addresses below base_addr wrap to large
                        // values, so only 0x0209C052 to 0x0209C0FF counts as inside the routine.
                        if ((pc0 & ~1u) - base_addr < 174)
                        {
                            throw JumpError("FUN_0209C050", 0x0209C0ECu, pc0);
                        }
                        else
                        {
                            var rLt0 = ctx.R14;
                            IndirectJump(ctx, pc0);
                            TailJump(ctx, rLt0, functionTarget);
                            break;
                        }
                    }
                }
            }
            // This copies bit 0 of the return address into the CPSR T bit (bit 5), writing only the
            // control byte.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (uint)(((pc0 & 1u)) << 5), 0x1);
            return;
        }
    }
}
