/*
 * Builds two big-endian 16-bit values from the first four bytes at R0, stores them as halfwords at
 * R1 and R1+2, then copies the next 508 bytes from R0+4 one at a time to R1+4 onward. R4 and R5
 * are pushed on the emulated stack at entry and popped before the return through R14. Each block
 * adds its cost to Scheduler.Cycles, and pending events are serviced whenever that count reaches
 * Scheduler.NextEvent. A pending resume at the copy loop's head skips the prologue, so the
 * registers must already hold the loop's state.
 */
using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020DCB80(RecompContext ctx)
            {
                Recomp.NoteEntry((uint)0x20DCB80);
                // Return address seen at entry, with the Thumb bit cleared; the exit compares the
                // final jump target against it to tell a normal return from a jump elsewhere.
                uint thumbMode = ctx.R14 & 0xFFFFFFFEu;
                // A resume at 0x20DCBA8 enters the copy loop with R0, R1, R2 and R5 as they are,
                // skipping the push and the halfword conversion.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume((uint)0x20DCBA8))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x20DCB80, 16, true) + CPUTiming.FetchCycles((uint)0x20DCBA0, 4, true);
                    Recomp.NoteBlock(ctx, (uint)0x20DCB80);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, (uint)0x20DCB80);

                    {
                            ctx.R0 = ctx.R0;
                            ctx.R1 = ctx.R1;
                            ctx.R2 = ctx.R2;
                            // Descending push: SP drops by 8, R4 goes to the new SP and R5 above
                            // it, and the pop after the loop reads them back from the same two
                            // slots.
                            uint __ldmstmBase = ctx.R13;
                            ctx.R13 = __ldmstmBase - (uint)(8);
                            Memory.Write32(__ldmstmBase - 8, ctx.R4);
                            Memory.Write32(__ldmstmBase - 4, ctx.R5);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldmstmBase - 8, 2, true);
                    }

                    ctx.R0 = ctx.R0;
                    ctx.R1 = ctx.R1;
                    ctx.R2 = ctx.R2;
                    // Bytes 0 and 1 form one big-endian halfword: byte 0 shifted left 8 is stored,
                    // read back, and byte 1 is added, so 0x12 and 0x34 give 0x1234 at R1.
                    ctx.R2 = Memory.Read8(ctx.R0);
                    ctx.R5 = 0;
                    ctx.R2 = ctx.R2 << 8;
                    Memory.Write16(ctx.R1, (ushort)(ctx.R2));
                    ctx.R3 = Loads.Halfword(ctx.R1);
                    ctx.R2 = Memory.Read8((uint)(ctx.R0 + 1));
                    ctx.R2 = ctx.R3 + ctx.R2;
                    Memory.Write16(ctx.R1, (ushort)(ctx.R2));
                    // Bytes 2 and 3 are combined the same way into the halfword at R1+2, and R0
                    // then moves past the four bytes used.
                    ctx.R2 = Memory.Read8((uint)(ctx.R0 + 2));
                    ctx.R2 = ctx.R2 << 8;
                    Memory.Write16((uint)(ctx.R1 + 2), (ushort)(ctx.R2));
                    ctx.R2 = (uint)(ctx.R0 + 3);
                    ctx.R3 = Loads.Halfword((uint)(ctx.R1 + 2));
                    ctx.R2 = Memory.Read8(ctx.R2);
                    ctx.R0 = (uint)(ctx.R0 + 4);
                    ctx.R2 = ctx.R3 + ctx.R2;
                    Memory.Write16((uint)(ctx.R1 + 2), (ushort)(ctx.R2));
                    // Loop bound 0x7F << 2 = 508; R5, cleared above, is the byte index into the
                    // destination.
                    ctx.R2 = 0x7F;
                    ctx.R2 = ctx.R2 << 2;
                }
                for (; ; )
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x20DCBA0, 7, true);
                    Recomp.NoteBlock(ctx, (uint)0x20DCBA8);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, (uint)0x20DCBA8);
                    ctx.R0 = ctx.R0;
                    ctx.R1 = ctx.R1;
                    ctx.R2 = ctx.R2;
                    ctx.R3 = ctx.R3;
                    // Copies one byte from R0 to R1+4+R5, then advances both the source pointer
                    // and the index.
                    ctx.R4 = Memory.Read8(ctx.R0);
                    ctx.R3 = ctx.R1 + ctx.R5;
                    ctx.R5 = (uint)(ctx.R5 + 1);
                    ctx.R0 = (uint)(ctx.R0 + 1);
                    Memory.Write8((uint)(ctx.R3 + 4), (byte)(ctx.R4));

                    {
                            // Flags of R5 - R2; N != V below means R5 < 508 as a signed compare,
                            // so R5 = 507 gives -1 (N set, V clear) and loops again, while R5 =
                            // 508 gives 0 and leaves.
                            uint __uint = ctx.R5, __uimm = ctx.R2, __tmp = __uint - __uimm;
                            ctx.N = (int)(__tmp) < 0;
                            ctx.Z = (__tmp) == 0;
                            ctx.C = __uint >= __uimm;
                            ctx.V = (int)((__uint ^ __uimm) & (__uint ^ __tmp)) < 0;
                    }

                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x20DCBA8, true);
                        continue;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)0x20DCBA0, 2, true);

                    {
                            ctx.R4 = ctx.R4;
                            ctx.R5 = ctx.R5;
                            // Pops R4 and R5 from the two slots written at entry and raises SP by
                            // 8 again.
                            uint __ldmstmBase = ctx.R13;
                            ctx.R4 = Memory.Read32(__ldmstmBase);
                            ctx.R5 = Memory.Read32(__ldmstmBase + 4);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldmstmBase, 2, false);
                            ctx.R13 = __ldmstmBase + (uint)(8);
                    }

                    ctx.R4 = ctx.R4;
                    ctx.R5 = ctx.R5;
                    uint __jumpTarget = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget, (__jumpTarget & 1u) != 0);
                    // Any other target is dispatched: the loop head is re-entered directly, any
                    // other address in 0x20DCB82..0x20DCBB9 raises JumpError, and outside
                    // addresses go through IndirectJump and TailJump. The unsigned subtraction
                    // makes targets below 0x20DCB82 wrap high and fail that range test.
                    if ((__jumpTarget & 0xFFFFFFFEu) != (thumbMode & ~1u))
                    {
                        if ((__jumpTarget & 0xFFFFFFFEu) == (0x20DCBA8u & ~1u)) { continue; }
                        if ((uint)((__jumpTarget & 0xFFFFFFFEu) - 0x20DCB82u) < 0x38u) { throw Recomp.JumpError("FUN_020DCB80", (uint)(0x20DCB80 + 56), __jumpTarget); }
                        { uint __saveLR = ctx.R14; Recomp.IndirectJump(ctx, __jumpTarget); Recomp.TailJump(ctx, __saveLR, thumbMode); }
                    }
                    break;
                }
                // Bit 5 is cleared and replaced by bit 0 of R14, so a return address ending in 1
                // leaves the Thumb flag set and one ending in 0 leaves it clear.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFFu);
            }
        }
    }
}
