/*
 * Runs a Thumb routine on the ARM9 register context that removes one list entry tied to an object
 * and then builds a new entry from the arguments. The object is passed as the sixth argument and
 * holds a counter at offset 292. When that counter is at least 2, the routine walks entries
 * through FUN_0201AEF0 to find the one whose word at +8 is that object. It passes each of that
 * entry's slots to FUN_01FF98E8, unlinks the entry with FUN_0201AEB4, decrements the counter and
 * hands the entry to FUN_02021C98. It then fills a new entry from FUN_02021C6C, increments the
 * counter, and calls FUN_0201AE24 and FUN_02003494 on a selected base. Blocks add their cost to
 * the scheduler's cycle count, and each call can unwind and later resume at the label after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02021D2C(RecompContext ctx) {
            NoteEntry(33692972);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to choose between a normal return and a jump
            // elsewhere.
            uint target = ctx.R14 & ~1U;
            // When an unwound call is being resumed, jump straight to the label that follows that
            // call; each address equals its label in hexadecimal, for example 33693006 is
            // 0x02021D4E.
            if (HasPendingResume) {
                if (TakePendingResume(33693006)) goto L_02021D4E;
                if (TakePendingResume(33693010)) goto L_02021D52;
                if (TakePendingResume(33693024)) goto L_02021D60;
                if (TakePendingResume(33693028)) goto L_02021D64;
                if (TakePendingResume(33693036)) goto L_02021D6C;
                if (TakePendingResume(33693050)) goto L_02021D7A;
                if (TakePendingResume(33693058)) goto L_02021D82;
                if (TakePendingResume(33693066)) goto L_02021D8A;
                if (TakePendingResume(33693082)) goto L_02021D9A;
                if (TakePendingResume(33693086)) goto L_02021D9E;
                if (TakePendingResume(33693102)) goto L_02021DAE;
                if (TakePendingResume(33693118)) goto L_02021DBE;
                if (TakePendingResume(33693140)) goto L_02021DD4;
                if (TakePendingResume(33693158)) goto L_02021DE6;
                if (TakePendingResume(33693166)) goto L_02021DEE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33692960, 10, true) + CPUTiming.FetchCycles(33692992, 2, true);
            NoteBlock(ctx, 33692972);
            // Events are serviced only once the accumulated cycle count has reached the
            // scheduler's next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33692972);
            // Push R4-R7 and LR as five words from SP-20 up to SP-4, so the saved return address
            // sits at SP-4.
            uint frame_base0 = ctx.R13;
            uint frame_ptr0 = frame_base0 - 20;
            Write32(frame_ptr0, ctx.R4);
            Write32(frame_ptr0 + 4, ctx.R5);
            Write32(frame_ptr0 + 8, ctx.R6);
            Write32(frame_ptr0 + 12, ctx.R7);
            Write32(frame_ptr0 + 16, ctx.R14);
            // Sequential stores cost less, so the saving for five of them is taken back off the
            // cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame_ptr0, 5, true);
            ctx.R13 = frame_base0 - 20;
            // Twelve local bytes: [SP] keeps R0, [SP+4] keeps R2 and [SP+8] keeps R3 for the
            // entry-building phase.
            ctx.R13 = ctx.R13 - 12;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = 73;
            // SP is now 32 below the caller's SP, so SP+36 is the word at caller SP+4, the sixth
            // argument after R0-R3 and the first stacked word.
            ctx.R6 = Word(ctx.R13 + 36);
            ctx.R0 = ctx.R0 << 2;
            // 73 << 2 = 292, so R0 reads the counter at R6+292.
            ctx.R0 = Word(ctx.R6 + ctx.R0);
            ctx.R7 = ctx.R1;
            Write32(ctx.R13 + 4, ctx.R2);
            Write32(ctx.R13 + 8, ctx.R3);
            { uint __a = ctx.R0; uint __b = 2; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
            // N != V after the subtraction means signed less-than, so a counter below 2, including
            // a negative one, skips the search and removal.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33693082, true);
                goto L_02021D9A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33692992, 5, true) + CPUTiming.ReadWordCycles(33693172);
            // R5 keeps this handle across the search loop, so every FUN_0201AEF0 call gets it back
            // in R0.
            ctx.R5 = 34739472;
            ctx.R1 = 0;
            { uint __a = ctx.R5; uint __b = ctx.R1; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33664752, true);
            // Bit 0 of R14 marks a Thumb return; PushActiveCall records the call site so an unwind
            // can resume at the following label.
            ctx.R14 = 33693007;
            PushActiveCall(33693006);
            FUN_0201AEF0(ctx);
            PopActiveCall();
            // If the callee is unwinding and this call site is not the resume point, return at
            // once without restoring the frame.
            if (IsUnwinding && !TryResumeAt(33693006)) return;
        L_02021D4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33692992, 2, true);
            { uint __t = ctx.R0; ctx.Z = __t == 0; ctx.R4 = __t; }
            // A zero result ends the search with R4 = 0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33693028, true);
                goto L_02021D64;
            }
        L_02021D52:
            Scheduler.Cycles += CPUTiming.FetchCycles(33692992, 3, true);
            NoteBlock(ctx, 33693010);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33693010);
            ctx.R0 = Word(ctx.R4 + 8);
            { uint __b = ctx.R6; uint __r = ctx.R0 - __b; ctx.Z = __r == 0; }
            // Stop when the entry's word at +8 equals R6, leaving R4 on the matching entry.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33693028, true);
                goto L_02021D64;
            }
            else
                Scheduler.Cycles += CPUTiming.FetchCycles(33692992, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            { uint __a = ctx.R1; uint __b = 0; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R1 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33664752, true);
            ctx.R14 = 33693025;
            PushActiveCall(33693024);
            FUN_0201AEF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33693024)) return;
        L_02021D60:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693024, 2, true);
            { uint __t = ctx.R0; ctx.Z = __t == 0; ctx.R4 = __t; }
            // A non-zero result continues the loop with R4 as the new current entry.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33693010, true);
                goto L_02021D52;
            }
        L_02021D64:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693024, 4, true);
            // The word at +16 is a slot count; zero or a negative value skips the per-slot loop.
            ctx.R0 = Word(ctx.R4 + 16);
            ctx.R5 = 0;
            { uint __a = ctx.R0; uint __b = ctx.R5; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33693058, true);
                goto L_02021D82;
            }
        L_02021D6C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693024, 7, true);
            NoteBlock(ctx, 33693036);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33693036);
            // Slot i is the word at R4 + 20 + 4*i, so i = 2 reads R4+28; it goes in R0, with R1 =
            // 0 and the entry's word at +44 in R2.
            ctx.R0 = ctx.R5 << 2;
            { uint __a = ctx.R4; uint __b = ctx.R0; uint __r = __a + __b; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            ctx.R0 = Word(ctx.R0 + 20);
            ctx.R2 = Word(ctx.R4 + 44);
            { uint __t = 0; ctx.N = (int)__t < 0; ctx.Z = __t == 0; ctx.R1 = __t; }
            // This call is charged a fixed 2 cycles.
            Scheduler.Cycles += 2;
            ctx.R14 = 33693051;
            PushActiveCall(33693050);
            FUN_01FF98E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33693050)) return;
        L_02021D7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693024, 3, true) + CPUTiming.FetchCycles(33693056, 1, true);
            // The count is reread after each call, so a change the callee makes to it moves the
            // loop bound.
            ctx.R0 = Word(ctx.R4 + 16);
            ctx.R5 = ctx.R5 + 1;
            { uint __a = ctx.R5; uint __b = ctx.R0; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
            // Continue while i is below the count, compared as signed values.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33693036, true);
                goto L_02021D6C;
            }
        L_02021D82:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693056, 4, true) + CPUTiming.ReadWordCycles(33693172);
            // The same handle and the found entry go to FUN_0201AEB4.
            ctx.R0 = 34739472;
            { uint __a = ctx.R4; uint __b = 0; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R1 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33664692, true);
            ctx.R14 = 33693067;
            PushActiveCall(33693066);
            FUN_0201AEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33693066)) return;
        L_02021D8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693056, 8, true);
            ctx.R0 = 73;
            ctx.R0 = ctx.R0 << 2;
            // Decrement the counter at R6+292 for the removed entry before that entry is passed to
            // FUN_02021C98.
            ctx.R1 = Word(ctx.R6 + ctx.R0);
            ctx.R1 = ctx.R1 - 1;
            Write32(ctx.R6 + ctx.R0, ctx.R1);
            { uint __a = ctx.R4; uint __b = 0; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33692824, true);
            ctx.R14 = 33693083;
            PushActiveCall(33693082);
            FUN_02021C98(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33693082)) return;
        L_02021D9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693056, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33692780, true);
            ctx.R14 = 33693087;
            PushActiveCall(33693086);
            // Both paths reach this call; its R0 result is the new entry, which is kept in R1.
            FUN_02021C6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33693086)) return;
        L_02021D9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693056, 1, true) + CPUTiming.FetchCycles(33693088, 7, true);
            ctx.R1 = ctx.R0;
            // New entry fields: +8 holds R6, +12 holds the first argument saved at [SP], and +16
            // holds the second argument R7.
            ctx.R0 = Word(ctx.R13);
            Write32(ctx.R1 + 8, ctx.R6);
            Write32(ctx.R1 + 12, ctx.R0);
            ctx.R0 = 0;
            Write32(ctx.R1 + 16, ctx.R7);
            { uint __a = ctx.R7; uint __b = ctx.R0; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
            // A second argument that is zero or negative copies no slots.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33693118, true);
                goto L_02021DBE;
            }
        L_02021DAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693088, 8, true);
            NoteBlock(ctx, 33693102);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33693102);
            // Copy R7 words from the array given as the third argument into the slots from +20,
            // entry[20+4i] = array[4i]; for i = 1, array+4 goes to entry+24.
            ctx.R2 = Word(ctx.R13 + 4);
            ctx.R4 = ctx.R0 << 2;
            ctx.R3 = Word(ctx.R2 + ctx.R4);
            ctx.R2 = ctx.R1 + ctx.R4;
            ctx.R0 = ctx.R0 + 1;
            Write32(ctx.R2 + 20, ctx.R3);
            { uint __a = ctx.R0; uint __b = ctx.R7; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33693102, true);
                goto L_02021DAE;
            }
        L_02021DBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693088, 1, true) + CPUTiming.FetchCycles(33693120, 5, true);
            // The fourth argument, saved at [SP+8], becomes the entry's word at +44, which the
            // removal loop passes in R2.
            ctx.R0 = Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33693176);
            // R4 defaults to this constant base and is replaced only when the first argument is
            // zero and the word at 34732688 is non-zero.
            ctx.R4 = 34735152;
            Write32(ctx.R1 + 44, ctx.R0);
            ctx.R0 = Word(ctx.R13);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33693140, true);
                goto L_02021DD4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33693120, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33693180);
            ctx.R0 = 34732684;
            ctx.R0 = Word(ctx.R0 + 4);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33693140, true);
                goto L_02021DD4;
            }
            else
                Scheduler.Cycles += CPUTiming.FetchCycles(33693120, 1, true);
            ctx.R4 = ctx.R0;
        L_02021DD4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693120, 6, true) + CPUTiming.FetchCycles(33693152, 3, true);
            ctx.R0 = 73;
            ctx.R0 = ctx.R0 << 2;
            // Increment the counter at R6+292 for the new entry, undoing the earlier decrement
            // when an entry was removed.
            ctx.R2 = Word(ctx.R6 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33693184);
            ctx.R5 = 4320;
            ctx.R2 = ctx.R2 + 1;
            Write32(ctx.R6 + ctx.R0, ctx.R2);
            ctx.R0 = ctx.R4;
            { uint __a = ctx.R0; uint __b = ctx.R5; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33664548, true);
            ctx.R14 = 33693159;
            PushActiveCall(33693158);
            FUN_0201AE24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33693158)) return;
        L_02021DE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33693152, 4, true);
            // 4320 - 32 = 4288, so the second call gets an address 32 bytes below the first one.
            ctx.R5 = ctx.R5 - 32;
            ctx.R0 = ctx.R4;
            { uint __a = ctx.R0; uint __b = ctx.R5; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33567892, true);
            ctx.R14 = 33693167;
            PushActiveCall(33693166);
            FUN_02003494(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33693166)) return;
        L_02021DEE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33693152, 2, true);
            // Release the 12 local bytes, then pop R4-R7 and the saved return address, which
            // leaves SP at the caller's value.
            ctx.R13 = ctx.R13 + 12;
            uint frame_base1 = ctx.R13;
            uint frame_ptr1 = frame_base1 + 0;
            ctx.R4 = Read32(frame_ptr1);
            ctx.R5 = Read32(frame_ptr1 + 4);
            ctx.R6 = Read32(frame_ptr1 + 8);
            ctx.R7 = Read32(frame_ptr1 + 12);
            uint frame_target0 = Read32(frame_ptr1 + 16);
            // As with the push, the saving for five sequential loads is taken back off the cycle
            // count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame_ptr1, 5, false);
            ctx.R13 = frame_base1 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(frame_target0, (frame_target0 & 1) != 0);
            // A popped return address that differs from the entry LR is treated as a jump, and
            // block starts inside this routine go to their labels.
            if ((frame_target0 & ~1U) != target) {
                uint __r14 = ctx.R14;
                switch (frame_target0 & ~1U) {
                    case 33693010: goto L_02021D52;
                    case 33693028: goto L_02021D64;
                    case 33693036: goto L_02021D6C;
                    case 33693058: goto L_02021D82;
                    case 33693082: goto L_02021D9A;
                    case 33693102: goto L_02021DAE;
                    case 33693118: goto L_02021DBE;
                    case 33693140: goto L_02021DD4;
                    default: {
                        // Unsigned wraparound lets one test cover 33692974 <= address < 33693188,
                        // and an address in that range that is not a listed block start raises
                        // JumpError.
                        if ((frame_target0 & ~1U) - 33692974u < 214u)
                            throw JumpError("FUN_02021D2C", 33693168, frame_target0);
                        // Any other address goes through IndirectJump and then TailJump with the
                        // saved R14 and the entry target.
                        IndirectJump(ctx, frame_target0);
                        goto L_tailcall;
                    }
                }
            L_tailcall:
                TailJump(ctx, __r14, target);
            }
            // The Thumb bit (bit 5) of CPSR is taken from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (frame_target0 & 1) << 5, 255);
            }
        }
    }
}
