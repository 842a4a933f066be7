/*
 * Two routines that replay Thumb machine code on the emulated context. Each saves registers in a
 * frame on the emulated stack, runs a fixed series of calls to other routines with arguments
 * staged in ctx.R0–R3, then restores the registers and returns through the popped link address.
 * Both first call FUN_020B2548 with their incoming arguments, reload the word at 0x21A77E0+16 into
 * R0 before several calls, and later call FUN_020B27A8 and FUN_020A5368. Every call uses the same
 * protocol: set R14 to the return address with bit 0 set, push it as the active call, and after
 * the call return at once if an unwind is running that cannot resume there. A resume label after
 * each call lets a pending resume re-enter the body partway through, and Scheduler.Cycles is
 * charged per block so timed events can run at entry.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Function at 0x020B2E24.<br/>
            /// Stack frame: 24 bytes<br/>
            /// Leaf function: No
            /// </summary>
            public static void FUN_020B2E24(RecompContext ctx)
            {
                // Runs before the resume dispatch, so both a fresh call and a resumed one pass
                // through it.
                Recomp.NoteEntry(0x20B2E24);
                // The return address the caller left in R14, with the Thumb bit cleared; each exit
                // compares the popped link value with it to choose between a plain return and a
                // jump elsewhere.
                uint execCpsr = ctx.R14 & 0xFFFFFFFE;
                // A pending resume jumps to the label just after the matching call and skips the
                // prologue, so ctx.R13 must already point at the 24-byte frame that the epilogues
                // read back.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20B2E30)) goto r020B2E30;
                    if (Recomp.TakePendingResume(0x20B2E3C)) goto r020B2E3C;
                    if (Recomp.TakePendingResume(0x20B2E4A)) goto r020B2E4A;
                    if (Recomp.TakePendingResume(0x20B2E4C)) goto r020B2E4C;
                    if (Recomp.TakePendingResume(0x20B2E50)) goto r020B2E50;
                    if (Recomp.TakePendingResume(0x20B2E60)) goto r020B2E60;
                    if (Recomp.TakePendingResume(0x20B2E6C)) goto r020B2E6C;
                    if (Recomp.TakePendingResume(0x20B2E74)) goto r020B2E74;
                    if (Recomp.TakePendingResume(0x20B2E76)) goto r020B2E76;
                    if (Recomp.TakePendingResume(0x20B2E7E)) goto r020B2E7E;
                    if (Recomp.TakePendingResume(0x20B2E84)) goto r020B2E84;
                }
                // Pending scheduler events are handled once, at entry, after this block's fetch
                // cycles are charged; no further event check runs inside the body.
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E20,6,true));
                Recomp.NoteBlock(ctx,0x20B2E24);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx,0x20B2E24);
                }
                // Pushes R3–R7 and LR into a 24-byte frame, with the lowest register at the lowest
                // address; the charge is then reduced by SequentialSaving because the six stores
                // are consecutive.
                uint stackOriginalSp_12 = ctx.R13;
                ctx.R13 = unchecked(ctx.R13 - 24);
                Memory.Write32(ctx.R13 + 0,ctx.R3);
                Memory.Write32(ctx.R13 + 4,ctx.R4);
                Memory.Write32(ctx.R13 + 8,ctx.R5);
                Memory.Write32(ctx.R13 + 12,ctx.R6);
                Memory.Write32(ctx.R13 + 16,ctx.R7);
                Memory.Write32(ctx.R13 + 20,ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackOriginalSp_12 - 24,6,true);
                ctx.R13 = stackOriginalSp_12 - 24;
                // The arguments move into registers that are restored on exit: R6 keeps the first,
                // R5 the second and R4 the third, so they survive the calls below.
                ctx.R6 = ctx.R0;
                ctx.R5 = ctx.R1;
                {
                    // Copying R2 by adding 0 also sets flags: N and Z follow the value, while C
                    // and V end up clear because adding zero cannot carry or overflow.
                    ctx.R4 = unchecked(ctx.R2 + ((uint)(int)0));
                    ctx.N = (int)ctx.R4 < 0;
                    ctx.Z = ctx.R4 == 0;
                    ctx.C = ctx.R4 < ctx.R2;
                    ctx.V = (int)((ctx.R2 ^ ctx.R4) & ((uint)(int)0 ^ ctx.R4)) < 0;
                    // R0–R3 still hold their values from entry, so FUN_020B2548 receives the
                    // incoming arguments unchanged.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2548,true);
                    // 0x020B2E2C: BL 0x020B2548
                    ctx.R14 = 0x20B2E31;
                    // The return address carries bit 0 to mark Thumb state, so 0x20B2E30 becomes
                    // 0x20B2E31 in R14, while the active-call entry and the resume key use the
                    // plain 0x20B2E30.
                    Recomp.PushActiveCall(0x20B2E30);
                    Funcs.FUN_020B2548(ctx);
                    Recomp.PopActiveCall();
                    // When an unwind is running and cannot resume at 0x20B2E30, the function
                    // returns at once and leaves its frame and registers as they are.
                    if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E30)) return;
                }
                r020B2E30:;
                Scheduler.Cycles += 1 + unchecked((long)CPUTiming.FetchCycles(0x20B2E20,6,true));
                Scheduler.Cycles += unchecked((long)CPUTiming.ReadWordCycles(0x20B2E88));
                // The constant is the literal word at 0x20B2E88, whose read is charged just above;
                // R7 keeps it across the next call so the word at 0x21A77E0+16 can be read again.
                ctx.R7 = 0x21A77E0;
                {
                    // R3 = second argument + 4. For example, with R5 = 0x02100000, R1 and R2 are
                    // read from 0x02100004 and 0x02100008 and R3 ends at 0x0210000C, which is the
                    // R3 that FUN_020A5B2C sees.
                    uint leftOperand21 = ctx.R5;
                    uint rightOperand21 = 4;
                    uint result21 = unchecked(leftOperand21 + rightOperand21);
                    ctx.N = (int)result21 < 0;
                    ctx.Z = result21 == 0;
                    ctx.C = result21 < leftOperand21;
                    ctx.V = (int)((leftOperand21 ^ result21) & (rightOperand21 ^ result21)) < 0;
                    ctx.R3 = result21;
                    // R0 is loaded before the two-word load, so FUN_020A5B2C receives the word at
                    // 0x21A77E0+16 in R0 and the pair from the second argument in R1 and R2.
                    ctx.R0 = Loads.Word(ctx.R7 + 16);
                    {
                        uint rnOrig21 = ctx.R3;
                        uint loadAddr21 = rnOrig21;
                        ctx.R1 = Memory.Read32(loadAddr21);
                        ctx.R2 = Memory.Read32(loadAddr21 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddr21,2,false);
                        ctx.R3 = rnOrig21 + 8;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5B2C,true);
                    // 0x020B2E38: BL 0x020A5B2C
                    ctx.R14 = 0x20B2E3D;
                    Recomp.PushActiveCall(0x20B2E3C);
                    Funcs.FUN_020A5B2C(ctx);
                    Recomp.PopActiveCall();
                    if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E3C)) return;
                }
                r020B2E3C:;
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E20,2,true) + (long)CPUTiming.FetchCycles(0x20B2E40,1,true));
                {
                    // Compares the third argument with zero. R0 is reloaded before the branch, so
                    // both paths start with the same first argument.
                    uint leftOperand22 = ctx.R4;
                    uint rightOperand22 = 0;
                    uint result22 = unchecked(leftOperand22 - rightOperand22);
                    ctx.N = (int)result22 < 0;
                    ctx.Z = result22 == 0;
                    ctx.C = leftOperand22 >= rightOperand22;
                    ctx.V = (int)((leftOperand22 ^ rightOperand22) & (leftOperand22 ^ result22)) < 0;
                    ctx.R0 = Loads.Word(ctx.R7 + 16);
                    // A zero third argument branches to the FUN_020A4F54 call at 0x20B2E4C.
                    // Otherwise its words at offsets 4 and 8 go to FUN_020A5B2C and the
                    // FUN_020A4F54 call is skipped.
                    bool cond23 = ctx.Z;
                    if(cond23)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2E4C,true);
                        goto r020B2E4C;
                    }
                }
                // Non-zero path: the same pair load as before, now taken from the third argument.
                Scheduler.Cycles += 1 + unchecked((long)CPUTiming.FetchCycles(0x20B2E40,4,true));
                {
                    uint leftOperand24 = ctx.R4;
                    uint rightOperand24 = 4;
                    uint result24 = unchecked(leftOperand24 + rightOperand24);
                    ctx.N = (int)result24 < 0;
                    ctx.Z = result24 == 0;
                    ctx.C = result24 < leftOperand24;
                    ctx.V = (int)((leftOperand24 ^ result24) & (rightOperand24 ^ result24)) < 0;
                    ctx.R3 = result24;
                    {
                        uint rnOrig24 = ctx.R3;
                        uint loadAddr24 = rnOrig24;
                        ctx.R1 = Memory.Read32(loadAddr24);
                        ctx.R2 = Memory.Read32(loadAddr24 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddr24,2,false);
                        ctx.R3 = rnOrig24 + 8;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5B2C,true);
                    // 0x020B2E46: BL 0x020A5B2C
                    ctx.R14 = 0x20B2E4B;
                    Recomp.PushActiveCall(0x20B2E4A);
                    Funcs.FUN_020A5B2C(ctx);
                    Recomp.PopActiveCall();
                    if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E4A)) return;
                }
                r020B2E4A:;
                // Skips over the FUN_020A4F54 call and joins the zero path at 0x20B2E50.
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E40,1,true));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2E50,true);
                goto r020B2E50;
                // Reached when the third argument is zero, from the resume dispatch, or from an
                // exit whose popped link address equals 0x20B2E4C.
                r020B2E4C:;
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E40,2,true));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4F54,true);
                // 0x020B2E4C: BL 0x020A4F54
                ctx.R14 = 0x20B2E51;
                Recomp.PushActiveCall(0x20B2E50);
                Funcs.FUN_020A4F54(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E50)) return;
                r020B2E50:;
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E40,8,true));
                Scheduler.Cycles += unchecked((long)CPUTiming.ReadWordCycles(0x20B2E88));
                // R4 now holds the constant in place of the third argument, which is no longer
                // read; later reads of the word at +16 go through R4.
                ctx.R4 = 0x21A77E0;
                ctx.R1 = 1;
                ctx.R0 = Loads.Word(ctx.R4 + 16);
                ctx.R2 = 1;
                ctx.R3 = 1;
                // R5 is set to 1, with N and Z clear. It outlives the next call and feeds R1 on
                // both of the paths that follow.
                uint result25 = 1;
                ctx.N = (int)result25 < 0;
                ctx.Z = result25 == 0;
                ctx.R5 = result25;
                // FUN_020A5BA0 receives the word at 0x21A77E0+16 in R0 and 1 in each of R1, R2 and
                // R3.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5BA0,true);
                // 0x020B2E5C: BL 0x020A5BA0
                ctx.R14 = 0x20B2E61;
                Recomp.PushActiveCall(0x20B2E60);
                Funcs.FUN_020A5BA0(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E60)) return;
                r020B2E60:;
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E60,2,true));
                {
                    // A signed test of FUN_020A5BA0's result. Only N and V are written because the
                    // branch reads only them; since V is clear when subtracting 0, a negative R0
                    // goes to 0x20B2E76 and zero or positive falls through.
                    uint leftOperand26 = ctx.R0;
                    uint rightOperand26 = 0;
                    uint result26 = unchecked(leftOperand26 - rightOperand26);
                    ctx.N = (int)result26 < 0;
                    ctx.V = (int)((leftOperand26 ^ rightOperand26) & (leftOperand26 ^ result26)) < 0;
                    if(ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2E76,true);
                        goto r020B2E76;
                    }
                }
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E60,4,true));
                // Non-negative path: FUN_020B27A8 receives the first argument in R0 and R5 - 2 in
                // R1. With R5 still 1 that is 0xFFFFFFFF, and C ends clear because 1 < 2.
                ctx.R0 = ctx.R6;
                {
                    uint leftOperand27 = ctx.R5;
                    uint rightOperand27 = 2;
                    uint result27 = unchecked(leftOperand27 - rightOperand27);
                    ctx.N = (int)result27 < 0;
                    ctx.Z = result27 == 0;
                    ctx.C = leftOperand27 >= rightOperand27;
                    ctx.V = (int)((leftOperand27 ^ rightOperand27) & (leftOperand27 ^ result27)) < 0;
                    ctx.R1 = result27;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20B27A8,true);
                // 0x020B2E68: BL 0x020B27A8
                ctx.R14 = 0x20B2E6D;
                Recomp.PushActiveCall(0x20B2E6C);
                Funcs.FUN_020B27A8(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E6C)) return;
                r020B2E6C:;
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E60,4,true));
                // FUN_020A5368 then receives the word at 0x21A77E0+16 and the value 2.
                ctx.R0 = Loads.Word(ctx.R4 + 16);
                uint leftOperand28 = 2;
                ctx.N = (int)leftOperand28 < 0;
                ctx.Z = leftOperand28 == 0;
                ctx.R1 = leftOperand28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5368,true);
                // 0x020B2E70: BL 0x020A5368
                ctx.R14 = 0x20B2E75;
                Recomp.PushActiveCall(0x20B2E74);
                Funcs.FUN_020A5368(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E74)) return;
                r020B2E74:;
                Scheduler.Cycles += 1 + unchecked((long)CPUTiming.FetchCycles(0x20B2E60,1,true));
                // Epilogue of the non-negative path: restores R3–R7 from the frame, takes the
                // saved LR as the return target and releases the 24 bytes.
                uint stackOriginalSp_114 = ctx.R13;
                ctx.R3 = Memory.Read32(ctx.R13 + 0);
                ctx.R4 = Memory.Read32(ctx.R13 + 4);
                ctx.R5 = Memory.Read32(ctx.R13 + 8);
                ctx.R6 = Memory.Read32(ctx.R13 + 12);
                ctx.R7 = Memory.Read32(ctx.R13 + 16);
                uint popLr_11 = Memory.Read32(ctx.R13 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackOriginalSp_114,6,false);
                ctx.R13 = unchecked(ctx.R13 + 24);
                // JumpCycles takes Thumb or ARM state from bit 0 of the popped address.
                Scheduler.Cycles += CPUTiming.JumpCycles(popLr_11,(popLr_11 & 1) != 0);
                // A popped address that differs from the one received at entry is treated as a
                // jump. One of this function's own labels is entered directly, any other address
                // in 0x20B2E26–0x20B2E8B raises JumpError, and anything else, the entry 0x20B2E24
                // included, goes through IndirectJump and then TailJump with R14's value from
                // before the pop.
                if((popLr_11 & 0xFFFFFFFE) != execCpsr)
                {
                    switch(popLr_11 & 0xFFFFFFFE)
                    {
                        case 0x20B2E4C:goto r020B2E4C;
                        case 0x20B2E50:goto r020B2E50;
                        case 0x20B2E76:goto r020B2E76;
                    }
                    if((popLr_11 & 0xFFFFFFFE) >= 0x20B2E26 && (popLr_11 & 0xFFFFFFFE) <= 0x20B2E8B)
                    {
                        throw Recomp.JumpError("FUN_020B2E24",0x20B2E74,popLr_11);
                    }
                    uint lrOld_11 = ctx.R14;
                    Recomp.IndirectJump(ctx,popLr_11);
                    Recomp.TailJump(ctx,lrOld_11,execCpsr);
                }
                // Bit 5 of CPSR (mask 0xFFFFFFDF clears it) is set from bit 0 of the return
                // address, choosing Thumb or ARM state.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popLr_11 & 1) << 5),255);
                // The negative-result path below is reached only by its branch, a resume, or a
                // popped label, never by falling through.
                return;
                // Negative path: FUN_020A5368 receives the word at 0x21A77E0+16 and R5 in R1,
                // which is 1 if R5 is unchanged since 0x20B2E5C.
                r020B2E76:;
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E60,4,true));
                ctx.R0 = Loads.Word(ctx.R4 + 16);
                uint leftOperand29 = ctx.R5;
                uint rightOperand29 = 0;
                uint result29 = unchecked(leftOperand29 + rightOperand29);
                ctx.N = (int)result29 < 0;
                ctx.Z = result29 == 0;
                ctx.C = result29 < leftOperand29;
                ctx.V = (int)((leftOperand29 ^ result29) & (rightOperand29 ^ result29)) < 0;
                ctx.R1 = result29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5368,true);
                // 0x020B2E7A: BL 0x020A5368
                ctx.R14 = 0x20B2E7F;
                Recomp.PushActiveCall(0x20B2E7E);
                Funcs.FUN_020A5368(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E7E)) return;
                r020B2E7E:;
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E60,1,true) + (long)CPUTiming.FetchCycles(0x20B2E80,2,true));
                // R0 = ctx.R13 passes the address of the frame's lowest slot, where R3 was saved.
                // The epilogue reloads R3 from that slot, so whatever FUN_020B2C80 stores there
                // becomes R3 on return.
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2C80,true);
                // 0x020B2E80: BL 0x020B2C80
                ctx.R14 = 0x20B2E85;
                Recomp.PushActiveCall(0x20B2E84);
                Funcs.FUN_020B2C80(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E84)) return;
                r020B2E84:;
                Scheduler.Cycles += 1 + unchecked((long)CPUTiming.FetchCycles(0x20B2E80,1,true));
                // Same epilogue and return dispatch as the non-negative path, with 0x20B2E84
                // reported as the site in JumpError.
                uint stackOriginalSp_131 = ctx.R13;
                ctx.R3 = Memory.Read32(ctx.R13 + 0);
                ctx.R4 = Memory.Read32(ctx.R13 + 4);
                ctx.R5 = Memory.Read32(ctx.R13 + 8);
                ctx.R6 = Memory.Read32(ctx.R13 + 12);
                ctx.R7 = Memory.Read32(ctx.R13 + 16);
                uint popLr_14 = Memory.Read32(ctx.R13 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackOriginalSp_131,6,false);
                ctx.R13 = unchecked(ctx.R13 + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(popLr_14,(popLr_14 & 1) != 0);
                if((popLr_14 & 0xFFFFFFFE) != execCpsr)
                {
                    switch(popLr_14 & 0xFFFFFFFE)
                    {
                        case 0x20B2E4C:goto r020B2E4C;
                        case 0x20B2E50:goto r020B2E50;
                        case 0x20B2E76:goto r020B2E76;
                    }
                    if((popLr_14 & 0xFFFFFFFE) >= 0x20B2E26 && (popLr_14 & 0xFFFFFFFE) <= 0x20B2E8B)
                    {
                        throw Recomp.JumpError("FUN_020B2E24",0x20B2E84,popLr_14);
                    }
                    uint lrOld_14 = ctx.R14;
                    Recomp.IndirectJump(ctx,popLr_14);
                    Recomp.TailJump(ctx,lrOld_14,execCpsr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popLr_14 & 1) << 5),255);
            }

            /// <summary>
            /// Function at 0x020B2E8C.<br/>
            /// Stack frame: 16 bytes<br/>
            /// Leaf function: No
            /// </summary>
            public static void FUN_020B2E8C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20B2E8C);
                // The entry return address, kept for the exit comparison just as in FUN_020B2E24.
                uint execCpsr = ctx.R14 & 0xFFFFFFFE;
                // Each of the four resume labels follows one call; a resume skips the prologue, so
                // the 16-byte frame must already be on the stack.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20B2E94)) goto r020B2E94;
                    if (Recomp.TakePendingResume(0x20B2E9C)) goto r020B2E9C;
                    if (Recomp.TakePendingResume(0x20B2EA6)) goto r020B2EA6;
                    if (Recomp.TakePendingResume(0x20B2EAE)) goto r020B2EAE;
                }
                // Events are handled once at entry, after this block's fetch cycles are charged.
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E80,4,true));
                Recomp.NoteBlock(ctx,0x20B2E8C);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx,0x20B2E8C);
                }
                // A 16-byte frame holding R3, R4, R5 and LR; R4 and R5 are reused below and
                // restored on exit.
                uint stackOriginalSp_12 = ctx.R13;
                ctx.R13 = unchecked(ctx.R13 - 16);
                Memory.Write32(ctx.R13 + 0,ctx.R3);
                Memory.Write32(ctx.R13 + 4,ctx.R4);
                Memory.Write32(ctx.R13 + 8,ctx.R5);
                Memory.Write32(ctx.R13 + 12,ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackOriginalSp_12 - 16,4,true);
                ctx.R13 = stackOriginalSp_12 - 16;
                {
                    // The first argument is kept in R5, with C and V clear from the copy by adding
                    // zero, and is still in R0 when FUN_020B2548 is called.
                    uint leftOperand4 = ctx.R0;
                    uint rightOperand4 = 0;
                    uint result4 = unchecked(leftOperand4 + rightOperand4);
                    ctx.N = (int)result4 < 0;
                    ctx.Z = result4 == 0;
                    ctx.C = result4 < leftOperand4;
                    ctx.V = (int)((leftOperand4 ^ result4) & (rightOperand4 ^ result4)) < 0;
                    ctx.R5 = result4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2548,true);
                    // 0x020B2E90: BL 0x020B2548
                    ctx.R14 = 0x20B2E95;
                    Recomp.PushActiveCall(0x20B2E94);
                    Funcs.FUN_020B2548(ctx);
                    Recomp.PopActiveCall();
                    if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E94)) return;
                }
                r020B2E94:;
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E80,4,true));
                Scheduler.Cycles += unchecked((long)CPUTiming.ReadWordCycles(0x20B2EB0));
                // R4 takes the constant from the literal at 0x20B2EB0, and FUN_020A451C receives
                // the word at 0x21A77E0+16 in R0.
                ctx.R4 = 0x21A77E0;
                ctx.R0 = Loads.Word(ctx.R4 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A451C,true);
                // 0x020B2E98: BL 0x020A451C
                ctx.R14 = 0x20B2E9D;
                Recomp.PushActiveCall(0x20B2E9C);
                Funcs.FUN_020A451C(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2E9C)) return;
                r020B2E9C:;
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2E80,2,true) + (long)CPUTiming.FetchCycles(0x20B2EA0,3,true));
                // R0 gets the first argument back from R5, and R1 is zeroed and then inverted to
                // 0xFFFFFFFF, leaving N set, Z clear and C and V clear. FUN_020B27A8 thus gets the
                // same pair FUN_020B2E24 passes when its R5 is 1.
                ctx.R1 = 0;
                uint leftOperand5 = ctx.R5;
                uint rightOperand5 = 0;
                uint result5 = unchecked(leftOperand5 + rightOperand5);
                ctx.C = result5 < leftOperand5;
                ctx.V = (int)((leftOperand5 ^ result5) & (rightOperand5 ^ result5)) < 0;
                ctx.R0 = result5;
                uint result6 = ~ctx.R1;
                ctx.N = (int)result6 < 0;
                ctx.Z = result6 == 0;
                ctx.R1 = result6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20B27A8,true);
                // 0x020B2EA2: BL 0x020B27A8
                ctx.R14 = 0x20B2EA7;
                Recomp.PushActiveCall(0x20B2EA6);
                Funcs.FUN_020B27A8(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2EA6)) return;
                r020B2EA6:;
                Scheduler.Cycles += unchecked((long)CPUTiming.FetchCycles(0x20B2EA0,4,true));
                // FUN_020A5368 then receives the word at 0x21A77E0+16 and the value 1.
                ctx.R0 = Loads.Word(ctx.R4 + 16);
                uint leftOperand7 = 1;
                ctx.N = (int)leftOperand7 < 0;
                ctx.Z = leftOperand7 == 0;
                ctx.R1 = leftOperand7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5368,true);
                // 0x020B2EAA: BL 0x020A5368
                ctx.R14 = 0x20B2EAF;
                Recomp.PushActiveCall(0x20B2EAE);
                Funcs.FUN_020A5368(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B2EAE)) return;
                r020B2EAE:;
                Scheduler.Cycles += 1 + unchecked((long)CPUTiming.FetchCycles(0x20B2EA0,1,true));
                // Restores R3, R4 and R5, takes the saved LR as the return target and releases the
                // 16 bytes.
                uint stackOriginalSp_32 = ctx.R13;
                ctx.R3 = Memory.Read32(ctx.R13 + 0);
                ctx.R4 = Memory.Read32(ctx.R13 + 4);
                ctx.R5 = Memory.Read32(ctx.R13 + 8);
                uint popLr_3 = Memory.Read32(ctx.R13 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackOriginalSp_32,4,false);
                ctx.R13 = unchecked(ctx.R13 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(popLr_3,(popLr_3 & 1) != 0);
                // No label in this routine is a valid return target, so there is no switch. A
                // differing popped address inside 0x20B2E8E–0x20B2EB3 raises JumpError, and any
                // other goes through IndirectJump and then TailJump.
                if((popLr_3 & 0xFFFFFFFE) != execCpsr)
                {
                    if((popLr_3 & 0xFFFFFFFE) >= 0x20B2E8E && (popLr_3 & 0xFFFFFFFE) <= 0x20B2EB3)
                    {
                        throw Recomp.JumpError("FUN_020B2E8C",0x20B2EAE,popLr_3);
                    }
                    uint lrOld_3 = ctx.R14;
                    Recomp.IndirectJump(ctx,popLr_3);
                    Recomp.TailJump(ctx,lrOld_3,execCpsr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popLr_3 & 1) << 5),255);
            }
        }
    }
}
