/*
 * Reads the word at 0x0227AD78 + 96 and, when it is nonzero, treats it as a pointer p. It calls
 * FUN_02026E04 with p, then takes a stride from the first word and a count from the second word at
 * the address that call leaves in R0. For each of count elements starting at p, it invokes the
 * routine reached through the element's first word, with the element in R0. It then calls
 * FUN_02026CE8 with p and clears the word at 0x0227AD78 + 96. R3–R7 and R14 are saved on the
 * emulated stack on entry and restored in bb2, the only exit block, and each call site has a
 * resume label checked on entry.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020D3A10(RecompContext ctx) {
                NoteEntry(0x020D3A10);
                // The caller's return address with bit 0 cleared; the exit block compares the
                // popped return address against it to recognise an ordinary return.
                uint _thumbExit = ctx.R14 & ~1u;
                // When a resume is pending, the first matching address jumps straight to its label
                // and skips the prologue, so the frame is not pushed a second time.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020D3A20)) goto bb9;
                    if (TakePendingResume(0x020D3A28)) goto bb8;
                    if (TakePendingResume(0x020D3A30)) goto bb10;
                    if (TakePendingResume(0x020D3A34)) goto bb5;
                    if (TakePendingResume(0x020D3A3E)) goto bb1;
                    if (TakePendingResume(0x020D3A44)) goto bb2;
                }
                // Fetch cost is charged before the event check, so a due scheduler event is
                // handled at block entry once Cycles reaches NextEvent.
                Cycles += FetchCycles(0x020D3A00, 5, true);
                NoteBlock(ctx, 0x020D3A10);
                if ((Cycles >= NextEvent)) HandleEvents(ctx, 0x020D3A10);
                // Pushes six words at SP − 24, R3 lowest and R14 highest; bb2 pops them in the
                // same order, so this layout and the 24-byte adjustment must stay in step.
                uint r13_20 = ctx.R13;
                uint r0_24 = (r13_20 - 24);
                Write32(r0_24, ctx.R3);
                Write32((r0_24 + 4), ctx.R4);
                Write32((r0_24 + 8), ctx.R5);
                Write32((r0_24 + 12), ctx.R6);
                Write32((r0_24 + 16), ctx.R7);
                Write32((r0_24 + 20), ctx.R14);
                Cycles -= SequentialSaving(r0_24, 6, true);
                ctx.R13 = (r13_20 - 24);
                Cycles += ReadWordCycles(0x020D3A48);
                ctx.R0 = 0x0227AD78;
                // R7 keeps p across every call and is reused for the final FUN_02026CE8 call.
                ctx.R7 = Word((ctx.R0 + 96));
                uint r7_3 = ctx.R7;
                uint r1_3 = 0x0;
                uint r0_25 = (r7_3 - r1_3);
                // Flags as for comparing R7 with zero: C is always set and V always clear, so only
                // Z decides the branch.
                ctx.N = (((int)(r0_25)) < 0);
                ctx.Z = (r0_25 == 0);
                ctx.C = (r7_3 >= r1_3);
                ctx.V = (((int)((r7_3 ^ r1_3) & (r7_3 ^ r0_25))) < 0);
                // A zero pointer skips all calls and the clearing store; a second call after bb1
                // has cleared the word takes this path.
                if (ctx.Z) {
                    Cycles += JumpCycles(0x020D3A44, true);
                    goto bb2;
                }
                Cycles += FetchCycles(0x020D3A00, 3, true);
                uint r7_5 = ctx.R7;
                uint r1_5 = 0x0;
                uint r0_28 = (r7_5 + r1_5);
                ctx.N = (((int)(r0_28)) < 0);
                ctx.Z = (r0_28 == 0);
                ctx.C = (r0_28 < r7_5);
                ctx.V = (((int)((r7_5 ^ r0_28) & (r1_5 ^ r0_28))) < 0);
                ctx.R0 = r0_28;
                Cycles += JumpCycles(0x02026E04, true);
                // 0x020D3A21 is the instruction after the call with bit 0 set for Thumb state; it
                // matches the active-call entry and the bb9 resume address.
                ctx.R14 = 0x020D3A21;
                PushActiveCall(0x020D3A20);
                FUN_02026E04(ctx);
                PopActiveCall();
                // If the callee starts an unwind that does not resume here, the method returns
                // without restoring the stack; a later pending resume at 0x020D3A20 re-enters at
                // bb9.
                if (IsUnwinding && !TryResumeAt(0x020D3A20)) {
                    return;
                }
            bb9:
                Cycles += FetchCycles(0x020D3A20, 4, true);
                // R5 is the cursor and starts at p itself; R6 (stride in bytes) and R4 (remaining
                // count) come from the first two words at the address returned in R0.
                ctx.R5 = ctx.R7;
                uint r0_29 = ctx.R0;
                ctx.R6 = Word(r0_29);
                ctx.R4 = Word((r0_29 + 4));
                Cycles += JumpCycles(0x020D3A34, true);
                // Entering at the loop test means a count of zero makes no indirect calls.
                goto bb5;
            bb8:
                Cycles += FetchCycles(0x020D3A20, 4, true);
                NoteBlock(ctx, 0x020D3A28);
                if ((Cycles >= NextEvent)) HandleEvents(ctx, 0x020D3A28);
                uint r5_4 = ctx.R5;
                uint r4_4 = 0x0;
                uint r0_30 = (r5_4 + r4_4);
                ctx.N = (((int)(r0_30)) < 0);
                ctx.Z = (r0_30 == 0);
                ctx.C = (r0_30 < r5_4);
                ctx.V = (((int)((r5_4 ^ r0_30) & (r4_4 ^ r0_30))) < 0);
                ctx.R0 = r0_30;
                // The element's first word is an address, and the word stored there is the call
                // target, so each element selects its own routine.
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1);
                uint r3_4 = ctx.R1;
                ctx.R14 = 0x020D3A31;
                Cycles += JumpCycles(r3_4, ((r3_4 & 1) != 0));
                ctx.R14 = 0x020D3A31;
                // LookupFunc resolves the guest target address to a method, which sees the element
                // address in R0 through ctx.
                LookupFunc(r3_4).Invoke(ctx);
                // Resume address 0x020D3A30 leads to bb10, so after an unwind the loop continues
                // with the cursor advance instead of repeating the call.
                if (IsUnwinding && !TryResumeAt(0x020D3A30)) {
                    return;
                }
            bb10:
                Cycles += FetchCycles(0x020D3A20, 2, true);
                // With p = 0x1000, stride 16 and count 3, the calls see 0x1000, 0x1010 and 0x1020,
                // and then R4 reaches 0.
                ctx.R5 = (ctx.R5 + ctx.R6);
                ctx.R4 = (ctx.R4 - 1);
            bb5:
                Cycles += FetchCycles(0x020D3A20, 2, true);
                uint r4_7 = ctx.R4;
                uint r0_34 = r4_7;
                // Only Z is updated, and the loop ends only when R4 is exactly zero.
                ctx.Z = (r0_34 == 0);
                if (!ctx.Z) {
                    Cycles += JumpCycles(0x020D3A28, true);
                    goto bb8;
                }
                Cycles += FetchCycles(0x020D3A20, 3, true);
                uint r7_8 = ctx.R7;
                uint r1_11 = 0x0;
                uint r0_35 = (r7_8 + r1_11);
                ctx.N = (((int)(r0_35)) < 0);
                ctx.Z = (r0_35 == 0);
                ctx.C = (r0_35 < r7_8);
                ctx.V = (((int)((r7_8 ^ r0_35) & (r1_11 ^ r0_35))) < 0);
                ctx.R0 = r0_35;
                Cycles += JumpCycles(0x02026CE8, true);
                ctx.R14 = 0x020D3A3F;
                PushActiveCall(0x020D3A3E);
                FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D3A3E)) {
                    return;
                }
            bb1:
                Cycles += FetchCycles(0x020D3A20, 1, true) + FetchCycles(0x020D3A40, 2, true);
                Cycles += ReadWordCycles(0x020D3A48);
                ctx.R0 = 0x0227AD78;
                uint r1_12 = 0x0;
                ctx.N = (((int)(r1_12)) < 0);
                ctx.Z = (r1_12 == 0);
                ctx.R1 = r1_12;
                // Cleared only after FUN_02026CE8 returns, so a later call finds zero and skips
                // the work.
                Write32((ctx.R0 + 96), ctx.R1);
            bb2:
                Cycles += 1 + FetchCycles(0x020D3A40, 1, true);
                uint r13_37 = ctx.R13;
                uint r0_42 = r13_37;
                ctx.R3 = Read32(r0_42);
                ctx.R4 = Read32((r0_42 + 4));
                ctx.R5 = Read32((r0_42 + 8));
                ctx.R6 = Read32((r0_42 + 12));
                ctx.R7 = Read32((r0_42 + 16));
                uint r14_22 = Read32((r0_42 + 20));
                Cycles -= SequentialSaving(r0_42, 6, false);
                ctx.R13 = (r13_37 + 24);
                Cycles += JumpCycles(r14_22, ((r14_22 & 1) != 0));
                // A return to the caller's own address goes straight to the CPSR update; any other
                // address is first matched against branch targets in this function.
                if (((r14_22 & ~1u) == _thumbExit)) {
                    goto bb29;
                }
                switch ((r14_22 & ~1u)) {
                case 0x020D3A28:
                    goto bb8;
                case 0x020D3A30:
                    goto bb10;
                case 0x020D3A34:
                    goto bb5;
                case 0x020D3A44:
                    goto bb2;
                default:
                    break;
                }
                // Unsigned subtraction makes this a range test for 0x020D3A12–0x020D3A4B: an
                // unhandled address inside the function throws JumpError, while outside addresses
                // go to IndirectJump.
                if (((r14_22 & ~1u) - 0x020D3A12u < 0x3Au)) {
                    throw JumpError("FUN_020D3A10", 0x020D3A44, r14_22);
                }
                // R14 is captured before IndirectJump, so TailJump receives the link value that
                // was current beforehand.
                uint r14_23 = ctx.R14;
                IndirectJump(ctx, r14_22);
                TailJump(ctx, r14_23, _thumbExit);
                bb29:;
                // Copies bit 0 of the return address into CPSR bit 5, so the caller resumes in the
                // state its return address marks.
                ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((r14_22 & 1) << 5)), 255);
            }
        }
    }
}
