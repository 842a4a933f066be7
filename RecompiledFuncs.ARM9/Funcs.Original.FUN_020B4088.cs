/*
 * Adds the value in R1 to the low 10 bits of each 16-bit entry in a table, wrapping within those
 * 10 bits and keeping the upper 6, by running emulated Thumb code on a RecompContext. R0 points to
 * a structure whose word at +8 points to a header. The word at +8 of that header gives the table's
 * size in bytes, and the entries start 12 bytes into the header. R4–R6 and the return address are
 * pushed on the emulated stack and popped at the end, where the popped address either ends the
 * call or is dispatched as a jump. Cycle costs are added to the Scheduler, and due events are
 * handled at each block start.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020B4088(RecompContext ctx)
            {
                // Return address without the Thumb bit; the final pop compares against it to tell
                // a plain return from any other jump.
                uint _bx = ctx.R14 & ~1u;
                Recomp.NoteEntry(0x020B4088); // Entry: FUN_020B4088
                // Resuming from a pending resume point
                if (Recomp.HasPendingResume)
                {
                    // A resumed call enters the saved block directly, skipping the push and the
                    // table setup.
                    if (Recomp.TakePendingResume(0x020B409A))
                        goto loc_020B409A;
                    if (Recomp.TakePendingResume(0x020B40B4))
                        goto loc_020B40B4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4080, 9, thumb: true);
                Recomp.NoteBlock(ctx, 0x020B4088);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020B4088);
                uint sp = ctx.R13;
                ctx.R13 -= 16;
                {
                    uint _addr = ctx.R13;
                    Memory.Write32(_addr, ctx.R4);
                    Memory.Write32(_addr + 4 * 1, ctx.R5);
                    Memory.Write32(_addr + 4 * 2, ctx.R6);
                    Memory.Write32(_addr + 4 * 3, ctx.R14);
                };
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
                // push { r4, r5, r6, r14 }
                ctx.R0 = Loads.Word(ctx.R0 + 8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B40BC);
                // ldr r0, [r0, #8]
                ctx.R4 = 0xFFFFFC00;
                // ldr r4, =0xFFFFFC00
                ctx.R2 = ctx.R0;
                // mov r2, r0
                ctx.R0 = Loads.Word(ctx.R0 + 8);
                // ldr r0, [r0, #8]
                ctx.R2 = ctx.R2 + 12;
                // The entry count is the byte size halved, so a size of 6 gives 3 halfwords; an
                // odd size leaves its last byte untouched.
                ctx.R3 = ctx.R0 >> 1;
                // 0xFFFFFC00 >> 22 is 0x3FF, the mask for the low 10 bits, while R4 keeps the mask
                // for the upper 6.
                ctx.R6 = ctx.R4 >> 22;
                // mov r6, r4, lsr #0x16
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B40B4, thumb: true);
                // Jumping to the test first means a zero count runs the loop body no times.
                goto loc_020B40B4;
            loc_020B409A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4080, 3, thumb: true);
                // ldrh r5, [r2]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B40A0, 10, thumb: true);
                Recomp.NoteBlock(ctx, 0x020B409A);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020B409A);
                ctx.R5 = Loads.Halfword(ctx.R2);
                ctx.R3 = ctx.R3 - 1;
                // sub r3, r3, #1
                ctx.R0 = ctx.R5;
                // mov r0, r5
                ctx.R5 = ctx.R5 << 22;
                // Shifting left and then right by 22 isolates the low 10 bits of the entry.
                ctx.R5 = ctx.R5 >> 22;
                ctx.R5 = ctx.R5 + ctx.R1;
                // add r5, r5, r1
                ctx.R5 = ctx.R5 << 16;
                // lsl r5, r5, #0x10
                ctx.R5 = ctx.R5 >> 16;
                // lsr r5, r5, #0x10
                ctx.R0 = ctx.R0 & ctx.R4;
                ctx.R5 = ctx.R5 & ctx.R6;
                // Example: entry 0x43FE with R1 = 3 gives 0x3FE + 3 = 0x401, masked to 0x001,
                // merged with 0x4000 to store 0x4001.
                ctx.R0 = ctx.R0 | ctx.R5;
                // orr r0, r5
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                // strh r0, [r2]
                ctx.R2 = ctx.R2 + 2;
            loc_020B40B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B40A0, 2, thumb: true);
                uint _lhs = ctx.R3;
                uint _rhs = 0;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                // The compare with zero sets all four flags, but only Z decides the branch.
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
                // subs r3, r3, #0
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B409A, thumb: true);
                    goto loc_020B409A;
                }
                // bne 0x20b409a
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B40A0, 1, thumb: true);
                // pop { r4, r5, r6, r15 }
                {
                    uint _addr = ctx.R13;
                    ctx.R4 = Memory.Read32(_addr);
                    ctx.R5 = Memory.Read32(_addr + 4 * 1);
                    ctx.R6 = Memory.Read32(_addr + 4 * 2);
                    uint _slot = Memory.Read32(_addr + 4 * 3);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
                    ctx.R13 = ctx.R13 + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_slot, (((_slot & 1) != 0)));
                    // A popped address equal to the entry return address ends the call normally.
                    if ((_slot & ~1u) == _bx)
                        goto terminate;
                    switch (_slot & ~1u)
                    {
                        case 0x020B409A:
                            goto loc_020B409A;
                        case 0x020B40B4:
                            goto loc_020B40B4;
                        default:
                            // Unsigned subtraction makes this true only for 0x020B408A through
                            // 0x020B40BF, addresses inside this function that are not block
                            // starts, which raise a jump error.
                            if ((_slot & ~1u) - 0x020B408A < 0x36)
                                throw Recomp.JumpError("FUN_020B4088", 0x020B40B8, _slot);
                            uint _lr = ctx.R14;
                            // Any other address runs as an indirect call, then control tail-jumps
                            // using the saved R14 and the entry return address.
                            Recomp.IndirectJump(ctx, _slot);
                            Recomp.TailJump(ctx, _lr, _bx);
                            goto terminate;
                    }
                };
            // Bit 5 of CPSR is the Thumb flag, set here from bit 0 of R14.
            terminate:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255); // Restore thumb state from return address
            }
        }
    }
}
