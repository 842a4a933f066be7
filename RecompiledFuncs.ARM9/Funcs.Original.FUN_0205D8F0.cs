/*
 * Resets fields of the object in R0 and calls into an attached object. It sets bit 3 of the
 * halfword at offset 148 and zeroes the word at 144 and the halfword at 136. When the word at 104
 * is nonzero, it calls entry 32 of that pointer's function table with R0 = that pointer.
 * FUN_0205D828 calls it with R0 = record + 68, so these offsets land at record + 216, + 212, + 204
 * and + 172.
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
        /// FUN_0205D8F0 @ 0x0205d8f0
        public static void FUN_0205D8F0(RecompContext ctx)
        {
            NoteEntry(0x205D8F0);
            uint _RETURN_ADDR = ctx.R14 & ~(UInt32) 1;
            // The only resume point follows the indirect call; resuming there skips everything up
            // to the epilogue.
            if (!HasPendingResume || !TakePendingResume(0x205D91C))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D8E0, 8, true) + CPUTiming.FetchCycles(0x0205D900, 11, true);

                NoteBlock(ctx, 0x0205D8F0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x0205D8F0);
                }

                // Saves R3 and R14 as an 8-byte frame; R3 comes back unchanged in the epilogue.
                uint __sp = ctx.R13;
                uint __push_address = __sp - 8;
                Memory.Write32(__push_address + 0, ctx.R3);
                Memory.Write32(__push_address + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__push_address, 2, true);
                ctx.R13 = __sp - 8;

                // A read-modify-write of the halfword at R0 + 148 sets bit 3 (8) and keeps the
                // other bits.
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 148;
                ctx.R2 = Loads.Halfword(ctx.R1);

                ctx.R1 = 8;
                ctx.R2 = ctx.R2 | ctx.R1;

                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 148;
                Memory.Write16(ctx.R1, (ushort) ctx.R2);

                // R2 = 0 is stored as a word at +144 and as a halfword at +136. The pointer at
                // +104 is loaded between those stores, but from a separate address, so the order
                // does not change what is read.
                ctx.R1 = ctx.R0;
                ctx.R2 = 0;
                ctx.R1 = ctx.R1 + 144;
                Memory.Write32(ctx.R1, ctx.R2);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 136;
                ctx.R0 = Loads.Word(ctx.R0 + 104);
                Memory.Write16(ctx.R1, (ushort) ctx.R2);

                // CMP #0 on the loaded pointer: zero skips the call.
                uint __temp_1 = ctx.R0;
                uint __temp_2 = 0;
                uint __temp_3 = __temp_1 - __temp_2;
                ctx.N = (int) __temp_3 < 0;
                ctx.Z = __temp_3 == 0;
                ctx.C = __temp_1 >= __temp_2;
                ctx.V = (int) ((__temp_1 ^ __temp_2) & (__temp_1 ^ __temp_3)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d91c, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D900, 3, true);

                    // R1 = word at (first word of the pointer) + 32; it is called with R0 still
                    // the pointer and returns to 0x0205d91c.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 32);
                    uint __snippet_temp_4 = ctx.R1;
                    ctx.R14 = 0x0205d91d;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__snippet_temp_4, (__snippet_temp_4 & 1) != 0);
                    LookupFunc(__snippet_temp_4)(ctx);
                    if (IsUnwinding && !TryResumeAt(0x0205D91C))
                    {
                        return;
                    }
                }
            }

            uint __labeled_temp_5;
            // The loop runs the epilogue: a saved return of 0x0205d91c repeats it from the next
            // frame, other mismatches are dispatched, and a match with the caller's address breaks
            // out.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205D900, 1, true);

                uint __pop_base = ctx.R13;
                uint __pop_address = __pop_base;
                ctx.R3 = Memory.Read32(__pop_address);
                __labeled_temp_5 = Memory.Read32(__pop_address + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop_address, 2, false);
                ctx.R13 = __pop_base + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__labeled_temp_5, (__labeled_temp_5 & 1) != 0);

                if ((__labeled_temp_5 & ~(uint) 1) != _RETURN_ADDR)
                {
                    if ((__labeled_temp_5 & ~(uint) 1) == 0x0205d91c)
                    {
                        continue;
                    }

                    // Unsigned test for 0x0205d8f2–0x0205d91d; targets in this range lie inside
                    // the body but are not the label, so they raise JumpError.
                    if ((__labeled_temp_5 & ~(uint) 1) - 0x0205d8f2 < 0x2c)
                    {
                        throw JumpError("FUN_0205D8F0", 0x0205D91C, __labeled_temp_5);
                    }

                    uint __table_branch_temp_6 = ctx.R14;
                    IndirectJump(ctx, __labeled_temp_5);

                    TailJump(ctx, __table_branch_temp_6, _RETURN_ADDR);
                }

                break;
            }

            // CPSR bit 5 (Thumb) is copied from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~((UInt32) 0x20) | (__labeled_temp_5 & 1) << 5, 0xff);
        }
    }
}
