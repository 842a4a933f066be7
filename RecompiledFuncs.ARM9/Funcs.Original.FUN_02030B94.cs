/*
 * Checks bit 0 of the word at offset 416 of the object in R0. If it is set, the function returns
 * 0x80000000 in R0 at once. Otherwise it copies the words at offsets 388, 392 and 396 into its
 * stack frame and calls FUN_01FF8D74 with R0 and R2 both pointing at that three-word copy and R1
 * set to the word at offset 12 of the caller's R1, plus 56. It returns the third buffer word as
 * read after the call. The 16-byte frame saves R1, R2, R3 and LR, and its first three slots double
 * as the buffer, so the pops reload R1 to R3 from whatever the buffer then holds.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Recompiled ARM9 function from 02030B94
            /// </summary>
            public static void FUN_02030B94(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2030B94);
                uint ret = ctx.R14 & ~1u;
                // popTarget receives the return address from whichever of the two epilogues runs,
                // so memRet can set the Thumb bit from it.
                uint popTarget = 0u;
                // Pending-suspension dispatch; see Recomp.TakePendingResume.
                if (Recomp.HasPendingResume)
                {
                    // Only two resume points exist: the main path entry at 0x2030BA8 and the point
                    // after the call at 0x2030BCA.
                    if (Recomp.TakePendingResume(0x2030BA8))
                    {
                        goto L_2030BA8;
                    }
                    if (Recomp.TakePendingResume(0x2030BCA))
                    {
                        goto L_2030BCA;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B80, 6, true)
                    + CPUTiming.FetchCycles(0x2030BA0, 1, true);
                Recomp.NoteBlock(ctx, 0x2030B94);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x2030B94);
                }
                uint naddr = ctx.R13;
                uint addr = naddr - 16u;
                Memory.Write32(addr, ctx.R1);
                Memory.Write32(addr + 4u, ctx.R2);
                Memory.Write32(addr + 8u, ctx.R3);
                Memory.Write32(addr + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = naddr - 16u;
                // 26 shifted left by 4 gives 416. R3 keeps this value, and the main path derives
                // its offsets from it.
                ctx.R3 = 26u;
                ctx.R3 = ctx.R3 << 4;
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R3);
                // The shift pair isolates bit 0 of the word at offset 416. A clear bit goes to the
                // buffer and call path.
                ctx.R2 = ctx.R2 << 31;
                uint __temp1299 = ctx.R2 >> 31;
                ctx.Z = __temp1299 == 0u;
                ctx.R2 = __temp1299;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030BA8, true);
                    goto L_2030BA8;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1 + (CPUTiming.FetchCycles(0x2030BA0, 3, true));
                // 2 shifted left by 30 gives 0x80000000 as the return value. This leaves N set, Z
                // clear, and C clear, since C is bit 2 of 2.
                ctx.R0 = 2u;
                uint __temp1302 = ctx.R0 << 30;
                ctx.N = (int)(__temp1302) < 0;
                ctx.Z = __temp1302 == 0u;
                ctx.C = (ctx.R0 & 4u) != 0u;
                ctx.R0 = __temp1302;
                uint tmp = ctx.R13;
                uint ptr = tmp;
                ctx.R1 = Memory.Read32(ptr);
                ctx.R2 = Memory.Read32(ptr + 4);
                ctx.R3 = Memory.Read32(ptr + 8);
                uint target = Memory.Read32(ptr + 12);
                popTarget = target;
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 4, false);
                ctx.R13 = tmp + 16;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) == ret)
                {
                    goto memRet;
                }
                // A popped target of 0x2030BA8 re-enters the main path rather than returning.
                if ((target & ~1u) == 0x2030BA8)
                {
                    goto L_2030BA8;
                }
                // Other targets from 0x2030B96 through 0x2030BCD throw. For example, 0x2030BB0
                // gives 0x1A, below 56.
                if ((target & ~1u) - 0x2030B96u < 56u)
                {
                    throw Recomp.JumpError("FUN_02030B94", 0x2030BA6, target);
                }
                uint ret_2 = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, ret_2, ret);
                goto memRet;
        L_2030BA8:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030BA0, 12, true)
                    + CPUTiming.FetchCycles(0x2030BC0, 5, true);
                ctx.R2 = ctx.R3;
                // 416 - 28 = 388; the next two offsets are 416 - 24 = 392 and 416 - 20 = 396.
                ctx.R2 = ctx.R2 - 28u;
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R2);
                // R1 still holds the caller's second argument here. Its word at offset 12 plus 56
                // becomes the call's R1.
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                // The three copied words overwrite the frame slots that saved R1, R2 and R3.
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R3;
                ctx.R2 = ctx.R2 - 24u;
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R2);
                ctx.R3 = ctx.R3 - 20u;
                Memory.Write32((ctx.R13 + 4u), ctx.R2);
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
                ctx.R1 = ctx.R1 + 56u;
                Memory.Write32((ctx.R13 + 8u), ctx.R0);
                // R0 and R2 both become SP, the start of the three-word buffer. Adding zero
                // through the flag path leaves C and V false.
                ctx.R0 = ctx.R13;
                uint _lhs = ctx.R0;
                uint _rhs = 0u;
                uint result = _lhs + _rhs;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < _lhs;
                ctx.V = (int)((((_lhs ^ result) & (_rhs ^ result)))) < 0;
                ctx.R2 = result;
                NTRModern.ARM9.Scheduler.Cycles += 2L;
                // The return address is the resume label 0x2030BCA with the Thumb bit set.
                ctx.R14 = 0x2030BCB;
                Recomp.PushActiveCall(0x2030BCA);
                Funcs.FUN_01FF8D74(ctx);
                Recomp.PopActiveCall();
                // A refused resume while unwinding returns with the frame still on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2030BCA))
                {
                    return;
                }
        L_2030BCA:
                NTRModern.ARM9.Scheduler.Cycles += 1 + (CPUTiming.FetchCycles(0x2030BC0, 2, true));
                // The third buffer word is read into R0 before the pop, which makes it the return
                // value.
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                uint tmp_2 = ctx.R13;
                uint ptr_2 = tmp_2;
                // R1 to R3 come back from the buffer slots, not from the caller's original values.
                ctx.R1 = Memory.Read32(ptr_2);
                ctx.R2 = Memory.Read32(ptr_2 + 4);
                ctx.R3 = Memory.Read32(ptr_2 + 8);
                uint target_2 = Memory.Read32(ptr_2 + 12);
                popTarget = target_2;
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_2, 4, false);
                ctx.R13 = tmp_2 + 16;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target_2, (target_2 & 1) != 0);
                if ((target_2 & ~1u) == ret)
                {
                    goto memRet;
                }
                if ((target_2 & ~1u) == 0x2030BA8)
                {
                    goto L_2030BA8;
                }
                if ((target_2 & ~1u) - 0x2030B96u < 56u)
                {
                    throw Recomp.JumpError("FUN_02030B94", 0x2030BCC, target_2);
                }
                // Once TailJump returns, control falls straight into memRet, using popTarget from
                // this epilogue.
                uint ret_4 = ctx.R14;
                Recomp.IndirectJump(ctx, target_2);
                Recomp.TailJump(ctx, ret_4, ret);
        // This sets the CPSR T bit from bit 0 of the return address and keeps the other bits.
        memRet:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popTarget & 1u) << 5), 255);
            }
        }
    }
}
