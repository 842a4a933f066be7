/*
 * Runs one ARM9 routine on the emulated CPU. It saves R4–R7 and the return address and builds a
 * 0xB4-byte stack frame. It picks one of three words copied from 0x0210399C using the index in R0,
 * and hands a work area at SP+0x14 to FUN_0202E01C, FUN_0202E19C, FUN_0202E178 and FUN_0202E19C
 * again, in that order. Depending on the word at SP, it either runs FUN_0202E128 and a third
 * FUN_0202E19C, or copies a zero-terminated halfword string from 0x02105E00 to the R2 pointer;
 * then it calls FUN_0202E040 and returns that pointer in R0. Cycles accumulate in
 * Scheduler.Cycles, and each call can be unwound and later resumed at the label just after it.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments arrive in R0 (an index into the copied words), R1 (multiplied by 4 for
            /// FUN_0202E178) and R2 (a pointer kept in R4 and returned); R3 is overwritten.
            /// </summary>
            public static void FUN_02075018(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02075018);
                // The caller's return address with bit 0 cleared; the epilogue compares the popped
                // link register with it to tell a plain return from a jump elsewhere.
                var targetAddress = ctx.R14 & 0xFFFFFFFE;
                // Resuming an unwound call skips the prologue and continues at the label named for
                // the address after that call, e.g. call-site R14 0x0207503F resumes at
                // 0x0207503E; the other listed labels are branch targets in the copy loop. Because
                // the prologue is not repeated, the registers and stack frame must still hold
                // their values from before the unwind.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0207503E))
                        goto label_0207503E;
                    if (Recomp.TakePendingResume(0x0207504A))
                        goto label_0207504A;
                    if (Recomp.TakePendingResume(0x02075054))
                        goto label_02075054;
                    if (Recomp.TakePendingResume(0x0207505E))
                        goto label_0207505E;
                    if (Recomp.TakePendingResume(0x0207506A))
                        goto label_0207506A;
                    if (Recomp.TakePendingResume(0x02075074))
                        goto label_02075074;
                    if (Recomp.TakePendingResume(0x02075076))
                        goto label_02075076;
                    if (Recomp.TakePendingResume(0x0207507C))
                        goto label_0207507C;
                    if (Recomp.TakePendingResume(0x02075080))
                        goto label_02075080;
                    if (Recomp.TakePendingResume(0x0207508C))
                        goto label_0207508C;
                    if (Recomp.TakePendingResume(0x02075092))
                        goto label_02075092;
                }
                // Charges one internal cycle plus this block's instruction fetches; when the total
                // reaches Scheduler.NextEvent, pending events run before any emulated memory is
                // touched.
                Scheduler.Cycles += 0x01 + CPUTiming.FetchCycles(0x02075000, 4, true) + CPUTiming.FetchCycles(0x02075020, 15, true);
                Recomp.NoteBlock(ctx, 0x02075018);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02075018);
                // Pushes R4–R7 and LR as five words at SP-0x14, with R4 at the lowest address;
                // SequentialSaving is subtracted because the five stores form one sequential
                // burst.
                var sp = ctx.R13;
                var sp_0 = sp - 0x14;
                Memory.Write32(sp_0, ctx.R4);
                Memory.Write32(sp_0 + 4, ctx.R5);
                Memory.Write32(sp_0 + 8, ctx.R6);
                Memory.Write32(sp_0 + 12, ctx.R7);
                Memory.Write32(sp_0 + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_0, 5, true);
                ctx.R13 = sp - 0x14;
                // Reserves 0xB4 more bytes: SP+0 is handed to FUN_0202E19C, SP+8..0x13 holds the
                // copied words, and SP+0x14 onward is the work area passed in R0 to every call.
                ctx.R13 = ctx.R13 - 0x00B4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075098);
                // Literal read from 0x02075098: the base of three words copied to SP+8, SP+0xC and
                // SP+0x10 so they can be indexed.
                ctx.R6 = 0x0210399C;
                // R0 and R1 move to R3 and R7 because R0–R2 are reused for call arguments.
                ctx.R3 = ctx.R0;
                ctx.R7 = ctx.R1;
                var r6 = ctx.R6;
                var frameAddr = r6;
                ctx.R0 = Memory.Read32(frameAddr);
                ctx.R1 = Memory.Read32(frameAddr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddr, 2, false);
                ctx.R6 = r6 + 0x8;
                ctx.R5 = ctx.R13 + 8;
                // R4 keeps the caller's R2 pointer across all calls; it becomes the return value.
                ctx.R4 = ctx.R2;
                ctx.R2 = ctx.R5;
                var frameAddr2 = ctx.R5;
                var vAddr = frameAddr2;
                Memory.Write32(vAddr, ctx.R0);
                Memory.Write32(vAddr + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(vAddr, 2, true);
                ctx.R5 = frameAddr2 + 0x8;
                // Third word, read from 0x021039A4 because R6 was advanced by 8.
                ctx.R0 = Loads.Word(ctx.R6);
                // Indexes 0, 1 and 2 select the three copied words, e.g. R0 = 1 gives offset 4 and
                // reads SP+0xC.
                ctx.R1 = ctx.R3 << 0x2;
                Memory.Write32(ctx.R5, (uint)ctx.R0);
                ctx.R5 = ctx.R13 + 0x14;
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                // The flag writes mirror flag-setting moves: adding zero always leaves C and V
                // clear, and loading 0 sets Z. The callee receives the work area in R0, the
                // selected word in R1 and 0 in R2.
                var v = ctx.R5;
                var rhs = 0x0;
                var add2 = v + (uint)rhs;
                ctx.C = add2 < v;
                ctx.V = ((int)((v ^ add2) & (rhs ^ add2)) < 0);
                ctx.R0 = add2;
                var v_0 = 0x0u;
                ctx.N = (int)v_0 < 0;
                ctx.Z = v_0 == 0;
                ctx.R2 = v_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
                // R14 holds the resume address with bit 0 set for Thumb state. The active-call
                // push and pop bracket the call so an unwind can record where to come back; if
                // unwinding cannot resume here, the method returns at once without restoring the
                // frame.
                ctx.R14 = 0x0207503F;
                    Recomp.PushActiveCall(0x0207503E);
                Funcs.FUN_0202E01C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207503E)) return;
                label_0207503E:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075020, 1, true) + CPUTiming.FetchCycles(0x02075040, 5, true);
                // R6 keeps the frame bottom so later calls can pass SP in R1.
                ctx.R6 = ctx.R13;
                ctx.R0 = ctx.R5;
                var v_2 = ctx.R6;
                var rhs_0 = 0x0;
                var add2_0 = v_2 + (uint)rhs_0;
                ctx.C = add2_0 < v_2;
                ctx.V = ((int)((v_2 ^ add2_0) & (rhs_0 ^ add2_0)) < 0);
                ctx.R1 = add2_0;
                var v_4 = 0x8u;
                ctx.N = (int)v_4 < 0;
                ctx.Z = v_4 == 0;
                ctx.R2 = v_4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
                ctx.R14 = 0x0207504B;
                    Recomp.PushActiveCall(0x0207504A);
                Funcs.FUN_0202E19C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207504A)) return;
                label_0207504A:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075040, 5, true);
                var v_3 = ctx.R5;
                var rhs_1 = 0x0;
                var add2_1 = v_3 + (uint)rhs_1;
                ctx.V = ((int)((v_3 ^ add2_1) & (rhs_1 ^ add2_1)) < 0);
                ctx.R0 = add2_1;
                // R1 = R7 * 4, and C takes bit 30 of R7, the last bit shifted out, e.g. R7 =
                // 0x40000003 gives R1 = 0x0000000C with C set.
                var v_5 = ctx.R7 << 2;
                ctx.C = ((ctx.R7 & 0x40000000) != 0);
                ctx.R1 = v_5;
                var v_6 = 0x1u;
                ctx.N = (int)v_6 < 0;
                ctx.Z = v_6 == 0;
                ctx.R2 = v_6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E178, true);
                ctx.R14 = 0x02075055;
                    Recomp.PushActiveCall(0x02075054);
                Funcs.FUN_0202E178(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075054)) return;
                label_02075054:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075040, 5, true);
                ctx.R0 = ctx.R5;
                var v_7 = ctx.R6;
                var rhs_2 = 0x0;
                var add2_2 = v_7 + (uint)rhs_2;
                ctx.C = add2_2 < v_7;
                ctx.V = ((int)((v_7 ^ add2_2) & (rhs_2 ^ add2_2)) < 0);
                ctx.R1 = add2_2;
                var v_8 = 0x4u;
                ctx.N = (int)v_8 < 0;
                ctx.Z = v_8 == 0;
                ctx.R2 = v_8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
                ctx.R14 = 0x0207505F;
                    Recomp.PushActiveCall(0x0207505E);
                Funcs.FUN_0202E19C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207505E)) return;
                label_0207505E:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075040, 1, true) + CPUTiming.FetchCycles(0x02075060, 2, true);
                // The word at SP, the address given in R1 to the preceding FUN_0202E19C call with
                // R2 = 4, picks the path: zero takes the string copy at 0x02075076, nonzero runs
                // FUN_0202E128 and another FUN_0202E19C.
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.Z = ctx.R1 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075076, true);
                    goto label_02075076;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075060, 3, true);
                // R0 = work area; FUN_0202E128 also still sees the nonzero word from SP in R1.
                var v_9 = ctx.R5;
                var rhs_3 = 0x0;
                var add2_3 = v_9 + (uint)rhs_3;
                ctx.N = (int)add2_3 < 0;
                ctx.Z = add2_3 == 0;
                ctx.C = add2_3 < v_9;
                ctx.V = ((int)((v_9 ^ add2_3) & (rhs_3 ^ add2_3)) < 0);
                ctx.R0 = add2_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
                ctx.R14 = 0x0207506B;
                    Recomp.PushActiveCall(0x0207506A);
                Funcs.FUN_0202E128(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207506A)) return;
                label_0207506A:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075060, 5, true);
                ctx.R0 = ctx.R5;
                // Passes the caller's R2 pointer as R1 with R2 = 0x7A; afterwards this path joins
                // the other at the FUN_0202E040 call.
                var v_10 = ctx.R4;
                var rhs_4 = 0x0;
                var add2_4 = v_10 + (uint)rhs_4;
                ctx.C = add2_4 < v_10;
                ctx.V = ((int)((v_10 ^ add2_4) & (rhs_4 ^ add2_4)) < 0);
                ctx.R1 = add2_4;
                var v_11 = 0x7Au;
                ctx.N = (int)v_11 < 0;
                ctx.Z = v_11 == 0;
                ctx.R2 = v_11;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
                ctx.R14 = 0x02075075;
                    Recomp.PushActiveCall(0x02075074);
                Funcs.FUN_0202E19C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075074)) return;
                label_02075074:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075060, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207508C, true);
                goto label_0207508C;
                label_02075076:
                ;
                // Source is the halfword string at 0x02105E00, loaded from the literal at
                // 0x0207509C; destination is the caller's R2 pointer.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075060, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207509C);
                ctx.R1 = 0x02105E00;
                ctx.R2 = ctx.R4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075080, true);
                goto label_02075080;
                label_0207507C:
                ;
                // Loop body: each iteration notes a new block and may run due events, so the
                // scheduler can act partway through a long copy.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075060, 2, true);
                    Recomp.NoteBlock(ctx, 0x0207507C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207507C);
                ctx.R2 = ctx.R2 + 2;
                ctx.R1 = ctx.R1 + 2;
                label_02075080:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075080, 4, true);
                // Copies one halfword and stops after copying the terminating zero, e.g. source
                // 0x0041, 0x0042, 0x0000 writes three halfwords and leaves R2 at the terminator.
                ctx.R0 = Loads.Halfword(ctx.R1);
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                var v_14 = ctx.R0;
                var rhs_7 = 0x0;
                var sub2 = v_14 - (uint)rhs_7;
                ctx.Z = sub2 == 0;
                ctx.C = v_14 >= rhs_7;
                ctx.V = ((int)((v_14 ^ rhs_7) & (v_14 ^ sub2)) < 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207507C, true);
                    goto label_0207507C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075080, 2, true);
                var v_16 = 0x0u;
                ctx.N = (int)v_16 < 0;
                ctx.Z = v_16 == 0;
                ctx.R0 = v_16;
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                label_0207508C:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075080, 3, true);
                // Both paths end by calling FUN_0202E040 with the work area in R0.
                ctx.R0 = ctx.R13 + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x02075093;
                    Recomp.PushActiveCall(0x02075092);
                Funcs.FUN_0202E040(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075092)) return;
                label_02075092:
                ;
                Scheduler.Cycles += 0x01 + CPUTiming.FetchCycles(0x02075080, 3, true);
                // Returns the caller's R2 pointer in R0; N and Z reflect its value, while C and V
                // are clear.
                var sp_2 = ctx.R4;
                var rhs_8 = 0x0;
                var add2_5 = sp_2 + (uint)rhs_8;
                ctx.N = (int)add2_5 < 0;
                ctx.Z = add2_5 == 0;
                ctx.C = add2_5 < sp_2;
                ctx.V = ((int)((sp_2 ^ add2_5) & (rhs_8 ^ add2_5)) < 0);
                ctx.R0 = add2_5;
                // Releases the 0xB4 frame and pops R4–R7 and the saved LR from the five words
                // pushed on entry, leaving SP as the caller had it.
                ctx.R13 = ctx.R13 + 0x00B4;
                var sp_3 = ctx.R13;
                var frameAddr_2 = sp_3;
                ctx.R4 = Memory.Read32(frameAddr_2);
                ctx.R5 = Memory.Read32(frameAddr_2 + 4);
                ctx.R6 = Memory.Read32(frameAddr_2 + 8);
                ctx.R7 = Memory.Read32(frameAddr_2 + 12);
                uint target = Memory.Read32(frameAddr_2 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddr_2, 5, false);
                ctx.R13 = sp_3 + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // When the popped address with bit 0 cleared differs from the entry R14, addresses
                // of labels in this method continue there. Other addresses inside
                // 0x0207501A..0x0207509F have no label and raise a jump error tagged with the pop
                // at 0x02075096. Anything else goes through IndirectJump and then TailJump.
                if ((target & 0xFFFFFFFE) != targetAddress)
                {
                    switch (target & 0xFFFFFFFE)
                    {
                        case 0x02075076: goto label_02075076;
                        case 0x0207507C: goto label_0207507C;
                        case 0x02075080: goto label_02075080;
                        case 0x0207508C: goto label_0207508C;
                    }
                    if ((target & 0xFFFFFFFE) >= 0x0207501A && (target & 0xFFFFFFFE) <= 0x0207509F)
                    {
                        throw Recomp.JumpError(nameof(FUN_02075018), 0x02075096, target);
                    }
                    // R14 is captured before IndirectJump so TailJump receives it together with
                    // the entry return address.
                    var r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, r14, targetAddress);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address, e.g.
                // 0x02001235 continues in Thumb state and 0x02001234 in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
            }
        }
    }
}
