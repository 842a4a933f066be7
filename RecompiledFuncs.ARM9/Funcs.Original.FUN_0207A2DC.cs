/*
 * Emulates one Thumb routine against the shared RecompContext registers, emulated Memory and the
 * Scheduler cycle counter. It pushes R3–R7 and LR and counts the usable entries in a three-byte
 * signed array. It walks that array again to fill addresses spaced 48 bytes apart from the value
 * FUN_0206BF14 returned, sets one more slot from a fourth signed byte, and reduces a run of bytes
 * to a pair of codes by their signs. It then calls FUN_0206A638 and restores registers. Blocks are
 * joined by goto labels; each charges fetch, load and branch cycles, and some block starts let due
 * scheduler events run first. Calls are bracketed by PushActiveCall/PopActiveCall, the same labels
 * serve as entry points when a pending resume is taken, and the popped LR decides where control
 * goes on return.
 */
#pragma warning disable CS8600, CS8601, CS8602, CS8625
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads no argument registers at entry; on a normal return R0 is 0, R4–R7 are restored,
        /// and R3 comes back as the value written to the stack slot at [SP] during the routine.
        /// </summary>
        public static void FUN_0207A2DC(RecompContext ctx)
        {
            NoteEntry(34054876);
            // The entry LR with bit 0, the Thumb marker, cleared; the epilogue compares the popped
            // return address against it to tell a plain return from a changed one.
            uint saveLR = ctx.R14 & 0xFFFFFFFEu;
            // Each TakePendingResume tests one block address in ascending order, and the first
            // match jumps straight into that block, skipping the prologue and all earlier code.
            // Registers and the emulated stack must already hold what that block expects.
            if (HasPendingResume)
            {
                if (TakePendingResume(34054890)) goto L_0FE2A;
                if (TakePendingResume(34054918)) goto L_0FE46;
                if (TakePendingResume(34054960)) goto L_0FE80;
                if (TakePendingResume(34054972)) goto L_0FE8C;
                if (TakePendingResume(34055016)) goto L_0FEA8;
                if (TakePendingResume(34055064)) goto L_0FED8;
                if (TakePendingResume(34055078)) goto L_0FEE6;
                if (TakePendingResume(34055092)) goto L_0FEF4;
                if (TakePendingResume(34055096)) goto L_0FEF8;
                if (TakePendingResume(34055112)) goto L_0FF08;
                if (TakePendingResume(34055124)) goto L_0FF10;
                if (TakePendingResume(34055126)) goto L_0FF16;
                if (TakePendingResume(34055150)) goto L_0FF2E;
                if (TakePendingResume(34055174)) goto L_0FF46;
                if (TakePendingResume(34055186)) goto L_0FF52;
                if (TakePendingResume(34055190)) goto L_0FF56;
                if (TakePendingResume(34055194)) goto L_0FF5A;
                if (TakePendingResume(34055210)) goto L_0FF6A;
                if (TakePendingResume(34055212)) goto L_0FF6C;
                if (TakePendingResume(34055238)) goto L_0FF86;
                if (TakePendingResume(34055246)) goto L_0FF8E;
                if (TakePendingResume(34055248)) goto L_0FF90;
                if (TakePendingResume(34055260)) goto L_0FF9C;
                if (TakePendingResume(34055284)) goto L_0FFB4;
                if (TakePendingResume(34055286)) goto L_0FFB6;
                if (TakePendingResume(34055302)) goto L_0FFC6;
                if (TakePendingResume(34055352)) goto L_0FFF6;
            }
            // The entry cycles are charged before the event check, so an event already due is
            // handled before any register is pushed.
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(34054848, 2, true) + CPUTiming.FetchCycles(34054880, 5, true));
            NoteBlock(ctx, 34054876);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34054876);
            // The push stores six words below SP, with R3 at the lowest address and LR at the
            // highest, in the order the epilogue reads them back. SP is lowered only after the
            // stores.
            uint R13_2 = (uint)ctx.R13;
            uint spill = R13_2 - 24;
            Memory.Write32(spill + 0, ctx.R3);
            Memory.Write32(spill + 4, ctx.R4);
            Memory.Write32(spill + 8, ctx.R5);
            Memory.Write32(spill + 12, ctx.R6);
            Memory.Write32(spill + 16, ctx.R7);
            Memory.Write32(spill + 20, ctx.R14);
            // Takes back the cycles that SequentialSaving reports for six consecutive word stores
            // starting at spill.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spill, 6, true);
            ctx.R13 = R13_2 - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34055364);
            // Constant loads: R0 is the base for the fields written after the first loop, R7 is
            // the word that receives the count, R1 is the base of 112-byte records and R4 is the
            // three-byte signed array. R2 counts from 0 and R5 indexes from 0.
            ctx.R0 = 35276784;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34055368);
            ctx.R7 = 35276912;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34055372);
            ctx.R1 = 35261388;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34055376);
            ctx.R4 = 35256308;
            ctx.R2 = 0;
            ctx.R5 = 0;
        // First loop over i = 0..2. It counts array bytes that are not -1, are signed-below 32,
        // and whose record byte at R1 + b*112 + 12 is not 15.
        L_0FE2A:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054880, 5, true);
            NoteBlock(ctx, 34054890);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34054890);
            // The byte is sign-extended, so 0xFF becomes 0xFFFFFFFF and equals the ~0 built in R6
            // just below.
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R5);
            ctx.R6 = 0;
            ctx.R6 = ~ctx.R6;
            {
                uint _a = ctx.R3;
                uint _b = ctx.R6;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.Z = _r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34054918, true);
                goto L_0FE46;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054880, 2, true);
            {
                uint _a = ctx.R3;
                uint _b = 32;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // N == V after b - 32 means b >= 32 as signed. For example, b = 40 gives 8 with N = 0
            // and V = 0, so the entry is skipped, while b = 5 gives -27 with N = 1 and V = 0 and
            // falls through. Negative values other than -1 also fall through.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34054918, true);
                goto L_0FE46;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054880, 4, true) + CPUTiming.FetchCycles(34054912, 2, true);
            ctx.R6 = 112;
            // Byte offset of record b. For example, b = 2 reads the byte at R1 + 224 + 12 = R1 +
            // 236.
            ctx.R6 = unchecked(ctx.R3 * ctx.R6);
            ctx.R3 = ctx.R1 + ctx.R6;
            ctx.R3 = Memory.Read8(ctx.R3 + 12);
            {
                uint _a = ctx.R3;
                uint _b = 15;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.Z = _r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34054918, true);
                goto L_0FE46;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054912, 1, true);
            // Only reached when all three tests pass; R2 carries the running total across
            // iterations.
            ctx.R2 = ctx.R2 + 1;
        L_0FE46:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054912, 3, true);
            // N != V after R5 - 3 means R5 < 3 as signed, so the body runs for indices 0, 1 and 2,
            // then falls out with R5 = 3.
            ctx.R5 = ctx.R5 + 1;
            {
                uint _a = ctx.R5;
                uint _b = 3u;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34054890, true);
                goto L_0FE2A;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054912, 10, true) + CPUTiming.FetchCycles(34054944, 8, true);
            // The count is stored before R7 is reused; later code reloads it from the same
            // constant address rather than keeping it in a register.
            Memory.Write32((uint)ctx.R7, ctx.R2);
            ctx.R5 = 0;
            // R5 is 0 from here on, and the second loop starts from that value without resetting
            // it. The 2 written at +108 is read back at the end as an index scaled by 48.
            Memory.Write32((uint)ctx.R0 + 48, ctx.R5);
            ctx.R1 = 38;
            Memory.Write32((uint)ctx.R0 + 120, ctx.R1);
            ctx.R1 = 15;
            Memory.Write32((uint)ctx.R0 + 72, ctx.R1);
            ctx.R1 = 2;
            Memory.Write32((uint)ctx.R0 + 108, ctx.R1);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055380);
            // Arguments for FUN_0206BF14: R0 is the word at 35250688 plus 96, and R1 is 1. R2 is
            // the word at 34536188 indexed by the count, where count << 2 gives the byte offset,
            // so a count of 3 reads at +12.
            ctx.R0 = 35250688;
            ctx.R3 = ctx.R2 << 2;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055384);
            ctx.R2 = 34536188;
            ctx.R0 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + ctx.R3);
            {
                // Mirrors an ADDS: only C and V are set here, and the following MOVS of 1 sets N
                // and Z.
                uint _a = ctx.R0;
                uint _b = (uint)96;
                uint _r = (uint)((uint)_a + (uint)_b);
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            {
                uint _r = (uint)1;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.R1 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33996564, true);
            // LR holds the address after the call with bit 0 set, marking a Thumb return.
            ctx.R14 = 34054961;
            PushActiveCall(34054960);
            Funcs.FUN_0206BF14(ctx);
            PopActiveCall();
            // If unwinding is underway and this call site cannot be resumed, the routine returns
            // at once, without the epilogue and with SP still lowered. Otherwise control continues
            // at the label after the call. Every later call site follows the same pattern.
            if (IsUnwinding && !TryResumeAt(34054960)) return; else goto L_0FE80;
        L_0FE80:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054944, 6, true);
            // R6 keeps FUN_0206BF14's result through both later loops as the base for the
            // 48-byte-spaced addresses.
            ctx.R6 = ctx.R0;
            // With R5 = 0, R0 = 0xFFFFFFFF, then R7 = 0xFFFFFFFD (-3), and the word at [SP]
            // becomes 0xFFFFFFFE (-2). These are two of the three values the second array is
            // tested against.
            ctx.R0 = ctx.R5 - 1;
            ctx.R7 = ctx.R0 - 2;
            ctx.R0 = ctx.R5 - 1;
            ctx.R0 = ctx.R0 - 1;
            // [SP] is the slot that held the saved R3, so from here on the epilogue reloads R3 as
            // -2 instead of its entry value.
            Memory.Write32((uint)ctx.R13, ctx.R0);
        // Second loop over i = 0..2. It applies the same three tests as the first loop, reading
        // the array and records again from their constant addresses.
        L_0FE8C:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054944, 2, true) + CPUTiming.FetchCycles(34054976, 4, true);
            // Every pass charges this block's fetch cycles and lets due scheduler events run
            // before the body.
            NoteBlock(ctx, 34054972);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34054972);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055376);
            ctx.R0 = 35256308;
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            {
                uint _a = ctx.R2;
                uint _b = ctx.R0;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.Z = _r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055126, true);
                goto L_0FF16;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054976, 2, true);
            {
                uint _a = ctx.R2;
                uint _b = 32;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055126, true);
                goto L_0FF16;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054976, 8, true);
            ctx.R0 = 112;
            ctx.R1 = ctx.R2;
            ctx.R1 = unchecked(ctx.R0 * ctx.R1);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055372);
            ctx.R0 = 35261388;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R0 + 12);
            {
                uint _a = ctx.R0;
                uint _b = (uint)15;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.Z = _r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055126, true);
                goto L_0FF16;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34054976, 2, true) + CPUTiming.FetchCycles(34055008, 4, true);
            // Passes R6 + (i+1)*48 to FUN_0206BF90. For example, i = 0 gives R6 + 48, so index i
            // maps to slot i+1. The result is kept in R4.
            ctx.R1 = ctx.R5 + 1;
            ctx.R0 = 48;
            ctx.R0 = unchecked(ctx.R1 * ctx.R0);
            {
                uint _a = ctx.R6;
                uint _b = ctx.R0;
                uint _r = (uint)((uint)_a + (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33996688, true);
            ctx.R14 = 34055017;
            PushActiveCall(34055016);
            Funcs.FUN_0206BF90(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34055016)) return; else goto L_0FEA8;
        L_0FEA8:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055008, 12, true) + CPUTiming.FetchCycles(34055040, 5, true);
            // Writes two fields into R4's result: record byte +13 goes to +32, and the array byte
            // itself goes to +36.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055376);
            ctx.R0 = 35256308;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R0 = 112;
            ctx.R2 = ctx.R1;
            ctx.R2 = unchecked(ctx.R0 * ctx.R2);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055372);
            ctx.R0 = 35261388;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = Memory.Read8(ctx.R0 + 13);
            Memory.Write32((uint)ctx.R4 + 32, ctx.R0);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055376);
            ctx.R0 = 35256308;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            Memory.Write32((uint)ctx.R4 + 36, ctx.R0);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055388);
            ctx.R0 = 35276848;
            // Reads signed byte c from the array at 35276848, indexed by i. A c of -3 (R7), -2
            // (word at [SP]) or -1 goes to L_0FED8; any other value goes to L_0FEF4.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            {
                uint _a = ctx.R0;
                uint _b = ctx.R7;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.Z = _r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055064, true);
                goto L_0FED8;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055040, 3, true);
            // Reloads -2 from [SP] rather than keeping it in a register, because R1 is used as
            // scratch in the loop body.
            ctx.R1 = Word(ctx.R13);
            {
                uint _a = ctx.R0;
                uint _b = ctx.R1;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.Z = _r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055064, true);
                goto L_0FED8;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055040, 4, true);
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
            {
                uint _a = ctx.R0;
                uint _b = ctx.R1;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055092, true);
                goto L_0FEF4;
            }
        L_0FED8:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055040, 4, true) + CPUTiming.FetchCycles(34055072, 3, true);
            // For c in {-3, -2, -1}: -1 is written to R4+84, FUN_0206BF90 is called with R4+48,
            // and field +16 of its result is set to 1.
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            Memory.Write32((uint)ctx.R4 + 84, ctx.R0);
            ctx.R4 = ctx.R4 + 48;
            {
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = (uint)((uint)_a + (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33996688, true);
            ctx.R14 = 34055079;
            PushActiveCall(34055078);
            Funcs.FUN_0206BF90(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34055078)) return; else goto L_0FEE6;
        L_0FEE6:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055072, 7, true);
            ctx.R1 = 1;
            Memory.Write32((uint)ctx.R0 + 16, ctx.R1);
            ctx.R0 = 48;
            ctx.R0 = unchecked(ctx.R5 * ctx.R0);
            // R6 + i*48 + 80 equals R6 + (i+1)*48 + 32, the +32 field of this index's slot. The
            // -1/-2/-3 path stores 1 there and the other path stores 0, both through L_0FF10.
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = 1;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055124, true);
            goto L_0FF10;
        L_0FEF4:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055072, 2, true);
            // For any other c, FUN_020793D8 is called with c in R0 and -1 left in R1 from the
            // comparison. Its R0 result goes to R4+80 and c goes to R4+84.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(34051032, true);
            ctx.R14 = 34055097;
            PushActiveCall(34055096);
            Funcs.FUN_020793D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34055096)) return; else goto L_0FEF8;
        L_0FEF8:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055072, 4, true) + CPUTiming.FetchCycles(34055104, 4, true);
            Memory.Write32((uint)ctx.R4 + 80, ctx.R0);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055388);
            ctx.R0 = 35276848;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            Memory.Write32((uint)ctx.R4 + 84, ctx.R0);
            ctx.R4 = ctx.R4 + 48;
            {
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = (uint)((uint)_a + (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33996688, true);
            ctx.R14 = 34055113;
            PushActiveCall(34055112);
            Funcs.FUN_0206BF90(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34055112)) return; else goto L_0FF08;
        L_0FF08:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055104, 6, true);
            ctx.R1 = 0;
            Memory.Write32((uint)ctx.R0 + 16, ctx.R1);
            ctx.R0 = 48;
            ctx.R0 = unchecked(ctx.R5 * ctx.R0);
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = 0;
        L_0FF10:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055104, 1, true);
            Memory.Write32((uint)ctx.R1 + 80, ctx.R0);
        L_0FF16:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055104, 3, true);
            // Same signed test as the first loop, so indices 0, 1 and 2 are each visited once.
            ctx.R5 = ctx.R5 + 1;
            {
                uint _a = ctx.R5;
                uint _b = 3u;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34054972, true);
                goto L_0FE8C;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055104, 2, true) + CPUTiming.FetchCycles(34055136, 7, true);
            // R4 is reused as the fixed-field base from here to the end. The count n is reloaded
            // from its word, and R0 = R6 + (n+1)*48; for example, n = 2 gives R6 + 144. The result
            // goes to R5.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055368);
            ctx.R7 = 35276912;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055364);
            ctx.R4 = 35276784;
            ctx.R0 = Word(ctx.R7);
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = 48;
            ctx.R0 = unchecked(ctx.R1 * ctx.R0);
            {
                uint _a = ctx.R6;
                uint _b = ctx.R0;
                uint _r = (uint)((uint)_a + (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33996688, true);
            ctx.R14 = 34055151;
            PushActiveCall(34055150);
            Funcs.FUN_0206BF90(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34055150)) return; else goto L_0FF2E;
        L_0FF2E:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055136, 8, true);
            // The byte at index 3 of the 35276848 array decides the next step. R1 = 3 - 5 = -2 and
            // then 3 - 4 = -1; a value of -2 or -1 goes to L_0FF46, and anything else to L_0FF56.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055392);
            ctx.R1 = 35276848;
            ctx.R0 = 3;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = 3;
            ctx.R1 = ctx.R1 - 5;
            {
                uint _a = ctx.R0;
                uint _b = ctx.R1;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.Z = _r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055174, true);
                goto L_0FF46;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055136, 1, true) + CPUTiming.FetchCycles(34055168, 3, true);
            ctx.R1 = 3;
            ctx.R1 = ctx.R1 - 4;
            {
                uint _a = ctx.R0;
                uint _b = ctx.R1;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055190, true);
                goto L_0FF56;
            }
        L_0FF46:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055168, 6, true);
            // ~1 is 0xFFFFFFFE, that is -2. It is stored at R5+36, and R1 = 1 is carried to
            // L_0FF6C.
            ctx.R0 = 1;
            ctx.R0 = ~ctx.R0;
            Memory.Write32((uint)ctx.R5 + 36, ctx.R0);
            {
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = (uint)((uint)_a + (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33996688, true);
            ctx.R14 = 34055187;
            PushActiveCall(34055186);
            Funcs.FUN_0206BF90(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34055186)) return; else goto L_0FF52;
        L_0FF52:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055168, 2, true);
            ctx.R1 = 1;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055212, true);
            goto L_0FF6C;
        L_0FF56:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055168, 2, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(34051032, true);
            ctx.R14 = 34055195;
            PushActiveCall(34055194);
            Funcs.FUN_020793D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34055194)) return; else goto L_0FF5A;
        L_0FF5A:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055168, 3, true) + CPUTiming.FetchCycles(34055200, 5, true);
            Memory.Write32((uint)ctx.R5 + 32, ctx.R0);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055392);
            ctx.R1 = 35276848;
            ctx.R0 = 3;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            Memory.Write32((uint)ctx.R5 + 36, ctx.R0);
            {
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = (uint)((uint)_a + (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33996688, true);
            ctx.R14 = 34055211;
            PushActiveCall(34055210);
            Funcs.FUN_0206BF90(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34055210)) return; else goto L_0FF6A;
        L_0FF6A:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055200, 1, true);
            ctx.R1 = 0;
        L_0FF6C:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055200, 10, true) + CPUTiming.FetchCycles(34055232, 3, true);
            // R1 is 1 on the -2/-1 path and 0 otherwise. It goes to field +16 of FUN_0206BF90's
            // latest result and to +32 of the slot at R6 + (n+1)*48, where n is reloaded again.
            Memory.Write32((uint)ctx.R0 + 16, ctx.R1);
            ctx.R0 = Word(ctx.R7);
            ctx.R2 = ctx.R0 + 1;
            ctx.R0 = 48;
            ctx.R0 = unchecked(ctx.R2 * ctx.R0);
            ctx.R0 = ctx.R6 + ctx.R0;
            Memory.Write32((uint)ctx.R0 + 32, ctx.R1);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055380);
            // Third loop setup: R5 = n, R3 = j starting at 0, and R2 counts the bytes at 35276848
            // + j that are zero or positive. The jump enters at the test, so n <= 0 runs no
            // iterations.
            ctx.R0 = 35250688;
            ctx.R2 = 0;
            ctx.R3 = 0;
            ctx.R5 = Word(ctx.R7);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34055388);
            ctx.R6 = 35276848;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055248, true);
            goto L_0FF90;
        L_0FF86:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055232, 3, true);
            // Loop body start: cycles are charged and events checked on every iteration.
            NoteBlock(ctx, (uint)34055238);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34055238);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R3);
            {
                uint _a = (uint)ctx.R1;
                uint _b = 0u;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // N != V after R1 - 0 means R1 < 0, so negative bytes skip the increment.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055246, true);
                goto L_0FF8E;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055232, 1, true);
            ctx.R2 = ctx.R2 + 1;
        L_0FF8E:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055232, 1, true);
            ctx.R3 = ctx.R3 + 1;
        L_0FF90:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055232, 2, true);
            {
                uint _a = ctx.R3;
                uint _b = (uint)ctx.R5;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // Signed j < n, so the loop covers indices 0 to n-1.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055238, true);
                goto L_0FF86;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055232, 2, true);
            {
                // There are three outcomes. If every byte is non-negative (including n = 0), field
                // +36 gets 1 and +40 gets 2. If none is, they get 2 and 1. A mix gives 0 and 2.
                // For example, n = 3 with bytes 4, -1, 0 gives R2 = 2, which is a mix.
                uint _a = (uint)ctx.R5;
                uint _b = ctx.R2;
                uint _r = (uint)((uint)_a - (uint)_b);
                ctx.Z = _r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055260, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055232, 2, true);
                ctx.R5 = 1;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055286, true);
                goto L_0FFB6;
            }
        L_0FF9C:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055232, 2, true);
            {
                uint _a = ctx.R2;
                uint _r = (uint)((uint)_a - (uint)0u);
                ctx.Z = _r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055284, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055264, 10, true);
                // The record address is the word at 35250688 plus Word(R4+108)*48. With the 2
                // stored at +108 earlier and unchanged, that is the word plus 96, the same address
                // given to FUN_0206BF14.
                ctx.R1 = Word(ctx.R4 + 108);
                ctx.R3 = Word(ctx.R0);
                // R6 must be 48 on both paths into L_0FFC6, which multiplies by R6 without setting
                // it.
                ctx.R6 = 48;
                ctx.R2 = ctx.R1;
                ctx.R2 = unchecked(ctx.R6 * ctx.R2);
                ctx.R1 = ctx.R3 + ctx.R2;
                ctx.R5 = 2;
                Memory.Write32((uint)ctx.R1 + 36, ctx.R5);
                ctx.R2 = 1;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34055302, true);
                goto L_0FFC6;
            }
        L_0FFB4:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055264, 1, true);
            ctx.R5 = 0;
        L_0FFB6:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055264, 5, true) + CPUTiming.FetchCycles(34055296, 3, true);
            ctx.R1 = Word(ctx.R4 + 108);
            ctx.R3 = Word(ctx.R0);
            ctx.R6 = 48;
            ctx.R2 = ctx.R1;
            ctx.R2 = unchecked(ctx.R6 * ctx.R2);
            ctx.R1 = ctx.R3 + ctx.R2;
            Memory.Write32((uint)ctx.R1 + 36, ctx.R5);
            ctx.R2 = 2;
        L_0FFC6:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34055296, 13, true) + CPUTiming.FetchCycles(34055328, 12, true);
            // Writes R2's code to +40, adds 2 to the count word at R7, writes 10 to +20, then
            // calls FUN_0206A638 with R0 = the record address and R1 = 1. Each step reloads the
            // base word and the +108 index before using them.
            ctx.R3 = Word(ctx.R4 + 108);
            ctx.R1 = Word(ctx.R0);
            ctx.R5 = ctx.R3;
            ctx.R5 = unchecked(ctx.R6 * ctx.R5);
            ctx.R1 = ctx.R1 + ctx.R5;
            Memory.Write32((uint)ctx.R1 + 40, ctx.R2);
            ctx.R1 = Word(ctx.R7);
            ctx.R6 = Word(ctx.R0);
            ctx.R1 = ctx.R1 + 2;
            Memory.Write32((uint)ctx.R7, ctx.R1);
            ctx.R3 = Word(ctx.R4 + 108);
            ctx.R2 = 48;
            ctx.R5 = ctx.R3;
            ctx.R5 = unchecked(ctx.R2 * ctx.R5);
            ctx.R1 = 10;
            ctx.R3 = ctx.R6 + ctx.R5;
            Memory.Write32((uint)ctx.R3 + 20, ctx.R1);
            ctx.R3 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R4 + 108);
            ctx.R1 = ctx.R0;
            ctx.R1 = unchecked(ctx.R2 * ctx.R1);
            {
                uint _a = (uint)ctx.R3;
                uint _b = ctx.R1;
                uint _r = (uint)((uint)_a + (uint)_b);
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            {
                uint _r = (uint)1;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.R1 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 34055353;
            PushActiveCall(34055352);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34055352)) return; else goto L_0FFF6;
        L_0FFF6:
            Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(34055328, 4, true) + CPUTiming.FetchCycles(34055360, 1, true));
            // Final writes through R4 = 35276784: 223 goes to +80 and 0 to +60. R0 = 0 is left as
            // the return value, with N and Z set as a MOVS of 0 would set them.
            ctx.R0 = 223;
            Memory.Write32((uint)ctx.R4 + 80, ctx.R0);
            uint _ret = (uint)0;
            ctx.N = (int)_ret < 0;
            ctx.Z = _ret == 0;
            ctx.R0 = _ret;
            Memory.Write32((uint)ctx.R4 + 60, ctx.R0);
            // Pops in the push order: R3 to R7, then the saved LR into reth. SP rises by 24 back
            // to its entry value.
            uint R13_3 = (uint)ctx.R13;
            uint restore = R13_3;
            ctx.R3 = Memory.Read32(restore + 0);
            ctx.R4 = Memory.Read32(restore + 4);
            ctx.R5 = Memory.Read32(restore + 8);
            ctx.R6 = Memory.Read32(restore + 12);
            ctx.R7 = Memory.Read32(restore + 16);
            uint reth = Memory.Read32(restore + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restore, 6, false);
            ctx.R13 = R13_3 + 24;
            // The branch cost uses the popped address, whose bit 0 selects Thumb timing.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(reth, (reth & 1u) != 0);
            // When the popped address differs from the entry LR, it is matched against this
            // routine's block starts, and control re-enters that block with the just-restored
            // registers.
            if ((reth & 0xFFFFFFFEu) != saveLR)
            {
                switch (reth & 0xFFFFFFFEu)
                {
                case 34054890u: goto L_0FE2A;
                case 34054918u: goto L_0FE46;
                case 34054972u: goto L_0FE8C;
                case 34055064u: goto L_0FED8;
                case 34055092u: goto L_0FEF4;
                case 34055124u: goto L_0FF10;
                case 34055126u: goto L_0FF16;
                case 34055174u: goto L_0FF46;
                case 34055190u: goto L_0FF56;
                case 34055212u: goto L_0FF6C;
                case 34055238u: goto L_0FF86;
                case 34055246u: goto L_0FF8E;
                case 34055248u: goto L_0FF90;
                case 34055260u: goto L_0FF9C;
                case 34055284u: goto L_0FFB4;
                case 34055286u: goto L_0FFB6;
                case 34055302u: goto L_0FFC6;
                default:
                    // Unsigned subtraction wraps for addresses below 34054878, so only the 518
                    // bytes from there upward reach the throw when they are not a listed block
                    // start.
                    if ((reth & 0xFFFFFFFEu) - 34054878u < 518u) throw JumpError("FUN_0207A2DC", 34055360u, reth);
                    {
                        // Any other target goes to IndirectJump; TailJump then gets the LR read
                        // before that jump and the entry LR.
                        uint retLR = (uint)ctx.R14;
                        IndirectJump(ctx, reth);
                        TailJump(ctx, retLR, saveLR);
                    }
                    break;
                }
            }
            // Bit 5 of CPSR, the Thumb bit, is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((reth & 1u) << 5), 0xFF);
        }
    }
}
