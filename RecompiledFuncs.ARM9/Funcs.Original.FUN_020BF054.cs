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
            /// <para>Named: FUN_020BF054</para>
            /// <para>Original code at: 0x020BF054-0x020BF092</para>
            /// <para>Size: 0x3E bytes / 30 instructions / 30 original instructions</para>
            /// <para>Is variadic: false</para>
            /// <para>Is Interrupt Handler: false</para>
            /// <para>Is Single Stepped: false</para>
            /// <para>Return type: void</para>
            /// </summary>
            /// <param name="ctx">A reference to the recompiler context.</param>
            public static void FUN_020BF054(LibRecomp.RecompContext ctx)
            {
                // Entry point because of a jump within the function 0x020BF054-0x020BF092
                NoteEntry(0x020BF054);
                // Store return address to check for whether to return or jump out
                uint savedLR = ctx.R14 & ~1u;
                // ret
                if (HasPendingResume)
                {
                    // Try to resume in label 0x020BF068
                    if (TakePendingResume(0x020BF068))
                    {
                        // Resuming skips the push below and relies on the frame already on the
                        // stack, so the closing pop still finds r3, r4, r5 and lr at their
                        // offsets.
                        goto label_020BF068;
                    }
                    // Try to resume in label 0x020BF090
                    if (TakePendingResume(0x020BF090))
                    {
                        goto label_020BF090;
                    }
                }
                // The block cost is charged before the event check, so a due event is handled
                // before any guest memory is touched here.
                Cycles += FetchCycles(0x020BF040, 6, thumb: true);
                NoteBlock(ctx, 0x020BF054);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020BF054);
                // push { r3-r5, lr }
                {
                    // ctx.R3, ctx.R4, ctx.R5, ctx.R14
                    uint oldSP = ctx.R13;
                    // The frame is 16 bytes, holding r3, r4, r5 and lr at ascending addresses. The
                    // pop at the end reads the same offsets, so both orders must stay in step.
                    uint newSP = (uint)(oldSP - 16);
                    Write32(newSP, ctx.R3);
                    Write32(newSP + 4, ctx.R4);
                    Write32(newSP + 8, ctx.R5);
                    Write32(newSP + 12, ctx.R14);
                    // The amount from SequentialSaving is subtracted, which lowers the charge for
                    // the four-word block store.
                    Cycles -= SequentialSaving(newSP, 4, true);
                    ctx.R13 = (uint)(oldSP - 16);
                }
                // mov r5,r0
                ctx.R5 = ctx.R0;
                // ldr r0,[r0,#0x68]
                ctx.R0 = Word(((uint)(ctx.R5 + 104)));
                // mov r4,r1
                ctx.R4 = ctx.R1;
                // cmp r0,#0x0
                {
                    // The word at object+0x68 is tested for zero. When it is zero, the handler
                    // call, both flag edits and FUN_0205DBE4 are all skipped, and control goes
                    // straight to the pop.
                    uint op1 = ctx.R0;
                    uint op2 = (uint)0;
                    uint result = (uint)(op1 - op2);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = op1 >= op2;
                    ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
                }
                // beq 0x020bf090
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x020BF090, thumb: true); // Branch taken
                    goto label_020BF090;
                }
                Cycles += FetchCycles(0x020BF060, 4, thumb: true);
                // ldr r3,[r0]
                ctx.R3 = Word(((uint)(ctx.R0)));
                // mov r2,#0x0
                {
                    uint result = (uint)0;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R2 = result;
                }
                // ldr r3,[r3,#0x10]
                ctx.R3 = Word(((uint)(ctx.R3 + 16)));
                // add lr,pc,#0x1
                ctx.R14 = (uint)((0x020BF064 + 4) + 1);
                // mov pc,r3
                {
                    // Indirect call with r0 = the pointer from object+0x68, r1 = the caller's
                    // second argument (untouched) and r2 = 0. The routine address comes from +0x10
                    // of the table whose address is the pointer's first word.
                    uint jumpAddr = ctx.R3;
                    Cycles += JumpCycles(jumpAddr, thumb: (jumpAddr & 1U) != 0);
                    // lr = 0x020BF064 + 4 + 1 = 0x020BF069. Bit 0 marks a Thumb return to the
                    // label below.
                    ctx.R14 = (0x020BF064 + 4) + 1;
                    LookupFunc(jumpAddr)(ctx);
                    // If an unwind is under way and this is not the resume point, return at once
                    // and leave the frame on the stack for a later resume.
                    if (IsUnwinding && !TryResumeAt(0x020BF068)) return;
                }
            // The halfword at object+0x94 gets two separate read-modify-write passes: bit value 4
            // is cleared, then bit value 8 is set. For example, 0x0005 becomes 0x0001 and then
            // 0x0009. The address is rebuilt from r5 each time because r0 is reused for the mask.
            label_020BF068:
                Cycles += FetchCycles(0x020BF060, 12, thumb: true) + FetchCycles(0x020BF080, 8, thumb: true);
                // add r0,r5,#0x0
                ctx.R0 = (uint)(ctx.R5 + 0);
                // add r0,#0x94
                ctx.R0 = (uint)(ctx.R0 + 148);
                // ldrh r1,[r0]
                ctx.R1 = Halfword(((uint)(ctx.R0)));
                // mov r0,#0x4
                ctx.R0 = (uint)4;
                // bic r1,r0
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
                // add r0,r5,#0x0
                ctx.R0 = (uint)(ctx.R5 + 0);
                // add r0,#0x94
                ctx.R0 = (uint)(ctx.R0 + 148);
                // strh r1,[r0]
                Write16(((uint)(ctx.R0)), (ushort)ctx.R1);
                // add r0,r5,#0x0
                ctx.R0 = (uint)(ctx.R5 + 0);
                // add r0,#0x94
                ctx.R0 = (uint)(ctx.R0 + 148);
                // ldrh r1,[r0]
                ctx.R1 = Halfword(((uint)(ctx.R0)));
                // mov r0,#0x8
                ctx.R0 = (uint)8;
                // orr r1,r0
                ctx.R1 = (uint)(ctx.R1 | ctx.R0);
                // add r0,r5,#0x0
                ctx.R0 = (uint)(ctx.R5 + 0);
                // add r0,#0x94
                ctx.R0 = (uint)(ctx.R0 + 148);
                // strh r1,[r0]
                Write16(((uint)(ctx.R0)), (ushort)ctx.R1);
                // mov r0,r5
                ctx.R0 = (uint)(ctx.R5);
                // add r1,r4,#0x0
                {
                    // r1 = the saved second argument for FUN_0205DBE4. The flags set here are not
                    // read before the call.
                    uint op1 = ctx.R4;
                    uint op2 = (uint)0;
                    uint result = (uint)(op1 + op2);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                    ctx.R1 = result;
                }
                Cycles += JumpCycles(0x0205DBE4, thumb: true); // Branch taken
                // add lr,pc,#0x1
                ctx.R14 = (uint)((0x020BF08C + 4) + 1);
                // bl FUN_0205dbe4
                PushActiveCall(0x020BF090);
                Funcs.FUN_0205DBE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BF090)) return;
            // The zero-pointer path and the normal path both end here.
            label_020BF090:
                uint tmp;
                do
                {
                    // The do/while(false) exists only to give popped_func_exit a block to end.
                    Cycles += 1 + FetchCycles(0x020BF080, 1, thumb: true);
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
                        // A popped lr equal to the entry lr is a plain return to the caller.
                        if ((tmp & ~1U) == savedLR)
                            goto popped_func_exit;
                        uint targetAddr;
                        // Either internal label is re-entered. Any other address inside this
                        // routine throws.
                        if ((targetAddr = tmp & ~1U) == 0x020BF068)
                            goto label_020BF068;
                        if (targetAddr == 0x020BF090)
                            goto label_020BF090;
                        if (targetAddr >= 0x020BF056 && targetAddr <= 0x020BF091)
                            throw JumpError("FUN_020BF054", 0x020BF090, tmp);
                        // An address outside the routine goes on as an indirect jump, with both
                        // the current lr and the entry lr handed to TailJump.
                        uint indirectLR = ctx.R14;
                        IndirectJump(ctx, tmp);
                        TailJump(ctx, indirectLR, savedLR);
                    }
                    popped_func_exit:;
                } while (false);
                // CPSR bit 5 (the Thumb bit) is set from bit 0 of the return address, so the state
                // after return matches the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp & 1U) << 5), 255);
            }
        }
    }
}
