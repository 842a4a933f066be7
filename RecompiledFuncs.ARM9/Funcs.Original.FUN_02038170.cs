/*
 * Runs the ARM9 Thumb routine at 0x02038170 against the shared register context `ctx`, with memory
 * reached through Memory and Loads and time charged to Scheduler.Cycles. It reads a result and up
 * to three optional settings through FUN_02032D04 and fetches a record pointer. It then picks one
 * of three loops by a mode value. Each loop pass copies a three-word block from 0x0219c9ac+116,
 * adds two scaled step values to it and passes it to a handler whose address is read from memory.
 * Each call is followed by an unwinding check, so the runtime can leave the method and later
 * re-enter at the label after that call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments arrive in ctx.R0–R3 and the result leaves in ctx.R0. The entry R0 is
            /// handed to FUN_020A532C and kept in R4 until it is stored into the local block at
            /// SP+12 and SP+20.
            /// </summary>
            public static void FUN_02038170(RecompContext ctx)
            {
                // The entry is noted before the resume check, so it happens both on fresh calls
                // and on re-entries that jump straight to a label.
                Recomp.NoteEntry(0x02038170);
                // The caller's return address with the Thumb bit cleared is captured now, because
                // every call below overwrites R14. It is compared with the popped return address
                // at the end to tell a plain return from any other jump.
                var parentPC = ctx.R14 & ~1u;
                // On re-entry, the first address that TakePendingResume accepts picks the label to
                // continue from, and the prologue is skipped. That only works because the stack
                // frame and registers still hold what they held when the method was left, so the
                // frame layout must not change between the leave and the resume.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203817a)) goto resume_0x0203817a;
                    if (Recomp.TakePendingResume(0x0203818e)) goto resume_0x0203818e;
                    if (Recomp.TakePendingResume(0x020381a2)) goto resume_0x020381a2;
                    if (Recomp.TakePendingResume(0x020381a4)) goto label_0x020381a4;
                    if (Recomp.TakePendingResume(0x020381b8)) goto resume_0x020381b8;
                    if (Recomp.TakePendingResume(0x020381ba)) goto label_0x020381ba;
                    if (Recomp.TakePendingResume(0x020381ca)) goto label_0x020381ca;
                    if (Recomp.TakePendingResume(0x020381d0)) goto label_0x020381d0;
                    if (Recomp.TakePendingResume(0x020381f2)) goto resume_0x020381f2;
                    if (Recomp.TakePendingResume(0x02038202)) goto resume_0x02038202;
                    if (Recomp.TakePendingResume(0x02038212)) goto resume_0x02038212;
                    if (Recomp.TakePendingResume(0x02038216)) goto label_0x02038216;
                    if (Recomp.TakePendingResume(0x02038226)) goto resume_0x02038226;
                    if (Recomp.TakePendingResume(0x0203822e)) goto resume_0x0203822e;
                    if (Recomp.TakePendingResume(0x02038234)) goto resume_0x02038234;
                    if (Recomp.TakePendingResume(0x0203823e)) goto resume_0x0203823e;
                    if (Recomp.TakePendingResume(0x02038248)) goto resume_0x02038248;
                    if (Recomp.TakePendingResume(0x02038258)) goto label_0x02038258;
                    if (Recomp.TakePendingResume(0x02038266)) goto label_0x02038266;
                    if (Recomp.TakePendingResume(0x0203826e)) goto label_0x0203826e;
                    if (Recomp.TakePendingResume(0x02038274)) goto resume_0x02038274;
                    if (Recomp.TakePendingResume(0x0203827a)) goto label_0x0203827a;
                    if (Recomp.TakePendingResume(0x020382a4)) goto label_0x020382a4;
                    if (Recomp.TakePendingResume(0x020382ae)) goto resume_0x020382ae;
                    if (Recomp.TakePendingResume(0x020382b2)) goto label_0x020382b2;
                    if (Recomp.TakePendingResume(0x020382c0)) goto label_0x020382c0;
                    if (Recomp.TakePendingResume(0x020382ce)) goto label_0x020382ce;
                    if (Recomp.TakePendingResume(0x020382fe)) goto label_0x020382fe;
                    if (Recomp.TakePendingResume(0x02038308)) goto resume_0x02038308;
                    if (Recomp.TakePendingResume(0x0203830c)) goto label_0x0203830c;
                    if (Recomp.TakePendingResume(0x02038318)) goto label_0x02038318;
                    if (Recomp.TakePendingResume(0x0203831a)) goto label_0x0203831a;
                    if (Recomp.TakePendingResume(0x02038324)) goto label_0x02038324;
                    if (Recomp.TakePendingResume(0x0203832e)) goto label_0x0203832e;
                    if (Recomp.TakePendingResume(0x0203833e)) goto label_0x0203833e;
                    if (Recomp.TakePendingResume(0x02038356)) goto resume_0x02038356;
                    if (Recomp.TakePendingResume(0x02038370)) goto label_0x02038370;
                    if (Recomp.TakePendingResume(0x02038374)) goto label_0x02038374;
                    if (Recomp.TakePendingResume(0x02038376)) goto label_0x02038376;
                    if (Recomp.TakePendingResume(0x02038388)) goto label_0x02038388;
                    if (Recomp.TakePendingResume(0x0203838c)) goto label_0x0203838c;
                    if (Recomp.TakePendingResume(0x0203838e)) goto label_0x0203838e;
                    if (Recomp.TakePendingResume(0x02038398)) goto label_0x02038398;
                    if (Recomp.TakePendingResume(0x020383a2)) goto resume_0x020383a2;
                    if (Recomp.TakePendingResume(0x020383a6)) goto label_0x020383a6;
                    if (Recomp.TakePendingResume(0x020383b6)) goto label_0x020383b6;
                    if (Recomp.TakePendingResume(0x020383c0)) goto label_0x020383c0;
                    if (Recomp.TakePendingResume(0x020383c2)) goto label_0x020383c2;
                }
                // Charges the fetch cost of the first block, then lets the runtime record the
                // block and run any scheduled events that are due, before the prologue touches
                // memory.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038160, 0x5, true);
                Recomp.NoteBlock(ctx, 0x02038170);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02038170);
                uint addr0 = ctx.R13;
                // This is the push of R3–R7 and the return address: six words go to SP-24 upward,
                // R3 lowest and R14 at SP-4. The epilogue at 0x020383c2 reads them back in the
                // same order and takes the last word as the jump target.
                uint addr1 = ctx.R13 - 24;
                Memory.Write32(addr1, ctx.R3);
                Memory.Write32(addr1 + 4, ctx.R4);
                Memory.Write32(addr1 + 8, ctx.R5);
                Memory.Write32(addr1 + 12, ctx.R6);
                Memory.Write32(addr1 + 16, ctx.R7);
                Memory.Write32(addr1 + 20, ctx.R14);
                // One six-word burst is cheaper than six separate stores, so the difference is
                // subtracted again.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 6, true);
                ctx.R13 = ctx.R13 - 24;
                // Opens a 96-byte frame. SP+0 and SP+4 serve loop C. SP+8..SP+20 is the block
                // given to FUN_02032D04. SP+24..SP+32 hold three words copied from the record.
                // SP+36 and SP+44 hold the step values. SP+48, SP+60 and SP+72 are the work copies
                // of loops A, B and C. SP+84 is the buffer filled by FUN_02029120.
                ctx.R13 = (ctx.R13 -= 96);
                uint r0 = ctx.R0;
                uint imm1 = 0x0;
                uint result2 = r0 + imm1;
                // These flags belong to the flag-setting copy into R4. Every branch below sets the
                // flags it tests before testing them.
                ctx.N = (int)(result2) < 0;
                ctx.Z = result2 == 0;
                ctx.C = result2 < r0;
                ctx.V = (int)((r0 ^ result2) & (imm1 ^ result2)) < 0;
                // The entry argument is kept in R4 across the call to FUN_020A532C, because R0 is
                // replaced by that call's result.
                ctx.R4 = result2;
                // Each direct call follows the same pattern. It charges the branch, puts the
                // return address with bit 0 set in R14 (a Thumb return), marks the call site
                // active, calls, and unmarks it.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, true);
                ctx.R14 = 0x0203817b;
                Recomp.PushActiveCall(0x0203817a);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the runtime is unwinding and this return address is not the place to resume,
                // the method returns at once without touching the frame. The entry table can later
                // bring control back to the label that follows.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203817a))
                    return;
                resume_0x0203817a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038160, 0x3, true) + CPUTiming.FetchCycles(0x02038180, 0x7, true);
                // Builds the block at SP+8. SP+8 and SP+16 get FUN_020A532C's result, and SP+12
                // and SP+20 get the entry argument. Then R0 points at the block for FUN_02032D04.
                ctx.R1 = ctx.R13 + 8;
                Memory.Write32((ctx.R13 + 16), ctx.R0);
                Memory.Write32((ctx.R13 + 8), ctx.R0);
                uint r1 = ctx.R1;
                uint imm2 = 0x0;
                uint result3 = r1 + imm2;
                ctx.C = result3 < r1;
                ctx.V = (int)((r1 ^ result3) & (imm2 ^ result3)) < 0;
                ctx.R0 = result3;
                Memory.Write32((ctx.R13 + 20), ctx.R4);
                Memory.Write32((ctx.R13 + 12), ctx.R4);
                // R4 becomes 0. It is the default for the first optional setting and is also the
                // value this path returns.
                ctx.R4 = 0x0;
                uint imm3 = 0x0;
                ctx.N = (int)(imm3) < 0;
                ctx.Z = imm3 == 0;
                // The second argument 0 selects the first item of the block. Later calls use 1, 2
                // and 3 with the same block pointer.
                ctx.R1 = imm3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
                ctx.R14 = 0x0203818f;
                Recomp.PushActiveCall(0x0203818e);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203818e))
                    return;
                resume_0x0203818e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038180, 0x4, true);
                // The result moves to R2. R0 = R4-1 wraps to 0xFFFFFFFF because R4 is 0, so the
                // compare asks whether FUN_02032D04 returned -1.
                ctx.R2 = ctx.R0;
                ctx.R0 = ctx.R4 - 1;
                uint resultflags0 = ctx.R2 - ctx.R0;
                ctx.Z = resultflags0 == 0;
                // Any result other than -1 goes on to the sign test at 0x020381a4. A result of -1
                // takes the short path below.
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020381a4, true);
                    goto label_0x020381a4;
                }
                // The -1 path calls FUN_020BF0D0 with R0=0x0219c9ac, R1=0xFFFFFFFF, R2=0x29 and
                // R3=0. Each ReadWordCycles charge pairs with a constant loaded right after it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038180, 0x5, true) + CPUTiming.FetchCycles(0x020381a0, 0x1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R0 = 0x0219c9ac;
                ctx.R1 = ctx.R4 - 1;
                ctx.R2 = 0x29;
                uint r4 = ctx.R4;
                uint imm4 = 0x0;
                uint result4 = r4 + imm4;
                ctx.N = (int)(result4) < 0;
                ctx.Z = result4 == 0;
                ctx.C = result4 < r4;
                ctx.V = (int)((r4 ^ result4) & (imm4 ^ result4)) < 0;
                ctx.R3 = result4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bf0d0, true);
                ctx.R14 = 0x020381a3;
                Recomp.PushActiveCall(0x020381a2);
                Funcs.FUN_020BF0D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020381a2))
                    return;
                resume_0x020381a2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020381a0, 0x1, true);
                // After that call, control skips the loops, the final handler call and the R4
                // reset, and goes straight to the epilogue. R4 was set to 0 before the calls on
                // this path.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020383c2, true);
                goto label_0x020383c2;
            label_0x020381a4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020381a0, 0x2, true);
                // This is a signed compare with 0: N differing from V means R2 is below 0. For
                // example, R2 = -5 branches to 0x020381ba and R2 = 7 falls through.
                uint r21 = ctx.R2;
                uint imm5 = 0x0;
                uint result5 = r21 - imm5;
                ctx.N = (int)(result5) < 0;
                ctx.V = (int)((r21 ^ imm5) & (r21 ^ result5)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020381ba, true);
                    goto label_0x020381ba;
                }
                // Non-negative path. R0 becomes the word found 12 bytes past the pointer stored at
                // 0x0219c0d0, R1 = 0x1010, and R2 keeps only its low 16 bits. For example,
                // 0x00012345 becomes 0x2345.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020381a0, 0x8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383cc);
                ctx.R0 = 0x0219c0d0;
                ctx.R2 = ctx.R2 << 16;
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383d0);
                ctx.R1 = 0x1010;
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                uint r22 = ctx.R2 >> 16;
                ctx.N = (int)(r22) < 0;
                ctx.Z = r22 == 0;
                ctx.C = (ctx.R2 & 0x8000) != 0;
                ctx.R2 = r22;
                // The result of FUN_02030C2C comes back in R0 and joins the negative path at
                // 0x020381ca.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030c2c, false);
                ctx.R14 = 0x020381b9;
                Recomp.PushActiveCall(0x020381b8);
                Funcs.FUN_02030C2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020381b8))
                    return;
                resume_0x020381b8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020381a0, 0x1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020381ca, true);
                goto label_0x020381ca;
            label_0x020381ba:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020381a0, 0x3, true) + CPUTiming.FetchCycles(0x020381c0, 0x5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383cc);
                ctx.R0 = 0x0219c0d0;
                ctx.R1 = 0x0 - ctx.R2;
                ctx.R1 = ctx.R1 << 16;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = ctx.R1 >> 16;
                uint r41 = ctx.R4;
                uint imm6 = 0x0;
                uint result6 = r41 + imm6;
                ctx.N = (int)(result6) < 0;
                ctx.Z = result6 == 0;
                ctx.C = result6 < r41;
                ctx.V = (int)((r41 ^ result6) & (imm6 ^ result6)) < 0;
                ctx.R2 = result6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020718fc, true);
                ctx.R14 = 0x020381cb;
                Recomp.PushActiveCall(0x020381ca);
                Funcs.FUN_020718FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020381ca))
                    return;
            // Both paths meet here with a pointer in R0. A zero pointer skips all loops and
            // handler calls and goes to 0x020383c0, which returns 0.
            label_0x020381ca:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020381c0, 0x2, true);
                uint r0_10 = ctx.R0;
                ctx.Z = r0_10 == 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020381d0, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020381c0, 0x1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020383c0, true);
                    goto label_0x020383c0;
                }
            label_0x020381d0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020381c0, 0x8, true) + CPUTiming.FetchCycles(0x020381e0, 0x5, true);
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                ctx.R5 = 0x1e;
                Memory.Write32((ctx.R13 + 24), ctx.R1);
                ctx.R1 = Loads.Word(ctx.R0 + 8);
                ctx.R4 = 0x0;
                Memory.Write32((ctx.R13 + 28), ctx.R1);
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                ctx.R7 = 0x0;
                Memory.Write32((ctx.R13 + 32), ctx.R0);
                // R6 is the word at SP+8 as it stands now, minus 1. Item k (1 to 3) is read only
                // when that word is at least k+2. For example, a word of 4 gives R6 = 3, which
                // reads items 1 and 2 but not item 3.
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R6 = ctx.R0 - 1;
                uint r62 = ctx.R6;
                uint imm7 = 0x2;
                uint result7 = r62 - imm7;
                ctx.N = (int)(result7) < 0;
                ctx.C = r62 >= imm7;
                ctx.V = (int)((r62 ^ imm7) & (r62 ^ result7)) < 0;
                // A signed less-than jumps past all optional reads, so R4, R7 and R5 keep their
                // defaults.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038216, true);
                    goto label_0x02038216;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020381e0, 0x4, true);
                ctx.R0 = ctx.R13 + 8;
                uint imm8 = 0x1;
                ctx.N = (int)(imm8) < 0;
                ctx.Z = imm8 == 0;
                ctx.R1 = imm8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
                ctx.R14 = 0x020381f3;
                Recomp.PushActiveCall(0x020381f2);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020381f2))
                    return;
            resume_0x020381f2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020381e0, 0x4, true);
                // Only the low byte of item 1 is kept as the mode in R4. For example, a returned
                // 0x102 gives mode 2.
                ctx.R0 = ctx.R0 << 24;
                ctx.R4 = ctx.R0 >> 24;
                uint r6 = ctx.R6;
                uint imm9 = 0x3;
                uint result8 = r6 - imm9;
                ctx.N = (int)(result8) < 0;
                ctx.C = r6 >= imm9;
                ctx.V = (int)((r6 ^ imm9) & (r6 ^ result8)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038216, true);
                    goto label_0x02038216;
                }
                // Item 2 is requested only when R6 is at least 3. Its low byte goes to R7, and a
                // zero value later enables the FUN_02032ADC call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020381e0, 0x3, true) + CPUTiming.FetchCycles(0x02038200, 0x1, true);
                ctx.R0 = ctx.R13 + 8;
                uint imm10 = 0x2;
                ctx.N = (int)(imm10) < 0;
                ctx.Z = imm10 == 0;
                ctx.R1 = imm10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
                ctx.R14 = 0x02038203;
                Recomp.PushActiveCall(0x02038202);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038202))
                    return;
            resume_0x02038202:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038200, 0x4, true);
                // Shifting left then right by 24 leaves bits 0–7 of the result in R7.
                ctx.R0 = ctx.R0 << 24;
                ctx.R7 = ctx.R0 >> 24;
                uint r6_1 = ctx.R6;
                uint imm11 = 0x4;
                uint result9 = r6_1 - imm11;
                ctx.N = (int)(result9) < 0;
                ctx.C = r6_1 >= imm11;
                ctx.V = (int)((r6_1 ^ imm11) & (r6_1 ^ result9)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038216, true);
                    goto label_0x02038216;
                }
                // Item 3 is requested only when R6 is at least 4. Its low 16 bits replace the
                // default count of 30 in R5.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038200, 0x4, true);
                ctx.R0 = ctx.R13 + 8;
                uint imm12 = 0x3;
                ctx.N = (int)(imm12) < 0;
                ctx.Z = imm12 == 0;
                ctx.R1 = imm12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
                ctx.R14 = 0x02038213;
                Recomp.PushActiveCall(0x02038212);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038212))
                    return;
            resume_0x02038212:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038200, 0x2, true);
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
            label_0x02038216:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038200, 0x5, true) + CPUTiming.FetchCycles(0x02038220, 0x3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R2 = 0x0219c9ac;
                ctx.R6 = ctx.R13 + 84;
                ctx.R2 = ctx.R2 + 68;
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R13 + 24;
                uint r24 = ctx.R2;
                uint imm13 = 48;
                uint result10 = r24 + imm13;
                ctx.N = (int)(result10) < 0;
                ctx.Z = result10 == 0;
                ctx.C = result10 < r24;
                ctx.V = (int)((r24 ^ result10) & (imm13 ^ result10)) < 0;
                ctx.R2 = result10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029120, false);
                ctx.R14 = 0x02038227;
                Recomp.PushActiveCall(0x02038226);
                Funcs.FUN_02029120(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038226))
                    return;
                resume_0x02038226:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038220, 0x4, true);
                ctx.R0 = ctx.R13 + 36;
                uint r61 = ctx.R6;
                uint imm14 = 0x0;
                uint result11 = r61 + imm14;
                ctx.N = (int)(result11) < 0;
                ctx.Z = result11 == 0;
                ctx.C = result11 < r61;
                ctx.V = (int)((r61 ^ result11) & (imm14 ^ result11)) < 0;
                ctx.R1 = result11;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = 0x0203822f;
                Recomp.PushActiveCall(0x0203822e);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203822e))
                    return;
                resume_0x0203822e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038220, 0x3, true);
                // FUN_020383DC receives SP+36. Its result is parked in R6, which is used only by
                // the optional FUN_02032ADC call below, before R6 is reused.
                ctx.R0 = ctx.R13 + 36;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020383dc, true);
                ctx.R14 = 0x02038235;
                Recomp.PushActiveCall(0x02038234);
                Funcs.FUN_020383DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038234))
                    return;
                resume_0x02038234:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038220, 0x5, true);
                ctx.R6 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                uint r51 = ctx.R5;
                uint imm15 = 0x0;
                uint result12 = r51 + imm15;
                ctx.N = (int)(result12) < 0;
                ctx.Z = result12 == 0;
                ctx.C = result12 < r51;
                ctx.V = (int)((r51 ^ result12) & (imm15 ^ result12)) < 0;
                ctx.R1 = result12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
                ctx.R14 = 0x0203823f;
                Recomp.PushActiveCall(0x0203823e);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203823e))
                    return;
                resume_0x0203823e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038220, 0x1, true) + CPUTiming.FetchCycles(0x02038240, 0x4, true);
                // The same treatment is applied to SP+44. It becomes the step for the third block
                // word, and the second word never gets a step.
                Memory.Write32((ctx.R13 + 36), ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                uint r52 = ctx.R5;
                uint imm16 = 0x0;
                uint result13 = r52 + imm16;
                ctx.N = (int)(result13) < 0;
                ctx.Z = result13 == 0;
                ctx.C = result13 < r52;
                ctx.V = (int)((r52 ^ result13) & (imm16 ^ result13)) < 0;
                ctx.R1 = result13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
                ctx.R14 = 0x02038249;
                Recomp.PushActiveCall(0x02038248);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038248))
                    return;
                resume_0x02038248:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038240, 0x3, true);
                Memory.Write32((ctx.R13 + 44), ctx.R0);
                // A zero R7 (item 2 absent or zero) calls FUN_02032ADC(0x0219c9ac + 0x44, R6). A
                // non-zero R7 skips the call.
                uint r71 = ctx.R7;
                ctx.Z = r71 == 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038258, true);
                    goto label_0x02038258;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038240, 0x5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R0 = 0x0219c9ac;
                ctx.R1 = ctx.R6;
                uint r0_36 = ctx.R0;
                uint imm17 = 0x44;
                uint result17 = r0_36 + imm17;
                ctx.N = (int)(result17) < 0;
                ctx.Z = result17 == 0;
                ctx.C = result17 < r0_36;
                ctx.V = (int)((r0_36 ^ result17) & (imm17 ^ result17)) < 0;
                ctx.R0 = result17;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032adc, true);
                ctx.R14 = 0x02038259;
                Recomp.PushActiveCall(0x02038258);
                Funcs.FUN_02032ADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038258))
                    return;
            label_0x02038258:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038240, 0x2, true);
                uint r42 = ctx.R4;
                uint imm18 = 0x2;
                uint resultzero19 = r42 - imm18;
                ctx.Z = resultzero19 == 0;
                ctx.C = r42 >= imm18;
                ctx.V = (int)((r42 ^ imm18) & (r42 ^ resultzero19)) < 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038266, true);
                    goto label_0x02038266;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038240, 0x2, true) + CPUTiming.FetchCycles(0x02038260, 0x3, true);
                ctx.R1 = 0x0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R0 = 0x0219c9ac;
                ctx.R1 = ~ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383d4);
                ctx.R2 = 0x266;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203826e, true);
                goto label_0x0203826e;
            label_0x02038266:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038260, 0x4, true);
                ctx.R1 = 0x0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R0 = 0x0219c9ac;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383d8);
                ctx.R2 = 0x1f6;
                ctx.R1 = ~ctx.R1;
            // R3 = 0 completes the four arguments for FUN_020BF0D0, which also serves the -1 path
            // earlier.
            label_0x0203826e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038260, 0x3, true);
                uint imm19 = 0x0;
                ctx.N = (int)(imm19) < 0;
                ctx.Z = imm19 == 0;
                ctx.R3 = imm19;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bf0d0, true);
                ctx.R14 = 0x02038275;
                Recomp.PushActiveCall(0x02038274);
                Funcs.FUN_020BF0D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038274))
                    return;
            resume_0x02038274:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038260, 0x2, true);
                // Only Z is recomputed from R4-2. Mode 2 enters loop A at its counter test, and
                // any other mode goes to the choice between loops B and C.
                uint r43 = ctx.R4 - 2;
                ctx.Z = r43 == 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020382c0, true);
                    goto label_0x020382c0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038260, 0x1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020382b2, true);
                goto label_0x020382b2;
            // Loop A body. The extra cycle and the event poll sit here because the backward branch
            // from the counter test lands on this label.
            label_0x0203827a:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02038260, 0x3, true) + CPUTiming.FetchCycles(0x02038280, 0x10, true) + CPUTiming.FetchCycles(0x020382a0, 0x2, true);
                Recomp.NoteBlock(ctx, 0x0203827a);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0203827a);
                // Each pass first copies three words from 0x0219c9ac+116 to SP+48..SP+56 as two
                // bursts plus one word. R2 keeps SP+48 for the handler call.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R4 = 0x0219c9ac;
                ctx.R3 = ctx.R13 + 48;
                ctx.R4 = ctx.R4 + 116;
                uint addr20 = ctx.R4;
                uint addr21 = addr20;
                ctx.R0 = Memory.Read32(addr21);
                ctx.R1 = Memory.Read32(addr21 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr21, 2, false);
                ctx.R4 = addr20 + 8;
                ctx.R2 = ctx.R3;
                uint addr22 = ctx.R3;
                uint addr23 = addr22;
                Memory.Write32(addr23, ctx.R0);
                Memory.Write32(addr23 + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr23, 2, true);
                ctx.R3 = addr22 + 8;
                ctx.R0 = Loads.Word(ctx.R4);
                Memory.Write32(ctx.R3, ctx.R0);
                // The steps are added to the fresh copy: SP+36 goes to the first word and SP+44 to
                // the third. For example, a copy of (1000, x, 2000) with steps (10, -4) becomes
                // (1010, x, 1996).
                ctx.R1 = Loads.Word(ctx.R13 + 48);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32((ctx.R13 + 48), ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 56);
                ctx.R0 = Loads.Word((ctx.R13 + 44));
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32((ctx.R13 + 56), ctx.R0);
                // The handler address is read from 24 bytes past the pointer stored at 0x0219c9ac.
                // It is called with R0 = 0x0219c9ac and R1 = the work copy. Bit 0 of the address
                // chooses Thumb timing, and LookupFunc resolves the address to a method.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R0 = 0x0219c9ac;
                uint r28 = ctx.R2;
                uint imm22 = 0x0;
                uint result24 = r28 + imm22;
                ctx.N = (int)(result24) < 0;
                ctx.Z = result24 == 0;
                ctx.C = result24 < r28;
                ctx.V = (int)((r28 ^ result24) & (imm22 ^ result24)) < 0;
                ctx.R1 = result24;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                uint r21_2 = ctx.R2;
                ctx.R14 = 0x020382a5;
                Scheduler.Cycles += CPUTiming.JumpCycles(r21_2, ((r21_2 & 1) == 1));
                ctx.R14 = 0x020382a5;
                Recomp.LookupFunc(r21_2)(ctx);
                // Indirect calls are not marked with PushActiveCall. The same resume check
                // applies, and the entry table lists 0x020382a4 as a target.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020382a4))
                    return;
            label_0x020382a4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020382a0, 0x5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383cc);
                ctx.R0 = 0x0219c0d0;
                ctx.R0 = Loads.Word(ctx.R0);
                uint r0_46 = ctx.R0;
                uint imm23 = 0x10;
                uint result25 = r0_46 + imm23;
                ctx.N = (int)(result25) < 0;
                ctx.Z = result25 == 0;
                ctx.C = result25 < r0_46;
                ctx.V = (int)((r0_46 ^ result25) & (imm23 ^ result25)) < 0;
                ctx.R0 = result25;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bdcb4, true);
                ctx.R14 = 0x020382af;
                Recomp.PushActiveCall(0x020382ae);
                Funcs.FUN_020BDCB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020382ae))
                    return;
                resume_0x020382ae:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020382a0, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true);
                ctx.R14 = 0x020382b3;
                Recomp.PushActiveCall(0x020382b2);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020382b2))
                    return;
            label_0x020382b2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020382a0, 0x6, true);
                ctx.R0 = ctx.R5 - 1;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                uint r11 = ctx.R1;
                uint imm24 = 0x0;
                uint result26 = r11 - imm24;
                ctx.N = (int)(result26) < 0;
                ctx.Z = result26 == 0;
                ctx.C = r11 >= imm24;
                ctx.V = (int)((r11 ^ imm24) & (r11 ^ result26)) < 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203827a, true);
                    goto label_0x0203827a;
                }
                // An exhausted counter leaves for the shared exit at 0x020383b6.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020382a0, 0x1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020383b6, true);
                goto label_0x020383b6;
            label_0x020382c0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020382c0, 0x2, true);
                uint r44 = ctx.R4;
                ctx.Z = r44 == 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203831a, true);
                    goto label_0x0203831a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020382c0, 0x5, true);
                // Loop B's lower bound is the word at SP+28 minus 0x1000 (1 << 12). For example,
                // 0x5000 gives 0x4000. Entry is at the counter test 0x0203830c.
                ctx.R0 = 0x1;
                ctx.R1 = Loads.Word((ctx.R13 + 28));
                ctx.R0 = ctx.R0 << 12;
                ctx.R4 = ctx.R1 - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203830c, true);
                goto label_0x0203830c;
            label_0x020382ce:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020382c0, 0x9, true) + CPUTiming.FetchCycles(0x020382e0, 0x2, true);
                Recomp.NoteBlock(ctx, 0x020382ce);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020382ce);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R6 = 0x0219c9ac;
                ctx.R3 = ctx.R13 + 60;
                ctx.R6 = ctx.R6 + 116;
                uint addr24 = ctx.R6;
                uint addr25 = addr24;
                ctx.R0 = Memory.Read32(addr25);
                ctx.R1 = Memory.Read32(addr25 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr25, 2, false);
                ctx.R6 = addr24 + 8;
                ctx.R2 = ctx.R3;
                uint addr26 = ctx.R3;
                uint addr27 = addr26;
                Memory.Write32(addr27, ctx.R0);
                Memory.Write32(addr27 + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr27, 2, true);
                ctx.R3 = addr26 + 8;
                ctx.R0 = Loads.Word(ctx.R6);
                Memory.Write32(ctx.R3, ctx.R0);
                // The second copied word is compared, signed, with the bound in R4 before any step
                // is added. Below the bound, the loop ends at once, without a handler call for
                // this pass.
                ctx.R0 = Loads.Word(ctx.R13 + 64);
                uint r03 = ctx.R0;
                uint r42_1 = ctx.R4;
                uint result27 = r03 - r42_1;
                ctx.N = (int)(result27) < 0;
                ctx.Z = result27 == 0;
                ctx.C = r03 >= r42_1;
                ctx.V = (int)((r03 ^ r42_1) & (r03 ^ result27)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038318, true);
                    goto label_0x02038318;
                }
                // Above the bound, the steps are added to the first and third words exactly as in
                // loop A.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020382e0, 0xd, true);
                ctx.R1 = Loads.Word(ctx.R13 + 60);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32((ctx.R13 + 60), ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 68);
                ctx.R0 = Loads.Word((ctx.R13 + 44));
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32((ctx.R13 + 68), ctx.R0);
                // The handler is called with R1 = SP+60, found through the same pointer chain as
                // in loop A.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R0 = 0x0219c9ac;
                uint r26 = ctx.R2;
                uint imm25 = 0x0;
                uint result28 = r26 + imm25;
                ctx.N = (int)(result28) < 0;
                ctx.Z = result28 == 0;
                ctx.C = result28 < r26;
                ctx.V = (int)((r26 ^ result28) & (imm25 ^ result28)) < 0;
                ctx.R1 = result28;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                uint r21_3 = ctx.R2;
                ctx.R14 = 0x020382ff;
                Scheduler.Cycles += CPUTiming.JumpCycles(r21_3, ((r21_3 & 1) == 1));
                ctx.R14 = 0x020382ff;
                Recomp.LookupFunc(r21_3)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020382fe))
                    return;
            label_0x020382fe:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020382e0, 0x1, true) + CPUTiming.FetchCycles(0x02038300, 0x4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383cc);
                ctx.R0 = 0x0219c0d0;
                ctx.R0 = Loads.Word(ctx.R0);
                uint r0_56 = ctx.R0;
                uint imm26 = 0x10;
                uint result29 = r0_56 + imm26;
                ctx.N = (int)(result29) < 0;
                ctx.Z = result29 == 0;
                ctx.C = result29 < r0_56;
                ctx.V = (int)((r0_56 ^ result29) & (imm26 ^ result29)) < 0;
                ctx.R0 = result29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bdcb4, true);
                ctx.R14 = 0x02038309;
                Recomp.PushActiveCall(0x02038308);
                Funcs.FUN_020BDCB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038308))
                    return;
                resume_0x02038308:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038300, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true);
                ctx.R14 = 0x0203830d;
                Recomp.PushActiveCall(0x0203830c);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203830c))
                    return;
            label_0x0203830c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038300, 0x6, true);
                ctx.R0 = ctx.R5 - 1;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                uint r12 = ctx.R1;
                uint imm27 = 0x0;
                uint result30 = r12 - imm27;
                ctx.N = (int)(result30) < 0;
                ctx.Z = result30 == 0;
                ctx.C = r12 >= imm27;
                ctx.V = (int)((r12 ^ imm27) & (r12 ^ result30)) < 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020382ce, true);
                    goto label_0x020382ce;
                }
            // Reached when loop B's counter runs out or its bound test fails. Both continue at the
            // shared exit.
            label_0x02038318:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038300, 0x1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020383b6, true);
                goto label_0x020383b6;
            label_0x0203831a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038300, 0x3, true) + CPUTiming.FetchCycles(0x02038320, 0x1, true);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R7 = 0x1;
                uint r01 = ctx.R0;
                uint imm28 = 0x0;
                uint resultzero31 = r01 - imm28;
                ctx.N = (int)(resultzero31) < 0;
                ctx.Z = resultzero31 == 0;
                ctx.V = (int)((r01 ^ imm28) & (r01 ^ resultzero31)) < 0;
                if (ctx.Z == false && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038324, true);
                    goto label_0x02038324;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038320, 0x1, true);
                ctx.R7 = 0x0;
            label_0x02038324:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038320, 0x4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                ctx.R6 = 0x1;
                uint r03_1 = ctx.R0;
                uint imm29 = 0x0;
                uint resultzero32 = r03_1 - imm29;
                ctx.N = (int)(resultzero32) < 0;
                ctx.Z = resultzero32 == 0;
                ctx.V = (int)((r03_1 ^ imm29) & (r03_1 ^ resultzero32)) < 0;
                if (ctx.Z == false && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203832e, true);
                    goto label_0x0203832e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038320, 0x1, true);
                ctx.R6 = 0x0;
            label_0x0203832e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038320, 0x8, true);
                ctx.R0 = 0x4b;
                ctx.R0 = ctx.R0 << 2;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                // R4 and R5 now hold limits for the first and third block words, taken from SP+24
                // and SP+32. This replaces the mode and count held before. Entry is at the counter
                // test 0x020383a6.
                ctx.R4 = Loads.Word(ctx.R13 + 24);
                Memory.Write32((ctx.R13 + 4), ctx.R0);
                ctx.R5 = Loads.Word(ctx.R13 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020383a6, true);
                goto label_0x020383a6;
            label_0x0203833e:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02038320, 0x1, true) + CPUTiming.FetchCycles(0x02038340, 0xb, true);
                Recomp.NoteBlock(ctx, 0x0203833e);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0203833e);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R3 = 0x0219c9ac;
                ctx.R2 = ctx.R13 + 72;
                ctx.R3 = ctx.R3 + 116;
                uint addr28 = ctx.R3;
                uint addr29 = addr28;
                ctx.R0 = Memory.Read32(addr29);
                ctx.R1 = Memory.Read32(addr29 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr29, 2, false);
                ctx.R3 = addr28 + 8;
                uint r2_8 = ctx.R2;
                uint addr210 = r2_8;
                Memory.Write32(addr210, ctx.R0);
                Memory.Write32(addr210 + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr210, 2, true);
                ctx.R2 = r2_8 + 8;
                ctx.R0 = Loads.Word(ctx.R3);
                Memory.Write32(ctx.R2, ctx.R0);
                // FUN_0200DFC0 receives the second copied word minus the word at SP+4. Its result
                // decides whether the loop goes on.
                ctx.R1 = Loads.Word(ctx.R13 + 76);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint r1_56 = ctx.R1;
                uint r0_63 = ctx.R0;
                uint result33 = r1_56 - r0_63;
                ctx.N = (int)(result33) < 0;
                ctx.Z = result33 == 0;
                ctx.C = r1_56 >= r0_63;
                ctx.V = (int)((r1_56 ^ r0_63) & (r1_56 ^ result33)) < 0;
                ctx.R0 = result33;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200dfc0, true);
                ctx.R14 = 0x02038357;
                Recomp.PushActiveCall(0x02038356);
                Funcs.FUN_0200DFC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038356))
                    return;
                resume_0x02038356:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038340, 0x4, true);
                // A result below 0x1000, signed, ends loop C at the shared exit. For example,
                // 0x0FFF stops it and 0x1000 lets the pass continue.
                ctx.R1 = 0x1;
                ctx.R1 = ctx.R1 << 12;
                uint r03_2 = ctx.R0;
                uint r11_1 = ctx.R1;
                uint result34 = r03_2 - r11_1;
                ctx.N = (int)(result34) < 0;
                ctx.Z = result34 == 0;
                ctx.C = r03_2 >= r11_1;
                ctx.V = (int)((r03_2 ^ r11_1) & (r03_2 ^ result34)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020383b6, true);
                    goto label_0x020383b6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038340, 0x1, true) + CPUTiming.FetchCycles(0x02038360, 0x5, true);
                // The first word gets its step. R0 keeps the sum for the limit check that follows.
                ctx.R1 = Loads.Word(ctx.R13 + 72);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32((ctx.R13 + 72), ctx.R0);
                // With a positive first step (R7 = 1), a sum above the limit is replaced by the
                // limit. For example, a limit of 100 with 96 + 8 = 104 stores 100.
                uint r72 = ctx.R7;
                ctx.Z = r72 == 0;
                if (ctx.Z != false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038370, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02038360, 0x2, true);
                    uint r01_1 = ctx.R0;
                    uint r41_1 = ctx.R4;
                    uint result35 = r01_1 - r41_1;
                    ctx.N = (int)(result35) < 0;
                    ctx.Z = result35 == 0;
                    ctx.V = (int)((r01_1 ^ r41_1) & (r01_1 ^ result35)) < 0;
                    // A sum at or below the limit skips the store. The word written at
                    // 0x020383a6's target keeps the unclamped sum.
                    if (ctx.Z != false || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038376, true);
                        goto label_0x02038376;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02038360, 0x1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038374, true);
                    goto label_0x02038374;
                }
            // With a step of zero or less (R7 = 0), a sum below the limit is raised to it. For
            // example, a limit of 50 with 52 - 8 = 44 stores 50. A sum at or above the limit is
            // left alone.
            label_0x02038370:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038360, 0x2, true);
                uint r00 = ctx.R0;
                uint r40 = ctx.R4;
                uint result36 = r00 - r40;
                ctx.N = (int)(result36) < 0;
                ctx.V = (int)((r00 ^ r40) & (r00 ^ result36)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038376, true);
                    goto label_0x02038376;
                }
            label_0x02038374:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038360, 0x1, true);
                // The clamped value overwrites the first word of the work copy.
                Memory.Write32((ctx.R13 + 72), ctx.R4);
            label_0x02038376:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038360, 0x5, true) + CPUTiming.FetchCycles(0x02038380, 0x1, true);
                ctx.R1 = Loads.Word(ctx.R13 + 80);
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32((ctx.R13 + 80), ctx.R0);
                uint r62_1 = ctx.R6;
                ctx.Z = r62_1 == 0;
                if (ctx.Z != false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02038388, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02038380, 0x2, true);
                    uint r00_1 = ctx.R0;
                    uint r51_1 = ctx.R5;
                    uint result37 = r00_1 - r51_1;
                    ctx.N = (int)(result37) < 0;
                    ctx.Z = result37 == 0;
                    ctx.C = r00_1 >= r51_1;
                    ctx.V = (int)((r00_1 ^ r51_1) & (r00_1 ^ result37)) < 0;
                    // A positive second step with a sum at or below R5 needs no store.
                    if (ctx.Z != false || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203838e, true);
                        goto label_0x0203838e;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02038380, 0x1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203838c, true);
                    goto label_0x0203838c;
                }
            label_0x02038388:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038380, 0x2, true);
                uint r01_2 = ctx.R0;
                uint r51_2 = ctx.R5;
                uint result38 = r01_2 - r51_2;
                ctx.N = (int)(result38) < 0;
                ctx.Z = result38 == 0;
                ctx.C = r01_2 >= r51_2;
                ctx.V = (int)((r01_2 ^ r51_2) & (r01_2 ^ result38)) < 0;
                // With the second step zero or less, a sum at or above R5 is kept. A smaller sum
                // falls through and is raised to R5.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203838e, true);
                    goto label_0x0203838e;
                }
            label_0x0203838c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038380, 0x1, true);
                // The clamped value overwrites the third word of the work copy.
                Memory.Write32((ctx.R13 + 80), ctx.R5);
            label_0x0203838e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038380, 0x5, true);
                // The handler is called with R1 = SP+72, the stepped and clamped copy.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R0 = 0x0219c9ac;
                ctx.R1 = ctx.R13 + 72;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                uint r21_4 = ctx.R2;
                ctx.R14 = 0x02038399;
                Scheduler.Cycles += CPUTiming.JumpCycles(r21_4, ((r21_4 & 1) == 1));
                ctx.R14 = 0x02038399;
                Recomp.LookupFunc(r21_4)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02038398))
                    return;
            label_0x02038398:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02038380, 0x4, true) + CPUTiming.FetchCycles(0x020383a0, 0x1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383cc);
                ctx.R0 = 0x0219c0d0;
                ctx.R0 = Loads.Word(ctx.R0);
                uint r0_76 = ctx.R0;
                uint imm30 = 0x10;
                uint result39 = r0_76 + imm30;
                ctx.N = (int)(result39) < 0;
                ctx.Z = result39 == 0;
                ctx.C = result39 < r0_76;
                ctx.V = (int)((r0_76 ^ result39) & (imm30 ^ result39)) < 0;
                ctx.R0 = result39;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bdcb4, true);
                ctx.R14 = 0x020383a3;
                Recomp.PushActiveCall(0x020383a2);
                Funcs.FUN_020BDCB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020383a2))
                    return;
                resume_0x020383a2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020383a0, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true);
                ctx.R14 = 0x020383a7;
                Recomp.PushActiveCall(0x020383a6);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020383a6))
                    return;
            label_0x020383a6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020383a0, 0x8, true);
                // Counter test for loop C. The old counter is read, (old-1) & 0xFFFF is written
                // back to SP+0, and the body repeats while the old value is non-zero, giving at
                // most 300 passes.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 - 1;
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = ctx.R1 >> 16;
                Memory.Write32((ctx.R13), ctx.R1);
                uint r01_6 = ctx.R0;
                uint imm35 = 0x0;
                uint result48 = r01_6 - imm35;
                ctx.N = (int)(result48) < 0;
                ctx.Z = result48 == 0;
                ctx.C = r01_6 >= imm35;
                ctx.V = (int)((r01_6 ^ imm35) & (r01_6 ^ result48)) < 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203833e, true);
                    goto label_0x0203833e;
                }
            label_0x020383b6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020383a0, 0x5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020383c8);
                ctx.R0 = 0x0219c9ac;
                ctx.R1 = ctx.R13 + 24;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                uint r21_6 = ctx.R2;
                ctx.R14 = 0x020383c1;
                Scheduler.Cycles += CPUTiming.JumpCycles(r21_6, ((r21_6 & 1) == 1));
                ctx.R14 = 0x020383c1;
                Recomp.LookupFunc(r21_6)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020383c0))
                    return;
            label_0x020383c0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020383c0, 0x1, true);
                ctx.R4 = 0x0;
            label_0x020383c2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020383c0, 0x3, true);
                uint r04 = ctx.R4;
                uint imm36 = 0x0;
                uint result49 = r04 + imm36;
                ctx.N = (int)(result49) < 0;
                ctx.Z = result49 == 0;
                ctx.C = result49 < r04;
                ctx.V = (int)((r04 ^ result49) & (imm36 ^ result49)) < 0;
                ctx.R0 = result49;
                ctx.R13 = (ctx.R13 += 96);
                // Restores R3–R7 from the six words saved in the prologue. The sixth word is the
                // jump target, and SP moves past the saved area.
                uint addr211 = ctx.R13;
                uint addr212 = addr211;
                ctx.R3 = Memory.Read32(addr212);
                ctx.R4 = Memory.Read32(addr212 + 4);
                ctx.R5 = Memory.Read32(addr212 + 8);
                ctx.R6 = Memory.Read32(addr212 + 12);
                ctx.R7 = Memory.Read32(addr212 + 16);
                uint dest213 = Memory.Read32(addr212 + 20);
                // The six sequential reads cost less than six separate ones, so the difference is
                // subtracted.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr212, 6, false);
                ctx.R13 = addr211 + 24;
                // The branch is charged with Thumb or ARM timing according to bit 0 of the target.
                // A target equal to the caller's address is an ordinary return.
                Scheduler.Cycles += CPUTiming.JumpCycles(dest213, ((dest213 & 1) == 1));
                if ((dest213 & ~1u) == parentPC)
                    goto label_return;
                // A popped target that lands on one of this routine's labels continues there
                // inside the same method.
                switch (dest213 & ~1u)
                {
                    case 0x020381a4:
                        goto label_0x020381a4;
                    case 0x020381ba:
                        goto label_0x020381ba;
                    case 0x020381ca:
                        goto label_0x020381ca;
                    case 0x020381d0:
                        goto label_0x020381d0;
                    case 0x02038216:
                        goto label_0x02038216;
                    case 0x02038258:
                        goto label_0x02038258;
                    case 0x02038266:
                        goto label_0x02038266;
                    case 0x0203826e:
                        goto label_0x0203826e;
                    case 0x0203827a:
                        goto label_0x0203827a;
                    case 0x020382a4:
                        goto label_0x020382a4;
                    case 0x020382b2:
                        goto label_0x020382b2;
                    case 0x020382c0:
                        goto label_0x020382c0;
                    case 0x020382ce:
                        goto label_0x020382ce;
                    case 0x020382fe:
                        goto label_0x020382fe;
                    case 0x0203830c:
                        goto label_0x0203830c;
                    case 0x02038318:
                        goto label_0x02038318;
                    case 0x0203831a:
                        goto label_0x0203831a;
                    case 0x02038324:
                        goto label_0x02038324;
                    case 0x0203832e:
                        goto label_0x0203832e;
                    case 0x0203833e:
                        goto label_0x0203833e;
                    case 0x02038370:
                        goto label_0x02038370;
                    case 0x02038374:
                        goto label_0x02038374;
                    case 0x02038376:
                        goto label_0x02038376;
                    case 0x02038388:
                        goto label_0x02038388;
                    case 0x0203838c:
                        goto label_0x0203838c;
                    case 0x0203838e:
                        goto label_0x0203838e;
                    case 0x02038398:
                        goto label_0x02038398;
                    case 0x020383a6:
                        goto label_0x020383a6;
                    case 0x020383b6:
                        goto label_0x020383b6;
                    case 0x020383c0:
                        goto label_0x020383c0;
                    case 0x020383c2:
                        goto label_0x020383c2;
                }
                // Targets inside the routine (0x02038172 up to 0x020383db) that have no label
                // cannot be reached, and raise JumpError with 0x020383c6 as the source.
                if ((dest213 & ~1u) - 0x02038172 < 0x26a)
                    throw Recomp.JumpError("FUN_02038170", 0x020383c6, dest213);
                // R14 is read before IndirectJump runs, and TailJump then receives it with
                // parentPC. This covers targets outside the routine.
                uint result51 = ctx.R14;
                Recomp.IndirectJump(ctx, dest213);
                Recomp.TailJump(ctx, result51, parentPC);
            // This sets CPSR bit 5, the ARM Thumb state bit, from bit 0 of the return address.
            label_return:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((dest213 & 0x1) << 5), 0x000000ff);
            }
        }
    }
}
