/*
 * Both routines work on 380-byte records laid out from 0x02120000, running ARM Thumb logic on the
 * RecompContext register file and charging cycle costs to Scheduler. FUN_020217D4 takes a slot
 * pointer in R0, a record index in R1 and a value in R2. If the slot already holds a word, it
 * first passes that word to FUN_02021680. If the record's word at 0x134 is zero, or bit 0 of its
 * word at 0x118 is set and R2 is below the word at 0x158, it returns 0; otherwise it stores R2 at
 * 0x158, sets bit 0 at 0x118, links slot and record both ways and returns the record address in
 * R0, calling FUN_02021AB0 first when bit 0 was already set. FUN_02021848 takes a record address
 * and undoes that link, then clears bits 0 to 2 at 0x118.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// <para>address: 0x020217D4</para>
            /// <para>symbol: FUN_020217D4</para>
            /// </summary>
            public static void FUN_020217D4(RecompContext ctx)
            {
                // 33691604 is 0x020217D4, the entry address. The caller's R14 is captured with the
                // Thumb bit masked off so each exit can tell an ordinary return from a jump
                // elsewhere.
                Recomp.NoteEntry(33691604);
                uint tailReturn = ((uint)ctx.R14) & ~1U;
                // A pending resume re-enters at the label whose address matches, skipping the
                // prologue, so that a call unwound earlier continues where it stopped.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33691622)) goto L0;
                    if (Recomp.TakePendingResume(33691648)) goto L1;
                    if (Recomp.TakePendingResume(33691672)) goto L2;
                    if (Recomp.TakePendingResume(33691678)) goto L3;
                }
                const uint blockStart = 33691604;
                // Charges the fetch cost of the first block before any work, then lets the
                // scheduler run due events if the cycle count has reached NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(33691584, 6, true) + CPUTiming.FetchCycles(33691616, 1, true);
                Recomp.NoteBlock(ctx, blockStart);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, blockStart); }
                var tvar0 = ctx.R13;
                var tvar1 = tvar0 - 0x10;
                // Pushes R4, R5, R6 and LR in ascending order at SP-16. The three exit paths pop
                // them from the same offsets, so this layout must stay in step with them.
                Memory.Write32(tvar1 + 0x0, ctx.R4);
                Memory.Write32(tvar1 + 0x4, ctx.R5);
                Memory.Write32(tvar1 + 0x8, ctx.R6);
                Memory.Write32(tvar1 + 0xC, ctx.R14);
                // A four-word store is billed as a sequential burst, so the saving is subtracted
                // from the cycles already counted.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tvar1, 4, true);
                ctx.R13 = tvar0 - 0x10;
                // R5 keeps the slot pointer and R6 the incoming R2 across the calls below, since
                // R0 to R2 are reused.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R6 = ctx.R2;
                {
                    var tempA = ctx.R1;
                    var tempB = (uint)(0);
                    var tempRes = tempA - tempB;
                    ctx.N = ((int)(tempRes) < 0);
                    ctx.Z = (tempRes == 0);
                    ctx.C = tempA >= tempB;
                    ctx.V = (int)(((tempA ^ tempB) & (tempA ^ tempRes))) < 0;
                }
                // An empty slot (zero word) skips the call to FUN_02021680.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33691622, true);
                    goto L0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33691616, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33691264, true);
                // The return address is 33691622 with bit 0 set, marking a Thumb return to label
                // L0. R0 still holds the slot pointer and R1 the word read from it.
                ctx.R14 = 33691623;
                Recomp.PushActiveCall(33691622); Funcs.FUN_02021680(ctx); Recomp.PopActiveCall();
                // If the callee is unwinding and this frame is not the resume target, the function
                // leaves without running the rest.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33691622)) return;
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33691616, 11, true);
                // 0x5F << 2 is 380, the record size. For index 2, R4 becomes 0x02120000 + 760 =
                // 0x021202F8.
                ctx.R1 = 0x5F;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33691716);
                ctx.R2 = 0x02120000;
                ctx.R1 = ctx.R1 << 2;
                ctx.R0 = ctx.R4;
                {
                    uint tempA = ctx.R1; ctx.R0 = ctx.R0 * ctx.R1;
                }
                ctx.R4 = ctx.R2 + ctx.R0;
                ctx.R0 = ctx.R1;
                // 380 - 0x48 = 0x134, so this loads the record's word at offset 0x134.
                ctx.R0 = ctx.R0 - 0x48;
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
                {
                    var tempA = ctx.R0;
                    var tempB = (uint)(0);
                    var tempRes = tempA - tempB;
                    ctx.Z = (tempRes == 0);
                    ctx.C = tempA >= tempB;
                    ctx.V = (int)(((tempA ^ tempB) & (tempA ^ tempRes))) < 0;
                }
                // A nonzero word at 0x134 continues at L1; a zero word falls through to return 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33691648, true);
                    goto L1;
                }
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33691616, 2, true));
                uint t_0x020217DCu;
                uint t_0x020217DEu;
                uint t_0x020217E0u;
                uint t_0x020217E2u;
                uint t_0x020217E4u;
                uint ftgt;
                // R0 = 0 is the result on this exit, with N and Z set as by a MOVS of zero.
                t_0x020217DCu = 0;
                ctx.N = ((int)(t_0x020217DCu) < 0);
                ctx.Z = (t_0x020217DCu == 0);
                ctx.R0 = t_0x020217DCu;
                t_0x020217DEu = ctx.R13;
                t_0x020217E0u = t_0x020217DEu;
                // Pops R4 to R6 and the saved LR from the stack frame built at entry, then
                // releases the 16 bytes.
                ctx.R4 = Memory.Read32(t_0x020217E0u);
                ctx.R5 = Memory.Read32(t_0x020217E0u + 4);
                ctx.R6 = Memory.Read32(t_0x020217E0u + 8);
                t_0x020217E2u = Memory.Read32(t_0x020217E0u + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_0x020217E0u, 4, false);
                ctx.R13 = t_0x020217DEu + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(t_0x020217E2u, (t_0x020217E2u & 1) != 0);
                // When the popped address matches the caller's return address, this is a plain
                // return. Otherwise it may be one of this function's four labels, an address
                // inside the function that has no label (an error), or an outside address reached
                // through IndirectJump and then TailJump.
                if (((((uint)(t_0x020217E2u))) & ~1U) != tailReturn)
                {
                    const uint landingPad1 = 33691622;
                    const uint landingPad2 = 33691648;
                    const uint landingPad3 = 33691672;
                    const uint landingPad4 = 33691678;
                    const uint funcBegin = 0x020217D4;
                    const uint funcEnd = 0x02021848;
                    t_0x020217E4u = ((((uint)(t_0x020217E2u))) & ~1U);
                    if (t_0x020217E4u == landingPad1) goto L0;
                    if (t_0x020217E4u == landingPad2) goto L1;
                    if (t_0x020217E4u == landingPad3) goto L2;
                    if (t_0x020217E4u == landingPad4) goto L3;
                    if (t_0x020217E4u >= funcBegin + 2 && t_0x020217E4u < funcEnd) throw Recomp.JumpError("FUN_020217D4", 33691646, t_0x020217E2u);
                    ftgt = ctx.R14;
                    Recomp.IndirectJump(ctx, t_0x020217E2u);
                    Recomp.TailJump(ctx, ftgt, tailReturn);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the popped address, as an interworking
                // return does.
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((t_0x020217E2u & 1U) << 5), 0xFF);
                return;
            // R1 still holds 380 here, whether reached from L0 or by a resume; offsets below are
            // derived from it.
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33691648, 6, true);
                ctx.R0 = ctx.R1;
                // 380 - 0x64 = 0x118. Shifting left 31 and then arithmetic right 31 turns bit 0 of
                // that word into 0 or 0xFFFFFFFF.
                ctx.R0 = ctx.R0 - 0x64;
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R0 << 0x1f;
                t_0x020217E4u = ((uint)((int)(ctx.R0) >> 0x1f));
                ctx.Z = (t_0x020217E4u == 0);
                ctx.R0 = t_0x020217E4u;
                // With bit 0 clear, control goes straight to L3, which fills the record without
                // comparing R2.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33691678, true);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33691648, 4, true);
                // 380 - 0x24 = 0x158, the field L3 later overwrites with R6.
                ctx.R1 = ctx.R1 - 0x24;
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R1);
                var t_0x020217F8u = ctx.R6;
                var t_0x020217FA = ctx.R0;
                var t_0x020217FCu = t_0x020217F8u - t_0x020217FA;
                ctx.N = (((int)t_0x020217FCu) < 0);
                ctx.C = t_0x020217F8u >= t_0x020217FA;
                ctx.V = ((int)(((t_0x020217F8u ^ t_0x020217FA) & (t_0x020217F8u ^ t_0x020217FCu))) < 0);
                // N equal to V means R6 >= the stored word as signed values, e.g. R6 = 5 and
                // stored 3 goes to L2; R6 = -1 and stored 0 falls through and returns 0.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33691672, true);
                    goto L2;
                }
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33691648, 2, true));
                uint t_0x020217FEu;
                uint t_0x02021800u;
                uint t_0x02021802u;
                uint t_0x02021804u;
                uint t_0x02021806u;
                // This second exit returns 0, leaving the record unchanged.
                t_0x020217FEu = 0;
                ctx.N = ((int)(t_0x020217FEu) < 0);
                ctx.Z = (t_0x020217FEu == 0);
                ctx.R0 = t_0x020217FEu;
                t_0x02021800u = ctx.R13;
                t_0x02021802u = t_0x02021800u;
                ctx.R4 = Memory.Read32(t_0x02021802u);
                ctx.R5 = Memory.Read32(t_0x02021802u + 4);
                ctx.R6 = Memory.Read32(t_0x02021802u + 8);
                t_0x02021804u = Memory.Read32(t_0x02021802u + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_0x02021802u, 4, false);
                ctx.R13 = t_0x02021800u + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(t_0x02021804u, (t_0x02021804u & 1) != 0);
                if (((((uint)(t_0x02021804u))) & ~1U) != tailReturn)
                {
                    const uint landingPad1 = 33691622;
                    const uint landingPad2 = 33691648;
                    const uint landingPad3 = 33691672;
                    const uint landingPad4 = 33691678;
                    const uint funcBegin = 0x020217D4;
                    const uint funcEnd = 0x02021848;
                    t_0x02021806u = ((((uint)(t_0x02021804u))) & ~1U);
                    if (t_0x02021806u == landingPad1) goto L0;
                    if (t_0x02021806u == landingPad2) goto L1;
                    if (t_0x02021806u == landingPad3) goto L2;
                    if (t_0x02021806u == landingPad4) goto L3;
                    // Same exit dispatch as the first return, with this exit's own address
                    // reported on error.
                    if (t_0x02021806u >= funcBegin + 2 && t_0x02021806u < funcEnd) throw Recomp.JumpError("FUN_020217D4", 33691670, t_0x02021804u);
                    ftgt = ctx.R14;
                    Recomp.IndirectJump(ctx, t_0x02021804u);
                    Recomp.TailJump(ctx, ftgt, tailReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((t_0x02021804u & 1U) << 5), 0xFF);
                return;
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33691648, 3, true);
                // Adding 0 copies the record address into R0 with flags set, as an ADDS would, to
                // pass it to FUN_02021AB0.
                uint t_02021812u = ctx.R4;
                uint t_02021814u = 0;
                var t_02021816u = t_02021812u + t_02021814u;
                ctx.N = (((int)t_02021816u) < 0);
                ctx.Z = (t_02021816u == 0);
                ctx.C = (t_02021816u < t_02021812u);
                ctx.V = ((int)(((t_02021812u ^ t_02021816u) & (t_02021814u ^ t_02021816u))) < 0);
                ctx.R0 = t_02021816u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33692336, true);
                // 33691679 is label L3 with the Thumb bit set, so the callee returns into the
                // fill-in code.
                ctx.R14 = 33691679;
                Recomp.PushActiveCall(33691678); Funcs.FUN_02021AB0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33691678)) return;
            L3:
                uint t_02021826u;
                uint t_02021828u;
                uint t_0202182Au;
                uint t_0202182Cu;
                uint t_0202182Eu;
                uint t_02021830u;
                do
                {
                    // The loop body runs once per entry into L3; continue paths come only from the
                    // jumps back to labels.
                    Scheduler.Cycles += ((1 + CPUTiming.FetchCycles(33691648, 1, true)) + CPUTiming.FetchCycles(33691680, 16, true)) + CPUTiming.FetchCycles(33691712, 1, true);
                    // 0x56 << 2 = 0x158, so R6 is stored at offset 0x158, and 0x158 - 0x40 = 0x118
                    // gives the flags word.
                    ctx.R0 = 0x56;
                    ctx.R0 = ctx.R0 << 2;
                    ctx.R1 = ctx.R0;
                    Memory.Write32(ctx.R4 + ctx.R0, ctx.R6);
                    ctx.R1 = ctx.R1 - 0x40;
                    ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
                    ctx.R1 = 1;
                    // Clearing and then setting bit 0 leaves it set, whatever it was before.
                    ctx.R2 = ctx.R2 & ~ctx.R1;
                    ctx.R1 = 1;
                    ctx.R2 = ctx.R2 | ctx.R1;
                    ctx.R1 = ctx.R0;
                    ctx.R1 = ctx.R1 - 0x40;
                    Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
                    // 0x158 - 4 = 0x154 receives the slot pointer, and the slot itself receives
                    // the record address, so each points to the other.
                    ctx.R0 = ctx.R0 - 4;
                    Memory.Write32(ctx.R4 + ctx.R0, ctx.R5);
                    Memory.Write32(ctx.R5, ctx.R4);
                    t_02021826u = ctx.R4;
                    t_02021828u = 0;
                    // R0 is the record address, the success result returned to the caller.
                    t_0202182Au = t_02021826u + t_02021828u;
                    ctx.N = (((int)t_0202182Au) < 0);
                    ctx.Z = (t_0202182Au == 0);
                    ctx.C = (t_0202182Au < t_02021826u);
                    ctx.V = ((int)(((t_02021826u ^ t_0202182Au) & (t_02021828u ^ t_0202182Au))) < 0);
                    ctx.R0 = t_0202182Au;
                    t_0202182Cu = ctx.R13;
                    t_0202182Eu = t_0202182Cu;
                    ctx.R4 = Memory.Read32(t_0202182Eu);
                    ctx.R5 = Memory.Read32(t_0202182Eu + 4);
                    ctx.R6 = Memory.Read32(t_0202182Eu + 8);
                    t_02021830u = Memory.Read32(t_0202182Eu + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t_0202182Eu, 4, false);
                    ctx.R13 = t_0202182Cu + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t_02021830u, (t_02021830u & 1) != 0);
                    // A matching return address breaks out to the CPSR update; any other target
                    // dispatches as in the earlier exits.
                    if (((((uint)(t_02021830u))) & ~1U) == tailReturn) break;
                    const uint landingPad1 = 33691622;
                    const uint landingPad2 = 33691648;
                    const uint landingPad3 = 33691672;
                    const uint landingPad4 = 33691678;
                    const uint funcBegin = 0x020217D4;
                    const uint funcEnd = 0x02021848;
                    uint t_02021832u = ((((uint)(t_02021830u))) & ~1U);
                    if (t_02021832u == landingPad1) goto L0;
                    if (t_02021832u == landingPad2) goto L1;
                    if (t_02021832u == landingPad3) goto L2;
                    if (t_02021832u == landingPad4) goto L3;
                    if (t_02021832u >= funcBegin + 2 && t_02021832u < funcEnd) throw Recomp.JumpError("FUN_020217D4", 33691712, t_02021830u);
                    uint t_02021833u = ctx.R14;
                    Recomp.IndirectJump(ctx, t_02021830u);
                    Recomp.TailJump(ctx, t_02021833u, tailReturn);
                    // Reached after TailJump returns; the loop is left so the CPSR update runs.
                    break;
                } while (true);
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((t_02021830u & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// <para>address: 0x02021848</para>
            /// <para>symbol: FUN_02021848</para>
            /// </summary>
            public static void FUN_02021848(RecompContext ctx)
            {
                // 33691720 is 0x02021848. R0 carries the record address, not an index.
                Recomp.NoteEntry(33691720);
                uint tailReturn = ((uint)ctx.R14) & ~1U;
                // Only a pending resume at 33691736 skips this block; it re-enters at the loop
                // below.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33691736))
                {
                    const uint blockStart = 33691720;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33691712, 5, true);
                    Recomp.NoteBlock(ctx, blockStart);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, blockStart); }
                    // 0x55 << 2 = 0x154, the field holding the slot pointer that FUN_020217D4
                    // stores.
                    ctx.R1 = 0x55;
                    ctx.R1 = ctx.R1 << 2;
                    uint t_02021860u;
                    ctx.R3 = Loads.Word(ctx.R0 + ctx.R1);
                    t_02021860u = ctx.R3;
                    uint t_02021864u;
                    t_02021864u = 0;
                    {
                        var tempA = t_02021860u;
                        var tempB = t_02021864u;
                        var tempRes = tempA - tempB;
                        ctx.Z = (tempRes == 0);
                        ctx.V = (int)(((tempA ^ tempB) & (tempA ^ tempRes))) < 0;
                    }
                    // A zero link means there is no slot to clear, so the block below is skipped.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33691736, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33691712, 3, true);
                        ctx.R2 = 0x0;
                        // Zeroes the slot the record points to and then the record's own link
                        // field, so neither side keeps the other's address.
                        Memory.Write32(ctx.R3, ctx.R2);
                        Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
                    }
                }
                // The loop runs once normally; it repeats only when the return address is
                // 33691736.
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33691712, 4, true) + CPUTiming.FetchCycles(33691744, 7, true);
                    ctx.R2 = 0x46;
                    uint t_02021866u;
                    uint t_02021868u;
                    uint t_0202186Au;
                    uint t_0202186Cu;
                    // 0x46 << 2 = 0x118, the flags word. Carry takes bit 30 of 0x46, which is 0,
                    // as an LSLS by 2 shifts it out.
                    t_02021866u = ctx.R2 << 2;
                    ctx.C = (((((uint)(ctx.R2))) & (((1U) << (30)))) != 0U);
                    ctx.R2 = t_02021866u;
                    ctx.R3 = Loads.Word(ctx.R0 + ctx.R2);
                    // Clears bits 0, 2 and 1 in turn, so 0x0F becomes 0x08. Only the last clear
                    // sets N and Z.
                    ctx.R1 = 1;
                    ctx.R3 = ctx.R3 & ~ctx.R1;
                    ctx.R1 = 4;
                    ctx.R3 = ctx.R3 & ~ctx.R1;
                    ctx.R1 = 2;
                    t_02021868u = ctx.R3 & ~ctx.R1;
                    ctx.N = (((int)t_02021868u) < 0);
                    ctx.Z = (t_02021868u == 0);
                    ctx.R3 = t_02021868u;
                    Memory.Write32(ctx.R0 + ctx.R2, ctx.R3);
                    // The routine returns through R14 unchanged, with no stack frame.
                    t_0202186Au = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t_0202186Au, (t_0202186Au & 1) != 0);
                    if (((((uint)(t_0202186Au))) & ~1U) == tailReturn) break;
                    if (((((uint)(t_0202186Au))) & ~1U) == 33691736) continue;
                    const uint funcBegin = 0x02021848;
                    const uint funcEnd = 0x0202186E;
                    // A target inside the routine other than the resume label is reported as a
                    // jump error.
                    if (((((uint)(t_0202186Au))) & ~1U) >= funcBegin + 2 && ((((uint)(t_0202186Au))) & ~1U) < funcEnd) throw Recomp.JumpError("FUN_02021848", 33691756, t_0202186Au);
                    t_0202186Cu = ctx.R14;
                    Recomp.IndirectJump(ctx, t_0202186Au);
                    Recomp.TailJump(ctx, t_0202186Cu, tailReturn);
                    break;
                }
                // Sets the T bit from bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
            }
        }
    }
}
