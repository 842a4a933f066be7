/*
 * Processes one record at R4 and then moves along the chain. It stores R6 into the record, and
 * unless the byte at offset 2 equals 3, it also copies R7, two stack words and fields of the
 * record at R5 into it. When the word at offset 0x34 is zero and the word at SP+0 is nonzero, it
 * sets the byte at offset 0x22 to 1 and calls FUN_037FFAD0 with the record in R0. It ends by
 * loading the next pointer from offset 0x50 into R4 and calling FUN_0380078A, which stops at a
 * zero pointer.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using Memory = NTRModern.ARM7.Memory;
using static RecompiledFuncs.ARM7.Funcs.Original;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x0380074C
        public static void static_1_0380074C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x380074C);
            // When a pending resume at 0x3800788 is taken, the whole body is skipped and execution
            // continues at the pointer advance, which is the call's return point.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x3800788))
            {
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 0x380074C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x380074C);
                }
                Memory.Write16(ctx.R4 + 0x6, (ushort)ctx.R6);
                ctx.R0 = Memory.Read8(ctx.R4 + 0x2);
                ctx.Z = (((ctx.R0) - (0x3))) == 0;
                ctx.N = (((int)((ctx.R0) - (0x3))) < 0);
                ctx.C = ctx.R0 >= 0x3;
                ctx.V = (((int)((uint)((int)ctx.R0 ^ 0x3) & (uint)((int)ctx.R0 ^ (((int)((ctx.R0) - (0x3)))))) < 0));
                // A state byte of 3 skips all the field copies and the call, so the only change to
                // the record is the halfword at offset 6.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                } else
                {
                    Scheduler.Cycles += 46;
                    // The word at SP+4 becomes the halfword at offset 0xE, and the low byte of the
                    // word at SP+8 becomes the byte at offset 0xB.
                    ctx.R0 = (uint)(Loads.Word(ctx.R13 + 0x4));
                    Memory.Write16(ctx.R4 + 0xC, (ushort)ctx.R7);
                    Memory.Write16(ctx.R4 + 0xE, (ushort)ctx.R0);
                    ctx.R0 = (uint)(Loads.Word(ctx.R13 + 0x8));
                    Memory.Write8(ctx.R4 + 0xB, (byte)ctx.R0);
                    ctx.R0 = Memory.Read8(ctx.R5 + 0x1);
                    Memory.Write8(ctx.R4 + 0x4, (byte)ctx.R0);
                    // The three halfwords at R5+0x18, 0x1A and 0x1C are copied in order to
                    // R4+0x28, 0x2A and 0x2C.
                    ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + 0x18));
                    Memory.Write16(ctx.R4 + 0x28, (ushort)ctx.R0);
                    ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + 0x1A));
                    Memory.Write16(ctx.R4 + 0x2A, (ushort)ctx.R0);
                    ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + 0x1C));
                    Memory.Write16(ctx.R4 + 0x2C, (ushort)ctx.R0);
                    ctx.R0 = (uint)(Loads.Word(ctx.R4 + 0x34));
                    ctx.Z = (((ctx.R0) - (0x0))) == 0;
                    ctx.N = (((int)((ctx.R0) - (0x0))) < 0);
                    ctx.C = ctx.R0 >= 0x0;
                    ctx.V = (((int)((uint)((int)ctx.R0 ^ 0x0) & (uint)((int)ctx.R0 ^ (((int)((ctx.R0) - (0x0)))))) < 0));
                    // The call happens only when the word at offset 0x34 is zero and the word at
                    // SP+0 is nonzero; if either test fails, control goes straight to the pointer
                    // advance.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    } else
                    {
                        Scheduler.Cycles += 8;
                        ctx.R0 = (uint)(Loads.Word(ctx.R13 + 0x0));
                        ctx.Z = (((ctx.R0) - (0x0))) == 0;
                        ctx.N = (((int)((ctx.R0) - (0x0))) < 0);
                        ctx.C = ctx.R0 >= 0x0;
                        ctx.V = (((int)((uint)((int)ctx.R0 ^ 0x0) & (uint)((int)ctx.R0 ^ (((int)((ctx.R0) - (0x0)))))) < 0));
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 4;
                        } else
                        {
                            Scheduler.Cycles += 14;
                            ctx.R1 = ctx.R4 + 0x22;
                            ctx.R0 = 0x1;
                            Memory.Write8(ctx.R1, (byte)ctx.R0);
                            // Adding zero copies R4 into R0 as the callee's argument while setting
                            // the flags; C and V always come out clear.
                            var t_01 = ctx.R4;
                            var t_02 = 0x0u;
                            var t_03 = t_01 + t_02;
                            ctx.N = (((int)(t_03)) < 0);
                            ctx.Z = t_03 == 0x0;
                            ctx.C = t_03 < t_01;
                            ctx.V = (((int)(((t_01) ^ (t_03)) & ((t_02) ^ (t_03)))) < 0);
                            ctx.R0 = t_03;
                            Scheduler.Cycles += 4;
                            // The return address has bit 0 set, which marks a Thumb return to
                            // 0x3800788.
                            ctx.R14 = 0x3800789;
                            Recomp.PushActiveCall(0x3800788);
                            Funcs.FUN_037FFAD0(ctx);
                            Recomp.PopActiveCall();
                            // If an unwind is in progress and cannot resume at this call site, the
                            // method returns at once and skips both the advance and the call back
                            // into the loop.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3800788))
                            {
                                return;
                            }
                        }
                    }
                }
            }
            Scheduler.Cycles += 4;
            // Offset 0x50 holds the next record; a zero value makes FUN_0380078A pop its stack
            // frame and return.
            ctx.R4 = (uint)(Loads.Word(ctx.R4 + 0x50));
            Funcs.FUN_0380078A(ctx);
        }
    }
}
