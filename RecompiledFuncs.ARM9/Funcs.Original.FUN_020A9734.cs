/*
 * Runs one Thumb routine against the shared CPU context as a block-by-block state machine. `block`
 * holds the address of the current basic block, and each pass of the while/switch loop runs one
 * block, charges its fetch, load and branch cycles to the Scheduler, and picks the next block. The
 * routine saves R4–R7 and LR and reserves a 28-byte local frame. It then calls FUN_020A9440,
 * FUN_020A9CC0, FUN_020A8BA0 and others, builds a header plus two 8-byte-entry tables in the block
 * FUN_020A8BA0 returns, and leaves R0 as 0 or 1. Every call goes through CallAt, which records the
 * call site so that re-entering this method can resume after an interrupted call. The shared
 * epilogue pops the saved registers and then returns natively, continues at a block inside the
 * routine, or dispatches an indirect jump.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A9734(RecompContext ctx)
        {
            NoteEntry(0x020A9734u);
            // LR with the Thumb bit cleared; the epilogue compares the popped return address
            // against this to recognise an ordinary return to the caller.
            uint returnAddress = ctx.R14 & ~1u;
            // Execution starts at the entry block unless the resume dispatch below picks a
            // call-return point instead.
            uint block = 0x020A9734u;
            uint target;

            // Resume dispatch: continue at the interrupted call site on re-entry
            if (HasPendingResume)
            {
                // Candidate resume addresses. Every call site passed to CallAt and every block
                // start that a checkpoint can interrupt appears here, and each of them has a
                // matching case in the switch below.
                ReadOnlySpan<uint> resumePoints = new uint[]
                {
                    0x020A974Au, 0x020A974Eu, 0x020A9752u, 0x020A975Eu, 0x020A9764u,
                    0x020A9778u, 0x020A977Cu, 0x020A9782u, 0x020A9786u, 0x020A9792u,
                    0x020A9798u, 0x020A97AEu, 0x020A97B6u, 0x020A97CCu, 0x020A97D6u,
                    0x020A97DCu, 0x020A97EEu, 0x020A9804u, 0x020A9810u, 0x020A9812u,
                    0x020A9820u, 0x020A982Cu, 0x020A982Eu, 0x020A984Au, 0x020A985Cu,
                    0x020A9866u, 0x020A986Cu, 0x020A9872u, 0x020A9874u,
                };
                // The first address for which TakePendingResume reports true wins. If none
                // matches, execution starts at the entry block as normal.
                foreach (uint point in resumePoints)
                {
                    if (TakePendingResume(point))
                    {
                        block = point;
                        break;
                    }
                }
            }

            // Called at the entry block, at the heads of both table loops and at the blocks that
            // lead to a return. When the cycle count has reached the next scheduled event, those
            // events are handled before the block's work runs.
            void Checkpoint(uint address)
            {
                NoteBlock(ctx, address);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, address);
            }

            // Thumb ADDS semantics. C is the unsigned carry out and V the signed overflow. With
            // rhs 0 it acts as a flag-setting move: N and Z come from the value, and C and V are
            // cleared. Example: 0xFFFFFFFF + 1 gives 0, so Z and C are set and V is clear.
            uint AddFlags(uint lhs, uint rhs)
            {
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                return result;
            }

            // Thumb CMP semantics. C means "no borrow" (lhs >= rhs unsigned). When setNegative is
            // false, N keeps its old value; the callers that pass false only read Z afterwards.
            void CompareFlags(uint lhs, uint rhs, bool setNegative)
            {
                uint result = lhs - rhs;
                if (setNegative)
                    ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }

            // Signed less-than, as a BLT would test it, computed from N != V. It updates only N
            // and V. Example: lhs 0x80000000, rhs 1 gives result 0x7FFFFFFF with N clear, but V is
            // set because the subtraction overflowed, so the result is true.
            bool LessThan(uint lhs, uint rhs)
            {
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                return ctx.N != ctx.V;
            }

            // Flag-setting move. N and Z follow the value, and C and V keep their previous state.
            uint MoveFlags(uint value)
            {
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                return value;
            }

            // Charges the branch, points LR at the call site with bit 0 set so the callee returns
            // in Thumb state, and brackets the callee with the active-call stack. A false result
            // means an unwind is in progress that this call site could not absorb, and the caller
            // then returns at once without running further blocks.
            bool CallAt(uint callSite, uint target, Action<RecompContext> callee)
            {
                Scheduler.Cycles += JumpCycles(target, true);
                ctx.R14 = callSite + 1u;
                PushActiveCall(callSite);
                callee(ctx);
                PopActiveCall();
                return !(IsUnwinding && !TryResumeAt(callSite));
            }

            // Reads the captured `target`, so it can only run after the epilogue has loaded the
            // popped return address into it.
            void RestoreInstructionSet()
            {
                // CPSR bit 5 is the Thumb state flag. It is rebuilt from bit 0 of the popped return
                // address, and every other bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
            }

            // Every value assigned to `block`, and every resume point, has a case below. A block
            // either selects its successor and breaks back to this loop, or returns.
            while (true)
            {
                switch (block)
                {
                    case 0x020A9734u:
                    {
                        // Fetch costs are grouped by the 32-byte-aligned region each instruction
                        // lies in. This block's instructions span the regions at 0x020A9720 and
                        // 0x020A9740.
                        Scheduler.Cycles += FetchCycles(0x020A9720u, 6, true) + FetchCycles(0x020A9740u, 5, true);
                        Checkpoint(0x020A9734u);
                        // Pushes R4–R7 and LR as five words. The lowest register goes at the
                        // lowest address, so LR lands at sp-4.
                        uint sp = ctx.R13;
                        uint pushBase = sp - 20u;
                        Write32(pushBase, ctx.R4);
                        Write32(pushBase + 4u, ctx.R5);
                        Write32(pushBase + 8u, ctx.R6);
                        Write32(pushBase + 12u, ctx.R7);
                        Write32(pushBase + 16u, ctx.R14);
                        Scheduler.Cycles -= SequentialSaving(pushBase, 5, true);
                        ctx.R13 = sp - 20u;
                        // The 28-byte frame holds: sp+0 the incoming R3, sp+4 a local object,
                        // sp+12/sp+16 a two-word pair, and sp+20/sp+24 another pair.
                        ctx.R13 = ctx.R13 - 28u;
                        Write32(ctx.R13, ctx.R3);
                        // The incoming R1 and R2 stay in R4 and R6, and the incoming R0 stays in
                        // R5, for the later calls. The first FUN_020A9440 call receives them as
                        // (R0, R2, R1, pool literal).
                        ctx.R4 = ctx.R1;
                        ctx.R6 = ctx.R2;
                        Scheduler.Cycles += ReadWordCycles(0x020A9878u);
                        ctx.R3 = 1397836114u;
                        ctx.R1 = ctx.R6;
                        ctx.R2 = ctx.R4;
                        ctx.R5 = AddFlags(ctx.R0, 0u);
                        if (!CallAt(0x020A974Au, 0x020A9440u, Funcs.FUN_020A9440)) return;
                        block = 0x020A974Au;
                        break;
                    }
                    case 0x020A974Au:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9740u, 2, true);
                        // Only Z is read. A nonzero result continues at 0x020A9752, and zero goes
                        // to 0x020A974E, which returns 0.
                        CompareFlags(ctx.R0, 0u, false);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += JumpCycles(0x020A9752u, true);
                            block = 0x020A9752u;
                            break;
                        }
                        block = 0x020A974Eu;
                        break;
                    }
                    case 0x020A974Eu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9740u, 2, true);
                        Checkpoint(0x020A974Eu);
                        // Return value 0 for the paths that end here, before any allocation or
                        // local object exists.
                        ctx.R0 = MoveFlags(0u);
                        Scheduler.Cycles += JumpCycles(0x020A9874u, true);
                        block = 0x020A9874u;
                        break;
                    }
                    case 0x020A9752u:
                    {
                        // Second FUN_020A9440 call with the same first three arguments as the
                        // first, but R3 = 1.
                        Scheduler.Cycles += FetchCycles(0x020A9740u, 6, true);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R6;
                        ctx.R2 = AddFlags(ctx.R4, 0u);
                        ctx.R3 = MoveFlags(1u);
                        if (!CallAt(0x020A975Eu, 0x020A9440u, Funcs.FUN_020A9440)) return;
                        block = 0x020A975Eu;
                        break;
                    }
                    case 0x020A975Eu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9740u, 1, true) + FetchCycles(0x020A9760u, 1, true);
                        CompareFlags(ctx.R0, 0u, false);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += JumpCycles(0x020A9764u, true);
                            block = 0x020A9764u;
                        }
                        else
                        {
                            // The extra fetch charge covers the branch instruction that follows
                            // the conditional one when the branch is not taken.
                            Scheduler.Cycles += FetchCycles(0x020A9760u, 1, true);
                            Scheduler.Cycles += JumpCycles(0x020A974Eu, true);
                            block = 0x020A974Eu;
                        }
                        break;
                    }
                    case 0x020A9764u:
                    {
                        // Stores a pool literal at sp+20 and 0 at sp+24, then calls FUN_020A9CC0
                        // with (incoming R0, incoming R1, incoming R2, sp+20). R7 stays 0 for the
                        // rest of the routine and is used as the zero source for later stores.
                        Scheduler.Cycles += FetchCycles(0x020A9760u, 10, true);
                        Scheduler.Cycles += ReadWordCycles(0x020A987Cu);
                        ctx.R0 = 16777217u;
                        ctx.R7 = 0u;
                        Write32(ctx.R13 + 20u, ctx.R0);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R4;
                        ctx.R2 = AddFlags(ctx.R6, 0u);
                        ctx.R3 = ctx.R13 + 20u;
                        Write32(ctx.R13 + 24u, ctx.R7);
                        if (!CallAt(0x020A9778u, 0x020A9CC0u, Funcs.FUN_020A9CC0)) return;
                        block = 0x020A9778u;
                        break;
                    }
                    case 0x020A9778u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9760u, 2, true);
                        // A nonzero result continues at 0x020A9786. Zero goes to 0x020A977C, which
                        // hands the sp+20 object to FUN_020A414C and returns R7, which is 0.
                        CompareFlags(ctx.R0, 0u, true);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += JumpCycles(0x020A9786u, true);
                            block = 0x020A9786u;
                            break;
                        }
                        block = 0x020A977Cu;
                        break;
                    }
                    case 0x020A977Cu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9760u, 2, true) + FetchCycles(0x020A9780u, 1, true);
                        Checkpoint(0x020A977Cu);
                        // 0x020A977C is also reached when the third FUN_020A9440 call returns
                        // zero, so the sp+20 object is passed to FUN_020A414C on both of these
                        // exits.
                        ctx.R0 = ctx.R13 + 20u;
                        if (!CallAt(0x020A9782u, 0x020A414Cu, Funcs.FUN_020A414C)) return;
                        block = 0x020A9782u;
                        break;
                    }
                    case 0x020A9782u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9780u, 2, true);
                        // R7 was set to 0 at 0x020A9764, so this path returns 0 unless a callee
                        // changed R7.
                        ctx.R0 = AddFlags(ctx.R7, 0u);
                        Scheduler.Cycles += JumpCycles(0x020A9874u, true);
                        block = 0x020A9874u;
                        break;
                    }
                    case 0x020A9786u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9780u, 6, true);
                        // Third FUN_020A9440 call, with a different pool literal in R3.
                        Scheduler.Cycles += ReadWordCycles(0x020A9880u);
                        ctx.R3 = 1413564748u;
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R6;
                        ctx.R2 = AddFlags(ctx.R4, 0u);
                        if (!CallAt(0x020A9792u, 0x020A9440u, Funcs.FUN_020A9440)) return;
                        block = 0x020A9792u;
                        break;
                    }
                    case 0x020A9792u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9780u, 2, true);
                        CompareFlags(ctx.R0, 0u, true);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += JumpCycles(0x020A9798u, true);
                            block = 0x020A9798u;
                        }
                        else
                        {
                            Scheduler.Cycles += FetchCycles(0x020A9780u, 1, true);
                            Scheduler.Cycles += JumpCycles(0x020A977Cu, true);
                            block = 0x020A977Cu;
                        }
                        break;
                    }
                    case 0x020A9798u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9780u, 4, true) + FetchCycles(0x020A97A0u, 7, true);
                        // R4 is the word at sp+24, a slot that FUN_020A9CC0 could reach through
                        // the sp+20 pointer it was given. R6 becomes the word at incoming R0 +
                        // 140.
                        ctx.R4 = Word(ctx.R13 + 24u);
                        ctx.R5 = ctx.R5 + 140u;
                        ctx.R0 = Word(ctx.R4 + 80u);
                        ctx.R6 = Word(ctx.R5);
                        // The request size is 52 + 8·(word at R4+80) + 8·(word at R4+88). Example:
                        // counts 3 and 2 give 52 + 24 + 16 = 92 bytes, passed to FUN_020A8BA0 in
                        // R0.
                        ctx.R1 = ctx.R0 << 3;
                        ctx.R0 = Word(ctx.R4 + 88u);
                        ctx.R1 = ctx.R1 + 52u;
                        ctx.R0 = ctx.R0 << 3;
                        ctx.R0 = AddFlags(ctx.R1, ctx.R0);
                        if (!CallAt(0x020A97AEu, 0x020A8BA0u, Funcs.FUN_020A8BA0)) return;
                        block = 0x020A97AEu;
                        break;
                    }
                    case 0x020A97AEu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A97A0u, 2, true);
                        // The result is kept in R5. When it is zero, the FUN_020A8E10 call and the
                        // header setup are skipped, and execution goes to 0x020A97EE.
                        ctx.R5 = AddFlags(ctx.R0, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += JumpCycles(0x020A97EEu, true);
                            block = 0x020A97EEu;
                            break;
                        }
                        Scheduler.Cycles += FetchCycles(0x020A97A0u, 2, true);
                        // R0 still holds the block returned by FUN_020A8BA0 when FUN_020A8E10 is
                        // called.
                        if (!CallAt(0x020A97B6u, 0x020A8E10u, Funcs.FUN_020A8E10)) return;
                        block = 0x020A97B6u;
                        break;
                    }
                    case 0x020A97B6u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A97A0u, 5, true) + FetchCycles(0x020A97C0u, 6, true);
                        Scheduler.Cycles += ReadWordCycles(0x020A9884u);
                        // Header setup: +0 and +24 and +36 get pool literals, and +28 and +40 get
                        // zero. Then FUN_020A9898 runs with R0 = sp+4 and R1 = R4.
                        ctx.R0 = 34643636u;
                        ctx.R1 = AddFlags(ctx.R4, 0u);
                        Write32(ctx.R5, ctx.R0);
                        Scheduler.Cycles += ReadWordCycles(0x020A987Cu);
                        ctx.R0 = 16777217u;
                        Write32(ctx.R5 + 24u, ctx.R0);
                        Write32(ctx.R5 + 28u, ctx.R7);
                        Write32(ctx.R5 + 36u, ctx.R0);
                        ctx.R0 = ctx.R13 + 4u;
                        Write32(ctx.R5 + 40u, ctx.R7);
                        if (!CallAt(0x020A97CCu, 0x020A9898u, Funcs.FUN_020A9898)) return;
                        block = 0x020A97CCu;
                        break;
                    }
                    case 0x020A97CCu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A97C0u, 5, true);
                        ctx.R0 = ctx.R5;
                        // The header field at +36 receives the sp+4 object through FUN_020A4174,
                        // and sp+4 is then passed to FUN_020A414C. The same pair of calls is used
                        // at 0x020A985C.
                        ctx.R0 = AddFlags(ctx.R0, 36u);
                        ctx.R1 = ctx.R13 + 4u;
                        if (!CallAt(0x020A97D6u, 0x020A4174u, Funcs.FUN_020A4174)) return;
                        block = 0x020A97D6u;
                        break;
                    }
                    case 0x020A97D6u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A97C0u, 3, true);
                        ctx.R0 = ctx.R13 + 4u;
                        if (!CallAt(0x020A97DCu, 0x020A414Cu, Funcs.FUN_020A414C)) return;
                        block = 0x020A97DCu;
                        break;
                    }
                    case 0x020A97DCu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A97C0u, 2, true) + FetchCycles(0x020A97E0u, 7, true);
                        // Clears +32, +12 and +16, and stores at +20 the word read from incoming
                        // R0 + 140. That word plus 68 is then passed with the block to
                        // FUN_020ABB24.
                        Write32(ctx.R5 + 32u, ctx.R7);
                        Write32(ctx.R5 + 12u, ctx.R7);
                        Write32(ctx.R5 + 16u, ctx.R7);
                        Write32(ctx.R5 + 20u, ctx.R6);
                        ctx.R6 = ctx.R6 + 68u;
                        ctx.R0 = ctx.R6;
                        ctx.R1 = AddFlags(ctx.R5, 0u);
                        if (!CallAt(0x020A97EEu, 0x020ABB24u, Funcs.FUN_020ABB24)) return;
                        block = 0x020A97EEu;
                        break;
                    }
                    case 0x020A97EEu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A97E0u, 9, true) + FetchCycles(0x020A9800u, 2, true);
                        // +44 points at the first table, directly after the 52-byte header, and
                        // +48 points at the second table. Example: a first count of 3 puts the
                        // second table at block+52+24 = block+76.
                        ctx.R1 = ctx.R5;
                        ctx.R1 = ctx.R1 + 52u;
                        Write32(ctx.R5 + 44u, ctx.R1);
                        ctx.R0 = Word(ctx.R4 + 80u);
                        Scheduler.Cycles += ReadWordCycles(0x020A987Cu);
                        ctx.R3 = 16777217u;
                        ctx.R0 = ctx.R0 << 3;
                        ctx.R0 = ctx.R1 + ctx.R0;
                        Write32(ctx.R5 + 48u, ctx.R0);
                        // R0 is the loop index, and R2/R3 hold the two words written into each
                        // entry.
                        ctx.R0 = 0u;
                        ctx.R2 = ctx.R0;
                        Scheduler.Cycles += JumpCycles(0x020A9812u, true);
                        block = 0x020A9812u;
                        break;
                    }
                    case 0x020A9804u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9800u, 4, true);
                        Checkpoint(0x020A9804u);
                        // Entry i sits at table base + 8·i, with the base reloaded from +44 on
                        // each pass. A computed address of zero skips the two stores.
                        ctx.R6 = Word(ctx.R5 + 44u);
                        ctx.R1 = ctx.R0 << 3;
                        uint entry = ctx.R6 + ctx.R1;
                        ctx.Z = entry == 0u;
                        ctx.R1 = entry;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += JumpCycles(0x020A9810u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += FetchCycles(0x020A9800u, 2, true);
                            Write32(ctx.R1, ctx.R3);
                            Write32(ctx.R1 + 4u, ctx.R2);
                        }
                        block = 0x020A9810u;
                        break;
                    }
                    case 0x020A9810u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9800u, 1, true);
                        // Next index; falls through to the loop test.
                        ctx.R0 = ctx.R0 + 1u;
                        block = 0x020A9812u;
                        break;
                    }
                    case 0x020A9812u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9800u, 3, true);
                        // The test is signed, so a count of zero or less runs no passes. Example:
                        // count 2 fills the entries at +52 and +60, then exits when i reaches 2.
                        // The exit path resets the index and entry words for the second table.
                        ctx.R1 = Word(ctx.R4 + 80u);
                        if (LessThan(ctx.R0, ctx.R1))
                        {
                            Scheduler.Cycles += JumpCycles(0x020A9804u, true);
                            block = 0x020A9804u;
                            break;
                        }
                        Scheduler.Cycles += FetchCycles(0x020A9800u, 4, true);
                        ctx.R0 = 0u;
                        Scheduler.Cycles += ReadWordCycles(0x020A987Cu);
                        ctx.R3 = 16777217u;
                        ctx.R2 = ctx.R0;
                        Scheduler.Cycles += JumpCycles(0x020A982Eu, true);
                        block = 0x020A982Eu;
                        break;
                    }
                    case 0x020A9820u:
                    {
                        // Same fill as the first loop, but over the table at +48, bounded by the
                        // word at R4+88.
                        Scheduler.Cycles += FetchCycles(0x020A9820u, 4, true);
                        Checkpoint(0x020A9820u);
                        ctx.R6 = Word(ctx.R5 + 48u);
                        ctx.R1 = ctx.R0 << 3;
                        uint entry = ctx.R6 + ctx.R1;
                        ctx.Z = entry == 0u;
                        ctx.R1 = entry;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += JumpCycles(0x020A982Cu, true);
                        }
                        else
                        {
                            Scheduler.Cycles += FetchCycles(0x020A9820u, 2, true);
                            Write32(ctx.R1, ctx.R3);
                            Write32(ctx.R1 + 4u, ctx.R2);
                        }
                        block = 0x020A982Cu;
                        break;
                    }
                    case 0x020A982Cu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9820u, 1, true);
                        ctx.R0 = ctx.R0 + 1u;
                        block = 0x020A982Eu;
                        break;
                    }
                    case 0x020A982Eu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9820u, 3, true);
                        // Signed bound from R4+88. The exit path stores the block pointer at sp+16
                        // and a pool literal at sp+12.
                        ctx.R1 = Word(ctx.R4 + 88u);
                        if (LessThan(ctx.R0, ctx.R1))
                        {
                            Scheduler.Cycles += JumpCycles(0x020A9820u, true);
                            block = 0x020A9820u;
                            break;
                        }
                        Scheduler.Cycles += FetchCycles(0x020A9820u, 5, true);
                        Scheduler.Cycles += ReadWordCycles(0x020A9888u);
                        ctx.R0 = 134217984u;
                        Write32(ctx.R13 + 16u, ctx.R5);
                        Write32(ctx.R13 + 12u, ctx.R0);
                        // When the block pointer is zero, FUN_020A0DFC8 is not involved; instead
                        // FUN_0200DFC8 is called with three pool literals and 189. Both paths
                        // continue at 0x020A984A.
                        CompareFlags(ctx.R5, 0u, false);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += JumpCycles(0x020A984Au, true);
                            block = 0x020A984Au;
                            break;
                        }
                        Scheduler.Cycles += FetchCycles(0x020A9820u, 1, true) + FetchCycles(0x020A9840u, 5, true);
                        Scheduler.Cycles += ReadWordCycles(0x020A988Cu);
                        ctx.R0 = 34639904u;
                        Scheduler.Cycles += ReadWordCycles(0x020A9890u);
                        ctx.R1 = 34639688u;
                        Scheduler.Cycles += ReadWordCycles(0x020A9894u);
                        ctx.R2 = 34642971u;
                        ctx.R3 = MoveFlags(189u);
                        if (!CallAt(0x020A984Au, 0x0200DFC8u, Funcs.FUN_0200DFC8)) return;
                        block = 0x020A984Au;
                        break;
                    }
                    case 0x020A984Au:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9840u, 5, true);
                        ctx.R0 = 2u;
                        ctx.R1 = Word(ctx.R13 + 12u);
                        // 2 << 26 is 0x08000000, so this tests bit 27 of the word at sp+12. When
                        // that bit is set, the word at (block pointer + 4) is incremented.
                        ctx.R0 = ctx.R0 << 26;
                        ctx.Z = (ctx.R0 & ctx.R1) == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += JumpCycles(0x020A985Cu, true);
                        }
                        else
                        {
                            Scheduler.Cycles += FetchCycles(0x020A9840u, 4, true);
                            ctx.R1 = Word(ctx.R13 + 16u);
                            ctx.R0 = Word(ctx.R1 + 4u);
                            ctx.R0 = ctx.R0 + 1u;
                            Write32(ctx.R1 + 4u, ctx.R0);
                        }
                        block = 0x020A985Cu;
                        break;
                    }
                    case 0x020A985Cu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9840u, 2, true) + FetchCycles(0x020A9860u, 3, true);
                        // The sp+12 pair goes, with the incoming R3 that was saved at sp+0, to
                        // FUN_020A4174. sp+12 and then sp+20 are next passed to FUN_020A414C
                        // before returning 1.
                        ctx.R4 = ctx.R13 + 12u;
                        ctx.R0 = Word(ctx.R13);
                        ctx.R1 = AddFlags(ctx.R4, 0u);
                        if (!CallAt(0x020A9866u, 0x020A4174u, Funcs.FUN_020A4174)) return;
                        block = 0x020A9866u;
                        break;
                    }
                    case 0x020A9866u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9860u, 3, true);
                        ctx.R0 = AddFlags(ctx.R4, 0u);
                        if (!CallAt(0x020A986Cu, 0x020A414Cu, Funcs.FUN_020A414C)) return;
                        block = 0x020A986Cu;
                        break;
                    }
                    case 0x020A986Cu:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9860u, 3, true);
                        ctx.R0 = ctx.R13 + 20u;
                        if (!CallAt(0x020A9872u, 0x020A414Cu, Funcs.FUN_020A414C)) return;
                        block = 0x020A9872u;
                        break;
                    }
                    case 0x020A9872u:
                    {
                        Scheduler.Cycles += FetchCycles(0x020A9860u, 1, true);
                        // Return value 1, reached only through the full path after both tables are
                        // filled.
                        ctx.R0 = MoveFlags(1u);
                        block = 0x020A9874u;
                        break;
                    }
                    case 0x020A9874u:
                    {
                        Scheduler.Cycles += 1L + FetchCycles(0x020A9860u, 2, true);
                        // Discards the 28-byte frame, then pops R4–R7 and the saved LR, which
                        // leaves R13 equal to its value on entry.
                        ctx.R13 = ctx.R13 + 28u;
                        uint popBase = ctx.R13;
                        ctx.R4 = Read32(popBase);
                        ctx.R5 = Read32(popBase + 4u);
                        ctx.R6 = Read32(popBase + 8u);
                        ctx.R7 = Read32(popBase + 12u);
                        target = Read32(popBase + 16u);
                        Scheduler.Cycles -= SequentialSaving(popBase, 5, false);
                        ctx.R13 = popBase + 20u;
                        Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0u);
                        uint targetAddress = target & ~1u;
                        // The popped address is the caller's return point, so return natively. The
                        // Thumb bit is taken from the popped return address on the way out.
                        if (targetAddress == returnAddress)
                        {
                            RestoreInstructionSet();
                            return;
                        }
                        // A popped address that starts a block of this routine continues the loop
                        // there instead of leaving the method.
                        switch (targetAddress)
                        {
                            case 0x020A974Eu:
                            case 0x020A9752u:
                            case 0x020A9764u:
                            case 0x020A977Cu:
                            case 0x020A9786u:
                            case 0x020A9798u:
                            case 0x020A97EEu:
                            case 0x020A9804u:
                            case 0x020A9810u:
                            case 0x020A9812u:
                            case 0x020A9820u:
                            case 0x020A982Cu:
                            case 0x020A982Eu:
                            case 0x020A984Au:
                            case 0x020A985Cu:
                            case 0x020A9874u:
                                block = targetAddress;
                                continue;
                        }
                        // The unsigned subtraction makes this a single range test for 0x020A9736
                        // to 0x020A9897. Example: 0x020A9740 gives 0xA, which is below 0x162, so
                        // it throws. 0x020A9734 wraps to 0xFFFFFFFE and falls through to the
                        // indirect jump.
                        if (targetAddress - 0x020A9736u < 0x162u)
                            throw JumpError("FUN_020A9734", 0x020A9876u, target);
                        // Any other address is handed to IndirectJump with the current LR.
                        // TailJump then receives that LR and this call's return address, and the
                        // Thumb bit is restored from `target` before returning.
                        uint linkRegister = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, linkRegister, returnAddress);
                        RestoreInstructionSet();
                        return;
                    }
                }
            }
        }
    }
}
