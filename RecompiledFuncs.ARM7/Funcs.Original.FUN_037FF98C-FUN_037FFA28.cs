/*
 * Emulates six ARM7 guest routines on a shared RecompContext: registers, flags and CPSR live in
 * ctx, and guest memory is reached through Memory and Loads. pcNext, the incoming R14 with bit 0
 * cleared, is the address each method treats as its normal return. Work is charged to
 * Scheduler.Cycles block by block, and HandleEvents runs whenever the count reaches NextEvent. A
 * pending resume can re-enter a method at an internal address instead of its start. Three methods
 * fill fields of an object addressed by R0 and then call FUN_037FFE90 with it. The last one steps
 * a signed value stored at R0+16 according to a mode byte and returns that value shifted right by
 * 7.
 */
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Jumps to the address held in the guest word at 0x037FF994 and finishes when that address
        /// is the caller's return address. The word is read through Loads.Word on every call, so a
        /// change to it in guest memory takes effect on the next call.
        /// </summary>
        public static void FUN_037FF98C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FF98C);
            // A jump to pcNext counts as an ordinary return and needs no IndirectJump.
            uint pcNext = ctx.R14 & 0xFFFFFFFE;
            // When a pending resume for 0x037FF990 is taken, execution continues at the load below
            // without charging the entry block again and without an event check.
            if (!(LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FF990)))
            {
                Scheduler.Cycles += 2;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FF98C);
                // The 2 cycles of the entry block are added before this check, so the test sees
                // that block's cost.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FF98C);
                }
                Scheduler.Cycles += 4;
            }

            uint r0;
            // The loop reads the word again while it points back at 0x037FF990, the load's own
            // address. Each pass charges 4 cycles plus the jump cost, and any other value ends the
            // loop.
            do
            {
                Scheduler.Cycles += 4;
                r0 = LibRecomp.ARM7.Loads.Word(0x037FF994);
                // thumb: false charges the jump as an ARM-state branch, whatever bit 0 of the
                // loaded word is.
                Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r0, thumb: false);
                // Bit 0 is masked off before comparing, so a return address with or without its
                // Thumb bit both match.
                if ((r0 & 0xFFFFFFFE) == pcNext)
                {
                    goto FUN_037FF98C_done;
                }
            }
            while ((r0 & 0xFFFFFFFE) == 0x037FF990);

            // Unsigned subtraction turns this into a range test. Targets from 0x037FF98E to
            // 0x037FF993 give 0 to 5 and throw, while a target below 0x037FF98E wraps to a large
            // value and passes. Example: 0x037FF992 gives 4 and throws; 0x037FF990 never reaches
            // here because the loop consumed it.
            if ((r0 & 0xFFFFFFFE) - 0x037FF98E < 0x6)
            {
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FF98C", 0x037FF990, r0);
            }

            // R14 is captured before IndirectJump runs, so TailJump receives the value from this
            // point even if the jump target writes ctx.R14.
            uint r14 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, r0);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14, pcNext);

// Sets CPSR bit 5, the Thumb flag, from bit 0 of R14 and keeps the other bits of the value. The
// path through TailJump also falls through to this line.
FUN_037FF98C_done:
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (((ctx.R14 & 1u) << 5)), 0xFF);
        }

        /// <summary>
        /// Same structure as FUN_037FF98C. It reads its target from 0x037FF9A0, repeats the load
        /// while the target is 0x037FF99C, and rejects targets from 0x037FF99A to 0x037FF99F.
        /// </summary>
        public static void FUN_037FF998(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FF998);
            uint pcNext = ctx.R14 & 0xFFFFFFFE;
            if (!(LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FF99C)))
            {
                Scheduler.Cycles += 2;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FF998);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FF998);
                }
                Scheduler.Cycles += 4;
            }

            uint r0;
            do
            {
                Scheduler.Cycles += 4;
                r0 = LibRecomp.ARM7.Loads.Word(0x037FF9A0);
                Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r0, thumb: false);
                if ((r0 & 0xFFFFFFFE) == pcNext)
                {
                    goto FUN_037FF998_done;
                }
            }
            while ((r0 & 0xFFFFFFFE) == 0x037FF99C);

            // Example: 0x037FF99E minus 0x037FF99A is 4, below 6, so that target throws.
            if ((r0 & 0xFFFFFFFE) - 0x037FF99A < 0x6)
            {
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FF998", 0x037FF99C, r0);
            }

            uint r14 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, r0);
            LibRecomp.ARM7.Recomp.TailJump(ctx, r14, pcNext);

