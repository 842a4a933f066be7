/*
 * Checks the word at offset 28 of the structure at 0x0227b4c0. Only when it equals 2 does the code
 * clear the halfword at offset 16, set the word to 3 and return 1 in R0; otherwise memory is
 * untouched and 0 is returned. R0 keeps the structure base into the shared tail so the stores can
 * address it. Return goes through LR in Thumb style, with the CPSR Thumb bit taken from bit 0 of
 * the target.
 */
namespace RecompiledFuncs.ARM9;

using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D7874(RecompContext ctx)
        {
            NoteEntry(0x020D7874);
            // Return address with the Thumb bit cleared; a return target that differs from it is
            // handled as a jump rather than a plain return.
            uint _return_addr = ctx.R14 & ~1u;
            // A pending resume at 0x020d7880 skips the compare and enters the store tail directly.
            if (!(HasPendingResume && TakePendingResume(0x020d7880)))
            {
                // Fetch cycles are charged and due scheduler events are handled before this block
                // touches memory.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d7860, 4, true);
                NoteBlock(ctx, 0x020d7874);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020d7874);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d788c);

                ctx.R0 = 0x0227b4c0;
                // Reads 0x0227b4dc (0x0227b4c0 + 28).
                ctx.R1 = Word(ctx.R0 + 28);
                {
                    uint _v1 = ctx.R1;
                    const uint _v2 = 2;
                    uint _v3 = _v1 - _v2;
                    // CMP R1, #2: Z is set only when the word is 2 (2 - 2 = 0). C is the unsigned
                    // no-borrow result and V the signed overflow.
                    ctx.Z = _v3 == 0; ctx.C = _v1 >= _v2; ctx.V = ((_v1 ^ _v2) & (_v1 ^ _v3)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7880, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d7860, 2, true);

                    ctx.R0 = 0;
                    ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; // MOV updates flags

                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    // On a mismatched target, the tail label loops back into this code and any
                    // other address inside this function raises JumpError. An outside address runs
                    // as an indirect jump followed by a tail return to the caller.
                    if ((_target & ~1u) != _return_addr)
                    {
                        if ((_target & ~1u) == 0x020d7880) goto L_020d7880;
                        if ((_target & ~1u) >= 0x020d7876 && (_target & ~1u) < 0x020d7890) throw JumpError("FUN_020D7874", 0x020d787e, _target);
                        var _ret = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _ret, _return_addr);
                    }
                    // CPSR bit 5 is the Thumb state bit; it is copied from bit 0 of LR, so an odd
                    // return address stays in Thumb mode.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xff);
                    return;
                }
            }

        L_020d7880:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d7880, 6, true);

                ctx.R1 = 0;
                // The halfword at offset 16 is cleared before the state word moves from 2 to 3.
                Memory.Write16(ctx.R0 + 16, (ushort)ctx.R1);
                ctx.R1 = 3;
                Memory.Write32(ctx.R0 + 28, ctx.R1);
                uint v1 = 1;
                ctx.N = (int)v1 < 0; ctx.Z = v1 == 0; // MOV updates flags
                // Flags come from the constant 1, so N and Z end up clear with R0 = 1.
                ctx.R0 = v1;

                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != _return_addr)
                {
                    if ((_target & ~1u) == 0x020d7880) continue;
                    if ((_target & ~1u) >= 0x020d7876 && (_target & ~1u) < 0x020d7890) throw JumpError("FUN_020D7874", 0x020d788a, _target);
                    var _ret = ctx.R14;
                    IndirectJump(ctx, _target);
                    TailJump(ctx, _ret, _return_addr);
                }
                break;
            } while (true);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xff);
        }
    }
}
