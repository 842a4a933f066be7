/*
 * Two recompiled Thumb routines that run on the emulated registers in RecompContext and on
 * emulated memory, adding cycle costs to Scheduler as they go. FUN_0200CD08 works on a state block
 * passed in R0. It builds a 64-bit count from the state's words at offsets 84 to 92 and passes
 * bytes from two fixed addresses, a call to FUN_0200CBB0 and that count (stored big-endian)
 * through FUN_0200CC84. It then byte-reverses the five words at the start of the state and calls
 * FUN_01FF9A60 with the caller's R1 and length 20. FUN_0200CE60 builds a table on its own stack
 * and passes it to FUN_0200CEB4. Both methods resume after an unwound call through labels chosen
 * by TakePendingResume, and both return by popping the saved link value and dispatching on it.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The frame holds pushed R4–R7 and LR (20 bytes) plus 12 bytes of locals. [sp] keeps the
        /// incoming R1 for the last call, and sp+4 and sp+8 receive the high and low words of the
        /// count.
        /// </summary>
        public static void FUN_0200CD08(RecompContext ctx)
        {
            NoteEntry(0x0200CD08);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to choose between a plain return and a tail jump.
            uint __tailJump_lr = ctx.R14 & ~1u;
            // When resuming after an unwind, control jumps straight to the label after the
            // interrupted call, which skips the prologue and the cycle charges already paid.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0200CD72)) goto L_0200CD72;
                if (TakePendingResume(0x0200CD84)) goto L_0200CD84;
                if (TakePendingResume(0x0200CD92)) goto L_0200CD92;
                if (TakePendingResume(0x0200CD9C)) goto L_0200CD9C;
                if (TakePendingResume(0x0200CE54)) goto L_0200CE54;
            }
            // Fetch cost is charged per 32-byte line. Each count is the number of 2-byte
            // instructions in that line up to the first call, e.g. 12 for 0x0200CD08–0x0200CD1F
            // and 9 for 0x0200CD60–0x0200CD71.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CD00, 12, true) + CPUTiming.FetchCycles(0x0200CD20, 16, true) + CPUTiming.FetchCycles(0x0200CD40, 16, true) + CPUTiming.FetchCycles(0x0200CD60, 9, true);
            NoteBlock(ctx, 0x0200CD08);
            // Pending scheduler events run before the body once the cycle count has reached the
            // next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0200CD08);
            {
                // push {R4-R7, LR}: the lowest register goes to the lowest address, and SP drops
                // by 20 only after all stores. SequentialSaving credits back the cheaper
                // sequential accesses.
                uint _ea = ctx.R13;
                uint _sp = _ea - 20;
                Memory.Write32(_sp + 0, ctx.R4);
                Memory.Write32(_sp + 4, ctx.R5);
                Memory.Write32(_sp + 8, ctx.R6);
                Memory.Write32(_sp + 12, ctx.R7);
                Memory.Write32(_sp + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 5, true);
                ctx.R13 = _ea - 20;
            }

            ctx.R13 = ctx.R13 - 12u;

            ctx.R4 = ctx.R0;

            Memory.Write32(ctx.R13, ctx.R1);

            // The low word is (word88 << 9) + (word84 << 3), treating words 88 and 92 as a 64-bit
            // value with its low half at 88. Example: word88=2, word84=5 gives 1024+40 = 0x428.
            ctx.R7 = Loads.Word(ctx.R4 + 88);

            ctx.R1 = Loads.Word(ctx.R4 + 84);

            ctx.R2 = ctx.R7 << 9;

            ctx.R1 = ctx.R1 << 3;

            ctx.R1 = ctx.R2 + ctx.R1;

            // R2 holds the mask 0xFF000000; shifting it right by 8 and by 16 gives the 0x00FF0000
            // and 0x0000FF00 masks used below.
            ctx.R2 = 255u;

            // Reverses the byte order of R1 by masking four byte lanes and or-ing them back
            // together, so 0x00000428 becomes 0x28040000.
            ctx.R3 = ctx.R1 << 24;

            ctx.R2 = ctx.R2 << 24;

            ctx.R3 = ctx.R3 & ctx.R2;

            ctx.R12 = ctx.R3;

            ctx.R5 = ctx.R1 << 8;

            ctx.R3 = ctx.R2 >> 8;

            ctx.R5 = ctx.R5 & ctx.R3;

            ctx.R3 = ctx.R1 >> 24;

            ctx.R3 = ctx.R3 << 24;

            ctx.R6 = ctx.R3 >> 24;

            ctx.R3 = ctx.R1 >> 8;

            ctx.R1 = ctx.R2 >> 16;

            ctx.R1 = ctx.R1 & ctx.R3;

            ctx.R1 = ctx.R1 | ctx.R6;

            ctx.R3 = ctx.R5;

            ctx.R3 = ctx.R3 | ctx.R1;

            ctx.R1 = ctx.R12;

            ctx.R1 = ctx.R1 | ctx.R3;

            // The low word goes to sp+8, so the 8 bytes at sp+4 hold the high word first, with
            // each word big-endian.
            Memory.Write32(ctx.R13 + 8, ctx.R1);

            // The high word is (word92 << 9) plus the top 9 bits of word88 that the low-word shift
            // dropped; e.g. word88=0x00800000 adds 1 here.
            ctx.R1 = Loads.Word(ctx.R4 + 92);

            ctx.R3 = ctx.R1 << 9;

            ctx.R1 = ctx.R7 >> 23;

            ctx.R1 = ctx.R3 + ctx.R1;

            ctx.R3 = ctx.R1 << 24;

            {
                // An adds #0 that records only V, keeping the flag state in step with the
                // instruction although nothing here tests it.
                uint _rn = ctx.R3;
                uint _imm = 0u;
                uint _res = _rn + _imm;
                ctx.V = ((_rn ^ _res) & (_imm ^ _res) & 0x80000000u) != 0;
                ctx.R6 = _res;
            }

            ctx.R5 = ctx.R1 << 8;

            ctx.R3 = ctx.R2 >> 8;

            ctx.R5 = ctx.R5 & ctx.R3;

            ctx.R3 = ctx.R1 >> 24;

            // The same byte reversal is applied to the high word with its steps interleaved
            // differently; R6 carries the top lane.
            ctx.R6 = ctx.R6 & ctx.R2;

            ctx.R3 = ctx.R3 << 24;

            ctx.R1 = ctx.R1 >> 8;

            ctx.R2 = ctx.R2 >> 16;

            ctx.R1 = ctx.R1 & ctx.R2;

            {
                // lsrs #24 also sets C from bit 23, the last bit shifted out.
                uint _res = ctx.R3 >> 24;
                ctx.C = (ctx.R3 & (1u << 23)) != 0;
                ctx.R3 = _res;
            }

            ctx.R1 = ctx.R1 | ctx.R3;

            ctx.R1 = ctx.R1 | ctx.R5;

            ctx.R1 = ctx.R1 | ctx.R6;

            Memory.Write32(ctx.R13 + 4, ctx.R1);

            // A literal-pool load is charged at its pool address; the loaded value appears here as
            // a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CE58);
            ctx.R1 = 0x020E22D0u;

            // Passes 1 byte at 0x020E22D0 to FUN_0200CC84; R0 still equals the state pointer. N
            // and Z are those a movs #1 produces.
            ctx.R2 = 1u;
            ctx.N = false;
            ctx.Z = false;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CC84, true);
            // The return address has bit 0 set to stay in Thumb. If an unwind passes through the
            // call and this frame cannot resume at the label, the method returns at once.
            ctx.R14 = 0x0200CD73;
            PushActiveCall(0x0200CD72);
            Funcs.FUN_0200CC84(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200CD72)) return;

            L_0200CD72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CD60, 5, true);
            // word84 is re-read after the call. If 64 − word84 is at least 8 the next call is
            // skipped: word84=55 gives 9 and skips, while word84=60 gives 4 and passes 4 bytes
            // from 0x020E22D1, with R2 still holding that difference. Because the compare is
            // unsigned, a word84 above 64 wraps to a large value and also skips.
            ctx.R1 = Loads.Word(ctx.R4 + 84);

            ctx.R0 = 64u;

            ctx.R2 = ctx.R0 - ctx.R1;

            ctx.C = ctx.R2 >= 8u;

            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CD84, true);
                goto L_0200CD84;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CD60, 2, true) + CPUTiming.FetchCycles(0x0200CD80, 2, true);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CE5C);
            ctx.R1 = 0x020E22D1u;

            {
                uint _lhs = ctx.R4;
                uint _rhs = 0u;
                uint _res = _lhs + _rhs;
                ctx.N = (_res & 0x80000000u) != 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _lhs;
                ctx.V = ((_lhs ^ _res) & (_rhs ^ _res) & 0x80000000u) != 0;
                ctx.R0 = _res;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CC84, true);
            ctx.R14 = 0x0200CD85;
            PushActiveCall(0x0200CD84);
            Funcs.FUN_0200CC84(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200CD84)) return;

            L_0200CD84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CD80, 7, true);
            // Calls FUN_0200CBB0(state, 0, 56 − word84), with word84 re-read again. The subs flags
            // follow 56 − word84, e.g. word84=50 gives 6 with C set.
            ctx.R3 = Loads.Word(ctx.R4 + 84);

            ctx.R2 = 56u;

            ctx.R0 = ctx.R4;

            ctx.R1 = 0u;

            {
                uint _lhs = ctx.R2;
                uint _rhs = ctx.R3;
                uint _res = _lhs - _rhs;
                ctx.N = (_res & 0x80000000u) != 0;
                ctx.Z = _res == 0u;
                ctx.C = _lhs >= _rhs;
                ctx.V = ((_lhs ^ _rhs) & (_lhs ^ _res) & 0x80000000u) != 0;
                ctx.R2 = _res;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CBB0, true);
            ctx.R14 = 0x0200CD93;
            PushActiveCall(0x0200CD92);
            Funcs.FUN_0200CBB0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200CD92)) return;

            L_0200CD92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CD80, 5, true);

            {
                uint _lhs = ctx.R4;
                uint _rhs = 0u;
                uint _res = _lhs + _rhs;
                ctx.C = _res < _lhs;
                ctx.V = ((_lhs ^ _res) & (_rhs ^ _res) & 0x80000000u) != 0;
                ctx.R0 = _res;
            }

            // Passes the 8 bytes at sp+4, the big-endian count built above, to FUN_0200CC84.
            ctx.R1 = ctx.R13 + 4u;

            ctx.R2 = 8u;
            ctx.N = false;
            ctx.Z = false;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CC84, true);
            ctx.R14 = 0x0200CD9D;
            PushActiveCall(0x0200CD9C);
            Funcs.FUN_0200CC84(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200CD9C)) return;

            L_0200CD9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CD80, 2, true) + CPUTiming.FetchCycles(0x0200CDA0, 16, true) + CPUTiming.FetchCycles(0x0200CDC0, 16, true) + CPUTiming.FetchCycles(0x0200CDE0, 16, true) + CPUTiming.FetchCycles(0x0200CE00, 16, true) + CPUTiming.FetchCycles(0x0200CE20, 16, true) + CPUTiming.FetchCycles(0x0200CE40, 10, true);

            // Reverses the byte order of the five words at state offsets 0 through 16 in place,
            // loading each next word before storing the current one. R0 keeps the 0xFF000000 mask
            // until the fifth word reuses R0 for its result.
            ctx.R5 = Loads.Word(ctx.R4);

            ctx.R0 = 255u;

            ctx.R1 = ctx.R5 << 24;

            ctx.R0 = ctx.R0 << 24;

            ctx.R3 = ctx.R1;

            ctx.R2 = ctx.R5 << 8;

            ctx.R1 = ctx.R0 >> 8;

            ctx.R2 = ctx.R2 & ctx.R1;

            ctx.R1 = ctx.R5 >> 24;

            ctx.R1 = ctx.R1 << 24;

            ctx.R6 = ctx.R5 >> 8;

            ctx.R5 = ctx.R0 >> 16;

            ctx.R1 = ctx.R1 >> 24;

            ctx.R5 = ctx.R5 & ctx.R6;

            ctx.R1 = ctx.R1 | ctx.R5;

            ctx.R5 = Loads.Word(ctx.R4 + 4);

            ctx.R1 = ctx.R1 | ctx.R2;

            ctx.R3 = ctx.R3 & ctx.R0;

            ctx.R1 = ctx.R1 | ctx.R3;

            Memory.Write32(ctx.R4, ctx.R1);

            ctx.R1 = ctx.R5 << 24;

            ctx.R3 = ctx.R1;

            ctx.R2 = ctx.R5 << 8;

            ctx.R1 = ctx.R0 >> 8;

            ctx.R2 = ctx.R2 & ctx.R1;

            ctx.R1 = ctx.R5 >> 24;

            ctx.R1 = ctx.R1 << 24;

            ctx.R6 = ctx.R5 >> 8;

            ctx.R5 = ctx.R0 >> 16;

            ctx.R1 = ctx.R1 >> 24;

            ctx.R5 = ctx.R5 & ctx.R6;

            ctx.R1 = ctx.R1 | ctx.R5;

            ctx.R5 = Loads.Word(ctx.R4 + 8);

            ctx.R1 = ctx.R1 | ctx.R2;

            ctx.R3 = ctx.R3 & ctx.R0;

            ctx.R1 = ctx.R1 | ctx.R3;

            Memory.Write32(ctx.R4 + 4, ctx.R1);

            ctx.R1 = ctx.R5 << 24;

            ctx.R3 = ctx.R1;

            ctx.R2 = ctx.R5 << 8;

            ctx.R1 = ctx.R0 >> 8;

            ctx.R2 = ctx.R2 & ctx.R1;

            ctx.R1 = ctx.R5 >> 24;

            ctx.R1 = ctx.R1 << 24;

            ctx.R6 = ctx.R5 >> 8;

            ctx.R5 = ctx.R0 >> 16;

            ctx.R1 = ctx.R1 >> 24;

            ctx.R5 = ctx.R5 & ctx.R6;

            ctx.R1 = ctx.R1 | ctx.R5;

            ctx.R5 = Loads.Word(ctx.R4 + 12);

            ctx.R1 = ctx.R1 | ctx.R2;

            ctx.R3 = ctx.R3 & ctx.R0;

            ctx.R1 = ctx.R1 | ctx.R3;

            Memory.Write32(ctx.R4 + 8, ctx.R1);

            ctx.R1 = ctx.R5 << 24;

            ctx.R3 = ctx.R1;

            ctx.R2 = ctx.R5 << 8;

            ctx.R1 = ctx.R0 >> 8;

            ctx.R2 = ctx.R2 & ctx.R1;

            ctx.R1 = ctx.R5 >> 24;

            ctx.R1 = ctx.R1 << 24;

            ctx.R6 = ctx.R5 >> 8;

            ctx.R5 = ctx.R0 >> 16;

            ctx.R1 = ctx.R1 >> 24;

            ctx.R5 = ctx.R5 & ctx.R6;

            ctx.R1 = ctx.R1 | ctx.R5;

            ctx.R3 = ctx.R3 & ctx.R0;

            ctx.R1 = ctx.R1 | ctx.R2;

            ctx.R5 = Loads.Word(ctx.R4 + 16);

            ctx.R1 = ctx.R1 | ctx.R3;

            Memory.Write32(ctx.R4 + 12, ctx.R1);

            ctx.R1 = ctx.R5 << 24;

            ctx.R3 = ctx.R1;

            ctx.R2 = ctx.R5 << 8;

            ctx.R1 = ctx.R0 >> 8;

            ctx.R2 = ctx.R2 & ctx.R1;

            ctx.R1 = ctx.R5 >> 24;

            ctx.R3 = ctx.R3 & ctx.R0;

            ctx.R1 = ctx.R1 << 24;

            ctx.R5 = ctx.R5 >> 8;

            ctx.R0 = ctx.R0 >> 16;

            ctx.R1 = ctx.R1 >> 24;

            ctx.R0 = ctx.R0 & ctx.R5;

            ctx.R0 = ctx.R0 | ctx.R1;

            ctx.R0 = ctx.R0 | ctx.R2;

            ctx.R0 = ctx.R0 | ctx.R3;

            Memory.Write32(ctx.R4 + 16, ctx.R0);

            // Calls FUN_01FF9A60 with the state pointer, the R1 saved at entry and 20, the byte
            // size of the five reversed words; this call is charged a flat 2 cycles.
            ctx.R1 = Loads.Word(ctx.R13);

            {
                uint _lhs = ctx.R4;
                uint _rhs = 0u;
                uint _res = _lhs + _rhs;
                ctx.C = _res < _lhs;
                ctx.V = ((_lhs ^ _res) & (_rhs ^ _res) & 0x80000000u) != 0;
                ctx.R0 = _res;
            }

            ctx.R2 = 20u;
            ctx.N = false;
            ctx.Z = false;

            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200CE55;
            PushActiveCall(0x0200CE54);
            Funcs.FUN_01FF9A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200CE54)) return;

            L_0200CE54:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200CE40, 2, true);
            // Drops the 12 bytes of locals, then pops R4–R7 and the return address.
            ctx.R13 = ctx.R13 + 12u;

            uint __jt_ea = ctx.R13;
            uint __jt_val;
            {
                uint _ea = __jt_ea;
                ctx.R4 = Memory.Read32(_ea + 0);
                ctx.R5 = Memory.Read32(_ea + 4);
                ctx.R6 = Memory.Read32(_ea + 8);
                ctx.R7 = Memory.Read32(_ea + 12);
                __jt_val = Memory.Read32(_ea + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 5, false);
                ctx.R13 = __jt_ea + 20;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(__jt_val, (__jt_val & 1) != 0);
            // A popped address equal to the entry link is a normal return. Otherwise 0x0200CD84
            // re-enters the body at that label, any other address inside this routine throws
            // JumpError, and outside addresses go through IndirectJump and then TailJump with the
            // link saved before the jump.
            if ((__jt_val & ~1u) != __tailJump_lr)
            {
                if ((__jt_val & ~1u) == 0x0200CD84) goto L_0200CD84;
                if ((__jt_val & ~1u) >= 0x0200CD0A && (__jt_val & ~1u) <= 0x0200CE5F) throw Recomp.JumpError("FUN_0200CD08", 0x0200CE56, __jt_val);
                uint __next_lr = ctx.R14;
                Recomp.IndirectJump(ctx, __jt_val);
                Recomp.TailJump(ctx, __next_lr, __tailJump_lr);
            }
            // CPSR bit 5 (Thumb state) is set from bit 0 of the popped address, as a pop into PC
            // does.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__jt_val & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// R0–R3 reach FUN_0200CEB4 unchanged, with two stack arguments: the caller's first stack
        /// argument and a pointer to a table in this frame. The frame holds 24 bytes of saved R3–R7
        /// and LR plus 152 bytes of locals.
        /// </summary>
        public static void FUN_0200CE60(RecompContext ctx)
        {
            NoteEntry(0x0200CE60);
            uint __tailJump_lr = ctx.R14 & ~1u;
            // The body makes only one call, so there is only one resume point.
            if (HasPendingResume && TakePendingResume(0x0200CEA0))
            {
                goto L_0200CEA0;
            }
            // Charges fetch for the 32 instructions from 0x0200CE60 up to the call, plus 3 cycles.
            Scheduler.Cycles += 3 + CPUTiming.FetchCycles(0x0200CE60, 16, true) + CPUTiming.FetchCycles(0x0200CE80, 16, true);
            NoteBlock(ctx, 0x0200CE60);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0200CE60);
            {
                uint _ea = ctx.R13;
                uint _sp = _ea - 24;
                Memory.Write32(_sp + 0, ctx.R3);
                Memory.Write32(_sp + 4, ctx.R4);
                Memory.Write32(_sp + 8, ctx.R5);
                Memory.Write32(_sp + 12, ctx.R6);
                Memory.Write32(_sp + 16, ctx.R7);
                Memory.Write32(_sp + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, true);
                ctx.R13 = _ea - 24;
            }

            // Local layout: sp+0 and sp+4 hold the outgoing stack arguments, sp+8..sp+35 the
            // table, sp+36..sp+55 a 20-byte area, and sp+56..sp+151 a 96-byte area.
            ctx.R13 = ctx.R13 - 152u;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CEA4);
            // Copies 28 bytes from 0x020E22DC to sp+8: three two-word load/store pairs with R5 and
            // R4 each advancing by 8, then one single word.
            ctx.R5 = 0x020E22DCu;

            ctx.R4 = ctx.R13 + 8u;

            ctx.R7 = ctx.R0;

            ctx.R12 = ctx.R1;

            {
                uint _ea = ctx.R5;
                ctx.R0 = Memory.Read32(_ea + 0);
                ctx.R1 = Memory.Read32(_ea + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
                ctx.R5 = _ea + 8;
            }

            ctx.R6 = ctx.R4;

            {
                uint _ea = ctx.R4;
                Memory.Write32(_ea + 0, ctx.R0);
                Memory.Write32(_ea + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
                ctx.R4 = _ea + 8;
            }

            {
                uint _ea = ctx.R5;
                ctx.R0 = Memory.Read32(_ea + 0);
                ctx.R1 = Memory.Read32(_ea + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
                ctx.R5 = _ea + 8;
            }

            {
                uint _ea = ctx.R4;
                Memory.Write32(_ea + 0, ctx.R0);
                Memory.Write32(_ea + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
                ctx.R4 = _ea + 8;
            }

            {
                uint _ea = ctx.R5;
                ctx.R0 = Memory.Read32(_ea + 0);
                ctx.R1 = Memory.Read32(_ea + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
                ctx.R5 = _ea + 8;
            }

            {
                uint _ea = ctx.R4;
                Memory.Write32(_ea + 0, ctx.R0);
                Memory.Write32(_ea + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
                ctx.R4 = _ea + 8;
            }

            ctx.R0 = Loads.Word(ctx.R5);

            ctx.R1 = ctx.R12;

            Memory.Write32(ctx.R4, ctx.R0);

            // Overwrites table words 2 to 6, so only the first two copied words stay. Word 2
            // points to the 96-byte area and word 3 to the 20-byte area; words 4 to 6 are the
            // Thumb addresses of code at 0x0200CC50, FUN_0200CC84 and FUN_0200CD08.
            ctx.R0 = ctx.R13 + 56u;

            Memory.Write32(ctx.R13 + 16, ctx.R0);

            ctx.R0 = ctx.R13 + 36u;

            Memory.Write32(ctx.R13 + 20, ctx.R0);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CEA8);
            ctx.R0 = 0x0200CC51u;

            Memory.Write32(ctx.R13 + 24, ctx.R0);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CEAC);
            ctx.R0 = 0x0200CC85u;

            Memory.Write32(ctx.R13 + 28, ctx.R0);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CEB0);
            ctx.R0 = 0x0200CD09u;

            Memory.Write32(ctx.R13 + 32, ctx.R0);

            // sp+176 equals the stack pointer at entry (24 pushed plus 152 local bytes), so this
            // reads the caller's first stack argument and passes it on at sp+0.
            ctx.R0 = Loads.Word(ctx.R13 + 176);

            Memory.Write32(ctx.R13, ctx.R0);

            {
                // Restores R0 from R7 and sets N, Z, C and V from it; R1 comes back from R12, and
                // R2 and R3 were never changed.
                uint _lhs = ctx.R7;
                uint _rhs = 0u;
                uint _res = _lhs + _rhs;
                ctx.N = (_res & 0x80000000u) != 0;
                ctx.Z = _res == 0u;
                ctx.C = _res < _lhs;
                ctx.V = ((_lhs ^ _res) & (_rhs ^ _res) & 0x80000000u) != 0;
                ctx.R0 = _res;
            }

            // The table pointer becomes the second stack argument.
            Memory.Write32(ctx.R13 + 4, ctx.R6);

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CEB4, true);
            ctx.R14 = 0x0200CEA1;
            PushActiveCall(0x0200CEA0);
            Funcs.FUN_0200CEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200CEA0)) return;

            L_0200CEA0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200CEA0, 2, true);
            // Releases the locals and pops R3–R7 and the return address, so R3 returns to its
            // entry value.
            ctx.R13 = ctx.R13 + 152u;

            uint __jt_ea = ctx.R13;
            uint __jt_val;
            {
                uint _ea = __jt_ea;
                ctx.R3 = Memory.Read32(_ea + 0);
                ctx.R4 = Memory.Read32(_ea + 4);
                ctx.R5 = Memory.Read32(_ea + 8);
                ctx.R6 = Memory.Read32(_ea + 12);
                ctx.R7 = Memory.Read32(_ea + 16);
                __jt_val = Memory.Read32(_ea + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 6, false);
                ctx.R13 = __jt_ea + 24;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(__jt_val, (__jt_val & 1) != 0);
            // The same return dispatch as in FUN_0200CD08, but with no re-entry label: any address
            // within 0x0200CE62–0x0200CEB3 throws JumpError.
            if ((__jt_val & ~1u) != __tailJump_lr)
            {
                if ((__jt_val & ~1u) >= 0x0200CE62 && (__jt_val & ~1u) <= 0x0200CEB3) throw Recomp.JumpError("FUN_0200CE60", 0x0200CEA2, __jt_val);
                uint __next_lr = ctx.R14;
                Recomp.IndirectJump(ctx, __jt_val);
                Recomp.TailJump(ctx, __next_lr, __tailJump_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__jt_val & 1u) << 5), 0xFF);
            return;
        }
    }
}
