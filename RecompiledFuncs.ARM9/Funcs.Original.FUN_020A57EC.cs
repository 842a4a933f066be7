/*
 * Runs a Thumb routine that saves R1–R5 and the return address, then calls FUN_020B0034 or
 * FUN_020B0028 depending on the sign of R1. It then branches on the word at the address that call
 * leaves in R0. If that word matches either of two constants, the word at offset 24 of the object
 * pointed to by offset 4 picks the next step. When it is zero, a single FUN_020B0008 call runs;
 * otherwise a three-call sequence runs that uses the saved-register block on the stack as a
 * buffer, and both of these paths return 0. With no match, FUN_020A5B64 runs and its R0 is
 * returned. Every call records a resume address so an unwinding callee can re-enter at the label
 * after it, and both exits reload registers from the stack and dispatch the popped return address.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to be a base address (the word at offset 40 is read from it) and R1 a signed
        /// value; returns in R0 either 0 or FUN_020A5B64's result.
        /// </summary>
        public static void FUN_020A57EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020a57ec);
            // Caller's return address with the Thumb bit cleared; both exits compare the popped PC
            // against it to tell a normal return from a jump elsewhere.
            uint lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // When resuming after an unwind, jumps straight to the matching label; each
                // address is either a call's return point or a branch target in this body.
                if (Recomp.TakePendingResume(0x020a57fe)) goto L_020a57fe;
                if (Recomp.TakePendingResume(0x020a5800)) goto L_020a5800;
                if (Recomp.TakePendingResume(0x020a5804)) goto L_020a5804;
                if (Recomp.TakePendingResume(0x020a5812)) goto L_020a5812;
                if (Recomp.TakePendingResume(0x020a5822)) goto L_020a5822;
                if (Recomp.TakePendingResume(0x020a5824)) goto L_020a5824;
                if (Recomp.TakePendingResume(0x020a582c)) goto L_020a582c;
                if (Recomp.TakePendingResume(0x020a5834)) goto L_020a5834;
                if (Recomp.TakePendingResume(0x020a583a)) goto L_020a583a;
                if (Recomp.TakePendingResume(0x020a583c)) goto L_020a583c;
                if (Recomp.TakePendingResume(0x020a5844)) goto L_020a5844;
                if (Recomp.TakePendingResume(0x020a5846)) goto L_020a5846;
            }
            // Charges fetch time for the block, then runs pending scheduler events before any
            // register is saved.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a57e0, 4, true);
            Recomp.NoteBlock(ctx, 0x020a57ec);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020a57ec);
            }
            uint __sp = ctx.R13;
            // Pushes a 24-byte block with R1 at the new SP and R14 at SP+20, the layout both exits
            // read back.
            Memory.Write32(__sp - 24u, ctx.R1);
            Memory.Write32(__sp - 20u, ctx.R2);
            Memory.Write32(__sp - 16u, ctx.R3);
            Memory.Write32(__sp - 12u, ctx.R4);
            Memory.Write32(__sp - 8u, ctx.R5);
            Memory.Write32(__sp - 4u, ctx.R14);
            // Subtracts the sequential-access saving for the 6-word store before committing the
            // new SP.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp - 24u, 6, true);
            ctx.R13 = __sp - 24u;
            // R4 keeps the incoming R0 for the rest of the body, because the callees' results
            // overwrite R0.
            ctx.R4 = ctx.R0;
            {
                // Compare R1 with 0; N != V afterwards means R1 is negative as a signed value,
                // e.g. R1 = 0xFFFFFFFF gives N=1, V=0 and branches to the FUN_020B0028 call with
                // R1 unchanged.
                uint __x_004 = ctx.R1;
                uint __y_004 = 0u;
                uint __r_004 = __x_004 - __y_004;
                ctx.N = (int)__r_004 < 0; ctx.Z = __r_004 == 0;
                ctx.C = __x_004 >= __y_004;
                ctx.V = (int)((__x_004 ^ __y_004) & (__x_004 ^ __r_004)) < 0;
            }
            if (ctx.N != ctx.V) { Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020a5800, true); goto L_020a5800; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a57e0, 5, true);
            // A non-negative R1 is offset by the word at R4+40 minus one before FUN_020B0034: with
            // R1 = 5 and that word 10, R1 becomes 14.
            ctx.R2 = Loads.Word(ctx.R4 + 40u);
            ctx.R1 = ctx.R1 + ctx.R2;
            {
                uint __x_005 = ctx.R1;
                uint __y_005 = 1u;
                uint __r_005 = __x_005 - __y_005;
                ctx.N = (int)__r_005 < 0; ctx.Z = __r_005 == 0;
                ctx.C = __x_005 >= __y_005;
                ctx.V = (int)((__x_005 ^ __y_005) & (__x_005 ^ __r_005)) < 0;
                ctx.R1 = __r_005;
            }
            Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020b0034, true);
            // Bit 0 set marks a Thumb return; PushActiveCall records 0x020a57fe so an unwinding
            // callee can restart at the label after this call.
            ctx.R14 = (uint)(0x020a57ff);
            Recomp.PushActiveCall(0x020a57fe);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, returns at once,
            // leaving the pushed block in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a57fe)) return;
            L_020a57fe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a57e0, 1, true);
            // Skips the FUN_020B0028 call so both sign paths meet at 0x020a5804.
            Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020a5804, true); goto L_020a5804;
            L_020a5800:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5800, 2, true);
            Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020b0028, true);
            ctx.R14 = (uint)(0x020a5805);
            Recomp.PushActiveCall(0x020a5804);
            // On the branch from the sign test, R0 still holds the incoming pointer here.
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5804)) return;
            L_020a5804:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5800, 4, true);
            // R0 is now the callee's result, used as an address; the word there is compared with
            // 0x0a000020 and then with 0x0a000080 (0x0a000020 + 96), and either match continues at
            // 0x020a5812.
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a584c);
            ctx.R1 = 0x0a000020u;
            {
                uint __r_006 = ctx.R2 - ctx.R1;
                ctx.Z = __r_006 == 0;
            }
            if (ctx.Z) { Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020a5812, true); goto L_020a5812; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5800, 3, true);
            ctx.R1 = ctx.R1 + 96u;
            {
                uint __r_007 = ctx.R2 - ctx.R1;
                ctx.Z = __r_007 == 0;
            }
            // Neither constant matched, so control goes to the FUN_020A5B64 path.
            if (!ctx.Z) { Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020a583c, true); goto L_020a583c; }
            L_020a5812:
            Scheduler.Cycles += 0 + CPUTiming.FetchCycles(0x020a5800, 4, true);
            // Follows the pointer at offset 4 and tests the word at offset 24 of the object it
            // points to; zero takes the single-call path below.
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            ctx.R1 = Loads.Word(ctx.R0 + 24u);
            {
                uint __r_008 = ctx.R1;
                ctx.Z = __r_008 == 0;
            }
            if (!ctx.Z) { Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020a5824, true); goto L_020a5824; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5800, 3, true) + CPUTiming.FetchCycles(0x020a5820, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5850);
            // FUN_020B0008 receives the incoming pointer in R0 (copied from R4 by an ADDS with 0)
            // and this constant in R1.
            ctx.R1 = 0x021a75f8u;
            {
                uint __x_009 = ctx.R4;
                uint __y_009 = 0u;
                uint __r_009 = __x_009 + __y_009;
                ctx.N = (int)__r_009 < 0; ctx.Z = __r_009 == 0;
                ctx.C = __r_009 < __x_009;
                ctx.V = (int)((__x_009 ^ __r_009) & (__y_009 ^ __r_009)) < 0;
                ctx.R0 = __r_009;
            }
            Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020b0008, true);
            ctx.R14 = (uint)(0x020a5823);
            Recomp.PushActiveCall(0x020a5822);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5822)) return;
            L_020a5822:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5820, 1, true);
            Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020a5846, true); goto L_020a5846;
            L_020a5824:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5820, 4, true);
            // R5 = SP, the address of the saved-register block, which serves as a buffer for the
            // next three calls; the exit pop reloads R1–R5 from this same block, so whatever the
            // callees store in its slots comes back in those registers.
            ctx.R5 = ctx.R13;
            {
                uint __x_012 = ctx.R5;
                uint __y_012 = 0u;
                uint __r_012 = __x_012 + __y_012;
                ctx.N = (int)__r_012 < 0; ctx.Z = __r_012 == 0;
                ctx.C = __r_012 < __x_012;
                ctx.V = (int)((__x_012 ^ __r_012) & (__y_012 ^ __r_012)) < 0;
                ctx.R0 = __r_012;
            }
            Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020a4554, true);
            ctx.R14 = (uint)(0x020a582d);
            Recomp.PushActiveCall(0x020a582c);
            Funcs.FUN_020A4554(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a582c)) return;
            L_020a582c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5820, 4, true);
            // Passes the incoming pointer in R0 and the buffer in R1 to FUN_020B0008.
            ctx.R0 = ctx.R4;
            {
                uint __x_013 = ctx.R5;
                uint __y_013 = 0u;
                uint __r_013 = __x_013 + __y_013;
                ctx.N = (int)__r_013 < 0; ctx.Z = __r_013 == 0;
                ctx.C = __r_013 < __x_013;
                ctx.V = (int)((__x_013 ^ __r_013) & (__y_013 ^ __r_013)) < 0;
                ctx.R1 = __r_013;
            }
            Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020b0008, true);
            ctx.R14 = (uint)(0x020a5835);
            Recomp.PushActiveCall(0x020a5834);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5834)) return;
            L_020a5834:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5820, 3, true);
            {
                // Hands the same buffer to FUN_020A414C, after which control joins the zero-return
                // exit.
                uint __x_014 = ctx.R5;
                uint __y_014 = 0u;
                uint __r_014 = __x_014 + __y_014;
                ctx.N = (int)__r_014 < 0; ctx.Z = __r_014 == 0;
                ctx.C = __r_014 < __x_014;
                ctx.V = (int)((__x_014 ^ __r_014) & (__y_014 ^ __r_014)) < 0;
                ctx.R0 = __r_014;
            }
            Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = (uint)(0x020a583b);
            Recomp.PushActiveCall(0x020a583a);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a583a)) return;
            L_020a583a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5820, 1, true);
            Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020a5846, true); goto L_020a5846;
            L_020a583c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5820, 2, true) + CPUTiming.FetchCycles(0x020a5840, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5854);
            // No-match path: FUN_020A5B64 gets the incoming pointer and this constant, and its R0
            // is returned unchanged through the exit at 0x020a5844.
            ctx.R1 = 0x02108e06u;
            {
                uint __x_015 = ctx.R4;
                uint __y_015 = 0u;
                uint __r_015 = __x_015 + __y_015;
                ctx.N = (int)__r_015 < 0; ctx.Z = __r_015 == 0;
                ctx.C = __r_015 < __x_015;
                ctx.V = (int)((__x_015 ^ __r_015) & (__y_015 ^ __r_015)) < 0;
                ctx.R0 = __r_015;
            }
            Scheduler.Cycles += 0 + CPUTiming.JumpCycles(0x020a5b64, true);
            ctx.R14 = (uint)(0x020a5845);
            Recomp.PushActiveCall(0x020a5844);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5844)) return;
            L_020a5844:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5840, 1, true);
            uint __new_pc_010;
            {
                uint __addr_010 = ctx.R13;
                ctx.R1 = (uint)(int)Memory.Read32(__addr_010);
                ctx.R2 = (uint)(int)Memory.Read32(__addr_010 + 4);
                ctx.R3 = (uint)(int)Memory.Read32(__addr_010 + 8);
                ctx.R4 = (uint)(int)Memory.Read32(__addr_010 + 12);
                ctx.R5 = (uint)(int)Memory.Read32(__addr_010 + 16);
                {
                    __new_pc_010 = (uint)(int)Memory.Read32(__addr_010 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_010, 6, false);
                    ctx.R13 = __addr_010 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__new_pc_010, (__new_pc_010 & 1u) != 0u);
                // A popped PC other than the caller's return address is dispatched: labels in this
                // body continue there, any other address inside the body's range raises JumpError,
                // and addresses outside run through IndirectJump and then TailJump toward lr.
                if ((__new_pc_010 & ~1u) != lr)
                {
                uint __target = __new_pc_010 & ~1u;
                switch (__target)
                {
                    case 0x020a5800: goto L_020a5800;
                    case 0x020a5804: goto L_020a5804;
                    case 0x020a5812: goto L_020a5812;
                    case 0x020a5824: goto L_020a5824;
                    case 0x020a583c: goto L_020a583c;
                    case 0x020a5846: goto L_020a5846;
                    default:
                    {
                        if (__target >= 0x020a57ee && __target <= 0x020a5857)
                            throw Recomp.JumpError("FUN_020A57EC", 0x020a5844, __new_pc_010);
                        uint __ret_010 = ctx.R14;
                        Recomp.IndirectJump(ctx, __new_pc_010);
                        Recomp.TailJump(ctx, __ret_010, lr);
                        break;
                    }
                }
                }
                }
            }
            // CPSR bit 5 is replaced with bit 0 of the return address before returning.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (__new_pc_010 & 1u) << 5, 255); return;
            L_020a5846:
            uint __new_pc_011;
            // Zero-return exit; the loop lets a popped PC of 0x020a5846 rerun this same pop via
            // continue, while a normal return breaks out at the lr check.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5840, 2, true);
                ctx.R0 = 0u;
                // MOVS sets N and Z from the 0 result, so Z is 1 on return.
                ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                {
                    uint __addr_011 = ctx.R13;
                    ctx.R1 = (uint)(int)Memory.Read32(__addr_011);
                    ctx.R2 = (uint)(int)Memory.Read32(__addr_011 + 4);
                    ctx.R3 = (uint)(int)Memory.Read32(__addr_011 + 8);
                    ctx.R4 = (uint)(int)Memory.Read32(__addr_011 + 12);
                    ctx.R5 = (uint)(int)Memory.Read32(__addr_011 + 16);
                    {
                        __new_pc_011 = (uint)(int)Memory.Read32(__addr_011 + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_011, 6, false);
                        ctx.R13 = __addr_011 + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__new_pc_011, (__new_pc_011 & 1u) != 0u);
                    if ((__new_pc_011 & ~1u) == lr) { break; }
                    uint __target = __new_pc_011 & ~1u;
                    switch (__target)
                    {
                        case 0x020a5800: goto L_020a5800;
                        case 0x020a5804: goto L_020a5804;
                        case 0x020a5812: goto L_020a5812;
                        case 0x020a5824: goto L_020a5824;
                        case 0x020a583c: goto L_020a583c;
                        case 0x020a5846: continue;
                        default:
                        {
                            if (__target >= 0x020a57ee && __target <= 0x020a5857)
                                throw Recomp.JumpError("FUN_020A57EC", 0x020a5848, __new_pc_011);
                            uint __ret_011 = ctx.R14;
                            Recomp.IndirectJump(ctx, __new_pc_011);
                            Recomp.TailJump(ctx, __ret_011, lr);
                            break;
                        }
                    }
                    }
                }
                // Reached after a default-case jump out of the body, leaving the loop so the T-bit
                // update still runs.
                break;
            }
            // Same T-bit update as the other exit, applied after both a normal return and a
            // default-case jump.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (__new_pc_011 & 1u) << 5, 255);
        }
    }
}
