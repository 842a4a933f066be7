/*
 * Runs one routine that takes an index in R0 and calls FUN_027ECCE0 and then FUN_027ECBF0, in that
 * order. If FUN_027ECBF0 returns a nonzero halfword for that index, the routine clears that
 * halfword in the index's 28-byte table entry. It then clears the bit numbered by the old value in
 * a halfword mask and decrements a halfword counter, calling FUN_027EAA20 when the counter reaches
 * zero. R4, R5, R6 and R14 are saved on the guest stack on entry and popped at the end. Each call
 * is wrapped in PushActiveCall/PopActiveCall, so an unwinding run can leave after a call and later
 * resume at the matching label.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Numerics;
using NTRModern.ARM7;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Stores;
using static RecompiledFuncs.ARM7.Funcs.Original;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
        
        public static partial class Original {
                
                [MethodImpl(MethodImplOptions.AggressiveOptimization)]
                public static void FUN_027ECA84(RecompContext ctx) {
                        NoteEntry(41863812u);
                        // The caller's return target is kept with bit 0 cleared, so the popped R14
                        // can be compared with it whatever the state bit is.
                        uint r14_func_return = ctx.R14 & 4294967294u;
                        // On re-entry, a pending resume point jumps straight past its call and
                        // skips the prologue, so the stack frame and R4 to R6 must already hold
                        // what the interrupted run left there.
                        if (HasPendingResume) {
                                if (TakePendingResume(41863832u)) goto label_1;
                                if (TakePendingResume(41863840u)) goto label_2;
                                if (TakePendingResume(41863928u)) goto label_3;
                        }
                        Scheduler.Cycles += 38;
                        NoteBlock(ctx, 41863812u);
                        // Events are handled only once the running cycle count has reached
                        // NextEvent, and only here at block entry.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                                HandleEvents(ctx, 41863812u);
                        uint var_r13_2 = ctx.R13;
                        // R4 goes to the lowest of the four words and R14 to offset 12. This is
                        // the same order the epilogue reads them back in.
                        uint var_r13_2_offset = var_r13_2 - 16u;
                        Write32(var_r13_2_offset, ctx.R4);
                        Write32(var_r13_2_offset + 4, ctx.R5);
                        Write32(var_r13_2_offset + 8, ctx.R6);
                        Write32(var_r13_2_offset + 12, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(var_r13_2_offset, 4);
                        ctx.R13 = var_r13_2 - 16;
                        // R6 keeps the location of a pointer and R4 the pointer read through it at
                        // entry. R5 keeps the index across both calls, because the calls overwrite
                        // R0.
                        ctx.R6 = Word(41863936u);
                        ctx.R5 = ctx.R0;
                        ctx.R4 = Word(ctx.R6);
                        Scheduler.Cycles += 22;
                        ctx.R14 = 41863832u;
                        PushActiveCall(41863832u);
                        Funcs.FUN_027ECCE0(ctx);
                        PopActiveCall();
                        // If an unwind is in progress and this return point can't be resumed here,
                        // the method returns without popping its frame.
                        if (IsUnwinding && !TryResumeAt(41863832u)) return;
                label_1:;
                        Scheduler.Cycles += 8;
                        // The index is passed again to FUN_027ECBF0, which returns the halfword at
                        // offset 2 of that index's 28-byte entry.
                        ctx.R0 = ctx.R5;
                        Scheduler.Cycles += 22;
                        ctx.R14 = 41863840u;
                        PushActiveCall(41863840u);
                        Funcs.FUN_027ECBF0(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41863840u)) return;
                label_2:;
                        Scheduler.Cycles += 8;
                        uint var_ = ctx.R0;
                        // In this compare with zero, C always ends true and V always false, so
                        // only Z picks the branch. A zero result skips straight to the epilogue.
                        var temp131_ = var_ - 0u;
                        ctx.N = (int)(temp131_) < 0;
                        ctx.Z = temp131_ == 0;
                        ctx.C = var_ >= 0u;
                        ctx.V = (int)((var_ ^ 0u) & (var_ ^ temp131_)) < 0;
                        if (ctx.Z)
                                Scheduler.Cycles += 22;
                        else {
                                Scheduler.Cycles += 130;
                                // The table base is read again through R6 at offset 796, and the
                                // entry is index * 28 + base. For index 3 the entry starts 84
                                // bytes past the base.
                                ctx.R1 = Word(ctx.R6);
                                ctx.R2 = 1u;
                                ctx.R3 = Word(ctx.R1 + 796);
                                ctx.R1 = 28u;
                                Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R1);
                                uint temp132_ = ctx.R5 * ctx.R1;
                                uint r1_ = temp132_ + ctx.R3;
                                ctx.R1 = r1_;
                                ctx.R3 = 0u;
                                // Offset 2 of the entry is set to zero, while R0 still holds its
                                // old value for use as a bit number below.
                                Write16(ctx.R1 + 2, (ushort)ctx.R3);
                                ctx.R1 = ctx.R4 + 1280u;
                                // Builds a mask with bit R0 clear and uses only the low 8 bits of
                                // R0 as the shift. For a value of 5 the mask is ~0x20, which the
                                // shift pair truncates to 0xFFDF before it is ANDed into the
                                // halfword at R4 + 1342.
                                ctx.R0 = ~ LSL(ctx.R2, ctx.R0 & 255);
                                ctx.R2 = Halfword(ctx.R1 + 62);
                                ctx.R0 = ctx.R0 << 16;
                                ctx.R0 = ctx.R2 & ctx.R0 >> 16;
                                Write16(ctx.R1 + 62, (ushort)ctx.R0);
                                ctx.R0 = Halfword(ctx.R1 + 60);
                                // The halfword at R4 + 1340 is decremented, stored and read back.
                                // A stored 0 wraps to 0xFFFF and so does not trigger the
                                // FUN_027EAA20 call; only a result of exactly zero does.
                                ctx.R0 = ctx.R0 - 1u;
                                Write16(ctx.R1 + 60, (ushort)ctx.R0);
                                ctx.R0 = Halfword(ctx.R1 + 60);
                                uint var_5 = ctx.R0;
                                var temp133_ = var_5 - 0u;
                                ctx.N = (int)(temp133_) < 0;
                                ctx.Z = temp133_ == 0;
                                ctx.C = var_5 >= 0u;
                                ctx.V = (int)((var_5 ^ 0u) & (var_5 ^ temp133_)) < 0;
                                if (!ctx.Z)
                                        Scheduler.Cycles += 22;
                                else {
                                        Scheduler.Cycles += 4;
                                        Scheduler.Cycles += 22;
                                        ctx.R14 = 41863928u;
                                        PushActiveCall(41863928u);
                                        Funcs.FUN_027EAA20(ctx);
                                        PopActiveCall();
                                        if (IsUnwinding && !TryResumeAt(41863928u)) return;
                                }
                        }
                label_3:;
                        // The epilogue pops R4, R5, R6 and R14 and raises R13 by 16. It loops only
                        // when the popped R14 equals the return point after the FUN_027EAA20 call.
                        while (true) {
                                Scheduler.Cycles += 10;
                                uint temp134_ = ctx.R13;
                                uint var_r13_3 = temp134_;
                                ctx.R4 = Read32(var_r13_3);
                                ctx.R5 = Read32(var_r13_3+4);
                                ctx.R6 = Read32(var_r13_3+8);
                                ctx.R14 = Read32(var_r13_3+12);
                                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_r13_3, 4);
                                ctx.R13 = temp134_ + 16;
                                uint temp135_ = ctx.R14;
                                Scheduler.Cycles += CPUTiming.JumpCycles(temp135_, (temp135_ & 1) != 0);
                                // If the popped target differs from the caller's and lies in
                                // 41863814u through 41863935u, JumpError is thrown; the unsigned
                                // subtraction wraps lower targets past 122. Any other target goes
                                // through IndirectJump and then TailJump.
                                if ((temp135_ & 4294967294u) != r14_func_return)
                                {
                                        if ((temp135_ & 4294967294u) == 41863928u) continue;
                                        else if ((temp135_ & 4294967294u) - 41863814u < 122u) throw Recomp.JumpError("FUN_027ECA84", 41863932u, temp135_);
                                        else {
                                                uint temp136_ = ctx.R14;
                                                IndirectJump(ctx, temp135_);
                                                TailJump(ctx, temp136_, r14_func_return);
                                        }
                                }
                                break;
                        }
                        // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, and keeps
                        // every other bit.
                        ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1) << 5, 0xFF);
                }
        }
}
