/*
 * Works on one 320-byte record in a table at 0x0219c9ac, chosen by the index in R0, using the
 * emulated ARM9 registers in ctx and guest memory. It calls FUN_0205D68C with the index, then uses
 * that call's R0 result to pick a word from a 20-byte-stride table at 0x0219c338, and passes the
 * record and that word to FUN_0205D8C8. It then clears bit 6 of the record's word at offset 256
 * and re-reads that bit; when the bit reads as zero, it calls FUN_020BF094 with a word from a
 * second table at 0x0219ca88 and sets or clears bits in the halfword at record offset 216. Both
 * paths end by calling FUN_0205D8F0 on record + 68, then restore the saved registers and return.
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
        /// FUN_0205D828 @ 0x0205d828
        public static void FUN_0205D828(RecompContext ctx)
        {
            NoteEntry(0x205D828);
            // Bit 0 of R14 is the Thumb marker; clearing it lets the epilogue compare the popped
            // return address with this value in either state.
            uint _RETURN_ADDR = ctx.R14 & ~(UInt32) 1;
            // When an earlier unwind left a resume point pending, execution jumps to the
            // instruction after the matching call instead of rerunning the prologue; each label
            // below is the return point of one call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x205D838))
                {
                    goto L_0205d838;
                }

                if (TakePendingResume(0x205D84A))
                {
                    goto L_0205d84a;
                }

                if (TakePendingResume(0x205D86E))
                {
                    goto L_0205d86e;
                }

                if (TakePendingResume(0x205D8B0))
                {
                    goto L_0205d8b0;
                }

                if (TakePendingResume(0x205D8B8))
                {
                    goto L_0205d8b8;
                }
            }

            // Fetch time for the entry block is charged first, and events are serviced at this
            // block boundary once the running cycle count reaches the next scheduled event.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D820, 8, true);

            NoteBlock(ctx, 0x0205D828);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x0205D828);
            }

            // Emulates a push of R3–R7 and R14 as six words below SP, lowest register at the
            // lowest address, then lowers SP by 24; the epilogue reads them back in the same
            // order.
            uint __sp = ctx.R13;
            uint __push_address = __sp - 24;
            Memory.Write32(__push_address + 0, ctx.R3);
            Memory.Write32(__push_address + 4, ctx.R4);
            Memory.Write32(__push_address + 8, ctx.R5);
            Memory.Write32(__push_address + 12, ctx.R6);
            Memory.Write32(__push_address + 16, ctx.R7);
            Memory.Write32(__push_address + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__push_address, 6, true);
            ctx.R13 = __sp - 24;

            // R1 = R0 + (R0 << 2) = R0 * 5, and R5 below becomes that value << 6 = R0 * 320, the
            // byte offset of record R0; for R0 = 2 the offset is 640 (0x280).
            ctx.R1 = ctx.R0 << 2;
            ctx.R1 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205d8bc);

            // R4 = 0x0219c9ac + R0 * 320 is the record pointer kept for the rest of the function;
            // with R0 = 2 it is 0x0219cc2c.
            ctx.R7 = 0x0219c9ac;
            ctx.R5 = ctx.R1 << 6;
            {
                // This add also sets N, Z, C and V from the sum, as the flag-setting Thumb
                // instruction does.
                uint __base = ctx.R7;
                uint __offset = ctx.R5;
                uint __address = __base + __offset;
                ctx.N = (int) __address < 0;
                ctx.Z = __address == 0;
                ctx.C = __address < __base;
                ctx.V = (int) ((__base ^ __address) & (__offset ^ __address)) < 0;
                ctx.R4 = __address;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d68c, true);
            // Return address 0x0205d838 with bit 0 set for Thumb; PushActiveCall records the same
            // point so an unwind can resume at L_0205d838. R0 still holds the index when the
            // callee starts.
            ctx.R14 = 0x0205d839;
            PushActiveCall(0x0205D838);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, the function
            // leaves without running the rest, so the unwind carries on outward.
            if (IsUnwinding && !TryResumeAt(0x0205D838))
            {
                return;
            }

        L_0205d838:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D820, 4, true) + CPUTiming.FetchCycles(0x0205D840, 5, true);

            // R0 now holds FUN_0205D68C's result; R1 becomes the word at 0x0219c338 + result * 20,
            // so a result of 3 reads 0x0219c374.
            ctx.R1 = ctx.R0;
            ctx.R2 = ctx.R1;
            // R6 = 20 is the stride here and is reused below as part of the offset 256.
            ctx.R6 = 20;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205d8c0);

            ctx.R1 = 0x0219c338;
            ctx.R2 = ctx.R6 * ctx.R2;
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);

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

            // FUN_0205D8C8 receives R0 = record and R1 = the looked-up word.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d8c8, true);
            ctx.R14 = 0x0205d84b;
            PushActiveCall(0x0205D84A);
            Funcs.FUN_0205D8C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205D84A))
            {
                return;
            }

        L_0205d84a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D840, 11, true) + CPUTiming.FetchCycles(0x0205D860, 2, true);

            // 20 + 236 = 256: the record's word at offset 256 is read, bit 6 (mask 64) is cleared,
            // and the word is written back.
            ctx.R0 = 20;
            ctx.R0 = ctx.R0 + 236;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);

            ctx.R0 = 64;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 20;
            ctx.R0 = ctx.R0 + 236;
            ctx.R6 = ctx.R6 + 236;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            // Re-reads that same word into R0; R6 now also equals 256.
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R6);

            // Shifting left 25 then right 31 isolates bit 6, the bit cleared above, as 0 or 1. A 1
            // skips the FUN_020BF094 call and the halfword updates and goes straight to the final
            // call.
            ctx.R0 = ctx.R0 << 25;
            uint __temp_1 = ctx.R0 >> 31;
            ctx.Z = __temp_1 == 0;
            ctx.R0 = __temp_1;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d8b0, true);

                goto L_0205d8b0;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D860, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205d8c4);

            // R1 = word at 0x0219ca88 + R5, the same R0 * 320 offset applied to a second table; it
            // goes with R0 = record to FUN_020BF094.
            ctx.R1 = 0x0219ca88;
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

            ctx.R1 = Loads.Word(ctx.R1 + ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020bf094, true);

            ctx.R14 = 0x0205d86f;
            PushActiveCall(0x0205D86E);
            Funcs.FUN_020BF094(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205D86E))
            {
                return;
            }

        L_0205d86e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D860, 9, true) + CPUTiming.FetchCycles(0x0205D880, 16, true) + CPUTiming.FetchCycles(0x0205D8A0, 8, true);

            // R1 = record + 68, and the halfword lives at R1 + 148, i.e. record + 216; this is the
            // same halfword FUN_0205D8F0 reaches at offset 148 of the pointer it receives.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 68;
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 148;
            ctx.R2 = Loads.Halfword(ctx.R0);

            // Each step is a separate read-modify-write of the halfword: set bit 4 (16), set bit 3
            // (8), clear bit 5 (32), then set bit 3 again. It ends with bits 3 and 4 set and bit 5
            // clear, and all other bits are unchanged.
            ctx.R0 = 16;
            ctx.R2 = ctx.R2 | ctx.R0;

            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 148;
            Memory.Write16(ctx.R0, (ushort) ctx.R2);

            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 148;
            ctx.R2 = Loads.Halfword(ctx.R0);

            ctx.R0 = 8;
            ctx.R3 = ctx.R2;
            ctx.R2 = ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R0;

            ctx.R2 = ctx.R2 + 148;
            Memory.Write16(ctx.R2, (ushort) ctx.R3);

            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 148;
            ctx.R3 = Loads.Halfword(ctx.R2);

            ctx.R2 = 32;
            ctx.R3 = ctx.R3 & ~ctx.R2;

            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 148;
            Memory.Write16(ctx.R2, (ushort) ctx.R3);

            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 148;
            ctx.R2 = Loads.Halfword(ctx.R2);

            ctx.R1 = ctx.R1 + 148;
            // R0 still holds 8 from above, so this sets bit 3 again.
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write16(ctx.R1, (ushort) ctx.R0);

        L_0205d8b0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0205D8A0, 4, true);

            // Both paths meet here; R4 + 68 is passed as R0 to FUN_0205D8F0.
            ctx.R4 = ctx.R4 + 68;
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

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d8f0, true);

            ctx.R14 = 0x0205d8b9;
            PushActiveCall(0x0205D8B8);
            Funcs.FUN_0205D8F0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0205D8B8))
            {
                return;
            }

        L_0205d8b8:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205D8A0, 1, true);

            // Restores R3–R7 from the saved frame, takes the saved R14 as the return target, and
            // raises SP by 24.
            uint __pop_base = ctx.R13;
            uint __pop_address = __pop_base;
            ctx.R3 = Memory.Read32(__pop_address);
            ctx.R4 = Memory.Read32(__pop_address + 4);
            ctx.R5 = Memory.Read32(__pop_address + 8);
            ctx.R6 = Memory.Read32(__pop_address + 12);
            ctx.R7 = Memory.Read32(__pop_address + 16);
            uint __labeled_temp_3 = Memory.Read32(__pop_address + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop_address, 6, false);
            ctx.R13 = __pop_base + 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__labeled_temp_3, (__labeled_temp_3 & 1) != 0);

            // A return to the caller's address ends normally; any other target is dispatched here.
            if ((__labeled_temp_3 & ~(uint) 1) != _RETURN_ADDR)
            {
                // 0x0205d8b0 is a label inside this function, so control re-enters the body there.
                if ((__labeled_temp_3 & ~(uint) 1) == 0x0205d8b0)
                {
                    goto L_0205d8b0;
                }

                // Unsigned range test: targets from 0x0205d82a up to 0x0205d8c7 lie inside this
                // body but are not labels, so they raise JumpError. Addresses below the start wrap
                // to large values and fail the test.
                if ((__labeled_temp_3 & ~(uint) 1) - 0x0205d82a < 0x9e)
                {
                    throw JumpError("FUN_0205D828", 0x0205D8B8, __labeled_temp_3);
                }

                // An outside target is run through IndirectJump, then TailJump gets the R14 from
                // before that jump and this function's expected return address.
                uint __table_branch_temp_4 = ctx.R14;
                IndirectJump(ctx, __labeled_temp_3);

                TailJump(ctx, __table_branch_temp_4, _RETURN_ADDR);
            }

            // Thumb state (CPSR bit 5) is taken from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~((UInt32) 0x20) | (__labeled_temp_3 & 1) << 5, 0xff);
        }
    }
}
