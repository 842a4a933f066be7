/*
 * Takes an object pointer in R0, writes a constant word at its start, and passes the address 32
 * bytes into it to FUN_0206B3C4. It then clears the two low bits of the halfword at offset 12 and
 * returns the same pointer in R0. R4 holds the pointer across the call, and the caller's R4 is
 * saved with the link register on the guest stack and restored at the end. A pending resume at the
 * call's return address skips the prologue and the call and continues with the bit updates. Each
 * instruction's cycles are charged to the scheduler.
 */
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206C0A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206C0A4);
            // Bit 0 of LR only marks Thumb state, so it is masked off before comparing with the
            // address popped at the end.
            var returnAddress = ctx.R14 & ~1u;
            // When resuming at 0x0206C0B4, everything up to and including the call is skipped, and
            // the code after it reads R4, which the skipped block would have set.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0206C0B4))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C0A0, 8, true);
                Recomp.NoteBlock(ctx, 0x0206C0A4);
                // Pending scheduler events run before the block once the cycle count reaches the
                // next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206C0A4);
                }
                {
                    var t0 = ctx.R13;
                    var t1 = t0 - 8;
                    Memory.Write32(t1, ctx.R4);
                    Memory.Write32(t1 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, true);
                    ctx.R13 = t0 - 8;
                }
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C0D4);
                // A constant read from the literal pool at 0x0206C0D4 becomes the object's first
                // word.
                ctx.R0 = 34605484u;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = ctx.R4;
                {
                    var t2 = ctx.R0;
                    var t3 = 32u;
                    var t4 = t2 + t3;
                    ctx.N = (int)t4 < 0;
                    ctx.Z = t4 == 0u;
                    ctx.C = t4 < t2;
                    ctx.V = (int)((t2 ^ t4) & (t3 ^ t4)) < 0;
                    ctx.R0 = t4;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B3C4, true);
                // Bit 0 set in the return address marks the caller as Thumb code.
                ctx.R14 = 0x0206C0B5;
                Recomp.PushActiveCall(0x0206C0B4);
                Funcs.FUN_0206B3C4(ctx);
                Recomp.PopActiveCall();
                // While the stack is unwinding and this frame is not the resume target, the
                // function returns without running the rest.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C0B4))
                {
                    return;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C0A0, 6, true) + CPUTiming.FetchCycles(0x0206C0C0, 10, true);
            // Example: 0x0007 becomes 0x0005 once bit 1 is cleared. R2 is then 0x0004, and bit 1,
            // now 0, is copied into bit 0, so 0x0004 is stored. Both low bits always end cleared.
            ctx.R1 = Loads.Halfword(ctx.R4 + 12);
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 12, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 12);
            ctx.R0 = 1u;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 & ~ctx.R0;
            ctx.R0 = ctx.R1 << 30;
            ctx.R1 = ctx.R0 >> 31;
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write16(ctx.R4 + 12, (ushort)ctx.R0);
            // Adding zero copies the object pointer into R0 as the return value and sets the flags
            // from it.
            var t5 = ctx.R4;
            var t6 = 0u;
            var t7 = t5 + t6;
            ctx.N = (int)t7 < 0;
            ctx.Z = t7 == 0u;
            ctx.C = t7 < t5;
            ctx.V = (int)((t5 ^ t7) & (t6 ^ t7)) < 0;
            ctx.R0 = t7;
            uint t10;
            {
                var t8 = ctx.R13;
                var t9 = t8;
                ctx.R4 = Memory.Read32(t9);
                t10 = Memory.Read32(t9 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t9, 2, false);
                ctx.R13 = t8 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(t10, (t10 & 1) != 0);
                // A popped address other than the entry LR sends control elsewhere. Targets inside
                // this function raise an error, and any other target is run indirectly and then
                // followed by a tail jump to the original return address.
                if ((t10 & ~1u) != returnAddress)
                {
                    // The unsigned subtraction wraps for lower addresses, so only 0x0206C0A6
                    // through 0x0206C0D7 match.
                    if ((t10 & ~1u) - 0x0206C0A6 < 0x32)
                    {
                        throw Recomp.JumpError("FUN_0206C0A4", 0x0206C0D2, t10);
                    }
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, t10);
                    Recomp.TailJump(ctx, lr, returnAddress);
                }
            }
            // Bit 5 of CPSR is taken from bit 0 of the return address, so the instruction set
            // matches the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((t10 & 0x1) << 5), 0xFF);
        }
    }
}
