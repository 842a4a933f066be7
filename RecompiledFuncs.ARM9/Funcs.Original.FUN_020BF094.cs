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
            /// <para>Named: FUN_020BF094</para>
            /// <para>Original code at: 0x020BF094-0x020BF0CE</para>
            /// <para>Size: 0x3A bytes / 28 instructions / 28 original instructions</para>
            /// <para>Is variadic: false</para>
            /// <para>Is Interrupt Handler: false</para>
            /// <para>Is Single Stepped: false</para>
            /// <para>Return type: void</para>
            /// </summary>
            /// <param name="ctx">A reference to the recompiler context.</param>
            public static void FUN_020BF094(LibRecomp.RecompContext ctx)
            {
                // Entry point because of a jump within the function 0x020BF094-0x020BF0CE
                NoteEntry(0x020BF094);
                // Store return address to check for whether to return or jump out
                uint savedLR = ctx.R14 & ~1u;
                // ret
                if (HasPendingResume)
                {
                    // Try to resume in label 0x020BF0AC
                    if (TakePendingResume(0x020BF0AC))
                    {
                        // Resuming skips the push, so the frame of r4 and lr left by the
                        // interrupted run is what the pop reads back.
                        goto label_020BF0AC;
                    }
                    // Try to resume in label 0x020BF0CC
                    if (TakePendingResume(0x020BF0CC))
                    {
                        goto label_020BF0CC;
                    }
                }
                // The block cost is charged before the event check, so pending events run before
                // any memory access.
                Cycles += FetchCycles(0x020BF080, 6, thumb: true)                        + FetchCycles(0x020BF0A0, 2, thumb: true);
                NoteBlock(ctx, 0x020BF094);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020BF094);
                // push { r4,lr }
                {
                    // ctx.R4, ctx.R14
                    uint oldSP = ctx.R13;
                    // The frame is 8 bytes, r4 then lr. The pop at the end reads it back at the
                    // same offsets.
                    uint newSP = (uint)(oldSP - 8);
                    Write32(newSP, ctx.R4);
                    Write32(newSP + 4, ctx.R14);
                    Cycles -= SequentialSaving(newSP, 2, true);
                    ctx.R13 = (uint)(oldSP - 8);
                }
                // add r4,r0,#0x0
                {
                    // This add of zero writes only V. No flag is read before the shift below sets
                    // N, Z and C again.
                    uint op1 = ctx.R0;
                    uint op2 = (uint)0;
                    uint result = (uint)(op1 + op2);
                    ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                    ctx.R4 = result;
                }
                // mov r0,#0x1
                ctx.R0 = (uint)1;
                // lsl r0,r0,#0x8
                ctx.R0 = (uint)(0x1u << 8);
                // ldr r0,[r4,r0]
                ctx.R0 = Word(((uint)(ctx.R4 + ctx.R0)));
                // lsl r0,r0,#0x19
                ctx.R0 = (uint)(ctx.R0 << 25);
                // lsr r0,r0,#0x1f
                {
                    // The shift left by 25 and then right by 31 isolate bit 6 of the word at
                    // object+0x100. For example, 0x40 gives 1. If that bit is set, everything is
                    // skipped and the routine returns.
                    uint result = (uint)(ctx.R0 >> 31);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = ((ctx.R0 >> 30) & 1) != 0;
                    ctx.R0 = result;
                }
                // bne 0x020bf0cc
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x020BF0CC, thumb: true); // Branch taken
                    goto label_020BF0CC;
                }
                Cycles += FetchCycles(0x020BF0A0, 4, thumb: true);
                // mov r0,r4
                ctx.R0 = (uint)(ctx.R4);
                // add r0,#0x44
                {
                    // FUN_020BF054 gets r0 = object+0x44 and the caller's r1 unchanged. Its flags
                    // are not read afterwards.
                    uint op1 = ctx.R0;
                    uint op2 = (uint)68;
                    uint result = (uint)(op1 + op2);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x020BF054, thumb: true); // Branch taken
                // add lr,pc,#0x1
                ctx.R14 = (uint)((0x020BF0A8 + 4) + 1);
                // bl FUN_020bf054
                PushActiveCall(0x020BF0AC);
                Funcs.FUN_020BF054(ctx);
                PopActiveCall();
                // If an unwind is under way and this is not the resume point, return and keep the
                // frame for the resume.
                if (IsUnwinding && !TryResumeAt(0x020BF0AC)) return;
            label_020BF0AC:
                Cycles += FetchCycles(0x020BF0A0, 5, thumb: true);
                // mov r0,r4
                ctx.R0 = (uint)(ctx.R4);
                // add r0,#0xdc
                ctx.R0 = (uint)(ctx.R0 + 220);
                // ldr r0,[r0]
                ctx.R0 = Word(((uint)(ctx.R0)));
                // cmp r0,#0x0
                {
                    // A nonzero word at object+0xDC ends the routine without reloading it.
                    uint op1 = ctx.R0;
                    uint op2 = (uint)0;
                    uint result = (uint)(op1 - op2);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = op1 >= op2;
                    ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
                }
                // bne 0x020bf0cc
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x020BF0CC, thumb: true); // Branch taken
                    goto label_020BF0CC;
                }
                // The word at +0x44 of the pointer held at object+0xAC is stored into object+0xDC
                // before the zero test. A zero value is therefore still written, and the routine
                // then ends.
                Cycles += FetchCycles(0x020BF0A0, 5, thumb: true) + FetchCycles(0x020BF0C0, 3, thumb: true);
                // mov r0,r4
                ctx.R0 = (uint)(ctx.R4);
                // add r0,#0xac
                ctx.R0 = (uint)(ctx.R0 + 172);
                // ldr r0,[r0]
                ctx.R0 = Word(((uint)(ctx.R0)));
                // add r4,#0xdc
                ctx.R4 = (uint)(ctx.R4 + 220);
                // ldr r0,[r0,#0x44]
                ctx.R0 = Word(((uint)(ctx.R0 + 68)));
                // str r0,[r4]
                Write32(((uint)(ctx.R4)), (uint)ctx.R0);
                // cmp r0,#0x0
                {
                    uint op1 = ctx.R0;
                    uint op2 = (uint)0;
                    uint result = (uint)(op1 - op2);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = op1 >= op2;
                    ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
                }
                // beq 0x020bf0cc
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x020BF0CC, thumb: true); // Branch taken
                    goto label_020BF0CC;
                }
                // Indirect call with r0 = the stored value. The routine address comes from +8 of
                // the table its first word points to.
                Cycles += FetchCycles(0x020BF0C0, 3, thumb: true);
                // ldr r1,[r0]
                ctx.R1 = Word(((uint)(ctx.R0)));
                // ldr r1,[r1,#0x8]
                ctx.R1 = Word(((uint)(ctx.R1 + 8)));
                // add lr,pc,#0x1
                ctx.R14 = (uint)((0x020BF0C8 + 4) + 1);
                // mov pc,r1
                {
                    uint jumpAddr = ctx.R1;
                    Cycles += JumpCycles(jumpAddr, thumb: (jumpAddr & 1U) != 0);
                    // lr = 0x020BF0C8 + 4 + 1 = 0x020BF0CD, a Thumb return to the label below.
                    ctx.R14 = (0x020BF0C8 + 4) + 1;
                    LookupFunc(jumpAddr)(ctx);
                    if (IsUnwinding && !TryResumeAt(0x020BF0CC)) return;
                }
            label_020BF0CC:
                uint tmp;
                while (true)
                {
                    // The loop exists so that a pop to this routine's own label can rerun the pop
                    // through continue.
                    Cycles += 1 + FetchCycles(0x020BF0C0, 1, thumb: true);
                    // pop { r4,pc }
                    {
                        // ctx.R4, ctx.R14
                        uint oldSP = ctx.R13;
                        uint tmpSP = oldSP;
                        ctx.R4 = Read32(tmpSP);
                        tmp = Read32(((uint)(tmpSP + 4)));
                        Cycles -= SequentialSaving(tmpSP, 2, false);
                        ctx.R13 = (uint)(oldSP + 8);
                        Cycles += JumpCycles(tmp, thumb: (tmp & 1U) != 0);
                        // A popped lr equal to the entry lr is a normal return.
                        if ((tmp & ~1U) == savedLR)
                            goto popped_func_exit;
                        uint targetAddr;
                        if ((targetAddr = tmp & ~1U) == 0x020BF0CC)
                            continue;
                        // Any other address inside the routine cannot be resumed, so it throws.
                        if (targetAddr >= 0x020BF096 && targetAddr <= 0x020BF0CD)
                            throw JumpError("FUN_020BF094", 0x020BF0CC, tmp);
                        // An outside address becomes an indirect jump, with the current lr and the
                        // entry lr passed to TailJump.
                        uint indirectLR = ctx.R14;
                        IndirectJump(ctx, tmp);
                        TailJump(ctx, indirectLR, savedLR);
                    }
                popped_func_exit:
                    break;
                } ;
                // The Thumb bit (CPSR bit 5) follows bit 0 of the return address, so the state
                // after return matches the return target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp & 1U) << 5), 255);
            }
        }
    }
}
