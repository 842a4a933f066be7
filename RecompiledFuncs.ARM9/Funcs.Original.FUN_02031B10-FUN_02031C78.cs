/*
 * Runs four guest ARM routines on a shared RecompContext, updating its registers, guest memory and
 * the scheduler's cycle counter as each instruction would. Every routine follows the same pattern:
 * it notes its entry, charges fetch cycles, services due events, and then does its work. It
 * returns through a popped or saved link value, re-dispatching that value when it is not the
 * caller's return address. FUN_02031B10 writes a per-index byte at base+index+0x1D84, and
 * FUN_02031B20 reads that byte back. FUN_02031B80 and FUN_02031C78 both work on a 3-bit field in
 * bits 28..30 of the word at base+0xB4, where the value 7 ends FUN_02031B80's scan.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Stores the low byte of R2 at R0+R1+0x1D84 and returns without touching the stack. For
        /// example, R0=0x02100000 and R1=3 write to 0x02101D87.
        /// </summary>
        public static void FUN_02031B10(RecompContext ctx) {
            Recomp.NoteEntry(0x02031B10);
            // Bit 0 of the link value is the Thumb marker, so it is cleared here and in every
            // comparison against a return target below.
            uint __lfx_entryreturn = ctx.R14 & 4294967294u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031B00, 4);
            Recomp.NoteBlock(ctx, 0x02031B10);
            // Pending scheduler events are serviced once per block, before any of the block's
            // guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02031B10); }
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R0 + 0x1000;
            Memory.Write8(ctx.R0 + 0xD84, (byte)ctx.R2);  // STRB R2, [R0,#0xD84]
            uint __target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
            // A target that is not the caller's return address is either a bad jump into this
            // routine's own body or an indirect jump elsewhere.
            if ((__target & ~(uint)1) != __lfx_entryreturn) {
                // The unsigned subtraction wraps for addresses below 0x02031B12, so only targets
                // from 0x02031B12 up to 0x02031B1F throw. That is the rest of this routine up to
                // where FUN_02031B20 begins.
                if (((__target & ~(uint)1) - (0x02031B12 & ~(uint)1)) < 14) { throw Recomp.JumpError("FUN_02031B10", 0x02031B1C, __target); }
                uint __tail_target = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __tail_target, __lfx_entryreturn);
            }
            // Bit 5 of CPSR (T) is copied from bit 0 of the return address, so the caller resumes
            // in ARM or Thumb state as that address encodes.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Reads the signed byte at R0+R1+0x1D84 (the one FUN_02031B10 writes) and turns it into a
        /// word at [R3]. It stores 0 for zero, 1&lt;&lt;v for positive v, and -(1&lt;&lt;-v) for
        /// negative v. It then copies the unsigned byte at R0+R1+0x1D44 to [R2]. R3 is saved and
        /// restored around this because it is used only as a pointer.
        /// </summary>
        public static void FUN_02031B20(RecompContext ctx) {
            Recomp.NoteEntry(0x02031B20);
            uint __lfx_entryreturn = ctx.R14 & 4294967294u;
            // A resume into the middle of this routine jumps straight to the label for that
            // address and skips the entry bookkeeping and the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02031B64)) { goto L_02031B64; }
                if (Recomp.TakePendingResume(0x02031B6C)) { goto L_02031B6C; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031B20, 6);
            Recomp.NoteBlock(ctx, 0x02031B20);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02031B20); }
            uint __push_sp = ctx.R13;
            uint __push_addr = __push_sp - 8;
            Memory.Write32(__push_addr, ctx.R3);
            Memory.Write32(__push_addr + 4, ctx.R14);
            // A multi-word push is charged as sequential accesses, so the saving over separate
            // accesses is subtracted from the cycles.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__push_addr, 2, true);
            ctx.R13 = __push_sp - 8;
            ctx.R12 = ctx.R0 + ctx.R1;
            ctx.R12 = ctx.R12 + 0x1D00;
            // R0 and R1 stay unchanged up to L_02031B6C, because the address here is built in R12.
            // The later byte load therefore uses the same base and index.
            ctx.R14 = (uint)(sbyte)Memory.Read8(ctx.R12 + 0x84);  // LDRSB R14, [R12,#0x84]
            {
                // Comparing with zero can never overflow and never borrow, so C is always set and
                // V is always clear. The N!=V tests below reduce to "the byte was negative".
                uint res = ctx.R14 - 0x00;
                ctx.N = ((int)res) < 0;
                ctx.Z = res == 0;
                ctx.C = ctx.R14 >= 0x00;
                ctx.V = ((int)((ctx.R14 ^ 0x00) & (ctx.R14 ^ res))) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02031B64, false);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02031B20, 2) + CPUTiming.FetchCycles(0x02031B40, 8) + CPUTiming.FetchCycles(0x02031B60, 1);
                // Negative path: negates the byte, for example v=-3 gives 3.
                if (ctx.N != ctx.V) { ctx.R12 = 0x00 - ctx.R14; } // RSBMI R12, R14, #0x00
                // Shifting left 24 and then arithmetically right 24 sign-extends the low 8 bits of
                // the negated value.
                if (ctx.N != ctx.V) { ctx.R12 = ctx.R12 << 0x18; } // LSLMI R12, R12, #0x18
                if (ctx.N != ctx.V) { ctx.R12 = (uint)((int)(ctx.R12) >> 0x18); } // ASRMI R12, R12, #0x18
                if (ctx.N != ctx.V) { ctx.R14 = 0x01; } // MOVMI R14, #0x01
                // R12 holds 1<<3 = 8 for the v=-3 example.
                if (ctx.N != ctx.V) { Scheduler.Cycles += 1; ctx.R12 = Shifter.LSL(ctx.R14, ctx.R12 & 0xFF); } // LSLMI R12, R14, R12
                // The store below then writes -8 (0xFFFFFFF8) to [R3].
                if (ctx.N != ctx.V) { ctx.R12 = 0x00 - ctx.R12; } // RSBMI R12, R12, #0x00
                if (ctx.N != ctx.V) { Memory.Write32(ctx.R3, ctx.R12); } // STRMI R12, [R3]
                // Positive path: for example v=5 stores 1<<5 = 32 to [R3].
                if (ctx.N == ctx.V) { ctx.R12 = 0x01; } // MOVPL R12, #0x01
                if (ctx.N == ctx.V) { Scheduler.Cycles += 1; ctx.R12 = Shifter.LSL(ctx.R12, ctx.R14 & 0xFF); } // LSLPL R12, R12, R14
                if (ctx.N == ctx.V) { Memory.Write32(ctx.R3, ctx.R12); } // STRPL R12, [R3]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02031B6C, false);
                goto L_02031B6C;
            }
            L_02031B64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031B60, 2);
            // Zero path: a zero byte stores 0 rather than 1<<0.
            ctx.R12 = 0x00;
            Memory.Write32(ctx.R3, ctx.R12);
            L_02031B6C:
            uint __target;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02031B60, 5);
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = ctx.R0 + 0x1000;
                // Unlike the signed read of the +0x1D84 byte, this byte is zero-extended before
                // being stored to [R2].
                ctx.R0 = Memory.Read8(ctx.R0 + 0xD44);  // LDRB R0, [R0,#0xD44]
                Memory.Write8(ctx.R2, (byte)ctx.R0);  // STRB R0, [R2]
                uint __s_idx = ctx.R13;
                uint __s_addr = __s_idx;
                ctx.R3 = Memory.Read32(__s_addr);
                __target = Memory.Read32(__s_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__s_addr, 2, false);
                ctx.R13 = __s_idx + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                // The do/while(false) lets a popped target that lands on one of this routine's own
                // labels re-enter it with goto. Any other non-return target falls through to the
                // indirect jump.
                if ((__target & ~(uint)1) == __lfx_entryreturn) { break; }
                if ((__target & ~(uint)1) == 0x02031B64) { goto L_02031B64; }
                if ((__target & ~(uint)1) == 0x02031B6C) { goto L_02031B6C; }
                // 0x02031B22+94 is 0x02031B80, so any other address inside this routine's body
                // after its first halfword is treated as an error.
                if (((__target & ~(uint)1) - (0x02031B22 & ~(uint)1)) < 94) { throw Recomp.JumpError("FUN_02031B20", 0x02031B7C, __target); }
                uint __tail_target = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __tail_target, __lfx_entryreturn);
                break;
            } while (false);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__target & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Takes a base in R0 and a value in R1. It walks variable-length entries from base+0xA4
        /// until it finds one whose bits 28..30 at +0x10 equal 7, then moves past it. It builds
        /// local data in a 0xE8-byte stack frame through a chain of calls, and in one case marks
        /// the current entry with 7 instead.
        /// </summary>
        public static void FUN_02031B80(RecompContext ctx) {
            Recomp.NoteEntry(0x02031B80);
            uint __lfx_entryreturn = ctx.R14 & 4294967294u;
            // Each listed address is a resume point right after a call, or a loop or branch
            // target, so an unwinding resume lands on the matching label.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02031BA0)) { goto L_02031BA0; }
                if (Recomp.TakePendingResume(0x02031BA8)) { goto L_02031BA8; }
                if (Recomp.TakePendingResume(0x02031BAC)) { goto L_02031BAC; }
                if (Recomp.TakePendingResume(0x02031BD4)) { goto L_02031BD4; }
                if (Recomp.TakePendingResume(0x02031BE0)) { goto L_02031BE0; }
                if (Recomp.TakePendingResume(0x02031BF0)) { goto L_02031BF0; }
                if (Recomp.TakePendingResume(0x02031C00)) { goto L_02031C00; }
                if (Recomp.TakePendingResume(0x02031C14)) { goto L_02031C14; }
                if (Recomp.TakePendingResume(0x02031C30)) { goto L_02031C30; }
                if (Recomp.TakePendingResume(0x02031C38)) { goto L_02031C38; }
                if (Recomp.TakePendingResume(0x02031C48)) { goto L_02031C48; }
                if (Recomp.TakePendingResume(0x02031C50)) { goto L_02031C50; }
                if (Recomp.TakePendingResume(0x02031C54)) { goto L_02031C54; }
                if (Recomp.TakePendingResume(0x02031C6C)) { goto L_02031C6C; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031B80, 8);
            Recomp.NoteBlock(ctx, 0x02031B80);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02031B80); }
            uint __push_sp = ctx.R13;
            uint __push_addr = __push_sp - 24;
            Memory.Write32(__push_addr, ctx.R4);
            Memory.Write32(__push_addr + 4, ctx.R5);
            Memory.Write32(__push_addr + 8, ctx.R6);
            Memory.Write32(__push_addr + 12, ctx.R7);
            Memory.Write32(__push_addr + 16, ctx.R8);
            Memory.Write32(__push_addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__push_addr, 6, true);
            ctx.R13 = __push_sp - 24;
            // Reserves 0xE8 bytes of locals. SP+0 holds a word, SP+4 and SP+0xA8 are buffers
            // passed to later calls, and SP+0xA4 is read back after FUN_0202D6C4.
            ctx.R13 = ctx.R13 - 0xE8;
            // R6 keeps the base and R5 keeps the R1 argument across the calls, because both are
            // restored on exit.
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            // R4 is the entry cursor, starting at base+0xA4. FUN_02031C78 marks the first entry's
            // field (base+0xB4) as 7, so this scan can stop there.
            ctx.R4 = ctx.R6 + 0xA4;
            // R7=0 and R8=1 act as constants for the conditional moves that turn the field test
            // into a continue flag.
            ctx.R7 = 0x00;
            ctx.R8 = 0x01;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02031BAC, false);
            goto L_02031BAC;
            L_02031BA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031BA0, 2);
            Recomp.NoteBlock(ctx, 0x02031BA0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02031BA0); }
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80, false);
            ctx.R14 = 0x02031BA8;
            Recomp.PushActiveCall(0x02031BA8);
            Funcs.FUN_02030C80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031BA8)) { return; }
            L_02031BA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031BA0, 1);
            // FUN_02030C80's return value is added to the cursor, so it acts as the size of the
            // entry at R4.
            ctx.R4 = ctx.R4 + ctx.R0;
            L_02031BAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031BA0, 5) + CPUTiming.FetchCycles(0x02031BC0, 3);
            ctx.R0 = Loads.Word(ctx.R4 + 0x10);
            ctx.R0 = ctx.R0 << 0x01;  // LSL R0, R0, #0x01
            // Shifting left 1 and then right 29 isolates bits 28..30. For example, 0x70000000
            // becomes 0xE0000000 and then 7.
            ctx.R0 = ctx.R0 >> 0x1D;  // LSR R0, R0, #0x1D
            {
                uint res = ctx.R0 - 0x07;
                ctx.Z = res == 0;
            }
            // R0 becomes 1 (keep scanning) for any field value other than 7, and 0 when the field
            // is 7.
            if (!ctx.Z) { ctx.R0 = ctx.R8; }
            if (ctx.Z) { ctx.R0 = ctx.R7; }
            {
                uint res = ctx.R0 - 0x00;
                ctx.N = ((int)res) < 0;
                ctx.Z = res == 0;
                ctx.C = ctx.R0 >= 0x00;
                ctx.V = ((int)((ctx.R0 ^ 0x00) & (ctx.R0 ^ res))) < 0;
            }
            // A field of 7 falls through. The cursor is then advanced once more, past the entry
            // that ended the scan.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02031BA0, false);
                goto L_02031BA0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031BC0, 2);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80, false);
            ctx.R14 = 0x02031BD4;
            Recomp.PushActiveCall(0x02031BD4);
            Funcs.FUN_02030C80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031BD4)) { return; }
            L_02031BD4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031BC0, 3);
            ctx.R4 = ctx.R4 + ctx.R0;
            // R6 is still the original base here. It is overwritten with 0 at 0x02031C00, so
            // base-relative work must happen before that.
            ctx.R0 = ctx.R6 + 0x04;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E084, true);
            ctx.R14 = 0x02031BE0;
            Recomp.PushActiveCall(0x02031BE0);
            Funcs.FUN_0202E084(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031BE0)) { return; }
            L_02031BE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031BE0, 4);
            // The result of FUN_0202E084 is kept at SP+0, and SP itself is passed as the first
            // argument of the next call.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13;
            // SP+0xA4 is passed as the second pointer, and its word is loaded right after the call
            // returns.
            ctx.R1 = ctx.R13 + 0xA4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D6C4, true);
            ctx.R14 = 0x02031BF0;
            Recomp.PushActiveCall(0x02031BF0);
            Funcs.FUN_0202D6C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031BF0)) { return; }
            L_02031BF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031BE0, 4);
            ctx.R0 = Loads.Word(ctx.R13 + 0xA4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02031C74);
            ctx.R1 = 0x020FB0B9;
            // R5 still holds the caller's second argument and is passed through as the third
            // parameter.
            ctx.R2 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
            ctx.R14 = 0x02031C00;
            Recomp.PushActiveCall(0x02031C00);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031C00)) { return; }
            L_02031C00:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031C00, 5);
            // R7 now points at the SP+0xA8 buffer and R6 holds zero. Both are reused as arguments
            // below.
            ctx.R7 = ctx.R13 + 0xA8;
            ctx.R6 = 0x00;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D504, true);
            ctx.R14 = 0x02031C14;
            Recomp.PushActiveCall(0x02031C14);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031C14)) { return; }
            L_02031C14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031C00, 2);
            {
                uint res = ctx.R0 - 0x00;
                ctx.N = ((int)res) < 0;
                ctx.Z = res == 0;
                ctx.C = ctx.R0 >= 0x00;
                ctx.V = ((int)((ctx.R0 ^ 0x00) & (ctx.R0 ^ res))) < 0;
            }
            // A zero result from FUN_0202D504 takes the branch that marks the current entry with
            // 7. A non-zero result fills the SP+4 buffer instead.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02031C54, false);
                goto L_02031C54;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031C00, 1) + CPUTiming.FetchCycles(0x02031C20, 4);
            // R5 is repurposed as the SP+4 buffer pointer for the four calls that follow.
            ctx.R5 = ctx.R13 + 0x04;
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
            ctx.R14 = 0x02031C30;
            Recomp.PushActiveCall(0x02031C30);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031C30)) { return; }
            L_02031C30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031C20, 2);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x02031C38;
            Recomp.PushActiveCall(0x02031C38);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031C38)) { return; }
            L_02031C38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031C20, 2) + CPUTiming.FetchCycles(0x02031C40, 2);
            // The result of FUN_0202E0AC becomes the third argument, with the current cursor R4 as
            // the second.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
            ctx.R14 = 0x02031C48;
            Recomp.PushActiveCall(0x02031C48);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031C48)) { return; }
            L_02031C48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031C40, 2);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
            ctx.R14 = 0x02031C50;
            Recomp.PushActiveCall(0x02031C50);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031C50)) { return; }
            L_02031C50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031C40, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02031C6C, false);
            goto L_02031C6C;
            L_02031C54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031C40, 3) + CPUTiming.FetchCycles(0x02031C60, 3);
            // The mask 0x8FFFFFFF clears bits 28..30 and the OR sets them to 7, so this entry
            // would end a later scan from an earlier cursor.
            ctx.R1 = Loads.Word(ctx.R4 + 0x10);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R1 & 0x8FFFFFFF;
            ctx.R1 = ctx.R1 | 0x70000000;
            Memory.Write32(ctx.R4 + 0x10, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80, false);
            ctx.R14 = 0x02031C6C;
            Recomp.PushActiveCall(0x02031C6C);
            // R0 is left holding this call's result, and the exit path does not change R0.
            Funcs.FUN_02030C80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031C6C)) { return; }
            L_02031C6C:
            uint __target;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02031C60, 2);
                // The local frame is released first, so SP points at the saved registers again
                // before the pop.
                ctx.R13 = ctx.R13 + 0xE8;
                uint __lfx_idx = ctx.R13;
                uint __lfx_addr = __lfx_idx;
                ctx.R4 = Memory.Read32(__lfx_addr);
                ctx.R5 = Memory.Read32(__lfx_addr + 4);
                ctx.R6 = Memory.Read32(__lfx_addr + 8);
                ctx.R7 = Memory.Read32(__lfx_addr + 12);
                ctx.R8 = Memory.Read32(__lfx_addr + 16);
                __target = Memory.Read32(__lfx_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__lfx_addr, 6, false);
                ctx.R13 = __lfx_idx + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                if ((__target & ~(uint)1) == __lfx_entryreturn) { break; }
                // Only the two labels at or below 0x02031BAC and the two exact labels after it are
                // valid re-entry targets. Other addresses fall through to the range check.
                if ((__target & ~(uint)1) <= (0x02031BAC & ~(uint)1)) {
                    switch (__target & ~(uint)1)
                    {
                        case 0x02031BA0: goto L_02031BA0;
                        case 0x02031BAC: goto L_02031BAC;
                    }
                } else if ((__target & ~(uint)1) == (0x02031C54 & ~(uint)1)) { goto L_02031C54; } else if ((__target & ~(uint)1) == (0x02031C6C & ~(uint)1)) { goto L_02031C6C; }
                // 0x02031B82+246 is 0x02031C78, where the next routine starts, so any stray
                // address inside this body throws.
                if (((__target & ~(uint)1) - (0x02031B82 & ~(uint)1)) < 246) { throw Recomp.JumpError("FUN_02031B80", 0x02031C70, __target); }
                uint __tail_target = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __tail_target, __lfx_entryreturn);
                break;
            } while (false);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__target & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Prepares the structure at R0 by calling FUN_0200E480 on base+0xA4 with R1=0 and
        /// R2=0x1C00. It then sets the field in bits 28..30 of base+0xB4 to 7 and stores 0 or -1
        /// into a run of words between base+0x1CA4 and base+0x1D38.
        /// </summary>
        public static void FUN_02031C78(RecompContext ctx) {
            Recomp.NoteEntry(0x02031C78);
            uint __lfx_entryreturn = ctx.R14 & 4294967294u;
            // Resuming at 0x02031C94 skips the whole prologue and the call, and continues with the
            // register values the context already holds.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02031C94)) { Scheduler.Cycles += CPUTiming.FetchCycles(0x02031C60, 2) + CPUTiming.FetchCycles(0x02031C80, 5);
            Recomp.NoteBlock(ctx, 0x02031C78);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02031C78); }
            uint __push_sp = ctx.R13;
            uint __push_addr = __push_sp - 16;
            Memory.Write32(__push_addr, ctx.R3);
            Memory.Write32(__push_addr + 4, ctx.R4);
            Memory.Write32(__push_addr + 8, ctx.R5);
            Memory.Write32(__push_addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__push_addr, 4, true);
            ctx.R13 = __push_sp - 16;
            ctx.R5 = ctx.R0;
            ctx.R4 = 0x00;
            ctx.R1 = ctx.R4;
            // The span given to FUN_0200E480 starts at base+0xA4 and is 0x1C00 long. It ends at
            // base+0x1CA4, where the stores below begin.
            ctx.R0 = ctx.R5 + 0xA4;
            ctx.R2 = 0x1C00;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E480, true);
            ctx.R14 = 0x02031C94;
            Recomp.PushActiveCall(0x02031C94);
            Funcs.FUN_0200E480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031C94)) { return; } }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02031C80, 3) + CPUTiming.FetchCycles(0x02031CA0, 8) + CPUTiming.FetchCycles(0x02031CC0, 8);
            // R0 is base+0x1000, so the offsets 0xCA4..0xD38 below address
            // base+0x1CA4..base+0x1D38.
            ctx.R0 = ctx.R5 + 0x1000;
            // When R4 still holds zero, R1 becomes 0xFFFFFFFF, the value stored at base+0x1D28 and
            // base+0x1D2C.
            ctx.R1 = ctx.R4 - 1;
            // base+0xB4 is the +0x10 word of the first entry at base+0xA4, the same field
            // FUN_02031B80 tests.
            ctx.R2 = Loads.Word(ctx.R5 + 0xB4);
            // These stores write base+0x1CA4 through base+0x1CC0 except base+0x1CB4, which is left
            // as it was.
            Memory.Write32(ctx.R0 + 0xCA4, ctx.R4);
            ctx.R2 = ctx.R2 & 0x8FFFFFFF;
            ctx.R2 = ctx.R2 | 0x70000000;
            Memory.Write32(ctx.R5 + 0xB4, ctx.R2);
            Memory.Write32(ctx.R0 + 0xCA8, ctx.R4);
            Memory.Write32(ctx.R0 + 0xCB0, ctx.R4);
            Memory.Write32(ctx.R0 + 0xCAC, ctx.R4);
            Memory.Write32(ctx.R0 + 0xCBC, ctx.R4);
            Memory.Write32(ctx.R0 + 0xCB8, ctx.R4);
            Memory.Write32(ctx.R0 + 0xCC0, ctx.R4);
            Memory.Write32(ctx.R0 + 0xD28, ctx.R1);
            Memory.Write32(ctx.R0 + 0xD2C, ctx.R1);
            Memory.Write32(ctx.R0 + 0xD34, ctx.R4);
            Memory.Write32(ctx.R0 + 0xD38, ctx.R4);
            // Zero also goes to base+0x1D30, base+0x1D34 and base+0x1D38, after the two -1 words.
            Memory.Write32(ctx.R0 + 0xD30, ctx.R4);
            uint __pop_sp = ctx.R13;
            uint __pop_addr = __pop_sp;
            ctx.R3 = Memory.Read32(__pop_addr);
            ctx.R4 = Memory.Read32(__pop_addr + 4);
            ctx.R5 = Memory.Read32(__pop_addr + 8);
            uint __target = Memory.Read32(__pop_addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop_addr, 4, false);
            ctx.R13 = __pop_sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
            if ((__target & ~(uint)1) != __lfx_entryreturn) {
                // 0x02031C7A+102 is 0x02031CE0, so a target inside this routine's remaining body
                // throws instead of jumping.
                if (((__target & ~(uint)1) - (0x02031C7A & ~(uint)1)) < 102) { throw Recomp.JumpError("FUN_02031C78", 0x02031CDC, __target); }
                uint __tail_target = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __tail_target, __lfx_entryreturn);
            }
            // As in the other routines, bit 0 of the popped return address picks ARM or Thumb
            // state through the T bit in CPSR.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__target & 1) << 5, 0xFF);
        }
    }
}
