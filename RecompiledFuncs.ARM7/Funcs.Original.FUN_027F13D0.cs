/*
 * Updates counters for the record at R0 in a structure reached through the pointer stored at
 * address 41882672. It adds the low byte of the halfword at R0+4 to the word at offset 1352, lets
 * bit 1 of the halfword at R0 pick which counters go up by one, and then clears the halfword at
 * offset 1108. It returns through R14, handing off to IndirectJump and TailJump if R14 differs
 * from the entry return point.
 */
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F13D0(LibRecomp.RecompContext ctx)
        {
            // Recomp references
            // Direct: (none)
            // Indirect: (none)
            // Tables: (none)
            Recomp.NoteEntry(41882576);
            uint lr = ctx.R14 & 0xFFFFFFFEu;
            {
                Scheduler.Cycles += 138L;
                Recomp.NoteBlock(ctx, 41882576);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41882576);
                }

                ctx.R2 = Loads.Word(41882672);
                ctx.R1 = Loads.Halfword(ctx.R0 + 4);
                ctx.R3 = Loads.Word(ctx.R2);
                // Only the low byte counts: a halfword of 0x0305 adds 5 to the word at offset
                // 1352.
                ctx.R1 = ctx.R1 & 0xFFu;
                ctx.R2 = Loads.Word(ctx.R3 + 1352u);
                ctx.R1 = ctx.R2 + ctx.R1;
                Memory.Write32(ctx.R3 + 1352u, ctx.R1);
                ctx.R0 = Loads.Halfword(ctx.R0);
                // R1 is zeroed here and written out at the end as the cleared halfword.
                ctx.R1 = 0u;
                uint _and = ctx.R0 & 2u;
                ctx.N = (int)(_and) < 0;
                ctx.Z = _and == 0u;
                // Z is not touched again until the stores finish. Either both words at 1344 and
                // 1360 are incremented (bit 1 clear), or only the word at 1348 is (bit 1 set).
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Loads.Word(ctx.R3 + 1344u);
                }

                if (ctx.Z)
                {
                    ctx.R0 = ctx.R0 + 1u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write32(ctx.R3 + 1344u, ctx.R0);
                }

                if (ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Loads.Word(ctx.R3 + 1360u);
                }
                if (ctx.Z)
                {
                    ctx.R0 = ctx.R0 + 1u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write32(ctx.R3 + 1360u, ctx.R0);
                }

                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Loads.Word(ctx.R3 + 1348u);
                }
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R0 + 1u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write32(ctx.R3 + 1348u, ctx.R0);
                }

                // The pointer is reloaded from address 41882672 before the final store at offset
                // 1108 (1024 + 84).
                ctx.R0 = Loads.Word(41882672);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 + 1024u;
                Memory.Write16(ctx.R0 + 84u, (ushort)ctx.R1);
                uint _jmpTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jmpTarget, (_jmpTarget & 1u) != 0);
                if ((_jmpTarget & 0xFFFFFFFEu) != lr)
                {
                    // A return address in the 94 bytes starting two past the entry cannot be
                    // continued here and throws.
                    if ((_jmpTarget & 0xFFFFFFFEu) - 41882578u < 94u)
                    {
                        throw Recomp.JumpError("FUN_027F13D0", 0x027F142Cu, _jmpTarget);
                    }
                    uint _savedLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _jmpTarget);
                    Recomp.TailJump(ctx, _savedLR, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14) & 1u) << 5), 0xFF);
            }
        }
    }
}
