using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.Arm;
// Magic usings to import common helper functionality automatically
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// <para>Named: FUN_020BF104</para>
            /// <para>Original code at: 0x020BF104-0x020BF138</para>
            /// <para>Size: 0x34 bytes / 24 instructions / 24 original instructions</para>
            /// <para>Is variadic: false</para>
            /// <para>Is Interrupt Handler: false</para>
            /// <para>Is Single Stepped: false</para>
            /// <para>Return type: void</para>
            /// </summary>
            /// <param name="ctx">A reference to the recompiler context.</param>
            public static void FUN_020BF104(LibRecomp.RecompContext ctx)
            {
                // Entry point because of a jump within the function 0x020BF104-0x020BF138
                NoteEntry(0x020BF104);
                // Store return address to check for whether to return or jump out
                uint savedLR = ctx.R14 & ~1u;
                // ret
                if (HasPendingResume)
                {
                    // Try to resume in label 0x020BF128
                    if (TakePendingResume(0x020BF128))
                    {
                        // Resuming skips the push, so the existing frame of r3, r4, r5 and lr is
                        // what the pop restores.
                        goto label_020BF128;
                    }
                    // Try to resume in label 0x020BF136
                    if (TakePendingResume(0x020BF136))
                    {
                        goto label_020BF136;
                    }
                }
                // The block cost is charged before the event check, so a due event fires before
                // memory is touched.
                Cycles += FetchCycles(0x020BF100, 7, thumb: true);
                NoteBlock(ctx, 0x020BF104);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020BF104);
                // push { r3-r5,lr }
                {
                    // ctx.R3, ctx.R4, ctx.R5, ctx.R14
                    uint oldSP = ctx.R13;
                    // The frame is 16 bytes, r3, r4, r5 then lr. r3 is saved only so that it can
                    // be restored, and the pop reads the same offsets.
                    uint newSP = (uint)(oldSP - 16);
                    Write32(newSP, ctx.R3);
                    Write32(newSP + 4, ctx.R4);
                    Write32(newSP + 8, ctx.R5);
                    Write32(newSP + 12, ctx.R14);
                    Cycles -= SequentialSaving(newSP, 4, true);
                    ctx.R13 = (uint)(oldSP - 16);
                }
                // mov r5,r0
                ctx.R5 = ctx.R0;
                // mov r4,r1
                ctx.R4 = ctx.R1;
                // ldrh r1,[r5,#0x4]
                ctx.R1 = Halfword(((uint)(ctx.R5 + 4)));
                // lsl r0,r1,#0x1f
                ctx.R0 = (uint)(ctx.R1 << 31);
                // lsr r0,r0,#0x1f
                {
                    uint result = (uint)(ctx.R0 >> 31);
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                // bne 0x020bf128
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x020BF128, thumb: true); // Branch taken
                    goto label_020BF128;
                }
                // Bit 0 is cleared and then set, leaving the other bits untouched. For example,
                // 0x0010 becomes 0x0011.
                Cycles += FetchCycles(0x020BF100, 7, thumb: true) + FetchCycles(0x020BF120, 4, thumb: true);
                // mov r0,#0x1
                ctx.R0 = (uint)1;
                // bic r1,r0
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
                // mov r0,#0x1
                ctx.R0 = (uint)1;
                // orr r0,r1
                ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                // strh r0,[r5,#0x4]
                Write16(((uint)(ctx.R5 + 4)), (ushort)ctx.R0);
                // mov r0,r5
                ctx.R0 = (uint)(ctx.R5);
                // mov r1,r5
                ctx.R1 = (uint)(ctx.R5);
                // add r0,#0xc
                ctx.R0 = (uint)(ctx.R0 + 12);
                {
                    // r1 = object+0x30 while r0 = object+0x0C. These are the two arguments to the
                    // first FUN_02029164 call.
                    uint op1 = ctx.R1;
                    uint op2 = (uint)48;
                    uint result = (uint)(op1 + op2);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                    ctx.R1 = result;
                }
                // The target is charged as an ARM-state address (thumb: false), unlike the Thumb
                // branches elsewhere in this routine.
                Cycles += JumpCycles(0x02029164, thumb: false); // Branch taken
                // add lr,pc,#0x1
                ctx.R14 = (uint)((0x020BF124 + 4) + 1);
                // bl FUN_02029164
                PushActiveCall(0x020BF128);
                Funcs.FUN_02029164(ctx);
                PopActiveCall();
                // If an unwind is under way and this is not the resume point, return and leave the
                // frame for the resume.
                if (IsUnwinding && !TryResumeAt(0x020BF128)) return;
            // This step runs whether or not the bit was already set. It stores the second argument
            // at object+8, then calls FUN_02029164 with r0 = object+0x3C and r1 = object+0x24.
            label_020BF128:
                Cycles += FetchCycles(0x020BF120, 7, thumb: true);
                // mov r0,r5
                ctx.R0 = (uint)(ctx.R5);
                // str r4,[r5,#0x8]
                Write32(((uint)(ctx.R5 + 8)), (uint)ctx.R4);
                // add r5,#0x24
                ctx.R5 = (uint)(ctx.R5 + 36);
                // add r0,#0x3c
                ctx.R0 = (uint)(ctx.R0 + 60);
                // add r1,r5,#0x0
                {
                    uint op1 = ctx.R5;
                    uint op2 = (uint)0;
                    uint result = (uint)(op1 + op2);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                    ctx.R1 = result;
                }
                Cycles += JumpCycles(0x02029164, thumb: false); // Branch taken
                // add lr,pc,#0x1
                ctx.R14 = (uint)((0x020BF132 + 4) + 1);
                // bl FUN_02029164
                PushActiveCall(0x020BF136);
                Funcs.FUN_02029164(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BF136)) return;
            label_020BF136:
                uint tmp;
                while (true)
                {
                    // The loop block gives popped_func_exit a target to break out of.
                    Cycles += 1 + FetchCycles(0x020BF120, 1, thumb: true);
                    // pop { r3-r5,pc }
                    {
                        // ctx.R3, ctx.R4, ctx.R5, ctx.R14
                        uint oldSP = ctx.R13;
                        uint tmpSP = oldSP;
                        ctx.R3 = Read32(tmpSP);
                        ctx.R4 = Read32(((uint)(tmpSP + 4)));
                        ctx.R5 = Read32(((uint)(tmpSP + 8)));
                        tmp = Read32(((uint)(tmpSP + 12)));
                        Cycles -= SequentialSaving(tmpSP, 4, false);
                        ctx.R13 = (uint)(oldSP + 16);
                        Cycles += JumpCycles(tmp, thumb: (tmp & 1U) != 0);
                        // A popped lr equal to the entry lr is a normal return.
                        if ((tmp & ~1U) == savedLR)
                            goto popped_func_exit;
                        uint targetAddr;
                        // Only 0x020BF128 is re-entered. Any other address in 0x020BF106 to
                        // 0x020BF137 throws.
                        if ((targetAddr = tmp & ~1U) == 0x020BF128)
                            goto label_020BF128;
                        if (targetAddr >= 0x020BF106 && targetAddr <= 0x020BF137)
                            throw JumpError("FUN_020BF104", 0x020BF136, tmp);
                        // An outside address becomes an indirect jump, with the current lr and the
                        // entry lr passed to TailJump.
                        uint indirectLR = ctx.R14;
                        IndirectJump(ctx, tmp);
                        TailJump(ctx, indirectLR, savedLR);
                    }
                popped_func_exit:
                    break;
                } ;
                // The Thumb bit (CPSR bit 5) is taken from bit 0 of the return address, so the
                // state after return matches the return target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp & 1U) << 5), 255);
            }
        }
    }
}
