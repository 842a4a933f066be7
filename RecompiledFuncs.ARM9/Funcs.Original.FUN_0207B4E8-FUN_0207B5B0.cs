/*
 * Two routines run Thumb code against an emulated ARM9 state, updating RecompContext registers,
 * memory through Memory and Loads, and the Scheduler cycle count as they go. FUN_0207B4E8 scans a
 * count read from 0x020E5B84 and fills a 16-byte-stride table at 0x021A4A08 from the results of
 * FUN_020C9EE4. It then copies ten table words into 48-byte records reached through the pointer
 * word at 0x0219E200, and sets fields through a block at 0x021A47F0. FUN_0207B5B0 checks a word in
 * that same block at offset 116, calls FUN_0207B324 and clears the word when it is nonzero, then
 * makes five calls in a fixed order. Both share one frame shape: resume dispatch on entry, a
 * stacked register save, calls bracketed by PushActiveCall and PopActiveCall with unwind checks,
 * and an epilogue that routes the popped return address.
 */
namespace RecompiledFuncs.ARM9
{
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;

    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// The argument in R0 is kept in R5 throughout. It selects the first of the ten table
            /// entries copied later (index R5*10), and R5 + 1 is stored into the chosen record.
            /// R3–R7 and the caller's R14 are saved on the emulated stack and restored before
            /// returning.
            /// </summary>
            public static void FUN_0207B4E8(RecompContext ctx) // 0x0207B4E8
            {
                Recomp.NoteEntry(0x0207B4E8);
                // The epilogue compares the popped return address, with bit 0 cleared, against
                // this value to decide whether the exit is a plain return.
                uint savedReturn = ctx.R14 & 0xFFFFFFFE;
                // When a resume is pending, the pending address is matched against each resumable
                // point in turn. Control then jumps to that label, skipping the prologue and all
                // earlier work.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0207B4F8)) goto label_0207B4F8;
                    if (Recomp.TakePendingResume(0x0207B500)) goto label_0207B500;
                    if (Recomp.TakePendingResume(0x0207B510)) goto label_0207B510;
                    if (Recomp.TakePendingResume(0x0207B518)) goto label_0207B518;
                    if (Recomp.TakePendingResume(0x0207B51A)) goto label_0207B51A;
                    if (Recomp.TakePendingResume(0x0207B528)) goto label_0207B528;
                    if (Recomp.TakePendingResume(0x0207B53E)) goto label_0207B53E;
                    if (Recomp.TakePendingResume(0x0207B548)) goto label_0207B548;
                    if (Recomp.TakePendingResume(0x0207B59C)) goto label_0207B59C;
                }
                // Cycles are charged before any work. HandleEvents runs once Cycles reaches
                // NextEvent, so scheduled events fire at block boundaries.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B4E0, 8, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207B4E8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207B4E8);
                uint spBefore = ctx.R13;
                // Emulates PUSH {r3-r7, lr}. Six words go 24 bytes below SP, lowest register at
                // the lowest address, and then SP is lowered; the pop at the end reads this same
                // layout.
                uint spPushBase = spBefore - 24;
                Memory.Write32(spPushBase + 0, ctx.R3);
                Memory.Write32(spPushBase + 4, ctx.R4);
                Memory.Write32(spPushBase + 8, ctx.R5);
                Memory.Write32(spPushBase + 12, ctx.R6);
                Memory.Write32(spPushBase + 16, ctx.R7);
                Memory.Write32(spPushBase + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spPushBase, 6, true);
                ctx.R13 = spBefore - 24;
                ctx.R5 = ctx.R0;
                // The literal-pool read is charged only for timing; the constant it would load is
                // assigned directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207B5A0);
                ctx.R0 = 0x020E5B84;
                ctx.R7 = 0;
                // R6 = the loaded count minus one is the loop bound. R4 is the loop index, and R7
                // keeps the last index whose call succeeded, starting at 0.
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R4 = 0;
                ctx.R6 = ctx.R0 - 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B51A, thumb: true);
                // The bound is tested before the body, so with a count of 0 or 1 the body never
                // runs. Count 0 gives R6 = 0xFFFFFFFF, which is -1 signed, and 0 < -1 is false.
                goto label_0207B51A;
                label_0207B4F8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B4E0, 4, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207B4F8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207B4F8);
                // Loop body: calls FUN_020C9EE4 with R0 = 2 and R1 = R4 + 1. The flag updates
                // mirror the Thumb ADDS that forms R1.
                ctx.R0 = 2;
                uint tempVar_1 = ctx.R4;
                uint tempVar_2 = 1;
                uint temp_1 = tempVar_1 + tempVar_2;
                ctx.N = (int)(temp_1) < 0;
                ctx.Z = temp_1 == 0;
                ctx.C = temp_1 < tempVar_1;
                ctx.V = (int)((tempVar_1 ^ temp_1) & (tempVar_2 ^ temp_1)) < 0;
                ctx.R1 = temp_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, thumb: true);
                // Bit 0 of the return address marks a Thumb return. If an unwind is in progress
                // that cannot resume at this point, the function returns at once.
                ctx.R14 = 0x0207B501;
                Recomp.PushActiveCall(0x0207B500);
                Funcs.FUN_020C9EE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207B500)) return;
                label_0207B500:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B500, 2, thumb: true);
                uint tempVar_4 = ctx.R0;
                // A zero result goes to label_0207B510, which stores 0 in entry R4. Otherwise the
                // entry gets R4 + 1 and R7 remembers R4. Entries sit at 0x021A4A08 + R4*16, and
                // only their first word is written here.
                ctx.Z = (tempVar_4) == 0;
                if (ctx.Z){
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B510, thumb: true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B500, 6, thumb: true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207B5A4);
                    ctx.R0 = 0x021A4A08;
                    ctx.R2 = ctx.R4 + 1;
                    ctx.R1 = ctx.R4 << 4;
                    Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
                    ctx.R7 = ctx.R4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B518, thumb: true);
                    goto label_0207B518;
                }
                label_0207B510:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B500, 4, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207B5A4);
                ctx.R0 = 0x021A4A08;
                ctx.R2 = ctx.R4 << 4;
                ctx.R1 = 0;
                Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
                label_0207B518:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B500, 1, thumb: true);
                // This tail is shared by both branches and advances the index before the bound
                // test.
                ctx.R4 = ctx.R4 + 1;
                label_0207B51A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B500, 2, thumb: true);
                uint tempVar_6 = ctx.R4;
                uint tempVar_7 = ctx.R6;
                // This is CMP R4, R6 followed by a signed less-than branch (N != V). For example,
                // count 5 makes R6 = 4, so the body runs for R4 = 0..3 and calls FUN_020C9EE4 with
                // R1 = 1..4.
                uint temp_2 = tempVar_6 - tempVar_7;
                ctx.N = (int)(temp_2) < 0;
                ctx.V = (int)((tempVar_6 ^ tempVar_7) & (tempVar_6 ^ temp_2)) < 0;
                if (ctx.N != ctx.V){
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B4F8, thumb: true);
                    goto label_0207B4F8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B500, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B520, 4, thumb: true);
                // R0 = R7 + 0 (a flag-setting move of the last successful index) and R1 = 10 are
                // the arguments to FUN_020185E8. R4 also becomes 10 and is still expected to hold
                // 10 at the multiply after FUN_0206BF14.
                uint tempVar_9 = ctx.R7;
                uint tempVar_10 = 0;
                uint temp_3 = tempVar_9 + tempVar_10;
                ctx.C = temp_3 < tempVar_9;
                ctx.V = (int)((tempVar_9 ^ temp_3) & (tempVar_10 ^ temp_3)) < 0;
                ctx.R0 = temp_3;
                ctx.R1 = 10;
                uint tempVar_12 = 10;
                ctx.N = (int)(tempVar_12) < 0;
                ctx.Z = tempVar_12 == 0;
                ctx.R4 = tempVar_12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, thumb: false);
                // FUN_020185E8 is entered in ARM state (thumb: false), but the return address
                // still has bit 0 set so execution comes back in Thumb.
                ctx.R14 = 0x0207B529;
                Recomp.PushActiveCall(0x0207B528);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207B528)) return;
                label_0207B528:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B520, 11, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207B5A8);
                // Stores the FUN_020185E8 result at offset 112 and the constant 4 at offset 108 of
                // the block at 0x021A47F0. Offset 108 is read back later as the record index.
                ctx.R1 = 0x021A47F0;
                ctx.R2 = 129;
                Memory.Write32(ctx.R1 + 112, ctx.R0);
                ctx.R0 = 4;
                Memory.Write32(ctx.R1 + 108, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207B5AC);
                // Calls FUN_0206BF14 with R0 = (pointer word at 0x0219E200) + 192, R1 = 1 and R2 =
                // 129. Its R0 result becomes the destination base R2 for the copy loop.
                ctx.R0 = 0x0219E200;
                ctx.R1 = 1;
                ctx.R0 = Loads.Word(ctx.R0);
                uint tempVar_14 = ctx.R0;
                uint tempVar_15 = 192;
                uint temp_5 = tempVar_14 + tempVar_15;
                ctx.N = (int)(temp_5) < 0;
                ctx.Z = temp_5 == 0;
                ctx.C = temp_5 < tempVar_14;
                ctx.V = (int)((tempVar_14 ^ temp_5) & (tempVar_15 ^ temp_5)) < 0;
                ctx.R0 = temp_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14, thumb: true);
                ctx.R14 = 0x0207B53F;
                Recomp.PushActiveCall(0x0207B53E);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207B53E)) return;
                label_0207B53E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B520, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B540, 4, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207B5A4);
                ctx.R1 = 0x021A4A08;
                ctx.R2 = ctx.R0;
                // R4 = argument * 10 picks the first source entry; for example, argument 2 copies
                // table entries 20..29. R7 = 48 is the destination record stride.
                uint tempVar_17 = ctx.R5 * ctx.R4;
                ctx.R4 = tempVar_17;
                ctx.R3 = 0;
                ctx.R7 = 48;
                label_0207B548:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B540, 10, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207B548);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207B548);
                // Copy loop for R3 = 0..9. Each pass reads the first word of table entry R4
                // (0x021A4A08 + R4*16) and writes it at R2 + R3*48 + 12. Both indices advance
                // together.
                ctx.R0 = ctx.R4 << 4;
                ctx.R6 = ctx.R3;
                uint tempVar_19 = ctx.R7 * ctx.R6;
                ctx.R6 = tempVar_19;
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                ctx.R6 = ctx.R2 + ctx.R6;
                ctx.R3 = ctx.R3 + 1;
                ctx.R4 = ctx.R4 + 1;
                Memory.Write32(ctx.R6 + 12, ctx.R0);
                uint tempVar_22 = ctx.R3;
                uint tempVar_23 = 10;
                // The loop exits when R3 reaches 10, again through a signed less-than test.
                uint temp_7 = tempVar_22 - tempVar_23;
                ctx.N = (int)(temp_7) < 0;
                ctx.V = (int)((tempVar_22 ^ tempVar_23) & (tempVar_22 ^ temp_7)) < 0;
                if (ctx.N != ctx.V){
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B548, thumb: true);
                    goto label_0207B548;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B540, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B560, 16, thumb: true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B580, 14, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207B5A8);
                // Each of the next blocks recomputes the record address as (word at 0x0219E200) +
                // (word at offset 108) * 48, reloading both words every time. If offset 108 still
                // holds the 4 stored above, this is 192 bytes past the pointer.
                ctx.R2 = 0x021A47F0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207B5AC);
                ctx.R3 = 0x0219E200;
                ctx.R4 = Loads.Word(ctx.R2 + 108);
                ctx.R0 = ctx.R5 + 1;
                ctx.R6 = Loads.Word(ctx.R3);
                ctx.R1 = 48;
                ctx.R5 = ctx.R4;
                uint tempVar_25 = ctx.R1 * ctx.R5;
                ctx.R5 = tempVar_25;
                ctx.R4 = ctx.R6 + ctx.R5;
                // Record field +40 receives the argument plus one.
                Memory.Write32(ctx.R4 + 40, ctx.R0);
                ctx.R4 = Loads.Word(ctx.R2 + 108);
                ctx.R0 = Loads.Word(ctx.R2 + 112);
                ctx.R5 = ctx.R4;
                ctx.R6 = Loads.Word(ctx.R3);
                uint tempVar_26 = ctx.R1 * ctx.R5;
                ctx.R5 = tempVar_26;
                ctx.R0 = ctx.R0 + 1;
                ctx.R4 = ctx.R6 + ctx.R5;
                // Record field +44 receives the value saved at offset 112 plus one.
                Memory.Write32(ctx.R4 + 44, ctx.R0);
                ctx.R4 = Loads.Word(ctx.R2 + 108);
                ctx.R6 = Loads.Word(ctx.R3);
                ctx.R5 = ctx.R4;
                uint tempVar_27 = ctx.R1 * ctx.R5;
                ctx.R5 = tempVar_27;
                ctx.R0 = 0;
                ctx.R4 = ctx.R6 + ctx.R5;
                // Record field +20 is cleared to 0.
                Memory.Write32(ctx.R4 + 20, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R2 + 108);
                ctx.R3 = Loads.Word(ctx.R3);
                uint tempVar_28 = ctx.R0 * ctx.R1;
                ctx.R1 = tempVar_28;
                uint tempVar_29 = ctx.R3;
                uint tempVar_30 = ctx.R1;
                uint temp_13 = tempVar_29 + tempVar_30;
                ctx.C = temp_13 < tempVar_29;
                ctx.V = (int)((tempVar_29 ^ temp_13) & (tempVar_30 ^ temp_13)) < 0;
                // Calls FUN_0206A638 with R0 = that record address and R1 = 1.
                ctx.R0 = temp_13;
                uint tempVar_32 = 1;
                ctx.N = (int)(tempVar_32) < 0;
                ctx.Z = tempVar_32 == 0;
                ctx.R1 = tempVar_32;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, thumb: true);
                ctx.R14 = 0x0207B59D;
                Recomp.PushActiveCall(0x0207B59C);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207B59C)) return;
                label_0207B59C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207B580, 1, thumb: true);
                // Emulates POP {r3-r7, pc}: restores the five saved registers, takes the saved
                // return address into tempVar_36, and raises SP by 24 back to its entry value.
                uint spAfter = ctx.R13;
                uint spPopBase = spAfter;
                ctx.R3 = Memory.Read32(spPopBase + 0);
                ctx.R4 = Memory.Read32(spPopBase + 4);
                ctx.R5 = Memory.Read32(spPopBase + 8);
                ctx.R6 = Memory.Read32(spPopBase + 12);
                ctx.R7 = Memory.Read32(spPopBase + 16);
                uint tempVar_36 = Memory.Read32(spPopBase + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spPopBase, 6, false);
                ctx.R13 = spAfter + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(tempVar_36, (tempVar_36 & 1u) != 0);
                // A popped address equal to the entry R14 (ignoring bit 0) is a plain return.
                // Otherwise a matching internal label is jumped to, and an unlisted address from
                // 0x0207B4EA to 0x0207B5AF throws JumpError. Any other address runs through
                // IndirectJump, after which TailJump continues with the R14 captured before it and
                // the entry savedReturn.
                if ((tempVar_36 & 0xFFFFFFFE) != savedReturn)
                {
                    switch (tempVar_36 & 0xFFFFFFFE)
                    {
                        case 0x0207B4F8: goto label_0207B4F8;
                        case 0x0207B510: goto label_0207B510;
                        case 0x0207B518: goto label_0207B518;
                        case 0x0207B51A: goto label_0207B51A;
                        case 0x0207B548: goto label_0207B548;
                    }
                    if ((tempVar_36 & 0xFFFFFFFE) - 0x0207B4EA < 0xC6)
                        throw Recomp.JumpError("FUN_0207B4E8", 0x0207B59C, tempVar_36);
                    uint tempVar_37 = ctx.R14;
                    Recomp.IndirectJump(ctx, tempVar_36);
                    Recomp.TailJump(ctx, tempVar_37, savedReturn);
                }
                // The Thumb bit (0x20) of CPSR is copied from bit 0 of the return address, so
                // execution continues in the mode the return address names.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (uint)((tempVar_36 & 1) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Saves R4 and R14 and handles the word at offset 116 of 0x021A47F0. It then makes
            /// five calls in fixed order before restoring R4 and returning. FUN_0206C298,
            /// FUN_020743A8 and FUN_020789B8 receive whatever R0 the previous call left.
            /// </summary>
            public static void FUN_0207B5B0(RecompContext ctx) // 0x0207B5B0
            {
                Recomp.NoteEntry(0x0207B5B0);
                // This value plays the same role as in FUN_0207B4E8: it is the address a plain
                // return is recognised by.
                uint savedReturn = ctx.R14 & 0xFFFFFFFE;
                // Resume dispatch: a pending address that names one of the points after a call
                // re-enters the function there.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0207B5BE)) goto label_0207B5BE;
                    if (Recomp.TakePendingResume(0x0207B5C2)) goto label_0207B5C2;
                    if (Recomp.TakePendingResume(0x0207B5C8)) goto label_0207B5C8;
                    if (Recomp.TakePendingResume(0x0207B5CC)) goto label_0207B5CC;
                    if (Recomp.TakePendingResume(0x0207B5D0)) goto label_0207B5D0;
                    if (Recomp.TakePendingResume(0x0207B5D4)) goto label_0207B5D4;
                    if (Recomp.TakePendingResume(0x0207B5DA)) goto label_0207B5DA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B5A0, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207B5B0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207B5B0);
                uint spBeforePush = ctx.R13;
                // Emulates PUSH {r4, lr} in 8 bytes below SP; the epilogue pops the same two
                // words.
                uint spPushBase = spBeforePush - 8;
                Memory.Write32(spPushBase + 0, ctx.R4);
                Memory.Write32(spPushBase + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spPushBase, 2, true);
                ctx.R13 = spBeforePush - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207B5DC);
                // R4 keeps the block base across the call to FUN_0207B324, which the ARM calling
                // convention requires callees to preserve in r4; the store after that call relies
                // on it.
                ctx.R4 = 0x021A47F0;
                ctx.R0 = Loads.Word(ctx.R4 + 116);
                uint tempVar_4 = ctx.R0;
                uint tempVar_5 = 0;
                uint temp_1 = tempVar_4 - tempVar_5;
                ctx.N = (int)(temp_1) < 0;
                ctx.Z = temp_1 == 0;
                ctx.C = tempVar_4 >= tempVar_5;
                ctx.V = (int)((tempVar_4 ^ tempVar_5) & (tempVar_4 ^ temp_1)) < 0;
                // When the word at offset 116 is zero, the call is skipped. Otherwise FUN_0207B324
                // runs and the word is then set to 0, so one nonzero setting triggers at most one
                // call.
                if (ctx.Z){
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B5C2, thumb: true);
                    goto label_0207B5C2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B5A0, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B324, thumb: true);
                ctx.R14 = 0x0207B5BF;
                Recomp.PushActiveCall(0x0207B5BE);
                Funcs.FUN_0207B324(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207B5BE)) return;
                label_0207B5BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B5A0, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B5C0, 1, thumb: true);
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 116, ctx.R0);
                label_0207B5C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B5C0, 3, thumb: true);
                // R0 = 0 is set with MOVS flag effects (Z set, N clear) and is the argument to
                // FUN_0205A790.
                uint tempVar_7 = 0;
                ctx.N = (int)(tempVar_7) < 0;
                ctx.Z = tempVar_7 == 0;
                ctx.R0 = tempVar_7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A790, thumb: true);
                ctx.R14 = 0x0207B5C9;
                Recomp.PushActiveCall(0x0207B5C8);
                Funcs.FUN_0205A790(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207B5C8)) return;
                label_0207B5C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B5C0, 2, thumb: true);
                // The three calls that follow run back to back with no register setup between
                // them.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C298, thumb: true);
                ctx.R14 = 0x0207B5CD;
                Recomp.PushActiveCall(0x0207B5CC);
                Funcs.FUN_0206C298(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207B5CC)) return;
                label_0207B5CC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B5C0, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020743A8, thumb: true);
                ctx.R14 = 0x0207B5D1;
                Recomp.PushActiveCall(0x0207B5D0);
                Funcs.FUN_020743A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207B5D0)) return;
                label_0207B5D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B5C0, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8, thumb: true);
                ctx.R14 = 0x0207B5D5;
                Recomp.PushActiveCall(0x0207B5D4);
                Funcs.FUN_020789B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207B5D4)) return;
                label_0207B5D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207B5C0, 3, thumb: true);
                // R0 = 1 is the argument to FUN_0205E780, the last call before returning.
                uint tempVar_13 = 1;
                ctx.N = (int)(tempVar_13) < 0;
                ctx.Z = tempVar_13 == 0;
                ctx.R0 = tempVar_13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, thumb: true);
                ctx.R14 = 0x0207B5DB;
                Recomp.PushActiveCall(0x0207B5DA);
                Funcs.FUN_0205E780(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207B5DA)) return;
                label_0207B5DA:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207B5C0, 1, thumb: true);
                // Emulates POP {r4, pc}: restores R4, reads the return address, and raises SP by
                // 8.
                uint spBeforePop = ctx.R13;
                uint spPopBase = spBeforePop;
                ctx.R4 = Memory.Read32(spPopBase + 0);
                uint tempVar_16 = Memory.Read32(spPopBase + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spPopBase, 2, false);
                ctx.R13 = spBeforePop + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tempVar_16, (tempVar_16 & 1u) != 0);
                // Return routing works as in FUN_0207B4E8. Here label_0207B5C2 is the only
                // internal target, and other addresses from 0x0207B5B2 to 0x0207B5DF throw
                // JumpError.
                if ((tempVar_16 & 0xFFFFFFFE) != savedReturn)
                {
                    switch (tempVar_16 & 0xFFFFFFFE)
                    {
                        case 0x0207B5C2: goto label_0207B5C2;
                    }
                    if ((tempVar_16 & 0xFFFFFFFE) - 0x0207B5B2 < 0x2E)
                        throw Recomp.JumpError("FUN_0207B5B0", 0x0207B5DA, tempVar_16);
                    uint tempVar_17 = ctx.R14;
                    Recomp.IndirectJump(ctx, tempVar_16);
                    Recomp.TailJump(ctx, tempVar_17, savedReturn);
                }
                // The Thumb bit of CPSR again follows bit 0 of the popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (uint)((tempVar_16 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
