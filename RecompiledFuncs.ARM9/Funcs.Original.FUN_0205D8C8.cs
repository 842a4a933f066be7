/*
 * Swaps the pointer stored at offset 220 of the object in R0 for the pointer in R1, and calls into
 * both the new and the old object. Each pointed-to object's function table is found through its
 * first word. The new object's entry at table offset 8 is called first, then the new pointer is
 * stored, then the old object's entry at offset 12 is called. Each of these calls is skipped when
 * its pointer is zero, and a resume point after each call lets an unwind re-enter just past it.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// FUN_0205D8C8 @ 0x0205d8c8
        public static void FUN_0205D8C8(RecompContext ctx)
        {
            NoteEntry(0x205D8C8);
            // Bit 0 is dropped so the popped return address can be matched in either Thumb or ARM
            // state.
            uint _RETURN_ADDR = ctx.R14 & ~(UInt32) 1;
            // Two resume points, one after each indirect call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x205D8DE))
                {
                    goto L_0205d8de;
                }

                if (TakePendingResume(0x205D8EE))
                {
                    goto L_0205d8ee;
                }
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D8C0, 7, true);

            NoteBlock(ctx, 0x0205D8C8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x0205D8C8);
            }

            // Saves R4–R6 and R14 as a 16-byte frame; R4–R6 then hold the object, the new pointer
            // and the old pointer across the indirect calls.
            uint __sp = ctx.R13;
            uint __push_address = __sp - 16;
            Memory.Write32(__push_address + 0, ctx.R4);
            Memory.Write32(__push_address + 4, ctx.R5);
            Memory.Write32(__push_address + 8, ctx.R6);
            Memory.Write32(__push_address + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__push_address, 4, true);
            ctx.R13 = __sp - 16;

            // R5 = object, R4 = new pointer (from R1), and R6 = old pointer, read from object +
            // 220 before anything is changed.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 220;
            ctx.R4 = ctx.R1;
            ctx.R6 = Loads.Word(ctx.R0);

            // A zero new pointer skips its call but is still stored below, which leaves the slot
            // holding zero.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d8de, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D8C0, 4, true);
                {
                    uint __base = ctx.R4;
                    uint __offset = 0;
                    uint __address = __base + __offset;
                    ctx.N = (int) __address < 0;
                    ctx.Z = __address == 0;
                    ctx.C = __address < __base;
                    ctx.V = (int) ((__base ^ __address) & (__offset ^ __address)) < 0;
                    ctx.R0 = __address;
                }

                // R1 = word at (first word of new object) + 8; it is called with R0 = new pointer
                // and returns to 0x0205d8de (bit 0 set in R14 for Thumb).
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                uint __snippet_temp_4 = ctx.R1;
                ctx.R14 = 0x0205d8df;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__snippet_temp_4, (__snippet_temp_4 & 1) != 0);
                // LookupFunc maps the guest address to a callable, so the target is chosen at run
                // time from the table.
                LookupFunc(__snippet_temp_4)(ctx);
                if (IsUnwinding && !TryResumeAt(0x0205D8DE))
                {
                    return;
                }
            }

        L_0205d8de:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D8C0, 1, true) + CPUTiming.FetchCycles(0x0205D8E0, 3, true);

            // The new pointer is stored at object + 220 only after its own entry has run; R5 is
            // advanced in place because the epilogue restores it.
            ctx.R5 = ctx.R5 + 220;
            Memory.Write32(ctx.R5, ctx.R4);

            // Compares the old pointer with zero; the flags match a CMP #0, so C is set and V is
            // clear.
            uint __temp_1 = ctx.R6;
            uint __temp_2 = 0;
            uint __temp_3 = __temp_1 - __temp_2;
            ctx.N = (int) __temp_3 < 0;
            ctx.Z = __temp_3 == 0;
            ctx.C = __temp_1 >= __temp_2;
            ctx.V = (int) ((__temp_1 ^ __temp_2) & (__temp_1 ^ __temp_3)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d8ee, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D8E0, 4, true);
                {
                    uint __base = ctx.R6;
                    uint __offset = 0;
                    uint __address = __base + __offset;
                    ctx.N = (int) __address < 0;
                    ctx.Z = __address == 0;
                    ctx.C = __address < __base;
                    ctx.V = (int) ((__base ^ __address) & (__offset ^ __address)) < 0;
                    ctx.R0 = __address;
                }

                // The old object's entry at table offset 12 runs with R0 = old pointer, after the
                // slot already holds the new pointer.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint __snippet_temp_5 = ctx.R1;
                ctx.R14 = 0x0205d8ef;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__snippet_temp_5, (__snippet_temp_5 & 1) != 0);
                LookupFunc(__snippet_temp_5)(ctx);
                if (IsUnwinding && !TryResumeAt(0x0205D8EE))
                {
                    return;
                }
            }

        L_0205d8ee:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205D8E0, 1, true);

            // Restores R4–R6, reads the saved return target, and releases the 16-byte frame.
            uint __pop_base = ctx.R13;
            uint __pop_address = __pop_base;
            ctx.R4 = Memory.Read32(__pop_address);
            ctx.R5 = Memory.Read32(__pop_address + 4);
            ctx.R6 = Memory.Read32(__pop_address + 8);
            uint __labeled_temp_3 = Memory.Read32(__pop_address + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop_address, 4, false);
            ctx.R13 = __pop_base + 16;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__labeled_temp_3, (__labeled_temp_3 & 1) != 0);

            if ((__labeled_temp_3 & ~(uint) 1) != _RETURN_ADDR)
            {
                // Returns to either resume label go back into the function body.
                if ((__labeled_temp_3 & ~(uint) 1) == 0x0205d8ee)
                {
                    goto L_0205d8ee;
                }

                if ((__labeled_temp_3 & ~(uint) 1) == 0x0205d8de)
                {
                    goto L_0205d8de;
                }

                // Other targets from 0x0205d8ca to 0x0205d8ef lie inside the body but are not
                // labels, so they raise JumpError.
                if ((__labeled_temp_3 & ~(uint) 1) - 0x0205d8ca < 0x26)
                {
                    throw JumpError("FUN_0205D8C8", 0x0205D8EE, __labeled_temp_3);
                }

                // Targets outside the function go through IndirectJump followed by TailJump.
                uint __table_branch_temp_4 = ctx.R14;
                IndirectJump(ctx, __labeled_temp_3);

                TailJump(ctx, __table_branch_temp_4, _RETURN_ADDR);
            }

            // On a normal return, CPSR bit 5 is set from bit 0 of the popped address.
            ctx.WriteCPSR(ctx.CPSR & ~((UInt32) 0x20) | (__labeled_temp_3 & 1) << 5, 0xff);
        }
    }
}
