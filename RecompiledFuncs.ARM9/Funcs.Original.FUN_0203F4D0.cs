using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            // FUN_0203f4d0 @ 0x0203F4D0
            public static void FUN_0203F4D0(RecompContext ctx)
            {
                // 33813712 is 0x0203F4D0, this routine's own address; the other large constants
                // given to NoteBlock, PushActiveCall and TakePendingResume are addresses of points
                // within it.
                Recomp.NoteEntry(33813712u);
                // Bit 0 of the link register carries the Thumb state, so it is cleared here; the
                // cleared value is compared with the popped return address at the end to recognise
                // an ordinary return to the caller.
                uint entryLink = ctx.R14 & 4294967294u;
                // When a resume is pending, the first TakePendingResume that accepts one of these
                // addresses jumps straight to the matching label and skips the prologue, so the
                // code after that label works with whatever sp and registers ctx already holds.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33813732u)) goto __resume_target_0;
                    if (Recomp.TakePendingResume(33813740u)) goto __resume_target_1;
                    if (Recomp.TakePendingResume(33813750u)) goto __resume_target_2;
                    if (Recomp.TakePendingResume(33813756u)) goto __resume_target_3;
                    if (Recomp.TakePendingResume(33813764u)) goto __resume_target_4;
                    if (Recomp.TakePendingResume(33813774u)) goto __resume_target_5;
                    if (Recomp.TakePendingResume(33813786u)) goto __resume_target_6;
                    if (Recomp.TakePendingResume(33813798u)) goto __resume_target_7;
                    if (Recomp.TakePendingResume(33813804u)) goto __resume_target_8;
                    if (Recomp.TakePendingResume(33813806u)) goto __resume_target_9;
                    if (Recomp.TakePendingResume(33813824u)) goto __resume_target_10;
                    if (Recomp.TakePendingResume(33813832u)) goto __resume_target_11;
                    if (Recomp.TakePendingResume(33813848u)) goto __resume_target_12;
                    if (Recomp.TakePendingResume(33813850u)) goto __resume_target_13;
                    if (Recomp.TakePendingResume(33813868u)) goto __resume_target_14;
                    if (Recomp.TakePendingResume(33813876u)) goto __resume_target_15;
                    if (Recomp.TakePendingResume(33813894u)) goto __resume_target_16;
                    if (Recomp.TakePendingResume(33813930u)) goto __resume_target_17;
                    if (Recomp.TakePendingResume(33813962u)) goto __resume_target_18;
                    if (Recomp.TakePendingResume(33813964u)) goto __resume_target_19;
                    if (Recomp.TakePendingResume(33813988u)) goto __resume_target_20;
                    if (Recomp.TakePendingResume(33814000u)) goto __resume_target_21;
                    if (Recomp.TakePendingResume(33814008u)) goto __resume_target_22;
                    if (Recomp.TakePendingResume(33814022u)) goto __resume_target_23;
                    if (Recomp.TakePendingResume(33814030u)) goto __resume_target_24;
                    if (Recomp.TakePendingResume(33814032u)) goto __resume_target_25;
                }
                // Fetch cycles for the opening instructions are charged first; NoteBlock and the
                // event check then let the scheduler run due events once the accumulated cycles
                // reach NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(33813696u, 8, true) + CPUTiming.FetchCycles(33813728u, 2, true);
                Recomp.NoteBlock(ctx, 33813712u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33813712u);
                }
                // push {r3 r4 r5 r6 r7 r14}
                uint stackBase = ctx.R13;
                // The six registers take 24 bytes below sp, lowest register at the lowest address,
                // as a full-descending ARM push stores them; lr ends up in the top word, which the
                // epilogue reads back as the return address.
                uint pushAddress = stackBase - 24u;
                Memory.Write32(pushAddress, ctx.R3);
                Memory.Write32(pushAddress + 4u, ctx.R4);
                Memory.Write32(pushAddress + 8u, ctx.R5);
                Memory.Write32(pushAddress + 12u, ctx.R6);
                Memory.Write32(pushAddress + 16u, ctx.R7);
                Memory.Write32(pushAddress + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 6, true);
                ctx.R13 = stackBase - 24u;
                // Reserves 408 bytes for locals: the word at sp holds a spilled pointer, sp+4 a
                // 4-byte header, sp+8 an area passed to FUN_0203C8C0, sp+24 a table of 4-byte
                // entries, and sp+88 and sp+248 areas passed to the FUN_0202E0xx calls.
                ctx.R13 = ctx.R13 - 408u;
                ctx.R6 = ctx.R13 + 248u;
                // r4 keeps the caller's r0 argument because r0 is reused for call arguments; it is
                // consulted only once, shifted left by 2 for the second call.
                ctx.R4 = ctx.R0;
                // The literal load is charged as a word read from its literal-pool address, while
                // the constant itself is placed straight into r1.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33814056u);
                ctx.R1 = 34593329u;
                uint SrcA0 = ctx.R6;
                uint SrcB0 = 0u;
                // Adding zero only copies r6 into r0; the sum can never carry or overflow, so C
                // and V always end up false, and N and Z come from the constant 0 moved into r2 (N
                // false, Z true).
                uint Sum0 = SrcA0 + SrcB0;
                ctx.C = Sum0 < SrcA0;
                ctx.V = ((int)((SrcA0 ^ Sum0) & (SrcB0 ^ Sum0)) < 0);
                ctx.R0 = Sum0;
                ctx.R2 = 0u;
                ctx.N = ((int)0u < 0);
                ctx.Z = 0u == 0u;
                ctx.R5 = 0u;
                // First of four calls that all take the area at sp+248 in r0: FUN_0202E01C with r1
                // the constant above and r2 = 0, then FUN_0202E128, FUN_0202E19C and FUN_0202E040.
                Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
                // The link value is the call site plus one, so bit 0 marks a Thumb return;
                // PushActiveCall records the site without that bit.
                ctx.R14 = 33813733u;
                Recomp.PushActiveCall(33813732u);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress after the callee, TryResumeAt for this site decides
                // whether execution continues here; when it returns false the routine returns at
                // once, with sp still lowered by the frame and the saved registers still on the
                // stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813732u))
                {
                    return;
                }
            // Each call's return site has a label so a pending resume can re-enter here; several
            // labels also serve as ordinary branch targets.
            __resume_target_0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813728u, 4, true);
                uint SrcA1 = ctx.R6;
                uint SrcB1 = 0u;
                uint Sum1 = SrcA1 + SrcB1;
                ctx.V = ((int)((SrcA1 ^ Sum1) & (SrcB1 ^ Sum1)) < 0);
                ctx.R0 = Sum1;
                // r1 = argument * 4, e.g. an argument of 5 gives 20. For a left shift by 2 the
                // carry out is the last bit shifted out, bit 30 of the original value, which is
                // why C tests 0x40000000 on r4.
                uint Shifted0 = ctx.R4 << 2;
                ctx.N = ((int)Shifted0 < 0);
                ctx.Z = Shifted0 == 0u;
                ctx.C = ((ctx.R4 & 1073741824u) != 0u);
                ctx.R1 = Shifted0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33743144u, true);
                ctx.R14 = 33813741u;
                Recomp.PushActiveCall(33813740u);
                Funcs.FUN_0202E128(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813740u))
                {
                    return;
                }
            __resume_target_1:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813728u, 5, true);
                uint SrcA2 = ctx.R6;
                uint SrcB2 = 0u;
                uint Sum2 = SrcA2 + SrcB2;
                ctx.C = Sum2 < SrcA2;
                ctx.V = ((int)((SrcA2 ^ Sum2) & (SrcB2 ^ Sum2)) < 0);
                ctx.R0 = Sum2;
                // The third call gets r1 = sp+4 and r2 = 4; code after the calls reads the
                // halfword at sp+4 and the bytes at sp+6 and sp+7 from this 4-byte area.
                ctx.R1 = ctx.R13 + 4u;
                ctx.N = ((int)4u < 0);
                ctx.Z = 4u == 0u;
                ctx.R2 = 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
                ctx.R14 = 33813751u;
                Recomp.PushActiveCall(33813750u);
                Funcs.FUN_0202E19C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813750u))
                {
                    return;
                }
            __resume_target_2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813728u, 3, true);
                uint SrcA3 = ctx.R6;
                uint SrcB3 = 0u;
                uint Sum3 = SrcA3 + SrcB3;
                ctx.N = ((int)Sum3 < 0);
                ctx.Z = Sum3 == 0u;
                ctx.C = Sum3 < SrcA3;
                ctx.V = ((int)((SrcA3 ^ Sum3) & (SrcB3 ^ Sum3)) < 0);
                ctx.R0 = Sum3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
                ctx.R14 = 33813757u;
                Recomp.PushActiveCall(33813756u);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813756u))
                {
                    return;
                }
            __resume_target_3:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813728u, 2, true) + CPUTiming.FetchCycles(33813760u, 2, true);
                // Sets up the first loop: r7 = sp+88 as the area for the per-entry calls, r6 =
                // sp+24 as the entry table and r4 = sp+4 as the header, with r5 already 0 as the
                // index. Entering at the test label 9 means a zero count runs no iterations.
                ctx.R7 = ctx.R13 + 88u;
                ctx.R6 = ctx.R13 + 24u;
                ctx.R4 = ctx.R13 + 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33813806u, true);
                goto __resume_target_9;
            // Loop body for entry r5: it repeats the four-call sequence on the area at sp+88 with
            // a second constant in r1, passing slot sp+24 + 4*r5 to the third call; the later
            // passes read entries from these slots.
            __resume_target_4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813760u, 5, true);
                // Loop heads call NoteBlock and check events on every iteration, so a long loop
                // still lets due events run.
                Recomp.NoteBlock(ctx, 33813764u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33813764u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33814060u);
                ctx.R1 = 34593361u;
                uint SrcA4 = ctx.R7;
                uint SrcB4 = 0u;
                uint Sum4 = SrcA4 + SrcB4;
                ctx.C = Sum4 < SrcA4;
                ctx.V = ((int)((SrcA4 ^ Sum4) & (SrcB4 ^ Sum4)) < 0);
                ctx.R0 = Sum4;
                ctx.N = ((int)0u < 0);
                ctx.Z = 0u == 0u;
                ctx.R2 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
                ctx.R14 = 33813775u;
                Recomp.PushActiveCall(33813774u);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813774u))
                {
                    return;
                }
            __resume_target_5:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813760u, 6, true);
                // r1 = (header halfword + r5) * 4; a halfword of 10 with r5 = 3 gives 52. The
                // carry again comes from bit 30 of the value before the shift.
                ctx.R1 = Loads.Halfword(ctx.R4);
                ctx.R0 = ctx.R7;
                uint SrcA5 = ctx.R1;
                uint SrcB5 = ctx.R5;
                uint Sum5 = SrcA5 + SrcB5;
                ctx.V = ((int)((SrcA5 ^ Sum5) & (SrcB5 ^ Sum5)) < 0);
                ctx.R1 = Sum5;
                uint Shifted1 = ctx.R1 << 2;
                ctx.N = ((int)Shifted1 < 0);
                ctx.Z = Shifted1 == 0u;
                ctx.C = ((ctx.R1 & 1073741824u) != 0u);
                ctx.R1 = Shifted1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33743144u, true);
                ctx.R14 = 33813787u;
                Recomp.PushActiveCall(33813786u);
                Funcs.FUN_0202E128(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813786u))
                {
                    return;
                }
            __resume_target_6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813760u, 3, true) + CPUTiming.FetchCycles(33813792u, 3, true);
                // Destination for this entry is sp+24 + r5*4, e.g. r5 = 2 gives sp+32, with r2 = 4
                // as in the header call.
                ctx.R1 = ctx.R5 << 2;
                ctx.R0 = ctx.R7;
                uint SrcA6 = ctx.R6;
                uint SrcB6 = ctx.R1;
                uint Sum6 = SrcA6 + SrcB6;
                ctx.C = Sum6 < SrcA6;
                ctx.V = ((int)((SrcA6 ^ Sum6) & (SrcB6 ^ Sum6)) < 0);
                ctx.R1 = Sum6;
                ctx.N = ((int)4u < 0);
                ctx.Z = 4u == 0u;
                ctx.R2 = 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
                ctx.R14 = 33813799u;
                Recomp.PushActiveCall(33813798u);
                Funcs.FUN_0202E19C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813798u))
                {
                    return;
                }
            __resume_target_7:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813792u, 3, true);
                uint SrcA7 = ctx.R7;
                uint SrcB7 = 0u;
                uint Sum7 = SrcA7 + SrcB7;
                ctx.N = ((int)Sum7 < 0);
                ctx.Z = Sum7 == 0u;
                ctx.C = Sum7 < SrcA7;
                ctx.V = ((int)((SrcA7 ^ Sum7) & (SrcB7 ^ Sum7)) < 0);
                ctx.R0 = Sum7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
                ctx.R14 = 33813805u;
                Recomp.PushActiveCall(33813804u);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813804u))
                {
                    return;
                }
            __resume_target_8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813792u, 1, true);
                // Advances the entry index and falls through into the loop test.
                ctx.R5 = ctx.R5 + 1u;
            __resume_target_9:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813792u, 3, true);
                // The bound is header byte sp+6, read again on each test. The test is a signed
                // less-than, N != V after r5 minus the bound: with a bound of 3, r5 = 2 gives -1
                // (N set, V clear) and loops again, while r5 = 3 gives 0 and ends the loop.
                ctx.R0 = Memory.Read8(ctx.R4 + 2u);
                uint CmpA0 = ctx.R5;
                uint CmpB0 = ctx.R0;
                uint Difference0 = CmpA0 - CmpB0;
                ctx.N = ((int)Difference0 < 0);
                ctx.V = ((int)((CmpA0 ^ CmpB0) & (CmpA0 ^ Difference0)) < 0);
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33813764u, true);
                    goto __resume_target_4;
                }
                // Second pass: r4 points at the global block at 34809040 and its counter at offset
                // 36 is zeroed; r7 = sp+24 table, r6 = sp+4 header, r5 restarts at 0, and control
                // enters at the test label 13.
                Scheduler.Cycles += CPUTiming.FetchCycles(33813792u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33814064u);
                ctx.R4 = 34809040u;
                ctx.R5 = 0u;
                Memory.Write32(ctx.R4 + 36u, ctx.R5);
                ctx.R7 = ctx.R13 + 24u;
                ctx.R6 = ctx.R13 + 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33813850u, true);
                goto __resume_target_13;
            __resume_target_10:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813824u, 4, true);
                Recomp.NoteBlock(ctx, 33813824u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33813824u);
                }
                // Each iteration calls FUN_020C9E24 with r0 = 12 and r1 = header byte sp+7;
                // neither argument changes between iterations.
                ctx.R1 = Memory.Read8(ctx.R6 + 3u);
                ctx.N = ((int)12u < 0);
                ctx.Z = 12u == 0u;
                ctx.R0 = 12u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34381348u, true);
                ctx.R14 = 33813833u;
                Recomp.PushActiveCall(33813832u);
                Funcs.FUN_020C9E24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813832u))
                {
                    return;
                }
            __resume_target_11:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813824u, 5, true);
                // Reads byte 2 of table entry r5, at sp+24 + 4*r5 + 2.
                ctx.R1 = ctx.R5 << 2;
                ctx.R1 = ctx.R7 + ctx.R1;
                ctx.R1 = Memory.Read8(ctx.R1 + 2u);
                uint CmpA1 = ctx.R0;
                uint CmpB1 = ctx.R1;
                // Unsigned compare: when the returned r0 is at least that byte, the counter at
                // offset 36 is incremented, so a return of 5 counts entries whose byte 2 is 0 to
                // 5. When C is clear, only the branch cost to label 12 is added.
                ctx.C = CmpA1 >= CmpB1;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33813848u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33813824u, 3, true);
                    ctx.R0 = Loads.Word(ctx.R4 + 36u);
                    ctx.R0 = ctx.R0 + 1u;
                    Memory.Write32(ctx.R4 + 36u, ctx.R0);
                }
            __resume_target_12:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813824u, 1, true);
                ctx.R5 = ctx.R5 + 1u;
            __resume_target_13:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813824u, 3, true);
                // Same signed loop test against header byte sp+6 as in the first pass.
                ctx.R0 = Memory.Read8(ctx.R6 + 2u);
                uint CmpA2 = ctx.R5;
                uint CmpB2 = ctx.R0;
                uint Difference1 = CmpA2 - CmpB2;
                ctx.N = ((int)Difference1 < 0);
                ctx.C = CmpA2 >= CmpB2;
                ctx.V = ((int)((CmpA2 ^ CmpB2) & (CmpA2 ^ Difference1)) < 0);
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33813824u, true);
                    goto __resume_target_10;
                }
                // r0 = counter * 24, e.g. 3 counted entries give 72; the word FUN_02026998 returns
                // for it is stored at offset 72 of the global block and used by the third pass as
                // the base of 24-byte records.
                Scheduler.Cycles += CPUTiming.FetchCycles(33813856u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33814064u);
                ctx.R7 = 34809040u;
                ctx.R0 = 24u;
                ctx.R1 = Loads.Word(ctx.R7 + 36u);
                uint Product0 = ctx.R1 * ctx.R0;
                ctx.R0 = Product0;
                ctx.N = ((int)Product0 < 0);
                ctx.Z = Product0 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 33813869u;
                Recomp.PushActiveCall(33813868u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813868u))
                {
                    return;
                }
            __resume_target_14:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813856u, 4, true);
                Memory.Write32(ctx.R7 + 72u, ctx.R0);
                // Third pass: r5 counts records written and r6 indexes table entries; both start
                // at 0 and control enters at the test label 19.
                ctx.R5 = 0u;
                ctx.R6 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33813964u, true);
                goto __resume_target_19;
            __resume_target_15:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813856u, 6, true) + CPUTiming.FetchCycles(33813888u, 3, true);
                Recomp.NoteBlock(ctx, 33813876u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33813876u);
                }
                // The pointer to table entry r6, sp+24 + 4*r6, is spilled to the word at sp
                // because r0 and r1 are needed for the call arguments; it is reloaded from sp
                // after the call.
                ctx.R1 = ctx.R6 << 2;
                ctx.R0 = ctx.R13 + 24u;
                uint SrcA8 = ctx.R0;
                uint SrcB8 = ctx.R1;
                uint Sum8 = SrcA8 + SrcB8;
                ctx.C = Sum8 < SrcA8;
                ctx.V = ((int)((SrcA8 ^ Sum8) & (SrcB8 ^ Sum8)) < 0);
                ctx.R0 = Sum8;
                ctx.R1 = ctx.R13 + 4u;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R1 = Memory.Read8(ctx.R1 + 3u);
                // Same call and arguments as in the counting pass.
                ctx.N = ((int)12u < 0);
                ctx.Z = 12u == 0u;
                ctx.R0 = 12u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34381348u, true);
                ctx.R14 = 33813895u;
                Recomp.PushActiveCall(33813894u);
                Funcs.FUN_020C9E24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813894u))
                {
                    return;
                }
            __resume_target_16:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813888u, 4, true);
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R1 = Memory.Read8(ctx.R1 + 2u);
                uint CmpA3 = ctx.R0;
                uint CmpB3 = ctx.R1;
                // Same unsigned test as in the counting pass: an entry whose byte 2 exceeds the
                // returned value skips to label 18 without a record, so r5 advances on the same
                // condition that incremented the counter.
                ctx.C = CmpA3 >= CmpB3;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33813962u, true);
                    goto __resume_target_18;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33813888u, 9, true) + CPUTiming.FetchCycles(33813920u, 5, true);
                // r4 = r5 * 24 is the offset of the record being filled, e.g. record 2 starts 48
                // bytes past the base held at offset 72.
                ctx.R0 = 24u;
                ctx.R4 = ctx.R5;
                uint Product1 = ctx.R0 * ctx.R4;
                ctx.R4 = Product1;
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Halfword(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R7 + 72u);
                ctx.R0 = ctx.R0 + ctx.R4;
                // Record offset 4 receives the halfword at the start of the table entry.
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R7 + 72u);
                // FUN_0203C8C0 is called with r0 = sp+8 and r1 = the halfword just stored, read
                // back from the record.
                ctx.R0 = ctx.R13 + 8u;
                uint SrcA9 = ctx.R1;
                uint SrcB9 = ctx.R4;
                uint Sum9 = SrcA9 + SrcB9;
                ctx.N = ((int)Sum9 < 0);
                ctx.Z = Sum9 == 0u;
                ctx.C = Sum9 < SrcA9;
                ctx.V = ((int)((SrcA9 ^ Sum9) & (SrcB9 ^ Sum9)) < 0);
                ctx.R1 = Sum9;
                ctx.R1 = Loads.Word(ctx.R1 + 4u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 33813931u;
                Recomp.PushActiveCall(33813930u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813930u))
                {
                    return;
                }
            __resume_target_17:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813920u, 11, true) + CPUTiming.FetchCycles(33813952u, 5, true);
                // Fills the rest of the record: offset 0 gets the byte at sp+10 and offset 8 the
                // word at sp+12 (both inside the area at sp+8 given to FUN_0203C8C0), offset 16 a
                // zero byte and offset 17 the low byte of table index r6. The base at offset 72 is
                // reloaded before each store.
                ctx.R0 = ctx.R13 + 4u;
                ctx.R1 = Memory.Read8(ctx.R0 + 6u);
                ctx.R0 = Loads.Word(ctx.R7 + 72u);
                // r5 is incremented here, after r4 already holds this record's offset, so the
                // stores below still target the current record.
                ctx.R5 = ctx.R5 + 1u;
                Memory.Write32(ctx.R0 + ctx.R4, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R7 + 72u);
                ctx.R1 = Loads.Word(ctx.R13 + 12u);
                ctx.R0 = ctx.R0 + ctx.R4;
                Memory.Write32(ctx.R0 + 8u, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R7 + 72u);
                ctx.R1 = ctx.R0 + ctx.R4;
                ctx.R0 = 0u;
                Memory.Write8(ctx.R1 + 16u, (byte)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R7 + 72u);
                ctx.R0 = ctx.R0 + ctx.R4;
                Memory.Write8(ctx.R0 + 17u, (byte)ctx.R6);
            __resume_target_18:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813952u, 1, true);
                // Advances the table index for both selected and skipped entries.
                ctx.R6 = ctx.R6 + 1u;
            __resume_target_19:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813952u, 4, true);
                ctx.R0 = ctx.R13 + 4u;
                // Same signed test against header byte sp+6 as the earlier passes.
                ctx.R0 = Memory.Read8(ctx.R0 + 2u);
                uint CmpA4 = ctx.R6;
                uint CmpB4 = ctx.R0;
                uint Difference2 = CmpA4 - CmpB4;
                ctx.N = ((int)Difference2 < 0);
                ctx.V = ((int)((CmpA4 ^ CmpB4) & (CmpA4 ^ Difference2)) < 0);
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33813876u, true);
                    goto __resume_target_15;
                }
                // With the records built, offset 16 of the global block is cleared and r6 takes
                // the counter from offset 36; FUN_020185E8 is called with r0 = counter and r1 = 6,
                // and its target is charged in ARM state.
                Scheduler.Cycles += CPUTiming.FetchCycles(33813952u, 6, true) + CPUTiming.FetchCycles(33813984u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33814064u);
                ctx.R7 = 34809040u;
                ctx.R0 = 0u;
                Memory.Write32(ctx.R7 + 16u, ctx.R0);
                ctx.R6 = Loads.Word(ctx.R7 + 36u);
                ctx.R1 = 6u;
                uint SrcA10 = ctx.R6;
                uint SrcB10 = 0u;
                uint Sum10 = SrcA10 + SrcB10;
                ctx.N = ((int)Sum10 < 0);
                ctx.Z = Sum10 == 0u;
                ctx.C = Sum10 < SrcA10;
                ctx.V = ((int)((SrcA10 ^ Sum10) & (SrcB10 ^ Sum10)) < 0);
                ctx.R0 = Sum10;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
                ctx.R14 = 33813989u;
                Recomp.PushActiveCall(33813988u);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813988u))
                {
                    return;
                }
            __resume_target_20:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813984u, 3, true);
                // The call's r0 minus one is stored at offset 20, and a negative result is
                // replaced by 0 in both r4 and memory: r0 = 2 stores 1, while r0 = 0 gives -1 and
                // stores 0.
                uint Decremented0 = ctx.R0 - 1u;
                ctx.N = ((int)Decremented0 < 0);
                ctx.R4 = Decremented0;
                Memory.Write32(ctx.R7 + 20u, ctx.R4);
                if (!ctx.N)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33814000u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33813984u, 3, true);
                    ctx.R0 = 0u;
                    ctx.R4 = 0u;
                    Memory.Write32(ctx.R7 + 20u, ctx.R0);
                }
            __resume_target_21:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813984u, 4, true);
                // Repeats the call with the same arguments, this time using the r1 it returns.
                uint SrcA11 = ctx.R6;
                uint SrcB11 = 0u;
                uint Sum11 = SrcA11 + SrcB11;
                ctx.C = Sum11 < SrcA11;
                ctx.V = ((int)((SrcA11 ^ Sum11) & (SrcB11 ^ Sum11)) < 0);
                ctx.R0 = Sum11;
                ctx.N = ((int)6u < 0);
                ctx.Z = 6u == 0u;
                ctx.R1 = 6u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
                ctx.R14 = 33814009u;
                Recomp.PushActiveCall(33814008u);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33814008u))
                {
                    return;
                }
            __resume_target_22:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33813984u, 2, true);
                // Offset 20 is raised by one only when that r1 is nonzero and the counter in r6 is
                // above 6; Z or N != V is the signed less-or-equal test. With a counter of 8, a
                // nonzero r1 and 1 stored, offset 20 becomes 2.
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33814022u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33813984u, 2, true);
                    uint CmpA5 = ctx.R6;
                    uint CmpB5 = 6u;
                    uint Difference3 = CmpA5 - CmpB5;
                    ctx.N = ((int)Difference3 < 0);
                    ctx.Z = Difference3 == 0u;
                    ctx.V = ((int)((CmpA5 ^ CmpB5) & (CmpA5 ^ Difference3)) < 0);
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33814022u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33814016u, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33814064u);
                        // r0 is reloaded with the block address because the call overwrote it.
                        ctx.R0 = 34809040u;
                        ctx.R4 = ctx.R4 + 1u;
                        Memory.Write32(ctx.R0 + 20u, ctx.R4);
                    }
                }
            __resume_target_23:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33814016u, 2, true);
                // Signed compare of the record count r5 with 6: up to 6 goes to label 24 and adds
                // 83, above 6 sets 89 directly, so the result is 83 plus r5 capped at 6. Four
                // records give 87 and nine give 89.
                uint CmpA6 = ctx.R5;
                uint CmpB6 = 6u;
                uint Difference4 = CmpA6 - CmpB6;
                ctx.N = ((int)Difference4 < 0);
                ctx.Z = Difference4 == 0u;
                ctx.C = CmpA6 >= CmpB6;
                ctx.V = ((int)((CmpA6 ^ CmpB6) & (CmpA6 ^ Difference4)) < 0);
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33814030u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33814016u, 2, true);
                    ctx.R5 = 89u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33814032u, true);
                    goto __resume_target_25;
                }
            __resume_target_24:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33814016u, 1, true);
                uint SrcA12 = ctx.R5;
                uint SrcB12 = 83u;
                uint Sum12 = SrcA12 + SrcB12;
                ctx.C = Sum12 < SrcA12;
                ctx.V = ((int)((SrcA12 ^ Sum12) & (SrcB12 ^ Sum12)) < 0);
                ctx.R5 = Sum12;
            __resume_target_25:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33814016u, 8, true) + CPUTiming.FetchCycles(33814048u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33814068u);
                // Stores that value and three constants to fixed global words: r5 to 35276904, 16
                // to 35276856, and 0 to both 35276832 and 35276912.
                ctx.R0 = 35276904u;
                ctx.R1 = 16u;
                Memory.Write32(ctx.R0, ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33814072u);
                ctx.R0 = 35276856u;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33814076u);
                ctx.R1 = 35276832u;
                ctx.N = ((int)0u < 0);
                ctx.Z = 0u == 0u;
                ctx.R0 = 0u;
                Memory.Write32(ctx.R1, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33814080u);
                ctx.R1 = 35276912u;
                Memory.Write32(ctx.R1, ctx.R0);
                // pop {r3 r4 r5 r6 r7 r15}
                ctx.R13 = ctx.R13 + 408u;
                uint popBase = ctx.R13;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4u);
                ctx.R5 = Memory.Read32(popBase + 8u);
                ctx.R6 = Memory.Read32(popBase + 12u);
                ctx.R7 = Memory.Read32(popBase + 16u);
                uint __ret = Memory.Read32(popBase + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = popBase + 24u;
                // The jump is charged in Thumb or ARM state according to bit 0 of the return
                // address.
                Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0u);
                // A return address equal to the entry link, both with bit 0 cleared, is the normal
                // return.
                if ((__ret & 4294967294u) == entryLink)
                {
                    goto __return_to_caller;
                }
                // Otherwise the popped value is treated as a branch target, and a known label
                // inside this routine continues there.
                uint __resume = __ret & 4294967294u;
                switch (__resume)
                {
                    case 33813764u: goto __resume_target_4;
                    case 33813806u: goto __resume_target_9;
                    case 33813824u: goto __resume_target_10;
                    case 33813848u: goto __resume_target_12;
                    case 33813850u: goto __resume_target_13;
                    case 33813876u: goto __resume_target_15;
                    case 33813962u: goto __resume_target_18;
                    case 33813964u: goto __resume_target_19;
                    case 33814000u: goto __resume_target_21;
                    case 33814022u: goto __resume_target_23;
                    case 33814030u: goto __resume_target_24;
                    case 33814032u: goto __resume_target_25;
                }
                // The unsigned subtraction checks the range 33813714 to 33814083 with one compare,
                // because addresses below the start wrap to large values: 33813700 wraps to
                // 4294967282. An address inside that range with no label raises JumpError.
                if (__resume - 33813714u < 370u)
                {
                    throw Recomp.JumpError(nameof(FUN_0203F4D0), 33814054u, __ret);
                }
                // Any other address goes to IndirectJump, and TailJump then receives the lr value
                // captured before it along with the entry link.
                uint __retTemp = ctx.R14;
                Recomp.IndirectJump(ctx, __ret);
                Recomp.TailJump(ctx, __retTemp, entryLink);
            __return_to_caller:;
                // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the popped return
                // address on the normal return path.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__ret & 1u) << 5), 0xFF);
            }
        }
    }
}
