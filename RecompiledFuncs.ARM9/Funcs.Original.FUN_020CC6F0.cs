/*
 * Advances a state halfword stored at 0x21AB728+4 that is expected to hold 0–9. It saves R3–R7 and
 * LR in a 24-byte frame on the emulated stack, reads the state sign-extended, and leaves at once
 * when the state is above 9 unsigned. Otherwise it picks a handler through a byte table read from
 * guest memory at 0x20CC70A. Handlers set the state to 0, write 0xFFFF to the halfword at +0xA, or
 * call FUN_020CBDBC and then FUN_0201F8D0, set bit 0 at result+0x14 and move the state to 3 or 4.
 * Each epilogue reloads the frame and returns, or resolves the popped address as a jump.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.RecompContext;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public unsafe static partial class Funcs
    {        
        public static unsafe partial class Original {
            public static void FUN_020CC6F0(RecompContext ctx) {
            // Entry is recorded before any resume check, so re-entry through a pending resume is
            // also noted.
            NoteEntry(0x020CC6F0u);
            // Return address with the Thumb bit cleared; each epilogue compares the popped LR
            // against it to tell a plain return from a jump.
            uint r14 = (ctx.R14 & ~1U);
        // When a resume is pending, control skips the prologue and goes straight to the label
        // whose address matches, so the saved frame and R4–R7 must already hold what the
        // interrupted run left there.
        if (HasPendingResume) {
            if (TakePendingResume(0x020CC714u)) goto R11;
            if (TakePendingResume(0x020CC71Au)) goto R12;
            if (TakePendingResume(0x020CC71Eu)) goto R13;
            if (TakePendingResume(0x020CC728u)) goto R14_lbl;
            if (TakePendingResume(0x020CC73Au)) goto R15_lbl;
            if (TakePendingResume(0x020CC740u)) goto R16;
            if (TakePendingResume(0x020CC746u)) goto R17;
            if (TakePendingResume(0x020CC74Au)) goto R18;
            if (TakePendingResume(0x020CC754u)) goto R19;
            if (TakePendingResume(0x020CC764u)) goto R20;
            if (TakePendingResume(0x020CC768u)) goto R21;
        }
        // Prologue fetch cost is added before the event check so that scheduled events see these
        // cycles.
        Scheduler.Cycles += FetchCycles(0x020CC6E0u, 7, true);
            NoteBlock(ctx, 0x020CC6F0u);
            // Events are checked only here at entry; later blocks only add cycles.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CC6F0u);
            // Push of R3–R7 and LR: the six words go below the current SP, and SP moves down by
            // 0x18 only after all of them are written. Every epilogue reads back the same offsets.
            uint r13 = ctx.R13; // set SP
            uint r30 = (r13 - 0x18);
            Write32(r30 + 0x0, ctx.R3);
            Write32(r30 + 0x4, ctx.R4);
            Write32(r30 + 0x8, ctx.R5);
            Write32(r30 + 0xC, ctx.R6);
            Write32(r30 + 0x10, ctx.R7);
            Write32(r30 + 0x14, ctx.R14);
            // The discount for six sequential stores is taken off the running total.
            Scheduler.Cycles -= SequentialSaving(r30, 6, true);
            ctx.R13 = r30; // same as str only post-indexing
            Scheduler.Cycles += ReadWordCycles(0x020CC76Cu);
            // R4 holds the base of the state block for the whole function; the state halfword is
            // at +4 and a second field is at +0xA.
            ctx.R4 = 0x21AB728u;
            // R7 = 4 stays unchanged until the epilogue. It is the new state stored at 0x20CC754
            // and the input to the 4 − 5 subtraction stored at +0xA.
            ctx.R7 = 0x4u;
            // The argument is copied into R6 because R0 is overwritten by the state read and by
            // the FUN_020CBDBC call, and it is still needed as R1 for FUN_0201F8D0.
            ctx.R6 = ctx.R0;
            // The state is read as a signed halfword, so a stored 0xFFFF becomes 0xFFFFFFFF. That
            // value is unsigned-higher than 9, so it takes the early exit.
            ctx.R0 = SignedHalfword(ctx.R4 + ctx.R7);
            uint r1 = ctx.R0;
            uint r2 = 0x9u;
            uint r33 = r1 - r2;
            ctx.N = (int)r33 < 0;
            ctx.Z = r33 == 0;
            ctx.C = r1 >= r2;
            ctx.V = ((int)((r1 ^ r2) & (r1 ^ r33)) < 0);
            // Taken when C is set and Z is clear, meaning R0 > 9 unsigned. Such states only
            // restore the frame and return, with no stores.
            if ((ctx.C && !ctx.Z)) { // bhi
                Scheduler.Cycles += JumpCycles(0x020CC768u, true);
                goto R21;
            }
            // Adding 0 changes only V here; N, Z and C keep the compare result.
            Scheduler.Cycles += FetchCycles(0x020CC6E0u, 1, true) + FetchCycles(0x020CC700u, 5, true);
            uint r12_2 = ctx.R0;
            uint r32 = (0x0u);
            uint r0 = (r12_2 + r32);
            ctx.V = ((int)((r12_2 ^ r0) & (r32 ^ r0)) < 0);
            ctx.R0 = r0;
            ctx.R0 = (ctx.R0 + 0x20CC704u);
            // The table entry is the byte at 0x20CC704 + state + 6, which is 0x20CC70A + state.
            // For example, state 0 reads 0x20CC70A and state 9 reads 0x20CC713.
            ctx.R0 = Read8(ctx.R0 + 0x6u);
            // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword. A
            // byte from Read8 is at most 0xFF, so the value passes through unchanged.
            ctx.R0 = ctx.R0 << 16;
            uint r34 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)r34 < 0;
            ctx.Z = r34 == 0;
            ctx.C = (ctx.R0 & 0x8000U) != 0;
            ctx.R0 = r34;
            // The target is 0x20CC70C plus the table byte. For example, a byte of 0x08 would give
            // 0x20CC714, which is R11.
            uint r35 = (0x20CC70Cu + ctx.R0);
            Scheduler.Cycles += JumpCycles(r35, true);
            uint r151 = (r35 & ~1U);
            // Only six addresses are valid dispatch targets. R13, R14_lbl, R18 and R19 are reached
            // only by falling through from a call or by resume.
            if (r151 <= 0x20CC73Au) {
            if (r151 == 0x20CC714u) goto R11; // 0x20cc714
            if (r151 == 0x20CC71Au) goto R12; // 0x20cc71a
            if (r151 == 0x20CC73Au) goto R15_lbl; // 0x20cc73a
            } else if (r151 <= 0x20CC746u) {
            if (r151 == 0x20CC740u) goto R16; // 0x20cc740
            if (r151 == 0x20CC746u) goto R17; // 0x20cc746
            } else {
            if (r151 == 0x20CC764u) goto R20; // 0x20cc764
            if (r151 == 0x20CC768u) goto R21; // 0x20cc768
            }
            // A table byte that lands anywhere else throws, naming 0x20CC708 as the dispatch site.
            throw SwitchError("FUN_020CC6F0", 0x20CC708u, r35);
        // Resets the state to 0, then returns.
        R11: // 0x020CC714
            Scheduler.Cycles += 1L + FetchCycles(0x020CC700u, 3, true); // IRQ Idle
            uint r30_2 = (0x0u);
            ctx.N = (int)r30_2 < 0;
            ctx.Z = r30_2 == 0;
            ctx.R0 = r30_2;
            // Only the low 16 bits of R0 are written, so the state field stays a halfword.
            Write16(ctx.R4 + 0x4u, (ushort)ctx.R0); // strh r0, [r4, #4]
            // Epilogue: reloads R3–R7 from the frame written at entry. The saved LR goes to a
            // local instead of PC handling, and SP is restored by 0x18 after the loads.
            uint r13_3 = ctx.R13; // set SP
            uint r33_2 = (r13_3 + 0x0);
            ctx.R3 = Read32(r33_2);
            ctx.R4 = Read32(r33_2 + 0x4);
            ctx.R5 = Read32(r33_2 + 0x8);
            ctx.R6 = Read32(r33_2 + 0xC);
            ctx.R7 = Read32(r33_2 + 0x10);
            uint r34_2 = Read32(r33_2 + 0x14);
            Scheduler.Cycles -= SequentialSaving(r33_2, 6, false);
            ctx.R13 = r13_3 + 0x18; // same as ldr only post-indexing
            Scheduler.Cycles += JumpCycles(r34_2, (r34_2 & 1U) != 0);
            // A popped address other than the entry return address means the frame held something
            // else. It is handled as a jump instead of a return.
            if ((r34_2 & 0xFFFFFFFEU) != r14) { // not return from entry
                // mark jump
                uint r152 = (r34_2 & ~1U);
                // A popped address that is one of this function's own labels continues here, with
                // the same grouping as the table dispatch.
                if (r152 <= 0x20CC73Au) {
                if (r152 == 0x20CC714u) goto R11; // 0x20cc714
                if (r152 == 0x20CC71Au) goto R12; // 0x20cc71a
                if (r152 == 0x20CC73Au) goto R15_lbl; // 0x20cc73a
                } else if (r152 <= 0x20CC746u) {
                if (r152 == 0x20CC740u) goto R16; // 0x20cc740
                if (r152 == 0x20CC746u) goto R17; // 0x20cc746
                } else {
                if (r152 == 0x20CC764u) goto R20; // 0x20cc764
                if (r152 == 0x20CC768u) goto R21; // 0x20cc768
                }
                // An address inside this function's range that isn't a known label throws.
                // Addresses outside the range go to IndirectJump.
                if ((r34_2 & ~(uint)1U) >= 0x020cc6f2 && (r34_2 & ~(uint)1U) < 0x020cc770)
                    throw JumpError("FUN_020CC6F0", 0x20CC718u, r34_2);
                // externally resolved jump
                uint r14_3 = ctx.R14;
                // R14 is captured before IndirectJump so that TailJump gets both the pre-jump LR
                // and the entry return address.
                IndirectJump(ctx, r34_2);
                TailJump(ctx, r14_3, r14);
            }
            // return
            // mark return
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((r34_2 & 1U) << 5), 0xFF);
            return;
        // Calls FUN_020CBDBC, whose R0 result becomes the first argument of FUN_0201F8D0.
        R12: // 0x020CC71A
            Scheduler.Cycles += FetchCycles(0x020CC700u, 2, true);
            Scheduler.Cycles += JumpCycles(0x020CBDBCu, true);
            // Bit 0 is set so that the return goes to 0x20CC71E in Thumb state.
            ctx.R14 = 0x020CC71Fu; // ret addr
            PushActiveCall(0x020CC71Eu);
            Funcs.FUN_020CBDBC(ctx);
            PopActiveCall();
            // During an unwind, this frame returns at once unless the resume target is this call
            // site. In that case it continues at R13.
            if (IsUnwinding && !TryResumeAt(0x020CC71Eu)) return;
        R13: // 0x020CC71E
            Scheduler.Cycles += FetchCycles(0x020CC700u, 1, true) + FetchCycles(0x020CC720u, 4, true);
            // Together with the arithmetic shift below, this takes the low halfword of the
            // original argument sign-extended. For example, 0x0001FFFE becomes 0xFFFFFFFE.
            ctx.R1 = ctx.R6 << 16;
            uint r12_3 = ctx.R0;
            uint r30_3 = (0x0u);
            uint r31_2 = (r12_3 + r30_3);
            ctx.V = ((int)((r12_3 ^ r31_2) & (r30_3 ^ r31_2)) < 0);
            // R5 keeps the FUN_020CBDBC result across the FUN_0201F8D0 call; it is the base for
            // the +0x14 update after that call.
            ctx.R5 = r31_2;
            uint r33_3 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)r33_3 < 0;
            ctx.Z = r33_3 == 0;
            ctx.C = (ctx.R1 & 0x8000U) != 0;
            ctx.R1 = r33_3;
            Scheduler.Cycles += JumpCycles(0x201F8D0u, true);
            ctx.R14 = 0x20CC729u; // ret addr
            PushActiveCall(0x020CC728u);
            Funcs.FUN_0201F8D0(ctx);
            PopActiveCall();
            // Resume point after FUN_0201F8D0: a resumed run continues with the bit update and the
            // move to state 3.
            if (IsUnwinding && !TryResumeAt(0x020CC728u)) return;
        R14_lbl: // 0x020CC728
            Scheduler.Cycles += 1L + FetchCycles(0x020CC720u, 9, true); // IRQ Idle
            // Clearing bit 0 and then ORing 1 always leaves bit 0 set with other bits kept. For
            // example, 0x0006 becomes 0x0007, and 0x0007 stays 0x0007.
            ctx.R1 = Halfword(ctx.R5 + 0x14u);
            ctx.R0 = (0x1u);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = (0x1u);
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R5 + 0x14u, (ushort)ctx.R0); // strh r0, [r5, #0x14]
            uint r30_4 = (0x3u);
            ctx.N = (int)r30_4 < 0;
            ctx.Z = r30_4 == 0;
            ctx.R0 = r30_4;
            // State becomes 3 after the two calls on this path.
            Write16(ctx.R4 + 0x4u, (ushort)ctx.R0); // strh r0, [r4, #4]
            uint r13_5 = ctx.R13; // set SP
            uint r30_5 = (r13_5 + 0x0);
            ctx.R3 = Read32(r30_5);
            ctx.R4 = Read32(r30_5 + 0x4);
            ctx.R5 = Read32(r30_5 + 0x8);
            ctx.R6 = Read32(r30_5 + 0xC);
            ctx.R7 = Read32(r30_5 + 0x10);
            uint r33_4 = Read32(r30_5 + 0x14);
            Scheduler.Cycles -= SequentialSaving(r30_5, 6, false);
            ctx.R13 = r13_5 + 0x18; // same as ldr only post-indexing
            Scheduler.Cycles += JumpCycles(r33_4, (r33_4 & 1U) != 0);
            if ((r33_4 & 0xFFFFFFFEU) != r14) { // not return from entry
                // mark jump
                uint r153 = (r33_4 & ~1U);
                if (r153 <= 0x20CC73Au) {
                if (r153 == 0x20CC714u) goto R11; // 0x20cc714
                if (r153 == 0x20CC71Au) goto R12; // 0x20cc71a
                if (r153 == 0x20CC73Au) goto R15_lbl; // 0x20cc73a
                } else if (r153 <= 0x20CC746u) {
                if (r153 == 0x20CC740u) goto R16; // 0x20cc740
                if (r153 == 0x20CC746u) goto R17; // 0x20cc746
                } else {
                if (r153 == 0x20CC764u) goto R20; // 0x20cc764
                if (r153 == 0x20CC768u) goto R21; // 0x20cc768
                }
                if ((r33_4 & ~(uint)1U) >= 0x020cc6f2 && (r33_4 & ~(uint)1U) < 0x020cc770)
                    throw JumpError("FUN_020CC6F0", 0x20CC738u, r33_4);
                // externally resolved jump
                uint r14_5 = ctx.R14;
                IndirectJump(ctx, r33_4);
                TailJump(ctx, r14_5, r14);
            }
            // return
            // mark return
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((r33_4 & 1U) << 5), 0xFF);
            return;
        R15_lbl: // 0x020CC73A
            Scheduler.Cycles += 1L + FetchCycles(0x020CC720u, 3, true); // IRQ Idle
            // R7 is still 4 from entry, so R0 = 4 − 5 = 0xFFFFFFFF. C clears and N sets, and the
            // halfword stored at +0xA is 0xFFFF.
            uint r0_5 = ctx.R7;
            uint r1_5 = (0x5u);
            uint r2_5 = r0_5 - r1_5;
            ctx.N = (int)r2_5 < 0;
            ctx.Z = r2_5 == 0;
            ctx.C = r0_5 >= r1_5;
            ctx.V = ((int)((r0_5 ^ r1_5) & (r0_5 ^ r2_5)) < 0);
            ctx.R0 = r2_5;
            Write16(ctx.R4 + 0xAu, (ushort)ctx.R0); // strh r0, [r4, #0xa]
            uint r13_6 = ctx.R13; // set SP
            uint r30_6 = (r13_6 + 0x0);
            ctx.R3 = Read32(r30_6);
            ctx.R4 = Read32(r30_6 + 0x4);
            ctx.R5 = Read32(r30_6 + 0x8);
            ctx.R6 = Read32(r30_6 + 0xC);
            ctx.R7 = Read32(r30_6 + 0x10);
            uint r31_5 = Read32(r30_6 + 0x14);
            Scheduler.Cycles -= SequentialSaving(r30_6, 6, false);
            ctx.R13 = r13_6 + 0x18; // same as ldr only post-indexing
            Scheduler.Cycles += JumpCycles(r31_5, (r31_5 & 1U) != 0);
            if ((r31_5 & 0xFFFFFFFEU) != r14) { // not return from entry
                // mark jump
                uint r154 = (r31_5 & ~1U);
                if (r154 <= 0x20CC73Au) {
                if (r154 == 0x20CC714u) goto R11; // 0x20cc714
                if (r154 == 0x20CC71Au) goto R12; // 0x20cc71a
                if (r154 == 0x20CC73Au) goto R15_lbl; // 0x20cc73a
                } else if (r154 <= 0x20CC746u) {
                if (r154 == 0x20CC740u) goto R16; // 0x20cc740
                if (r154 == 0x20CC746u) goto R17; // 0x20cc746
                } else {
                if (r154 == 0x20CC764u) goto R20; // 0x20cc764
                if (r154 == 0x20CC768u) goto R21; // 0x20cc768
                }
                if ((r31_5 & ~(uint)1U) >= 0x020cc6f2 && (r31_5 & ~(uint)1U) < 0x020cc770)
                    throw JumpError("FUN_020CC6F0", 0x20CC73Eu, r31_5);
                // externally resolved jump
                uint r14_7 = ctx.R14;
                IndirectJump(ctx, r31_5);
                TailJump(ctx, r14_7, r14);
            }
            // return
            // mark return
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((r31_5 & 1U) << 5), 0xFF);
            return;
        // Does the same work as 0x20CC73A: stores 0xFFFF at +0xA and returns.
        R16: // 0x020CC740
            Scheduler.Cycles += 1L + FetchCycles(0x020CC740u, 3, true); // IRQ Idle
            uint r0_6 = ctx.R7;
            uint r1_6 = (0x5u);
            uint r2_6 = r0_6 - r1_6;
            ctx.N = (int)r2_6 < 0;
            ctx.Z = r2_6 == 0;
            ctx.C = r0_6 >= r1_6;
            ctx.V = ((int)((r0_6 ^ r1_6) & (r0_6 ^ r2_6)) < 0);
            ctx.R0 = r2_6;
            Write16(ctx.R4 + 0xAu, (ushort)ctx.R0); // strh r0, [r4, #0xa]
            uint r13_7 = ctx.R13; // set SP
            uint r30_8 = (r13_7 + 0x0);
            ctx.R3 = Read32(r30_8);
            ctx.R4 = Read32(r30_8 + 0x4);
            ctx.R5 = Read32(r30_8 + 0x8);
            ctx.R6 = Read32(r30_8 + 0xC);
            ctx.R7 = Read32(r30_8 + 0x10);
            uint r31_6 = Read32(r30_8 + 0x14);
            Scheduler.Cycles -= SequentialSaving(r30_8, 6, false);
            ctx.R13 = r13_7 + 0x18; // same as ldr only post-indexing
            Scheduler.Cycles += JumpCycles(r31_6, (r31_6 & 1U) != 0);
            if ((r31_6 & 0xFFFFFFFEU) != r14) { // not return from entry
                // mark jump
                uint r157 = (r31_6 & ~1U);
                if (r157 <= 0x20CC73Au) {
                if (r157 == 0x20CC714u) goto R11; // 0x20cc714
                if (r157 == 0x20CC71Au) goto R12; // 0x20cc71a
                if (r157 == 0x20CC73Au) goto R15_lbl; // 0x20cc73a
                } else if (r157 <= 0x20CC746u) {
                if (r157 == 0x20CC740u) goto R16; // 0x20cc740
                if (r157 == 0x20CC746u) goto R17; // 0x20cc746
                } else {
                if (r157 == 0x20CC764u) goto R20; // 0x20cc764
                if (r157 == 0x20CC768u) goto R21; // 0x20cc768
                }
                if ((r31_6 & ~(uint)1U) >= 0x020cc6f2 && (r31_6 & ~(uint)1U) < 0x020cc770)
                    throw JumpError("FUN_020CC6F0", 0x20CC744u, r31_6);
                // externally resolved jump
                uint r14_8 = ctx.R14;
                IndirectJump(ctx, r31_6);
                TailJump(ctx, r14_8, r14);
            }
            // return
            // mark return
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((r31_6 & 1U) << 5), 0xFF);
            return;
        // Same call sequence as 0x20CC71A, with its own return and resume addresses at 0x20CC74A
        // and 0x20CC754.
        R17: // 0x020CC746
            Scheduler.Cycles += FetchCycles(0x020CC740u, 2, true);
            Scheduler.Cycles += JumpCycles(0x020CBDBCu, true);
            ctx.R14 = 0x020CC74Bu; // ret addr
            PushActiveCall(0x020CC74Au);
            Funcs.FUN_020CBDBC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CC74Au)) return;
        R18: // 0x020CC74A
            Scheduler.Cycles += FetchCycles(0x020CC740u, 5, true);
            // Sign-extends the low halfword of the saved argument into R1, and keeps the
            // FUN_020CBDBC result in R5, as on the state-3 path.
            ctx.R1 = ctx.R6 << 16;
            uint r12_7 = ctx.R0;
            uint r30_7 = (0x0u);
            uint r31_7 = (r12_7 + r30_7);
            ctx.V = ((int)((r12_7 ^ r31_7) & (r30_7 ^ r31_7)) < 0);
            ctx.R5 = r31_7;
            uint r33_7 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)r33_7 < 0;
            ctx.Z = r33_7 == 0;
            ctx.C = (ctx.R1 & 0x8000U) != 0;
            ctx.R1 = r33_7;
            Scheduler.Cycles += JumpCycles(0x201F8D0u, true);
            ctx.R14 = 0x020CC755u; // ret addr
            PushActiveCall(0x020CC754u);
            Funcs.FUN_0201F8D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CC754u)) return;
        R19: // 0x020CC754
            Scheduler.Cycles += 1L + FetchCycles(0x020CC740u, 6, true) + FetchCycles(0x020CC760u, 2, true);
            // Sets bit 0 of the halfword at result+0x14 with the same clear-then-OR steps as the
            // state-3 path.
            ctx.R1 = Halfword(ctx.R5 + 0x14u);
            ctx.R0 = (0x1u);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = (0x1u);
            uint r33_16 = ctx.R0 | ctx.R1;
            ctx.N = (int)r33_16 < 0;
            ctx.Z = r33_16 == 0;
            ctx.R0 = r33_16;
            Write16(ctx.R5 + 0x14u, (ushort)ctx.R0); // strh r0, [r5, #0x14]
            // The state becomes R7, which is 4.
            Write16(ctx.R4 + 0x4u, (ushort)ctx.R7); // strh r7, [r4, #4]
            uint r13_9 = ctx.R13; // set SP
            uint r30_9 = (r13_9 + 0x0);
            ctx.R3 = Read32(r30_9);
            ctx.R4 = Read32(r30_9 + 0x4);
            ctx.R5 = Read32(r30_9 + 0x8);
            ctx.R6 = Read32(r30_9 + 0xC);
            ctx.R7 = Read32(r30_9 + 0x10);
            uint r31_9 = Read32(r30_9 + 0x14);
            Scheduler.Cycles -= SequentialSaving(r30_9, 6, false);
            ctx.R13 = r13_9 + 0x18; // same as ldr only post-indexing
            Scheduler.Cycles += JumpCycles(r31_9, (r31_9 & 1U) != 0);
            if ((r31_9 & 0xFFFFFFFEU) != r14) { // not return from entry
                // mark jump
                uint r155 = (r31_9 & ~1U);
                if (r155 <= 0x20CC73Au) {
                if (r155 == 0x20CC714u) goto R11; // 0x20cc714
                if (r155 == 0x20CC71Au) goto R12; // 0x20cc71a
                if (r155 == 0x20CC73Au) goto R15_lbl; // 0x20cc73a
                } else if (r155 <= 0x20CC746u) {
                if (r155 == 0x20CC740u) goto R16; // 0x20cc740
                if (r155 == 0x20CC746u) goto R17; // 0x20cc746
                } else {
                if (r155 == 0x20CC764u) goto R20; // 0x20cc764
                if (r155 == 0x20CC768u) goto R21; // 0x20cc768
                }
                if ((r31_9 & ~(uint)1U) >= 0x020cc6f2 && (r31_9 & ~(uint)1U) < 0x020cc770)
                    throw JumpError("FUN_020CC6F0", 0x20CC762u, r31_9);
                // externally resolved jump
                uint r14_9 = ctx.R14;
                IndirectJump(ctx, r31_9);
                TailJump(ctx, r14_9, r14);
            }
            // return
            // mark return
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((r31_9 & 1U) << 5), 0xFF);
            return;
        R20: // 0x020CC764
            Scheduler.Cycles += FetchCycles(0x020CC760u, 2, true);
            uint r0_7 = ctx.R7;
            uint r1_7 = (0x5u);
            uint r2_7 = r0_7 - r1_7;
            ctx.N = (int)r2_7 < 0;
            ctx.Z = r2_7 == 0;
            ctx.C = r0_7 >= r1_7;
            ctx.V = ((int)((r0_7 ^ r1_7) & (r0_7 ^ r2_7)) < 0);
            ctx.R0 = r2_7;
            Write16(ctx.R4 + 0xAu, (ushort)ctx.R0); // strh r0, [r4, #0xa]
        R21: // 0x020CC768
            Scheduler.Cycles += 1L + FetchCycles(0x020CC760u, 1, true); // IRQ Idle
            uint r13_12 = ctx.R13; // set SP
            uint r30_10 = (r13_12 + 0x0);
            ctx.R3 = Read32(r30_10);
            ctx.R4 = Read32(r30_10 + 0x4);
            ctx.R5 = Read32(r30_10 + 0x8);
            ctx.R6 = Read32(r30_10 + 0xC);
            ctx.R7 = Read32(r30_10 + 0x10);
            uint r31_10 = Read32(r30_10 + 0x14);
            Scheduler.Cycles -= SequentialSaving(r30_10, 6, false);
            ctx.R13 = r13_12 + 0x18; // same as ldr only post-indexing
            Scheduler.Cycles += JumpCycles(r31_10, (r31_10 & 1U) != 0);
            if ((r31_10 & 0xFFFFFFFEU) != r14) { // not return from entry
                // mark jump
                uint r156 = (r31_10 & ~1U);
                if (r156 <= 0x20CC73Au) {
                if (r156 == 0x20CC714u) goto R11; // 0x20cc714
                if (r156 == 0x20CC71Au) goto R12; // 0x20cc71a
                if (r156 == 0x20CC73Au) goto R15_lbl; // 0x20cc73a
                } else if (r156 <= 0x20CC746u) {
                if (r156 == 0x20CC740u) goto R16; // 0x20cc740
                if (r156 == 0x20CC746u) goto R17; // 0x20cc746
                } else {
                if (r156 == 0x20CC764u) goto R20; // 0x20cc764
                if (r156 == 0x20CC768u) goto R21; // 0x20cc768
                }
                // The error names 0x20CC768, this epilogue's own address, as the jump site.
                if ((r31_10 & ~(uint)1U) >= 0x020cc6f2 && (r31_10 & ~(uint)1U) < 0x020cc770)
                    throw JumpError("FUN_020CC6F0", 0x20CC768u, r31_10);
                // externally resolved jump
                uint r14_10 = ctx.R14;
                IndirectJump(ctx, r31_10);
                TailJump(ctx, r14_10, r14);
            }
            // return
            // mark return
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((r31_10 & 1U) << 5), 0xFF);
            return;
        }
    }
    }
}
