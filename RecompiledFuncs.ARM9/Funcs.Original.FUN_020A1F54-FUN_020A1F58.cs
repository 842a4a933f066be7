/*
 * Two translated routines that keep the emulated registers, memory and cycle count on
 * RecompContext and Scheduler in step. FUN_020A1F54 only charges cycles and returns through R14,
 * switching state on its low bit. FUN_020A1F58 saves R4 and R14 on the emulated stack and reads
 * fields of the object in R0. It may call FUN_020988A8 with one of those bytes, sets a flag bit in
 * the object and returns through the saved address. Resume labels let an unwound call re-enter
 * FUN_020A1F58 at its internal addresses.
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
            /// Acts as a bare return through R14, charging one fetch before returning.
            /// </summary>
            public static void FUN_020A1F54(RecompContext ctx)
            {
                Recomp.NoteEntry(34217812u);
                // The return target is taken before event handling so a later change to R14 can be
                // caught by the comparison below.
                uint target0 = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += CPUTiming.FetchCycles(34217792u, 1, true);
                Recomp.NoteBlock(ctx, 34217812u);
                // Pending scheduler events run before the return is taken.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34217812u);
                }

                uint value1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(value1, (value1 & 1u) != 0);
                // If R14 no longer matches the entry target, control goes through an indirect jump
                // and a tail jump instead of a plain return.
                if ((value1 & 0xFFFFFFFEu) != target0)
                {
                    uint target1 = ctx.R14;
                    Recomp.IndirectJump(ctx, value1);
                    Recomp.TailJump(ctx, target1, target0);
                }

                // Bit 5 of CPSR (0x20) is copied from bit 0 of the return address, so an odd R14
                // such as 0x...1 resumes in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// The object pointer comes in R0 and is kept in R4 for the whole routine, because R0
            /// is reused as scratch.
            /// </summary>
            public static void FUN_020A1F58(RecompContext ctx)
            {
                Recomp.NoteEntry(34217816u);
                uint target0 = ctx.R14 & 0xFFFFFFFEu;
                // After an unwind, execution jumps straight to whichever internal address was
                // recorded, skipping the prologue and stack push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34217834u)) goto resume_34217834;
                    if (Recomp.TakePendingResume(34217836u)) goto resume_34217836;
                    if (Recomp.TakePendingResume(34217860u)) goto resume_34217860;
                    if (Recomp.TakePendingResume(34217870u)) goto resume_34217870;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34217792u, 4, true) + CPUTiming.FetchCycles(34217824u, 3, true);
                Recomp.NoteBlock(ctx, 34217816u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34217816u);
                }

                // The push writes R4 at SP-8 and R14 at SP-4, and only then lowers R13, matching
                // the pop order at the end.
                uint value1 = ctx.R13;
                uint value2 = value1 - 8u;
                Memory.Write32(value2, ctx.R4);
                Memory.Write32(value2 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(value2, 2, true);
                ctx.R13 = value1 - 8u;
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R0 + 120u;
                // The halfword at object+120 is compared with 0xFFFF, which makes R0 hold 1 on a
                // match and 0 otherwise.
                ctx.R1 = Loads.Halfword(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34217880u);
                ctx.R0 = 0xFFFFu;
                uint label1 = ctx.R1 - ctx.R0;
                ctx.Z = label1 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34217824u, 2, true);
                    {
                        ctx.R0 = 0x00000001;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34217836u, true);
                        goto resume_34217836;
                    }
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34217834u, true);
                    goto resume_34217834;
                }

            resume_34217834:
                Scheduler.Cycles += CPUTiming.FetchCycles(34217824u, 1, true);
                ctx.R0 = 0x00000000;

            // When R0 is 0 (the halfword was not 0xFFFF), the table check is skipped and the call
            // always runs.
            resume_34217836:
                Scheduler.Cycles += CPUTiming.FetchCycles(34217824u, 2, true);
                uint label2 = ctx.R0;
                ctx.Z = label2 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34217860u, true);
                    goto resume_34217860;
                }

                // The byte at object+109 selects a 0xB0-byte entry. For example, an index of 2
                // gives an offset of 352, so the byte at 35282677+352 is read.
                Scheduler.Cycles += CPUTiming.FetchCycles(34217824u, 8, true) + CPUTiming.FetchCycles(34217856u, 2, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 109u;
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = 0x000000B0;
                ctx.R2 = ctx.R1;
                uint label3 = ctx.R0 * ctx.R2;
                ctx.R2 = label3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34217884u);
                ctx.R0 = 35282677u;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
                uint label4 = ctx.R0;
                uint label5 = 0x00000004;
                uint label6 = label4 - label5;
                ctx.Z = label6 == 0;
                ctx.C = label4 >= label5;
                ctx.V = (int)((label4 ^ label5) & (label4 ^ label6)) < 0;
                // The call runs only when that table byte equals 4. Any other value jumps past the
                // call to the flag update.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34217870u, true);
                    goto resume_34217870;
                }

            // The argument passed in R0 is the byte at object+110. The flags set by the add are
            // part of the translated instruction.
            resume_34217860:
                Scheduler.Cycles += CPUTiming.FetchCycles(34217856u, 5, true);
                ctx.R0 = ctx.R4;
                uint address1 = ctx.R0;
                uint value3 = 110u;
                uint target1 = address1 + value3;
                ctx.N = (int)target1 < 0;
                ctx.Z = target1 == 0;
                ctx.C = target1 < address1;
                ctx.V = (int)((address1 ^ target1) & (value3 ^ target1)) < 0;
                ctx.R0 = target1;
                ctx.R0 = Memory.Read8(ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34179240u, true);
                // The odd return address marks the return into Thumb code at 34217870.
                ctx.R14 = 34217871u;
                Recomp.PushActiveCall(34217870u);
                Funcs.FUN_020988A8(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and it cannot resume here, the routine exits without
                // popping the stack.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34217870u)) return;
                }

            resume_34217870:
                uint value5;
                // The loop lets an internal return target re-run the epilogue or reach the
                // indirect jump path.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34217856u, 5, true);
                    ctx.R1 = Loads.Word(ctx.R4 + 104u);
                    ctx.R0 = 0x00000008;
                    uint label7 = ctx.R0 | ctx.R1;
                    ctx.N = (int)label7 < 0;
                    ctx.Z = label7 == 0;
                    ctx.R0 = label7;
                    // Bit 3 (value 8) is always set in the word at object+104, whichever path was
                    // taken.
                    Memory.Write32(ctx.R4 + 104u, ctx.R0);
                    uint address2 = ctx.R13;
                    uint value4 = address2;
                    // The saved R4 is restored and the saved return address is read into value5,
                    // and then SP rises by 8.
                    ctx.R4 = Memory.Read32(value4);
                    value5 = Memory.Read32(value4 + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(value4, 2, false);
                    ctx.R13 = address2 + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(value5, (value5 & 1u) != 0);
                    {
                        uint target2 = value5 & 0xFFFFFFFEu;
                        // A normal return goes back to the caller's original R14 and leaves the
                        // loop to set the Thumb bit.
                        if (target2 == target0)
                        {
                            break;
                        }

                        if (target2 <= 34217836u)
                        {
                            switch (target2)
                            {
                                case 34217834:
                                    goto resume_34217834;
                                case 34217836:
                                    goto resume_34217836;
                                default:
                                    {
                                        // The unsigned subtraction wraps for addresses below
                                        // 34217818. Any target outside [34217818, 34217888)
                                        // therefore goes to the indirect jump, while an unlisted
                                        // address inside that range raises a jump error.
                                        if ((target2 - 34217818u) >= 70u) goto resume_34217880;
                                        goto unknown_target_34217878;
                                    }

                            }
                        }

                        if ((target2 == 34217860u))
                        {
                            goto resume_34217860;
                        }

                        if ((target2 == 34217870u))
                        {
                            goto resume_34217870;
                        }

                        // This range test also applies to targets above 34217836 that are not one
                        // of the resume labels.
                        if ((target2 - 34217818u) >= 70u) goto resume_34217880;
                    unknown_target_34217878:
                        throw Recomp.JumpError("FUN_020A1F58", 34217878, value5);
                    }

                // The indirect jump is followed by a tail jump that compares R14 against the entry
                // target.
                resume_34217880:;
                    uint value6 = ctx.R14;
                    Recomp.IndirectJump(ctx, value5);
                    Recomp.TailJump(ctx, value6, target0);
                    break;
                }

                // The Thumb bit comes from the popped return address, not from the current R14.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((value5 & 1u) << 5) & 0x20u), 0xFF);
            }
        }
    }
}
