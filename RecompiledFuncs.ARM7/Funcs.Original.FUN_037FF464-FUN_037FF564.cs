/*
 * Runs a group of ARM7 Thumb routines against a shared RecompContext: registers and flags live in
 * ctx, memory goes through Word and the Read/Write helpers, and time is kept in Scheduler.Cycles
 * with an event check at each block start. FUN_037FF464 saves registers, makes a fixed chain of
 * setup calls and then loops with no normal return, calling FUN_037FF51C and six other routines on
 * each pass. FUN_037FF510 and FUN_037FF51C branch to an address read from a literal word,
 * FUN_037FF528 packs its arguments into one table entry, and FUN_037FF564 tests bit 7 of a table
 * byte. Each direct call is bracketed by PushActiveCall/PopActiveCall, and each function checks
 * for a pending resume on entry, so an unwind can leave a frame and later re-enter it right after
 * the call site.
 */
using System.Diagnostics.CodeAnalysis;
using NTRModern;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
using static NTRModern.ARM7.Memory;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

#pragma warning disable CS0219

public static partial class Funcs {
    public static partial class Original {
        #region FUN_037FF464
        /// <summary>
        /// Control leaves only through the unwinding returns after a call, since the body ends in
        /// goto resume_0x037FF4C4. On entry with a pending resume, the TakePendingResume chain
        /// jumps to the label named by the address, which is either a call's return address as
        /// given to PushActiveCall or the loop head 0x037FF4C4.
        /// </summary>
        public static void FUN_037FF464(RecompContext ctx) {
            NoteEntry(0x037FF464);
            if (HasPendingResume) {
                if (TakePendingResume(0x037FF474)) goto resume_0x037FF474;
                if (TakePendingResume(0x037FF47C)) goto resume_0x037FF47C;
                if (TakePendingResume(0x037FF480)) goto resume_0x037FF480;
                if (TakePendingResume(0x037FF484)) goto resume_0x037FF484;
                if (TakePendingResume(0x037FF488)) goto resume_0x037FF488;
                if (TakePendingResume(0x037FF48C)) goto resume_0x037FF48C;
                if (TakePendingResume(0x037FF49A)) goto resume_0x037FF49A;
                if (TakePendingResume(0x037FF4A0)) goto resume_0x037FF4A0;
                if (TakePendingResume(0x037FF4A4)) goto resume_0x037FF4A4;
                if (TakePendingResume(0x037FF4C0)) goto resume_0x037FF4C0;
                if (TakePendingResume(0x037FF4C4)) goto resume_0x037FF4C4;
                if (TakePendingResume(0x037FF4D0)) goto resume_0x037FF4D0;
                if (TakePendingResume(0x037FF4DA)) goto resume_0x037FF4DA;
                if (TakePendingResume(0x037FF4DC)) goto resume_0x037FF4DC;
                if (TakePendingResume(0x037FF4E0)) goto resume_0x037FF4E0;
                if (TakePendingResume(0x037FF4E4)) goto resume_0x037FF4E4;
                if (TakePendingResume(0x037FF4EA)) goto resume_0x037FF4EA;
                if (TakePendingResume(0x037FF4F0)) goto resume_0x037FF4F0;
                if (TakePendingResume(0x037FF4F4)) goto resume_0x037FF4F4;
                if (TakePendingResume(0x037FF4F8)) goto resume_0x037FF4F8;
            }
            // Cycles for the block are charged before the event check, so an event that falls due
            // within this block is handled before the block's body runs.
            Scheduler.Cycles += 20;
            NoteBlock(ctx, 0x037FF464);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x037FF464);
            // Emulates a push of R3–R7 and LR: six words are stored upward from SP-24, so the
            // saved LR sits at the old SP-4.
            uint r12 = /*reg*/ctx.R13;
            uint r1 = r12 - 24;
            Write32(r1, /*reg*/ctx.R3);
            Write32(r1 + 4, /*reg*/ctx.R4);
            Write32(r1 + 8, /*reg*/ctx.R5);
            Write32(r1 + 12, /*reg*/ctx.R6);
            Write32(r1 + 16, /*reg*/ctx.R7);
            Write32(r1 + 20, /*reg*/ctx.R14);
            // SequentialSaving for the six consecutive stores is subtracted from the cycles
            // charged at entry.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r1, 6);
            ctx.R13 = r12 - 24;
            // Reserves 16 more bytes of locals below the saved registers. SP+0, SP+4 and SP+8 are
            // filled before FUN_037FEAD8, and SP+12 is the local whose address R1 carries into
            // FUN_037FF51C in the loop.
            ctx.R13 = ctx.R13 - 16;
            ctx.R0 = Word(0x037FF4FC);
            ctx.R1 = Word(0x037FF500);
            ctx.R2 = 8;
            // R5 takes the same 8 that R2 carries into FUN_037FF510. It is shifted left by 13
            // later to form the offset added before FUN_037FEAD8.
            uint r0 = /*imm*/ctx.R2;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R5 = r0;
            Scheduler.Cycles += 4;
            // Return address with bit 0 set to mark Thumb state; callees compare their return jump
            // against it with that bit cleared.
            ctx.R14 = 0x037FF475;
            PushActiveCall(0x037FF474);
            Funcs.FUN_037FF510(ctx);
            PopActiveCall();
            // While the callee is unwinding, this frame returns too, unless TryResumeAt picks this
            // call site; execution then carries on at the label below as if the call had returned.
            if (IsUnwinding && !TryResumeAt(0x037FF474))
                return;
            resume_0x037FF474:
            Scheduler.Cycles += 10;
            ctx.R7 = Word(0x037FF504);
            r0 = /*reg*/ctx.R7;
            uint r2 = 0;
            // Adding zero only sets flags: N and Z follow R7, and C and V always come out false,
            // because the sum equals the operand.
            uint r12_1 = r0 + r2;
            ctx.N = (int)r12_1 < 0;
            ctx.Z = r12_1 == 0;
            ctx.C = r12_1 < r0;
            ctx.V = (((r0 ^ r12_1) & (r2 ^ r12_1)) & 0x80000000) != 0;
            ctx.R0 = r12_1;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF47D;
            PushActiveCall(0x037FF47C);
            Funcs.FUN_037FEAC0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF47C))
                return;
            resume_0x037FF47C:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF481;
            PushActiveCall(0x037FF480);
            Funcs.FUN_037FF57C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF480))
                return;
            resume_0x037FF480:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF485;
            PushActiveCall(0x037FF484);
            Funcs.FUN_037FFEB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF484))
                return;
            resume_0x037FF484:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF489;
            PushActiveCall(0x037FF488);
            Funcs.FUN_03801224(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF488))
                return;
            resume_0x037FF488:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF48D;
            PushActiveCall(0x037FF48C);
            Funcs.FUN_037FEDB0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF48C))
                return;
            resume_0x037FF48C:
            Scheduler.Cycles += 14;
            // Clears R0–R3 and R4 before FUN_037FEE78. Later, R4 is stored as two of the stacked
            // words and seeds R5 on each loop pass.
            ctx.R0 = 0;
            ctx.R1 = 0;
            ctx.R2 = 0;
            ctx.R3 = 0;
            r2 = 0;
            ctx.N = (int)r2 < 0;
            ctx.Z = r2 == 0;
            ctx.R4 = r2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF49B;
            PushActiveCall(0x037FF49A);
            Funcs.FUN_037FEE78(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF49A))
                return;
            resume_0x037FF49A:
            Scheduler.Cycles += 6;
            r2 = 127;
            ctx.N = (int)r2 < 0;
            ctx.Z = r2 == 0;
            ctx.R0 = r2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF4A1;
            PushActiveCall(0x037FF4A0);
            Funcs.FUN_037FEE6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF4A0))
                return;
            resume_0x037FF4A0:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF4A5;
            PushActiveCall(0x037FF4A4);
            Funcs.FUN_037FEACC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF4A4))
                return;
            resume_0x037FF4A4:
            Scheduler.Cycles += 32;
            // Treats R1:R0 from FUN_037FEACC as a 64-bit value: R2 keeps the low word and R6 the
            // high word for the add below.
            ctx.R2 = ctx.R0;
            ctx.R0 = Word(0x037FF508);
            ctx.R6 = ctx.R1;
            Write32(ctx.R13 + 4, ctx.R0);
            Write32(ctx.R13 + 8, ctx.R4);
            // With R5 still 8, the offset is 8 << 13 = 65536 (0x10000).
            ctx.R1 = (uint)((uint)ctx.R5 << 13);
            ctx.R0 = /*reg*/ctx.R7;
            uint r3 = /*reg*/ctx.R2;
            uint r2_1 = r3;
            uint r12_2 = /*reg*/ctx.R1;
            // 64-bit add of R6:R2 plus R4:R1. The low sum goes to R1, and its unsigned overflow
            // sets C, which the high word then adds in. Example: 0xFFFF8000 + 0x10000 = 0x00008000
            // with C = 1, so R6 gains R4 + 1.
            uint r2_2 = r2_1 + r12_2;
            ctx.C = r2_2 < r2_1;
            ctx.R1 = r2_2;
            ctx.R6 = ctx.R6 + ctx.R4 + (uint)(ctx.C ? 1 : 0);
            ctx.R3 = Word(0x037FF50C);
            r0 = /*reg*/ctx.R6;
            r2 = 0;
            uint r12_3 = r0 + r2;
            ctx.N = (int)r12_3 < 0;
            ctx.Z = r12_3 == 0;
            ctx.C = r12_3 < r0;
            ctx.V = (((r0 ^ r12_3) & (r2 ^ r12_3)) & 0x80000000) != 0;
            ctx.R2 = r12_3;
            // SP+0, SP+4 and SP+8 now hold R4, the word at 0x037FF508 and R4 again, in place
            // before the call below.
            Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF4C1;
            PushActiveCall(0x037FF4C0);
            Funcs.FUN_037FEAD8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF4C0))
                return;
            resume_0x037FF4C0:
            Scheduler.Cycles += 4;
            // Set once outside the loop and reused on every pass: R6 points at the SP+12 local and
            // R7 holds 1.
            ctx.R6 = ctx.R13 + 12;
            ctx.R7 = 1;
            // Loop head, reached by falling through from above and by the goto at the end of the
            // body. It is also a resume label and runs its own event check on each pass.
            resume_0x037FF4C4:
            Scheduler.Cycles += 14;
            NoteBlock(ctx, 0x037FF4C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x037FF4C4);
            uint r0_2 = /*reg*/ctx.R4;
            uint r2_3 = 0;
            uint r1_2 = r0_2 + r2_3;
            ctx.N = (int)r1_2 < 0;
            ctx.Z = r1_2 == 0;
            ctx.C = r1_2 < r0_2;
            ctx.V = (((r0_2 ^ r1_2) & (r2_3 ^ r1_2)) & 0x80000000) != 0;
            ctx.R0 = Word(0x037FF4FC);
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R7;
            // R5 is reset to R4 at the top of every pass, so when the local test below fails, R5
            // carries R4's value into the later calls.
            ctx.R5 = r1_2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF4D1;
            PushActiveCall(0x037FF4D0);
            Funcs.FUN_037FF51C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF4D0))
                return;
            resume_0x037FF4D0:
            Scheduler.Cycles += 8;
            // Word left in the local by FUN_037FF51C. Only a value of 1 or 2 sets R5 = R7 = 1; any
            // other value reaches the next call with R5 unchanged.
            ctx.R0 = Word(ctx.R13 + 12);
            // Example: a local of 1 gives 0 here and sets Z. A local of 2 fails here, but 2 - 2 =
            // 0 in the else branch, so it also falls through to resume_0x037FF4DA.
            r0 = /*imm*/ctx.R0 - 1;
            ctx.Z = r0 == 0;
            uint r0_3;
            if (ctx.Z) {
                Scheduler.Cycles += 4;
            }
            else {
                Scheduler.Cycles += 4;
                r0_3 = /*reg*/ctx.R0;
                uint r2_4 = 2;
                r0 = r0_3 - r2_4;
                ctx.N = (int)r0 < 0;
                ctx.Z = r0 == 0;
                ctx.C = r0_3 >= r2_4;
                ctx.V = (((r0_3 ^ r2_4) & (r0_3 ^ r0)) & 0x80000000) != 0;
                Scheduler.Cycles += 4;
                if (!ctx.Z)
                    goto resume_0x037FF4DC;
            }
            resume_0x037FF4DA:
            Scheduler.Cycles += 2;
            uint r0_4 = /*reg*/ctx.R7;
            uint r2_5 = 0;
            r0 = r0_4 + r2_5;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = r0 < r0_4;
            ctx.V = (((r0_4 ^ r0) & (r2_5 ^ r0)) & 0x80000000) != 0;
            ctx.R5 = r0;
            resume_0x037FF4DC:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF4E1;
            PushActiveCall(0x037FF4E0);
            Funcs.FUN_037FF5B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF4E0))
                return;
            resume_0x037FF4E0:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF4E5;
            PushActiveCall(0x037FF4E4);
            Funcs.FUN_038013E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF4E4))
                return;
            resume_0x037FF4E4:
            Scheduler.Cycles += 6;
            // R5 is copied into R0 before each of the next two calls, so both receive the same
            // value even if the first callee changes R0.
            r0 = /*reg*/ctx.R5;
            r2 = 0;
            uint r5 = r0 + r2;
            ctx.N = (int)r5 < 0;
            ctx.Z = r5 == 0;
            ctx.C = r5 < r0;
            ctx.V = (((r0 ^ r5) & (r2 ^ r5)) & 0x80000000) != 0;
            ctx.R0 = r5;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF4EB;
            PushActiveCall(0x037FF4EA);
            Funcs.FUN_037FFEF8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF4EA))
                return;
            resume_0x037FF4EA:
            Scheduler.Cycles += 6;
            r0 = /*reg*/ctx.R5;
            r2 = 0;
            r5 = r0 + r2;
            ctx.N = (int)r5 < 0;
            ctx.Z = r5 == 0;
            ctx.C = r5 < r0;
            ctx.V = (((r0 ^ r5) & (r2 ^ r5)) & 0x80000000) != 0;
            ctx.R0 = r5;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF4F1;
            PushActiveCall(0x037FF4F0);
            Funcs.FUN_037FF6F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF4F0))
                return;
            resume_0x037FF4F0:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF4F5;
            PushActiveCall(0x037FF4F4);
            Funcs.FUN_038011C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF4F4))
                return;
            resume_0x037FF4F4:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FF4F9;
            PushActiveCall(0x037FF4F8);
            Funcs.FUN_037FF368(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037FF4F8))
                return;
            resume_0x037FF4F8:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            // Back-edge to the loop head; no path in this function returns normally.
            goto resume_0x037FF4C4;
        }
        #endregion
        #region FUN_037FF510
        /// <summary>
        /// Indirect branch through the word at 0x037FF518. A target equal to the return address
        /// returns at once, and 0x037FF514 re-runs the loop. Any other target from 0x037FF512 to
        /// 0x037FF517 raises JumpError, and anything else runs through IndirectJump, with the
        /// return handed to TailJump.
        /// </summary>
        public static void FUN_037FF510(RecompContext ctx) {
            NoteEntry(0x037FF510);
            // Return address with the Thumb bit cleared, so that it compares equal to jump targets
            // whose bit 0 may be set.
            uint r14_1 = /*reg*/ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x037FF514)) {
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 0x037FF510);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x037FF510);
                Scheduler.Cycles += 4;
            }
            while (true) {
                Scheduler.Cycles += 4;
                uint r0_1 = /*abs32*/Word(0x037FF518);
                Scheduler.Cycles += CPUTiming.JumpCycles(r0_1, false);
                if ((r0_1 & ~1u) != r14_1) {
                    if ((r0_1 & ~1u) == 0x037FF514)
                        continue;
                    // Unsigned range test: targets below 0x037FF512 wrap to large values, so only
                    // 0x037FF512 through 0x037FF517 are rejected. For example, 0x037FF516 -
                    // 0x037FF512 = 4 < 6 throws.
                    if (((r0_1 & ~1u) - 0x037FF512) < 6)
                        throw JumpError("FUN_037FF510", 0x037FF514, r0_1);
                    uint tailRet = /*reg*/ctx.R14;
                    IndirectJump(ctx, r0_1);
                    TailJump(ctx, tailRet, r14_1);
                }
                break;
            }
            // Sets CPSR bit 5, the Thumb flag, from bit 0 of R14, so the caller continues in the
            // instruction set its return address names.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 1) & 1) << 5), 0xFF);
        }
        #endregion
        #region FUN_037FF51C
        /// <summary>
        /// Same indirect branch as FUN_037FF510, but through the word at 0x037FF524: 0x037FF520
        /// re-runs the loop, and other targets from 0x037FF51E to 0x037FF523 throw.
        /// </summary>
        public static void FUN_037FF51C(RecompContext ctx) {
            NoteEntry(0x037FF51C);
            uint r14_1 = /*reg*/ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x037FF520)) {
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 0x037FF51C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x037FF51C);
                Scheduler.Cycles += 4;
            }
            while (true) {
                Scheduler.Cycles += 4;
                uint r0_1 = /*abs32*/Word(0x037FF524);
                Scheduler.Cycles += CPUTiming.JumpCycles(r0_1, false);
                if ((r0_1 & ~1u) != r14_1) {
                    if ((r0_1 & ~1u) == 0x037FF520)
                        continue;
                    if (((r0_1 & ~1u) - 0x037FF51E) < 6)
                        throw JumpError("FUN_037FF51C", 0x037FF520, r0_1);
                    uint tailRet = /*reg*/ctx.R14;
                    IndirectJump(ctx, r0_1);
                    TailJump(ctx, tailRet, r14_1);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 1) & 1) << 5), 0xFF);
        }
        #endregion
        #region FUN_037FF528
        /// <summary>
        /// Writes one entry of a table whose base is the word at 0x037FF560, indexed by R0. It
        /// stores a packed byte at base + R0, the R2 argument as a word at base + 8 + R0*8, and the
        /// low half of R3 at base + 12 + R0*8. Three further inputs are the words at the caller's
        /// SP, SP+4 and SP+8.
        /// </summary>
        public static void FUN_037FF528(RecompContext ctx) {
            NoteEntry(0x037FF528);
            uint r14_2 = /*reg*/ctx.R14 & ~1u;
            // A resume at 0x037FF53C skips the push and argument setup and goes straight to the
            // loop body, using the frame already on the stack.
            if (!HasPendingResume || !TakePendingResume(0x037FF53C)) {
                Scheduler.Cycles += 20;
                NoteBlock(ctx, 0x037FF528);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x037FF528);
                uint r12 = /*reg*/ctx.R13;
                uint r0_1 = r12 - 24;
                Write32(r0_1, /*reg*/ctx.R3);
                Write32(r0_1 + 4, /*reg*/ctx.R4);
                Write32(r0_1 + 8, /*reg*/ctx.R5);
                Write32(r0_1 + 12, /*reg*/ctx.R6);
                Write32(r0_1 + 16, /*reg*/ctx.R7);
                Write32(r0_1 + 20, /*reg*/ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r0_1, 6);
                ctx.R13 = r12 - 24;
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R2;
                ctx.R6 = ctx.R3;
                // The six saved words put the caller's first stacked word at SP+24. If it is zero,
                // R5 becomes 1; otherwise R5 stays 0.
                ctx.R2 = Word(ctx.R13 + 24);
                // Entry offset R0*8; for example, index 2 gives 16.
                ctx.R3 = (uint)((uint)ctx.R4 << 3);
                ctx.R5 = 0;
                uint r0_2 = /*reg*/ctx.R2;
                ctx.Z = r0_2 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                }
                else {
                    Scheduler.Cycles += 2;
                    ctx.R5 = 1;
                }
            }
            while (true) {
                Scheduler.Cycles += 46;
                ctx.R7 = Word(ctx.R13 + 28);
                // Packed byte = (R1 << 3) | (R5 << 2) | (word at SP+28 << 1) | word at SP+32, with
                // no masking; Write8 keeps only the low 8 bits. Example: R1 = 1, a zero first
                // stacked word, and 1 and 1 in the next two give 8|4|2|1 = 15.
                ctx.R1 = (uint)((uint)ctx.R1 << 3);
                ctx.R5 = (uint)((uint)ctx.R5 << 2);
                ctx.R2 = Word(ctx.R13 + 32);
                ctx.R7 = (uint)((uint)ctx.R7 << 1);
                ctx.R1 = ctx.R1 | ctx.R5;
                ctx.R1 = ctx.R1 | ctx.R7;
                ctx.R1 = ctx.R1 | ctx.R2;
                ctx.R2 = Word(0x037FF560);
                Write8(ctx.R4 + ctx.R2, (byte)ctx.R1);
                ctx.R1 = /*reg*/ctx.R2;
                ctx.R1 = ctx.R1 + 8;
                // With index 2 and base B, the word lands at B + 24, and the halfword below at B +
                // 28.
                Write32(ctx.R3 + ctx.R1, ctx.R0);
                uint r0_2 = /*reg*/ctx.R2;
                uint r2 = 12;
                uint r12_1 = r0_2 + r2;
                ctx.N = (int)r12_1 < 0;
                ctx.Z = r12_1 == 0;
                ctx.C = r12_1 < r0_2;
                ctx.V = (((r0_2 ^ r12_1) & (r2 ^ r12_1)) & 0x80000000) != 0;
                ctx.R2 = r12_1;
                Write16(ctx.R3 + ctx.R2, (ushort)ctx.R6);
                // Pops R3–R7, then pops the saved LR into R3, which brings SP back to its entry
                // value. R3 is left holding the return address that the jump uses.
                uint r13 = /*reg*/ctx.R13;
                uint r0_3 = r13;
                ctx.R3 = Read32(r0_3);
                ctx.R4 = Read32(r0_3 + 4);
                ctx.R5 = Read32(r0_3 + 8);
                ctx.R6 = Read32(r0_3 + 12);
                ctx.R7 = Read32(r0_3 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r0_3, 5);
                ctx.R13 = r13 + 20;
                uint r0_4 = ctx.R13;
                uint r12_2 = r0_4;
                ctx.R3 = Read32(r12_2);
                ctx.R13 = r0_4 + 4;
                uint r3_1 = ctx.R3;
                // The Thumb flag passed to JumpCycles comes from bit 0 of the popped address.
                Scheduler.Cycles += CPUTiming.JumpCycles(r3_1, (r3_1 & 1) != 0);
                if ((r3_1 & ~1u) != r14_2) {
                    if ((r3_1 & ~1u) == 0x037FF53C)
                        continue;
                    // Targets from 0x037FF52A to 0x037FF55F throw, except 0x037FF53C, which is
                    // caught above.
                    if (((r3_1 & ~1u) - 0x037FF52A) < 54)
                        throw JumpError("FUN_037FF528", 0x037FF55E, r3_1);
                    uint tailRet = /*reg*/ctx.R14;
                    IndirectJump(ctx, r3_1);
                    TailJump(ctx, tailRet, r14_2);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 1) & 1) << 5), 0xFF);
        }
        #endregion
        #region FUN_037FF564
        /// <summary>
        /// Returns 1 in R0 when bit 7 of the byte at base + R0 is set, with base being the word at
        /// 0x037FF578, and 0 otherwise. For example, 0x85 &amp; 0x80 = 0x80 gives 1, while 0x7F
        /// gives 0.
        /// </summary>
        public static void FUN_037FF564(RecompContext ctx) {
            NoteEntry(0x037FF564);
            uint r14_2 = /*reg*/ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x037FF572)) {
                Scheduler.Cycles += 14;
                NoteBlock(ctx, 0x037FF564);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x037FF564);
                ctx.R1 = Word(0x037FF578);
                ctx.R1 = Read8(ctx.R0 + ctx.R1);
                ctx.R0 = 128;
                uint r4_1 = ctx.R0 & ctx.R1;
                ctx.Z = r4_1 == 0;
                // A clear bit 7 skips the early return and falls into the shared zero exit below.
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                }
                else {
                    Scheduler.Cycles += 4;
                    uint r0_2 = 1;
                    ctx.N = (int)r0_2 < 0;
                    ctx.Z = r0_2 == 0;
                    ctx.R0 = r0_2;
                    uint r3_1 = /*reg*/ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r3_1, (r3_1 & 1) != 0);
                    if ((r3_1 & ~1u) != r14_2) {
                        // A return target of 0x037FF572 lands on the zero exit, which overwrites
                        // the 1 just loaded.
                        if ((r3_1 & ~1u) == 0x037FF572)
                            goto resume_0x037FF572;
                        if (((r3_1 & ~1u) - 0x037FF566) < 16u)
                            throw JumpError("FUN_037FF564", 0x037FF570, r3_1);
                        uint tailRet = /*reg*/ctx.R14;
                        IndirectJump(ctx, r3_1);
                        TailJump(ctx, tailRet, r14_2);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 1) & 1) << 5), 0xFF);
                    return;
                }
            }
            // Zero exit, also entered directly by a pending resume at 0x037FF572.
            resume_0x037FF572:
            while (true) {
                Scheduler.Cycles += 4;
                uint r0_4 = 0;
                ctx.N = (int)r0_4 < 0;
                ctx.Z = r0_4 == 0;
                ctx.R0 = r0_4;
                uint r15_1 = /*reg*/ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r15_1, (r15_1 & 1) != 0);
                if ((r15_1 & ~1u) != r14_2) {
                    if ((r15_1 & ~1u) == 0x037FF572)
                        continue;
                    if (((r15_1 & ~1u) - 0x037FF566) < 16u)
                        throw JumpError("FUN_037FF564", 0x037FF574, r15_1);
                    uint tailRet = /*reg*/ctx.R14;
                    IndirectJump(ctx, r15_1);
                    TailJump(ctx, tailRet, r14_2);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 1) & 1) << 5), 0xFF);
        }
        #endregion
    }
}
#pragma warning restore CS0219