FUN_037FF998_done:
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (((ctx.R14 & 1u) << 5)), 0xFF);
        }

        /// <summary>
        /// Takes an object address in R0 and a source address in R1. It clears the byte at R0+1,
        /// copies the words at R1, R1+4 and R1+8 to R0+56, R0+60 and R0+64, and stores R2 at R0+68.
        /// It then calls FUN_037FFE90 with R0 as the object and R1 set to the caller's R3, and
        /// returns 1.
        /// </summary>
        public static void FUN_037FF9A4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FF9A4);
            uint pcNext = ctx.R14 & 0xFFFFFFFE;
            // A resume at 0x037FF9C4 goes straight to the epilogue after the call. That epilogue
            // pops a four-word frame, so SP must still point at the frame pushed by the earlier
            // run.
            if (!(LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FF9C4)))
            {
                Scheduler.Cycles += 36;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FF9A4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FF9A4);
                }
                // Pushes R4, R5, R6 and R14 as four words in ascending order below SP, and only
                // then lowers SP by 16. The epilogue pops them in the same order.
                uint tmp1A91C3 = ctx.R13;
                uint tmp19B827 = tmp1A91C3 - 16;
                Memory.Write32(tmp19B827, ctx.R4);
                Memory.Write32(tmp19B827 + 4, ctx.R5);
                Memory.Write32(tmp19B827 + 8, ctx.R6);
                Memory.Write32(tmp19B827 + 12, ctx.R14);
                // The four stores are charged as one transfer: SequentialSaving for the start
                // address and a count of 4 is taken off the block's 36 cycles.
                Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp19B827, 4);
                ctx.R13 = tmp1A91C3 - 16;
                // R6 and R4 keep the object address and R5 the source pointer. R0 is zeroed so
                // that the byte store at R6+1 writes 0.
                ctx.R6 = ctx.R0;
                ctx.R0 = 0;
                ctx.R4 = ctx.R6;
                ctx.R5 = ctx.R1;
                Memory.Write8(ctx.R6 + 1, (byte)ctx.R0);
                uint tmp1A9640 = ctx.R5;
                uint tmp19C391 = tmp1A9640;
                // Two-word load from the source; R5 then advances by 8 to the third word.
                ctx.R0 = Memory.Read32(tmp19C391);
                ctx.R1 = Memory.Read32(tmp19C391 + 4);
                Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp19C391, 2);
                ctx.R5 = tmp1A9640 + 8;
                // R4 becomes R6+56, and after the two-word store it advances to R6+64 for the
                // third word.
                ctx.R4 = ctx.R4 + 56;
                uint tmp1A975D = ctx.R4;
                uint tmp19CE6B = tmp1A975D;
                Memory.Write32(tmp19CE6B, ctx.R0);
                Memory.Write32(tmp19CE6B + 4, ctx.R1);
                Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp19CE6B, 2);
                ctx.R4 = tmp1A975D + 8;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                ctx.R1 = ctx.R3;
                Memory.Write32(ctx.R4, ctx.R0);
                // Adding 0 copies R6 into R0 as the call's first argument. N and Z come from the
                // address, while C and V always end up false: with an addend of 0, the carry test
                // sum < R6 and the overflow expression both yield false.
                uint tmp1A989F = ctx.R6;
                uint tmp1A9900 = 0;
                var tmp1A99DD = tmp1A989F + tmp1A9900;
                ctx.N = (int)tmp1A99DD < 0;
                ctx.Z = tmp1A99DD == 0;
                ctx.C = tmp1A99DD < tmp1A989F;
                ctx.V = ((int)((tmp1A989F ^ tmp1A99DD) & (tmp1A9900 ^ tmp1A99DD))) < 0;
                ctx.R0 = tmp1A99DD;
                Memory.Write32(ctx.R6 + 68, ctx.R2);
                Scheduler.Cycles += 4;
                // The return address 0x037FF9C5 has bit 0 set, marking a Thumb return to
                // 0x037FF9C4. PushActiveCall records 0x037FF9C4 while the call runs, and
                // PopActiveCall removes it afterwards.
                ctx.R14 = 0x037FF9C5;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FF9C4);
                Funcs.FUN_037FFE90(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at 0x037FF9C4, the method returns
                // at once. It skips the epilogue and leaves SP and the saved frame as they are.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FF9C4))
                {
                    return;
                }
            }
            // Sets R0 to 1 with N and Z updated and restores R4 to R6 from the frame. It then pops
            // the saved R14 into R3 and uses it as the jump target. SP ends 16 above its lowered
            // value, balancing the push.
            Scheduler.Cycles += 12;
            uint tmp1A9A1D = 1;
            ctx.N = (int)tmp1A9A1D < 0;
            ctx.Z = tmp1A9A1D == 0;
            ctx.R0 = tmp1A9A1D;
            uint tmp1A9B0B = ctx.R13;
            uint tmp19F48F = tmp1A9B0B;
            ctx.R4 = Memory.Read32(tmp19F48F);
            ctx.R5 = Memory.Read32(tmp19F48F + 4);
            ctx.R6 = Memory.Read32(tmp19F48F + 8);
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp19F48F, 3);
            ctx.R13 = tmp1A9B0B + 12;
            uint tmp1A9BD3 = ctx.R13;
            uint tmp19F7BB = tmp1A9BD3;
            ctx.R3 = Memory.Read32(tmp19F7BB);
            ctx.R13 = tmp1A9BD3 + 4;
            uint r0 = ctx.R3;
            // Unlike the first two methods, the jump cost here follows bit 0 of the popped
            // address, so a Thumb return is charged as one.
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r0, thumb: (r0 & 1) != 0);
            if ((r0 & 0xFFFFFFFE) != pcNext)
            {
                // A target inside the method's own bytes, 0x037FF9A6 to 0x037FF9CB, has no label
                // to go to and throws. Example: 0x037FF9C4 gives 0x1E, which is below 0x26.
                if ((r0 & 0xFFFFFFFE) - 0x037FF9A6 < 0x26)
                {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FF9A4", 0x037FF9CA, r0);
                }

                uint r14 = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, r0);
                LibRecomp.ARM7.Recomp.TailJump(ctx, r14, pcNext);

            }
            // The Thumb bit is taken from the popped target r0, not from ctx.R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (((r0 & 1u) << 5)), 0xFF);
        }

        /// <summary>
        /// Reads the byte at R0. For values 8 to 13 it stores R1 at R0+68, writes the low half of
        /// the word at 0x037FF9F8 to R0+60, and sets the byte at R0+1 to 1. It then calls
        /// FUN_037FFE90 with R1 set to the caller's R2 and returns 1. Any other value returns 0
        /// without writing.
        /// </summary>
        public static void FUN_037FF9CC(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FF9CC);
            uint pcNext = ctx.R14 & 0xFFFFFFFE;
            // Each resume address maps to a label inside the body. They are tried in order and
            // only the first match is taken; if none match, execution starts at the top.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FF9D4))
                {
                    goto FUN_037FF9D4;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FF9D8))
                {
                    goto FUN_037FF9D8;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FF9DE))
                {
                    goto FUN_037FF9DE;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FF9EE))
                {
                    goto FUN_037FF9EE;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FF9F0))
                {
                    goto FUN_037FF9F0;
                }
            }
            Scheduler.Cycles += 10;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FF9CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FF9CC);
            }
            // Pushes R3 and R14 as an 8-byte frame. The saved R3 is read back in the epilogue but
            // overwritten at once.
            uint tmp1A9C2B = ctx.R13;
            uint tmp19FC9F = tmp1A9C2B - 8;
            Memory.Write32(tmp19FC9F, ctx.R3);
            Memory.Write32(tmp19FC9F + 4, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp19FC9F, 2);
            ctx.R13 = tmp1A9C2B - 8;
            // The byte at R0 is compared with 8; C set means unsigned R3 >= 8. Example: 5 minus 8
            // borrows, so C is clear and the flow falls into the return-0 block. A value of 9
            // leaves C set and goes on to the upper-bound test.
            ctx.R3 = Memory.Read8(ctx.R0);
            uint tmp1A9DC3 = ctx.R3;
            uint tmp1A9E10 = 8;
            var tmp1A9E4D = tmp1A9DC3 - tmp1A9E10;
            ctx.C = tmp1A9DC3 >= tmp1A9E10;
            ctx.V = ((int)((tmp1A9DC3 ^ tmp1A9E10) & (tmp1A9DC3 ^ tmp1A9E4D))) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += 4;
                goto FUN_037FF9D8;
            }
            // Return-0 block. It is also reached from the upper-bound test, so it runs its own
            // event check.
            FUN_037FF9D4:
            Scheduler.Cycles += 4;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FF9D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FF9D4);
            }
            uint tmp1A9F60 = 0;
            ctx.N = (int)tmp1A9F60 < 0;
            ctx.Z = tmp1A9F60 == 0;
            ctx.R0 = tmp1A9F60;
            Scheduler.Cycles += 4;
            goto FUN_037FF9F0;
            // The branch back to return 0 is taken when C is set and Z is clear, that is unsigned
            // R3 > 13. Example: 13 sets Z and falls through to the store block, while 14 returns
            // 0.
            FUN_037FF9D8:
            Scheduler.Cycles += 4;
            uint tmp1AA051 = ctx.R3;
            uint tmp1AA104 = 13;
            var tmp1AA140 = tmp1AA051 - tmp1AA104;
            ctx.Z = tmp1AA140 == 0;
            ctx.C = tmp1AA051 >= tmp1AA104;
            ctx.V = ((int)((tmp1AA051 ^ tmp1AA104) & (tmp1AA051 ^ tmp1AA140))) < 0;
            if (!(!ctx.C || ctx.Z))
            {
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto FUN_037FF9D4;
            }
            else
            {
                Scheduler.Cycles += 4;
            }
            // Store block for values 8 to 13. Only the low 16 bits of the word loaded from
            // 0x037FF9F8 reach R0+60.
            FUN_037FF9DE:
            Scheduler.Cycles += 18;
            Memory.Write32(ctx.R0 + 68, ctx.R1);
            ctx.R1 = LibRecomp.ARM7.Loads.Word(0x037FF9F8);
            ctx.R3 = 1;
            Memory.Write16(ctx.R0 + 60, (ushort)ctx.R1);
            // Adding 0 moves R2 into R1 as the second argument of FUN_037FFE90 and clears C and V.
            uint tmp1AA520 = ctx.R2;
            uint tmp1AAB07 = 0;
            var tmp1AA5E6 = tmp1AA520 + tmp1AAB07;
            ctx.N = (int)tmp1AA5E6 < 0;
            ctx.Z = tmp1AA5E6 == 0;
            ctx.C = tmp1AA5E6 < tmp1AA520;
            ctx.V = ((int)((tmp1AA520 ^ tmp1AA5E6) & (tmp1AAB07 ^ tmp1AA5E6))) < 0;
            ctx.R1 = tmp1AA5E6;
            // R3 holds 1 here, so the byte at R0+1 becomes 1 before the call; R0 still holds the
            // object address.
            Memory.Write8(ctx.R0 + 1, (byte)ctx.R3);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF9EF;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x037FF9EE);
            Funcs.FUN_037FFE90(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            // As in FUN_037FF9A4, a failed resume during an unwind returns and leaves the 8-byte
            // frame on the stack.
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FF9EE))
            {
                return;
            }
            // The success path sets R0 to 1 and falls into the shared epilogue.
            FUN_037FF9EE:
            Scheduler.Cycles += 2;
            uint tmp1AA53D = 1;
            ctx.N = (int)tmp1AA53D < 0;
            ctx.Z = tmp1AA53D == 0;
            ctx.R0 = tmp1AA53D;
            // Shared epilogue. The first pop reloads the saved R3, which the second pop overwrites
            // with the saved return address, so SP rises by 8 in total. R0 keeps the 0 or 1 set by
            // the block that led here.
            FUN_037FF9F0:
            Scheduler.Cycles += 10;
            uint tmp1AA5F1 = ctx.R13;
            uint tmp1A2E4F = tmp1AA5F1;
            ctx.R3 = Memory.Read32(tmp1A2E4F);
            ctx.R13 = tmp1AA5F1 + 4;
            uint tmp1AA6BF = ctx.R13;
            uint tmp1A2EF3 = tmp1AA6BF;
            ctx.R3 = Memory.Read32(tmp1A2EF3);
            ctx.R13 = tmp1AA6BF + 4;
            uint r0 = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r0, thumb: (r0 & 1) != 0);
            if ((r0 & 0xFFFFFFFE) != pcNext)
            {
                // A popped target equal to one of the method's own labels continues inside this
                // method instead of leaving it. 0x037FF9EE is not listed; it lies in the range
                // below and throws.
                switch (r0 & 0xFFFFFFFE)
                {
                    case 0x037FF9D4:
                        goto FUN_037FF9D4;
                    case 0x037FF9D8:
                        goto FUN_037FF9D8;
                    case 0x037FF9DE:
                        goto FUN_037FF9DE;
                    case 0x037FF9F0:
                        goto FUN_037FF9F0;
                }

                // Other targets from 0x037FF9CE to 0x037FF9F5 throw, and anything outside that
                // range goes through IndirectJump and TailJump.
                if ((r0 & 0xFFFFFFFE) - 0x037FF9CE < 0x28)
                {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FF9CC", 0x037FF9F4, r0);
                }

                uint r14_2 = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, r0);
                LibRecomp.ARM7.Recomp.TailJump(ctx, r14_2, pcNext);

            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (((r0 & 1u) << 5)), 0xFF);
        }

        /// <summary>
        /// Same shape as FUN_037FF9CC, but the byte at R0 is read into R2 and only 14 or 15 are
        /// accepted. For those it writes 2 to the byte at R0+1 and the low half of the word at
        /// 0x037FFA24 to R0+60. It then calls FUN_037FFE90 with R0 and the caller's R1 unchanged
        /// and returns 1. Other values return 0, and nothing is stored at R0+68.
        /// </summary>
        public static void FUN_037FF9FC(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FF9FC);
            uint pcNext = ctx.R14 & 0xFFFFFFFE;
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FFA04))
                {
                    goto FUN_037FFA04;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FFA08))
                {
                    goto FUN_037FFA08;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FFA0E))
                {
                    goto FUN_037FFA0E;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FFA1A))
                {
                    goto FUN_037FFA1A;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FFA1C))
                {
                    goto FUN_037FFA1C;
                }
            }
            Scheduler.Cycles += 10;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FF9FC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FF9FC);
            }
            uint tmp1AA71B = ctx.R13;
            uint tmp2066BF = tmp1AA71B - 8;
            Memory.Write32(tmp2066BF, ctx.R3);
            Memory.Write32(tmp2066BF + 4, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp2066BF, 2);
            ctx.R13 = tmp1AA71B - 8;
            // Lower bound: values below 14 clear C and take the return-0 block. Example: 13 minus
            // 14 borrows, so R0 becomes 0.
            ctx.R2 = Memory.Read8(ctx.R0);
            uint tmp1AA8B3 = ctx.R2;
            uint tmp1AA900 = 14;
            var tmp1AA93D = tmp1AA8B3 - tmp1AA900;
            ctx.C = tmp1AA8B3 >= tmp1AA900;
            ctx.V = ((int)((tmp1AA8B3 ^ tmp1AA900) & (tmp1AA8B3 ^ tmp1AA93D))) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += 4;
                goto FUN_037FFA08;
            }
            FUN_037FFA04:
            Scheduler.Cycles += 4;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FFA04);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FFA04);
            }
            uint tmp1AAA50 = 0;
            ctx.N = (int)tmp1AAA50 < 0;
            ctx.Z = tmp1AAA50 == 0;
            ctx.R0 = tmp1AAA50;
            Scheduler.Cycles += 4;
            goto FUN_037FFA1C;
            FUN_037FFA08:
            Scheduler.Cycles += 4;
            // Upper bound: unsigned R2 > 15 returns 0, while 14 and 15 reach the store block.
            // Example: 15 sets Z and falls through.
            uint tmp1AAB41 = ctx.R2;
            uint tmp1AABF4 = 15;
            var tmp1AAC30 = tmp1AAB41 - tmp1AABF4;
            ctx.Z = tmp1AAC30 == 0;
            ctx.C = tmp1AAB41 >= tmp1AABF4;
            ctx.V = ((int)((tmp1AAB41 ^ tmp1AABF4) & (tmp1AAB41 ^ tmp1AAC30))) < 0;
            if (!(!ctx.C || ctx.Z))
            {
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto FUN_037FFA04;
            }
            else
            {
                Scheduler.Cycles += 4;
            }
            // R2 is reused: first it holds 2 for the byte at R0+1, then the loaded word whose low
            // 16 bits go to R0+60. R1 is not touched, so the callee gets the caller's R1.
            FUN_037FFA0E:
            Scheduler.Cycles += 14;
            uint tmp1AAC71 = 2;
            ctx.N = (int)tmp1AAC71 < 0;
            ctx.Z = tmp1AAC71 == 0;
            ctx.R2 = tmp1AAC71;
            Memory.Write8(ctx.R0 + 1, (byte)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FFA24);
            Memory.Write16(ctx.R0 + 60, (ushort)ctx.R2);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FFA1B;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x037FFA1A);
            Funcs.FUN_037FFE90(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FFA1A))
            {
                return;
            }
            FUN_037FFA1A:
            Scheduler.Cycles += 2;
            uint tmp1AACD9 = 1;
            ctx.N = (int)tmp1AACD9 < 0;
            ctx.Z = tmp1AACD9 == 0;
            ctx.R0 = tmp1AACD9;
            // Same epilogue as FUN_037FF9CC: two pops into R3, the second giving the return
            // address.
            FUN_037FFA1C:
            Scheduler.Cycles += 10;
            uint tmp1AAD9D = ctx.R13;
            uint tmp20843B = tmp1AAD9D;
            ctx.R3 = Memory.Read32(tmp20843B);
            ctx.R13 = tmp1AAD9D + 4;
            uint tmp1AAE6B = ctx.R13;
            uint tmp208487 = tmp1AAE6B;
            ctx.R3 = Memory.Read32(tmp208487);
            ctx.R13 = tmp1AAE6B + 4;
            uint tmp1AAF39 = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp1AAF39, thumb: (tmp1AAF39 & 1) != 0);
            if ((tmp1AAF39 & 0xFFFFFFFE) != pcNext)
            {
                // Internal targets continue here. 0x037FFA1A is absent and falls into the throw
                // range 0x037FF9FE to 0x037FFA21.
                switch (tmp1AAF39 & 0xFFFFFFFE)
                {
                    case 0x037FFA04:
                        goto FUN_037FFA04;
                    case 0x037FFA08:
                        goto FUN_037FFA08;
                    case 0x037FFA0E:
                        goto FUN_037FFA0E;
                    case 0x037FFA1C:
                        goto FUN_037FFA1C;
                }

                if ((tmp1AAF39 & 0xFFFFFFFE) - 0x037FF9FE < 0x24)
                {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FF9FC", 0x037FFA20, tmp1AAF39);
                }

                uint r14_3 = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp1AAF39);
                LibRecomp.ARM7.Recomp.TailJump(ctx, r14_3, pcNext);

            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (((tmp1AAF39 & 1u) << 5)), 0xFF);
        }

        /// <summary>
        /// Updates a signed 32-bit value kept at R0+16 according to a mode byte at R0+2, then
        /// returns that value arithmetically shifted right by 7. If R1 is 0 or the mode is above 3,
        /// the update is skipped and only the shifted value is returned. The method pushes no frame
        /// and returns through R14.
        /// </summary>
        public static void FUN_037FFA28(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FFA28);
            uint pcNext = ctx.R14 & 0xFFFFFFFE;
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FFA42))
                {
                    goto FUN_037FFA42;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FFA54))
                {
                    goto FUN_037FFA54;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FFA58))
                {
                    goto FUN_037FFA58;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FFA74))
                {
                    goto FUN_037FFA74;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FFA7C))
                {
                    goto FUN_037FFA7C;
                }
            }
            Scheduler.Cycles += 4;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FFA28);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FFA28);
            }
            // Compares R1 with 0 by subtraction; a zero R1 goes straight to the result block.
            uint tmp1AAFE9 = ctx.R1;
            uint tmp1AB000 = 0;
            var tmp1AB03D = tmp1AAFE9 - tmp1AB000;
            ctx.Z = tmp1AB03D == 0;
            ctx.V = ((int)((tmp1AAFE9 ^ tmp1AB000) & (tmp1AAFE9 ^ tmp1AB03D))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto FUN_037FFA7C;
            }
            Scheduler.Cycles += 8;
            // C set with Z clear means unsigned mode > 3, which also skips the update; modes 0 to
            // 3 go through the table.
            ctx.R1 = Memory.Read8(ctx.R0 + 2);
            uint tmp1AB1B3 = ctx.R1;
            uint tmp21C88F = 3;
            var tmp21C8E4 = tmp1AB1B3 - tmp21C88F;
            ctx.Z = tmp21C8E4 == 0;
            ctx.C = tmp1AB1B3 >= tmp21C88F;
            ctx.V = ((int)((tmp1AB1B3 ^ tmp21C88F) & (tmp1AB1B3 ^ tmp21C8E4))) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto FUN_037FFA7C;
            }
            Scheduler.Cycles += 14;
            // The table byte is read from 0x037FFA38 + 6 + mode, that is 0x037FFA3E + mode, and
            // added to 0x037FFA40 to give the target. The shift pair sign-extends the low 16 bits,
            // which leaves a byte in 0 to 255 unchanged. Example: mode 2 reads the byte at
            // 0x037FFA40. A target that is not one of the four labels throws SwitchError.
            uint tmp21C9D4 = ctx.R1;
            uint tmp21CA24 = 0;
            var tmp1AB27D = tmp21C9D4 + tmp21CA24;
            ctx.V = ((int)((tmp21C9D4 ^ tmp1AB27D) & (tmp21CA24 ^ tmp1AB27D))) < 0;
            ctx.R1 = tmp1AB27D;
            ctx.R1 = ctx.R1 + 0x037FFA38;
            ctx.R1 = Memory.Read8(ctx.R1 + 6);
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            uint tmp225956 = 0x037FFA40 + ctx.R1;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp225956, thumb: true);
            switch (tmp225956 & 0xFFFFFFFE)
            {
                case 0x037FFA42:
                    goto FUN_037FFA42;
                case 0x037FFA58:
                    goto FUN_037FFA58;
                case 0x037FFA74:
                    goto FUN_037FFA74;
                case 0x037FFA7C:
                    goto FUN_037FFA7C;
                default:
                    throw LibRecomp.ARM7.Recomp.SwitchError("FUN_037FFA28", 0x037FFA3C, tmp225956);
            }
            // Scales the value by the factor byte at R0+28 over 256: new = -((-old * factor) >>
            // 8). The arithmetic shift rounds toward minus infinity, so for a positive old value
            // the result rounds up. Example: old 3 with factor 128 gives -384 >> 8 = -2, stored as
            // 2; old 1000 with factor 128 gives 500.
            FUN_037FFA42:
            Scheduler.Cycles += 20;
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 16);
            ctx.R2 = 0 - ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R0 + 28);
            // The multiply cost depends on the operand passed to CPUTiming.Multiply, here the
            // factor byte.
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.Multiply(ctx.R1);
            uint tmp1AB5E9 = ctx.R2 * ctx.R1;
            ctx.R1 = tmp1AB5E9;
            ctx.R1 = (uint)((int)ctx.R1 >> 8);
            uint tmp22032A = ctx.R1;
            uint tmp220356 = 0;
            var tmp22039E = tmp220356 - tmp22032A;
            ctx.Z = tmp22039E == 0;
            ctx.V = ((int)((tmp220356 ^ tmp22032A) & (tmp220356 ^ tmp22039E))) < 0;
            ctx.R1 = tmp22039E;
            Memory.Write32(ctx.R0 + 16, ctx.R1);
            // A non-zero result keeps the mode. A result of 0 loads 1 into R1, so the next block
            // stores mode 1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto FUN_037FFA7C;
            }
            Scheduler.Cycles += 2;
            ctx.R1 = 1;
            // Stores R1 as the new mode at R0+2. This block is reached with 1 from the scaling
            // block, with 2 from the clamp in the next block, or by a resume.
            FUN_037FFA54:
            Scheduler.Cycles += 4;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FFA54);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FFA54);
            }
            Memory.Write8(ctx.R0 + 2, (byte)ctx.R1);
            Scheduler.Cycles += 4;
            goto FUN_037FFA7C;
            // Subtracts the halfword step at R0+30 from the value, then compares the result,
            // signed, with a lower bound. The bound is a signed halfword from the table at
            // 0x03804E00, indexed by the byte at R0+29 and multiplied by 128. At or below the
            // bound, the value is set to the bound and the mode becomes 2. Example: an entry of
            // 100 gives a bound of 12800, and a value of 13000 with step 300 becomes 12700, which
            // is clamped to 12800.
            FUN_037FFA58:
            Scheduler.Cycles += 34;
            ctx.R1 = Memory.Read8(ctx.R0 + 29);
            ctx.R2 = ctx.R1 << 1;
            ctx.R1 = 0x03804E00;
            ctx.R1 = LibRecomp.ARM7.Loads.SignedHalfword(ctx.R1 + ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 16);
            ctx.R3 = ctx.R1 << 7;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 30);
            ctx.R1 = ctx.R2 - ctx.R1;
            Memory.Write32(ctx.R0 + 16, ctx.R1);
            uint tmp1AB749 = ctx.R1;
            uint tmp1AB7BF = ctx.R3;
            var tmp22133E = tmp1AB749 - tmp1AB7BF;
            ctx.N = (int)tmp22133E < 0;
            ctx.Z = tmp22133E == 0;
            ctx.V = ((int)((tmp1AB749 ^ tmp1AB7BF) & (tmp1AB749 ^ tmp22133E))) < 0;
            // The else branch is the signed greater-than case, Z clear and N equal to V; it keeps
            // the subtracted value and the mode.
            if (!(!ctx.Z && ctx.N == ctx.V))
            {
                Scheduler.Cycles += 6;
                Memory.Write32(ctx.R0 + 16, ctx.R3);
                ctx.R1 = 2;
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 4;
                goto FUN_037FFA7C;
            }
            goto FUN_037FFA54;
            // Subtracts the halfword at R0+32 from the value, with no bound and no mode change,
            // then falls into the result block.
            FUN_037FFA74:
            Scheduler.Cycles += 12;
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 16);
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 32);
            uint tmp1AB886 = ctx.R2;
            uint tmp1AB8B7 = ctx.R1;
            var tmp221846 = tmp1AB886 - tmp1AB8B7;
            ctx.V = ((int)((tmp1AB886 ^ tmp1AB8B7) & (tmp1AB886 ^ tmp221846))) < 0;
            ctx.R1 = tmp221846;
            Memory.Write32(ctx.R0 + 16, ctx.R1);
            // R0 = value >> 7 with the sign kept. N and Z come from the result, and C from bit 6,
            // the last bit shifted out. Example: 12800 gives 100 with C clear, and -1 gives -1.
            FUN_037FFA7C:
            Scheduler.Cycles += 8;
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 16);
            uint tmp1AB962 = (uint)((int)ctx.R0 >> 7);
            ctx.N = (int)tmp1AB962 < 0;
            ctx.Z = tmp1AB962 == 0;
            ctx.C = (ctx.R0 & 0x00000040) != 0;
            ctx.R0 = tmp1AB962;
            // The return target is R14 itself. No line of this method writes R14, so it is
            // compared with the pcNext taken from it at entry.
            uint r0 = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(r0, thumb: (r0 & 1) != 0);
            if ((r0 & 0xFFFFFFFE) != pcNext)
            {
                switch (r0 & 0xFFFFFFFE)
                {
                    case 0x037FFA42:
                        goto FUN_037FFA42;
                    case 0x037FFA54:
                        goto FUN_037FFA54;
                    case 0x037FFA58:
                        goto FUN_037FFA58;
                    case 0x037FFA74:
                        goto FUN_037FFA74;
                    case 0x037FFA7C:
                        goto FUN_037FFA7C;
                }

                // Targets from 0x037FFA2A to 0x037FFA87 that are not labels throw; any other
                // target leaves through IndirectJump and TailJump.
                if ((r0 & 0xFFFFFFFE) - 0x037FFA2A < 0x5E)
                {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FFA28", 0x037FFA80, r0);
                }

                uint r14_4 = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, r0);
                LibRecomp.ARM7.Recomp.TailJump(ctx, r14_4, pcNext);

            }
            // Unlike the three methods before it, this one sets the Thumb bit from ctx.R14 rather
            // than from the target variable.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (((ctx.R14 & 1u) << 5)), 0xFF);
        }
    }
}
