/*
 * Looks up a 16-bit key in a table of five 28-byte entries based at R0, each starting with a key
 * halfword and a counter halfword, and returns in R0 the address 4 bytes into the matching entry.
 * On a hit it clears that entry's counter and returns at once. On a miss it ages every non-empty
 * entry, picks a slot to reuse, calls FUN_0202E088, FUN_0202D894, FUN_0202E128, FUN_0202E0AC and
 * FUN_0202E19C on the area at R0+144, then stamps the key into the chosen entry. Cycle counts are
 * charged per block, and resume labels let an interrupted call continue where it stopped.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
public static unsafe partial class Funcs
{
    public static partial class Original {
        /// <summary>
        /// Entry R0 is the table base and R1 the key; R3 to R7 and R14 are pushed on entry and
        /// restored on both exits.
        /// </summary>
        public static void FUN_0206DA3C(RecompContext ctx) {
    uint _newReturn;
    Recomp.NoteEntry(34003516u);
    // Caller's return address without the Thumb bit, compared against the popped return so a
    // normal return skips the dispatch switch.
    uint _RET = ctx.R14 & ~1u;
    // A pending resume re-enters at the block whose address matches, so a suspended run picks up
    // mid-function instead of redoing the push and search.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(34003528u)) goto L0;
        if (Recomp.TakePendingResume(34003548u)) goto L1;
        if (Recomp.TakePendingResume(34003550u)) goto L2;
        if (Recomp.TakePendingResume(34003570u)) goto L3;
        if (Recomp.TakePendingResume(34003594u)) goto L4;
        if (Recomp.TakePendingResume(34003604u)) goto L5;
        if (Recomp.TakePendingResume(34003610u)) goto L6;
        if (Recomp.TakePendingResume(34003632u)) goto L7;
        if (Recomp.TakePendingResume(34003652u)) goto L8;
        if (Recomp.TakePendingResume(34003662u)) goto L9;
        if (Recomp.TakePendingResume(34003670u)) goto L10;
        if (Recomp.TakePendingResume(34003684u)) goto L11;
        if (Recomp.TakePendingResume(34003696u)) goto L12;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34003488u, 2u, true) + CPUTiming.FetchCycles(34003520u, 4u, true);
    Recomp.NoteBlock(ctx, 34003516u);
    // Events due by this cycle count are serviced before any guest state changes.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34003516u);
    {
        // The six registers go below SP in ascending order, so the slot for R3 ends up at the new
        // SP. The miss path later reuses that slot as a local for the chosen index.
        uint sp = ctx.R13;
        uint addr = sp - 24u;
        Write32(addr, ctx.R3);
        Write32(addr + 4u, ctx.R4);
        Write32(addr + 8u, ctx.R5);
        Write32(addr + 12u, ctx.R6);
        Write32(addr + 16u, ctx.R7);
        Write32(addr + 20u, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
    }
        ctx.R13 = ctx.R13 - 24u;
        ctx.R4 = ctx.R0;
        ctx.R7 = ctx.R1;
        // R3 is the search index and R0 the entry stride of 28 bytes.
        ctx.R3 = 0u;
        ctx.R0 = 28u;
        Scheduler.Cycles += CPUTiming.JumpCycles(34003550u, true);
        goto L2;
    L0:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003520u, 6u, true);
        Recomp.NoteBlock(ctx, 34003528u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34003528u);
        ctx.R1 = ctx.R3;
        {
            // Entry offset = index × 28, e.g. index 3 gives 84, so the key is at R4+84 and the
            // counter at R4+86.
            ctx.R1 = (uint)(ctx.R0 * ctx.R1);

        }
        ctx.R2 = ctx.R4 + ctx.R1;
        ctx.R1 = Halfword(ctx.R4 + ctx.R1);
        uint cmp0 = ctx.R7 - ctx.R1;
        ctx.Z = (cmp0 == 0u);
        // A key mismatch moves on to the next index; a match falls through to the hit exit.
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34003548u, true);
            goto L1;
        }
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34003520u, 4u, true);
            ctx.R0 = 0u;
            // On a hit, the entry's counter halfword is reset to 0, marking it as the most
            // recently used.
            Write16(ctx.R2 + 2u, (ushort)ctx.R0);
            {
                uint Rn = ctx.R2;
                uint Op2 = 4u;
                uint result = Rn + Op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = (result < Rn);
                ctx.V = (int)((Rn ^ result) & (Op2 ^ result)) < 0;
                // The hit result is the entry's data area, entry + 4.
                ctx.R0 = result;
            }
            {
                uint oldSP = ctx.R13;
                uint addr = oldSP;
                ctx.R3 = Read32(addr);
                ctx.R4 = Read32(addr + 4u);
                ctx.R5 = Read32(addr + 8u);
                ctx.R6 = Read32(addr + 12u);
                ctx.R7 = Read32(addr + 16u);
                // The saved link value becomes the return target; the Thumb bit in its low bit is
                // applied to CPSR before returning.
                _newReturn = Read32(addr + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = oldSP + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_newReturn, (_newReturn & 1) != 0);
                // When the return target is not the caller, a target at a known label here
                // continues at that label. Any other address inside this function's 0xca-byte
                // range throws, and a target outside it is taken as an indirect jump followed by a
                // tail jump back toward the caller.
                if ((_newReturn & ~1u) != (uint)_RET) {
                    switch (_newReturn & ~1u) {
                        case 34003528: goto L0;
                        case 34003548: goto L1;
                        case 34003550: goto L2;
                        case 34003570: goto L3;
                        case 34003594: goto L4;
                        case 34003604: goto L5;
                        case 34003610: goto L6;
                        case 34003652: goto L8;
                        case 34003684: goto L11;
                        default: {
                            if ((_newReturn & ~1u) - 34003518u < 0xca) throw Recomp.JumpError("FUN_0206DA3C", 34003546u, _newReturn);
                            uint _RETW = ctx.R14;
                            Recomp.IndirectJump(ctx, _newReturn);
                            Recomp.TailJump(ctx, _RETW, _RET);
                            break;
                        }
                    }
                }
                // CPSR bit 5, the Thumb state, is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_newReturn & 1u) << 5), 0xff);
                return;
            }
        }
    L1:
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34003520u, 1u, true);
            ctx.R3 = ctx.R3 + 1u;
            goto L2;
        }
    L2:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003520u, 1u, true) + CPUTiming.FetchCycles(34003552u, 1u, true);
        {
            uint Rn = ctx.R3;
            uint Op2 = 5u;
            uint result = Rn - Op2;
            ctx.N = (int)result < 0;
            ctx.V = (int)((Rn ^ Op2) & (Rn ^ result)) < 0;
        }
        // N != V is a signed less-than, so the search runs for indices 0 to 4.
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34003528u, true);
            goto L0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34003552u, 8u, true);
        // R0 becomes 0xFFFFFFFF, which is -1 as a signed best counter, so the first slot examined
        // always wins.
        ctx.R0 = 0u;
        ctx.R0 = ~ctx.R0;
        ctx.R2 = ctx.R0 >> 17;
        // The chosen index defaults to -1 until a slot is picked.
        Write32(ctx.R13, ctx.R0);
        ctx.R1 = 0u;
        ctx.R12 = ctx.R2;
        ctx.R6 = ctx.R2;
        // R5 = 0xFFFF is the key value that marks an empty entry; R6 and R12 hold 0x7FFF, the
        // score given to an empty entry.
        ctx.R5 = ctx.R0 >> 16;
    // Second pass over indices 0 to 4 in R1 to choose the slot to replace.
    L3:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003552u, 7u, true);
        Recomp.NoteBlock(ctx, 34003570u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34003570u);
        ctx.R2 = 28u;
        ctx.R3 = ctx.R1;
        {
            ctx.R3 = (uint)(ctx.R2 * ctx.R3);

        }
        ctx.R2 = ctx.R4 + ctx.R3;
        ctx.R3 = Halfword(ctx.R4 + ctx.R3);
        uint cmp1 = ctx.R3 - ctx.R5;
        ctx.Z = (cmp1 == 0u);
        // A non-empty entry is scored by its counter at L4; an empty entry (key 0xFFFF) is scored
        // as 0x7FFF.
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34003594u, true);
            goto L4;
        }
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34003584u, 2u, true);
            {
                uint Rn = ctx.R0;
                uint Op2 = ctx.R6;
                uint result = Rn - Op2;
                ctx.N = (int)result < 0;
                ctx.V = (int)((Rn ^ Op2) & (Rn ^ result)) < 0;
            }
            // An empty slot replaces the current choice only when the best score so far is signed
            // below 0x7FFF. Ties keep the earlier index.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003610u, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34003584u, 3u, true);
            Write32(ctx.R13, ctx.R1);
            ctx.R0 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(34003610u, true);
            goto L6;
        }
    // The highest counter wins. With counters 3, 9, 9 the choice is index 1, because only a
    // strictly greater value replaces it.
    L4:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003584u, 3u, true);
        ctx.R3 = Halfword(ctx.R2 + 2u);
        {
            uint Rn = ctx.R0;
            uint Op2 = ctx.R3;
            uint result = Rn - Op2;
            ctx.N = (int)result < 0;
            ctx.V = (int)((Rn ^ Op2) & (Rn ^ result)) < 0;
        }
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34003604u, true);
            goto L5;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34003584u, 2u, true);
        Write32(ctx.R13, ctx.R1);
        ctx.R0 = ctx.R3;
    // Each non-empty entry's counter is incremented whether or not it was chosen. Empty entries
    // skip this step.
    L5:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003584u, 3u, true);
        ctx.R3 = Halfword(ctx.R2 + 2u);
        ctx.R3 = ctx.R3 + 1u;
        Write16(ctx.R2 + 2u, (ushort)ctx.R3);
    L6:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003584u, 3u, true);
        ctx.R1 = ctx.R1 + 1u;
        {
            uint Rn = ctx.R1;
            uint Op2 = 5u;
            uint result = Rn - Op2;
            ctx.N = (int)result < 0;
            ctx.V = (int)((Rn ^ Op2) & (Rn ^ result)) < 0;
        }
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34003570u, true);
            goto L3;
        }
        // The loop ends once R1 reaches 5, with the chosen index stored at [SP].
        Scheduler.Cycles += CPUTiming.FetchCycles(34003616u, 8u, true);
        ctx.R0 = Word(ctx.R13);
        ctx.R1 = 28u;
        // Index × 28 gives the chosen entry's offset, and R5 becomes its address.
        ctx.R1 = (uint)(ctx.R0 * ctx.R1);
        ctx.R0 = ctx.R4;
        ctx.R0 = ctx.R0 + 144u;
        {
            uint Rn = ctx.R4;
            uint Op2 = ctx.R1;
            uint result = Rn + Op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = (result < Rn);
            ctx.V = (int)((Rn ^ result) & (Op2 ^ result)) < 0;
            ctx.R5 = result;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(33742984u, true);
        ctx.R14 = 34003633u;
        Recomp.PushActiveCall(34003632u);
        // The area at R4+144 is passed in R0. Its result decides whether FUN_0202D894 runs first.
        FUN_0202E088(ctx);
        Recomp.PopActiveCall();
        // If unwinding and this return address cannot be resumed here, the function exits without
        // restoring registers.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003632u)) return;
    L7:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003616u, 2u, true);
        ctx.Z = ((ctx.R0 == 0u));
        // FUN_0202D894 is skipped when FUN_0202E088 returned nonzero.
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34003652u, true);
            goto L8;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34003616u, 6u, true) + CPUTiming.FetchCycles(34003648u, 2u, true);
        ctx.R1 = ctx.R4;
        ctx.R1 = ctx.R1 + 140u;
        ctx.R0 = ctx.R4;
        // FUN_0202D894 receives R4+144, the word at R4+140 and 0.
        ctx.R1 = Word(ctx.R1);
        {
            uint Rn = ctx.R0;
            uint Op2 = 144u;
            uint result = Rn + Op2;
            ctx.C = (result < Rn);
            ctx.V = (int)((Rn ^ result) & (Op2 ^ result)) < 0;
            ctx.R0 = result;
        }
        {
            uint Op2 = 0u;
            uint result = Op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R2 = result;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(33740948u, true);
        ctx.R14 = 34003653u;
        Recomp.PushActiveCall(34003652u);
        FUN_0202D894(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003652u)) return;
    L8:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003648u, 5u, true);
        ctx.R0 = ctx.R4;
        ctx.R0 = ctx.R0 + 144u;
        {
            // FUN_0202E128 receives R4+144 and the key.
            uint Rn = ctx.R7;
            uint Op2 = 0u;
            uint result = Rn + Op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = (result < Rn);
            ctx.V = (int)((Rn ^ result) & (Op2 ^ result)) < 0;
            ctx.R1 = result;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(33743144u, true);
        ctx.R14 = 34003663u;
        Recomp.PushActiveCall(34003662u);
        FUN_0202E128(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003662u)) return;
    L9:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003648u, 4u, true);
        ctx.R0 = ctx.R4;
        {
            uint Rn = ctx.R0;
            uint Op2 = 144u;
            uint result = Rn + Op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = (result < Rn);
            ctx.V = (int)((Rn ^ result) & (Op2 ^ result)) < 0;
            ctx.R0 = result;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, true);
        ctx.R14 = 34003671u;
        Recomp.PushActiveCall(34003670u);
        // FUN_0202E0AC receives R4+144. Its result minus the key becomes the length R6 below.
        FUN_0202E0AC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003670u)) return;
    L10:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003648u, 5u, true) + CPUTiming.FetchCycles(34003680u, 1u, true);
        ctx.R6 = ctx.R0 - ctx.R7;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34003716u);
        // R1 and R0 both load the same global word, used as an upper limit for R6.
        ctx.R0 = 34605056u;
        ctx.R1 = Word(ctx.R0 + 24u);
        ctx.R0 = Word(ctx.R0 + 24u);
        {
            uint Rn = ctx.R6;
            uint Op2 = ctx.R0;
            uint result = Rn - Op2;
            ctx.N = (int)result < 0;
            ctx.V = (int)((Rn ^ Op2) & (Rn ^ result)) < 0;
        }
        // R6 keeps its value if signed below the limit and otherwise takes the limit. E.g. 40 with
        // a limit of 32 gives 32.
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34003684u, true);
            goto L11;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34003680u, 1u, true);
        ctx.R6 = ctx.R1;
    L11:
        Scheduler.Cycles += CPUTiming.FetchCycles(34003680u, 6u, true);
        // R4 is advanced permanently here. It is restored from the stack at exit, so only the
        // calls see the shifted base.
        ctx.R4 = ctx.R4 + 144u;
        ctx.R0 = ctx.R4;
        ctx.R1 = ctx.R5 + 4u;
        {
            uint Rn = ctx.R6;
            uint Op2 = 1u;
            uint result = Rn - Op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = (Rn >= Op2);
            ctx.V = (int)((Rn ^ Op2) & (Rn ^ result)) < 0;
            // FUN_0202E19C receives R4+144, the entry's data area at R5+4 and R6-1.
            ctx.R2 = result;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
        ctx.R14 = 34003697u;
        Recomp.PushActiveCall(34003696u);
        FUN_0202E19C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003696u)) return;
    L12:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34003680u, 8u, true) + CPUTiming.FetchCycles(34003712u, 1u, true);
        ctx.R0 = 1u;
        // R6 is rounded down to even, e.g. 33 becomes 32, so the halfword write below is 2-byte
        // aligned.
        ctx.R6 = ctx.R6 & ~ctx.R0;
        ctx.R1 = 0u;
        ctx.R0 = ctx.R5 + ctx.R6;
        // Zero is written at entry + 2 + R6, e.g. R5+34 for R6 = 32.
        Write16(ctx.R0 + 2u, (ushort)ctx.R1);
        // The new entry's counter starts at 0 and its key halfword becomes the searched key.
        Write16(ctx.R5 + 2u, (ushort)ctx.R1);
        Write16(ctx.R5, (ushort)ctx.R7);
        {
            uint Rn = ctx.R5;
            uint Op2 = 4u;
            uint result = Rn + Op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = (result < Rn);
            ctx.V = (int)((Rn ^ result) & (Op2 ^ result)) < 0;
            // As on a hit, the result is the entry's data area, entry + 4.
            ctx.R0 = result;
        }
        {
            uint oldSP = ctx.R13;
            uint addr = oldSP;
            // R3 comes back holding the chosen index from the local slot rather than its value on
            // entry.
            ctx.R3 = Read32(addr);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            _newReturn = Read32(addr + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = oldSP + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_newReturn, (_newReturn & 1) != 0);
            // Same return dispatch as the hit exit: known labels continue here, other in-range
            // targets throw, and outside targets jump indirectly.
            if ((_newReturn & ~1u) != (uint)_RET) {
                switch (_newReturn & ~1u) {
                    case 34003528: goto L0;
                    case 34003548: goto L1;
                    case 34003550: goto L2;
                    case 34003570: goto L3;
                    case 34003594: goto L4;
                    case 34003604: goto L5;
                    case 34003610: goto L6;
                    case 34003652: goto L8;
                    case 34003684: goto L11;
                    default: {
                        if ((_newReturn & ~1u) - 34003518u < 0xca) throw Recomp.JumpError("FUN_0206DA3C", 34003712u, _newReturn);
                        uint _RETW = ctx.R14;
                        Recomp.IndirectJump(ctx, _newReturn);
                        Recomp.TailJump(ctx, _RETW, _RET);
                        break;
                    }
                }
            }
        }
        // The Thumb state follows bit 0 of the popped return address.
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_newReturn & 1u) << 5), 0xff);
}
    }
}
}
