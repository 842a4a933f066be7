/*
 * Runs one ARM9 routine against a RecompContext register file, guest memory and a cycle counter.
 * The routine takes an object pointer in R0, a second pointer in R1 and a value in R2. It fills
 * the object's fields from bytes looked up through the second pointer and through constant tables,
 * calls a chain of other Funcs methods, and returns the object pointer in R0. Each direct call
 * site records its address with PushActiveCall, and the label after it serves both as the normal
 * continuation and as a target that the pending-resume block can jump to directly. R1–R7 and R14
 * are saved in a 32-byte frame on entry and reloaded at the end, so R4–R7 carry state across all
 * the calls.
 */
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// The object in R0 gets words written at offsets 0, 24, 104, 112, 116, 124, 144 and
            /// 160 and a byte at 120. The pointer that the indirect call leaves in R0 gets its
            /// words at +32 and +36 updated.
            /// </summary>
            public static void FUN_020C8374(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(34374516u);
                // Bit 0 of the incoming return address is masked off, so the epilogue comparison
                // matches the caller's address whether or not its Thumb bit is set.
                var entryLR = ctx.R14 & ~1u;

                // Resuming inside the chain this function started — go straight
                // to the resume point, skipping the prologue below.
                if (Recomp.HasPendingResume)
                {
                    // Each probe pairs a call-site address with the label just after that call. A
                    // match skips the prologue, so no new frame is pushed and the registers
                    // already in ctx are used as they stand.
                    if (Recomp.TakePendingResume(34374528u)) { goto L_7577DC0; }
                    if (Recomp.TakePendingResume(34374544u)) { goto L_7578110; }
                    if (Recomp.TakePendingResume(34374564u)) { goto L_7578204; }
                    if (Recomp.TakePendingResume(34374566u)) { goto L_75782C0; }
                    if (Recomp.TakePendingResume(34374606u)) { goto L_7578904; }
                    if (Recomp.TakePendingResume(34374626u)) { goto L_7578B54; }
                    if (Recomp.TakePendingResume(34374632u)) { goto L_7578B74; }
                    if (Recomp.TakePendingResume(34374644u)) { goto L_7578D58; }
                    if (Recomp.TakePendingResume(34374666u)) { goto L_7578C7C; }
                    if (Recomp.TakePendingResume(34374674u)) { goto L_7578BD0; }
                    if (Recomp.TakePendingResume(34374684u)) { goto L_7578CF8; }
                    if (Recomp.TakePendingResume(34374696u)) { goto L_7578DD8; }
                    if (Recomp.TakePendingResume(34374714u)) { goto L_7578E30; }
                    if (Recomp.TakePendingResume(34374742u)) { goto L_7578E68; }
                    if (Recomp.TakePendingResume(34374756u)) { goto L_7578F0C; }
                    if (Recomp.TakePendingResume(34374770u)) { goto L_7578FB8; }
                    if (Recomp.TakePendingResume(34374796u)) { goto L_75790C8; }
                }

                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34374496u, 6, true);

                Recomp.NoteBlock(ctx, 34374516u);
                // The fetch cost is charged first. If that brings Scheduler.Cycles to or past
                // NextEvent, HandleEvents runs before the frame is built.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34374516u);
                uint adxSp = ctx.R13;
                uint ea1374 = (uint)(adxSp - 32);
                // R1–R7 and then R14 are written upward from SP-32 in 4-byte steps, and R0 is not
                // saved. The epilogue reloads these same slots in the same order.
                Memory.Write32((uint)(ea1374), ctx.R1);
                Memory.Write32((uint)(ea1374 + 4L), ctx.R2);
                Memory.Write32((uint)(ea1374 + 8L), ctx.R3);
                Memory.Write32((uint)(ea1374 + 12L), ctx.R4);
                Memory.Write32((uint)(ea1374 + 16L), ctx.R5);
                Memory.Write32((uint)(ea1374 + 20L), ctx.R6);
                Memory.Write32((uint)(ea1374 + 24L), ctx.R7);
                Memory.Write32((uint)(ea1374 + 28L), ctx.R14);
                // SequentialSaving for the 8-word burst is subtracted from the charged cost, and
                // the epilogue does the same for its 8-word load.
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)ea1374, 8, true);
                ctx.R13 = adxSp - 32;
                // From here on R5 holds the object pointer, R4 the second argument, and R6 the
                // third argument.
                ctx.R5 = (uint)(ctx.R0);
                ctx.R4 = (uint)(ctx.R1);
                uint ea1380 = ctx.R2;
                uint eb1380 = 0u;
                uint r1380 = (uint)(ea1380 + eb1380);
                // Adding zero only copies R2 into R6 while setting flags. N and Z follow R2, and C
                // and V always come out false, because the sum equals its operand; later copies of
                // this form behave the same way.
                ctx.N = (int)r1380 < 0;
                ctx.Z = r1380 == 0u;
                ctx.C = r1380 < ea1380;
                ctx.V = (int)(((ea1380 ^ r1380) & (eb1380 ^ r1380))) < 0;
                ctx.R6 = r1380;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34370752u, true); // BL -> 34370752
                // R14 gets the return address 34374528 with bit 0 set. The same address without
                // that bit is pushed as the active call and is the resume key for L_7577DC0.
                ctx.R14 = 34374529u;
                Recomp.PushActiveCall(34374528u);
                Funcs.FUN_020C74C0(ctx);
                Recomp.PopActiveCall();
                // If the runtime is unwinding and TryResumeAt reports false for this site, the
                // method returns at once and leaves its saved frame on the guest stack; otherwise
                // it falls into the label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374528u)) return;
            L_7577DC0:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374528u, 8, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34374812u);
                // Constant words are stored at object offsets 0 and 24, and the second argument at
                // offset 104. The word at offset 0 is read back later to locate the indirectly
                // called routine.
                ctx.R0 = 34656648u;
                Memory.Write32((uint)(ctx.R5 + 104L), (uint)(ctx.R4));
                Memory.Write32((uint)(ctx.R5), (uint)(ctx.R0));
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34374816u);
                ctx.R0 = 34656696u;
                Memory.Write32((uint)(ctx.R5 + 24L), (uint)(ctx.R0));
                // The argument for FUN_02098988 is the byte at offset 6 of the second argument.
                ctx.R0 = (uint)(Memory.Read8((uint)(ctx.R4 + 6L)));
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34179464u, true); // BL -> 34179464
                ctx.R14 = 34374545u;
                Recomp.PushActiveCall(34374544u);
                Funcs.FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374544u)) return;
            L_7578110:

                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34374528u, 2, true);
                // Only Z is updated by this compare with zero. A zero result branches to
                // L_7578204, which sets R1 to 2.
                uint eq1379 = (uint)(ctx.R0 - (0 & 4294967295u));
                ctx.Z = eq1379 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34374564u, true); // BEQ -> 34374564
                    goto L_7578204;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34374528u, 6, true) + CPUTiming.FetchCycles(34374560u, 2, true);
                // Otherwise the result is treated as a pointer, and its byte at +109 selects an
                // entry in a byte table at 35282678.
                ctx.R0 = (uint)(ctx.R0 + 109L);
                ctx.R1 = (uint)(Memory.Read8((uint)(ctx.R0)));
                ctx.R0 = 176u;
                ctx.R2 = (uint)(ctx.R1);
                // The byte is scaled by 176 to form the table offset. For example, a byte of 3
                // gives 528, so R1 becomes the byte at 35282678 + 528.
                ctx.R2 = (uint)(ctx.R0 * ctx.R2);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34374820u);
                ctx.R0 = 35282678u;
                ctx.R1 = (uint)(Memory.Read8((uint)(ctx.R0 + ctx.R2)));
                // Both paths join at L_75782C0 with R1 holding the byte to store.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34374566u, true); // B -> 34374566
                goto L_75782C0;
            L_7578204:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374560u, 1, true);
                ctx.R1 = 2u;
            L_75782C0:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374560u, 13, true) + CPUTiming.FetchCycles(34374592u, 7, true);
                ctx.R0 = (uint)(ctx.R5 + 120L);
                // The selected byte, either the table byte or 2, is stored at object offset 120.
                // It is read back after the next call to choose between two constants.
                Memory.Write8((uint)(ctx.R0), (byte)ctx.R1);
                ctx.R0 = 6u;
                // 6 << 12 = 24576 goes to [SP], with 0 and 3 following at [SP+4] and [SP+8] as
                // stack arguments for FUN_020C42D0. These three slots are the same ones that hold
                // the saved R1–R3.
                ctx.R0 = ctx.R0 << 12;
                Memory.Write32((uint)(ctx.R13), (uint)(ctx.R0));
                // R7 = 0 is reused below as the zero stored at offsets 116 and 112.
                ctx.R7 = 0u;
                Memory.Write32((uint)(ctx.R13 + 4L), (uint)(ctx.R7));
                ctx.R0 = 3u;
                Memory.Write32((uint)(ctx.R13 + 8L), (uint)(ctx.R0));
                // This indexes a table with 6-byte entries: the halfword at offset 4 of the second
                // argument, times 6, is added to 34624233. A halfword of 10 reads the byte at
                // 34624233 + 60.
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R4 + 4L));
                ctx.R3 = 6u;
                ctx.R0 = (uint)(ctx.R5);
                ctx.R3 = (uint)(ctx.R2 * ctx.R3);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34374824u);
                ctx.R2 = 34624233u;
                ctx.R1 = 2u;
                ctx.R2 = (uint)(Memory.Read8((uint)(ctx.R2 + ctx.R3)));
                uint ea1413 = ctx.R6;
                uint eb1413 = 0u;
                uint r1413 = (uint)(ea1413 + eb1413);
                ctx.N = (int)r1413 < 0;
                ctx.Z = r1413 == 0u;
                ctx.C = r1413 < ea1413;
                ctx.V = (int)(((ea1413 ^ r1413) & (eb1413 ^ r1413))) < 0;
                // R3 gets the saved third argument, completing R0 = object, R1 = 2, R2 = table
                // byte for FUN_020C42D0.
                ctx.R3 = r1413;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34357968u, true); // BL -> 34357968
                ctx.R14 = 34374607u;
                Recomp.PushActiveCall(34374606u);
                Funcs.FUN_020C42D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374606u)) return;
            L_7578904:

                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34374592u, 7, true);
                ctx.R0 = (uint)(ctx.R5 + 120L);
                // The byte at +120 is read back from memory rather than reused from a register, so
                // any change FUN_020C42D0 made to it is seen here.
                ctx.R0 = (uint)(Memory.Read8((uint)(ctx.R0)));
                Memory.Write32((uint)(ctx.R5 + 116L), (uint)(ctx.R7));
                Memory.Write32((uint)(ctx.R5 + 112L), (uint)(ctx.R7));
                uint eq1421 = (uint)(ctx.R0 - (0 & 4294967295u));
                ctx.Z = eq1421 == 0u;
                // A nonzero byte sets offset 124 to 1 and R1 to 54614, while zero sets offset 124
                // to 0 and R1 to 43690. Both paths join at L_7578B74, which stores R1 at offset
                // 160.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34374626u, true); // BNE -> 34374626
                    goto L_7578B54;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34374592u, 2, true) + CPUTiming.FetchCycles(34374624u, 1, true);
                Memory.Write32((uint)(ctx.R5 + 124L), (uint)(ctx.R7));
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34374828u);
                ctx.R1 = 43690u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34374632u, true); // B -> 34374632
                goto L_7578B74;
            L_7578B54:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374624u, 3, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34374832u);
                ctx.R1 = 54614u;
                Memory.Write32((uint)(ctx.R5 + 124L), (uint)(ctx.R0));
            L_7578B74:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374624u, 6, true);
                ctx.R0 = (uint)(ctx.R5 + 160L);
                // The value stored at +160 is read back before FUN_01FF87CC and used as an index
                // into a table of halfword pairs.
                Memory.Write32((uint)(ctx.R0), (uint)(ctx.R1));
                uint ea1430 = ctx.R5;
                uint eb1430 = 0u;
                uint r1430 = (uint)(ea1430 + eb1430);
                ctx.N = (int)r1430 < 0;
                ctx.Z = r1430 == 0u;
                ctx.C = r1430 < ea1430;
                ctx.V = (int)(((ea1430 ^ r1430) & (eb1430 ^ r1430))) < 0;
                ctx.R0 = r1430;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34359680u, true); // BL -> 34359680
                ctx.R14 = 34374645u;
                Recomp.PushActiveCall(34374644u);
                Funcs.FUN_020C4980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374644u)) return;
            L_7578D58:

                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34374624u, 2, true);
                // FUN_020C4980 is called with the object. If it returns zero, both FUN_020C499C
                // and FUN_020C4A2C are skipped and control goes straight to the FUN_020C4CEC call.
                uint eq1435 = (uint)(ctx.R0 - (0 & 4294967295u));
                ctx.Z = eq1435 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34374674u, true); // BEQ -> 34374674
                    goto L_7578BD0;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34374624u, 4, true) + CPUTiming.FetchCycles(34374656u, 5, true);
                ctx.R1 = 0u;
                // For FUN_020C499C, [SP] = 0 and [SP+4] = 1 are the stack arguments; R1 and R2 are
                // 0 and R3 becomes 1 << 12 = 4096.
                Memory.Write32((uint)(ctx.R13), (uint)(ctx.R1));
                ctx.R3 = 1u;
                Memory.Write32((uint)(ctx.R13 + 4L), (uint)(ctx.R3));
                uint ea1441 = ctx.R5;
                uint eb1441 = 0u;
                uint r1441 = (uint)(ea1441 + eb1441);
                ctx.V = (int)(((ea1441 ^ r1441) & (eb1441 ^ r1441))) < 0;
                ctx.R0 = r1441;
                ctx.R2 = 0u;
                uint er3456 = ctx.R3 << 12;
                ctx.N = (int)er3456 < 0;
                ctx.Z = er3456 == 0u;
                // C takes bit 20 of the unshifted R3, the last bit shifted out. With R3 = 1 that
                // bit is 0, so C is false.
                ctx.C = (ctx.R3 & 1048576u) != 0u;
                ctx.R3 = er3456;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34359708u, true); // BL -> 34359708
                ctx.R14 = 34374667u;
                Recomp.PushActiveCall(34374666u);
                Funcs.FUN_020C499C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374666u)) return;
            L_7578C7C:

                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34374656u, 4, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34374836u);
                ctx.R1 = 34655644u;
                uint ea1448 = ctx.R5;
                uint eb1448 = 0u;
                uint r1448 = (uint)(ea1448 + eb1448);
                ctx.N = (int)r1448 < 0;
                ctx.Z = r1448 == 0u;
                ctx.C = r1448 < ea1448;
                ctx.V = (int)(((ea1448 ^ r1448) & (eb1448 ^ r1448))) < 0;
                ctx.R0 = r1448;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34359852u, true); // BL -> 34359852
                ctx.R14 = 34374675u;
                Recomp.PushActiveCall(34374674u);
                Funcs.FUN_020C4A2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374674u)) return;
            L_7578BD0:

                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34374656u, 5, true);
                // R1 becomes 5 << 18 = 1310720, and C takes bit 14 of 5, which is 0.
                ctx.R1 = 5u;
                uint ea1455 = ctx.R5;
                uint eb1455 = 0u;
                uint r1455 = (uint)(ea1455 + eb1455);
                ctx.V = (int)(((ea1455 ^ r1455) & (eb1455 ^ r1455))) < 0;
                ctx.R0 = r1455;
                uint er1457 = ctx.R1 << 18;
                ctx.N = (int)er1457 < 0;
                ctx.Z = er1457 == 0u;
                ctx.C = (ctx.R1 & 16384u) != 0u;
                ctx.R1 = er1457;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34360556u, true); // BL -> 34360556
                ctx.R14 = 34374685u;
                Recomp.PushActiveCall(34374684u);
                Funcs.FUN_020C4CEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374684u)) return;
            L_7578CF8:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374656u, 2, true) + CPUTiming.FetchCycles(34374688u, 4, true);
                ctx.R0 = ctx.R5;
                // The third argument, advanced by 36 bytes, goes in R1 with R0 = object + 148. The
                // same callee is called again near the end with object + 148 in R1 instead.
                ctx.R6 = (uint)(ctx.R6 + 36L);
                ctx.R0 = (uint)(ctx.R0 + 148L);
                uint ea1462 = ctx.R6;
                uint eb1462 = 0u;
                uint r1462 = (uint)(ea1462 + eb1462);
                ctx.N = (int)r1462 < 0;
                ctx.Z = r1462 == 0u;
                ctx.C = r1462 < ea1462;
                ctx.V = (int)(((ea1462 ^ r1462) & (eb1462 ^ r1462))) < 0;
                ctx.R1 = r1462;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true); // BL -> 34165016
                ctx.R14 = 34374697u;
                Recomp.PushActiveCall(34374696u);
                Funcs.FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374696u)) return;
            L_7578DD8:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374688u, 9, true);
                // 2 << 14 = 32768 is stored at object offset 144. R6 keeps this value for the
                // shifts at L_7578E68 and L_7578FB8, where 32768 >> 3 = 4096 and 32768 >> 4 =
                // 2048.
                ctx.R6 = 2u;
                ctx.R6 = ctx.R6 << 14;
                ctx.R0 = (uint)(ctx.R5 + 144L);
                Memory.Write32((uint)(ctx.R0), (uint)(ctx.R6));
                uint ea1468 = ctx.R5;
                uint eb1468 = 0u;
                uint r1468 = (uint)(ea1468 + eb1468);
                ctx.N = (int)r1468 < 0;
                ctx.Z = r1468 == 0u;
                ctx.C = r1468 < ea1468;
                ctx.V = (int)(((ea1468 ^ r1468) & (eb1468 ^ r1468))) < 0;
                ctx.R0 = r1468;
                // The call target is found through the object: the word at offset 0, set to a
                // constant at L_7577DC0, and then the word 12 bytes past that address. LookupFunc
                // maps that address to a method, which is called with the object in R0.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 12L));
                uint target1471 = ctx.R1;
                ctx.R14 = 34374715u;
                // Bit 0 of the target decides which mode JumpCycles charges for. Unlike the direct
                // calls, this call has no PushActiveCall/PopActiveCall pair, though it still has
                // the resume key 34374714.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target1471, (target1471 & 1u) != 0u);
                ctx.R14 = 34374715u;
                LibRecomp.ARM9.Recomp.LookupFunc(target1471)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374714u)) return;
            L_7578E30:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374688u, 3, true) + CPUTiming.FetchCycles(34374720u, 11, true);
                ctx.R1 = (uint)(ctx.R5 + 160L);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34374840u);
                ctx.R2 = 34462712u;
                // The word at +160 is shifted right arithmetically by 4 to give an index k. R1
                // becomes 4k and R3 becomes 4k + 2, so the two signed halfwords read are pair k of
                // a table at 34462712. With 43690 stored there, k = 2730 and the reads are base +
                // 10920 and base + 10922; with 54614, k = 3413 and they are base + 13652 and base
                // + 13654.
                ctx.R1 = (uint)((int)ctx.R1 >> 4);
                ctx.R3 = ctx.R1 << 1;
                ctx.R1 = ctx.R3 << 1;
                ctx.R3 = (ctx.R3 + 1u) << 1;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R3);
                uint ea1484 = (uint)(ctx.R0);
                uint eb1484 = 0u;
                uint r1484 = (uint)(ea1484 + eb1484);
                ctx.N = (int)r1484 < 0;
                ctx.Z = r1484 == 0u;
                ctx.C = r1484 < ea1484;
                ctx.V = (int)(((ea1484 ^ r1484) & (eb1484 ^ r1484))) < 0;
                // R4 is repointed to the R0 left by the indirect call, and FUN_01FF87CC,
                // FUN_01FF877C and the +32/+36 updates below all work on that pointer.
                ctx.R4 = r1484;
                // This call, like the one to FUN_01FF877C, is charged a flat 2 cycles rather than
                // a JumpCycles estimate.
                Scheduler.Cycles += 2L;
                ctx.R14 = 34374743u;
                Recomp.PushActiveCall(34374742u);
                Funcs.FUN_01FF87CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374742u)) return;
            L_7578E68:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374720u, 5, true) + CPUTiming.FetchCycles(34374752u, 2, true);
                // With R6 still 32768, [SP] gets 4096. R3 = 4294963200 is -4096 as a signed word,
                // and R0 and R1 both hold the pointer from R4.
                ctx.R2 = ctx.R6 >> 3;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34374844u);
                ctx.R3 = 4294963200u;
                Memory.Write32((uint)(ctx.R13), (uint)(ctx.R2));
                ctx.R0 = (uint)(ctx.R4);
                uint ea1495 = (uint)(ctx.R4);
                uint eb1495 = 0u;
                uint r1495 = (uint)(ea1495 + eb1495);
                ctx.N = (int)r1495 < 0;
                ctx.Z = r1495 == 0u;
                ctx.C = r1495 < ea1495;
                ctx.V = (int)(((ea1495 ^ r1495) & (eb1495 ^ r1495))) < 0;
                ctx.R1 = r1495;
                Scheduler.Cycles += 2L;
                ctx.R14 = 34374757u;
                Recomp.PushActiveCall(34374756u);
                Funcs.FUN_01FF877C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374756u)) return;
            L_7578F0C:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374752u, 7, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 32L));
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34374848u);
                ctx.R2 = 410u;
                // R1:R0 become the 64-bit sign extension of the word at R4+32, so R1 is 0 or
                // 4294967295. R3:R2 hold 410 as a 64-bit value, and R7 is zeroed for the carry add
                // after the call.
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R3 = 0u;
                uint er1500 = 0u;
                ctx.N = (int)er1500 < 0;
                ctx.Z = er1500 == 0u;
                ctx.R7 = er1500;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false); // BL -> 33654216
                ctx.R14 = 34374771u;
                Recomp.PushActiveCall(34374770u);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374770u)) return;
            L_7578FB8:

                Scheduler.Cycles += CPUTiming.FetchCycles(34374752u, 7, true) + CPUTiming.FetchCycles(34374784u, 6, true);
                // R6 >> 4 is added to the 64-bit result in R1:R0, with the low word's carry moved
                // into the high word through the add with R7 = 0. The pair is then shifted right
                // by 12, taking the high word's low 12 bits at bit 20 up and the low word's top 20
                // bits below them. With R6 = 32768 the added 2048 is half of 4096, so the shift
                // rounds to nearest: a value of 6144 becomes (6144 + 2048) >> 12 = 2.
                ctx.R2 = ctx.R6 >> 4;
                uint ea1504 = (uint)(ctx.R0);
                uint r1504 = (uint)(ea1504 + ctx.R2);
                ctx.C = r1504 < ea1504;
                ctx.R2 = r1504;
                ctx.R1 = (uint)(ctx.R1 + ctx.R7 + (ctx.C ? 1u : 0u));
                ctx.R0 = ctx.R1 << 20;
                ctx.R1 = ctx.R2 >> 12;
                ctx.R1 = (uint)(ctx.R1 | ctx.R0);
                Memory.Write32((uint)(ctx.R4 + 32L), (uint)(ctx.R1));
                ctx.R0 = (uint)(ctx.R4);
                ctx.R1 = (uint)(ctx.R5);
                // FUN_02095118 runs again with R4 + 36 in R0, and object + 148 now goes in R1
                // where the first call had it in R0.
                ctx.R0 = (uint)(ctx.R0 + 36L);
                uint ea1518 = (uint)(ctx.R1);
                uint eb1518 = 148u;
                uint r1518 = (uint)(ea1518 + eb1518);
                ctx.N = (int)r1518 < 0;
                ctx.Z = r1518 == 0u;
                ctx.C = r1518 < ea1518;
                ctx.V = (int)(((ea1518 ^ r1518) & (eb1518 ^ r1518))) < 0;
                ctx.R1 = r1518;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true); // BL -> 34165016
                ctx.R14 = 34374797u;
                Recomp.PushActiveCall(34374796u);
                Funcs.FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374796u)) return;
            L_75790C8:

                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34374784u, 8, true);
                ctx.R0 = (uint)(ctx.R5 + 144L);
                // The word at R4+36 is increased by the word at object offset 144, which is read
                // back from memory so any change made by the calls in between is included.
                ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 36L));
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = (uint)(ctx.R1 + ctx.R0);
                Memory.Write32((uint)(ctx.R4 + 36L), (uint)(ctx.R0));
                uint ea1531 = (uint)(ctx.R5);
                uint eb1531 = 0u;
                uint r1531 = (uint)(ea1531 + eb1531);
                ctx.N = (int)r1531 < 0;
                ctx.Z = r1531 == 0u;
                ctx.C = r1531 < ea1531;
                ctx.V = (int)(((ea1531 ^ r1531) & (eb1531 ^ r1531))) < 0;
                // R0 is set to the object pointer, the value handed back to the caller.
                ctx.R0 = r1531;
                uint easp1534 = ctx.R13;
                uint esp1534 = easp1534;
                // The frame is reloaded in push order. Because [SP] through [SP+8] were reused for
                // stack arguments, R1–R3 come back holding the last values written there, not the
                // caller's.
                ctx.R1 = Memory.Read32((uint)(esp1534));
                ctx.R2 = Memory.Read32((uint)(esp1534 + 4L));
                ctx.R3 = Memory.Read32((uint)(esp1534 + 8L));
                ctx.R4 = Memory.Read32((uint)(esp1534 + 12L));
                ctx.R5 = Memory.Read32((uint)(esp1534 + 16L));
                ctx.R6 = Memory.Read32((uint)(esp1534 + 20L));
                ctx.R7 = Memory.Read32((uint)(esp1534 + 24L));
                uint ld1534 = Memory.Read32((uint)(esp1534 + 28L));
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)esp1534, 8, false);
                ctx.R13 = easp1534 + 32;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ld1534, (ld1534 & 1u) != 0u);
                // A popped address equal to entryLR is the normal return, and any other value is
                // handled as a jump. Listed label addresses continue at that label. An unlisted
                // address from 34374518 up to 34374851 throws JumpError, and anything outside that
                // range goes through IndirectJump and then TailJump with the current R14.
                if ((ld1534 & ~1u) != entryLR)
                {
                    switch (ld1534 & ~1u)
                    {
                        case 34374564: goto L_7578204;
                        case 34374566: goto L_75782C0;
                        case 34374626: goto L_7578B54;
                        case 34374632: goto L_7578B74;
                        case 34374674: goto L_7578BD0;
                        case 34374714: goto L_7578E30;
                    }
                    if ((ld1534 & ~1u) is >= 34374518 and < 34374852) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C8374", 34374810u, ld1534);
                    uint ret1534 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, ld1534);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret1534, entryLR);
                }
                // On a normal return, CPSR bit 5 is cleared and then set from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ld1534 & 1u) << 5, 255);
            }
        }
    }
}
