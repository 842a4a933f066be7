/*
 * Saves R4 and the return address on the emulated stack, keeps the argument R0 in R4, and calls
 * FUN_027ECB04. When that call returns 64 in R0, bit R4 is cleared in the halfword at offset 0x534
 * from a base pointer, which is found by two word loads starting at 0x027ec900. Any other result
 * leaves memory untouched. Both paths meet at the epilogue. It restores R4 and the return address,
 * then either returns to the caller or follows the restored R14 as a jump. Resume labels let an
 * interrupted unwind re-enter just after the call or at the epilogue.
 */
using System;

using LibRecomp;
using LibRecomp.ARM7;

using NTRModern;
using NTRModern.ARM7;

#pragma warning disable CS0164, CS0219, CS8981, CA1416, SYSLIB0050, SYSLIB0051, CS9274

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EC8C0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC8C0);
            // Bit 0 is dropped so that a Thumb return address compares equal to the plain entry LR
            // at the end.
            uint _entryLR = ctx.R14 & ~1u;
            // When resuming, control jumps straight to the named label and skips the prologue,
            // because the frame was already pushed before the unwind.
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(0x027EC8CC)) goto L_027EC8CC;
            if (Recomp.TakePendingResume(0x027EC8F8)) goto L_027EC8F8;
            }
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 0x027EC8C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EC8C0); // 027ec8c0
            {
                uint sp = ctx.R13;
                uint ea = (uint)(sp - (uint)(2 * 4) /* 0x8 */);
                Memory.Write32(ea, ctx.R4);
                Memory.Write32((uint)(ea + 4), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2);
                // SP drops by 8 only after both stores, so the frame holds R4 at [SP] and LR at
                // [SP+4], the order the epilogue reads back.
                ctx.R13 = (uint)(sp - (uint)(2 * 4) /* 0x8 */);
                ctx.R4 = (uint)(ctx.R0);
                Scheduler.Cycles += 22;
                // Resolved tail call to FUN_027ECB04
                ctx.R14 = 0x027EC8CC;
                Recomp.PushActiveCall(0x027EC8CC);
                Funcs.FUN_027ECB04(ctx);
                Recomp.PopActiveCall();
                // If an unwind is under way and does not resume here, return at once and let it
                // carry on up the callers.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EC8CC)) return;
            }
            L_027EC8CC:
            Scheduler.Cycles += 8;
            uint cmpRn = ctx.R0;
            uint cmpOp = (uint)64;
            uint cmpRes = (uint)(cmpRn - cmpOp);
            ctx.N = (cmpRes >> 31) != 0;
            ctx.Z = cmpRes == 0;
            ctx.C = cmpRn >= cmpOp;
            // Flags follow a compare of R0 with 64, and only Z decides the branch below.
            ctx.V = ((int)((cmpRn ^ cmpOp) & (cmpRn ^ cmpRes)) < 0);
            if (!ctx.Z) // not eq
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 58;
                ctx.R1 = Loads.Word(0x027ec900);
                ctx.R0 = (uint)(1);
                ctx.R1 = Loads.Word(ctx.R1);
                // Builds a clear-mask. For R4 = 3, ~(1<<3) is 0xFFFFFFF7, and the shift up and
                // down by 16 keeps 0xFFF7, so the AND clears bit 3 alone.
                ctx.R0 = ~Shifter.LSL(ctx.R0, ctx.R4 & 0xff);
                ctx.R1 += (uint)(5 << 8) /* 0x500 */;
                ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 52) /* 0x34 */);
                ctx.R0 <<= 0x10;
                ctx.R0 = ctx.R2 & (ctx.R0 >> 0x10);
                Memory.Write16((uint)(ctx.R1 + 52) /* 0x34 */, (ushort)(ctx.R0));
            }
            L_027EC8F8:
            for (;;)
            {
                Scheduler.Cycles += 10;
                // LDMIA(read)
                uint adrMem = ctx.R13;
                uint adrMemBack = adrMem;
                ctx.R4 = Memory.Read32(adrMemBack);
                ctx.R14 = Memory.Read32((uint)(adrMemBack + 4) /* 0x4 */);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(adrMemBack, 2);
                ctx.R13 = (uint)(adrMem + (uint)(2 * 4) /* 0x8 */);
                uint jmpTgt = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jmpTgt, (jmpTgt & 1) != 0);
                // A restored LR other than the caller's entry LR is followed as a jump. 0x027EC8F8
                // re-runs this epilogue, addresses inside the body from 0x027EC8C2 to 0x027EC8FF
                // raise a jump error, and anything else goes through IndirectJump.
                if ((jmpTgt & ~1u) != _entryLR) // Tail jump
                {
                    if ((jmpTgt & ~1u) == 0x027EC8F8u)
                    {
                        continue;
                    }
                    if ((jmpTgt & ~1u) - 0x027EC8C2u < 0x3Eu)
                    {
                        throw Recomp.JumpError("FUN_027EC8C0", 0x027EC8FCu, jmpTgt);
                    }
                    uint savedLR = ctx.R14;
                    Recomp.IndirectJump(ctx, jmpTgt);
                    Recomp.TailJump(ctx, savedLR, _entryLR);
                }
                break;
            }
            // Clears CPSR bit 5 and copies bit 0 of R14 into it, so a Thumb return address leaves
            // the Thumb state bit set.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
