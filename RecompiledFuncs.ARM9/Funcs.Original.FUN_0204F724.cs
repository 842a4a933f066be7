/*
 * Runs the guest routine at 0x204F724 against the emulated CPU state in ctx, adding cycle costs to
 * Scheduler.Cycles as it goes. It pushes R3–R7 and the link register, reserves a 0x28-byte frame,
 * copies 16 bytes from 0x20E2E80 into that frame, and then repeats a round of calls to other guest
 * routines, choosing its path from their results, from tables at 0x2132D68, 0x219F804 and
 * 0x21A1B8C, and from the word at 0x21A4820. Each call is wrapped in PushActiveCall/PopActiveCall
 * and followed by an unwinding check, and the pending-resume probes at the top can re-enter at the
 * label after any of those calls or at a loop head. Block starts compare Scheduler.Cycles with
 * Scheduler.NextEvent so that events run between blocks. The exit pops the saved registers and
 * then returns to the caller, jumps back to a label inside the routine, throws, or hands off to
 * IndirectJump and TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Works only through ctx and shared emulator state. The guest result is left in ctx
            /// registers, while R3–R7 come back from the stack slots written in the prologue, so
            /// callers see them unchanged on a normal return.
            /// </summary>
            public static void FUN_0204F724(RecompContext ctx) {
                // Entry is reported before the resume probes, so a resumed run is noted as well.
                Recomp.NoteEntry(0x204f724);
                // The entry link register with bit 0 (the Thumb marker) cleared. At exit it is
                // compared with the popped return address to decide whether a plain return is
                // enough. Example: LR 0x2012345 gives rt 0x2012344.
                uint      rt = ctx.R14 & ~1u;
                // While a resume is pending, each probe tests one guest address. The first that
                // TakePendingResume accepts jumps straight to its label and skips the prologue, so
                // the stack frame and registers already in ctx are reused as they are. Most
                // addresses are the points just after a call, one below the LR value set before
                // that call. The others are loop heads or branch targets.
                if (Recomp.HasPendingResume) {
                    // 0x204F740 is the resume point after FUN_02040ABC; its LR value 0x204F741 is
                    // this address with bit 0 set.
                    if (Recomp.TakePendingResume(0x204f740)) {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(0x204f744)) {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(0x204f74a)) {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(0x204f752)) {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(0x204f782)) {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume(0x204f788)) {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume(0x204f798)) {
                        goto L6;
                    }
                    if (Recomp.TakePendingResume(0x204f79a)) {
                        goto L7;
                    }
                    if (Recomp.TakePendingResume(0x204f7a2)) {
                        goto L8;
                    }
                    if (Recomp.TakePendingResume(0x204f7bc)) {
                        goto L9;
                    }
                    if (Recomp.TakePendingResume(0x204f7be)) {
                        goto L10;
                    }
                    if (Recomp.TakePendingResume(0x204f7c4)) {
                        goto L11;
                    }
                    if (Recomp.TakePendingResume(0x204f7c8)) {
                        goto L12;
                    }
                    if (Recomp.TakePendingResume(0x204f7d2)) {
                        goto L13;
                    }
                    if (Recomp.TakePendingResume(0x204f7d6)) {
                        goto L14;
                    }
                    if (Recomp.TakePendingResume(0x204f7da)) {
                        goto L15;
                    }
                    if (Recomp.TakePendingResume(0x204f7dc)) {
                        goto L16;
                    }
                    if (Recomp.TakePendingResume(0x204f7e2)) {
                        goto L17;
                    }
                    if (Recomp.TakePendingResume(0x204f7e8)) {
                        goto L18;
                    }
                    if (Recomp.TakePendingResume(0x204f7f6)) {
                        goto L19;
                    }
                    if (Recomp.TakePendingResume(0x204f80a)) {
                        goto L20;
                    }
                    if (Recomp.TakePendingResume(0x204f816)) {
                        goto L21;
                    }
                    if (Recomp.TakePendingResume(0x204f828)) {
                        goto L22;
                    }
                    if (Recomp.TakePendingResume(0x204f838)) {
                        goto L23;
                    }
                    if (Recomp.TakePendingResume(0x204f83e)) {
                        goto L24;
                    }
                    if (Recomp.TakePendingResume(0x204f846)) {
                        goto L25;
                    }
                    if (Recomp.TakePendingResume(0x204f84c)) {
                        goto L26;
                    }
                    if (Recomp.TakePendingResume(0x204f856)) {
                        goto L27;
                    }
                    if (Recomp.TakePendingResume(0x204f880)) {
                        goto L28;
                    }
                    if (Recomp.TakePendingResume(0x204f890)) {
                        goto L29;
                    }
                    if (Recomp.TakePendingResume(0x204f898)) {
                        goto L30;
                    }
                    if (Recomp.TakePendingResume(0x204f8a0)) {
                        goto L31;
                    }
                    if (Recomp.TakePendingResume(0x204f8a6)) {
                        goto L32;
                    }
                    if (Recomp.TakePendingResume(0x204f8aa)) {
                        goto L33;
                    }
                    if (Recomp.TakePendingResume(0x204f8b0)) {
                        goto L34;
                    }
                    if (Recomp.TakePendingResume(0x204f8b4)) {
                        goto L35;
                    }
                    if (Recomp.TakePendingResume(0x204f8be)) {
                        goto L36;
                    }
                    if (Recomp.TakePendingResume(0x204f8de)) {
                        goto L37;
                    }
                    if (Recomp.TakePendingResume(0x204f8e4)) {
                        goto L38;
                    }
                    if (Recomp.TakePendingResume(0x204f8ea)) {
                        goto L39;
                    }
                    if (Recomp.TakePendingResume(0x204f8f4)) {
                        goto L40;
                    }
                    if (Recomp.TakePendingResume(0x204f8fa)) {
                        goto L41;
                    }
                    if (Recomp.TakePendingResume(0x204f8fe)) {
                        goto L42;
                    }
                    if (Recomp.TakePendingResume(0x204f904)) {
                        goto L43;
                    }
                    if (Recomp.TakePendingResume(0x204f90a)) {
                        goto L44;
                    }
                    if (Recomp.TakePendingResume(0x204f90e)) {
                        goto L45;
                    }
                    if (Recomp.TakePendingResume(0x204f914)) {
                        goto L46;
                    }
                    if (Recomp.TakePendingResume(0x204f91c)) {
                        goto L47;
                    }
                    if (Recomp.TakePendingResume(0x204f920)) {
                        goto L48;
                    }
                }
                // The first block's cost is charged before it runs. The check that follows lets
                // scheduled events run once the running total has reached NextEvent, before any
                // guest memory is touched.
                Scheduler.Cycles +=      2 + CPUTiming.FetchCycles(0x204f720, 14, true);
                Recomp.NoteBlock(ctx, 0x204f724);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x204f724);
                }
                // Push of R3, R4, R5, R6, R7 and LR. r9 is SP−0x18 and the six words go upward
                // from it, so R3 sits lowest and LR just under the old SP. Example: with SP
                // 0x27E3F00, R3 is stored at 0x27E3EE8 and LR at 0x27E3EFC.
                uint r11        = ctx.R13;
                uint r9         = r11 - 0x18;
                Memory.Write32(r9, ctx.R3);
                Memory.Write32(r9+0x4, ctx.R4);
                Memory.Write32(r9+0x8, ctx.R5);
                Memory.Write32(r9+0xc, ctx.R6);
                Memory.Write32(r9+0x10, ctx.R7);
                Memory.Write32(r9+0x14, ctx.R14);
                // The six stores are consecutive, so a sequential-access saving is taken back off
                // the charge. The last argument is true for writes here and false for the matching
                // reads in the epilogue.
                Scheduler.Cycles -=      CPUTiming.SequentialSaving(r9, 6, true);
                // SP drops twice: 0x18 for the pushed registers, then 0x28 for locals. The later
                // code uses [SP] as the word written just before FUN_020CCAA0, SP+4 as a saved
                // pointer, SP+8 as the buffer given to FUN_0203C8C0 and FUN_020750A0, SP+0x14 as a
                // stored zero, and SP+0x18..SP+0x27 as a 16-byte copy.
                ctx.R13 -= 0x18;
                ctx.R13 = ctx.R13 - 0x28;
                // Charges the read of the word at 0x204F924 that supplies the constant on the next
                // line. Constants are placed straight into registers rather than read through
                // Memory, and the same pattern recurs before every pooled constant below.
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f924);
                ctx.R3 = 0x20e2e80;
                // R2 is the destination of the 16-byte copy, the top 16 bytes of the new 0x28
                // frame.
                ctx.R2 = ctx.R13 + 0x18;
                // The incoming R0 is kept in R6 as the starting value of a running total. Adding
                // zero leaves C and V clear: r8 equals r10, so r8 < r10 is false.
                uint r10        = ctx.R0;
                uint r9_1        = 0;
                uint r8         = r10 + r9_1;
                ctx.C = r8 < r10;
                ctx.V = ((r10 ^ r8) & (r9_1 ^ r8)) >> 31 != 0;
                ctx.R6 = r8;
                uint r3_1        = ctx.R3;
                uint r3_2        = r3_1;
                // The first of two 8-byte steps copies words 0 and 1 of the table. Both the source
                // pointer in R3 and the destination pointer in R2 advance by 8, so the second step
                // continues where this one stopped.
                ctx.R0 = Memory.Read32(r3_2);
                ctx.R1 = Memory.Read32(r3_2+0x4);
                Scheduler.Cycles -=      CPUTiming.SequentialSaving(r3_2, 2, false);
                ctx.R3 = r3_1 + 0x8;
                uint r2         = ctx.R2;
                uint r2_1        = r2;
                Memory.Write32(r2_1, ctx.R0);
                Memory.Write32(r2_1+0x4, ctx.R1);
                Scheduler.Cycles -=      CPUTiming.SequentialSaving(r2_1, 2, true);
                ctx.R2 = r2 + 0x8;
                uint r3_3        = ctx.R3;
                uint r3_4        = r3_3;
                // The second step copies words 2 and 3. Afterwards SP+0x18..SP+0x27 hold the four
                // words that L28 later indexes by a byte value times 4.
                ctx.R0 = Memory.Read32(r3_4);
                ctx.R1 = Memory.Read32(r3_4+0x4);
                Scheduler.Cycles -=      CPUTiming.SequentialSaving(r3_4, 2, false);
                ctx.R3 = r3_3 + 0x8;
                uint r2_2        = ctx.R2;
                uint r2_3        = r2_2;
                Memory.Write32(r2_3, ctx.R0);
                Memory.Write32(r2_3+0x4, ctx.R1);
                Scheduler.Cycles -=      CPUTiming.SequentialSaving(r2_3, 2, true);
                ctx.R2 = r2_2 + 0x8;
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f928);
                // Arguments for FUN_02040ABC are R0 = 0x2132D68 and R1 = 0. R4 is zeroed as well,
                // and it is stored at SP+0x14 after the call.
                ctx.R0 = 0x2132d68;
                ctx.R1 = 0;
                uint r4_1        = 0;
                ctx.N = (r4_1 &  1u<<31) != 0;
                ctx.Z = (r4_1 ==  0);
                ctx.R4 = r4_1;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x2040abc, true);
                // The return address carries bit 0 set to mark Thumb state. The same even address
                // goes to PushActiveCall and TryResumeAt, and the resume probe at the top tests
                // that even address too.
                ctx.R14 = 0x204f741;
                Recomp.PushActiveCall(0x204f740);
                Funcs.FUN_02040ABC(ctx);
                Recomp.PopActiveCall();
                // If the stack is being unwound and this call site cannot take the resume, the
                // routine returns at once and leaves ctx as the callee left it. Otherwise
                // execution goes on at L0, the same label a later resume would use.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f740)) return ;
                L0:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f740, 2, true);
                // R7 keeps the result of FUN_02040ABC for the whole routine. It is passed again to
                // FUN_020410EC and FUN_02040C80, and it is tested for being positive before the
                // table lookups.
                uint r0_5        = ctx.R0;
                uint r1_4        = 0;
                uint r0_6        = r0_5 + r1_4;
                ctx.N = (r0_6 &  1u<<31) != 0;
                ctx.Z = (r0_6 ==  0);
                ctx.C = r0_6 < r0_5;
                ctx.V = ((r0_5 ^ r0_6) & (r1_4 ^ r0_6)) >> 31 != 0;
                ctx.R7 = r0_6;
                // R4 is still 0 here, so the word at SP+0x14 is zero.
                Memory.Write32(ctx.R13 + 0x14, ctx.R4);
                // Head of the retry loop. Execution comes back here from L14, L33, L42 and L45,
                // depending on how the R0 returned by FUN_0203C2F8 compares with 2, and each pass
                // starts again with the call to FUN_0203C160.
                L1:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f740, 3, true);
                // A loop head gets its own block note and event check, so repeated passes cannot
                // hold off scheduled events.
                Recomp.NoteBlock(ctx, 0x204f744);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x204f744);
                }
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f92c);
                // The constant is passed in R0 to FUN_0203C160, and its meaning is not shown here.
                ctx.R0 = 0x5d992fb1;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c160, true);
                ctx.R14 = 0x204f74b;
                Recomp.PushActiveCall(0x204f74a);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f74a)) return ;
                L2:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f740, 4, true);
                // FUN_020410EC gets R0 = 0 and R1 = R7. The flags come from adding zero to R7, so
                // Z is set when R7 is 0.
                ctx.R0 = 0;
                uint r7         = ctx.R7;
                uint r1_5        = 0;
                uint r6_1        = r7 + r1_5;
                ctx.N = (r6_1 &  1u<<31) != 0;
                ctx.Z = (r6_1 ==  0);
                ctx.C = r6_1 < r7;
                ctx.V = ((r7 ^ r6_1) & (r1_5 ^ r6_1)) >> 31 != 0;
                ctx.R1 = r6_1;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x20410ec, true);
                ctx.R14 = 0x204f753;
                Recomp.PushActiveCall(0x204f752);
                Funcs.FUN_020410EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f752)) return ;
                L3:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f740, 2, true);
                // R5 keeps the result of FUN_020410EC. It is the row index for the 100-byte rows
                // of the 0x2132D68 table, and a negative value sends execution to L15 and then
                // L46.
                uint r0_7        = ctx.R0;
                uint r1_6        = 0;
                uint r5_1        = r0_7 + r1_6;
                ctx.N = (r5_1 &  1u<<31) != 0;
                ctx.C = r5_1 < r0_7;
                ctx.V = ((r0_7 ^ r5_1) & (r1_6 ^ r5_1)) >> 31 != 0;
                ctx.R5 = r5_1;
                // N alone decides: any result with bit 31 set, such as 0xFFFFFFFF (−1), skips
                // every lookup.
                if (ctx.N) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f7da, true);
                    goto L15;
                }
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f740, 2, true);
                // R7 is compared with 0 as a signed value. Z, or N different from V, means R7 <=
                // 0, which also goes to L15. Example: R7 = 0 sets Z, and R7 = 0xFFFFFFFF gives
                // N=1, V=0. Both leave.
                uint r0_8        = ctx.R7;
                uint r1_7        = 0;
                uint r0_9        = r0_8 - r1_7;
                ctx.N = (r0_9 &  1u<<31) != 0;
                ctx.Z = (r0_9 ==  0);
                ctx.C = r0_8 >= r1_7;
                ctx.V = ((r0_8 ^ r1_7) & (r0_8 ^ r0_9)) >> 31 != 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f7da, true);
                    goto L15;
                }
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f740, 3, true) + CPUTiming.FetchCycles(0x204f760, 1, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f930);
                // Reads the word at 0x21A4820 into R1. When it is zero the code goes to L4 with R1
                // still 0, which selects the four-byte scan, and a nonzero value is used as a
                // 1-based column number.
                ctx.R0 = 0x21a4820;
                ctx.R1 = Loads.Word(ctx.R0);
                uint r1_8        = ctx.R1;
                ctx.Z = (r1_8 ==  0);
                if (ctx.Z) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f782, true);
                } else {
                    Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f760, 15, true) + CPUTiming.FetchCycles(0x204f780, 1, true);
                    // The cell address is 0x2132D68 + R5*100 + R1*20, which picks column R1 of row
                    // R5. Example: R5 = 1, R1 = 2 gives 0x2132D68 + 0x64 + 0x28 = 0x2132DF4.
                    ctx.R0 = 100;
                    ctx.R2 = ctx.R5;
                    uint r0_10       = ctx.R0 * ctx.R2;
                    ctx.R2 = r0_10;
                    Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f928);
                    ctx.R0 = 0x2132d68;
                    ctx.R4 = 20;
                    ctx.R0 = ctx.R0 + ctx.R2;
                    ctx.R2 = ctx.R1;
                    uint r4_2        = ctx.R4 * ctx.R2;
                    ctx.R2 = r4_2;
                    uint r3_5        = ctx.R0 + ctx.R2;
                    ctx.R2 = 20;
                    // 20 − 39 wraps to 0xFFFFFFED, so adding it subtracts 19. R1*20 − 19 equals
                    // (R1−1)*20 + 1, which is byte 1 of the 20-byte cell for column R1−1. In the
                    // example the byte read is at 0x2132DE1.
                    ctx.R2 = ctx.R2 - 39;
                    // The byte is sign-extended: 0xFF becomes 0xFFFFFFFF and 0x05 stays 5.
                    ctx.R3 = (uint)(sbyte)Memory.Read8(r3_5 + ctx.R2);
                    // 20 − 21 gives 0xFFFFFFFF. Only a stored byte of 0xFF matches and sends
                    // execution to L27, and any other value falls through to L4.
                    ctx.R2 = 20;
                    ctx.R2 = ctx.R2 - 21;
                    uint r3_6        = ctx.R3 - ctx.R2;
                    ctx.Z = (r3_6 ==  0);
                    if (ctx.Z) {
                        Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f856, true);
                        goto L27;
                    }
                }
                // L4 is reached with Z taken from R1. A nonzero column number goes to L8 for a
                // single lookup, and zero runs the four-byte scan below.
                L4:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f780, 2, true);
                uint r1_9        = ctx.R1;
                ctx.Z = (r1_9 ==  0);
                if (!ctx.Z) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f7a2, true);
                    goto L8;
                }
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f780, 1, true);
                // R4 indexes the four signed bytes at 0x219F804. Each byte that is not −1 is
                // passed to FUN_0203D5BC and the result is added to R6. Example: bytes 3, −1, 5,
                // −1 make two calls, and R6 grows by both results.
                ctx.R4 = 0;
                L5:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f780, 6, true);
                // Each pass of the scan is a block of its own, so events can run between
                // iterations.
                Recomp.NoteBlock(ctx, 0x204f788);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x204f788);
                }
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f934);
                ctx.R0 = 0x219f804;
                ctx.R1 = 0;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                // ~0 is 0xFFFFFFFF, the sign-extended form of a stored 0xFF.
                ctx.R1 = ~ctx.R1;
                uint r0_11       = ctx.R0;
                uint r1_10       = ctx.R1;
                uint r0_12       = r0_11 - r1_10;
                ctx.N = (r0_12 &  1u<<31) != 0;
                ctx.Z = (r0_12 ==  0);
                ctx.C = r0_11 >= r1_10;
                ctx.V = ((r0_11 ^ r1_10) & (r0_11 ^ r0_12)) >> 31 != 0;
                // Equal to −1 means the slot is skipped: L7 advances the counter without a call.
                if (ctx.Z) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f79a, true);
                    goto L7;
                }
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f780, 2, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203d5bc, true);
                ctx.R14 = 0x204f799;
                Recomp.PushActiveCall(0x204f798);
                Funcs.FUN_0203D5BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f798)) return ;
                L6:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f780, 1, true);
                // The callee's R0 is added to the running total in R6, which started as the
                // routine's incoming R0.
                ctx.R6 = ctx.R6 + ctx.R0;
                L7:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f780, 3, true);
                // After the increment R4 is compared with 4. N different from V means signed R4 <
                // 4, so the passes use R4 = 0, 1, 2 and 3.
                ctx.R4 = ctx.R4 + 1;
                uint r4_3        = ctx.R4;
                uint r0_13       = 4;
                uint r0_14       = r4_3 - r0_13;
                ctx.N = (r0_14 &  1u<<31) != 0;
                ctx.Z = (r0_14 ==  0);
                ctx.C = r4_3 >= r0_13;
                ctx.V = ((r4_3 ^ r0_13) & (r4_3 ^ r0_14)) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f788, true);
                    goto L5;
                }
                // When the scan finishes it jumps past L8, so R6 keeps the accumulated sum.
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7a0, 1, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f7be, true);
                goto L10;
                // Single lookup for a nonzero column number in R1. It reads the same byte the
                // check before L4 tested, byte 1 of the cell for column R1−1 in row R5, because R1
                // + (20 − 39) = R1 − 19.
                L8:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7a0, 13, true);
                ctx.R0 = 100;
                ctx.R4 = ctx.R5;
                uint r4_4        = ctx.R0 * ctx.R4;
                ctx.R4 = r4_4;
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f928);
                ctx.R3 = 0x2132d68;
                ctx.R2 = ctx.R1;
                ctx.R0 = 20;
                uint r2_4        = ctx.R0 * ctx.R2;
                ctx.R2 = r2_4;
                // R1 becomes 0x2132D68 + R5*100 + column*20, and R0 = −19 is then added as the
                // byte offset.
                ctx.R1 = ctx.R3 + ctx.R4;
                ctx.R1 = ctx.R2 + ctx.R1;
                uint r0_15       = ctx.R0;
                uint r0_16       = 39;
                uint r0_17       = r0_15 - r0_16;
                ctx.N = (r0_17 &  1u<<31) != 0;
                ctx.Z = (r0_17 ==  0);
                ctx.C = r0_15 >= r0_16;
                ctx.V = ((r0_15 ^ r0_16) & (r0_15 ^ r0_17)) >> 31 != 0;
                ctx.R0 = r0_17;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203d5bc, true);
                ctx.R14 = 0x204f7bd;
                Recomp.PushActiveCall(0x204f7bc);
                Funcs.FUN_0203D5BC(ctx);
                Recomp.PopActiveCall();
                // This path replaces R6 with the result of FUN_0203D5BC rather than adding to it.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f7bc)) return ;
                L9:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7a0, 1, true);
                uint r0_18       = ctx.R0;
                uint r1_11       = 0;
                uint r0_19       = r0_18 + r1_11;
                ctx.N = (r0_19 &  1u<<31) != 0;
                ctx.Z = (r0_19 ==  0);
                ctx.C = r0_19 < r0_18;
                ctx.V = ((r0_18 ^ r0_19) & (r1_11 ^ r0_19)) >> 31 != 0;
                ctx.R6 = r0_19;
                // Both the scan and the single lookup meet here with the value to compare held in
                // R6.
                L10:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7a0, 1, true) + CPUTiming.FetchCycles(0x204f7c0, 2, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f938);
                ctx.R0 = 0xe166a5fa;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c0d8, true);
                ctx.R14 = 0x204f7c5;
                Recomp.PushActiveCall(0x204f7c4);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f7c4)) return ;
                L11:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7c0, 2, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x2075834, true);
                ctx.R14 = 0x204f7c9;
                Recomp.PushActiveCall(0x204f7c8);
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f7c8)) return ;
                L12:;
                // FUN_02075834's R0 is compared with R6 as unsigned values. C set means R0 >= R6
                // and leads to L16. Example: R0 = 50, R6 = 30 goes to L16, and R0 = 10, R6 = 30
                // falls through.
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7c0, 2, true);
                uint r0_20       = ctx.R0;
                uint r1_12       = ctx.R6;
                uint r0_21       = r0_20 - r1_12;
                ctx.N = (r0_21 &  1u<<31) != 0;
                ctx.Z = (r0_21 ==  0);
                ctx.C = r0_20 >= r1_12;
                ctx.V = ((r0_20 ^ r1_12) & (r0_20 ^ r0_21)) >> 31 != 0;
                if (ctx.C) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f7dc, true);
                    goto L16;
                }
                // On the shorter path FUN_0203C160 and then FUN_0203C2F8 are called. A result
                // other than 2 repeats the round from L1, and a result of 2 leaves through L15.
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7c0, 3, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f93c);
                ctx.R0 = 0x2a9e1f27;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c160, true);
                ctx.R14 = 0x204f7d3;
                Recomp.PushActiveCall(0x204f7d2);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f7d2)) return ;
                L13:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7c0, 2, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c2f8, true);
                ctx.R14 = 0x204f7d7;
                Recomp.PushActiveCall(0x204f7d6);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f7d6)) return ;
                L14:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7c0, 2, true);
                uint r0_22       = ctx.R0;
                uint r0_23       = 2;
                uint r0_24       = r0_22 - r0_23;
                ctx.N = (r0_24 &  1u<<31) != 0;
                ctx.Z = (r0_24 ==  0);
                ctx.C = r0_22 >= r0_23;
                ctx.V = ((r0_22 ^ r0_23) & (r0_22 ^ r0_24)) >> 31 != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f744, true);
                    goto L1;
                }
                // L15 is a shared exit: a negative R5, R7 <= 0, or a result of 2 all arrive here
                // and go on to L46.
                L15:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7c0, 1, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f914, true);
                goto L46;
                // Taken when FUN_02075834 returned at least R6.
                L16:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7c0, 2, true) + CPUTiming.FetchCycles(0x204f7e0, 1, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f940);
                ctx.R0 = 0x9661956c;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c0d8, true);
                ctx.R14 = 0x204f7e3;
                Recomp.PushActiveCall(0x204f7e2);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f7e2)) return ;
                L17:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7e0, 3, true);
                // R0 = 0 − R6 is passed to FUN_02075840. Example: R6 = 30 gives 0xFFFFFFE2. C is
                // set only when R6 is 0.
                uint r6_2        = ctx.R6;
                uint r1_13       = 0;
                uint r0_25       = 0 - r6_2;
                ctx.N = (r0_25 &  1u<<31) != 0;
                ctx.Z = (r0_25 ==  0);
                ctx.C = r1_13 >= r6_2;
                ctx.V = ((r1_13 ^ r6_2) & (r1_13 ^ r0_25)) >> 31 != 0;
                ctx.R0 = r0_25;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x2075840, true);
                ctx.R14 = 0x204f7e9;
                Recomp.PushActiveCall(0x204f7e8);
                Funcs.FUN_02075840(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f7e8)) return ;
                L18:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7e0, 4, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f930);
                // The word at 0x21A4820 is read again, since the calls above may have changed it.
                // Zero sets R2 = −1 and goes to L20, which lands on the clearing loops, and a
                // nonzero value goes to L19.
                ctx.R0 = 0x21a4820;
                ctx.R1 = Loads.Word(ctx.R0);
                uint r1_14       = ctx.R1;
                ctx.Z = (r1_14 ==  0);
                if (!ctx.Z) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f7f6, true);
                } else {
                    Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7e0, 3, true);
                    ctx.R2 = 0;
                    ctx.R2 = ~ctx.R2;
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f80a, true);
                    goto L20;
                }
                // Looks up the same byte as before, this time through base 0x2132D69 (one past the
                // table start) plus R5*100 plus (R1−1)*20. Example: R5 = 1, R1 = 2 gives 0x2132D69
                // + 0x64 + 0x14 = 0x2132DE1, the address checked earlier.
                L19:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f7e0, 5, true) + CPUTiming.FetchCycles(0x204f800, 5, true);
                ctx.R1 = ctx.R1 - 1;
                ctx.R0 = 100;
                ctx.R4 = ctx.R5;
                uint r4_5        = ctx.R0 * ctx.R4;
                ctx.R4 = r4_5;
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f944);
                ctx.R3 = 0x2132d69;
                ctx.R0 = 20;
                ctx.R2 = ctx.R1;
                uint r2_5        = ctx.R0 * ctx.R2;
                ctx.R2 = r2_5;
                ctx.R0 = ctx.R3 + ctx.R4;
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
                // R2 is compared with −1. Any other value skips the clearing loops and goes to
                // L24, and −1 clears.
                L20:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f800, 4, true);
                ctx.R0 = 0;
                ctx.R0 = ~ctx.R0;
                uint r0_26       = ctx.R2 - ctx.R0;
                ctx.Z = (r0_26 ==  0);
                if (!ctx.Z) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f83e, true);
                    goto L24;
                }
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f800, 2, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f934);
                // The outer loop walks R3 = 0..3 over the signed bytes at 0x219F804, keeping the
                // table address in R6 for the inner loop.
                ctx.R6 = 0x219f804;
                ctx.R3 = 0;
                L21:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f800, 3, true);
                Recomp.NoteBlock(ctx, 0x204f816);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x204f816);
                }
                // A negative byte fails the signed test R4 >= 0 (N different from V) and skips to
                // L23, so −1 entries leave nothing cleared.
                ctx.R4 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R3);
                uint r4_6        = ctx.R4;
                uint r0_27       = 0;
                uint r0_28       = r4_6 - r0_27;
                ctx.N = (r0_28 &  1u<<31) != 0;
                ctx.V = ((r4_6 ^ r0_27) & (r4_6 ^ r0_28)) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f838, true);
                    goto L23;
                }
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f800, 2, true) + CPUTiming.FetchCycles(0x204f820, 4, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f948);
                // 0x256 (598) is the size of one block in the 0x21A1B8C table. L27 uses the same
                // 598 in decimal, so both paths index the same blocks.
                ctx.R0 = 0x256;
                ctx.R1 = ctx.R4;
                uint r0_29       = ctx.R0 * ctx.R1;
                ctx.R1 = r0_29;
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f94c);
                ctx.R0 = 0x21a1b8c;
                ctx.R4 = 0;
                // R5 is the start of block b. Example: b = 2 gives 0x21A1B8C + 0x4AC = 0x21A2038.
                ctx.R5 = ctx.R0 + ctx.R1;
                L22:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f820, 8, true);
                Recomp.NoteBlock(ctx, 0x204f828);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x204f828);
                }
                // The address comes from R4 before it is incremented, so indexes 0 through 8 are
                // all written. Each store clears the byte at offset 0x1A of one 20-byte record.
                // For block 0x21A2038 the first store goes to 0x21A2052.
                ctx.R0 = 20;
                uint r4_7        = ctx.R4 * ctx.R0;
                ctx.R0 = r4_7;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = 0;
                ctx.R4 = ctx.R4 + 1;
                Memory.Write8(ctx.R1+0x1a, (byte)ctx.R0);
                uint r4_8        = ctx.R4;
                uint r0_30       = 9;
                uint r0_31       = r4_8 - r0_30;
                ctx.N = (r0_31 &  1u<<31) != 0;
                ctx.V = ((r4_8 ^ r0_30) & (r4_8 ^ r0_31)) >> 31 != 0;
                // Signed R4 < 9 keeps looping, which gives nine records per block.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f828, true);
                    goto L22;
                }
                L23:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f820, 3, true);
                ctx.R3 = ctx.R3 + 1;
                uint r3_7        = ctx.R3;
                uint r0_32       = 4;
                uint r0_33       = r3_7 - r0_32;
                ctx.N = (r0_33 &  1u<<31) != 0;
                ctx.V = ((r3_7 ^ r0_32) & (r3_7 ^ r0_33)) >> 31 != 0;
                // Signed R3 < 4 moves on to the next byte at 0x219F804, so at most four blocks are
                // cleared.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f816, true);
                    goto L21;
                }
                // Path that skips L27: FUN_02040C80 is called with R0 = 0x2132D68 and R1 = R7,
                // then FUN_0203C0D8 with a constant. The halfword 1 is then stored and the final
                // call at L47 is made.
                L24:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f820, 1, true) + CPUTiming.FetchCycles(0x204f840, 3, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f928);
                ctx.R0 = 0x2132d68;
                uint r0_34       = ctx.R7;
                uint r1_15       = 0;
                uint r1_16       = r0_34 + r1_15;
                ctx.N = (r1_16 &  1u<<31) != 0;
                ctx.Z = (r1_16 ==  0);
                ctx.C = r1_16 < r0_34;
                ctx.V = ((r0_34 ^ r1_16) & (r1_15 ^ r1_16)) >> 31 != 0;
                ctx.R1 = r1_16;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x2040c80, true);
                ctx.R14 = 0x204f847;
                Recomp.PushActiveCall(0x204f846);
                Funcs.FUN_02040C80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f846)) return ;
                L25:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f840, 3, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f950);
                ctx.R0 = 0xc4907e0b;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c0d8, true);
                ctx.R14 = 0x204f84d;
                Recomp.PushActiveCall(0x204f84c);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f84c)) return ;
                L26:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f840, 5, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f954);
                ctx.R0 = 0x20fcdec;
                uint r1_17       = 1;
                ctx.N = (r1_17 &  1u<<31) != 0;
                ctx.Z = (r1_17 ==  0);
                ctx.R1 = r1_17;
                // Stores the halfword 1 at 0x20FCDEE (0x20FCDEC + 2).
                Memory.Write16(ctx.R0+2, (ushort)ctx.R1);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f958);
                // The R0 chosen here is what FUN_0203C0D8 receives at L47. L39's exit path loads
                // the same value, and L46 loads a different one.
                ctx.R0 = 0xb3974e9d;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f91c, true);
                goto L47;
                // Reached only from the −1 test before L4, so R0 still holds the row start
                // 0x2132D68 + R5*100 and R4 is 20. R5 becomes the cell for column R1−1. Example:
                // R5 = 1, R1 = 2 gives 0x2132DCC + 20 = 0x2132DE0.
                L27:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f840, 5, true) + CPUTiming.FetchCycles(0x204f860, 16, true);
                ctx.R1 = ctx.R1 - 1;
                ctx.R2 = ctx.R1;
                uint r2_6        = ctx.R4 * ctx.R2;
                ctx.R2 = r2_6;
                ctx.R5 = ctx.R0 + ctx.R2;
                ctx.R1 = 2;
                // The signed byte at cell+2 selects a 598-byte block of 0x21A1B8C, and R2 becomes
                // that block's start plus 20.
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R1);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f948);
                ctx.R1 = 598;
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f94c);
                ctx.R0 = 0x21a1b8c;
                uint r2_7        = ctx.R2 * ctx.R1;
                ctx.R1 = r2_7;
                ctx.R2 = ctx.R0 + ctx.R1;
                ctx.R0 = 4;
                // The signed halfword at cell+4, times 20, gives the record offset, and the record
                // address is stored at SP+4 for use after the next calls.
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R2 = ctx.R2 + 20;
                ctx.R1 = ctx.R0;
                uint r1_18       = ctx.R4 * ctx.R1;
                ctx.R1 = r1_18;
                uint r2_8        = ctx.R2;
                uint r1_19       = ctx.R1;
                uint r0_35       = r2_8 + r1_19;
                ctx.N = (r0_35 &  1u<<31) != 0;
                ctx.Z = (r0_35 ==  0);
                ctx.C = r0_35 < r2_8;
                ctx.V = ((r2_8 ^ r0_35) & (r1_19 ^ r0_35)) >> 31 != 0;
                ctx.R0 = r0_35;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // The unsigned halfword at the record's start goes in R1, and R0 = SP+8 is the
                // local buffer passed to FUN_0203C8C0.
                ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
                ctx.R0 = ctx.R13 + 8;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c8c0, true);
                ctx.R14 = 0x204f881;
                Recomp.PushActiveCall(0x204f880);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f880)) return ;
                // The signed byte at cell+10, times 4, indexes the four words copied to SP+0x18. A
                // byte value from 0 to 3 picks one of them. Example: 3 reads the word at SP+0x24
                // into R4.
                L28:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f880, 8, true);
                ctx.R0 = 10;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
                uint r0_36       = ctx.R0 << 2;
                ctx.N = (r0_36 &  1u<<31) != 0;
                ctx.Z = (r0_36 ==  0);
                // C takes bit 30 of the value before the shift, the last bit shifted out by a left
                // shift of 2.
                ctx.C = (ctx.R0 & 1u<<30) != 0;
                ctx.R1 = r0_36;
                ctx.R0 = ctx.R13 + 0x18;
                ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
                // The same SP+8 buffer that FUN_0203C8C0 received is passed to FUN_020750A0.
                ctx.R0 = ctx.R13 + 8;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x20750a0, true);
                ctx.R14 = 0x204f891;
                Recomp.PushActiveCall(0x204f890);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f890)) return ;
                L29:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f880, 4, true);
                // FUN_020750A0's result moves to R1 and R0 becomes 10 for FUN_02025A28.
                uint r0_37       = ctx.R0;
                uint r1_20       = 0;
                uint r0_38       = r0_37 + r1_20;
                ctx.C = r0_38 < r0_37;
                ctx.V = ((r0_37 ^ r0_38) & (r1_20 ^ r0_38)) >> 31 != 0;
                ctx.R1 = r0_38;
                uint r0_39       = 10;
                ctx.N = (r0_39 &  1u<<31) != 0;
                ctx.Z = (r0_39 ==  0);
                ctx.R0 = r0_39;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x2025a28, true);
                ctx.R14 = 0x204f899;
                Recomp.PushActiveCall(0x204f898);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f898)) return ;
                L30:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f880, 4, true);
                // FUN_02025A68 gets R0 = 12 and R1 = the word chosen from the copied table.
                ctx.R0 = 12;
                uint r0_40       = ctx.R4;
                uint r1_21       = 0;
                uint r1_22       = r0_40 + r1_21;
                ctx.N = (r1_22 &  1u<<31) != 0;
                ctx.Z = (r1_22 ==  0);
                ctx.C = r1_22 < r0_40;
                ctx.V = ((r0_40 ^ r1_22) & (r1_21 ^ r1_22)) >> 31 != 0;
                ctx.R1 = r1_22;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x2025a68, true);
                ctx.R14 = 0x204f8a1;
                Recomp.PushActiveCall(0x204f8a0);
                Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f8a0)) return ;
                L31:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8a0, 3, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f95c);
                ctx.R0 = 0xc3fdba12;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c160, true);
                ctx.R14 = 0x204f8a7;
                Recomp.PushActiveCall(0x204f8a6);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f8a6)) return ;
                L32:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8a0, 2, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c2f8, true);
                ctx.R14 = 0x204f8ab;
                Recomp.PushActiveCall(0x204f8aa);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f8aa)) return ;
                L33:;
                // After FUN_0203C2F8 this test runs the other way round from L14: a result of 2
                // repeats the round from L1, and anything else goes on to L34.
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8a0, 2, true);
                uint r0_41       = ctx.R0;
                uint r0_42       = 2;
                uint r0_43       = r0_41 - r0_42;
                ctx.N = (r0_43 &  1u<<31) != 0;
                ctx.Z = (r0_43 ==  0);
                ctx.C = r0_41 >= r0_42;
                ctx.V = ((r0_41 ^ r0_42) & (r0_41 ^ r0_43)) >> 31 != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f8b0, true);
                } else {
                    Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8a0, 1, true);
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f744, true);
                    goto L1;
                }
                L34:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8a0, 2, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x2075834, true);
                ctx.R14 = 0x204f8b5;
                Recomp.PushActiveCall(0x204f8b4);
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f8b4)) return ;
                L35:;
                // The unsigned compare is against R4, the chosen table word. Below it (C clear)
                // goes to L43, and otherwise the stored state is updated below.
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8a0, 2, true);
                uint r0_44       = ctx.R0;
                uint r1_23       = ctx.R4;
                uint r0_45       = r0_44 - r1_23;
                ctx.N = (r0_45 &  1u<<31) != 0;
                ctx.Z = (r0_45 ==  0);
                ctx.C = r0_44 >= r1_23;
                ctx.V = ((r0_44 ^ r1_23) & (r0_44 ^ r0_45)) >> 31 != 0;
                if (!ctx.C) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f904, true);
                    goto L43;
                }
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8a0, 3, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f940);
                ctx.R0 = 0x9661956c;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c0d8, true);
                ctx.R14 = 0x204f8bf;
                Recomp.PushActiveCall(0x204f8be);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f8be)) return ;
                L36:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8a0, 1, true) + CPUTiming.FetchCycles(0x204f8c0, 15, true);
                // Gets back the record address saved at SP+4 and clears its byte at offset 6. The
                // byte at cell+10 is then set to 1.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = 0;
                Memory.Write8(ctx.R0+6, (byte)ctx.R1);
                ctx.R0 = 1;
                Memory.Write8(ctx.R5+0xa, (byte)ctx.R0);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f960);
                // R5 is reused for 0x21324D0 only after the cell write above, since that write
                // still needs R5 as the cell address.
                ctx.R5 = 0x21324d0;
                ctx.R2 = 0;
                ctx.R0 = Loads.Word(ctx.R5 + 0x1c);
                ctx.R3 = 0x10;
                // The word at 0x21324EC is decremented and stored back. Example: 5 becomes 4.
                uint r0_46       = ctx.R0;
                uint r1_24       = 1;
                uint r0_47       = r0_46 - r1_24;
                ctx.C = r0_46 >= r1_24;
                ctx.V = ((r0_46 ^ r1_24) & (r0_46 ^ r0_47)) >> 31 != 0;
                ctx.R0 = r0_47;
                Memory.Write32(ctx.R5+0x1c, ctx.R0);
                ctx.R0 = 0;
                // The zero is stored at [SP], the word at the top of the stack when FUN_020CCAA0
                // is entered. Its register arguments are R0 = 0x43, R1 = 0, R2 = 0 and R3 = 0x10.
                Memory.Write32(ctx.R13, ctx.R0);
                uint r0_48       = 0x43;
                ctx.N = (r0_48 &  1u<<31) != 0;
                ctx.Z = (r0_48 ==  0);
                ctx.R0 = r0_48;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x20ccaa0, true);
                ctx.R14 = 0x204f8df;
                Recomp.PushActiveCall(0x204f8de);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f8de)) return ;
                L37:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8c0, 1, true) + CPUTiming.FetchCycles(0x204f8e0, 2, true);
                // R0 = 0 − R4 is passed to FUN_02075840, the same negation L17 does with R6.
                uint r0_49       = ctx.R4;
                uint r2_9        = 0;
                uint r0_50       = r2_9 - r0_49;
                ctx.N = (r0_50 &  1u<<31) != 0;
                ctx.Z = (r0_50 ==  0);
                ctx.C = r2_9 >= r0_49;
                ctx.V = ((r2_9 ^ r0_49) & (r2_9 ^ r0_50)) >> 31 != 0;
                ctx.R0 = r0_50;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x2075840, true);
                ctx.R14 = 0x204f8e5;
                Recomp.PushActiveCall(0x204f8e4);
                Funcs.FUN_02075840(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f8e4)) return ;
                L38:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8e0, 3, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f964);
                ctx.R0 = 0x2df3db3e;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c0d8, true);
                ctx.R14 = 0x204f8eb;
                Recomp.PushActiveCall(0x204f8ea);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f8ea)) return ;
                L39:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8e0, 3, true);
                // The counter at 0x21324EC is read again because the calls have overwritten R0. A
                // value above zero in signed terms (Z clear and N equal to V) goes to L40. Zero or
                // below ends through L47.
                ctx.R0 = Loads.Word(ctx.R5 + 0x1c);
                uint r2_10       = ctx.R0;
                uint r2_11       = 0;
                uint r2_12       = r2_10 - r2_11;
                ctx.N = (r2_12 &  1u<<31) != 0;
                ctx.Z = (r2_12 ==  0);
                ctx.C = r2_10 >= r2_11;
                ctx.V = ((r2_10 ^ r2_11) & (r2_10 ^ r2_12)) >> 31 != 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f8f4, true);
                } else {
                    Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8e0, 2, true);
                    Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f958);
                    ctx.R0 = 0xb3974e9d;
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f91c, true);
                    goto L47;
                }
                L40:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8e0, 3, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f968);
                ctx.R0 = 0x5af4eba8;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c160, true);
                ctx.R14 = 0x204f8fb;
                Recomp.PushActiveCall(0x204f8fa);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f8fa)) return ;
                L41:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8e0, 2, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c2f8, true);
                ctx.R14 = 0x204f8ff;
                Recomp.PushActiveCall(0x204f8fe);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f8fe)) return ;
                L42:;
                // A result of 2 leaves through L46, and any other result repeats the round from
                // L1.
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f8e0, 1, true) + CPUTiming.FetchCycles(0x204f900, 1, true);
                uint r0_51       = ctx.R0;
                uint r0_52       = 2;
                uint r0_53       = r0_51 - r0_52;
                ctx.N = (r0_53 &  1u<<31) != 0;
                ctx.Z = (r0_53 ==  0);
                ctx.C = r0_51 >= r0_52;
                ctx.V = ((r0_51 ^ r0_52) & (r0_51 ^ r0_53)) >> 31 != 0;
                if (ctx.Z) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f914, true);
                    goto L46;
                }
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f900, 1, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f744, true);
                goto L1;
                // Taken when FUN_02075834 returned less than the chosen table word.
                L43:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f900, 3, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f96c);
                ctx.R0 = 0xb4fa8a84;
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c160, true);
                ctx.R14 = 0x204f90b;
                Recomp.PushActiveCall(0x204f90a);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f90a)) return ;
                L44:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f900, 2, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c2f8, true);
                ctx.R14 = 0x204f90f;
                Recomp.PushActiveCall(0x204f90e);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f90e)) return ;
                L45:;
                // The same rule as at L42: a result of 2 leads to L46 and the final call, and
                // anything else goes back to L1.
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f900, 2, true);
                uint r0_54       = ctx.R0;
                uint r0_55       = 2;
                uint r0_56       = r0_54 - r0_55;
                ctx.N = (r0_56 &  1u<<31) != 0;
                ctx.Z = (r0_56 ==  0);
                ctx.C = r0_54 >= r0_55;
                ctx.V = ((r0_54 ^ r0_55) & (r0_54 ^ r0_56)) >> 31 != 0;
                if (ctx.Z) {
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f914, true);
                } else {
                    Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f900, 1, true);
                    Scheduler.Cycles +=      CPUTiming.JumpCycles(0x204f744, true);
                    goto L1;
                }
                // Stores the halfword 1 at 0x20FCDEE, as the L24 path does, but loads a different
                // constant into R0 for the final call.
                L46:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f900, 4, true);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f954);
                ctx.R0 = 0x20fcdec;
                uint r1_25       = 1;
                ctx.N = (r1_25 &  1u<<31) != 0;
                ctx.Z = (r1_25 ==  0);
                ctx.R1 = r1_25;
                Memory.Write16(ctx.R0+2, (ushort)ctx.R1);
                Scheduler.Cycles +=      CPUTiming.ReadWordCycles(0x204f970);
                ctx.R0 = 0xe8d0e9d1;
                // Final call, shared by three exits: the L24 path, the counter-at-zero path after
                // L39, and L46. Each sets R0 before jumping here.
                L47:;
                Scheduler.Cycles +=      CPUTiming.FetchCycles(0x204f900, 2, true);
                Scheduler.Cycles +=      CPUTiming.JumpCycles(0x203c0d8, true);
                ctx.R14 = 0x204f921;
                Recomp.PushActiveCall(0x204f920);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204f920)) return ;
                L48:;
                // Epilogue: SP rises by 0x28 to the saved registers, six words are read back, and
                // SP rises by a further 0x18 to its value on entry.
                Scheduler.Cycles +=      1 + CPUTiming.FetchCycles(0x204f920, 2, true);
                ctx.R13 = ctx.R13 + 0x28;
                uint r13_1        = ctx.R13;
                uint r9_7        = r13_1;
                ctx.R3 = Memory.Read32(r9_7);
                ctx.R4 = Memory.Read32(r9_7+0x4);
                ctx.R5 = Memory.Read32(r9_7+0x8);
                ctx.R6 = Memory.Read32(r9_7+0xc);
                ctx.R7 = Memory.Read32(r9_7+0x10);
                // The popped LR stays in a local, r14. It decides the continuation and is not
                // written back to ctx.R14.
                uint r14        = Memory.Read32(r9_7+0x14);
                Scheduler.Cycles -=      CPUTiming.SequentialSaving(r9_7, 6, false);
                ctx.R13 = r13_1 + 0x18;
                // Bit 0 of the return address selects Thumb or ARM timing for the jump charge.
                Scheduler.Cycles +=      CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
                // When the popped address, with bit 0 cleared, equals the entry LR, only the CPSR
                // update below runs. Any other address goes through the nested range checks, which
                // narrow it down to one switch. A match jumps straight to that label and skips the
                // prologue.
                if ((r14 & ~(uint)1) != rt) {
                    uint r15_18       = r14 & ~(uint)1;
                    if (r15_18 <= 0x204f80a) {
                        if (r15_18 <= 0x204f7a2) {
                            if (r15_18 <= 0x204f782) {
                                switch (r15_18) {
                                case 0x204f744:
                                    goto L1;
                                case 0x204f782:
                                    goto L4;
                                }
                            } else {
                                switch (r15_18) {
                                case 0x204f788:
                                    goto L5;
                                case 0x204f79a:
                                    goto L7;
                                case 0x204f7a2:
                                    goto L8;
                                }
                            }
                        } else if (r15_18 <= 0x204f7da) {
                            switch (r15_18) {
                            case 0x204f7be:
                                goto L10;
                            case 0x204f7da:
                                goto L15;
                            }
                        } else {
                            switch (r15_18) {
                            case 0x204f7dc:
                                goto L16;
                            case 0x204f7f6:
                                goto L19;
                            case 0x204f80a:
                                goto L20;
                            }
                        }
                    } else if (r15_18 <= 0x204f856) {
                        if (r15_18 <= 0x204f828) {
                            switch (r15_18) {
                            case 0x204f816:
                                goto L21;
                            case 0x204f828:
                                goto L22;
                            }
                        } else {
                            switch (r15_18) {
                            case 0x204f838:
                                goto L23;
                            case 0x204f83e:
                                goto L24;
                            case 0x204f856:
                                goto L27;
                            }
                        }
                    } else if (r15_18 <= 0x204f8f4) {
                        switch (r15_18) {
                        case 0x204f8b0:
                            goto L34;
                        case 0x204f8f4:
                            goto L40;
                        }
                    } else {
                        switch (r15_18) {
                        case 0x204f904:
                            goto L43;
                        case 0x204f914:
                            goto L46;
                        case 0x204f91c:
                            goto L47;
                        }
                    }
                    // Unsigned wrap turns this into a range test from 0x204F726 up to, but not
                    // including, 0x204F974 (590 = 0x24E). Example: 0x204F800 gives 0xDA, which is
                    // below 590 and throws. 0x2000000 wraps to a huge value and falls through.
                    if (r15_18-(uint)0x204f726<590) {
                        throw Recomp.JumpError("FUN_0204F724", 0x204f922, r14);
                    }
                    // ctx.R14 is read before IndirectJump runs and then passed to TailJump
                    // together with rt.
                    uint r14_1        = ctx.R14;
                    Recomp.IndirectJump(ctx, r14);
                    Recomp.TailJump(ctx, r14_1, rt);
                }
                // The value written is the old CPSR with bit 5, the Thumb state bit, replaced by
                // bit 0 of the popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x000020U | (r14 & 1) << 5, 0xff);
            }
        }
    }
}
