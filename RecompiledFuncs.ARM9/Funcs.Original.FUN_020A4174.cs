/*
 * Copies a two-word pair from the address in R1 into the pair at the address in R0, adjusts two
 * counters around the swap, and returns the destination address in R0. If bit 27 of the new first
 * word is set, the word at offset 4 of the block named by the new second word is incremented. If
 * bit 27 of the old first word is set, the same word of the old block is decremented. When that
 * reaches zero, the function whose address sits 8 bytes past the old block's first word is called
 * with the old block in R0. R3–R5 and the return address are kept in a 16-byte frame on the
 * emulated stack, and Scheduler.Cycles is charged for each fetched run and branch.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A4174(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020a4174);
            // This is the entry R14 with the Thumb bit cleared; the epilogue compares the popped
            // return address against it to tell a plain return from any other jump, and __filter1
            // is handed to TailJump.
            var __returnAddr = ctx.R14 & ~1u;
            var __filter1 = __returnAddr & ~1u;
            // A pending resume at either anchor address jumps straight there, skipping the
            // prologue and its cycle charge.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020a4192))
                    goto __anchor_020a4192;
                if (Recomp.TakePendingResume(0x020a41a8))
                    goto __anchor_020a41a8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a4160, 6, true) + CPUTiming.FetchCycles(0x020a4180, 6, true);
            Recomp.NoteBlock(ctx, 0x020a4174);
            // Events that are due by the current cycle count are serviced before this block
            // changes any register or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a4174);
            var __sp_in = ctx.R13;
            // Four words are stored at frame offsets 0 to 0xc, with R3 lowest and the return
            // address highest; the pop below reads them back in the same order.
            var __sp = __sp_in - 0x10u;
            Memory.Write32(__sp, ctx.R3);
            Memory.Write32(__sp + 0x4u, ctx.R4);
            Memory.Write32(__sp + 0x8u, ctx.R5);
            Memory.Write32(__sp + 0xcu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 4, true);
            ctx.R13 = (uint)(__sp_in - 0x10u);
            // R4 holds the destination so it can be returned in R0 at the end, while R3 and R0
            // keep the old first and second words for the release step after the new pair is
            // written.
            ctx.R4 = ((uint)(ctx.R0));
            ctx.R3 = Word(ctx.R4);
            ctx.R5 = Word(((uint)(ctx.R1)));
            ctx.R2 = Word(((uint)(ctx.R1)) + 0x4u);
            ctx.R0 = Word(ctx.R4 + 0x4u);
            // 0x2 << 0x1a = 0x08000000, a mask for bit 27 alone; TST leaves Z set when that bit of
            // the new first word is clear.
            ctx.R1 = 0x2u;
            ctx.R1 = (uint)(ctx.R1 << (int)(0x1au));
            Memory.Write32(ctx.R4 + 0x4u, (uint)(ctx.R2));
            Memory.Write32(ctx.R4, (uint)(ctx.R5));
            var __tst_lhs = ctx.R1;
            var __tst_rhs = ctx.R5;
            uint __tst = __tst_lhs & __tst_rhs;
            ctx.Z = (__tst) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4192, true);
                goto __anchor_020a4192;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a4180, 3, true);
            // The new block's word at +4 is bumped before the old one is dropped. When the old and
            // new second words are equal and both have bit 27 set, a count of 1 goes to 2 and back
            // to 1, so the zero-call is not taken.
            ctx.R1 = Word(((uint)(ctx.R2)) + 0x4u);
            ctx.R1 = (uint)(((uint)(ctx.R1)) + 1u);
            Memory.Write32(((uint)(ctx.R2)) + 0x4u, (uint)(ctx.R1));
            __anchor_020a4192:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a4180, 4, true);
            ctx.R1 = 0x2u;
            ctx.R1 = (uint)(ctx.R1 << (int)(0x1au));
            var __tst_lhs_2 = ctx.R1;
            var __tst_rhs_2 = ctx.R3;
            uint __tst_2 = __tst_lhs_2 & __tst_rhs_2;
            ctx.Z = (__tst_2) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a41a8, true);
                goto __anchor_020a41a8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a4180, 3, true) + CPUTiming.FetchCycles(0x020a41a0, 1, true);
            // SUBS by 1 sets all four flags, but only Z is tested: a count of 1 becomes 0 and
            // falls through to the call, while 0 wraps to 0xFFFFFFFF and branches past it.
            ctx.R1 = Word(ctx.R0 + 0x4u);
            uint __sub_lhs = ctx.R1;
            uint __sub_rhs = 0x1u;
            uint __sub = __sub_lhs - __sub_rhs;
            ctx.N = ((int)(__sub)) < 0;
            ctx.Z = (__sub) == 0u;
            ctx.C = __sub_lhs >= __sub_rhs;
            ctx.V = ((int)(((__sub_lhs ^ __sub_rhs) & (__sub_lhs ^ __sub)))) < 0;
            ctx.R1 = __sub;
            Memory.Write32(ctx.R0 + 0x4u, (uint)(ctx.R1));
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a41a8, true);
                goto __anchor_020a41a8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a41a0, 3, true);
            // Two loads: R1 gets the old block's first word, then the word 8 bytes past that,
            // which becomes the call target; R0 still holds the old block as the argument.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(((uint)(ctx.R1)) + 0x8u);
            uint __bx = ((uint)(ctx.R1));
            // Bit 0 of 0x020a41a9 is set, which marks a Thumb return to the 0x020a41a8 anchor.
            ctx.R14 = 0x020a41a9u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__bx, (__bx & 1u) != 0u);
            ctx.R14 = 0x020a41a9u;
            Recomp.LookupFunc(__bx)(ctx);
            // If the callee is unwinding and resuming here is refused, this function returns at
            // once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a41a8))
                return;
            __anchor_020a41a8:
            uint __pop14_2;
            do
            {
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020a41a0, 2, true);
                uint __add_lhs = ctx.R4;
                // Adding zero copies R4 into R0 for the return value; a zero operand always leaves
                // C and V clear, while N and Z follow the destination address.
                uint __add_rhs = (uint)(0x0u + 0u);
                uint __add = __add_lhs + __add_rhs;
                ctx.N = ((int)(__add)) < 0;
                ctx.Z = (__add) == 0u;
                ctx.C = __add < __add_lhs;
                ctx.V = ((int)(((__add_lhs ^ __add) & (__add_rhs ^ __add)))) < 0;
                ctx.R0 = (uint)(__add);
                var __sp_in_2 = ctx.R13;
                var __sp_2 = __sp_in_2;
                ctx.R3 = Memory.Read32(__sp_2);
                ctx.R4 = Memory.Read32(__sp_2 + 0x4u);
                ctx.R5 = Memory.Read32(__sp_2 + 0x8u);
                __pop14_2 = Memory.Read32(__sp_2 + 0xcu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_2, 4, false);
                ctx.R13 = (uint)(__sp_in_2 + 0x10u);
                Scheduler.Cycles += CPUTiming.JumpCycles(__pop14_2, (__pop14_2 & 1u) != 0u);
                // A popped address equal to the entry return address is the normal exit.
                if ((__pop14_2 & ~1u) == __returnAddr)
                    goto __anchor_f020a_0;
                var __filter2 = __pop14_2 & ~1u;
                // A popped address that matches an anchor re-enters this body instead of jumping
                // out.
                if (__filter2 == 0x020a4192u)
                {
                    goto __anchor_020a4192;
                }
                if (__filter2 == 0x020a41a8u)
                {
                    goto __anchor_020a41a8;
                }
                // Wrapping unsigned subtraction makes this single compare a range test for
                // 0x020a4176 through 0x020a41ab; for example, 0x020a4174 wraps to 0xFFFFFFFE and
                // fails the test. Any other address inside the body has no anchor, so it raises
                // JumpError.
                if ((__pop14_2 & ~1u) - 0x020a4176u < (0x020a41a8 + 4 - 0x020a4176u))
                {
                    throw Recomp.JumpError("FUN_020A4174", 0x020a41aau, __pop14_2);
                }
                var __link = ctx.R14;
                // Targets outside the function are dispatched through IndirectJump, and TailJump
                // then receives the R14 value read before that jump along with __filter1.
                Recomp.IndirectJump(ctx, (uint)(__pop14_2));
                Recomp.TailJump(ctx, __link, __filter1);
            } while (false);
            // Bit 5 of CPSR (the Thumb bit) is set from bit 0 of the return address.
            __anchor_f020a_0:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)(__pop14_2)) & 0x1u) << 5, 0b11111111);
        }
    }
}
