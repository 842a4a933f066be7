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
            /// <para>Named: FUN_020BF0D0</para>
            /// <para>Original code at: 0x020BF0D0-0x020BF102</para>
            /// <para>Size: 0x32 bytes / 23 instructions / 23 original instructions</para>
            /// <para>Is variadic: false</para>
            /// <para>Is Interrupt Handler: false</para>
            /// <para>Is Single Stepped: false</para>
            /// <para>Return type: void</para>
            /// </summary>
            /// <param name="ctx">A reference to the recompiler context.</param>
            public static void FUN_020BF0D0(LibRecomp.RecompContext ctx)
            {
                // Entry point because of a jump within the function 0x020BF0D0-0x020BF102
                NoteEntry(0x020BF0D0);
                // Store return address to check for whether to return or jump out
                uint savedLR = ctx.R14 & ~1u;
                // ret
                if (HasPendingResume)
                {
                    // Try to resume in label 0x020BF0F0
                    if (TakePendingResume(0x020BF0F0))
                    {
                        // Resuming skips the push, so the frame of r4, r5, r6 and lr from the
                        // interrupted run is what gets popped.
                        goto label_020BF0F0;
                    }
                    // Try to resume in label 0x020BF100
                    if (TakePendingResume(0x020BF100))
                    {
                        goto label_020BF100;
                    }
                }
                // The block cost is charged before the event check, so due events are handled
                // first.
                Cycles += FetchCycles(0x020BF0C0, 8, thumb: true)                        + FetchCycles(0x020BF0E0, 8, thumb: true);
                NoteBlock(ctx, 0x020BF0D0);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020BF0D0);
                // push { r4-r6,lr }
                {
                    // ctx.R4, ctx.R5, ctx.R6, ctx.R14
                    uint oldSP = ctx.R13;
                    // The frame is 16 bytes, r4, r5, r6 then lr. The pop reads the same offsets in
                    // the same order.
                    uint newSP = (uint)(oldSP - 16);
                    Write32(newSP, ctx.R4);
                    Write32(newSP + 4, ctx.R5);
                    Write32(newSP + 8, ctx.R6);
                    Write32(newSP + 12, ctx.R14);
                    Cycles -= SequentialSaving(newSP, 4, true);
                    ctx.R13 = (uint)(oldSP - 16);
                }
                // mov r5,r0
                ctx.R5 = ctx.R0;
                // mov r0,#0x1
                ctx.R0 = (uint)1;
                // lsl r0,r0,#0x8
                ctx.R0 = (uint)(0x1u << 8);
                // mov r6,r2
                ctx.R6 = ctx.R2;
                // ldr r2,[r5,r0]
                ctx.R2 = Word(((uint)(ctx.R5 + ctx.R0)));
                // mov r4,r3
                ctx.R4 = ctx.R3;
                // orr r2,r0
                ctx.R2 = (uint)(ctx.R2 | ctx.R0);
                // str r2,[r5,r0]
                Write32(((uint)(ctx.R5 + ctx.R0)), (uint)ctx.R2);
                // mov r0,r5
                ctx.R0 = (uint)(ctx.R5);
                // add r0,#0xe4
                ctx.R0 = (uint)(ctx.R0 + 228);
                // str r1,[r0]
                Write32(((uint)(ctx.R0)), (uint)ctx.R1);
                // mov r0,r5
                ctx.R0 = (uint)(ctx.R5);
                // add r0,#0x44
                {
                    // FUN_02032ADC gets r0 = object+0x44. The flags set here are not used
                    // afterwards.
                    uint op1 = ctx.R0;
                    uint op2 = (uint)68;
                    uint result = (uint)(op1 + op2);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02032ADC, thumb: true); // Branch taken
                // add lr,pc,#0x1
                ctx.R14 = (uint)((0x020BF0EC + 4) + 1);
                // bl FUN_02032adc
                PushActiveCall(0x020BF0F0);
                Funcs.FUN_02032ADC(ctx);
                PopActiveCall();
                // If an unwind is under way and this is not the resume point, return with the
                // frame kept on the stack.
                if (IsUnwinding && !TryResumeAt(0x020BF0F0)) return;
            // The fourth argument is written to object+0xF4 only after FUN_02032ADC returns. r5
            // now holds object+0x44.
            label_020BF0F0:
                Cycles += FetchCycles(0x020BF0E0, 8, thumb: true);
                // mov r0,r5
                ctx.R0 = (uint)(ctx.R5);
                // add r0,#0xf4
                ctx.R0 = (uint)(ctx.R0 + 244);
                // add r5,#0x44
                ctx.R5 = (uint)(ctx.R5 + 68);
                // str r4,[r0]
                Write32(((uint)(ctx.R0)), (uint)ctx.R4);
                // mov r0,r5
                ctx.R0 = (uint)(ctx.R5);
                // add r1,r6,#0x0
                {
                    // FUN_020BF104 gets r0 = object+0x44 and r1 = the third argument saved in r6.
                    uint op1 = ctx.R6;
                    uint op2 = (uint)0;
                    uint result = (uint)(op1 + op2);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                    ctx.R1 = result;
                }
                Cycles += JumpCycles(0x020BF104, thumb: true); // Branch taken
                // add lr,pc,#0x1
                ctx.R14 = (uint)((0x020BF0FC + 4) + 1);
                // bl FUN_020bf104
                PushActiveCall(0x020BF100);
                Funcs.FUN_020BF104(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BF100)) return;
            label_020BF100:
                uint tmp;
                while (true)
                {
                    // The loop block gives popped_func_exit a target. This routine never reruns
                    // the pop.
                    Cycles += 1 + FetchCycles(0x020BF100, 1, thumb: true);
                    // pop { r4-r6,pc }
                    {
                        // ctx.R4, ctx.R5, ctx.R6, ctx.R14
                        uint oldSP = ctx.R13;
                        uint tmpSP = oldSP;
                        ctx.R4 = Read32(tmpSP);
                        ctx.R5 = Read32(((uint)(tmpSP + 4)));
                        ctx.R6 = Read32(((uint)(tmpSP + 8)));
                        tmp = Read32(((uint)(tmpSP + 12)));
                        Cycles -= SequentialSaving(tmpSP, 4, false);
                        ctx.R13 = (uint)(oldSP + 16);
                        Cycles += JumpCycles(tmp, thumb: (tmp & 1U) != 0);
                        // A popped lr equal to the entry lr is a normal return.
                        if ((tmp & ~1U) == savedLR)
                            goto popped_func_exit;
                        uint targetAddr;
                        // No address inside this routine is a valid pop target, so any such
                        // address throws.
                        if ((targetAddr = tmp & ~1U) >= 0x020BF0D2 && targetAddr <= 0x020BF101)
                            throw JumpError("FUN_020BF0D0", 0x020BF100, tmp);
                        // An outside address continues as an indirect jump, with the current lr
                        // and the entry lr passed to TailJump.
                        uint indirectLR = ctx.R14;
                        IndirectJump(ctx, tmp);
                        TailJump(ctx, indirectLR, savedLR);
                    }
                popped_func_exit:
                    break;
                } ;
                // CPSR bit 5 is set from bit 0 of the return address, so the Thumb state after
                // return matches the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp & 1U) << 5), 255);
            }
        }
    }
}
