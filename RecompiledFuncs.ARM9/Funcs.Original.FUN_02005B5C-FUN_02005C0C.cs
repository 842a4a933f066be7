/*
 * Translated Thumb routines that keep a table of eight 12-byte entries at 0x02115900; each entry
 * has a word at +0 (called as a function by FUN_02005BE0), a word at +4 (passed to it in R0) and a
 * byte counter at +8. FUN_02005B88 zeroes all eight entries, FUN_02005BAC and FUN_02005BC0 bump an
 * entry's counter, and FUN_02005BE0 calls an entry's function only when a counter value packed
 * into its argument still matches. Every routine adds fetch, memory and jump cycles to
 * Modern.Scheduler.Cycles and runs HandleEvents once the total reaches NextEvent. Routines that
 * call out record each return point with PushActiveCall and carry matching labels, so they can be
 * re-entered mid-body after an unwind. On exit, a popped or register return address goes back
 * normally, jumps to an own label, raises JumpError if it points elsewhere inside the routine, or
 * continues through IndirectJump and TailJump.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using Modern = NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        // ----- ARM function 0x02005B5C -----
        public static void FUN_02005B5C(RecompContext ctx)
        {
            NoteEntry(0x02005B5C);
            // The caller's return address with bit 0 cleared; each exit compares the target it
            // pops against this to tell a plain return from a jump somewhere else.
            var ret = ctx.R14 & ~(uint)0x1;
            // When a resume is pending, the entry jumps straight to whichever call-return label is
            // being resumed, skipping the prologue whose stack push was already done on the first
            // pass.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02005B62)) goto L_02005B62;
                if (TakePendingResume(0x02005B6A)) goto L_02005B6A;
                if (TakePendingResume(0x02005B6E)) goto L_02005B6E;
                if (TakePendingResume(0x02005B7A)) goto L_02005B7A;
                if (TakePendingResume(0x02005B82)) goto L_02005B82;
            }
            // Charges the fetch cost of this first block before any of its work, then lets due
            // scheduler events run at the block boundary.
            Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005B40, 2, true) + CPUTiming.FetchCycles(0x02005B60, 1, true);
            NoteBlock(ctx, 0x02005B5C);
            if (Modern.Scheduler.Cycles >= Modern.Scheduler.NextEvent)
                HandleEvents(ctx, 0x02005B5C);
            // Pushes R4 and LR as two words below SP, subtracting the SequentialSaving amount for
            // the two-word store, and only then lowers R13 by 8.
            var _s0 = ctx.R13;
            var _ea = _s0 - 0x8;
            Memory.Write32(_ea, ctx.R4);
            Memory.Write32(_ea + 0x4, ctx.R14);
            Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
            ctx.R13 = _s0 - 0x8;
            Modern.Scheduler.Cycles += CPUTiming.JumpCycles(0x020037C4, true);
            // Bit 0 of the stored return address is set to mark a Thumb return; PushActiveCall
            // records the even address, which matches the resume label.
            ctx.R14 = 0x02005B63;
            PushActiveCall(0x02005B62);
            Funcs.FUN_020037C4(ctx);
            PopActiveCall();
            // If an unwind is in progress and this return point is not its target, the routine
            // leaves at once without popping its frame.
            if (IsUnwinding && !TryResumeAt(0x02005B62)) return;
        L_02005B62:
            Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005B60, 2, true);
            // Compares R0 from FUN_020037C4 with 0; C is set when the subtraction does not borrow,
            // and V when operand signs differ and the result's sign differs from R0.
            uint _v0 = ctx.R0, _v1 = 0x0u;
            var _s1 = _v0 - _v1;
            ctx.N = (int)_s1 < 0;
            ctx.Z = _s1 == 0;
            ctx.C = _v0 >= _v1;
            ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _s1)) < 0;
            // A nonzero result goes on to the second half; zero returns 1 straight away.
            if (!ctx.Z)
            {
                Modern.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B6A, true);
            }
            else
            {
                Modern.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005B60, 2, true);
                ctx.R0 = 0x1;
                // Sets N and Z from the value just moved into R0, leaving C and V as the compare
                // set them.
                uint _v2 = ctx.R0, _v3 = 0x0u;
                var _s2 = _v2 - _v3;
                ctx.N = (int)_s2 < 0;
                ctx.Z = _s2 == 0;
                var _s3 = ctx.R13;
                var _ea0 = _s3;
                // Pops the saved R4 and the saved return address; the return address is used as
                // the jump target rather than being written to R14.
                ctx.R4 = Memory.Read32(_ea0);
                var _t0 = Memory.Read32(_ea0 + 0x4);
                Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea0, 2, false);
                ctx.R13 = _s3 + 0x8;
                Modern.Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1) != 0);
                // A popped target other than the caller's return address either lands on an own
                // label or is checked against the routine's range before an indirect jump.
                if ((_t0 & ~(uint)0x1) != ret)
                {
                    if ((_t0 & ~(uint)0x1) == 0x02005B6A) goto L_02005B6A;
                    if ((_t0 & ~(uint)0x1) == 0x02005B82) goto L_02005B82;
                    // The unsigned subtraction also wraps targets below the start, so only
                    // 0x02005B5E up to 0x02005B87 (0x02005B5E + 0x2A - 1) count as inside and
                    // raise JumpError.
                    if ((_t0 & ~(uint)0x1) - 0x02005B5E < 0x2A) throw JumpError("FUN_02005B5C", 0x02005B68, _t0);
                    var _lr = ctx.R14;
                    IndirectJump(ctx, _t0);
                    TailJump(ctx, _lr, ret);
                }
                // Sets CPSR bit 5, the Thumb state bit, to bit 0 of the return address before
                // leaving.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_t0 & 1U) << 5), 0xFF);
                return;
            }
        L_02005B6A:
            Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005B60, 2, true);
            Modern.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x02005B6F;
            PushActiveCall(0x02005B6E);
            Funcs.FUN_02004984(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02005B6E)) return;
        L_02005B6E:
            Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005B60, 6, true);
            Modern.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005B84);
            // Writes 0x10 to the word at 0x04FFF200 and reads that address back into R4, which
            // holds the value across the call to FUN_02004998.
            ctx.R1 = 0x04FFF200;
            ctx.R2 = 0x10;
            var _v4 = ctx.R2;
            ctx.N = (int)_v4 < 0;
            ctx.Z = _v4 == 0;
            Memory.Write32(ctx.R1, ctx.R2);
            ctx.R4 = Loads.Word(ctx.R1);
            Modern.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x02005B7B;
            PushActiveCall(0x02005B7A);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02005B7A)) return;
        L_02005B7A:
            Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005B60, 3, true);
            // R0 defaults to 1 and is replaced with 0 only when the word read back into R4 was
            // zero.
            ctx.R0 = 0x1;
            uint _v5 = ctx.R4, _v6 = 0x0u;
            var _s4 = _v5 - _v6;
            ctx.N = (int)_s4 < 0;
            ctx.Z = _s4 == 0;
            ctx.C = _v5 >= _v6;
            ctx.V = (int)((_v5 ^ _v6) & (_v5 ^ _s4)) < 0;
            if (!ctx.Z)
            {
                Modern.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B82, true);
            }
            else
            {
                Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005B80, 1, true);
                ctx.R0 = 0x0;
                uint _v7 = ctx.R0, _v8 = 0x0u;
                var _s5 = _v7 - _v8;
                ctx.N = (int)_s5 < 0;
                ctx.Z = _s5 == 0;
            }
        L_02005B82:
            uint _t1;
            // Wrapping the epilogue in a loop lets a popped target equal to 0x02005B82 restart the
            // pop, while a normal return leaves through break.
            while (true)
            {
                Modern.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005B80, 1, true);
                var _s6 = ctx.R13;
                var _ea1 = _s6;
                ctx.R4 = Memory.Read32(_ea1);
                _t1 = Memory.Read32(_ea1 + 0x4);
                Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea1, 2, false);
                ctx.R13 = _s6 + 0x8;
                Modern.Scheduler.Cycles += CPUTiming.JumpCycles(_t1, (_t1 & 1) != 0);
                if ((_t1 & ~(uint)0x1) == ret) break;
                if ((_t1 & ~(uint)0x1) == 0x02005B6A) goto L_02005B6A;
                if ((_t1 & ~(uint)0x1) == 0x02005B82) goto L_02005B82;
                if ((_t1 & ~(uint)0x1) - 0x02005B5E < 0x2A) throw JumpError("FUN_02005B5C", 0x02005B82, _t1);
                var _lr = ctx.R14;
                IndirectJump(ctx, _t1);
                TailJump(ctx, _lr, ret);
                break;
            }
            // Uses bit 0 of the popped target for the Thumb bit, so the state follows where
            // control actually returns.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_t1 & 1U) << 5), 0xFF);
        }

        // ----- ARM function 0x02005B88 -----
        public static void FUN_02005B88(RecompContext ctx)
        {
            NoteEntry(0x02005B88);
            var ret = ctx.R14 & ~(uint)0x1;
            // A pending resume at 0x02005B92 skips the prologue and enters the loop with R0, R1,
            // R3 and R5 as the first pass left them.
            if (!HasPendingResume || !TakePendingResume(0x02005B92))
            {
                Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005B80, 5, true);
                NoteBlock(ctx, 0x02005B88);
                if (Modern.Scheduler.Cycles >= Modern.Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02005B88);
                var _s0 = ctx.R13;
                var _ea = _s0 - 0x8;
                Memory.Write32(_ea, ctx.R4);
                Memory.Write32(_ea + 0x4, ctx.R5);
                Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
                ctx.R13 = _s0 - 0x8;
                // R5 is the entry index from 0, R1 the zero to store, R0 the 12-byte stride and R3
                // the table base.
                ctx.R5 = 0x0;
                Modern.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005BA8);
                ctx.R3 = 0x02115900;
                ctx.R1 = ctx.R5;
                ctx.R0 = 0xC;
            }
            while (true)
            {
                Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005B80, 7, true) + CPUTiming.FetchCycles(0x02005BA0, 2, true);
                NoteBlock(ctx, 0x02005B92);
                if (Modern.Scheduler.Cycles >= Modern.Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02005B92);
                ctx.R2 = ctx.R5;
                // Entry address is base + index * 12; for index 2 that is 0x02115900 + 0x18 =
                // 0x02115918.
                ctx.R2 = ctx.R0 * ctx.R2;
                ctx.R4 = ctx.R3 + ctx.R2;
                Memory.Write32(ctx.R3 + ctx.R2, ctx.R1);
                Memory.Write32(ctx.R4 + 0x4, ctx.R1);
                ctx.R5 = ctx.R5 + 0x1;
                // Each entry gets zero in both words and in its counter byte; R5 is incremented
                // between the stores, so the compare below uses the next index.
                Memory.Write8(ctx.R4 + 0x8, (byte)ctx.R1);
                uint _v0 = ctx.R5, _v1 = 0x8u;
                var _s1 = _v0 - _v1;
                ctx.N = (int)_s1 < 0;
                ctx.Z = _s1 == 0;
                ctx.C = _v0 >= _v1;
                ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _s1)) < 0;
                // N != V is the signed less-than test, so the loop runs for indices 0 through 7
                // and stops at 8, clearing 0x02115900 up to 0x0211595F.
                if (ctx.N != ctx.V)
                {
                    Modern.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B92, true);
                }
                else
                {
                    Modern.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005BA0, 2, true);
                    var _s2 = ctx.R13;
                    var _ea0 = _s2;
                    ctx.R4 = Memory.Read32(_ea0);
                    ctx.R5 = Memory.Read32(_ea0 + 0x4);
                    Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea0, 2, false);
                    ctx.R13 = _s2 + 0x8;
                    // Exits through R14 rather than a popped address; R4 and R5 are restored
                    // first.
                    var _t0 = ctx.R14;
                    Modern.Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1) != 0);
                    if ((_t0 & ~(uint)0x1) != ret)
                    {
                        // A return target equal to the loop head re-enters the loop instead of
                        // leaving.
                        if ((_t0 & ~(uint)0x1) == 0x02005B92) continue;
                        if ((_t0 & ~(uint)0x1) - 0x02005B8A < 0x22) throw JumpError("FUN_02005B88", 0x02005BA6, _t0);
                        var _lr = ctx.R14;
                        IndirectJump(ctx, _t0);
                        TailJump(ctx, _lr, ret);
                    }
                    break;
                }
            }
            // The Thumb bit comes from bit 0 of R14, the address this routine returned through.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1U) << 5), 0xFF);
        }

        // ----- ARM function 0x02005BAC -----
        public static void FUN_02005BAC(RecompContext ctx)
        {
            NoteEntry(0x02005BAC);
            var ret = ctx.R14 & ~(uint)0x1;
            Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005BA0, 8, true);
            NoteBlock(ctx, 0x02005BAC);
            if (Modern.Scheduler.Cycles >= Modern.Scheduler.NextEvent)
                HandleEvents(ctx, 0x02005BAC);
            ctx.R1 = 0xC;
            Modern.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005BBC);
            ctx.R2 = 0x02115900;
            // R0 is the entry index; the entry sits at 0x02115900 + R0 * 12.
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R1 + 0x8);
            uint _v0 = ctx.R0, _v1 = 0x1u;
            // Adds 1 to the entry's counter byte; the flags follow an add, with C set on unsigned
            // wrap of the 32-bit sum.
            var _s0 = _v0 + _v1;
            ctx.N = (int)_s0 < 0;
            ctx.Z = _s0 == 0;
            ctx.C = _s0 < _v0;
            ctx.V = (int)((_v0 ^ _s0) & (_v1 ^ _s0)) < 0;
            ctx.R0 = _s0;
            // Only the low 8 bits are stored, while R0 keeps the full sum as the routine's result.
            Memory.Write8(ctx.R1 + 0x8, (byte)ctx.R0);
            var _t0 = ctx.R14;
            Modern.Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1) != 0);
            if ((_t0 & ~(uint)0x1) != ret)
            {
                // Targets from 0x02005BAE up to 0x02005BBF count as inside this routine and raise
                // JumpError.
                if ((_t0 & ~(uint)0x1) - 0x02005BAE < 0x12) throw JumpError("FUN_02005BAC", 0x02005BBA, _t0);
                var _lr = ctx.R14;
                IndirectJump(ctx, _t0);
                TailJump(ctx, _lr, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1U) << 5), 0xFF);
        }

        // ----- ARM function 0x02005BC0 -----
        public static void FUN_02005BC0(RecompContext ctx)
        {
            NoteEntry(0x02005BC0);
            var ret = ctx.R14 & ~(uint)0x1;
            Modern.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005BC0, 13, true);
            NoteBlock(ctx, 0x02005BC0);
            if (Modern.Scheduler.Cycles >= Modern.Scheduler.NextEvent)
                HandleEvents(ctx, 0x02005BC0);
            var _s0 = ctx.R13;
            var _ea = _s0 - 0x8;
            Memory.Write32(_ea, ctx.R4);
            Memory.Write32(_ea + 0x4, ctx.R5);
            Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
            ctx.R13 = _s0 - 0x8;
            ctx.R3 = 0xC;
            Modern.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005BDC);
            ctx.R4 = 0x02115900;
            // R0 is the entry index, R1 goes into the entry's word at +0 and R2 into the word at
            // +4.
            ctx.R3 = ctx.R0 * ctx.R3;
            ctx.R5 = ctx.R4 + ctx.R3;
            Memory.Write32(ctx.R4 + ctx.R3, ctx.R1);
            Memory.Write32(ctx.R5 + 0x4, ctx.R2);
            ctx.R0 = Memory.Read8(ctx.R5 + 0x8);
            uint _v0 = ctx.R0, _v1 = 0x1u;
            var _s1 = _v0 + _v1;
            ctx.N = (int)_s1 < 0;
            ctx.Z = _s1 == 0;
            ctx.C = _s1 < _v0;
            ctx.V = (int)((_v0 ^ _s1) & (_v1 ^ _s1)) < 0;
            ctx.R0 = _s1;
            // The counter is incremented and stored as a byte, then read back so that R0 returns
            // the stored 8-bit value; for example a counter of 255 returns 0.
            Memory.Write8(ctx.R5 + 0x8, (byte)ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R5 + 0x8);
            var _s2 = ctx.R13;
            var _ea0 = _s2;
            // R4 and R5 are restored from the stack, but the return goes through R14, which the
            // routine never changes.
            ctx.R4 = Memory.Read32(_ea0);
            ctx.R5 = Memory.Read32(_ea0 + 0x4);
            Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea0, 2, false);
            ctx.R13 = _s2 + 0x8;
            var _t0 = ctx.R14;
            Modern.Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1) != 0);
            if ((_t0 & ~(uint)0x1) != ret)
            {
                if ((_t0 & ~(uint)0x1) - 0x02005BC2 < 0x1E) throw JumpError("FUN_02005BC0", 0x02005BD8, _t0);
                var _lr = ctx.R14;
                IndirectJump(ctx, _t0);
                TailJump(ctx, _lr, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1U) << 5), 0xFF);
        }

        // ----- ARM function 0x02005BE0 -----
        public static void FUN_02005BE0(RecompContext ctx)
        {
            NoteEntry(0x02005BE0);
            var ret = ctx.R14 & ~(uint)0x1;
            if (!HasPendingResume || !TakePendingResume(0x02005C04))
            {
                Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005BE0, 13, true);
                NoteBlock(ctx, 0x02005BE0);
                if (Modern.Scheduler.Cycles >= Modern.Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02005BE0);
                var _s0 = ctx.R13;
                var _ea = _s0 - 0x8;
                Memory.Write32(_ea, ctx.R3);
                Memory.Write32(_ea + 0x4, ctx.R14);
                Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
                ctx.R13 = _s0 - 0x8;
                // R0 packs two bytes: bits 0-7 select the entry and bits 8-15 give the expected
                // counter; for R0 = 0x0302, R2 = 2 and R1 = 3.
                ctx.R1 = ctx.R0 << 24;
                ctx.R2 = ctx.R1 >> 24;
                ctx.R1 = 0xC;
                // An arithmetic shift followed by the 24-bit shift pair still leaves just bits
                // 8-15, so the sign of R0 does not affect the expected counter.
                ctx.R0 = (uint)((int)ctx.R0 >> 8);
                Modern.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005C08);
                ctx.R3 = 0x02115900;
                ctx.R1 = ctx.R2 * ctx.R1;
                ctx.R2 = ctx.R3 + ctx.R1;
                ctx.R0 = ctx.R0 << 24;
                ctx.R1 = ctx.R0 >> 24;
                // R0 now holds the entry's current counter; if no function is called, this is the
                // value returned.
                ctx.R0 = Memory.Read8(ctx.R2 + 0x8);
                uint _v0 = ctx.R1, _v1 = ctx.R0;
                var _s1 = _v0 - _v1;
                ctx.N = (int)_s1 < 0;
                ctx.Z = _s1 == 0;
                ctx.C = _v0 >= _v1;
                ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _s1)) < 0;
                // A mismatch between expected and current counter goes straight to the epilogue.
                if (!ctx.Z)
                {
                    Modern.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005C04, true);
                }
                else
                {
                    Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005BE0, 3, true);
                    // A zero word at +0 means the entry has nothing to call, so it also goes
                    // straight to the epilogue.
                    ctx.R1 = Loads.Word(ctx.R2);
                    uint _v2 = ctx.R1, _v3 = 0x0u;
                    var _s2 = _v2 - _v3;
                    ctx.N = (int)_s2 < 0;
                    ctx.Z = _s2 == 0;
                    ctx.C = _v2 >= _v3;
                    ctx.V = (int)((_v2 ^ _v3) & (_v2 ^ _s2)) < 0;
                    if (ctx.Z)
                    {
                        Modern.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005C04, true);
                    }
                    else
                    {
                        Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005C00, 2, true);
                        // Calls the address stored at +0 with the word at +4 in R0; bit 0 of that
                        // address selects Thumb timing, and the callee's R0 becomes the result.
                        ctx.R0 = Loads.Word(ctx.R2 + 0x4);
                        var _t0 = ctx.R1;
                        ctx.R14 = 0x02005C05;
                        Modern.Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1) != 0);
                        ctx.R14 = 0x02005C05;
                        LookupFunc(_t0).Invoke(ctx);
                        // Unlike the direct calls, this indirect call is not recorded with
                        // PushActiveCall, but it can still be resumed at 0x02005C04.
                        if (IsUnwinding && !TryResumeAt(0x02005C04)) return;
                    }
                }
            }
            uint _t1;
            while (true)
            {
                Modern.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005C00, 1, true);
                var _s3 = ctx.R13;
                var _ea0 = _s3;
                // R3 is pushed and popped only to keep the frame at two words; the popped second
                // word is the return target.
                ctx.R3 = Memory.Read32(_ea0);
                _t1 = Memory.Read32(_ea0 + 0x4);
                Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea0, 2, false);
                ctx.R13 = _s3 + 0x8;
                Modern.Scheduler.Cycles += CPUTiming.JumpCycles(_t1, (_t1 & 1) != 0);
                if ((_t1 & ~(uint)0x1) != ret)
                {
                    // A target equal to 0x02005C04 re-runs the pop; targets from 0x02005BE2 up to
                    // 0x02005C0B raise JumpError.
                    if ((_t1 & ~(uint)0x1) == 0x02005C04) continue;
                    if ((_t1 & ~(uint)0x1) - 0x02005BE2 < 0x2A) throw JumpError("FUN_02005BE0", 0x02005C04, _t1);
                    var _lr = ctx.R14;
                    IndirectJump(ctx, _t1);
                    TailJump(ctx, _lr, ret);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_t1 & 1U) << 5), 0xFF);
        }

        // ----- ARM function 0x02005C0C -----
        public static void FUN_02005C0C(RecompContext ctx)
        {
            NoteEntry(0x02005C0C);
            var ret = ctx.R14 & ~(uint)0x1;
            if (!HasPendingResume || !TakePendingResume(0x02005C1A))
            {
                Modern.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005C00, 7, true);
                NoteBlock(ctx, 0x02005C0C);
                if (Modern.Scheduler.Cycles >= Modern.Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02005C0C);
                var _s0 = ctx.R13;
                var _ea = _s0 - 0x8;
                Memory.Write32(_ea, ctx.R4);
                Memory.Write32(_ea + 0x4, ctx.R14);
                Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
                ctx.R13 = _s0 - 0x8;
                Modern.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005C20);
                // 0x02115960 lies right after the eight 12-byte entries at 0x02115900; R4 holds
                // this address across the call.
                ctx.R4 = 0x02115960;
                ctx.R1 = 0x4;
                // Passes the word stored at 0x02115960 plus 4 in R0 and the value 4 in R1 to
                // FUN_02003B80.
                ctx.R0 = Loads.Word(ctx.R4);
                uint _v0 = ctx.R0, _v1 = 0x4u;
                var _s1 = _v0 + _v1;
                ctx.N = (int)_s1 < 0;
                ctx.Z = _s1 == 0;
                ctx.C = _s1 < _v0;
                ctx.V = (int)((_v0 ^ _s1) & (_v1 ^ _s1)) < 0;
                ctx.R0 = _s1;
                Modern.Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B80, false);
                ctx.R14 = 0x02005C1B;
                PushActiveCall(0x02005C1A);
                Funcs.FUN_02003B80(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02005C1A)) return;
            }
            Modern.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005C00, 3, true);
            // Reloads the pointer from 0x02115960 after the call rather than reusing the earlier
            // value, then returns the word at that pointer + 4.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R0 = Loads.Word(ctx.R0 + 0x4);
            var _s2 = ctx.R13;
            var _ea0 = _s2;
            ctx.R4 = Memory.Read32(_ea0);
            var _t0 = Memory.Read32(_ea0 + 0x4);
            Modern.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea0, 2, false);
            ctx.R13 = _s2 + 0x8;
            Modern.Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1) != 0);
            if ((_t0 & ~(uint)0x1) != ret)
            {
                // Targets from 0x02005C0E up to 0x02005C23 count as inside this routine and raise
                // JumpError.
                if ((_t0 & ~(uint)0x1) - 0x02005C0E < 0x16) throw JumpError("FUN_02005C0C", 0x02005C1E, _t0);
                var _lr = ctx.R14;
                IndirectJump(ctx, _t0);
                TailJump(ctx, _lr, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_t0 & 1U) << 5), 0xFF);
        }
    }
}
