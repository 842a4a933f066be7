/*
 * Processes the current two-byte entry of the object in R0 and always advances the pointer in the
 * object's first word by 2 before returning. The work runs only when flag word bit 0 is set and
 * bits 1 and 9 are clear. It then uses the entry's second byte to pick a slot in the table at
 * offset 0x104, resolves the slot to a record and calls FUN_0201E4C0 with the record plus its word
 * at +8 in R0 and its word at +12 in R1. The table layout matches the block at R5 + 4 in
 * FUN_0201D440: a count byte at +1 and a halfword offset at +6. Resume, cycle-charging and return
 * handling follow the same scheme as that function.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201D4B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201D4B4);
            // Caller's return address without the Thumb bit, used to recognise an ordinary return
            // at 385.
            uint __returnTarget = ctx.R14 & ~1u;
            // Resume jumps bypass the prologue and the entry cycle charge.
            if (Recomp.HasPendingResume)
            {
                // Re-entering FUN_0201D4B4; jump to the recorded resume target.
                if (Recomp.TakePendingResume(0x0201D4F2))
                    goto __label__0201D4F2;
                if (Recomp.TakePendingResume(0x0201D4F4))
                    goto __label__0201D4F4;
                if (Recomp.TakePendingResume(0x0201D4FE))
                    goto __label__0201D4FE;
                if (Recomp.TakePendingResume(0x0201D500))
                    goto __label__0201D500;
                if (Recomp.TakePendingResume(0x0201D50A))
                    goto __label__0201D50A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4A0, 6, true) + CPUTiming.FetchCycles(0x0201D4C0, 2, true);
            Recomp.NoteBlock(ctx, 0x0201D4B4);
            // Events are serviced before any guest state is changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201D4B4);
            uint r13 = ctx.R13;
            // Push of R4 and LR as an 8-byte burst, with SP updated after the stores.
            uint addr1 = r13 - 8;
            Memory.Write32(addr1, ctx.R4);
            Memory.Write32(addr1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 2, true);
            ctx.R13 = r13 - 8;
            ctx.R4 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R4 + 8);
            ctx.R1 = 2;
            // R1 = 0x200 for the bit 9 test, then reused at 287.
            ctx.R1 <<= 8;
            ctx.R0 = ctx.R2;
            ctx.Z = (ctx.R0 & ctx.R1) == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D50A, true);
                goto __label__0201D50A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4C0, 3, true);
            ctx.R0 = 1;
            // Bit 0 clear or bit 1 set also skips straight to the pointer advance.
            ctx.Z = (ctx.R0 & ctx.R2) == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D50A, true);
                goto __label__0201D50A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4C0, 3, true);
            ctx.R0 = 2;
            ctx.Z = (ctx.R0 & ctx.R2) == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D50A, true);
                goto __label__0201D50A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4C0, 6, true);
            // 0x200 - 0xFC = 0x104, the table offset; R0 becomes the entry's second byte, used as
            // the index.
            ctx.R1 -= 0xFC;
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R1);
            ctx.R0 = (uint) Memory.Read8(ctx.R0 + 1);
            ctx.Z = (ctx.R1) == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D4FE, true);
                goto __label__0201D4FE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4C0, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D4F2, true);
                goto __label__0201D4F2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4C0, 1, true) + CPUTiming.FetchCycles(0x0201D4E0, 2, true);
            ctx.R2 = (uint) Memory.Read8(ctx.R1 + 1);
            uint before3 = ctx.R0;
            uint before4 = ctx.R2;
            // Unsigned compare: an index at or above the count byte at table + 1 yields R0 = 0 and
            // then R1 = 0.
            ctx.C = before3 >= before4;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D4F2, true);
                goto __label__0201D4F2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4E0, 7, true);
            // R0 = table + off + 4 + index * stride, where off is the halfword at table + 6 and
            // stride the halfword at table + off. Example: table = 0x02100000, off = 0x10, stride
            // = 8, index 1 gives 0x02100014 + 8 = 0x0210001C.
            ctx.R2 = Loads.Halfword(ctx.R1 + 6);
            ctx.R3 = ctx.R1 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R1 + ctx.R2);
            ctx.R3 += 4;
            uint prevMulRs5 = ctx.R2;
            uint mulResult5 = ctx.R0;
            // Wraps modulo 2^32 like the guest multiply.
            mulResult5 = unchecked(prevMulRs5 * mulResult5);
            ctx.R0 = mulResult5;
            ctx.R0 = ctx.R3 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D4F4, true);
            goto __label__0201D4F4;
            __label__0201D4F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4E0, 1, true);
            ctx.R0 = 0;
            __label__0201D4F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4E0, 2, true);
            ctx.Z = (ctx.R0) == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D4FE, true);
                goto __label__0201D4FE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4E0, 3, true);
            ctx.R0 = Loads.Word(ctx.R0);
            // The slot word is an offset from the table start; R1 becomes the record address.
            ctx.R1 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D500, true);
            goto __label__0201D500;
            __label__0201D4FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D4E0, 1, true);
            // With R1 = 0, the reads at 346 and 355 use addresses 8 and 12.
            ctx.R1 = 0;
            __label__0201D500:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D500, 5, true);
            ctx.R0 = Loads.Word(ctx.R1 + 8);
            uint before6 = ctx.R1;
            uint before7 = ctx.R0;
            // R0 = record + word at record + 8, so that word is treated as a record-relative
            // offset; R1 takes the word at +12.
            uint r68 = before6 + before7;
            ctx.N = (int)r68 < 0;
            ctx.Z = (r68) == 0U;
            ctx.C = r68 < before6;
            ctx.V = (int)(((before6 ^ r68) & (before7 ^ r68))) < 0;
            ctx.R0 = r68;
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E4C0, true);
            ctx.R14 = 0x0201D50B;
            // The active-call stack brackets the direct call, with the return point as the marker.
            Recomp.PushActiveCall(0x0201D50A);
            Funcs.FUN_0201E4C0(ctx);
            Recomp.PopActiveCall();
            // During an unwind, this frame returns unless 0x0201D50A is the resume target.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D50A))
                return;
            __label__0201D50A:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201D500, 4, true);
                // Advances the object's entry pointer by 2 on every path, including the early
                // skips.
                ctx.R0 = Loads.Word(ctx.R4);
                uint before10 = ctx.R0;
                uint before11 = 2U;
                uint r612 = before10 + before11;
                ctx.N = (int)r612 < 0;
                ctx.Z = (r612) == 0U;
                ctx.C = r612 < before10;
                ctx.V = (int)(((before10 ^ r612) & (before11 ^ r612))) < 0;
                ctx.R0 = r612;
                Memory.Write32(ctx.R4, ctx.R0);
                uint r13r0 = ctx.R13;
                uint addr13 = r13r0;
                // Restores R4 and takes the saved LR as the return target; SP rises by 8.
                ctx.R4 = Memory.Read32(addr13);
                var loaded14 = Memory.Read32(addr13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr13, 2, false);
                ctx.R13 = r13r0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded14, (loaded14 & 1) != 0);
                var threadedNext = loaded14 & ~1u;
                if (threadedNext == __returnTarget)
                    goto __label__0001;
                // A popped address matching one of this function's labels continues there.
                switch (threadedNext)
                {
                    case 0x0201D4F2:
                        goto __label__0201D4F2;
                    case 0x0201D4F4:
                        goto __label__0201D4F4;
                    case 0x0201D4FE:
                        goto __label__0201D4FE;
                    case 0x0201D500:
                        goto __label__0201D500;
                }
                if (threadedNext == 0x0201D50A)
                    goto __label__0201D50A;
                // Unsigned subtraction covers 0x0201D4B6 to 0x0201D511; unlabelled addresses in
                // that span throw, and anything else goes through IndirectJump and TailJump.
                if (threadedNext - 0x0201D4B6 < 0x5C)
                    throw Recomp.JumpError("FUN_0201D4B4", 0x0201D510, loaded14);
                var __callerLR = ctx.R14;
                Recomp.IndirectJump(ctx, loaded14);
                Recomp.TailJump(ctx, __callerLR, __returnTarget);
            } while (false);
            __label__0001:;
            // Bit 0 of R14 sets the CPSR Thumb bit (bit 5) on exit.
            var __thumb2 = (ctx.R14) & 1;
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((__thumb2) << 5), 0xFF);
        }
    }
}
