/*
 * Runs a short guest routine on the emulated ARM9 registers in ctx. It saves R4 and the link
 * register on the emulated stack and treats R0 as a pointer to a structure whose words at offsets
 * 8, 0xC and 0x10 decide which callees run. Each outgoing call records its return point with
 * PushActiveCall. If an unwind passes through and this function cannot resume, it returns early. A
 * later entry with a pending resume for one of these points jumps straight to the matching label
 * and skips the prologue.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Original address: 0x0201FE48; Original size: 0x34 bytes
        /// </summary>
        public static void FUN_0201FE48(RecompContext ctx)
        {
            uint returnAddr;
            Recomp.NoteEntry(0x0201FE48);
            // Bit 0 of R14 only marks Thumb state, so it is masked off here. The epilogues compare
            // the popped return address with this value to tell a plain return from a jump
            // elsewhere.
            uint retaddr = ctx.R14 & ~1u;
            // Resume points are checked before any cycle accounting, so a resumed entry neither
            // charges the prologue fetch nor pushes a second frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201fe56)) goto L0;
                if (Recomp.TakePendingResume(0x0201fe62)) goto L1;
                if (Recomp.TakePendingResume(0x0201fe74)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fe40u, 5, true);
            Recomp.NoteBlock(ctx, 0x0201FE48u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FE48u);
            {
                // Pushes R4 at the lower address and R14 above it, lowering R13 by 8. Both
                // epilogues read the pair back from the same offsets.
                uint n = ctx.R13; uint addr = n - 0x00000008u;
                Memory.Write32(addr + 0x0, ctx.R4); Memory.Write32(addr + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = n - 0x00000008u;
            }
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4 + 0x00000008u);
            {
                // This compares with zero, so Z is set exactly when the word at R4+8 is zero. C is
                // always set and V always clear because the subtrahend is 0.
                uint a = ctx.R0; uint b = 0x00000000u; uint r = a - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // A zero word skips both calls and goes straight to the epilogue at L2.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201fe74, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fe40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020209E0u, true);
            // The link value has bit 0 set so the return lands in Thumb state, while
            // PushActiveCall and TryResumeAt use the even address 0x0201FE56.
            ctx.R14 = 0x0201fe57u;
            Recomp.PushActiveCall(0x0201fe56);
            Funcs.FUN_020209E0(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that does not resume here, this returns at once and
            // leaves the frame pushed above on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201fe56)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fe40u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 0x0000000cu);
            {
                uint a = ctx.R1; uint b = 0x00000000u; uint r = a - b;
                ctx.Z = r == 0; ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // When the word at R4+0xC is zero, control falls to L1. Otherwise the else branch
            // clears offset 8 of the structure R1 points to and returns.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201fe62, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201fe40u, 2, true) + CPUTiming.FetchCycles(0x0201fe60u, 1, true);
                ctx.R0 = 0x00000000u; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                Memory.Write32(ctx.R1 + 0x00000008u, ctx.R0);
                uint n = ctx.R13; uint addr = n;
                ctx.R4 = Memory.Read32(addr + 0x0);
                returnAddr = Memory.Read32(addr + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = n + 0x00000008u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0);
                if ((returnAddr & ~1u) != retaddr)
                {
                    switch (returnAddr & ~1u)
                    {
                        case 0x0201fe62: goto L1;
                        case 0x0201fe74: goto L2;
                    }
                    // The unsigned subtraction throws only for 0x0201FE4A through 0x0201FE7B. For
                    // example, 0x0201FE50 gives 6 and throws, while an address below 0x0201FE4A
                    // wraps to a huge value and goes to IndirectJump.
                    if ((returnAddr & ~1u) - 0x0201FE4A < 0x32) throw Recomp.JumpError("FUN_0201FE48", 0x0201FE60, returnAddr);
                    uint li = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddr);
                    Recomp.TailJump(ctx, li, retaddr);
                }
                // Replaces CPSR bit 5, the Thumb state bit, with bit 0 of the return address and
                // keeps every other bit.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnAddr & 0x1u) << 5), 0xFF);
                return;
            }
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201fe60u, 9, true);
            ctx.R1 = Loads.Word(ctx.R4 + 0x00000010u);
            ctx.R0 = 0x00000024u;
            // R0 becomes index * 0x24 + 0x0211F460 + 0xC, where the index is the word at R4+0x10.
            // An index of 2 gives 0x0211F4B4. The multiply wraps modulo 2^32 and sets no flags.
            uint mul = ctx.R1 * ctx.R0;
            ctx.R0 = mul;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201fe78);
            ctx.R2 = 0x0211F460u;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R2 + ctx.R0;
            {
                uint a = ctx.R0; uint b = 0x0000000cu; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEB4u, true);
            ctx.R14 = 0x0201fe75u;
            Recomp.PushActiveCall(0x0201fe74);
            Funcs.FUN_0201AEB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201fe74)) return;
        L2:
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201fe60u, 1, true);
                uint n = ctx.R13; uint addr = n;
                ctx.R4 = Memory.Read32(addr + 0x0);
                returnAddr = Memory.Read32(addr + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = n + 0x00000008u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0);
                if ((returnAddr & ~1u) != retaddr)
                {
                    switch (returnAddr & ~1u)
                    {
                        case 0x0201fe62:
                            goto L1;
                        // A popped return of 0x0201FE74 re-enters this same epilogue, so the loop
                        // pops another eight-byte frame before checking again.
                        case 0x0201fe74: continue;
                    }
                    if ((returnAddr & ~1u) - 0x0201FE4A < 0x32) throw Recomp.JumpError("FUN_0201FE48", 0x0201FE74, returnAddr);
                    uint li = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddr);
                    Recomp.TailJump(ctx, li, retaddr);
                }
                break;
            } while (true);
            // Thumb state follows bit 0 of the popped return address, as on the early-return path.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnAddr & 0x1u) << 5), 0xFF);
        }
    }
}
