/*
 * Three routines run guest Thumb code against the shared RecompContext registers, Memory and
 * Scheduler.Cycles. Each one pushes registers onto the R13 stack, branches on its arguments in R0
 * (and R1), calls further routines, and then pops its saved return address. FUN_0200DF18 and
 * FUN_0200DF28 pass a nonzero R0 on to FUN_0200DEEC and FUN_0200DEFC respectively, and skip that
 * call when R0 is zero. FUN_0200DF34 takes R0 and R1 and, depending on which of them is zero,
 * calls FUN_0200DF18, FUN_0200DF28, or the chain FUN_0200DF0C, FUN_0200DF18, FUN_0200E468,
 * FUN_0200DF28; it returns its result in R0. Every call is wrapped in
 * PushActiveCall/PopActiveCall, and while the runtime is unwinding a body may be re-entered at a
 * resume label, so each entry checks TakePendingResume before running the prologue.
 */
using System;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS8600, CS8601, CS8602, CS8603, CS8604, CS8625

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // sub_200DF18
        public static void FUN_0200DF18(RecompContext ctx)
        {
            // Numeric addresses here are the decimal forms of the hex in the method and label
            // names: 33611544 is 0x0200DF18 and 33611554 is 0x0200DF22.
            Recomp.NoteEntry(33611544);
            // target_pc is the caller's return address with the Thumb bit cleared. Each exit
            // compares the popped return address against it to tell a plain return from a jump
            // elsewhere.
            uint target_pc = ctx.R14 & ~1u;
            // A taken resume jumps straight to its label and skips the prologue, so the stack
            // frame pushed on the earlier pass is reused rather than pushed again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33611554)) goto l_0x0200df22;
                if (Recomp.TakePendingResume(33611558)) goto l_0x0200df26;
            }
            // The block's fetch cost is added first, so the NextEvent check below already counts
            // this block.
            Scheduler.Cycles += CPUTiming.FetchCycles(33611520, 3, true);
            Recomp.NoteBlock(ctx, 33611544);
            // Pending scheduler events run before any register or memory of the block is changed.
            if(Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33611544);
            }
            // Pushes R3 at SP-8 and R14 at SP-4; R13 is lowered only after both writes.
            uint rr0 = ctx.R13;
            uint rr1 = rr0 - 8u;
            Memory.Write32(rr1, ctx.R3);
            Memory.Write32(rr1+4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rr1, 2, true);
            ctx.R13 = rr0 - 8u;
            // Compares R0 with zero. Subtracting 0 always leaves C set and V clear, so only Z
            // affects the branch.
            uint rr2 = ctx.R0;
            uint rr3 = 0u;
            uint rr4 = rr2-rr3;
            ctx.N = (int)(rr4) < 0;
            ctx.Z = rr4 == 0;
            ctx.C = (uint)rr2 >= (uint)rr3;
            ctx.V = (((rr2 ^ rr3) & (rr2 ^ rr4)) & (1 << 31)) != 0;
            // A nonzero R0 goes to the call at 0x0200DF22 with R0 unchanged as its argument.
            if(!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33611554, true);
                goto l_0x0200df22;
            }
            // R0 is zero, so the result stays 0 and the frame is popped straight away.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33611520, 1, true) + CPUTiming.FetchCycles(33611552, 1, true);
            uint rr5 = 0u;
            ctx.N = (int)(rr5) < 0;
            ctx.Z = rr5 == 0;
            ctx.R0 = rr5;
            // Pops R3 and the saved return address. The address goes into rr8 rather than a
            // register because it decides where control continues.
            uint rr6 = ctx.R13;
            uint rr7 = rr6;
            ctx.R3 = Memory.Read32(rr7);
            uint rr8 = Memory.Read32(rr7+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rr7, 2, false);
            ctx.R13 = rr6 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(rr8, (rr8 & 1) != 0);
            // A return address that differs from the entry one is routed elsewhere. Internal
            // targets jump to their label, and addresses 33611546 to 33611559 that match no case
            // raise a JumpError. The subtraction is unsigned, so 33611550 gives 4 and throws,
            // while 33611500 wraps to a huge value and reaches IndirectJump.
            if ((rr8 & ~1u) != target_pc)
            {
                switch (rr8 & ~1u)
                {
                    case 33611554: goto l_0x0200df22;
                }
                if((rr8 & ~1u) - 33611546 < 14)
                    throw Recomp.JumpError("FUN_0200DF18", 33611552, rr8);
                // R14 is captured before IndirectJump, so TailJump receives its value from before
                // the jump along with the entry target_pc.
                uint rr9 = ctx.R14;
                Recomp.IndirectJump(ctx, rr8);
                Recomp.TailJump(ctx, rr9, target_pc);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the popped return
            // address, so execution continues in the state that return address names.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((rr8 & 1u) << 5), 0xFF);
            return;
        l_0x0200df22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33611552, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33611500, true);
            // 33611559 is the return address 0x0200DF26 with bit 0 set, so the later CPSR write
            // restores Thumb state.
            ctx.R14 = 33611559;
            // The call is registered under its return address 33611558. The resume lookup after it
            // uses the same value.
            Recomp.PushActiveCall(33611558);
            Funcs.FUN_0200DEEC(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves the runtime unwinding and TryResumeAt does not claim this
            // address, the method returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33611558)) return;
        l_0x0200df26:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33611552, 1, true);
            // R0 still holds FUN_0200DEEC's result here, and this epilogue leaves it as the return
            // value.
            uint rr10 = ctx.R13;
            uint rr11 = rr10;
            ctx.R3 = Memory.Read32(rr11);
            uint rr12 = Memory.Read32(rr11+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rr11, 2, false);
            ctx.R13 = rr10 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(rr12, (rr12 & 1) != 0);
            if ((rr12 & ~1u) != target_pc)
            {
                switch (rr12 & ~1u)
                {
                    case 33611554: goto l_0x0200df22;
                }
                if((rr12 & ~1u) - 33611546 < 14)
                    throw Recomp.JumpError("FUN_0200DF18", 33611558, rr12);
                uint rr13 = ctx.R14;
                Recomp.IndirectJump(ctx, rr12);
                Recomp.TailJump(ctx, rr13, target_pc);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((rr12 & 1u) << 5), 0xFF);
        }

        // sub_200DF28
        public static void FUN_0200DF28(RecompContext ctx)
        {
            Recomp.NoteEntry(33611560);
            uint target_pc = ctx.R14 & ~1u;
            // This method has a single resume point, 0x0200DF32, so a taken resume skips the whole
            // body, prologue included, and lands on the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33611570))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33611552, 3, true);
                Recomp.NoteBlock(ctx, 33611560);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33611560);
                }
                uint rr0 = ctx.R13;
                uint rr1 = rr0 - 8u;
                Memory.Write32(rr1, ctx.R3);
                Memory.Write32(rr1+4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rr1, 2, true);
                ctx.R13 = rr0 - 8u;
                // Only Z from this compare is tested; with a zero operand, C and V carry no
                // information.
                uint rr2 = ctx.R0;
                uint rr3 = 0u;
                uint rr4 = rr2-rr3;
                ctx.N = (int)(rr4) < 0;
                ctx.Z = rr4 == 0;
                ctx.C = (uint)rr2 >= (uint)rr3;
                ctx.V = (((rr2 ^ rr3) & (rr2 ^ rr4)) & (1 << 31)) != 0;
                // A zero R0 skips the call and returns with R0 still 0. A nonzero R0 goes
                // unchanged to FUN_0200DEFC, whose result becomes the return value.
                if(ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33611570, true);
                    goto l_0x0200df32;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33611552, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33611516, true);
                // 33611571 is 0x0200DF32 with the Thumb bit set, matching the resume address given
                // to PushActiveCall.
                ctx.R14 = 33611571;
                Recomp.PushActiveCall(33611570);
                Funcs.FUN_0200DEFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33611570)) return;
            }
        l_0x0200df32:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33611552, 1, true);
            uint rr5 = ctx.R13;
            uint rr6 = rr5;
            ctx.R3 = Memory.Read32(rr6);
            uint rr7 = Memory.Read32(rr6+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rr6, 2, false);
            ctx.R13 = rr5 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(rr7, (rr7 & 1) != 0);
            if ((rr7 & ~1u) != target_pc)
            {
                switch (rr7 & ~1u)
                {
                    case 33611570: goto l_0x0200df32;
                }
                // The error window here is the ten addresses 33611562 to 33611571, and 0x0200DF32
                // is the only internal target.
                if((rr7 & ~1u) - 33611562 < 10)
                    throw Recomp.JumpError("FUN_0200DF28", 33611570, rr7);
                uint rr8 = ctx.R14;
                Recomp.IndirectJump(ctx, rr7);
                Recomp.TailJump(ctx, rr8, target_pc);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((rr7 & 1u) << 5), 0xFF);
        }

        // sub_200DF34
        public static void FUN_0200DF34(RecompContext ctx)
        {
            Recomp.NoteEntry(33611572);
            uint target_pc = ctx.R14 & ~1u;
            // The nine resume labels cover every call's return address and every branch target, so
            // an unwinding callee can re-enter this body partway through.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33611588)) goto l_0x0200df44;
                if (Recomp.TakePendingResume(33611590)) goto l_0x0200df46;
                if (Recomp.TakePendingResume(33611598)) goto l_0x0200df4e;
                if (Recomp.TakePendingResume(33611602)) goto l_0x0200df52;
                if (Recomp.TakePendingResume(33611606)) goto l_0x0200df56;
                if (Recomp.TakePendingResume(33611614)) goto l_0x0200df5e;
                if (Recomp.TakePendingResume(33611624)) goto l_0x0200df68;
                if (Recomp.TakePendingResume(33611634)) goto l_0x0200df72;
                if (Recomp.TakePendingResume(33611640)) goto l_0x0200df78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33611552, 5, true);
            Recomp.NoteBlock(ctx, 33611572);
            if(Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33611572);
            }
            // Pushes R3 to R7 and R14 as a 24-byte frame, with R3 at the lowest address and the
            // return address at SP-4.
            uint rr0 = ctx.R13;
            uint rr1 = rr0 - 24u;
            Memory.Write32(rr1, ctx.R3);
            Memory.Write32(rr1+4, ctx.R4);
            Memory.Write32(rr1+8, ctx.R5);
            Memory.Write32(rr1+12, ctx.R6);
            Memory.Write32(rr1+16, ctx.R7);
            Memory.Write32(rr1+20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rr1, 6, true);
            ctx.R13 = rr0 - 24u;
            // R5 keeps the first argument and R4 the second across the calls below, because R0 and
            // R1 are overwritten by call arguments and results.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            uint rr2 = ctx.R5;
            // When the first argument is zero, the second argument alone is passed to FUN_0200DF18
            // and that call's result is returned.
            ctx.Z = rr2 == 0;
            if(!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33611590, true);
                goto l_0x0200df46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33611552, 1, true) + CPUTiming.FetchCycles(33611584, 2, true);
            // Copies R4 into R0 through an add of 0, which always leaves C and V clear.
            uint rr3 = ctx.R4;
            uint rr4 = 0u;
            uint rr5 = rr3+rr4;
            ctx.N = (int)(rr5) < 0;
            ctx.Z = rr5 == 0;
            ctx.C = rr5 < rr3;
            ctx.V = (((~(rr3 ^ rr4)) & (rr3 ^ rr5)) & (1 << 31)) != 0;
            ctx.R0 = rr5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611544, true);
            ctx.R14 = 33611589;
            Recomp.PushActiveCall(33611588);
            Funcs.FUN_0200DF18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33611588)) return;
        l_0x0200df44:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33611584, 1, true);
            // Returns with R0 as FUN_0200DF18 left it.
            uint rr6 = ctx.R13;
            uint rr7 = rr6;
            ctx.R3 = Memory.Read32(rr7);
            ctx.R4 = Memory.Read32(rr7+4);
            ctx.R5 = Memory.Read32(rr7+8);
            ctx.R6 = Memory.Read32(rr7+12);
            ctx.R7 = Memory.Read32(rr7+16);
            uint rr8 = Memory.Read32(rr7+20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rr7, 6, false);
            ctx.R13 = rr6 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(rr8, (rr8 & 1) != 0);
            if ((rr8 & ~1u) != target_pc)
            {
                // All three epilogues share the same four internal targets and the error window
                // 33611574 to 33611643 (70 addresses).
                switch (rr8 & ~1u)
                {
                    case 33611590: goto l_0x0200df46;
                    case 33611602: goto l_0x0200df52;
                    case 33611624: goto l_0x0200df68;
                    case 33611640: goto l_0x0200df78;
                }
                if((rr8 & ~1u) - 33611574 < 70)
                    throw Recomp.JumpError("FUN_0200DF34", 33611588, rr8);
                uint rr9 = ctx.R14;
                Recomp.IndirectJump(ctx, rr8);
                Recomp.TailJump(ctx, rr9, target_pc);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((rr8 & 1u) << 5), 0xFF);
            return;
        l_0x0200df46:
            Scheduler.Cycles += CPUTiming.FetchCycles(33611584, 2, true);
            // The first argument is nonzero; now the second is tested. A zero R4 leads to
            // FUN_0200DF28 with R0 still holding the first argument on the non-resumed path.
            uint rr10 = ctx.R4;
            uint rr11 = 0u;
            uint rr12 = rr10-rr11;
            ctx.N = (int)(rr12) < 0;
            ctx.Z = rr12 == 0;
            ctx.C = (uint)rr10 >= (uint)rr11;
            ctx.V = (((rr10 ^ rr11) & (rr10 ^ rr12)) & (1 << 31)) != 0;
            if(!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33611602, true);
                goto l_0x0200df52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33611584, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33611560, true);
            ctx.R14 = 33611599;
            Recomp.PushActiveCall(33611598);
            Funcs.FUN_0200DF28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33611598)) return;
        l_0x0200df4e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33611584, 2, true);
            // Returns 0 whatever FUN_0200DF28 produced.
            uint rr13 = 0u;
            ctx.N = (int)(rr13) < 0;
            ctx.Z = rr13 == 0;
            ctx.R0 = rr13;
            uint rr14 = ctx.R13;
            uint rr15 = rr14;
            ctx.R3 = Memory.Read32(rr15);
            ctx.R4 = Memory.Read32(rr15+4);
            ctx.R5 = Memory.Read32(rr15+8);
            ctx.R6 = Memory.Read32(rr15+12);
            ctx.R7 = Memory.Read32(rr15+16);
            uint rr16 = Memory.Read32(rr15+20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rr15, 6, false);
            ctx.R13 = rr14 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(rr16, (rr16 & 1) != 0);
            if ((rr16 & ~1u) != target_pc)
            {
                switch (rr16 & ~1u)
                {
                    case 33611590: goto l_0x0200df46;
                    case 33611602: goto l_0x0200df52;
                    case 33611624: goto l_0x0200df68;
                    case 33611640: goto l_0x0200df78;
                }
                if((rr16 & ~1u) - 33611574 < 70)
                    throw Recomp.JumpError("FUN_0200DF34", 33611600, rr16);
                uint rr17 = ctx.R14;
                Recomp.IndirectJump(ctx, rr16);
                Recomp.TailJump(ctx, rr17, target_pc);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((rr16 & 1u) << 5), 0xFF);
            return;
        l_0x0200df52:
            Scheduler.Cycles += CPUTiming.FetchCycles(33611584, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33611532, true);
            ctx.R14 = 33611607;
            Recomp.PushActiveCall(33611606);
            Funcs.FUN_0200DF0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33611606)) return;
        l_0x0200df56:
            Scheduler.Cycles += CPUTiming.FetchCycles(33611584, 4, true);
            // R6 keeps FUN_0200DF0C's result. The second argument then goes to FUN_0200DF18, whose
            // result lands in R7.
            ctx.R6 = ctx.R0;
            uint rr18 = ctx.R4;
            uint rr19 = 0u;
            uint rr20 = rr18+rr19;
            ctx.N = (int)(rr20) < 0;
            ctx.Z = rr20 == 0;
            ctx.C = rr20 < rr18;
            ctx.V = (((~(rr18 ^ rr19)) & (rr18 ^ rr20)) & (1 << 31)) != 0;
            ctx.R0 = rr20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611544, true);
            ctx.R14 = 33611615;
            Recomp.PushActiveCall(33611614);
            Funcs.FUN_0200DF18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33611614)) return;
        l_0x0200df5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33611584, 1, true) + CPUTiming.FetchCycles(33611616, 1, true);
            uint rr21 = ctx.R0;
            // If FUN_0200DF18 returned 0, the remaining calls are skipped and 0 is returned.
            ctx.Z = rr21 == 0;
            ctx.R7 = rr21;
            if(ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33611640, true);
                goto l_0x0200df78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33611616, 2, true);
            // Caps R6 at the second argument using an unsigned compare. With R6 = 40 and R4 = 16,
            // C is set and R6 becomes 16; with R6 = 8 and R4 = 16, C is clear and 8 is kept.
            uint rr22 = ctx.R6;
            uint rr23 = ctx.R4;
            ctx.C = rr22 >= rr23;
            if(!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33611624, true);
                goto l_0x0200df68;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33611616, 1, true);
            ctx.R6 = ctx.R4;
        l_0x0200df68:
            Scheduler.Cycles += CPUTiming.FetchCycles(33611616, 5, true);
            // Calls FUN_0200E468 with R0 = FUN_0200DF18's result, R1 = the first argument and R2 =
            // the capped R6.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            uint rr24 = ctx.R6;
            uint rr25 = 0u;
            uint rr26 = rr24+rr25;
            ctx.N = (int)(rr26) < 0;
            ctx.Z = rr26 == 0;
            ctx.C = rr26 < rr24;
            ctx.V = (((~(rr24 ^ rr25)) & (rr24 ^ rr26)) & (1 << 31)) != 0;
            ctx.R2 = rr26;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904, true);
            ctx.R14 = 33611635;
            Recomp.PushActiveCall(33611634);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33611634)) return;
        l_0x0200df72:
            Scheduler.Cycles += CPUTiming.FetchCycles(33611616, 3, true);
            // Passes the first argument to FUN_0200DF28; R0 from that call is then replaced by R7.
            uint rr27 = ctx.R5;
            uint rr28 = 0u;
            uint rr29 = rr27+rr28;
            ctx.N = (int)(rr29) < 0;
            ctx.Z = rr29 == 0;
            ctx.C = rr29 < rr27;
            ctx.V = (((~(rr27 ^ rr28)) & (rr27 ^ rr29)) & (1 << 31)) != 0;
            ctx.R0 = rr29;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611560, true);
            ctx.R14 = 33611641;
            Recomp.PushActiveCall(33611640);
            Funcs.FUN_0200DF28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33611640)) return;
        l_0x0200df78:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33611616, 2, true);
            // Returns R7, the FUN_0200DF18 result, whether reached after FUN_0200DF28 or directly
            // when that result was 0.
            uint rr30 = ctx.R7;
            uint rr31 = 0u;
            uint rr32 = rr30+rr31;
            ctx.N = (int)(rr32) < 0;
            ctx.Z = rr32 == 0;
            ctx.C = rr32 < rr30;
            ctx.V = (((~(rr30 ^ rr31)) & (rr30 ^ rr32)) & (1 << 31)) != 0;
            ctx.R0 = rr32;
            uint rr33 = ctx.R13;
            uint rr34 = rr33;
            ctx.R3 = Memory.Read32(rr34);
            ctx.R4 = Memory.Read32(rr34+4);
            ctx.R5 = Memory.Read32(rr34+8);
            ctx.R6 = Memory.Read32(rr34+12);
            ctx.R7 = Memory.Read32(rr34+16);
            uint rr35 = Memory.Read32(rr34+20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rr34, 6, false);
            ctx.R13 = rr33 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(rr35, (rr35 & 1) != 0);
            if ((rr35 & ~1u) != target_pc)
            {
                switch (rr35 & ~1u)
                {
                    case 33611590: goto l_0x0200df46;
                    case 33611602: goto l_0x0200df52;
                    case 33611624: goto l_0x0200df68;
                    case 33611640: goto l_0x0200df78;
                }
                if((rr35 & ~1u) - 33611574 < 70)
                    throw Recomp.JumpError("FUN_0200DF34", 33611642, rr35);
                uint rr36 = ctx.R14;
                Recomp.IndirectJump(ctx, rr35);
                Recomp.TailJump(ctx, rr36, target_pc);
            }
            // As in the other exits, CPSR bit 5 is taken from bit 0 of the popped address before
            // returning.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((rr35 & 1u) << 5), 0xFF);
        }
    }
}
