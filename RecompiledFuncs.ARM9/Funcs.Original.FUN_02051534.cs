/*
 * Emulates one ARM9 Thumb routine on a RecompContext register set, charging scheduler cycles as it
 * goes and calling other emulated routines with arguments in R0–R3. It pushes R3–R7 and the return
 * word and opens a 0x40-byte frame. It keeps its first three register arguments at [SP+0], [SP+4]
 * and [SP+8] for later FUN_0207C294 calls, with the fourth argument in R6 and the first stack
 * argument in R7. A chain of checks either reports a constant code through FUN_0203C0D8 and
 * leaves, or acts on entries of the 100-byte-row table at 0x02132D68, resolving each entry to a
 * record in the table at 0x021A1B8C. Each normal path ends at 0x02051766, which sets a halfword,
 * calls FUN_0205D530 and pops the frame, while labels named after addresses let the resume lookup
 * and the post-pop branch switch re-enter the body.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Function located at: 02051534 - 02051774
            public static void FUN_02051534(RecompContext ctx)
            {
                // The entry is recorded before the resume lookup, so it is noted both on a fresh
                // call and on a resumed one.
                NoteEntry(0x02051534);

                // Save off link register for use in return handling.
                uint savedLR = ctx.R14 & ~1u;

                // Handle resume address lookup.
                if (HasPendingResume)
                {
                    // When a resume is pending, the first TakePendingResume that matches jumps
                    // straight to its label and skips the prologue. The pushed words, the 0x40
                    // frame and the registers must therefore already be in the state they had at
                    // that point, because nothing below is redone. Every label in the body appears
                    // in this list: call-return points, branch targets and the loop heads that run
                    // the event check.
                    if (TakePendingResume(0x02051550)) goto L_02051550;
                    if (TakePendingResume(0x0205155A)) goto L_0205155A;
                    if (TakePendingResume(0x02051564)) goto L_02051564;
                    if (TakePendingResume(0x0205157A)) goto L_0205157A;
                    if (TakePendingResume(0x0205158E)) goto L_0205158E;
                    if (TakePendingResume(0x02051596)) goto L_02051596;
                    if (TakePendingResume(0x0205159C)) goto L_0205159C;
                    if (TakePendingResume(0x020515A4)) goto L_020515A4;
                    if (TakePendingResume(0x020515B4)) goto L_020515B4;
                    if (TakePendingResume(0x020515B8)) goto L_020515B8;
                    if (TakePendingResume(0x020515C2)) goto L_020515C2;
                    if (TakePendingResume(0x020515C6)) goto L_020515C6;
                    if (TakePendingResume(0x020515CA)) goto L_020515CA;
                    if (TakePendingResume(0x020515D2)) goto L_020515D2;
                    if (TakePendingResume(0x020515DC)) goto L_020515DC;
                    if (TakePendingResume(0x020515DE)) goto L_020515DE;
                    if (TakePendingResume(0x0205160C)) goto L_0205160C;
                    if (TakePendingResume(0x0205160E)) goto L_0205160E;
                    if (TakePendingResume(0x0205161E)) goto L_0205161E;
                    if (TakePendingResume(0x02051620)) goto L_02051620;
                    if (TakePendingResume(0x02051628)) goto L_02051628;
                    if (TakePendingResume(0x0205162C)) goto L_0205162C;
                    if (TakePendingResume(0x0205162E)) goto L_0205162E;
                    if (TakePendingResume(0x0205165A)) goto L_0205165A;
                    if (TakePendingResume(0x02051666)) goto L_02051666;
                    if (TakePendingResume(0x02051680)) goto L_02051680;
                    if (TakePendingResume(0x02051684)) goto L_02051684;
                    if (TakePendingResume(0x020516AC)) goto L_020516AC;
                    if (TakePendingResume(0x020516B6)) goto L_020516B6;
                    if (TakePendingResume(0x020516B8)) goto L_020516B8;
                    if (TakePendingResume(0x020516C4)) goto L_020516C4;
                    if (TakePendingResume(0x020516D2)) goto L_020516D2;
                    if (TakePendingResume(0x020516D4)) goto L_020516D4;
                    if (TakePendingResume(0x020516D8)) goto L_020516D8;
                    if (TakePendingResume(0x020516E8)) goto L_020516E8;
                    if (TakePendingResume(0x02051710)) goto L_02051710;
                    if (TakePendingResume(0x02051736)) goto L_02051736;
                    if (TakePendingResume(0x0205173C)) goto L_0205173C;
                    if (TakePendingResume(0x02051748)) goto L_02051748;
                    if (TakePendingResume(0x02051750)) goto L_02051750;
                    if (TakePendingResume(0x0205175A)) goto L_0205175A;
                    if (TakePendingResume(0x0205175C)) goto L_0205175C;
                    if (TakePendingResume(0x02051762)) goto L_02051762;
                    if (TakePendingResume(0x02051766)) goto L_02051766;
                    if (TakePendingResume(0x02051772)) goto L_02051772;
                }

                // Charges fetch time for the first run of instructions, split over the two
                // 0x20-byte blocks they occupy: 6 at 0x02051520 (the routine starts at 0x02051534)
                // and 8 at 0x02051540.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051520, 6, true) + CPUTiming.FetchCycles(0x02051540, 8, true);

                NoteBlock(ctx, 0x02051534);

                // Once the cycle count has reached the next scheduled event, pending events are
                // handled here, before any of the routine's memory work runs.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02051534);

                // STMDB r13!, { r3, r4, r5, r6, r7, r14 }
                uint savedSP = ctx.R13;
                // Six words go below the caller's SP, lowest register at the lowest address,
                // matching the order of the pop at the end. After the 0x40 frame is also opened,
                // the caller's first stack argument is at [SP+0x58] and the second at [SP+0x5C]
                // (0x40 + 0x18 = 0x58).
                uint newSP = savedSP - 0x18;
                Write32(newSP, ctx.R3);
                Write32(newSP + 4, ctx.R4);
                Write32(newSP + 8, ctx.R5);
                Write32(newSP + 12, ctx.R6);
                Write32(newSP + 16, ctx.R7);
                // The return word is stored at [newSP+20]. The pop reads it back from the stack
                // and compares it with savedLR to choose between a normal return and the branch
                // switch.
                Write32(newSP + 20, ctx.R14);

                // Credits back the cycles saved because the six stores are sequential.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 6, true);

                ctx.R13 = savedSP - 0x18;

                // Opens the local frame. The slots are used as follows: 0x0, 0x4 and 0x8 hold
                // arguments R0–R2; 0xC holds the row index times 100; 0x10 and 0x14 hold entry
                // field pointers; 0x18 holds the row base in the scan; 0x1C holds the selector
                // byte; 0x20 holds the mode (0, 1 or 2); 0x24 holds a flag; 0x28 holds the upper
                // bound; 0x2C is a byte buffer; 0x30 is a buffer for FUN_0203C8C0.
                ctx.R13 = ctx.R13 - 0x40;

                Write32(ctx.R13 + 0x4u, ctx.R1);

                // Loads the caller's second stack argument and writes it back to the same slot.
                // That slot is read again later as the third argument of FUN_0205149C.
                ctx.R1 = Word(ctx.R13 + 0x5Cu);

                Write32(ctx.R13 + 0x0u, ctx.R0);

                Write32(ctx.R13 + 0x5Cu, ctx.R1);

                ctx.R1 = 0x0u;

                Write32(ctx.R13 + 0x3Cu, ctx.R1);

                // Only the first three arguments are saved. The fourth lives on in R6 instead.
                Write32(ctx.R13 + 0x8u, ctx.R2);

                // R1 = 1 is the second argument to FUN_02051050. R0 and R2 still hold the caller's
                // first and third arguments, and R3 holds the fourth.
                ctx.R1 = 0x1u;

                // Copies the fourth argument to R6 with a flag-setting add of zero, so C and V
                // always end clear. From here on, R6 = 2 selects FUN_020513C4 and a 1 for
                // FUN_02040ABC, R6 = 0 enables the FUN_0203E4AC result check, and other values
                // take the FUN_0205149C paths.
                uint u_1 = ctx.R3;
                uint u_2 = 0x0u;
                uint u_3 = u_1 + u_2;
                ctx.N = ((int)(u_3) < 0);
                ctx.Z = (u_3) == 0;
                ctx.C = u_3 < u_1;
                ctx.V = (int)(((u_1 ^ u_3) & (u_2 ^ u_3)) & 0x80000000) != 0;
                ctx.R6 = u_3;

                // R7 takes the caller's first stack argument. When it is non-zero, it forces the
                // bound to 0x3E7 and prevents every FUN_0207C294 call below.
                ctx.R7 = Word(ctx.R13 + 0x58u);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02051050, true);

                // BL FUN_02051050
                ctx.R14 = 0x02051551;
                // The return address is the next instruction with bit 0 set, marking a Thumb
                // return. The same convention is used at every call below.
                PushActiveCall(0x02051550);
                Funcs.FUN_02051050(ctx);
                PopActiveCall();
                // If the callee has started an unwind and TryResumeAt does not accept this return
                // point, the routine returns at once. Its frame is then left unpopped and none of
                // the code below runs.
                if (IsUnwinding && !TryResumeAt(0x02051550)) return;
L_02051550:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051540, 5, true);

                // Reloads the three saved arguments, because R0–R2 are not preserved across calls
                // under the ARM calling convention. FUN_0207C2C0 receives the same three values
                // the caller passed in.
                ctx.R0 = Word(ctx.R13 + 0x0u);

                ctx.R1 = Word(ctx.R13 + 0x4u);

                ctx.R2 = Word(ctx.R13 + 0x8u);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C2C0, true);

                // BL FUN_0207C2C0
                ctx.R14 = 0x0205155B;
                PushActiveCall(0x0205155A);
                Funcs.FUN_0207C2C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205155A)) return;
L_0205155A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051540, 3, true);

                // FUN_0207C2C0's result becomes the bound at [SP+0x28]. R4 is later checked
                // against it with a signed compare.
                Write32(ctx.R13 + 0x28u, ctx.R0);

                // CMP r7, #0x0
                uint u_4 = ctx.R7;
                uint u_5 = 0x0u;
                uint u_6 = u_4 - u_5;
                ctx.Z = (u_6) == 0;
                ctx.C = u_4 >= u_5;
                ctx.V = (int)(((u_4 ^ u_5) & (u_4 ^ u_6)) & 0x80000000) != 0;

                // When R7 is zero, the result stands as the bound. Otherwise the bound is
                // overwritten with 0x3E7 (999), read from the literal word at 0x02051778.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051564, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02051560, 2, true);

                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051778);

                    ctx.R0 = 0x3E7u;

                    Write32(ctx.R13 + 0x28u, ctx.R0);
                }
L_02051564:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051560, 11, true);

                // Clears the flag at [SP+0x24] and then copies that zero into the first byte of
                // the buffer at [SP+0x2C]. FUN_02075CCC receives the buffer next, and the byte
                // left there is later compared with R4.
                ctx.R0 = 0x0u;

                Write32(ctx.R13 + 0x24u, ctx.R0);

                ctx.R0 = Word(ctx.R13 + 0x24u);

                ctx.R1 = ctx.R13 + 0x2Cu;

                Write8(ctx.R1 + 0x0u, (byte)ctx.R0);

                // Calls FUN_02075CCC with 0xDA, the buffer address, 0 and 0. The flag-setting move
                // of 0 into R3 leaves N clear and Z set before the call.
                ctx.R0 = 0xDAu;

                ctx.R1 = ctx.R13 + 0x2Cu;

                ctx.R2 = 0x0u;

                uint u_7 = 0x0u;
                ctx.N = ((int)(u_7) < 0);
                ctx.Z = (u_7) == 0;
                ctx.R3 = u_7;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075CCC, true);

                // BL FUN_02075CCC
                ctx.R14 = 0x0205157B;
                PushActiveCall(0x0205157A);
                Funcs.FUN_02075CCC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205157A)) return;
L_0205157A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051560, 3, true) + CPUTiming.FetchCycles(0x02051580, 1, true);

                // Reads the low byte of the caller's third stack argument at [SP+0x58+8]. When it
                // is zero, the second FUN_02075CCC query is skipped and [SP+0x24] stays 0.
                ctx.R0 = ctx.R13 + 0x58u;

                ctx.R0 = Read8(ctx.R0 + 0x8u);

                // CMP r0, #0x0
                uint u_8 = ctx.R0;
                uint u_9 = 0x0u;
                uint u_10 = u_8 - u_9;
                ctx.N = ((int)(u_10) < 0);
                ctx.Z = (u_10) == 0;
                ctx.C = u_8 >= u_9;
                ctx.V = (int)(((u_8 ^ u_9) & (u_8 ^ u_10)) & 0x80000000) != 0;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051596, true);
                    goto L_02051596;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051580, 6, true);

                // The second query passes 0xDB, with R1, R2 and R3 all copied from [SP+0x24],
                // which is still 0 here.
                ctx.R1 = Word(ctx.R13 + 0x24u);

                ctx.R0 = 0xDBu;

                ctx.R2 = ctx.R1;

                uint u_11 = ctx.R1;
                uint u_12 = 0x0u;
                uint u_13 = u_11 + u_12;
                ctx.N = ((int)(u_13) < 0);
                ctx.Z = (u_13) == 0;
                ctx.C = u_13 < u_11;
                ctx.V = (int)(((u_11 ^ u_13) & (u_12 ^ u_13)) & 0x80000000) != 0;
                ctx.R3 = u_13;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075CCC, true);

                // BL FUN_02075CCC
                ctx.R14 = 0x0205158F;
                PushActiveCall(0x0205158E);
                Funcs.FUN_02075CCC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205158E)) return;
L_0205158E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051580, 2, true);

                // CMP r0, #0x0
                uint u_14 = ctx.R0;
                uint u_15 = 0x0u;
                uint u_16 = u_14 - u_15;
                ctx.N = ((int)(u_16) < 0);
                ctx.Z = (u_16) == 0;
                ctx.C = u_14 >= u_15;
                ctx.V = (int)(((u_14 ^ u_15) & (u_14 ^ u_16)) & 0x80000000) != 0;

                // A non-zero result from the 0xDB query sets the flag at [SP+0x24] to 1. A zero
                // result leaves it at 0. The flag later excuses the buffer-byte check and is
                // passed to FUN_0205149C.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051596, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02051580, 2, true);

                    uint u_17 = 0x1u;
                    ctx.N = ((int)(u_17) < 0);
                    ctx.Z = (u_17) == 0;
                    ctx.R0 = u_17;

                    Write32(ctx.R13 + 0x24u, ctx.R0);
                }
L_02051596:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051580, 3, true);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205177C);

                // The word is loaded from the literal at 0x0205177C and passed unchanged as
                // FUN_0203C0D8's only argument. This call runs on every path that gets this far.
                ctx.R0 = 0x829D1007u;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);

                // BL FUN_0203C0D8
                ctx.R14 = 0x0205159D;
                PushActiveCall(0x0205159C);
                Funcs.FUN_0203C0D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205159C)) return;
L_0205159C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051580, 2, true) + CPUTiming.FetchCycles(0x020515A0, 2, true);

                // FUN_0203D608 receives 0. R4 is zeroed first and, since R4 is callee-saved under
                // the ARM convention, it still holds 0 after the call. It becomes FUN_02040ABC's
                // second argument when R6 is not 2.
                ctx.R0 = 0x0u;

                uint u_18 = 0x0u;
                ctx.N = ((int)(u_18) < 0);
                ctx.Z = (u_18) == 0;
                ctx.R4 = u_18;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D608, true);

                // BL FUN_0203D608
                ctx.R14 = 0x020515A5;
                PushActiveCall(0x020515A4);
                Funcs.FUN_0203D608(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020515A4)) return;
L_020515A4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020515A0, 2, true);

                // CMP r0, #0x0
                uint u_19 = ctx.R0;
                uint u_20 = 0x0u;
                uint u_21 = u_19 - u_20;
                ctx.Z = (u_21) == 0;
                ctx.C = u_19 >= u_20;
                ctx.V = (int)(((u_19 ^ u_20) & (u_19 ^ u_21)) & 0x80000000) != 0;

                // A non-zero result goes on to the table lookup. A zero result sets the halfword
                // at 0x020FCDEE to 1, reports 0x1B9441BD through FUN_0203C0D8, and then joins the
                // result check with R0 = 0x3E7.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020515B8, true);
                    goto L_020515B8;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020515A0, 6, true);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051780);

                ctx.R0 = 0x020FCDECu;

                uint u_22 = 0x1u;
                ctx.N = ((int)(u_22) < 0);
                ctx.Z = (u_22) == 0;
                ctx.R1 = u_22;

                Write16(ctx.R0 + 0x2u, (ushort)ctx.R1);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051784);

                ctx.R0 = 0x1B9441BDu;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);

                // BL FUN_0203C0D8
                ctx.R14 = 0x020515B5;
                PushActiveCall(0x020515B4);
                Funcs.FUN_0203C0D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020515B4)) return;
L_020515B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020515A0, 2, true);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051778);

                // With R0 = 0x3E7, the check at 0x020515D2 sees a value that is not negative and
                // equals 0x3E7. It falls to 0x020515DC, so this path always ends at the exit.
                ctx.R0 = 0x3E7u;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020515D2, true);
                goto L_020515D2;
L_020515B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020515A0, 2, true);

                // CMP r6, #0x2
                uint u_23 = ctx.R6;
                uint u_24 = 0x2u;
                uint u_25 = u_23 - u_24;
                ctx.Z = (u_25) == 0;
                ctx.C = u_23 >= u_24;
                ctx.V = (int)(((u_23 ^ u_24) & (u_23 ^ u_25)) & 0x80000000) != 0;

                // Both arms pass 0x02132D68 (the table base) in R0 to FUN_02040ABC. R1 is 1 when
                // R6 is 2, and otherwise it is R4, the 0 set before FUN_0203D608.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020515C2, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020515A0, 2, true) + CPUTiming.FetchCycles(0x020515C0, 1, true);

                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051788);

                    ctx.R0 = 0x02132D68u;

                    uint u_26 = 0x1u;
                    ctx.N = ((int)(u_26) < 0);
                    ctx.Z = (u_26) == 0;
                    ctx.R1 = u_26;

                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020515C6, true);
                    goto L_020515C6;
                }
L_020515C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020515C0, 2, true);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051788);

                ctx.R0 = 0x02132D68u;

                uint u_27 = ctx.R4;
                uint u_28 = 0x0u;
                uint u_29 = u_27 + u_28;
                ctx.N = ((int)(u_29) < 0);
                ctx.Z = (u_29) == 0;
                ctx.C = u_29 < u_27;
                ctx.V = (int)(((u_27 ^ u_29) & (u_28 ^ u_29)) & 0x80000000) != 0;
                ctx.R1 = u_29;
L_020515C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020515C0, 2, true);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040ABC, true);

                // BL FUN_02040ABC
                ctx.R14 = 0x020515CB;
                PushActiveCall(0x020515CA);
                Funcs.FUN_02040ABC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020515CA)) return;
L_020515CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020515C0, 4, true);

                // FUN_02040ABC's result moves to R1 and R0 is set to 0 for FUN_020410EC. The value
                // that call returns is used below as the table row index.
                uint u_30 = ctx.R0;
                uint u_31 = 0x0u;
                uint u_32 = u_30 + u_31;
                ctx.C = u_32 < u_30;
                ctx.V = (int)(((u_30 ^ u_32) & (u_31 ^ u_32)) & 0x80000000) != 0;
                ctx.R1 = u_32;

                uint u_33 = 0x0u;
                ctx.N = ((int)(u_33) < 0);
                ctx.Z = (u_33) == 0;
                ctx.R0 = u_33;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020410EC, true);

                // BL FUN_020410EC
                ctx.R14 = 0x020515D3;
                PushActiveCall(0x020515D2);
                Funcs.FUN_020410EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020515D2)) return;
L_020515D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020515C0, 2, true);

                // CMP r0, #0x0
                uint u_34 = ctx.R0;
                uint u_35 = 0x0u;
                uint u_36 = u_34 - u_35;
                ctx.N = ((int)(u_36) < 0);
                ctx.C = u_34 >= u_35;
                ctx.V = (int)(((u_34 ^ u_35) & (u_34 ^ u_36)) & 0x80000000) != 0;

                // The compare is signed, so a negative result goes to the exit, and so does a
                // result of exactly 0x3E7. Any other value from 0 upward selects the row. For
                // example, R0 = 3 passes both tests and reaches 0x020515DE with row offset 300.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020515DC, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020515C0, 3, true);

                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051778);

                    ctx.R1 = 0x3E7u;

                    // CMP r0, r1
                    uint u_37 = ctx.R0;
                    uint u_38 = ctx.R1;
                    uint u_39 = u_37 - u_38;
                    ctx.Z = (u_39) == 0;
                    ctx.C = u_37 >= u_38;
                    ctx.V = (int)(((u_37 ^ u_38) & (u_37 ^ u_39)) & 0x80000000) != 0;

                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020515DE, true);
                        goto L_020515DE;
                    }
                }
L_020515DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020515C0, 1, true);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02051766, true);
                goto L_02051766;
L_020515DE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020515C0, 1, true) + CPUTiming.FetchCycles(0x020515E0, 16, true) + CPUTiming.FetchCycles(0x02051600, 2, true);

                // Mode 0 is the default in [SP+0x20]. It is changed to 1 or 2 below depending on
                // the word at 0x021A4820 and the entry byte.
                ctx.R1 = 0x0u;

                Write32(ctx.R13 + 0x20u, ctx.R1);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205178C);

                ctx.R1 = 0x021A4820u;

                ctx.R2 = 0x14u;

                // The word at 0x021A4820 picks the entry within the row: R5 = 20 * (word - 1). For
                // example, a word of 3 gives R5 = 40, which is entry 2 of the row.
                ctx.R1 = Word(ctx.R1 + 0x0u);

                ctx.R4 = 0x1u;

                ctx.R3 = ctx.R1 - 0x1u;

                ctx.R5 = ctx.R3;
                uint u_40 = ctx.R2 * ctx.R5;
                ctx.R5 = u_40;

                ctx.R2 = 0x64u;

                // Multiplies the row index by 100, the row stride of the 0x02132D68 table, and
                // keeps the result at [SP+0xC]. For example, row 3 gives 300.
                uint u_41 = ctx.R0 * ctx.R2;
                ctx.R2 = u_41;

                Write32(ctx.R13 + 0xCu, ctx.R2);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051790);

                // 0x02132D69 is the table base plus 1, so adding the row offset and R5 addresses
                // offset 1 of the chosen entry. That signed byte is stored at [SP+0x1C] as the
                // selector.
                ctx.R2 = 0x02132D69u;

                ctx.R0 = Word(ctx.R13 + 0xCu);

                ctx.R0 = ctx.R2 + ctx.R0;

                ctx.R0 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);

                // CMP r1, #0x0
                uint u_42 = ctx.R1;
                uint u_43 = 0x0u;
                uint u_44 = u_42 - u_43;
                ctx.Z = (u_44) == 0;
                ctx.C = u_42 >= u_43;
                ctx.V = (int)(((u_42 ^ u_43) & (u_42 ^ u_44)) & 0x80000000) != 0;

                Write32(ctx.R13 + 0x1Cu, ctx.R0);

                // When the word at 0x021A4820 is non-zero, the entry byte decides the mode. When
                // it is zero, mode 1 is stored, FUN_0203D608(0) is called, and its result becomes
                // R4 at 0x0205161E.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205160E, true);
                    goto L_0205160E;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051600, 4, true);

                uint u_45 = 0x0u;
                ctx.N = ((int)(u_45) < 0);
                ctx.Z = (u_45) == 0;
                ctx.R0 = u_45;

                Write32(ctx.R13 + 0x20u, ctx.R4);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D608, true);

                // BL FUN_0203D608
                ctx.R14 = 0x0205160D;
                PushActiveCall(0x0205160C);
                Funcs.FUN_0203D608(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205160C)) return;
L_0205160C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051600, 1, true);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205161E, true);
                goto L_0205161E;
L_0205160E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051600, 3, true);

                // R4 is still 1 here, so R1 = -1 (0xFFFFFFFF) and the compare tests whether the
                // selector byte is -1. If it is, the mode stays 0 and R4 stays 1.
                ctx.R1 = ctx.R4 - 0x2u;

                // CMP r0, r1
                uint u_46 = ctx.R0;
                uint u_47 = ctx.R1;
                uint u_48 = u_46 - u_47;
                ctx.Z = (u_48) == 0;
                ctx.C = u_46 >= u_47;
                ctx.V = (int)(((u_46 ^ u_47) & (u_46 ^ u_48)) & 0x80000000) != 0;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051620, true);
                    goto L_02051620;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051600, 5, true);

                // Any other selector byte sets mode 2 and passes the byte to FUN_0203D588. The
                // returned value becomes R4.
                uint u_49 = 0x2u;
                ctx.N = ((int)(u_49) < 0);
                ctx.Z = (u_49) == 0;
                ctx.R0 = u_49;

                Write32(ctx.R13 + 0x20u, ctx.R0);

                ctx.R0 = Word(ctx.R13 + 0x1Cu);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D588, true);

                // BL FUN_0203D588
                ctx.R14 = 0x0205161F;
                PushActiveCall(0x0205161E);
                Funcs.FUN_0203D588(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205161E)) return;
L_0205161E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051600, 1, true);

                ctx.R4 = ctx.R0;
L_02051620:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051620, 3, true);

                // Signed compare of R4 with the bound at [SP+0x28]. Equal or lower goes on to
                // 0x0205162E; higher loads 0x4A89A25A and exits through the reporting tail. For
                // example, a bound of 999 and R4 = 1000 takes the tail.
                ctx.R0 = Word(ctx.R13 + 0x28u);

                // CMP r4, r0
                uint u_50 = ctx.R4;
                uint u_51 = ctx.R0;
                uint u_52 = u_50 - u_51;
                ctx.N = ((int)(u_52) < 0);
                ctx.Z = (u_52) == 0;
                ctx.C = u_50 >= u_51;
                ctx.V = (int)(((u_50 ^ u_51) & (u_50 ^ u_52)) & 0x80000000) != 0;

                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205162E, true);
                    goto L_0205162E;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051620, 1, true);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051794);

                ctx.R0 = 0x4A89A25Au;
// This is a shared tail, reached by falling through from above and by jumps from 0x02051660 and
// 0x02051680, each with its own code in R0. It runs the event check, calls FUN_0203C0D8 with that
// code, and always jumps to the exit.
L_02051628:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051620, 2, true);

                NoteBlock(ctx, 0x02051628);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02051628);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);

                // BL FUN_0203C0D8
                ctx.R14 = 0x0205162D;
                PushActiveCall(0x0205162C);
                Funcs.FUN_0203C0D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205162C)) return;
L_0205162C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051620, 1, true);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02051766, true);
                goto L_02051766;
L_0205162E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051620, 9, true) + CPUTiming.FetchCycles(0x02051640, 13, true);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051798);

                // Builds two pointers into the chosen entry for the mode-0 path. [SP+0x14] gets
                // 0x02132D6C + row offset + R5, which is field +4. [SP+0x10] gets 0x02132D6A + row
                // offset + R5, which is field +2.
                ctx.R1 = 0x02132D6Cu;

                ctx.R0 = Word(ctx.R13 + 0xCu);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205179C);

                ctx.R2 = 0x02132D6Au;

                ctx.R0 = ctx.R1 + ctx.R0;

                ctx.R1 = ctx.R0 + ctx.R5;

                Write32(ctx.R13 + 0x14u, ctx.R1);

                ctx.R1 = Word(ctx.R13 + 0xCu);

                ctx.R2 = ctx.R2 + ctx.R1;

                ctx.R1 = ctx.R2 + ctx.R5;

                Write32(ctx.R13 + 0x10u, ctx.R1);

                // The signed byte at entry offset 2 selects a 0x256-byte group of the 0x021A1B8C
                // table. The signed halfword at offset 4 selects a 20-byte record. For example,
                // group 1 and record 2 give 0x021A1B8C + 0x256 + 40.
                ctx.R1 = (uint)(sbyte)Read8(ctx.R2 + ctx.R5);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020517A0);

                ctx.R2 = 0x256u;
                uint u_53 = ctx.R1 * ctx.R2;
                ctx.R2 = u_53;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020517A4);

                ctx.R1 = 0x021A1B8Cu;

                ctx.R1 = ctx.R1 + ctx.R2;

                ctx.R2 = SignedHalfword(ctx.R0 + ctx.R5);

                ctx.R0 = 0x14u;

                uint u_54 = ctx.R2 * ctx.R0;
                ctx.R0 = u_54;

                uint u_55 = ctx.R1;
                uint u_56 = ctx.R0;
                uint u_57 = u_55 + u_56;
                ctx.N = ((int)(u_57) < 0);
                ctx.Z = (u_57) == 0;
                ctx.C = u_57 < u_55;
                ctx.V = (int)(((u_55 ^ u_57) & (u_56 ^ u_57)) & 0x80000000) != 0;
                ctx.R0 = u_57;

                // Byte 0x1A from that sum is field 6 of the record that starts at the group base +
                // 0x14 + 20 * record, the same record address built at 0x02051684. FUN_0203E4AC
                // receives that byte.
                ctx.R0 = Read8(ctx.R0 + 0x1Au);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E4AC, true);

                // BL FUN_0203E4AC
                ctx.R14 = 0x0205165B;
                PushActiveCall(0x0205165A);
                Funcs.FUN_0203E4AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205165A)) return;
L_0205165A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051640, 2, true);

                // CMP r0, #0x3
                uint u_58 = ctx.R0 - 0x3u;
                ctx.Z = (u_58) == 0;

                // Only a result of 3 together with R6 = 0 reports 0xF2F7E488 and leaves through
                // the tail at 0x02051628. Any other combination continues at 0x02051666.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051666, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02051640, 1, true) + CPUTiming.FetchCycles(0x02051660, 1, true);

                    // CMP r6, #0x0
                    uint u_59 = ctx.R6;
                    uint u_60 = 0x0u;
                    uint u_61 = u_59 - u_60;
                    ctx.N = ((int)(u_61) < 0);
                    ctx.Z = (u_61) == 0;
                    ctx.C = u_59 >= u_60;
                    ctx.V = (int)(((u_59 ^ u_60) & (u_59 ^ u_61)) & 0x80000000) != 0;

                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02051666, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02051660, 2, true);

                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020517A8);

                        ctx.R0 = 0xF2F7E488u;

                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02051628, true);
                        goto L_02051628;
                    }
                }
L_02051666:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051660, 2, true);

                // CMP r6, #0x2
                uint u_62 = ctx.R6 - 0x2u;
                ctx.Z = (u_62) == 0;

                // R6 = 2 skips the buffer test. Otherwise, the byte that FUN_02075CCC left at
                // [SP+0x2C] must be at least R4 (signed compare), or the flag at [SP+0x24] must be
                // set, for control to reach 0x02051684.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051684, true);
                    goto L_02051684;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051660, 4, true);

                ctx.R0 = ctx.R13 + 0x2Cu;

                ctx.R1 = Read8(ctx.R0 + 0x0u);

                // CMP r1, r4
                uint u_63 = ctx.R1;
                uint u_64 = ctx.R4;
                uint u_65 = u_63 - u_64;
                ctx.N = ((int)(u_65) < 0);
                ctx.V = (int)(((u_63 ^ u_64) & (u_63 ^ u_65)) & 0x80000000) != 0;

                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051684, true);
                    goto L_02051684;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051660, 3, true);

                ctx.R0 = Word(ctx.R13 + 0x24u);

                uint u_66 = ctx.R0;
                ctx.Z = (u_66) == 0;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051684, true);
                    goto L_02051684;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051660, 4, true);

                // When the byte falls short, FUN_02025A68 receives 0 and R4 minus the byte. For
                // example, R4 = 5 and a byte of 3 pass 2. Code 0x1CF985A4 is then reported and the
                // routine exits.
                ctx.R0 = 0x0u;

                uint u_67 = ctx.R4;
                uint u_68 = ctx.R1;
                uint u_69 = u_67 - u_68;
                ctx.N = ((int)(u_69) < 0);
                ctx.Z = (u_69) == 0;
                ctx.C = u_67 >= u_68;
                ctx.V = (int)(((u_67 ^ u_68) & (u_67 ^ u_69)) & 0x80000000) != 0;
                ctx.R1 = u_69;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);

                // BL FUN_02025A68
                ctx.R14 = 0x02051681;
                PushActiveCall(0x02051680);
                Funcs.FUN_02025A68(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02051680)) return;
L_02051680:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051680, 2, true);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020517AC);

                ctx.R0 = 0x1CF985A4u;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02051628, true);
                goto L_02051628;
L_02051684:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051680, 3, true);

                // Mode 0 (a non-zero word at 0x021A4820 and a selector byte of -1) handles just
                // the chosen entry here. Modes 1 and 2 go instead to the scan of every row at
                // 0x020516D4.
                ctx.R0 = Word(ctx.R13 + 0x20u);

                uint u_70 = ctx.R0;
                ctx.Z = (u_70) == 0;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020516D4, true);
                    goto L_020516D4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051680, 11, true) + CPUTiming.FetchCycles(0x020516A0, 6, true);

                // Rebuilds the record address from the saved field pointers. R4 = 0x021A1B8C +
                // group * 0x256 + 0x14 and R5 = 20 * record. The record's first halfword is then
                // passed to FUN_0203C8C0 together with the buffer at [SP+0x30].
                ctx.R2 = Word(ctx.R13 + 0x10u);

                ctx.R0 = 0x0u;

                ctx.R3 = (uint)(sbyte)Read8(ctx.R2 + ctx.R0);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020517A0);

                ctx.R2 = 0x256u;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020517A4);

                ctx.R1 = 0x021A1B8Cu;

                uint u_71 = ctx.R3 * ctx.R2;
                ctx.R2 = u_71;

                ctx.R4 = ctx.R1 + ctx.R2;

                ctx.R1 = Word(ctx.R13 + 0x14u);

                ctx.R4 = ctx.R4 + 0x14u;

                ctx.R1 = SignedHalfword(ctx.R1 + ctx.R0);

                ctx.R0 = 0x14u;

                uint u_72 = ctx.R1;
                uint u_73 = 0x0u;
                uint u_74 = u_72 + u_73;
                ctx.C = u_74 < u_72;
                ctx.V = (int)(((u_72 ^ u_74) & (u_73 ^ u_74)) & 0x80000000) != 0;
                ctx.R5 = u_74;

                uint u_75 = ctx.R0 * ctx.R5;
                ctx.R5 = u_75;
                ctx.N = ((int)(u_75) < 0);
                ctx.Z = (u_75) == 0;

                ctx.R1 = Halfword(ctx.R4 + ctx.R5);

                ctx.R0 = ctx.R13 + 0x30u;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);

                // BL FUN_0203C8C0
                ctx.R14 = 0x020516AD;
                PushActiveCall(0x020516AC);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020516AC)) return;
L_020516AC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020516A0, 2, true);

                // CMP r6, #0x2
                uint u_76 = ctx.R6 - 0x2u;
                ctx.Z = (u_76) == 0;

                // R6 = 2 hands the record address to FUN_020513C4. Any other R6 calls FUN_0205149C
                // with R6, the record address, the caller's second stack argument and the flag at
                // [SP+0x24].
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020516B8, true);
                    goto L_020516B8;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020516A0, 3, true);

                uint u_77 = ctx.R4;
                uint u_78 = ctx.R5;
                uint u_79 = u_77 + u_78;
                ctx.N = ((int)(u_79) < 0);
                ctx.Z = (u_79) == 0;
                ctx.C = u_79 < u_77;
                ctx.V = (int)(((u_77 ^ u_79) & (u_78 ^ u_79)) & 0x80000000) != 0;
                ctx.R0 = u_79;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020513C4, true);

                // BL FUN_020513C4
                ctx.R14 = 0x020516B7;
                PushActiveCall(0x020516B6);
                Funcs.FUN_020513C4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020516B6)) return;
L_020516B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020516A0, 1, true);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020516C4, true);
                goto L_020516C4;
L_020516B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020516A0, 4, true) + CPUTiming.FetchCycles(0x020516C0, 2, true);

                ctx.R2 = Word(ctx.R13 + 0x5Cu);

                ctx.R3 = Word(ctx.R13 + 0x24u);

                ctx.R0 = ctx.R6;

                uint u_80 = ctx.R4;
                uint u_81 = ctx.R5;
                uint u_82 = u_80 + u_81;
                ctx.N = ((int)(u_82) < 0);
                ctx.Z = (u_82) == 0;
                ctx.C = u_82 < u_80;
                ctx.V = (int)(((u_80 ^ u_82) & (u_81 ^ u_82)) & 0x80000000) != 0;
                ctx.R1 = u_82;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205149C, true);

                // BL FUN_0205149C
                ctx.R14 = 0x020516C5;
                PushActiveCall(0x020516C4);
                Funcs.FUN_0205149C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020516C4)) return;
L_020516C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020516C0, 2, true);

                // CMP r7, #0x0
                uint u_83 = ctx.R7;
                uint u_84 = 0x0u;
                uint u_85 = u_83 - u_84;
                ctx.N = ((int)(u_85) < 0);
                ctx.Z = (u_85) == 0;
                ctx.C = u_83 >= u_84;
                ctx.V = (int)(((u_83 ^ u_84) & (u_83 ^ u_85)) & 0x80000000) != 0;

                // When R7 is zero, FUN_0207C294 receives the three saved arguments. Either way,
                // control then leaves through 0x02051766.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051766, true);
                    goto L_02051766;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020516C0, 5, true);

                ctx.R0 = Word(ctx.R13 + 0x0u);

                ctx.R1 = Word(ctx.R13 + 0x4u);

                ctx.R2 = Word(ctx.R13 + 0x8u);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C294, true);

                // BL FUN_0207C294
                ctx.R14 = 0x020516D3;
                PushActiveCall(0x020516D2);
                Funcs.FUN_0207C294(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020516D2)) return;
L_020516D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020516C0, 1, true);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02051766, true);
                goto L_02051766;
L_020516D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020516C0, 2, true);

                // Sets the row counter R5 to 0 and enters the outer loop at its test at
                // 0x02051762.
                ctx.R5 = 0x0u;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02051762, true);
                goto L_02051762;
L_020516D8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020516C0, 4, true) + CPUTiming.FetchCycles(0x020516E0, 4, true);

                // This is a loop head, so the cycle count is checked on every pass and scheduled
                // events can run during a long scan.
                NoteBlock(ctx, 0x020516D8);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x020516D8);

                // Each row starts at 0x02132D68 + R5 * 100 (row 2 is at 0x02132E30) and its
                // address is kept at [SP+0x18]. R4 counts entries 0 to 4 within it.
                ctx.R0 = 0x64u;

                ctx.R1 = ctx.R5;

                uint u_86 = ctx.R0 * ctx.R1;
                ctx.R1 = u_86;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051788);

                ctx.R0 = 0x02132D68u;

                ctx.R4 = 0x0u;

                ctx.R0 = ctx.R0 + ctx.R1;

                Write32(ctx.R13 + 0x18u, ctx.R0);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205175C, true);
                goto L_0205175C;
L_020516E8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020516E0, 12, true) + CPUTiming.FetchCycles(0x02051700, 2, true);

                NoteBlock(ctx, 0x020516E8);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x020516E8);

                // Entry R4 sits 20 * R4 bytes into the row. R12 gets the signed halfword at +4
                // (the record index), R0 gets the signed byte at +2 (the group), and R2 gets the
                // unsigned byte at +0.
                ctx.R0 = 0x14u;

                ctx.R3 = ctx.R4;

                uint u_87 = ctx.R0 * ctx.R3;
                ctx.R3 = u_87;

                ctx.R0 = Word(ctx.R13 + 0x18u);

                ctx.R2 = 0x4u;

                ctx.R1 = ctx.R0 + ctx.R3;

                ctx.R2 = SignedHalfword(ctx.R1 + ctx.R2);

                ctx.R0 = 0x2u;

                ctx.R0 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);

                ctx.R12 = ctx.R2;

                ctx.R2 = Word(ctx.R13 + 0x18u);

                ctx.R2 = Read8(ctx.R2 + ctx.R3);

                // CMP r2, #0x0
                uint u_88 = ctx.R2;
                uint u_89 = 0x0u;
                uint u_90 = u_88 - u_89;
                ctx.Z = (u_90) == 0;
                ctx.C = u_88 >= u_89;
                ctx.V = (int)(((u_88 ^ u_89) & (u_88 ^ u_90)) & 0x80000000) != 0;

                // A zero first byte ends the whole scan and jumps straight to the exit. Entries
                // after it, in this row and in later rows, are not visited.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051766, true);
                    goto L_02051766;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051700, 3, true);

                ctx.R2 = Word(ctx.R13 + 0x1Cu);

                // In mode 2, only entries whose group byte equals the selector at [SP+0x1C] go on
                // to 0x02051710. In modes 0 and 1, every entry does.
                uint u_91 = ctx.R0 - ctx.R2;
                ctx.Z = (u_91) == 0;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051710, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02051700, 3, true);

                    ctx.R2 = Word(ctx.R13 + 0x20u);

                    uint u_92 = ctx.R2 - 0x2u;
                    ctx.Z = (u_92) == 0;

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205175A, true);
                        goto L_0205175A;
                    }
                }
L_02051710:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051700, 6, true);

                // The byte at entry offset 1 must be -1 (R1 = ~0 = 0xFFFFFFFF). This is the same
                // test the single-entry path applies to the selector, and entries that fail it are
                // skipped.
                ctx.R2 = 0x1u;

                ctx.R2 = (uint)(sbyte)Read8(ctx.R1 + ctx.R2);

                ctx.R1 = 0x0u;

                ctx.R1 = ~ctx.R1;

                uint u_93 = ctx.R2 - ctx.R1;
                ctx.Z = (u_93) == 0;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205175A, true);
                    goto L_0205175A;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051700, 2, true) + CPUTiming.FetchCycles(0x02051720, 8, true);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020517A0);

                // Forms the record address in two parts, the same way as the single-entry path: R1
                // = 0x021A1B8C + group * 0x256 + 0x14 and R2 = 20 * record. For example, group 0
                // and record 1 give 0x021A1B8C + 0x14 + 20.
                ctx.R1 = 0x256u;

                ctx.R2 = 0x14u;

                uint u_94 = ctx.R0 * ctx.R1;
                ctx.R1 = u_94;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020517A4);

                ctx.R0 = 0x021A1B8Cu;

                ctx.R1 = ctx.R0 + ctx.R1;

                ctx.R0 = ctx.R12;

                ctx.R1 = ctx.R1 + 0x14u;

                uint u_95 = ctx.R0 * ctx.R2;
                ctx.R2 = u_95;

                // CMP r6, #0x2
                uint u_96 = ctx.R6 - 0x2u;
                ctx.Z = (u_96) == 0;

                // R6 = 2 sends the record to FUN_020513C4 and then, if R7 is zero, goes to
                // FUN_0207C294 unconditionally. Other R6 values go through FUN_0205149C, whose
                // result is also checked.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205173C, true);
                    goto L_0205173C;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051720, 3, true);

                uint u_97 = ctx.R1;
                uint u_98 = ctx.R2;
                uint u_99 = u_97 + u_98;
                ctx.N = ((int)(u_99) < 0);
                ctx.Z = (u_99) == 0;
                ctx.C = u_99 < u_97;
                ctx.V = (int)(((u_97 ^ u_99) & (u_98 ^ u_99)) & 0x80000000) != 0;
                ctx.R0 = u_99;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020513C4, true);

                // BL FUN_020513C4
                ctx.R14 = 0x02051737;
                PushActiveCall(0x02051736);
                Funcs.FUN_020513C4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02051736)) return;
L_02051736:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051720, 2, true);

                // CMP r7, #0x0
                uint u_100 = ctx.R7;
                uint u_101 = 0x0u;
                uint u_102 = u_100 - u_101;
                ctx.N = ((int)(u_102) < 0);
                ctx.Z = (u_102) == 0;
                ctx.C = u_100 >= u_101;
                ctx.V = (int)(((u_100 ^ u_101) & (u_100 ^ u_102)) & 0x80000000) != 0;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205175A, true);
                    goto L_0205175A;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051720, 1, true);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02051750, true);
                goto L_02051750;
L_0205173C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051720, 2, true) + CPUTiming.FetchCycles(0x02051740, 4, true);

                // FUN_0205149C receives R6, the record address, the caller's second stack argument
                // and the flag at [SP+0x24], in the same order as the single-entry path.
                ctx.R1 = ctx.R1 + ctx.R2;

                ctx.R2 = Word(ctx.R13 + 0x5Cu);

                ctx.R3 = Word(ctx.R13 + 0x24u);

                uint u_103 = ctx.R6;
                uint u_104 = 0x0u;
                uint u_105 = u_103 + u_104;
                ctx.N = ((int)(u_105) < 0);
                ctx.Z = (u_105) == 0;
                ctx.C = u_105 < u_103;
                ctx.V = (int)(((u_103 ^ u_105) & (u_104 ^ u_105)) & 0x80000000) != 0;
                ctx.R0 = u_105;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205149C, true);

                // BL FUN_0205149C
                ctx.R14 = 0x02051749;
                PushActiveCall(0x02051748);
                Funcs.FUN_0205149C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02051748)) return;
L_02051748:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051740, 2, true);

                uint u_106 = ctx.R7;
                ctx.Z = (u_106) == 0;

                // FUN_0207C294 runs only when R7 is zero and FUN_0205149C returned 1. Any other
                // result moves on to the next entry.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205175A, true);
                    goto L_0205175A;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051740, 2, true);

                // CMP r0, #0x1
                uint u_107 = ctx.R0;
                uint u_108 = 0x1u;
                uint u_109 = u_107 - u_108;
                ctx.N = ((int)(u_109) < 0);
                ctx.Z = (u_109) == 0;
                ctx.C = u_107 >= u_108;
                ctx.V = (int)(((u_107 ^ u_108) & (u_107 ^ u_109)) & 0x80000000) != 0;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205175A, true);
                    goto L_0205175A;
                }
L_02051750:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051740, 5, true);

                // Reloads the caller's three saved arguments for FUN_0207C294. After it returns,
                // control falls through to the entry increment at 0x0205175A.
                ctx.R0 = Word(ctx.R13 + 0x0u);

                ctx.R1 = Word(ctx.R13 + 0x4u);

                ctx.R2 = Word(ctx.R13 + 0x8u);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C294, true);

                // BL FUN_0207C294
                ctx.R14 = 0x0205175B;
                PushActiveCall(0x0205175A);
                Funcs.FUN_0207C294(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205175A)) return;
L_0205175A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051740, 1, true);

                // Advances to the next entry. Every path that skips or finishes an entry inside
                // the scan lands here.
                ctx.R4 = ctx.R4 + 0x1u;
L_0205175C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051740, 2, true);

                // CMP r4, #0x5
                uint u_110 = ctx.R4;
                // Signed compare against 5, so entries 0 to 4 of each row are visited before the
                // row counter advances.
                uint u_111 = 0x5u;
                uint u_112 = u_110 - u_111;
                ctx.N = ((int)(u_112) < 0);
                ctx.V = (int)(((u_110 ^ u_111) & (u_110 ^ u_112)) & 0x80000000) != 0;

                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020516E8, true);
                    goto L_020516E8;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051760, 1, true);

                ctx.R5 = ctx.R5 + 0x1u;
L_02051762:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051760, 2, true);

                // CMP r5, #0xc
                uint u_113 = ctx.R5;
                uint u_114 = 0xCu;
                uint u_115 = u_113 - u_114;
                ctx.N = ((int)(u_115) < 0);
                ctx.C = u_113 >= u_114;
                ctx.V = (int)(((u_113 ^ u_114) & (u_113 ^ u_115)) & 0x80000000) != 0;

                // Rows 0 to 11 are visited. When R5 reaches 12, control falls into the exit block.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020516D8, true);
                    goto L_020516D8;
                }
L_02051766:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051760, 6, true);

                // The exit sets the halfword at 0x020FCDEE to 1, the same store made when
                // FUN_0203D608 returned zero. It then calls FUN_0205D530 with 0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051780);

                ctx.R0 = 0x020FCDECu;

                ctx.R1 = 0x1u;

                Write16(ctx.R0 + 0x2u, (ushort)ctx.R1);

                uint u_116 = 0x0u;
                ctx.N = ((int)(u_116) < 0);
                ctx.Z = (u_116) == 0;
                ctx.R0 = u_116;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D530, true);

                // BL FUN_0205D530
                ctx.R14 = 0x02051773;
                PushActiveCall(0x02051772);
                Funcs.FUN_0205D530(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02051772)) return;
L_02051772:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02051760, 2, true);

                // Drops the 0x40 frame so SP points back at the six pushed words, letting R3–R7 be
                // restored with the values the caller had.
                ctx.R13 = ctx.R13 + 0x40u;

                // LDMIA r13!, { r3, r4, r5, r6, r7, r15 }
                uint baseAddr = ctx.R13;
                // Restores R3–R7 in the same order they were pushed. The sixth word is the return
                // target.
                ctx.R3 = Read32(baseAddr + 0);
                ctx.R4 = Read32(baseAddr + 4);
                ctx.R5 = Read32(baseAddr + 8);
                ctx.R6 = Read32(baseAddr + 12);
                ctx.R7 = Read32(baseAddr + 16);
                // The return target comes from the stack, not from R14, so whatever word sits in
                // that slot decides where control goes next.
                uint rawAddrClassic_02051772 = Read32(baseAddr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr, 6, false);
                ctx.R13 = baseAddr + 24; // 0x18
                // Charges the jump using bit 0 of the popped word as the Thumb flag, the same bit
                // that is later copied into the CPSR.
                Scheduler.Cycles += CPUTiming.JumpCycles(rawAddrClassic_02051772, (rawAddrClassic_02051772 & 1) != 0);
                // A popped word that matches savedLR (ignoring bit 0) is a normal return. Anything
                // else is treated as a branch that must be resolved below.
                if ((rawAddrClassic_02051772 & ~1u) != savedLR)
                {
                    // Direct branch handling
                    switch (rawAddrClassic_02051772 & ~1u)
                    {
                        // Targets inside this routine map to their labels and continue there with
                        // the current registers and the already-popped stack.
                        case 0x02051564: goto L_02051564;
                        case 0x02051596: goto L_02051596;
                        case 0x020515B8: goto L_020515B8;
                        case 0x020515C2: goto L_020515C2;
                        case 0x020515C6: goto L_020515C6;
                        case 0x020515D2: goto L_020515D2;
                        case 0x020515DC: goto L_020515DC;
                        case 0x020515DE: goto L_020515DE;
                        case 0x0205160E: goto L_0205160E;
                        case 0x0205161E: goto L_0205161E;
                        case 0x02051620: goto L_02051620;
                        case 0x02051628: goto L_02051628;
                        case 0x0205162E: goto L_0205162E;
                        case 0x02051666: goto L_02051666;
                        case 0x02051684: goto L_02051684;
                        case 0x020516B8: goto L_020516B8;
                        case 0x020516C4: goto L_020516C4;
                        case 0x020516D4: goto L_020516D4;
                        case 0x020516D8: goto L_020516D8;
                        case 0x020516E8: goto L_020516E8;
                        case 0x02051710: goto L_02051710;
                        case 0x0205173C: goto L_0205173C;
                        case 0x02051750: goto L_02051750;
                        case 0x0205175A: goto L_0205175A;
                        case 0x0205175C: goto L_0205175C;
                        case 0x02051762: goto L_02051762;
                        case 0x02051766: goto L_02051766;
                    }

                    // An address inside the routine's range (0x02051536 up to 0x020517B0) that has
                    // no label throws. The subtraction is unsigned, so lower addresses wrap:
                    // 0x02051534 gives 0xFFFFFFFE, which is not below 0x27A, so it goes to
                    // IndirectJump instead.
                    if ((rawAddrClassic_02051772 & ~1u) - 0x02051536u < 0x27Au)
                        throw JumpError("FUN_02051534", 0x02051774, rawAddrClassic_02051772);

                    // R14 is captured before IndirectJump, so TailJump receives that value along
                    // with savedLR after the jump has run.
                    uint retLR_02051772 = ctx.R14;
                    IndirectJump(ctx, rawAddrClassic_02051772);
                    TailJump(ctx, retLR_02051772, savedLR);
                }

                // Bit 5 of CPSR, the Thumb state bit, is cleared and then set from bit 0 of the
                // popped return word.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rawAddrClassic_02051772 & 1u) << 5), 0xFF);
            }
        }
    }
}
