/*
 * Processes the two-byte entry pointed to by the first word of the object in R0, then advances
 * that pointer by 2. Bit 9 of the flag word at offset 8 skips the work. So does an entry whose
 * second byte equals the byte at offset 0xAD, but only when bit 0 is clear and bit 3 is set.
 * Otherwise that second byte indexes a record table reached through the word at offset 0x100, and
 * a halfword from the chosen record selects a handler from the pointer table at 0x020FA6D0, which
 * is called with the object in R0. Guest registers live in ctx, memory goes through Memory/Loads,
 * and time is charged to Scheduler.Cycles per block.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201D440(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201D440);
            // Return address with the Thumb bit cleared, compared at the end against the popped
            // return address to recognise an ordinary return.
            uint __returnTarget = ctx.R14 & ~1u;
            // A pending resume skips the prologue and the entry cycle charge and lands directly on
            // the matching label; each TakePendingResume consumes the target only when it matches.
            if (Recomp.HasPendingResume)
            {
                // Re-entering FUN_0201D440; jump to the recorded resume target.
                if (Recomp.TakePendingResume(0x0201D468))
                    goto __label__0201D468;
                if (Recomp.TakePendingResume(0x0201D48C))
                    goto __label__0201D48C;
                if (Recomp.TakePendingResume(0x0201D48E))
                    goto __label__0201D48E;
                if (Recomp.TakePendingResume(0x0201D498))
                    goto __label__0201D498;
                if (Recomp.TakePendingResume(0x0201D49A))
                    goto __label__0201D49A;
                if (Recomp.TakePendingResume(0x0201D4A6))
                    goto __label__0201D4A6;
            }
            // Events are serviced after charging the entry block but before any guest register or
            // memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D440, 7, true);
            Recomp.NoteBlock(ctx, 0x0201D440);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201D440);
            uint r13 = ctx.R13;
            // Push of R4, R5, R6 and LR: lowest register at the lowest address, 16 bytes below SP,
            // with SP lowered only after all four stores.
            uint addr1 = r13 - 16;
            Memory.Write32(addr1, ctx.R4);
            Memory.Write32(addr1 + 4, ctx.R5);
            Memory.Write32(addr1 + 8, ctx.R6);
            Memory.Write32(addr1 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 4, true);
            ctx.R13 = r13 - 16;
            // R4 keeps the object for the whole function, including across the indirect call, so
            // the epilogue can still reach it.
            ctx.R4 = ctx.R0;
            ctx.R2 = 2;
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            // R2 becomes 0x200, so the test checks bit 9 of the flag word; if it is set,
            // everything up to the pointer advance is skipped.
            ctx.R2 <<= 8;
            ctx.Z = (ctx.R2 & ctx.R0) == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D4A6, true);
                goto __label__0201D4A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D440, 5, true);
            ctx.R2 = Loads.Word(ctx.R4);
            // R3 holds the entry's second byte, the index checked at 106 and multiplied at 120.
            ctx.R3 = (uint) Memory.Read8(ctx.R2 + 1);
            ctx.R2 = 1;
            // Bit 0 set, or bits 0 and 3 both clear, goes straight to the table lookup; only bit 0
            // clear with bit 3 set reaches the comparison against the byte at offset 0xAD.
            ctx.Z = (ctx.R2 & ctx.R0) == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D468, true);
                goto __label__0201D468;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D440, 3, true);
            ctx.R2 = 8;
            ctx.Z = (ctx.R0 & ctx.R2) == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D468, true);
                goto __label__0201D468;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D440, 1, true) + CPUTiming.FetchCycles(0x0201D460, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R0 += 0xAD;
            ctx.R0 = (uint) Memory.Read8(ctx.R0);
            ctx.Z = (ctx.R3 - ctx.R0) == 0U;
            // A match skips the lookup and the call but still reaches the pointer advance.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D4A6, true);
                goto __label__0201D4A6;
            }
            __label__0201D468:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D460, 5, true);
            ctx.R0 = 1;
            // R0 = 1 << 8 = 0x100; a zero word there means no table, and R2 becomes 0 at 143.
            ctx.R0 <<= 8;
            ctx.R5 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.Z = (ctx.R5) == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D498, true);
                goto __label__0201D498;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D460, 2, true);
            // R2 is the table block at R5 + 4; the zero test only fires if the addition wraps (R5
            // = 0xFFFFFFFC).
            uint sum2 = ctx.R5 + 4;
            ctx.Z = (sum2) == 0U;
            ctx.R2 = sum2;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D48C, true);
                goto __label__0201D48C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D460, 3, true);
            ctx.R0 = (uint) Memory.Read8(ctx.R5 + 5);
            uint before3 = ctx.R3;
            uint before4 = ctx.R0;
            // Unsigned compare: the index must be below the count byte at R5 + 5, else R0 = 0 and
            // R2 ends as 0.
            ctx.C = before3 >= before4;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D48C, true);
                goto __label__0201D48C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D460, 2, true) + CPUTiming.FetchCycles(0x0201D480, 6, true);
            // R0 = R5 + 4 + off + 4 + index * stride, where off is the halfword at R5 + 10 and
            // stride the halfword at R5 + 4 + off. Example: R5 = 0x02200000, off = 0x20, stride =
            // 6, index 2 gives 0x02200028 + 12 = 0x02200034.
            ctx.R6 = Loads.Halfword(ctx.R5 + 10);
            ctx.R0 = ctx.R2 + ctx.R6;
            ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R6);
            ctx.R0 += 4;
            ctx.R6 = ctx.R2;
            uint prevMulRs3 = ctx.R3;
            uint mulResult3 = ctx.R6;
            // Unchecked multiply wraps modulo 2^32, as the guest multiply does.
            mulResult3 = unchecked(prevMulRs3 * mulResult3);
            ctx.R6 = mulResult3;
            ctx.R0 += ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D48E, true);
            goto __label__0201D48E;
            __label__0201D48C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D480, 1, true);
            ctx.R0 = 0;
            __label__0201D48E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D480, 2, true);
            ctx.Z = (ctx.R0) == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D498, true);
                goto __label__0201D498;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D480, 3, true);
            // The word in the slot is an offset relative to R5 itself, not to the block at R5 + 4.
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R5 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D49A, true);
            goto __label__0201D49A;
            __label__0201D498:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D480, 1, true);
            ctx.R2 = 0;
            __label__0201D49A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201D480, 3, true) + CPUTiming.FetchCycles(0x0201D4A0, 3, true);
            // R2 can be 0 here (from 143), in which case the halfword is read from address 0.
            ctx.R5 = Loads.Halfword(ctx.R2);
            uint before6 = ctx.R4;
            uint before7 = 0U;
            // Adding zero only copies the object into R0 as the handler's argument; V always ends
            // clear.
            uint r66 = before6 + before7;
            ctx.V = (int)(((before6 ^ r66) & (before7 ^ r66))) < 0;
            ctx.R0 = r66;
            // The halfword times 4 is the byte offset into the pointer table; C takes bit 30, the
            // last bit shifted out.
            uint shifterOut8 = ctx.R5 << 2;
            ctx.N = (int)shifterOut8 < 0;
            ctx.Z = shifterOut8 == 0U;
            ctx.C = (ctx.R5 & 0x40000000) != 0;
            ctx.R6 = shifterOut8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201D4B0);
            ctx.R5 = 0x020FA6D0;
            ctx.R5 = Loads.Word(ctx.R5 + ctx.R6);
            uint func = ctx.R5;
            // Bit 0 set marks a Thumb return; the handler comes back to 0x0201D4A6.
            ctx.R14 = 0x0201D4A7;
            Scheduler.Cycles += CPUTiming.JumpCycles(func, (func & 1) != 0);
            ctx.R14 = 0x0201D4A7;
            // The target is known only at run time, so LookupFunc maps the guest pointer to a
            // recompiled method.
            Recomp.LookupFunc(func)(ctx);
            // While an unwind is in progress, this frame stops here unless its own resume point is
            // the target.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201D4A6))
                return;
            __label__0201D4A6:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201D4A0, 4, true);
                // The entry pointer at the object's first word advances by 2; the computed flags
                // are only side effects.
                ctx.R0 = Loads.Word(ctx.R4);
                uint before9 = ctx.R0;
                uint before10 = 2U;
                uint r611 = before9 + before10;
                ctx.N = (int)r611 < 0;
                ctx.Z = (r611) == 0U;
                ctx.C = r611 < before9;
                ctx.V = (int)(((before9 ^ r611) & (before10 ^ r611))) < 0;
                ctx.R0 = r611;
                Memory.Write32(ctx.R4, ctx.R0);
                uint r13r0 = ctx.R13;
                uint addr12 = r13r0;
                // Pop of R4–R6; the saved LR is read into loaded13 rather than written to PC.
                ctx.R4 = Memory.Read32(addr12);
                ctx.R5 = Memory.Read32(addr12 + 4);
                ctx.R6 = Memory.Read32(addr12 + 8);
                var loaded13 = Memory.Read32(addr12 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr12, 4, false);
                ctx.R13 = r13r0 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded13, (loaded13 & 1) != 0);
                var threadedNext = loaded13 & ~1u;
                // A popped address equal to the caller's return point is an ordinary return.
                if (threadedNext == __returnTarget)
                    goto __label__0001;
                // A popped address that names a label in this function continues there instead of
                // leaving.
                switch (threadedNext)
                {
                    case 0x0201D468:
                        goto __label__0201D468;
                    case 0x0201D48C:
                        goto __label__0201D48C;
                    case 0x0201D48E:
                        goto __label__0201D48E;
                    case 0x0201D498:
                        goto __label__0201D498;
                    case 0x0201D49A:
                        goto __label__0201D49A;
                }
                if (threadedNext == 0x0201D4A6)
                    goto __label__0201D4A6;
                // Unsigned subtraction covers 0x0201D442 to 0x0201D4B3; unlabelled addresses in
                // that span throw, while lower addresses wrap to large values and fall through.
                if (threadedNext - 0x0201D442 < 0x72)
                    throw Recomp.JumpError("FUN_0201D440", 0x0201D4AC, loaded13);
                // Any other address is followed by an indirect jump, then TailJump with the
                // caller's LR and return target.
                var __callerLR = ctx.R14;
                Recomp.IndirectJump(ctx, loaded13);
                Recomp.TailJump(ctx, __callerLR, __returnTarget);
            } while (false);
            __label__0001:;
            // CPSR bit 5 (T) is set from bit 0 of R14.
            var __thumb1 = (ctx.R14) & 1;
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((__thumb1) << 5), 0xFF);
        }
    }
}
