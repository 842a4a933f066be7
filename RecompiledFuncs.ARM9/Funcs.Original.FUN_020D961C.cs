/*
 * Runs the Thumb routine at guest address 0x020D961C against the register file in ctx, emulated
 * memory and the shared cycle scheduler, and returns a status code in R0. It pushes R3–R6 and LR,
 * reserves a 148-byte frame and passes three frame addresses to FUN_020D9298. The result of that
 * call and the frame words it leaves behind choose one of several paths. Each path stores values
 * at 0x0227E184 and 0x02121820, runs a fixed sequence of helpers and pops the saved registers.
 * Every call is followed by a block label, so a pending resume or an unwind can re-enter or leave
 * the method between calls. Cycle costs are charged block by block.
 */
using static LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// No argument register is read before it is overwritten, so only R13 (stack pointer)
            /// and R14 (return address) matter from the caller. The result leaves in R0, which is
            /// -2, -1, 0, 1 or 2 along the shown paths. R3–R6 are restored from the stack before
            /// the method returns.
            /// </summary>
            public static void FUN_020D961C(RecompContext ctx) {
                NoteEntry(0x020D961C);
                // Bit 0 of R14 marks a Thumb return. Clearing it gives the address the epilogue
                // compares against the popped LR to recognise an ordinary return; for example, R14
                // = 0x02001235 gives 0x02001234.
                uint returnAddress = ctx.R14 & ~1u;
                // When a resume is pending, each listed address is offered to TakePendingResume in
                // turn, and the first one it accepts is jumped to directly, skipping the prologue
                // and the stack setup. Every listed address is a label that follows a call or
                // heads a loop. If none is accepted, execution falls through to a normal entry.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020D962E)) goto block_020D962E;
                    if (TakePendingResume(0x020D9636)) goto block_020D9636;
                    if (TakePendingResume(0x020D9646)) goto block_020D9646;
                    if (TakePendingResume(0x020D9658)) goto block_020D9658;
                    if (TakePendingResume(0x020D9660)) goto block_020D9660;
                    if (TakePendingResume(0x020D9670)) goto block_020D9670;
                    if (TakePendingResume(0x020D967E)) goto block_020D967E;
                    if (TakePendingResume(0x020D9688)) goto block_020D9688;
                    if (TakePendingResume(0x020D968E)) goto block_020D968E;
                    if (TakePendingResume(0x020D9692)) goto block_020D9692;
                    if (TakePendingResume(0x020D969A)) goto block_020D969A;
                    if (TakePendingResume(0x020D969C)) goto block_020D969C;
                    if (TakePendingResume(0x020D96A0)) goto block_020D96A0;
                    if (TakePendingResume(0x020D96AA)) goto block_020D96AA;
                    if (TakePendingResume(0x020D96AE)) goto block_020D96AE;
                    if (TakePendingResume(0x020D96B4)) goto block_020D96B4;
                    if (TakePendingResume(0x020D96C8)) goto block_020D96C8;
                    if (TakePendingResume(0x020D96D4)) goto block_020D96D4;
                    if (TakePendingResume(0x020D96DC)) goto block_020D96DC;
                    if (TakePendingResume(0x020D96E0)) goto block_020D96E0;
                    if (TakePendingResume(0x020D96E4)) goto block_020D96E4;
                    if (TakePendingResume(0x020D96EA)) goto block_020D96EA;
                    if (TakePendingResume(0x020D9700)) goto block_020D9700;
                    if (TakePendingResume(0x020D9708)) goto block_020D9708;
                    if (TakePendingResume(0x020D970C)) goto block_020D970C;
                    if (TakePendingResume(0x020D9718)) goto block_020D9718;
                    if (TakePendingResume(0x020D9720)) goto block_020D9720;
                    if (TakePendingResume(0x020D9730)) goto block_020D9730;
                    if (TakePendingResume(0x020D973E)) goto block_020D973E;
                    if (TakePendingResume(0x020D9748)) goto block_020D9748;
                    if (TakePendingResume(0x020D974E)) goto block_020D974E;
                    if (TakePendingResume(0x020D9754)) goto block_020D9754;
                    if (TakePendingResume(0x020D9756)) goto block_020D9756;
                    if (TakePendingResume(0x020D9762)) goto block_020D9762;
                    if (TakePendingResume(0x020D9766)) goto block_020D9766;
                    if (TakePendingResume(0x020D9768)) goto block_020D9768;
                    if (TakePendingResume(0x020D9778)) goto block_020D9778;
                    if (TakePendingResume(0x020D9782)) goto block_020D9782;
                    if (TakePendingResume(0x020D9790)) goto block_020D9790;
                    if (TakePendingResume(0x020D9798)) goto block_020D9798;
                    if (TakePendingResume(0x020D97A0)) goto block_020D97A0;
                    if (TakePendingResume(0x020D97AE)) goto block_020D97AE;
                    if (TakePendingResume(0x020D97B6)) goto block_020D97B6;
                    if (TakePendingResume(0x020D97BE)) goto block_020D97BE;
                    if (TakePendingResume(0x020D97C8)) goto block_020D97C8;
                    if (TakePendingResume(0x020D97D2)) goto block_020D97D2;
                    if (TakePendingResume(0x020D97DC)) goto block_020D97DC;
                    if (TakePendingResume(0x020D97DE)) goto block_020D97DE;
                    if (TakePendingResume(0x020D97E8)) goto block_020D97E8;
                    if (TakePendingResume(0x020D97F0)) goto block_020D97F0;
                    if (TakePendingResume(0x020D9800)) goto block_020D9800;
                    if (TakePendingResume(0x020D980E)) goto block_020D980E;
                    if (TakePendingResume(0x020D9818)) goto block_020D9818;
                    if (TakePendingResume(0x020D981E)) goto block_020D981E;
                    if (TakePendingResume(0x020D9824)) goto block_020D9824;
                    if (TakePendingResume(0x020D9826)) goto block_020D9826;
                }
                // Cycle costs are counted as instruction fetches from 32-byte regions of the code
                // (0x020D9600 and 0x020D9620 here). Scheduler.Cycles is shared scheduler state,
                // and HandleEvents runs as soon as the total reaches Scheduler.NextEvent. The
                // check sits before the pushes, so a due event is handled before this method
                // touches the stack.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9600, 2, true) + CPUTiming.FetchCycles(0x020D9620, 7, true);
                NoteBlock(ctx, 0x020D961C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D961C);
                // Pushes R3, R4, R5, R6 and LR as five words in a full-descending layout, lowest
                // register at the lowest address. With sp = 0x02100000 they land at 0x020FFFEC,
                // 0x020FFFF0, 0x020FFFF4, 0x020FFFF8 and 0x020FFFFC. The epilogue reads them back
                // at the same offsets.
                uint sp = ctx.R13;
                uint pushBase = sp - 20;
                Memory.Write32(pushBase, ctx.R3);
                Memory.Write32(pushBase + 4, ctx.R4);
                Memory.Write32(pushBase + 8, ctx.R5);
                Memory.Write32(pushBase + 12, ctx.R6);
                Memory.Write32(pushBase + 16, ctx.R14);
                // Credits back cycles for five consecutive stores. The epilogue makes the same
                // credit for its five loads, passing false as the last argument.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
                ctx.R13 = sp - 20;
                // This opens the 148-byte frame below the pushed words. Later code reads the words
                // at sp+0, sp+4, sp+28, sp+32 and sp+36, the byte at sp+58 and the halfword at
                // sp+144. It also hands sp+8 to several helpers as a buffer, so those offsets must
                // stay inside these 148 bytes.
                ctx.R13 = ctx.R13 - 148;
                // FUN_020D9298 receives R0 = sp+4, R1 = sp and R2 = sp+32, and the words at those
                // addresses are read back after it returns. R3 = 0 is also passed.
                ctx.R0 = ctx.R13 + 4;
                ctx.R1 = ctx.R13;
                ctx.R2 = ctx.R13 + 32;
                ctx.R3 = 0;
                uint r4 = 0;
                // R4 = 0 is the zero source for the many flag-setting copies below and the value
                // for the zeroing stores. The flag writes follow a flag-setting MOV: N clear, Z
                // set.
                ctx.N = (int)r4 < 0; ctx.Z = r4 == 0; ctx.R4 = r4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9298, true);
                // Every direct call follows the same pattern. It charges jump cycles, sets LR to
                // the next instruction address with bit 0 set for Thumb, records the resume
                // address with PushActiveCall, runs the callee and pops the record.
                ctx.R14 = 0x020D962F;
                PushActiveCall(0x020D962E);
                Funcs.FUN_020D9298(ctx);
                PopActiveCall();
                // If the callee left an unwind in progress, execution continues at the next label
                // only when TryResumeAt accepts that address. Otherwise the method returns at
                // once, without popping its stack frame, and leaves the unwind to its caller.
                if (IsUnwinding && !TryResumeAt(0x020D962E)) return;
                block_020D962E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9620, 2, true);
                // FUN_020D9298's R0 chooses the path. Zero ends the method with result -2, and any
                // nonzero value continues at block_020D9636.
                uint cmp1 = ctx.R0; ctx.Z = cmp1 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9636, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9620, 2, true);
                    // Computes R0 = R4 - 2 with R4 still 0, giving 0xFFFFFFFE, which is -2 as a
                    // signed value. N is set and C is clear because 0 < 2 borrows.
                    uint lhs1 = ctx.R4, rhs1 = 2, res1 = lhs1 - rhs1;
                    ctx.N = (int)res1 < 0; ctx.Z = res1 == 0; ctx.C = lhs1 >= rhs1; ctx.V = (int)((lhs1 ^ rhs1) & (lhs1 ^ res1)) < 0;
                    ctx.R0 = res1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9826, true);
                    goto block_020D9826;
                }
                // Reached when FUN_020D9298 returned nonzero.
                block_020D9636:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9620, 5, true) + CPUTiming.FetchCycles(0x020D9640, 1, true);
                // Copies the low byte of the word at sp+4 to 0x0227E185. That is offset 1 of the
                // 0x0227E184 area, which other blocks write at offset 0 as a byte and offset 2 as
                // a halfword.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                // Charges a word read at an address just past the code, where this constant is
                // stored; the constant value itself is written inline.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D982C);
                ctx.R5 = 0x0227E184;
                Memory.Write8(ctx.R5 + 1, (byte)ctx.R0);
                // The word at sp chooses between two paths. Zero goes to block_020D9692, the long
                // path with the polling loops. Nonzero is passed in R0 to FUN_02069FC4, and the
                // path then returns 0.
                ctx.R0 = Loads.Word(ctx.R13);
                uint lhs2 = ctx.R0, rhs2 = 0, res2 = lhs2 - rhs2;
                ctx.N = (int)res2 < 0; ctx.Z = res2 == 0; ctx.C = lhs2 >= rhs2; ctx.V = (int)((lhs2 ^ rhs2) & (lhs2 ^ res2)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9692, true);
                    goto block_020D9692;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9640, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069FC4, true);
                ctx.R14 = 0x020D9647;
                PushActiveCall(0x020D9646);
                Funcs.FUN_02069FC4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9646)) return;
                block_020D9646:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9640, 9, true);
                // Stores FUN_02069FC4's R0 as a halfword at 0x0227E186. It then uses R4, still 0,
                // to clear the byte at 0x0227E184 and the word at 0x02121820.
                Memory.Write16(ctx.R5 + 2, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9830);
                ctx.R0 = 0x02121820;
                Memory.Write8(ctx.R5, (byte)ctx.R4);
                Memory.Write32(ctx.R0, ctx.R4);
                ctx.R0 = 8;
                ctx.R1 = 3;
                // Sets the arguments for FUN_02024700: R0 = 8, R1 = 3, R2 = 0. block_020D97DE
                // passes the same three values.
                uint lhs3 = ctx.R4, rhs3 = 0, res3 = lhs3 + rhs3;
                ctx.N = (int)res3 < 0; ctx.Z = res3 == 0; ctx.C = res3 < lhs3; ctx.V = (int)((lhs3 ^ res3) & (rhs3 ^ res3)) < 0;
                ctx.R2 = res3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
                ctx.R14 = 0x020D9659;
                PushActiveCall(0x020D9658);
                Funcs.FUN_02024700(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9658)) return;
                block_020D9658:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9640, 4, true);
                // FUN_0205ED48 receives R0 = 1 and R1 = 0, the same arguments it gets in both
                // closing sequences further down.
                ctx.R0 = 1;
                uint lhs4 = ctx.R4, rhs4 = 0, res4 = lhs4 + rhs4;
                ctx.N = (int)res4 < 0; ctx.Z = res4 == 0; ctx.C = res4 < lhs4; ctx.V = (int)((lhs4 ^ res4) & (rhs4 ^ res4)) < 0;
                ctx.R1 = res4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED48, true);
                ctx.R14 = 0x020D9661;
                PushActiveCall(0x020D9660);
                Funcs.FUN_0205ED48(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9660)) return;
                block_020D9660:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9660, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9834);
                // Builds R0 = (word at 0x0219E1EC) + (33 << 4) = that word + 528 (0x210). For
                // example, 0x02300000 gives 0x02300210. R1 = 0 goes with it to FUN_0206A638. The
                // same computation repeats at block_020D9720 and block_020D97F0.
                ctx.R0 = 0x0219E1EC;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 33;
                ctx.R0 = ctx.R0 << 4;
                ctx.R0 = ctx.R1 + ctx.R0;
                uint lhs5 = ctx.R4, rhs5 = 0, res5 = lhs5 + rhs5;
                ctx.N = (int)res5 < 0; ctx.Z = res5 == 0; ctx.C = res5 < lhs5; ctx.V = (int)((lhs5 ^ res5) & (rhs5 ^ res5)) < 0;
                ctx.R1 = res5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
                ctx.R14 = 0x020D9671;
                PushActiveCall(0x020D9670);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9670)) return;
                block_020D9670:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9660, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9838);
                // R5 holds base 0x02121CF4 for the table dispatch and the FUN_02025118 argument.
                // This path takes its result from R4 rather than R5, so R5 can be reused here.
                ctx.R5 = 0x02121CF4;
                uint lhs6 = ctx.R4, rhs6 = 0, res6 = lhs6 + rhs6;
                ctx.N = (int)res6 < 0; ctx.Z = res6 == 0; ctx.C = res6 < lhs6; ctx.V = (int)((lhs6 ^ res6) & (rhs6 ^ res6)) < 0;
                ctx.R1 = res6;
                // Walks a pointer chain from the word at offset 36 of 0x02121CF4 to the word at
                // offset 20 of that. The result is passed in R0, and its first word is read as a
                // table whose entry at offset 12 is the call target. A zero or stale pointer
                // anywhere in this chain is read as an address without any check.
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 12);
                // LookupFunc maps the guest target to a handler. Bit 0 of the target tells
                // JumpCycles whether the callee is Thumb. This indirect call has no PushActiveCall
                // and PopActiveCall around it, but the unwind check after it still names the
                // following label.
                uint target1 = ctx.R2; ctx.R14 = 0x020D967F;
                Scheduler.Cycles += CPUTiming.JumpCycles(target1, (target1 & 1) != 0);
                ctx.R14 = 0x020D967F;
                LookupFunc(target1)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020D967E)) return;
                block_020D967E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9660, 1, true) + CPUTiming.FetchCycles(0x020D9680, 4, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R4;
                // FUN_0205C15C receives R0 = R1 = R2 = 0 here and at both closing sequences; only
                // block_020D97BE passes R1 = 1.
                uint lhs7 = ctx.R4, rhs7 = 0, res7 = lhs7 + rhs7;
                ctx.N = (int)res7 < 0; ctx.Z = res7 == 0; ctx.C = res7 < lhs7; ctx.V = (int)((lhs7 ^ res7) & (rhs7 ^ res7)) < 0;
                ctx.R2 = res7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C15C, true);
                ctx.R14 = 0x020D9689;
                PushActiveCall(0x020D9688);
                Funcs.FUN_0205C15C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9688)) return;
                block_020D9688:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9680, 3, true);
                // FUN_02025118 gets the same word at offset 36 of 0x02121CF4 that the table
                // dispatch started from.
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025118, true);
                ctx.R14 = 0x020D968F;
                PushActiveCall(0x020D968E);
                Funcs.FUN_02025118(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D968E)) return;
                block_020D968E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9680, 2, true);
                // This path returns 0: R0 = R4 + 0 with R4 still 0, after which control jumps
                // straight to the epilogue.
                uint lhs8 = ctx.R4, rhs8 = 0, res8 = lhs8 + rhs8;
                ctx.N = (int)res8 < 0; ctx.Z = res8 == 0; ctx.C = res8 < lhs8; ctx.V = (int)((lhs8 ^ res8) & (rhs8 ^ res8)) < 0;
                ctx.R0 = res8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9826, true);
                goto block_020D9826;
                // Reached when FUN_020D9298 returned nonzero and the word at sp is 0. By this
                // point the low byte of the word at sp+4 has already been stored at 0x0227E185.
                block_020D9692:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9680, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D983C);
                // FUN_0205CE78 receives R0 = 0 and R1 = 0x0211368E.
                ctx.R1 = 0x0211368E;
                uint lhs9 = ctx.R4, rhs9 = 0, res9 = lhs9 + rhs9;
                ctx.N = (int)res9 < 0; ctx.Z = res9 == 0; ctx.C = res9 < lhs9; ctx.V = (int)((lhs9 ^ res9) & (rhs9 ^ res9)) < 0;
                ctx.R0 = res9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CE78, true);
                ctx.R14 = 0x020D969B;
                PushActiveCall(0x020D969A);
                Funcs.FUN_0205CE78(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D969A)) return;
                block_020D969A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9680, 1, true);
                // R4 = 2 is the pass counter for the loop at block_020D969C.
                uint count10 = 2;
                ctx.N = (int)count10 < 0; ctx.Z = count10 == 0; ctx.R4 = count10;
                // Loop head. The scheduler is checked on every pass, so due events run between the
                // repeated FUN_020249A8 calls.
                block_020D969C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9680, 2, true);
                NoteBlock(ctx, 0x020D969C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D969C);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x020D96A1;
                PushActiveCall(0x020D96A0);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D96A0)) return;
                block_020D96A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96A0, 3, true);
                // Decrements R4 and loops while it stays signed-greater than zero (Z clear and N
                // equal to V). Starting from 2, the first pass leaves 1 and loops, and the second
                // leaves 0 and falls through. FUN_020249A8 therefore runs exactly twice.
                ctx.R4 = ctx.R4 - 1;
                uint lhs11 = ctx.R4, rhs11 = 0, res11 = lhs11 - rhs11;
                ctx.N = (int)res11 < 0; ctx.Z = res11 == 0; ctx.C = lhs11 >= rhs11; ctx.V = (int)((lhs11 ^ rhs11) & (lhs11 ^ res11)) < 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D969C, true);
                    goto block_020D969C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96A0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EA1C, true);
                ctx.R14 = 0x020D96AB;
                PushActiveCall(0x020D96AA);
                Funcs.FUN_0205EA1C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D96AA)) return;
                block_020D96AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96A0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9CD0, true);
                ctx.R14 = 0x020D96AF;
                PushActiveCall(0x020D96AE);
                Funcs.FUN_020C9CD0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D96AE)) return;
                block_020D96AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96A0, 3, true);
                // FUN_02076C24 is called with R0 = 0 after FUN_0205EA1C and FUN_020C9CD0, which
                // receive whatever R0–R3 their predecessors left.
                uint zero12 = 0;
                ctx.N = (int)zero12 < 0; ctx.Z = zero12 == 0; ctx.R0 = zero12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076C24, true);
                ctx.R14 = 0x020D96B5;
                PushActiveCall(0x020D96B4);
                Funcs.FUN_02076C24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D96B4)) return;
                block_020D96B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96A0, 6, true) + CPUTiming.FetchCycles(0x020D96C0, 4, true);
                // Copies the word at sp+32 (the start of the area whose address went to
                // FUN_020D9298 in R2) to 0x02121820. The other paths store 0 there instead.
                ctx.R1 = Loads.Word(ctx.R13 + 32);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9830);
                ctx.R0 = 0x02121820;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R13 + 32;
                // Stores the byte at sp+58 (offset 26 of that same area) to 0x0227E184, so the
                // byte written there depends on what the frame holds after FUN_020D9298.
                ctx.R1 = Memory.Read8(ctx.R0 + 26);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D982C);
                ctx.R0 = 0x0227E184;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                // The word at sp+36, offset 4 of the same area, is FUN_02075814's only set
                // argument.
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075814, true);
                ctx.R14 = 0x020D96C9;
                PushActiveCall(0x020D96C8);
                Funcs.FUN_02075814(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D96C8)) return;
                block_020D96C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96C0, 6, true);
                // R6 = sp+8 stays live as the frame buffer for FUN_020D896C, FUN_020D8F5C,
                // FUN_020D9170 and FUN_020D8B2C. FUN_020D89A4 later gets sp+8 recomputed from R13
                // because R6 is reused.
                ctx.R6 = ctx.R13 + 8;
                ctx.R1 = 10;
                uint lhs13 = ctx.R6, rhs13 = 0, res13 = lhs13 + rhs13;
                ctx.V = (int)((lhs13 ^ res13) & (rhs13 ^ res13)) < 0;
                ctx.R0 = res13;
                // R1 = 10 << 10 = 10240 (0x2800) as FUN_020D896C's second argument. The shift's
                // carry is bit 22 of the original value 10, which is 0.
                uint shifted13 = ctx.R1 << 10;
                ctx.N = (int)shifted13 < 0; ctx.Z = shifted13 == 0; ctx.C = (ctx.R1 & 0x400000) != 0; ctx.R1 = shifted13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D896C, true);
                ctx.R14 = 0x020D96D5;
                PushActiveCall(0x020D96D4);
                Funcs.FUN_020D896C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D96D4)) return;
                block_020D96D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96C0, 4, true);
                // FUN_020D8F5C receives the sp+8 buffer and the word at sp+4, whose low byte was
                // already stored at 0x0227E185.
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                uint lhs14 = ctx.R6, rhs14 = 0, res14 = lhs14 + rhs14;
                ctx.N = (int)res14 < 0; ctx.Z = res14 == 0; ctx.C = res14 < lhs14; ctx.V = (int)((lhs14 ^ res14) & (rhs14 ^ res14)) < 0;
                ctx.R0 = res14;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8F5C, true);
                ctx.R14 = 0x020D96DD;
                PushActiveCall(0x020D96DC);
                Funcs.FUN_020D8F5C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D96DC)) return;
                block_020D96DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96C0, 2, true);
                // R5 = 1 is the default result from here on. The jump enters the polling loop at
                // its FUN_020D9170 call, so FUN_020249A8 is skipped before the first poll.
                ctx.R5 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D96E4, true);
                goto block_020D96E4;
                // Retry path of the polling loop. The scheduler is checked, then FUN_020249A8 runs
                // before the next poll.
                block_020D96E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96E0, 2, true);
                NoteBlock(ctx, 0x020D96E0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D96E0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x020D96E5;
                PushActiveCall(0x020D96E4);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D96E4)) return;
                block_020D96E4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96E0, 3, true);
                // FUN_020D9170 is polled with the sp+8 buffer in R0.
                uint lhs15 = ctx.R6, rhs15 = 0, res15 = lhs15 + rhs15;
                ctx.N = (int)res15 < 0; ctx.Z = res15 == 0; ctx.C = res15 < lhs15; ctx.V = (int)((lhs15 ^ res15) & (rhs15 ^ res15)) < 0;
                ctx.R0 = res15;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9170, true);
                ctx.R14 = 0x020D96EB;
                PushActiveCall(0x020D96EA);
                Funcs.FUN_020D9170(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D96EA)) return;
                block_020D96EA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96E0, 2, true);
                // Loops while FUN_020D9170 returns nonzero. There is no retry limit, so the loop
                // ends only when it returns 0 or an unwind leaves the method.
                uint lhs16 = ctx.R0, rhs16 = 0, res16 = lhs16 - rhs16;
                ctx.N = (int)res16 < 0; ctx.Z = res16 == 0; ctx.C = lhs16 >= rhs16; ctx.V = (int)((lhs16 ^ rhs16) & (lhs16 ^ res16)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D96E0, true);
                    goto block_020D96E0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96E0, 3, true);
                // The word at sp+28 chooses the next step. The value 2 continues below, and any
                // other value goes to block_020D9756 with that word still in R0 for the next test.
                // This compare does not update N.
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                uint lhs17 = ctx.R0, rhs17 = 2, res17 = lhs17 - rhs17;
                ctx.Z = res17 == 0; ctx.C = lhs17 >= rhs17; ctx.V = (int)((lhs17 ^ rhs17) & (lhs17 ^ res17)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9756, true);
                    goto block_020D9756;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D96E0, 6, true);
                // R0 = 0 and R1 = 72 are FUN_0205CEA8's arguments. R4 = 0 is the value for later
                // stores, and R5 = 72 is the base from which the result is derived.
                ctx.R0 = 0;
                ctx.R1 = 72;
                ctx.R4 = 0;
                uint value18 = 72;
                ctx.N = (int)value18 < 0; ctx.Z = value18 == 0; ctx.R5 = value18;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
                ctx.R14 = 0x020D9701;
                PushActiveCall(0x020D9700);
                Funcs.FUN_0205CEA8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9700)) return;
                block_020D9700:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9700, 2, true);
                // A return of 1 from FUN_0205CEA8 gives R5 = 72 - 74 = 0xFFFFFFFE (-2) and skips
                // the stores. Any other return goes to block_020D9708 and ends with -1.
                uint lhs19 = ctx.R0, rhs19 = 1, res19 = lhs19 - rhs19;
                ctx.N = (int)res19 < 0; ctx.Z = res19 == 0; ctx.C = lhs19 >= rhs19; ctx.V = (int)((lhs19 ^ rhs19) & (lhs19 ^ res19)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9708, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9700, 2, true);
                    uint lhs20 = ctx.R5, rhs20 = 74, res20 = lhs20 - rhs20;
                    ctx.C = lhs20 >= rhs20; ctx.V = (int)((lhs20 ^ rhs20) & (lhs20 ^ res20)) < 0;
                    ctx.R5 = res20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9718, true);
                    goto block_020D9718;
                }
                // FUN_02069FC4 receives FUN_0205CEA8's return value, because R0 is unchanged since
                // that call.
                block_020D9708:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9700, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069FC4, true);
                ctx.R14 = 0x020D970D;
                PushActiveCall(0x020D970C);
                Funcs.FUN_02069FC4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D970C)) return;
                block_020D970C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9700, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D982C);
                ctx.R1 = 0x0227E184;
                // R5 = 72 - 73 = 0xFFFFFFFF, that is -1, the result of this branch. The flag
                // writes here leave N and Z as they were.
                uint lhs21 = ctx.R5, rhs21 = 73, res21 = lhs21 - rhs21;
                ctx.C = lhs21 >= rhs21; ctx.V = (int)((lhs21 ^ rhs21) & (lhs21 ^ res21)) < 0;
                ctx.R5 = res21;
                // Makes the same three stores as block_020D9646: the callee's R0 as a halfword at
                // 0x0227E186, then 0 to the word at 0x02121820 and to the byte at 0x0227E184.
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9830);
                ctx.R0 = 0x02121820;
                Memory.Write32(ctx.R0, ctx.R4);
                Memory.Write8(ctx.R1, (byte)ctx.R4);
                // Closing sequence for the sp+28 == 2 case: FUN_0205ED48, FUN_0206A638, the table
                // dispatch, FUN_0205C15C, FUN_02025118 and FUN_020D89A4. Unlike block_020D97DE, it
                // has no FUN_02024700 call.
                block_020D9718:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9700, 4, true);
                ctx.R0 = 1;
                uint zero22 = 0;
                ctx.N = (int)zero22 < 0; ctx.Z = zero22 == 0; ctx.R1 = zero22;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED48, true);
                ctx.R14 = 0x020D9721;
                PushActiveCall(0x020D9720);
                Funcs.FUN_0205ED48(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9720)) return;
                block_020D9720:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9720, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9834);
                ctx.R0 = 0x0219E1EC;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 33;
                ctx.R0 = ctx.R0 << 4;
                uint lhs23 = ctx.R1, rhs23 = ctx.R0, res23 = lhs23 + rhs23;
                ctx.C = res23 < lhs23; ctx.V = (int)((lhs23 ^ res23) & (rhs23 ^ res23)) < 0;
                ctx.R0 = res23;
                uint zero23 = 0;
                ctx.N = (int)zero23 < 0; ctx.Z = zero23 == 0; ctx.R1 = zero23;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
                ctx.R14 = 0x020D9731;
                PushActiveCall(0x020D9730);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9730)) return;
                block_020D9730:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9720, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9838);
                // R4, not R5, takes base 0x02121CF4 here because R5 holds the result (-1 or -2)
                // until block_020D9824 copies it to R0.
                ctx.R4 = 0x02121CF4;
                uint zero24 = 0;
                ctx.N = (int)zero24 < 0; ctx.Z = zero24 == 0; ctx.R1 = zero24;
                ctx.R0 = Loads.Word(ctx.R4 + 36);
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 12);
                // Runs the same pointer-chain dispatch as at 185, with R1 = 0. The result in R5
                // relies on this callee and the following ones leaving R5 unchanged, as the ARM
                // calling convention requires of them.
                uint target2 = ctx.R2; ctx.R14 = 0x020D973F;
                Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1) != 0);
                ctx.R14 = 0x020D973F;
                LookupFunc(target2)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020D973E)) return;
                block_020D973E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9720, 1, true) + CPUTiming.FetchCycles(0x020D9740, 4, true);
                ctx.R0 = 0;
                ctx.R1 = 0;
                uint zero25 = 0;
                ctx.N = (int)zero25 < 0; ctx.Z = zero25 == 0; ctx.R2 = zero25;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C15C, true);
                ctx.R14 = 0x020D9749;
                PushActiveCall(0x020D9748);
                Funcs.FUN_0205C15C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9748)) return;
                block_020D9748:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9740, 3, true);
                ctx.R0 = Loads.Word(ctx.R4 + 36);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025118, true);
                ctx.R14 = 0x020D974F;
                PushActiveCall(0x020D974E);
                Funcs.FUN_02025118(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D974E)) return;
                block_020D974E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9740, 3, true);
                // FUN_020D89A4 receives the sp+8 buffer after the dispatch calls. This is the last
                // call on the paths that set up the buffer with FUN_020D896C.
                ctx.R0 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D89A4, true);
                ctx.R14 = 0x020D9755;
                PushActiveCall(0x020D9754);
                Funcs.FUN_020D89A4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9754)) return;
                block_020D9754:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9740, 1, true);
                // Goes to block_020D9824, which copies R5 into R0 as the result.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9824, true);
                goto block_020D9824;
                // Reached when the word at sp+28 is not 2. Zero continues at block_020D9768, and
                // any other value falls into the endless loop below.
                block_020D9756:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9740, 2, true);
                uint lhs26 = ctx.R0, rhs26 = 0, res26 = lhs26 - rhs26;
                ctx.Z = res26 == 0; ctx.C = lhs26 >= rhs26; ctx.V = (int)((lhs26 ^ rhs26) & (lhs26 ^ res26)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9768, true);
                    goto block_020D9768;
                }
                // FUN_0205CEA8 is called with R0 = 0 and R1 = 70 before control enters
                // block_020D9762.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9740, 3, true) + CPUTiming.FetchCycles(0x020D9760, 1, true);
                ctx.R0 = 0;
                uint value27 = 70;
                ctx.N = (int)value27 < 0; ctx.Z = value27 == 0; ctx.R1 = value27;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
                ctx.R14 = 0x020D9763;
                PushActiveCall(0x020D9762);
                Funcs.FUN_0205CEA8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9762)) return;
                // This loop has no exit condition. Each pass checks events, calls FUN_020249A8 and
                // jumps back, so the method is left only through the return in the unwind check
                // after the call.
                block_020D9762:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9760, 2, true);
                NoteBlock(ctx, 0x020D9762);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D9762);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x020D9767;
                PushActiveCall(0x020D9766);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9766)) return;
                block_020D9766:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9760, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9762, true);
                goto block_020D9762;
                // Reached when the word at sp+28 is 0. R5 is still 1 from block_020D96DC.
                block_020D9768:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9760, 8, true);
                // Reads the halfword at sp+96+48 = sp+144 and stores it at 0x0227E186. R4 =
                // 0x0227E184 is kept as the base for the byte counter at 610.
                ctx.R0 = ctx.R13 + 96;
                ctx.R0 = Loads.Halfword(ctx.R0 + 48);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D982C);
                ctx.R4 = 0x0227E184;
                // FUN_020D8B2C receives the sp+8 buffer in R0 and the word at sp+4 in R1.
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
                uint lhs28 = ctx.R6, rhs28 = 0, res28 = lhs28 + rhs28;
                ctx.N = (int)res28 < 0; ctx.Z = res28 == 0; ctx.C = res28 < lhs28; ctx.V = (int)((lhs28 ^ res28) & (rhs28 ^ res28)) < 0;
                ctx.R0 = res28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8B2C, true);
                ctx.R14 = 0x020D9779;
                PushActiveCall(0x020D9778);
                Funcs.FUN_020D8B2C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9778)) return;
                block_020D9778:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9760, 4, true) + CPUTiming.FetchCycles(0x020D9780, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9840);
                // FUN_020C9E64 is called with R0 = 815 and R1 = 0. From here R6 = 0 replaces R4 as
                // the zero source, because R4 now holds 0x0227E184 and the buffer pointer in R6 is
                // no longer used.
                ctx.R0 = 815u;
                ctx.R1 = 0;
                uint r6 = 0;
                ctx.N = (int)r6 < 0; ctx.Z = r6 == 0; ctx.R6 = r6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64, true);
                ctx.R14 = 0x020D9783;
                PushActiveCall(0x020D9782);
                Funcs.FUN_020C9E64(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9782)) return;
                block_020D9782:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9780, 2, true);
                // A zero return skips to block_020D97DE and keeps the result R5 = 1.
                uint lhs29 = ctx.R0, rhs29 = 0, res29 = lhs29 - rhs29;
                ctx.Z = res29 == 0; ctx.C = lhs29 >= rhs29; ctx.V = (int)((lhs29 ^ rhs29) & (lhs29 ^ res29)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D97DE, true);
                    goto block_020D97DE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9780, 5, true);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R6;
                uint lhs30 = ctx.R6, rhs30 = 0, res30 = lhs30 + rhs30;
                ctx.N = (int)res30 < 0; ctx.Z = res30 == 0; ctx.C = res30 < lhs30; ctx.V = (int)((lhs30 ^ res30) & (rhs30 ^ res30)) < 0;
                ctx.R2 = res30;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C15C, true);
                ctx.R14 = 0x020D9791;
                PushActiveCall(0x020D9790);
                Funcs.FUN_0205C15C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9790)) return;
                block_020D9790:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9780, 4, true);
                // FUN_02024758 receives R0 = 8 and R1 = 3, the first two of the values that
                // FUN_02024700 gets elsewhere.
                ctx.R0 = 8;
                uint value31 = 3;
                ctx.N = (int)value31 < 0; ctx.Z = value31 == 0; ctx.R1 = value31;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
                ctx.R14 = 0x020D9799;
                PushActiveCall(0x020D9798);
                Funcs.FUN_02024758(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9798)) return;
                block_020D9798:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9780, 4, true);
                // FUN_0205CEA8 receives R0 = 0 and R1 = 73. Its zero return also leads to
                // block_020D97DE with result 1.
                uint lhs32 = ctx.R6, rhs32 = 0, res32 = lhs32 + rhs32;
                ctx.C = res32 < lhs32; ctx.V = (int)((lhs32 ^ res32) & (rhs32 ^ res32)) < 0;
                ctx.R0 = res32;
                uint value32 = 73;
                ctx.N = (int)value32 < 0; ctx.Z = value32 == 0; ctx.R1 = value32;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
                ctx.R14 = 0x020D97A1;
                PushActiveCall(0x020D97A0);
                Funcs.FUN_0205CEA8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D97A0)) return;
                block_020D97A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97A0, 2, true);
                uint lhs33 = ctx.R0, rhs33 = 0, res33 = lhs33 - rhs33;
                ctx.Z = res33 == 0; ctx.C = lhs33 >= rhs33; ctx.V = (int)((lhs33 ^ rhs33) & (lhs33 ^ res33)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D97DE, true);
                    goto block_020D97DE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97A0, 3, true);
                // Increments the byte at 0x0227E184 but never past 99. The unsigned compare sets C
                // when the byte is 99 or more, which skips the store: 98 becomes 99, while 99 and
                // 200 stay as they are.
                ctx.R0 = Memory.Read8(ctx.R4);
                uint lhs34 = ctx.R0, rhs34 = 99, res34 = lhs34 - rhs34;
                ctx.C = lhs34 >= rhs34; ctx.V = (int)((lhs34 ^ rhs34) & (lhs34 ^ res34)) < 0;
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D97AE, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97A0, 2, true);
                    uint lhs35 = ctx.R0, rhs35 = 1, res35 = lhs35 + rhs35;
                    ctx.C = res35 < lhs35; ctx.V = (int)((lhs35 ^ res35) & (rhs35 ^ res35)) < 0;
                    ctx.R0 = res35;
                    Memory.Write8(ctx.R4, (byte)ctx.R0);
                }
                block_020D97AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97A0, 4, true);
                // FUN_02085DFC is called with R0 = 0. R4 = 0 becomes the zero source again for the
                // calls that follow.
                ctx.R0 = 0;
                uint zero36 = 0;
                ctx.N = (int)zero36 < 0; ctx.Z = zero36 == 0; ctx.R4 = zero36;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02085DFC, true);
                ctx.R14 = 0x020D97B7;
                PushActiveCall(0x020D97B6);
                Funcs.FUN_02085DFC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D97B6)) return;
                block_020D97B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97A0, 2, true);
                // A zero return from FUN_02085DFC sets the result R5 = 2 and skips to
                // block_020D97DE. A nonzero return continues at block_020D97BE.
                uint lhs37 = ctx.R0, rhs37 = 0, res37 = lhs37 - rhs37;
                ctx.Z = res37 == 0; ctx.C = lhs37 >= rhs37; ctx.V = (int)((lhs37 ^ rhs37) & (lhs37 ^ res37)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D97BE, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97A0, 2, true);
                    ctx.R5 = 2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D97DE, true);
                    goto block_020D97DE;
                }
                block_020D97BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97A0, 1, true) + CPUTiming.FetchCycles(0x020D97C0, 4, true);
                // FUN_0205C15C receives R0 = 0, R1 = 1 and R2 = 0, the only call site in this
                // method with R1 = 1.
                ctx.R0 = ctx.R4;
                ctx.R1 = 1;
                uint lhs38 = ctx.R4, rhs38 = 0, res38 = lhs38 + rhs38;
                ctx.N = (int)res38 < 0; ctx.Z = res38 == 0; ctx.C = res38 < lhs38; ctx.V = (int)((lhs38 ^ res38) & (rhs38 ^ res38)) < 0;
                ctx.R2 = res38;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C15C, true);
                ctx.R14 = 0x020D97C9;
                PushActiveCall(0x020D97C8);
                Funcs.FUN_0205C15C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D97C8)) return;
                block_020D97C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97C0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9844);
                // FUN_02025A28 receives R0 = 13 and R1 = 0x021A1B8C. R5 = 13 is set alongside, so
                // the subtraction after the next call produces the result.
                ctx.R1 = 0x021A1B8C;
                ctx.R0 = 13;
                uint value39 = 13;
                ctx.N = (int)value39 < 0; ctx.Z = value39 == 0; ctx.R5 = value39;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
                ctx.R14 = 0x020D97D3;
                PushActiveCall(0x020D97D2);
                Funcs.FUN_02025A28(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D97D2)) return;
                block_020D97D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97C0, 5, true);
                // R1 = 93 << 2 = 372 (0x174) goes to FUN_0205CEA8 with R0 = 0. The shift's carry
                // is bit 30 of 93, which is 0.
                ctx.R1 = 93;
                uint lhs40 = ctx.R4, rhs40 = 0, res40 = lhs40 + rhs40;
                ctx.V = (int)((lhs40 ^ res40) & (rhs40 ^ res40)) < 0;
                ctx.R0 = res40;
                uint shifted40 = ctx.R1 << 2;
                ctx.N = (int)shifted40 < 0; ctx.Z = shifted40 == 0; ctx.C = (ctx.R1 & 0x40000000) != 0; ctx.R1 = shifted40;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
                ctx.R14 = 0x020D97DD;
                PushActiveCall(0x020D97DC);
                Funcs.FUN_0205CEA8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D97DC)) return;
                block_020D97DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97C0, 1, true);
                // R5 = 13 - 15 = 0xFFFFFFFE (-2), the result when FUN_02085DFC returned nonzero.
                uint lhs41 = ctx.R5, rhs41 = 15, res41 = lhs41 - rhs41;
                ctx.C = lhs41 >= rhs41; ctx.V = (int)((lhs41 ^ rhs41) & (lhs41 ^ res41)) < 0;
                ctx.R5 = res41;
                // Closing sequence for the results 1, 2 and -2 set since block_020D9768. It calls
                // FUN_02024700(8, 3, 0) and FUN_0205ED48(1, 0), then FUN_0206A638 on the address
                // 528 past the word at 0x0219E1EC. The table dispatch, FUN_0205C15C(0, 0, 0),
                // FUN_02025118 and FUN_020D89A4 on sp+8 follow, all leaving R5 untouched.
                block_020D97DE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97C0, 1, true) + CPUTiming.FetchCycles(0x020D97E0, 4, true);
                ctx.R0 = 8;
                ctx.R1 = 3;
                uint zero42 = 0;
                ctx.N = (int)zero42 < 0; ctx.Z = zero42 == 0; ctx.R2 = zero42;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
                ctx.R14 = 0x020D97E9;
                PushActiveCall(0x020D97E8);
                Funcs.FUN_02024700(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D97E8)) return;
                block_020D97E8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97E0, 4, true);
                ctx.R0 = 1;
                uint zero43 = 0;
                ctx.N = (int)zero43 < 0; ctx.Z = zero43 == 0; ctx.R1 = zero43;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED48, true);
                ctx.R14 = 0x020D97F1;
                PushActiveCall(0x020D97F0);
                Funcs.FUN_0205ED48(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D97F0)) return;
                block_020D97F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D97E0, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9834);
                ctx.R0 = 0x0219E1EC;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 33;
                ctx.R0 = ctx.R0 << 4;
                uint lhs44 = ctx.R1, rhs44 = ctx.R0, res44 = lhs44 + rhs44;
                ctx.C = res44 < lhs44; ctx.V = (int)((lhs44 ^ res44) & (rhs44 ^ res44)) < 0;
                ctx.R0 = res44;
                uint zero44 = 0;
                ctx.N = (int)zero44 < 0; ctx.Z = zero44 == 0; ctx.R1 = zero44;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
                ctx.R14 = 0x020D9801;
                PushActiveCall(0x020D9800);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9800)) return;
                block_020D9800:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9800, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9838);
                // R4 takes base 0x02121CF4 again because R5 must carry the result to
                // block_020D9824.
                ctx.R4 = 0x02121CF4;
                uint zero45 = 0;
                ctx.N = (int)zero45 < 0; ctx.Z = zero45 == 0; ctx.R1 = zero45;
                ctx.R0 = Loads.Word(ctx.R4 + 36);
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 12);
                uint target3 = ctx.R2; ctx.R14 = 0x020D980F;
                Scheduler.Cycles += CPUTiming.JumpCycles(target3, (target3 & 1) != 0);
                ctx.R14 = 0x020D980F;
                LookupFunc(target3)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020D980E)) return;
                block_020D980E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9800, 5, true);
                ctx.R0 = 0;
                ctx.R1 = 0;
                uint zero46 = 0;
                ctx.N = (int)zero46 < 0; ctx.Z = zero46 == 0; ctx.R2 = zero46;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C15C, true);
                ctx.R14 = 0x020D9819;
                PushActiveCall(0x020D9818);
                Funcs.FUN_0205C15C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9818)) return;
                block_020D9818:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9800, 3, true);
                ctx.R0 = Loads.Word(ctx.R4 + 36);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025118, true);
                ctx.R14 = 0x020D981F;
                PushActiveCall(0x020D981E);
                Funcs.FUN_02025118(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D981E)) return;
                block_020D981E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9800, 1, true) + CPUTiming.FetchCycles(0x020D9820, 2, true);
                // R6 was set to 0 at block_020D9778, so the buffer address sp+8 is rebuilt from
                // R13 for FUN_020D89A4.
                ctx.R0 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D89A4, true);
                ctx.R14 = 0x020D9825;
                PushActiveCall(0x020D9824);
                Funcs.FUN_020D89A4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D9824)) return;
                // Copies the result from R5 to R0 with flag-setting ADDS. block_020D9826 is also
                // entered directly from the paths that set R0 themselves: -2 at the start and 0
                // after block_020D968E.
                block_020D9824:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9820, 1, true);
                uint lhs47 = ctx.R5, rhs47 = 0, res47 = lhs47 + rhs47;
                ctx.N = (int)res47 < 0; ctx.Z = res47 == 0; ctx.C = res47 < lhs47; ctx.V = (int)((lhs47 ^ res47) & (rhs47 ^ res47)) < 0;
                ctx.R0 = res47;
                block_020D9826:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9820, 2, true);
                // Releases the 148-byte frame; R13 must be back at the pushed words before the
                // loads, or the registers would be restored from the wrong slots.
                ctx.R13 = ctx.R13 + 148;
                uint popBase = ctx.R13;
                // Restores R3–R6 from the words pushed in the prologue. The saved LR is read into
                // poppedReturn rather than R14, so R14 keeps whatever the last callee left.
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4);
                ctx.R5 = Memory.Read32(popBase + 8);
                ctx.R6 = Memory.Read32(popBase + 12);
                uint poppedReturn = Memory.Read32(popBase + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
                ctx.R13 = popBase + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedReturn, (poppedReturn & 1) != 0);
                // This is the ordinary return. The popped address, with its Thumb bit cleared,
                // equals the R14 recorded at entry, so control goes to return_label.
                if ((poppedReturn & ~1u) == returnAddress) goto return_label;
                // A popped address that names one of this method's listed blocks is entered
                // directly, continuing inside this method.
                switch (poppedReturn & ~1u) {
                case 0x020D9636: goto block_020D9636;
                case 0x020D967E: goto block_020D967E;
                case 0x020D9692: goto block_020D9692;
                case 0x020D969C: goto block_020D969C;
                case 0x020D96E0: goto block_020D96E0;
                case 0x020D96E4: goto block_020D96E4;
                case 0x020D9708: goto block_020D9708;
                case 0x020D9718: goto block_020D9718;
                case 0x020D973E: goto block_020D973E;
                case 0x020D9756: goto block_020D9756;
                case 0x020D9762: goto block_020D9762;
                case 0x020D9768: goto block_020D9768;
                case 0x020D97AE: goto block_020D97AE;
                case 0x020D97BE: goto block_020D97BE;
                case 0x020D97DE: goto block_020D97DE;
                case 0x020D980E: goto block_020D980E;
                case 0x020D9824: goto block_020D9824;
                case 0x020D9826: goto block_020D9826;
                }
                // Any other address inside this method raises JumpError. Unsigned wrap-around
                // turns the test into 0x020D961E <= address < 0x020D9848 (0x020D961E + 0x22A),
                // because addresses below 0x020D961E wrap to large values. For example, 0x020D9700
                // gives 0xE2 < 0x22A and throws, since it is not in the switch.
                if ((poppedReturn & ~1u) - 0x020D961E < 0x22A) throw JumpError("FUN_020D961C", 0x020D9828, poppedReturn);
                // Addresses outside the method go to IndirectJump. TailJump then receives the R14
                // captured just before that call together with the entry return address, after
                // which execution falls into return_label.
                uint callerReturn = ctx.R14;
                IndirectJump(ctx, poppedReturn);
                TailJump(ctx, callerReturn, returnAddress);
                return_label:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedReturn & 1) << 5, 0xFF);
            }
        }
    }
}
