/*
 * Tests bit 2 of the word at offset 0x50 of the object whose address is in R0, and makes exactly
 * one of two calls. When the bit is set, FUN_020D0E00 receives the object address plus 0x6C; when
 * it is clear, FUN_02006EB4 receives the object address plus 8. Each path has its own pop, Block_1
 * or Block_3, which restores R3 and returns, so one pass runs only one of the calls. Pending
 * resumes re-enter after the matching call, or at the start of the bit-clear path.
 */
using RecompContext = LibRecomp.RecompContext;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x0202E10C: FUN_0202E10C
        // THUMB function, size=0x1A
        public static void FUN_0202E10C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202E10Cu);
            uint linkAddr = ctx.R14 & ~1u;

            // 0x0202E11C resumes after FUN_020D0E00, 0x0202E124 resumes after FUN_02006EB4, and
            // 0x0202E11E restarts the bit-clear path before its add.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202E11Cu)) goto Block_1;
                if (Recomp.TakePendingResume(0x0202E11Eu)) goto Block_2;
                if (Recomp.TakePendingResume(0x0202E124u)) goto Block_3;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E100u, 5, true);
            Recomp.NoteBlock(ctx, 0x0202E10Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E10Cu);
            // 0x0202E10C  push        {r3, r14}
            {
                uint _addr = ctx.R13 - 8u;
                Memory.Write32(_addr, (uint)ctx.R3);
                Memory.Write32(_addr + 4u, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true);
            }
            ctx.R13 -= 8u;
            // 0x0202E10E  ldr         r1, [r0, #0x50]
            ctx.R1 = Loads.Word(ctx.R0 + 0x50u);
            // 0x0202E110  lsl         r1, r1, #0x1d
            ctx.R1 = ctx.R1 << 29;
            // 0x0202E112  lsr         r1, r1, #0x1f
            {
                // The lsl 29 moves bit 2 to bit 31 and the lsr 31 brings it down alone, so a word
                // of 0x4 gives 1 and 0x3 gives 0. Only Z is updated, and the beq below reads it.
                uint _result = ctx.R1 >> 31;
                ctx.Z = _result == 0;
                ctx.R1 = _result;
            }
            // 0x0202E114  beq         0x202e11e
            if (ctx.Z)
            {
                // Bit 2 is clear, so execution continues at Block_2 with R0 still holding the
                // object address.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E11Eu, true);
                goto Block_2;
            }

            // 0x0202E116  add         r0, #0x6c
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E100u, 3, true);
            {
                // R0 = object + 0x6C is the argument to FUN_020D0E00.
                uint _a = ctx.R0;
                uint _b = 0x6Cu;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202E118  bl          0x20d0e00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0E00u, true);
            ctx.R14 = 0x0202E11Du;
            Recomp.PushActiveCall(0x0202E11Cu);
            Funcs.FUN_020D0E00(ctx);
            Recomp.PopActiveCall();
            // If an unwind cannot resume here, the function returns with the pushed frame still on
            // the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E11Cu)) return;

        Block_1:
            // 0x0202E11C  pop         {r3, r15}
            Scheduler.Cycles += 1;        // internal cycle
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E100u, 1, true);
            {
                uint _addr = ctx.R13;
                ctx.R3 = Memory.Read32(_addr);
                uint _wb = Memory.Read32(_addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                ctx.R13 = _addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_wb, (_wb & 1u) != 0);
                // Besides the normal return, only 0x0202E11E (Block_2) is re-entered directly;
                // other addresses from 0x0202E10E to 0x0202E125 throw.
                if ((_wb & ~1u) != linkAddr)
                {
                    if ((_wb & ~1u) == 0x0202E11Eu) goto Block_2;
                    if ((_wb & ~1u) - 0x0202E10Eu < 0x18u) throw Recomp.JumpError("FUN_0202E10C", 0x0202E11Cu, _wb);

                    {
                        uint _linkReg = ctx.R14;
                        Recomp.IndirectJump(ctx, _wb);
                        Recomp.TailJump(ctx, _linkReg, linkAddr);
                    }
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_wb & 1u) << 5), 0xFF);
                return;
            }

        // Block_2 is reached from the beq, from a pending resume at 0x0202E11E, or from a pop
        // whose return word is 0x0202E11E; the add uses whatever R0 holds at that point.
        Block_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E100u, 1, true) + CPUTiming.FetchCycles(0x0202E120u, 2, true);
            // 0x0202E11E  add         r0, #8
            {
                // R0 = R0 + 8 is the argument to FUN_02006EB4; on the beq path this is the object
                // address plus 8.
                uint _a = ctx.R0;
                uint _b = 0x8u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202E120  bl          0x2006eb4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006EB4u, true);
            // 0x0202E124, the address after this call, is where a pending resume re-enters at
            // Block_3.
            ctx.R14 = 0x0202E125u;
            Recomp.PushActiveCall(0x0202E124u);
            Funcs.FUN_02006EB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E124u)) return;

        Block_3:
            // 0x0202E124  pop         {r3, r15}
            Scheduler.Cycles += 1;        // internal cycle
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E120u, 1, true);
            {
                // This pop follows the same redirect and range rules as the one in Block_1, with
                // its fetch charged from 0x0202E120.
                uint _addr = ctx.R13;
                ctx.R3 = Memory.Read32(_addr);
                uint _wb = Memory.Read32(_addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                ctx.R13 = _addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_wb, (_wb & 1u) != 0);
                if ((_wb & ~1u) != linkAddr)
                {
                    if ((_wb & ~1u) == 0x0202E11Eu) goto Block_2;
                    if ((_wb & ~1u) - 0x0202E10Eu < 0x18u) throw Recomp.JumpError("FUN_0202E10C", 0x0202E124u, _wb);

                    {
                        uint _linkReg = ctx.R14;
                        Recomp.IndirectJump(ctx, _wb);
                        Recomp.TailJump(ctx, _linkReg, linkAddr);
                    }
                }

                // CPSR bit 5 (0x20) is the Thumb state bit, and it is reloaded from bit 0 of the
                // return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_wb & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
