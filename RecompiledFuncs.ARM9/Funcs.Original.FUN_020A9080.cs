/*
 * Appends one 16-byte element to a growable array whose header is at R0, with R1 pointing at the
 * 16 source bytes. Word 0 of the header holds the buffer address, word 4 the element count and
 * word 8 the capacity. When the count has reached the capacity, the capacity is doubled (or set to
 * 4 from empty) and FUN_020A8BC8 is called with the old buffer, the old byte size and the new byte
 * size; its R0 result becomes the new buffer. The count is then incremented and the element is
 * written at buffer + oldCount*16, with cycle costs charged to the scheduler throughout.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020A9080(RecompContext ctx)
            {
                NoteEntry(34246784u);
                // The caller's return address with bit 0 cleared, kept so the epilogue can tell a
                // plain return from any other jump.
                UInt32 r14_8198_0 = (UInt32)(ctx.R14 & 4294967294u);
                // On re-entry after an unwind, a matching pending address jumps straight to its
                // label, skipping the prologue and the steps that already ran.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34246804u)) goto resumeTarget;
                    if (TakePendingResume(34246814u)) goto resumeTarget_14;
                    if (TakePendingResume(34246818u)) goto resumeTarget_15;
                    if (TakePendingResume(34246848u)) goto resumeTarget_16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34246784u, 7, true);
                NoteBlock(ctx, 34246784u);
                // Lets due scheduler events run before the body once the cycle count has reached
                // the next event.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34246784u);
                UInt32 r13_base_8199_8 = (UInt32)ctx.R13;
                // Pushes R4, R5, R6 and R14 into the 16 bytes below the stack pointer, lowest
                // register at the lowest address, in the same order the epilogue pops them.
                UInt32 writeTmp_5716_1 = (UInt32)(r13_base_8199_8 + 4294967280u);
                NTRModern.ARM9.Memory.Write32((UInt32)(writeTmp_5716_1 + 0), ctx.R4);
                NTRModern.ARM9.Memory.Write32((UInt32)(writeTmp_5716_1 + 4), ctx.R5);
                NTRModern.ARM9.Memory.Write32((UInt32)(writeTmp_5716_1 + 8), ctx.R6);
                NTRModern.ARM9.Memory.Write32((UInt32)(writeTmp_5716_1 + 12), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(writeTmp_5716_1, 4, true);
                ctx.R13 = (UInt32)(r13_base_8199_8 + 4294967280u);
                // R5 keeps the header and R4 the source element, both preserved across the call to
                // FUN_020A8BC8.
                ctx.R5 = (UInt32)ctx.R0;
                ctx.R4 = (UInt32)ctx.R1;
                ctx.R0 = (UInt32)Loads.Word((UInt32)(ctx.R5 + 4u));
                ctx.R1 = (UInt32)Loads.Word((UInt32)(ctx.R5 + 8u));
                UInt32 op1_8200_16 = (UInt32)ctx.R1;
                UInt32 op2_8201_18 = (UInt32)ctx.R0;
                // Capacity minus count: growth is skipped only when C is set and Z is clear, that
                // is when the capacity is strictly greater than the count; equal values fall
                // through to grow.
                UInt32 suber_8202_20 = (UInt32)(op1_8200_16 - op2_8201_18);
                ctx.Z = suber_8202_20 == 0u;
                ctx.C = op1_8200_16 >= op2_8201_18;
                ctx.V = (Int32)((op1_8200_16 ^ op2_8201_18) & (op1_8200_16 ^ suber_8202_20)) < 0;
                if (ctx.C == true)
                {
                    if (ctx.Z == false)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34246818u, true);
                        goto resumeTarget_15;
                    }
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34246784u, 2, true);
                // The new capacity is twice the count, so count 4 and capacity 4 give 8; a count
                // of 0 gives 0, which is replaced by 4.
                UInt32 logical_8204_26 = (UInt32)(ctx.R0 << 1);
                ctx.Z = logical_8204_26 == 0u;
                ctx.R6 = (UInt32)logical_8204_26;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34246804u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34246784u, 1, true);
                    ctx.R6 = 4u;
                }
            resumeTarget:
                Scheduler.Cycles += CPUTiming.FetchCycles(34246784u, 5, true);
                ctx.R0 = (UInt32)Loads.Word(ctx.R5);
                // Sizes in bytes at 16 per element: with old capacity 4 and new capacity 8, R1
                // becomes 64 and R2 becomes 128.
                ctx.R1 = (UInt32)(ctx.R1 << 4);
                UInt32 logical_8205_31_4 = (UInt32)(ctx.R6 << 4);
                ctx.N = (Int32)(logical_8205_31_4) < 0;
                ctx.Z = logical_8205_31_4 == 0u;
                ctx.C = (Boolean)((ctx.R6 & 268435456u) != 0u);
                ctx.R2 = (UInt32)logical_8205_31_4;
                Scheduler.Cycles += CPUTiming.JumpCycles(34245576u, true);
                // bl FUN_020A8BC8
                ctx.R14 = 34246815u;
                PushActiveCall(34246814u);
                Funcs.FUN_020A8BC8(ctx);
                PopActiveCall();
                // If the callee is unwinding and the unwind cannot resume at this return point,
                // the function leaves at once without storing the new buffer.
                if (IsUnwinding && !TryResumeAt(34246814u)) return;
            resumeTarget_14:
                Scheduler.Cycles += CPUTiming.FetchCycles(34246784u, 1, true) + CPUTiming.FetchCycles(34246816u, 1, true);
                // The call's R0 result replaces the buffer address and R6 becomes the stored
                // capacity; the count is left unchanged here.
                NTRModern.ARM9.Memory.Write32((UInt32)(ctx.R5), ctx.R0);
                NTRModern.ARM9.Memory.Write32((UInt32)(ctx.R5 + 8u), ctx.R6);
            resumeTarget_15:
                Scheduler.Cycles += CPUTiming.FetchCycles(34246816u, 7, true);
                ctx.R2 = (UInt32)Loads.Word((UInt32)(ctx.R5 + 4u));
                ctx.R1 = (UInt32)Loads.Word(ctx.R5);
                // The count is incremented first, but the slot uses the old count, so with count 3
                // and buffer B the element goes to B + 48.
                ctx.R0 = (UInt32)(ctx.R2 + 1u);
                NTRModern.ARM9.Memory.Write32((UInt32)(ctx.R5 + 4u), ctx.R0);
                ctx.R0 = (UInt32)(ctx.R2 << 4);
                UInt32 op1_8213_70 = (UInt32)ctx.R1;
                UInt32 op2_8214_72 = (UInt32)ctx.R0;
                UInt32 adder_8215_74 = (UInt32)(op1_8213_70 + op2_8214_72);
                ctx.N = (Int32)(adder_8215_74) < 0;
                ctx.Z = adder_8215_74 == 0u;
                ctx.C = adder_8215_74 < op1_8213_70;
                ctx.V = (Int32)((op1_8213_70 ^ adder_8215_74) & (op2_8214_72 ^ adder_8215_74)) < 0;
                ctx.R0 = (UInt32)(adder_8215_74);
                // When buffer plus offset is zero, the copy is skipped, even though the count has
                // already been incremented.
                if (ctx.Z == true)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34246848u, true);
                    goto resumeTarget_16;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34246816u, 8, true);
                // Copies the four source words at R4 into the slot, one word at a time.
                ctx.R1 = (UInt32)Loads.Word(ctx.R4);
                NTRModern.ARM9.Memory.Write32((UInt32)(ctx.R0), ctx.R1);
                ctx.R1 = (UInt32)Loads.Word((UInt32)(ctx.R4 + 4u));
                NTRModern.ARM9.Memory.Write32((UInt32)(ctx.R0 + 4u), ctx.R1);
                ctx.R1 = (UInt32)Loads.Word((UInt32)(ctx.R4 + 8u));
                NTRModern.ARM9.Memory.Write32((UInt32)(ctx.R0 + 8u), ctx.R1);
                ctx.R1 = (UInt32)Loads.Word((UInt32)(ctx.R4 + 12u));
                NTRModern.ARM9.Memory.Write32((UInt32)(ctx.R0 + 12u), ctx.R1);
            resumeTarget_16:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34246848u, 1, true);
                // Pops R4, R5, R6 and the saved R14 from the stack and releases the 16 bytes.
                UInt32 readTmp_300_9 = (UInt32)(ctx.R13);
                ctx.R4 = NTRModern.ARM9.Memory.Read32((UInt32)(readTmp_300_9 + 0));
                ctx.R5 = NTRModern.ARM9.Memory.Read32((UInt32)(readTmp_300_9 + 4));
                ctx.R6 = NTRModern.ARM9.Memory.Read32((UInt32)(readTmp_300_9 + 8));
                UInt32 loaded_301_22_5 = NTRModern.ARM9.Memory.Read32((UInt32)(readTmp_300_9 + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(readTmp_300_9, 4, false);
                ctx.R13 = (UInt32)(ctx.R13 + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_301_22_5, (loaded_301_22_5 & 1u) != 0u);
                // A return to the caller's own address ends the function by setting the CPSR Thumb
                // bit (bit 5) from bit 0 of the popped address.
                if ((UInt32)(loaded_301_22_5 & 4294967294u) == r14_8198_0)
                {
                    goto resumeTarget_17;
                }

            // A popped address equal to one of this function's resume points continues execution
            // there instead.
            switch (loaded_301_22_5 & 4294967294u)
            {
                    case 34246804: goto resumeTarget;
                    case 34246848: goto resumeTarget_16;
                    case 34246818: goto resumeTarget_15;
            }

                // Any other target inside this function's code range raises a jump error. Targets
                // outside it go through IndirectJump, then TailJump with the current and entry
                // return addresses.
                if ((loaded_301_22_5 & 4294967294u) - 34246786u < 64u)
                {
                    throw JumpError("FUN_020A9080", 34246848u, loaded_301_22_5);
                }

                UInt32 r14_9_235_47 = (UInt32)(ctx.R14);
                IndirectJump(ctx, loaded_301_22_5);
                TailJump(ctx, r14_9_235_47, r14_8198_0);
            resumeTarget_17:
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((UInt32)(loaded_301_22_5 & 1u) << 5), 255);
                return;
            }
        }
    }
}
