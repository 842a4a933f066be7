/*
 * Reads the low two bits of the word at offset 0x50 of the object whose address is in R0, and uses
 * them to choose what comes back in R0. The two-bit value indexes a table of signed bytes that
 * sits just after the code, and the table entry selects one of four blocks through a computed
 * jump. Block_4 calls FUN_0202E090 and returns its result. Block_6 returns the word at offset
 * 0x5C. Block_7 returns that word, or the word at 0x64 when it is zero. Block_8 returns R1, and
 * every path ends there, copying R1 into R0 and popping the saved R3 and return address.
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
        // 0x0202E0AC: FUN_0202E0AC
        // THUMB function, size=0x34
        public static void FUN_0202E0AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202E0ACu);
            // The return target with its Thumb bit cleared, taken before any call overwrites R14;
            // the final pop compares the popped word with it to tell a normal return from a
            // redirected one.
            uint linkAddr = ctx.R14 & ~1u;

            // With a resume pending, execution restarts at the block that follows the matching
            // call, skipping the cycle charge, the event check and the push, so the final pop
            // reads the frame stored by the earlier run.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202E0C8u)) goto Block_4;
                if (Recomp.TakePendingResume(0x0202E0CCu)) goto Block_5;
                if (Recomp.TakePendingResume(0x0202E0D0u)) goto Block_6;
                if (Recomp.TakePendingResume(0x0202E0D4u)) goto Block_7;
                if (Recomp.TakePendingResume(0x0202E0DCu)) goto Block_8;
            }

            // Cycles are charged before the event check so that the check sees this block's cost;
            // in this function HandleEvents is reached only here at entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0A0u, 6, true);
            Recomp.NoteBlock(ctx, 0x0202E0ACu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E0ACu);
            // 0x0202E0AC  push        {r3, r14}
            {
                // R3 goes to the lower address and R14 above it, the order in which the pop reads
                // them back, and SP is lowered only after both stores.
                uint _addr = ctx.R13 - 8u;
                Memory.Write32(_addr, (uint)ctx.R3);
                Memory.Write32(_addr + 4u, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true);
            }
            ctx.R13 -= 8u;
            // 0x0202E0AE  ldr         r2, [r0, #0x50]
            ctx.R2 = Loads.Word(ctx.R0 + 0x50u);
            // 0x0202E0B0  lsl         r2, r2, #0x1e
            ctx.R2 = ctx.R2 << 30;
            // 0x0202E0B2  lsr         r2, r2, #0x1e
            ctx.R2 = ctx.R2 >> 30;
            // 0x0202E0B4  cmp         r2, #3
            ctx.Z = ctx.R2 - 3u == 0u;
            // Unsigned compare: C is set when R2 >= 3 and Z when R2 equals 3, so the bhi below
            // branches only when R2 is strictly above 3.
            ctx.C = ctx.R2 >= 3u;
            // 0x0202E0B6  bhi         0x202e0dc
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0DCu, true);
                goto Block_8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0A0u, 4, true) + CPUTiming.FetchCycles(0x0202E0C0u, 2, true);
            {
                // Adding zero leaves R2 as the two-bit index and updates only V; the fixed base
                // added next, plus the 6 in the byte load, makes indices 0 to 3 read bytes
                // 0x0202E0C4 to 0x0202E0C7.
                uint _a = ctx.R2;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R2 = _r;
            }
            ctx.R2 = ctx.R2 + 0x0202E0BEu;
            // 0x0202E0BC  ldrb        r2, [r2, #6]
            ctx.R2 = Memory.Read8(ctx.R2 + 6u);
            // 0x0202E0BE  lsl         r2, r2, #0x10
            ctx.R2 = ctx.R2 << 16;
            // 0x0202E0C0  asr         r2, r2, #0x10
            {
                // Shifting left 16 and then arithmetically right 16 sign-extends the low
                // half-word, so a loaded byte such as 0x0A comes back as 0x0A; C takes bit 15, the
                // last bit shifted out.
                uint _result = (uint)((int)ctx.R2 >> 16);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = (ctx.R2 & 0x8000u) != 0;
                ctx.R2 = _result;
            }
            // 0x0202E0C2  add         pc, r2
            {
                // The target is this instruction's address plus 4 plus the offset, with the Thumb
                // bit masked off. For example, an offset of 0x02 gives 0x0202E0C8 (Block_4) and
                // 0x16 gives 0x0202E0DC (Block_8); any target that is not one of the four blocks
                // throws.
                uint _bt = 0x0202E0C6u + ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bt, true);
                switch (_bt & ~1u)
                {
                    case 0x0202E0C8u: goto Block_4;
                    case 0x0202E0D0u: goto Block_6;
                    case 0x0202E0D4u: goto Block_7;
                    case 0x0202E0DCu: goto Block_8;
                    default: throw Recomp.SwitchError("FUN_0202E0AC", 0x0202E0C2u, _bt);
                }
            }

        Block_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0C0u, 2, true);
            // 0x0202E0C8  bl          0x202e090
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E090u, true);
            // Bit 0 of R14 marks a Thumb return. 0x0202E0CC is also the address that a pending
            // resume uses to re-enter at Block_5.
            ctx.R14 = 0x0202E0CDu;
            Recomp.PushActiveCall(0x0202E0CCu);
            Funcs.FUN_0202E090(ctx);
            Recomp.PopActiveCall();
            // If an unwind cannot resume here, the function returns without popping, so the pushed
            // frame stays on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E0CCu)) return;

        Block_5:
            // 0x0202E0CE  b           0x202e0dc
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0DCu, true);
            // Block_4 falls through to here, so the R0 left by FUN_0202E090 is copied to R1 and
            // becomes the result when Block_8 moves R1 back into R0.
            ctx.R1 = ctx.R0;
            goto Block_8;

        Block_6:
            // 0x0202E0D0  ldr         r1, [r0, #0x5c]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0C0u, 2, true);
            // The word at offset 0x5C of the object is the value returned on this path.
            ctx.R1 = Loads.Word(ctx.R0 + 0x5Cu);
            // 0x0202E0D2  b           0x202e0dc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0DCu, true);
            goto Block_8;

        Block_7:
            // 0x0202E0D4  ldr         r1, [r0, #0x5c]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0C0u, 3, true);
            ctx.R1 = Loads.Word(ctx.R0 + 0x5Cu);
            // 0x0202E0D6  cmp         r1, #0
            ctx.Z = ctx.R1 == 0u;
            // A nonzero word from offset 0x5C is returned as it is; only when it is zero is the
            // word at 0x64 loaded instead.
            if (!ctx.Z)
            {
                // 0x0202E0D8  bne         0x202e0dc
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0DCu, true);
            }
            else
            {
                // 0x0202E0DA  ldr         r1, [r0, #0x64]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0C0u, 1, true);
                ctx.R1 = Loads.Word(ctx.R0 + 0x64u);
            }

        Block_8:
            // 0x0202E0DC  add         r0, r1, #0
            Scheduler.Cycles += 1;        // internal cycle
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E0C0u, 2, true);
            {
                // R0 = R1 + 0 sets N and Z from the returned value; C and V always end up clear
                // because nothing is added.
                uint _a = ctx.R1;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202E0DE  pop         {r3, r15}
            {
                // R3 and the return word are read from SP and SP+4, and then SP rises by 8,
                // undoing the push.
                uint _addr = ctx.R13;
                ctx.R3 = Memory.Read32(_addr);
                uint _wb = Memory.Read32(_addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                ctx.R13 = _addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_wb, (_wb & 1u) != 0);
                // A return word that differs from the entry link address is handled as a jump: a
                // block of this function is re-entered directly, any other address from 0x0202E0AE
                // to 0x0202E0DF throws, and anything else leaves through IndirectJump and then
                // TailJump.
                if ((_wb & ~1u) != linkAddr)
                {
                    if ((_wb & ~1u) == 0x0202E0C8u) goto Block_4;
                    if ((_wb & ~1u) == 0x0202E0D0u) goto Block_6;
                    if ((_wb & ~1u) == 0x0202E0D4u) goto Block_7;
                    if ((_wb & ~1u) == 0x0202E0DCu) goto Block_8;
                    // The unsigned subtraction wraps addresses below 0x0202E0AE to large values,
                    // so a single compare checks both bounds; for example, 0x0202E0B0 gives 2 and
                    // throws.
                    if ((_wb & ~1u) - 0x0202E0AEu < 0x32u) throw Recomp.JumpError("FUN_0202E0AC", 0x0202E0DEu, _wb);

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
