/*
 * Two ARM9 routines emulated over a shared register context. Registers live in ctx, memory goes
 * through Memory and Loads, and estimated cycle costs accumulate in Scheduler.Cycles. Each routine
 * pushes its saved registers onto the emulated stack, calls other Funcs routines through the same
 * ctx, then pops them and returns through the popped return value. Each call is bracketed by
 * PushActiveCall/PopActiveCall so an unwind can stop mid-routine. When a pending resume matches
 * one of the resume points, entry jumps straight to the code after that call. The first routine
 * returns 0 in R0 if FUN_020ADBCC yields zero; the second returns 1 through its shared exit and
 * fills two caller-supplied output words.
 */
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
            /// Takes an object pointer in R0. It calls FUN_020B0034 with that object and the word
            /// at object+40 plus 1, then FUN_020ADBCC with the object and that result. If that
            /// second result is zero, the routine returns 0. Otherwise it calls FUN_020A5B64 with
            /// the object and a fixed value in R1, and leaves that call's R0 as the result.
            /// </summary>
            public static void FUN_020A6510(RecompContext ctx)
            {
                Recomp.NoteEntry(34235664u);
                // A popped return value whose masked form equals this is an ordinary return to the
                // caller. Any other value is treated as a jump.
                uint _returnMask = ctx.R14 & 0xFFFFFFFE;
                // The prologue is skipped on resume, so the epilogue pops the frame that the
                // interrupted run had already pushed.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34235676))
                    {
                        goto CL_020A6524;
                    }
                    else if (Recomp.TakePendingResume(34235684))
                    {
                        goto CL_020A6534;
                    }
                    else if (Recomp.TakePendingResume(34235696))
                    {
                        goto CL_020A653C;
                    }
                    else if (Recomp.TakePendingResume(34235698))
                    {
                        goto CL_020A6516;
                    }
                }
                // Events are handled once the cycle count reaches NextEvent, before any register
                // or memory is changed.
                Scheduler.Cycles += CPUTiming.FetchCycles(34235648u, 6, true);
                Recomp.NoteBlock(ctx, 34235664u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34235664u);
                }
                // Pushes an 8-byte frame with R4 at sp-8 and R14 at sp-4. SequentialSaving refunds
                // cycles for the back-to-back stores, and R13 is lowered only after both writes.
                uint tmp = ctx.R13;
                var tmp2 = tmp - 8;
                Memory.Write32(tmp2, ctx.R4);
                Memory.Write32(tmp2 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 2, true);
                ctx.R13 = tmp - 8;
                // R4 holds the object across the calls because R0 is overwritten by each callee's
                // result.
                ctx.R4 = ctx.R0;
                ctx.R1 = Loads.Word(ctx.R4 + 40);
                // The flags follow an ADDS. For example, 0xFFFFFFFF + 1 gives 0, which sets both Z
                // and C; V is set only when both operands share a sign that the result lacks.
                uint num = ctx.R1;
                uint num2 = 1u;
                uint num3 = num + num2;
                ctx.N = (int)num3 < 0;
                ctx.Z = num3 == 0;
                ctx.C = num3 < num;
                ctx.V = (int)((num ^ num3) & (num2 ^ num3)) < 0;
                ctx.R1 = num3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275380u, true);
                // R14 gets the resume point plus 1; its bit 0 is the same bit the epilogue copies
                // into the CPSR Thumb bit.
                ctx.R14 = 34235677u;
                // If the callee leaves IsUnwinding set, TryResumeAt decides whether execution
                // continues here; otherwise returning passes the unwind up to this routine's
                // caller.
                Recomp.PushActiveCall(34235676u);
                FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235676))
                {
                    return;
                }
                goto CL_020A6524;
            CL_020A6524:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235648u, 2, true) + CPUTiming.FetchCycles(34235680u, 2, true);
                // The callee's result moves to R1, and the object returns to R0 through an add of
                // zero, which also sets N and Z from the pointer.
                ctx.R1 = ctx.R0;
                uint num4 = ctx.R4;
                uint num5 = 0u;
                uint num6 = num4 + num5;
                ctx.N = (int)num6 < 0;
                ctx.Z = num6 == 0;
                ctx.C = num6 < num4;
                ctx.V = (int)((num4 ^ num6) & (num5 ^ num6)) < 0;
                ctx.R0 = num6;
                Scheduler.Cycles += CPUTiming.JumpCycles(34266060u, true);
                ctx.R14 = 34235685u;
                Recomp.PushActiveCall(34235684u);
                FUN_020ADBCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235684))
                {
                    return;
                }
                goto CL_020A6534;
            CL_020A6534:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235680u, 2, true);
                uint num7 = ctx.R0;
                uint num8 = 0u;
                // Works like CMP R0, #0: a zero result branches to the exit that returns 0, and a
                // nonzero one goes on to call FUN_020A5B64.
                uint num9 = (ctx.Z = num7 == num8) ? 0 : (num7 - num8);
                ctx.C = num7 >= num8;
                ctx.V = (int)((num7 ^ num8) & (num7 ^ num9)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34235698u, true);
                    goto CL_020A6516;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34235680u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34235704u);
                // This literal is passed unchanged in R1 to FUN_020A5B64, with the object in R0.
                ctx.R1 = 34640684u;
                uint num10 = ctx.R4;
                uint num11 = 0u;
                uint num12 = num10 + num11;
                ctx.N = (int)num12 < 0;
                ctx.Z = num12 == 0;
                ctx.C = num12 < num10;
                ctx.V = (int)((num10 ^ num12) & (num11 ^ num12)) < 0;
                ctx.R0 = num12;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
                ctx.R14 = 34235697u;
                Recomp.PushActiveCall(34235696u);
                FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235696))
                {
                    return;
                }
                goto CL_020A653C;
            CL_020A653C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34235680u, 1, true);
                // The epilogue pops R4 and the saved return value. That popped value, not ctx.R14,
                // decides where control goes next.
                uint tmp3 = ctx.R13;
                uint num13 = tmp3;
                ctx.R4 = Memory.Read32(num13);
                uint num14 = Memory.Read32(num13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(num13, 2, false);
                ctx.R13 = tmp3 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(num14, (num14 & 1) != 0);
                // For a mismatched target, the zero-return exit label is entered directly, any
                // other address inside this routine raises JumpError, and anything else runs as an
                // indirect jump followed by TailJump.
                if ((num14 & -2) != _returnMask)
                {
                    if ((num14 & 0xFFFFFFFE) == 34235698)
                    {
                        goto CL_020A6516;
                    }
                    // The uint subtraction wraps addresses below 34235666 to huge values, so one
                    // comparison checks both bounds. Only 34235666 through 34235707 fall inside.
                    if ((num14 & 0xFFFFFFFE) - 34235666 < 42)
                    {
                        throw Recomp.JumpError("FUN_020A6510", 34235696u, num14);
                    }
                    else
                    {
                        uint returnReg = ctx.R14;
                        Recomp.IndirectJump(ctx, num14);
                        Recomp.TailJump(ctx, returnReg, _returnMask);
                    }
                }
                // Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((num14 & 1) << 5), 255u);
                return;
            // This is the shared exit that returns 0. If the popped return value names this same
            // label, the loop runs again and pops a further 8-byte frame each pass.
            CL_020A6516:
                uint num17;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34235680u, 2, true);
                    uint num15 = 0u;
                    ctx.N = (int)num15 < 0;
                    ctx.Z = num15 == 0;
                    ctx.R0 = num15;
                    uint tmp4 = ctx.R13;
                    uint num16 = tmp4;
                    ctx.R4 = Memory.Read32(num16);
                    num17 = Memory.Read32(num16 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(num16, 2, false);
                    ctx.R13 = tmp4 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(num17, (num17 & 1) != 0);
                    if ((num17 & -2) != _returnMask)
                    {
                        if ((num17 & 0xFFFFFFFE) == 34235698)
                        {
                            continue;
                        }
                        if ((num17 & 0xFFFFFFFE) - 34235666 < 42)
                        {
                            throw Recomp.JumpError("FUN_020A6510", 34235700u, num17);
                        }
                        else
                        {
                            uint returnReg = ctx.R14;
                            Recomp.IndirectJump(ctx, num17);
                            Recomp.TailJump(ctx, returnReg, _returnMask);
                        }
                    }
                    break;
                }
                // The Thumb bit comes from bit 0 of the popped return value, as on the other exit.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((num17 & 1) << 5), 255u);
            }
            /// <summary>
            /// Takes an object in R0, two output pointers in R1 and R2, and a value in R3. Both
            /// outputs are zeroed first. *R1 may then be filled from a lookup through FUN_020B0034
            /// on field+1; *R2 is filled either through field+2 or through FUN_020A51B0, chosen by
            /// FUN_020A532C's result. The routine always returns 1 in R0.
            /// </summary>
            public static void FUN_020A653C(RecompContext ctx)
            {
                Recomp.NoteEntry(34235708u);
                uint _returnMask = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34235722))
                    {
                        goto CL_020A6558;
                    }
                    else if (Recomp.TakePendingResume(34235738))
                    {
                        goto CL_020A6578;
                    }
                    else if (Recomp.TakePendingResume(34235746))
                    {
                        goto CL_020A6598;
                    }
                    else if (Recomp.TakePendingResume(34235756))
                    {
                        goto CL_020A65A0;
                    }
                    else if (Recomp.TakePendingResume(34235784))
                    {
                        goto CL_020A663C;
                    }
                    else if (Recomp.TakePendingResume(34235786))
                    {
                        goto CL_020A668C;
                    }
                    else if (Recomp.TakePendingResume(34235788))
                    {
                        goto CL_020A6698;
                    }
                    else if (Recomp.TakePendingResume(34235802))
                    {
                        goto CL_020A667C;
                    }
                    else if (Recomp.TakePendingResume(34235824))
                    {
                        goto CL_020A669C;
                    }
                    else if (Recomp.TakePendingResume(34235826))
                    {
                        goto CL_020A6690;
                    }
                    else if (Recomp.TakePendingResume(34235828))
                    {
                        goto CL_020A6668;
                    }
                    else if (Recomp.TakePendingResume(34235836))
                    {
                        goto CL_020A66C8;
                    }
                    else if (Recomp.TakePendingResume(34235838))
                    {
                        goto CL_020A66AC;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34235680u, 2, true) + CPUTiming.FetchCycles(34235712u, 5, true);
                Recomp.NoteBlock(ctx, 34235708u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34235708u);
                }
                // Pushes a 24-byte frame holding R3–R7 and R14 in ascending order; R3 sits in the
                // lowest slot, at the new sp.
                uint tmp = ctx.R13;
                var tmp2 = tmp - 24;
                Memory.Write32(tmp2, ctx.R3);
                Memory.Write32(tmp2 + 4, ctx.R4);
                Memory.Write32(tmp2 + 8, ctx.R5);
                Memory.Write32(tmp2 + 12, ctx.R6);
                Memory.Write32(tmp2 + 16, ctx.R7);
                Memory.Write32(tmp2 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 6, true);
                ctx.R13 = tmp - 24;
                // R5 keeps the object and R6 keeps the first output pointer for the rest of the
                // routine.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                uint num = ctx.R2;
                uint num2 = 0u;
                uint num3 = num + num2;
                ctx.N = (int)num3 < 0;
                ctx.Z = num3 == 0;
                ctx.C = num3 < num;
                ctx.V = (int)((num ^ num3) & (num2 ^ num3)) < 0;
                // R4 keeps the second output pointer, copied by an add of zero that also sets the
                // flags.
                ctx.R4 = num3;
                // Rewrites the stacked R3 slot at the new sp, the word read back as R0 for
                // FUN_020A4174. The epilogue also pops this slot into R3.
                Memory.Write32(ctx.R13, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                ctx.R14 = 34235723u;
                Recomp.PushActiveCall(34235722u);
                FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235722))
                {
                    return;
                }
                goto CL_020A6558;
            CL_020A6558:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235712u, 8, true);
                // R7 keeps FUN_020A532C's result for the later signed test against 2.
                ctx.R7 = ctx.R0;
                ctx.R0 = 0u;
                // Both outputs are zeroed before any lookup, so a path that skips a store leaves
                // that output at 0.
                Memory.Write32(ctx.R6, ctx.R0);
                Memory.Write32(ctx.R4, ctx.R0);
                // This first FUN_020B0034 call passes the field at object+40 unchanged; the later
                // calls pass it plus 1 and plus 2.
                ctx.R1 = Loads.Word(ctx.R5 + 40);
                uint num4 = ctx.R5;
                uint num5 = 0u;
                uint num6 = num4 + num5;
                ctx.N = (int)num6 < 0;
                ctx.Z = num6 == 0;
                ctx.C = num6 < num4;
                ctx.V = (int)((num4 ^ num6) & (num5 ^ num6)) < 0;
                ctx.R0 = num6;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275380u, true);
                ctx.R14 = 34235739u;
                Recomp.PushActiveCall(34235738u);
                FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235738))
                {
                    return;
                }
                goto CL_020A6578;
            CL_020A6578:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235712u, 3, true) + CPUTiming.FetchCycles(34235744u, 1, true);
                // FUN_020B0034's result becomes R1, and the stacked R3 becomes R0 for
                // FUN_020A4174.
                uint num7 = ctx.R0;
                uint num8 = 0u;
                uint num9 = num7 + num8;
                ctx.N = (int)num9 < 0;
                ctx.Z = num9 == 0;
                ctx.C = num9 < num7;
                ctx.V = (int)((num7 ^ num9) & (num8 ^ num9)) < 0;
                ctx.R1 = num9;
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
                ctx.R14 = 34235747u;
                Recomp.PushActiveCall(34235746u);
                FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235746))
                {
                    return;
                }
                goto CL_020A6598;
            CL_020A6598:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235744u, 5, true);
                ctx.R1 = Loads.Word(ctx.R5 + 40);
                ctx.R0 = ctx.R5;
                uint num10 = ctx.R1;
                uint num11 = 1u;
                uint num12 = num10 + num11;
                ctx.N = (int)num12 < 0;
                ctx.Z = num12 == 0;
                ctx.C = num12 < num10;
                ctx.V = (int)((num10 ^ num12) & (num11 ^ num12)) < 0;
                ctx.R1 = num12;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275380u, true);
                ctx.R14 = 34235757u;
                Recomp.PushActiveCall(34235756u);
                FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235756))
                {
                    return;
                }
                goto CL_020A65A0;
            CL_020A65A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235744u, 4, true);
                // R0 is FUN_020B0034's result; the word it points at is tested, and the word at
                // R0+4 may become the stored value.
                ctx.R1 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34235844u);
                ctx.R2 = 16777217u;
                // Only Z is updated; a match with this literal skips the *R1 store and leaves it
                // at 0.
                uint num13 = ctx.R1 - ctx.R2;
                ctx.Z = num13 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34235788u, true);
                    goto CL_020A6698;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34235744u, 4, true);
                ctx.R2 = 1u;
                // 1 << 26 is 0x04000000, a mask for bit 26; if that bit is clear, *R1 also stays
                // 0.
                ctx.R2 <<= 26;
                uint num14 = ctx.R2 & ctx.R1;
                ctx.Z = num14 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34235788u, true);
                    goto CL_020A6698;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34235744u, 2, true) + CPUTiming.FetchCycles(34235776u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34235848u);
                ctx.R2 = 83886084u;
                // The word at +4 is loaded before the compare, so it is the value stored whenever
                // the literal below does not match.
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                uint num15 = ctx.R1;
                uint num16 = ctx.R2;
                uint num17 = (ctx.Z = num15 == num16) ? 0 : (num15 - num16);
                ctx.N = (int)num17 < 0;
                ctx.C = num15 >= num16;
                ctx.V = (int)((num15 ^ num16) & (num15 ^ num17)) < 0;
                // A different header stores the +4 word directly; an equal one first passes it
                // through FUN_020189D8.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34235786u, true);
                    goto CL_020A668C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34235776u, 2, true);
                // Passes false where the epilogue passes the target's bit 0, unlike the other
                // calls in this file.
                Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
                ctx.R14 = 34235785u;
                Recomp.PushActiveCall(34235784u);
                FUN_020189D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235784))
                {
                    return;
                }
                goto CL_020A663C;
            CL_020A663C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235776u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34235786u, true);
            CL_020A668C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235776u, 1, true);
                Memory.Write32(ctx.R6, ctx.R0);
            // Z || N != V is a signed less-or-equal: R7 = 2 or R7 = 0xFFFFFFFF (-1) branches to
            // the FUN_020A51B0 path, while R7 = 3 goes on to the field+2 lookup.
            CL_020A6698:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235776u, 2, true);
                uint num18 = ctx.R7;
                uint num19 = 2u;
                uint num20 = (ctx.Z = num18 == num19) ? 0 : (num18 - num19);
                ctx.N = (int)num20 < 0;
                ctx.V = (int)((num18 ^ num19) & (num18 ^ num20)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34235828u, true);
                    goto CL_020A6668;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34235776u, 5, true);
                // This lookup repeats the *R1 header test, but on field+2 and for *R4.
                ctx.R1 = Loads.Word(ctx.R5 + 40);
                ctx.R0 = ctx.R5;
                uint num21 = ctx.R1;
                uint num22 = 2u;
                uint num23 = num21 + num22;
                ctx.N = (int)num23 < 0;
                ctx.Z = num23 == 0;
                ctx.C = num23 < num21;
                ctx.V = (int)((num21 ^ num23) & (num22 ^ num23)) < 0;
                ctx.R1 = num23;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275380u, true);
                ctx.R14 = 34235803u;
                Recomp.PushActiveCall(34235802u);
                FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235802))
                {
                    return;
                }
                goto CL_020A667C;
            CL_020A667C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235776u, 3, true) + CPUTiming.FetchCycles(34235808u, 2, true);
                ctx.R1 = 1u;
                ctx.R2 = Loads.Word(ctx.R0);
                uint num24 = ctx.R1;
                ctx.R1 <<= 26;
                // The carry takes bit 6 of the unshifted 1, the last bit shifted out by the shift
                // of 26, so it is cleared here.
                ctx.C = (num24 & 0x40) != 0;
                uint num25 = ctx.R1 & ctx.R2;
                ctx.Z = num25 == 0;
                // With bit 26 clear, control jumps straight to the exit, so *R4 keeps its zero.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34235838u, true);
                    goto CL_020A66AC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34235808u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34235848u);
                ctx.R1 = 83886084u;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                uint num26 = ctx.R2;
                uint num27 = ctx.R1;
                uint num28 = (ctx.Z = num26 == num27) ? 0 : (num26 - num27);
                ctx.N = (int)num28 < 0;
                ctx.C = num26 >= num27;
                ctx.V = (int)((num26 ^ num27) & (num26 ^ num28)) < 0;
                // A header other than the literal stores the +4 word; a match routes it through
                // FUN_020189D8 first.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34235826u, true);
                    goto CL_020A6690;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34235808u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
                ctx.R14 = 34235825u;
                Recomp.PushActiveCall(34235824u);
                FUN_020189D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235824))
                {
                    return;
                }
                goto CL_020A669C;
            CL_020A669C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235808u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34235826u, true);
            // Reached by fall-through from CL_020A669C or by a direct jump; both continue to the
            // store into *R4.
            CL_020A6690:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235808u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34235836u, true);
                goto CL_020A66C8;
            CL_020A6668:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235808u, 4, true);
                // Sets R0 to the object and R1 to 1 for FUN_020A51B0. C and V come from the add,
                // while N and Z come from the move of 1.
                uint num29 = ctx.R5;
                uint num30 = 0u;
                uint num31 = num29 + num30;
                ctx.C = num31 < num29;
                ctx.V = (int)((num29 ^ num31) & (num30 ^ num31)) < 0;
                ctx.R0 = num31;
                uint num32 = 1u;
                ctx.N = (int)num32 < 0;
                ctx.Z = num32 == 0;
                ctx.R1 = num32;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230704u, true);
                ctx.R14 = 34235837u;
                Recomp.PushActiveCall(34235836u);
                FUN_020A51B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34235836))
                {
                    return;
                }
            // R4 is the second output pointer; whichever path arrives here, R0 is written there.
            CL_020A66C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34235808u, 1, true);
                Memory.Write32(ctx.R4, ctx.R0);
            // The shared exit loads 1 into R0 and pops all six saved words, restoring R3–R7 before
            // returning.
            CL_020A66AC:
                uint num35;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34235808u, 1, true) + CPUTiming.FetchCycles(34235840u, 1, true);
                    uint num33 = 1u;
                    ctx.N = (int)num33 < 0;
                    ctx.Z = num33 == 0;
                    ctx.R0 = num33;
                    uint tmp3 = ctx.R13;
                    uint num34 = tmp3;
                    ctx.R3 = Memory.Read32(num34);
                    ctx.R4 = Memory.Read32(num34 + 4);
                    ctx.R5 = Memory.Read32(num34 + 8);
                    ctx.R6 = Memory.Read32(num34 + 12);
                    ctx.R7 = Memory.Read32(num34 + 16);
                    num35 = Memory.Read32(num34 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(num34, 6, false);
                    ctx.R13 = tmp3 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(num35, (num35 & 1) != 0);
                    // Only a popped value matching the caller's return address leaves the loop as
                    // a normal return.
                    if ((num35 & -2) == _returnMask)
                    {
                        break;
                    }
                    // Popped targets that are labels in this routine resume there; the exit's own
                    // label repeats the pop, and another 24-byte frame comes off each time.
                    switch (num35 & 0xFFFFFFFE)
                    {
                        case 34235786u:
                            goto CL_020A668C;
                        case 34235788u:
                            goto CL_020A6698;
                        case 34235826u:
                            goto CL_020A6690;
                        case 34235828u:
                            goto CL_020A6668;
                        case 34235836u:
                            goto CL_020A66C8;
                        case 34235838u:
                            continue;
                    }
                    // The wrapped subtraction covers 34235710 through 34235851, so any other
                    // in-routine address raises JumpError.
                    if ((num35 & 0xFFFFFFFE) - 34235710 < 142)
                    {
                        throw Recomp.JumpError("FUN_020A653C", 34235840u, num35);
                    }
                    else
                    {
                        uint returnReg = ctx.R14;
                        Recomp.IndirectJump(ctx, num35);
                        Recomp.TailJump(ctx, returnReg, _returnMask);
                    }
                    break;
                }
                // The Thumb bit is copied from bit 0 of the final popped return value.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((num35 & 1) << 5), 255u);
            }
        }
    }
}
