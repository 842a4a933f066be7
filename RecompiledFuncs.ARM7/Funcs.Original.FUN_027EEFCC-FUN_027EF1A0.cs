/*
 * Eight ARM7 routines run as C# over a shared RecompContext: arguments arrive in R0 and R1,
 * results leave in R0, R13 is the stack pointer, and R14 holds the return address, whose bit 0
 * picks Thumb state on exit. Each routine charges Scheduler.Cycles and handles any events that are
 * due, and those with a call site can restart just after it when Recomp holds a pending resume for
 * that address. The first calls a routine only when the halfword at R0+20 is nonzero. The other
 * seven store halfword 1 at R1+2; five of them call a routine only when a halfword in a global
 * block is at least 16, and the last two tail-jump to a routine address read from a literal word.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Calls FUN_027EA9BC only when the halfword at R0+20 is nonzero, then returns 0 in R0
            /// after restoring R4 and the link word from the two stack words at R13.
            /// </summary>
            public static void FUN_027EEFCC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EEFCC);
                // Bit 0 of R14 only selects Thumb state, so it is cleared to get the address
                // compared at exit. It must be read here, before R14 is overwritten for the call.
                uint _returnAddress = ctx.R14 & ~1u;
                // When a pending resume names 0x027EEFDC, the point just after the call, the
                // prologue and the call are skipped and execution enters the epilogue loop
                // directly.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EEFDC))) {
                    Scheduler.Cycles += 14;
                    Recomp.NoteBlock(ctx, 0x027EEFCC);
                    // Events run as soon as the charged cycles reach the scheduler's next event,
                    // before any guest memory is read.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027EEFCC); }
                    // The loaded halfword replaces the object pointer, so the object is no longer
                    // reachable through R0 afterwards.
                    ctx.R0 = Loads.Halfword(ctx.R0 + 20);
                    {
                        // These flags match an ARM compare with 0. Z is set only for a zero
                        // halfword, and C is always set because any value is >= 0. N and V stay
                        // clear because the result equals the halfword, which is at most 0xFFFF.
                        uint _lhs = ctx.R0;
                        uint _rhs = 0;
                        uint _result = _lhs - _rhs;
                        ctx.N = unchecked((int)(_result) < 0);
                        ctx.Z = _result == 0;
                        ctx.C = _lhs >= _rhs;
                        ctx.V = unchecked(((int)((_lhs ^ _rhs) & (_lhs ^ _result))) < 0);
                    }
                    // A zero halfword skips the call and charges 22 cycles; a nonzero one charges
                    // 4 more and then makes the call.
                    if (ctx.Z == true) {
                        Scheduler.Cycles += 22;
                    }
                    else {
                        Scheduler.Cycles += 4;
                        Scheduler.Cycles += 22;
                        // R14 points just after the call, so the callee returns here and a resume
                        // can name this site.
                        ctx.R14 = 0x027EEFDC;
                        Recomp.PushActiveCall(0x027EEFDC);
                        FUN_027EA9BC(ctx);
                        Recomp.PopActiveCall();
                        // If an unwind is in progress and cannot resume at this site, the routine
                        // exits at once, before the epilogue pops anything.
                        if (Recomp.IsUnwinding && Recomp.TryResumeAt(0x027EEFDC) == false) { return; }
                    }
                }
                // This loop lets a popped link equal to the internal site 0x027EEFDC re-run the
                // epilogue instead of jumping. Each pass pops two more words.
                while (true) {
                    Scheduler.Cycles += 14;
                    // R0 is 0 whether or not the call ran, so any callee result is discarded.
                    ctx.R0 = 0;
                    {
                        uint _base = ctx.R13;
                        uint _readAddr = _base;
                        ctx.R4 = Memory.Read32(_readAddr);
                        ctx.R14 = Memory.Read32((_readAddr + 4));
                        // Subtracts whatever CPUTiming.SequentialSaving reports for two
                        // consecutive word reads starting at base.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2);
                        ctx.R13 = _base + 8u;
                    }
                    {
                        uint _jumpDest = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jumpDest, (_jumpDest & 1) != 0);
                        // Returning to the address captured at entry needs no jump: the loop
                        // breaks and only the Thumb bit is updated.
                        if ((_jumpDest & ~1u) != _returnAddress) {
                            if ((_jumpDest & ~1u) == 0x027EEFDC) { continue; }
                            // Unsigned wraparound turns this one compare into a range test. A
                            // target of 0x027EEFD0 gives 2 < 0x1A and throws, while the entry
                            // 0x027EEFCC wraps to 0xFFFFFFFE and does not.
                            if ((_jumpDest & ~1u) - 0x027EEFCE < 0x1A) { throw Recomp.JumpError("FUN_027EEFCC", 0x027EEFE4, _jumpDest); }
                            // The unmasked link, Thumb bit included, is the mode handed to
                            // TailJump together with the return address captured at entry.
                            uint _mode = ctx.R14;
                            Recomp.IndirectJump(ctx, _jumpDest);
                            Recomp.TailJump(ctx, _mode, _returnAddress);
                        }
                    }
                    break;
                }
                // Bit 5 of CPSR is the ARM Thumb flag. It is set from bit 0 of the link value, so
                // execution continues in the state the return address asks for.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (uint)((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Stores 1 in the halfword at R1+2. Returns 1 in R0 when a global halfword is below
            /// 16; otherwise returns the R0 result of FUN_027E9F18, called with the halfword at
            /// R0+16.
            /// </summary>
            public static void FUN_027EF048(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EF048);
                uint _returnAddress = ctx.R14 & ~1u;
                // _resume picks the entry point: 0 runs from the top, 1 follows the call at
                // 0x027EF074 and copies its result, and 2 goes straight to the epilogue at
                // 0x027EF078 with R3 as it already stands.
                int _resume = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027EF074)) { _resume = 1; }
                    else if (Recomp.TakePendingResume(0x027EF078)) { _resume = 2; }
                }
                if (_resume == 0) {
                    Scheduler.Cycles += 70;
                    Recomp.NoteBlock(ctx, 0x027EF048);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027EF048); }
                    {
                        uint _base = ctx.R13;
                        uint _writeAddr = _base - 8;
                        // The caller's R3 and the link are pushed as a pair, R3 at the lower
                        // address, matching the order in which the epilogue pops them back.
                        Memory.Write32(_writeAddr, ctx.R3);
                        Memory.Write32((_writeAddr + 4), ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base - 8, 2);
                        ctx.R13 = _base - 8u;
                    }
                    // The literal word at 0x027EF084 points to a pointer. The next loads plus
                    // offsets 768 and 76 read the halfword at (*R2)+844.
                    ctx.R2 = Loads.Word(0x027EF084);
                    // R3 holds 1 both as the value stored at R1+2 and as the default result when
                    // the call is skipped.
                    ctx.R3 = 1;
                    Memory.Write16(ctx.R1 + 2, (ushort)ctx.R3);
                    ctx.R1 = Loads.Word(ctx.R2);
                    ctx.R1 = ctx.R1 + 768u;
                    ctx.R1 = Loads.Halfword(ctx.R1 + 76u);
                    {
                        uint _lhs = ctx.R1;
                        uint _rhs = 16;
                        uint _result = _lhs - _rhs;
                        ctx.N = unchecked((int)(_result) < 0);
                        ctx.Z = _result == 0;
                        ctx.C = _lhs >= _rhs;
                        ctx.V = unchecked(((int)((_lhs ^ _rhs) & (_lhs ^ _result))) < 0);
                    }
                    // C clear means an unsigned borrow, so the halfword is below 16. For example,
                    // 10 - 16 borrows, skipping the call and returning 1, while 16 - 16 leaves C
                    // set and makes the call.
                    if (ctx.C == false) {
                        Scheduler.Cycles += 22;
                        _resume = 2;
                    }
                    else {
                        Scheduler.Cycles += 10;
                        // The halfword at R0+16 replaces the object pointer in R0 and becomes the
                        // callee's argument.
                        ctx.R0 = Loads.Halfword(ctx.R0 + 16u);
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027EF074;
                        Recomp.PushActiveCall(0x027EF074);
                        FUN_027E9F18(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && Recomp.TryResumeAt(0x027EF074) == false) { return; }
                        // Setting 1 sends a fresh call through the same result copy that a resume
                        // at 0x027EF074 takes.
                        _resume = 1;
                    }
                }
                if (_resume == 1) {
                    Scheduler.Cycles += 4;
                    // The callee's R0 is parked in R3 until the epilogue moves it back.
                    ctx.R3 = ctx.R0;
                }
                while (true) {
                    Scheduler.Cycles += 14;
                    // R0 must take R3's value before R3 is restored from the stack, because the
                    // pop overwrites it.
                    ctx.R0 = ctx.R3;
                    {
                        uint _base = ctx.R13;
                        uint _readAddr = _base;
                        ctx.R3 = Memory.Read32(_readAddr);
                        ctx.R14 = Memory.Read32((_readAddr + 4));
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2);
                        ctx.R13 = _base + 8u;
                    }
                    {
                        uint _jumpDest = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jumpDest, (_jumpDest & 1) != 0);
                        if ((_jumpDest & ~1u) != _returnAddress) {
                            // A popped link equal to 0x027EF078 re-runs the epilogue instead of
                            // jumping, popping two more words.
                            if ((_jumpDest & ~1u) == 0x027EF078) { continue; }
                            // Targets from 0x027EF04A through 0x027EF083 wrap to a value below
                            // 0x3A and throw.
                            if ((_jumpDest & ~1u) - 0x027EF04A < 0x3A) { throw Recomp.JumpError("FUN_027EF048", 0x027EF080, _jumpDest); }
                            uint _mode = ctx.R14;
                            Recomp.IndirectJump(ctx, _jumpDest);
                            Recomp.TailJump(ctx, _mode, _returnAddress);
                        }
                    }
                    break;
                }
                // Thumb state is taken from bit 0 of the popped link.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (uint)((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Uses the same gate as FUN_027EF048, but FUN_027E9F80 receives two halfwords, from
            /// offsets 16 and 18 of the object. R0 ends as 1 or as the callee's result, with no
            /// copy through R3.
            /// </summary>
            public static void FUN_027EF088(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EF088);
                uint _returnAddress = ctx.R14 & ~1u;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x027EF0BC))) {
                    Scheduler.Cycles += 74;
                    Recomp.NoteBlock(ctx, 0x027EF088);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027EF088); }
                    {
                        uint _base = ctx.R13;
                        uint _writeAddr = _base - 8;
                        Memory.Write32(_writeAddr, ctx.R3);
                        Memory.Write32((_writeAddr + 4), ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base - 8, 2);
                        ctx.R13 = _base - 8u;
                    }
                    ctx.R2 = Loads.Word(0x027EF0C4);
                    // The object pointer moves to R3 before R0 is reused for the constant 1, so
                    // the reads at offsets 16 and 18 can still reach it.
                    ctx.R3 = ctx.R0;
                    ctx.R0 = 1;
                    Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R2);
                    ctx.R1 = ctx.R1 + 768u;
                    // This is the halfword at (*literal)+844, reached through the pointer loaded
                    // from 0x027EF0C4.
                    ctx.R1 = Loads.Halfword(ctx.R1 + 76u);
                    {
                        uint _lhs = ctx.R1;
                        uint _rhs = 16;
                        uint _result = _lhs - _rhs;
                        ctx.N = unchecked((int)(_result) < 0);
                        ctx.Z = _result == 0;
                        ctx.C = _lhs >= _rhs;
                        ctx.V = unchecked(((int)((_lhs ^ _rhs) & (_lhs ^ _result))) < 0);
                    }
                    // Below 16, the call is skipped and R0 still holds 1, which becomes the
                    // result.
                    if (ctx.C == false) {
                        Scheduler.Cycles += 22;
                    }
                    else {
                        Scheduler.Cycles += 16;
                        ctx.R0 = Loads.Halfword(ctx.R3 + 16u);
                        // R1 takes the second argument only after its previous value has served in
                        // the compare.
                        ctx.R1 = Loads.Halfword(ctx.R3 + 18u);
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027EF0BC;
                        Recomp.PushActiveCall(0x027EF0BC);
                        FUN_027E9F80(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && Recomp.TryResumeAt(0x027EF0BC) == false) { return; }
                    }
                }
                // A resume at 0x027EF0BC lands here directly. The epilogue never touches R0, so
                // whatever R0 the context holds is returned.
                while (true) {
                    Scheduler.Cycles += 10;
                    {
                        uint _base = ctx.R13;
                        uint _readAddr = _base;
                        ctx.R3 = Memory.Read32(_readAddr);
                        ctx.R14 = Memory.Read32((_readAddr + 4));
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2);
                        ctx.R13 = _base + 8u;
                    }
                    {
                        uint _jumpDest = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jumpDest, (_jumpDest & 1) != 0);
                        if ((_jumpDest & ~1u) != _returnAddress) {
                            // The internal site 0x027EF0BC re-runs the epilogue, popping two more
                            // words, instead of being jumped to.
                            if ((_jumpDest & ~1u) == 0x027EF0BC) { continue; }
                            // Targets from 0x027EF08A through 0x027EF0C3 throw.
                            if ((_jumpDest & ~1u) - 0x027EF08A < 0x3A) { throw Recomp.JumpError("FUN_027EF088", 0x027EF0C0, _jumpDest); }
                            uint _mode = ctx.R14;
                            Recomp.IndirectJump(ctx, _jumpDest);
                            Recomp.TailJump(ctx, _mode, _returnAddress);
                        }
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (uint)((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Follows the same steps as FUN_027EF048, with literal 0x027EF104 and callee
            /// FUN_027EA04C: returns 1 below 16, otherwise the callee's result for the halfword at
            /// R0+16.
            /// </summary>
            public static void FUN_027EF0C8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EF0C8);
                uint _returnAddress = ctx.R14 & ~1u;
                int _resume = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027EF0F4)) { _resume = 1; }
                    else if (Recomp.TakePendingResume(0x027EF0F8)) { _resume = 2; }
                }
                if (_resume == 0) {
                    Scheduler.Cycles += 70;
                    Recomp.NoteBlock(ctx, 0x027EF0C8);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027EF0C8); }
                    {
                        uint _base = ctx.R13;
                        uint _writeAddr = _base - 8;
                        Memory.Write32(_writeAddr, ctx.R3);
                        Memory.Write32((_writeAddr + 4), ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base - 8, 2);
                        ctx.R13 = _base - 8u;
                    }
                    ctx.R2 = Loads.Word(0x027EF104);
                    ctx.R3 = 1;
                    Memory.Write16(ctx.R1 + 2, (ushort)ctx.R3);
                    ctx.R1 = Loads.Word(ctx.R2);
                    ctx.R1 = ctx.R1 + 768u;
                    ctx.R1 = Loads.Halfword(ctx.R1 + 76u);
                    {
                        uint _lhs = ctx.R1;
                        uint _rhs = 16;
                        uint _result = _lhs - _rhs;
                        ctx.N = unchecked((int)(_result) < 0);
                        ctx.Z = _result == 0;
                        ctx.C = _lhs >= _rhs;
                        ctx.V = unchecked(((int)((_lhs ^ _rhs) & (_lhs ^ _result))) < 0);
                    }
                    // Halfword below 16: the skipped call leaves 1 in R3 as the result.
                    if (ctx.C == false) {
                        Scheduler.Cycles += 22;
                        _resume = 2;
                    }
                    else {
                        Scheduler.Cycles += 10;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 16u);
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027EF0F4;
                        Recomp.PushActiveCall(0x027EF0F4);
                        FUN_027EA04C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && Recomp.TryResumeAt(0x027EF0F4) == false) { return; }
                        _resume = 1;
                    }
                }
                if (_resume == 1) {
                    Scheduler.Cycles += 4;
                    // Copies the callee's result for the epilogue, whether the call just ran or
                    // execution resumed at 0x027EF0F4.
                    ctx.R3 = ctx.R0;
                }
                while (true) {
                    Scheduler.Cycles += 14;
                    ctx.R0 = ctx.R3;
                    {
                        uint _base = ctx.R13;
                        uint _readAddr = _base;
                        ctx.R3 = Memory.Read32(_readAddr);
                        ctx.R14 = Memory.Read32((_readAddr + 4));
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2);
                        ctx.R13 = _base + 8u;
                    }
                    {
                        uint _jumpDest = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jumpDest, (_jumpDest & 1) != 0);
                        if ((_jumpDest & ~1u) != _returnAddress) {
                            if ((_jumpDest & ~1u) == 0x027EF0F8) { continue; }
                            // Targets from 0x027EF0CA through 0x027EF103 throw.
                            if ((_jumpDest & ~1u) - 0x027EF0CA < 0x3A) { throw Recomp.JumpError("FUN_027EF0C8", 0x027EF100, _jumpDest); }
                            uint _mode = ctx.R14;
                            Recomp.IndirectJump(ctx, _jumpDest);
                            Recomp.TailJump(ctx, _mode, _returnAddress);
                        }
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (uint)((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Follows the same steps as FUN_027EF048, with literal 0x027EF144 and callee
            /// FUN_027EA08C.
            /// </summary>
            public static void FUN_027EF108(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EF108);
                uint _returnAddress = ctx.R14 & ~1u;
                int _resume = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027EF134)) { _resume = 1; }
                    else if (Recomp.TakePendingResume(0x027EF138)) { _resume = 2; }
                }
                if (_resume == 0) {
                    Scheduler.Cycles += 70;
                    Recomp.NoteBlock(ctx, 0x027EF108);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027EF108); }
                    {
                        uint _base = ctx.R13;
                        uint _writeAddr = _base - 8;
                        Memory.Write32(_writeAddr, ctx.R3);
                        Memory.Write32((_writeAddr + 4), ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base - 8, 2);
                        ctx.R13 = _base - 8u;
                    }
                    ctx.R2 = Loads.Word(0x027EF144);
                    ctx.R3 = 1;
                    Memory.Write16(ctx.R1 + 2, (ushort)ctx.R3);
                    ctx.R1 = Loads.Word(ctx.R2);
                    ctx.R1 = ctx.R1 + 768u;
                    ctx.R1 = Loads.Halfword(ctx.R1 + 76u);
                    {
                        uint _lhs = ctx.R1;
                        uint _rhs = 16;
                        uint _result = _lhs - _rhs;
                        ctx.N = unchecked((int)(_result) < 0);
                        ctx.Z = _result == 0;
                        ctx.C = _lhs >= _rhs;
                        ctx.V = unchecked(((int)((_lhs ^ _rhs) & (_lhs ^ _result))) < 0);
                    }
                    if (ctx.C == false) {
                        Scheduler.Cycles += 22;
                        // Resume state 2 skips the result copy, so R3 still holds 1.
                        _resume = 2;
                    }
                    else {
                        Scheduler.Cycles += 10;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 16u);
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027EF134;
                        Recomp.PushActiveCall(0x027EF134);
                        FUN_027EA08C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && Recomp.TryResumeAt(0x027EF134) == false) { return; }
                        _resume = 1;
                    }
                }
                if (_resume == 1) {
                    Scheduler.Cycles += 4;
                    ctx.R3 = ctx.R0;
                }
                while (true) {
                    Scheduler.Cycles += 14;
                    ctx.R0 = ctx.R3;
                    {
                        uint _base = ctx.R13;
                        uint _readAddr = _base;
                        ctx.R3 = Memory.Read32(_readAddr);
                        ctx.R14 = Memory.Read32((_readAddr + 4));
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2);
                        ctx.R13 = _base + 8u;
                    }
                    {
                        uint _jumpDest = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jumpDest, (_jumpDest & 1) != 0);
                        if ((_jumpDest & ~1u) != _returnAddress) {
                            if ((_jumpDest & ~1u) == 0x027EF138) { continue; }
                            // Targets from 0x027EF10A through 0x027EF143 throw.
                            if ((_jumpDest & ~1u) - 0x027EF10A < 0x3A) { throw Recomp.JumpError("FUN_027EF108", 0x027EF140, _jumpDest); }
                            uint _mode = ctx.R14;
                            Recomp.IndirectJump(ctx, _jumpDest);
                            Recomp.TailJump(ctx, _mode, _returnAddress);
                        }
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (uint)((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Follows the same steps as FUN_027EF048, with literal 0x027EF184 and callee
            /// FUN_027EA0DC.
            /// </summary>
            public static void FUN_027EF148(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EF148);
                uint _returnAddress = ctx.R14 & ~1u;
                int _resume = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027EF174)) { _resume = 1; }
                    else if (Recomp.TakePendingResume(0x027EF178)) { _resume = 2; }
                }
                if (_resume == 0) {
                    Scheduler.Cycles += 70;
                    Recomp.NoteBlock(ctx, 0x027EF148);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027EF148); }
                    {
                        uint _base = ctx.R13;
                        uint _writeAddr = _base - 8;
                        Memory.Write32(_writeAddr, ctx.R3);
                        Memory.Write32((_writeAddr + 4), ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base - 8, 2);
                        ctx.R13 = _base - 8u;
                    }
                    ctx.R2 = Loads.Word(0x027EF184);
                    ctx.R3 = 1;
                    Memory.Write16(ctx.R1 + 2, (ushort)ctx.R3);
                    ctx.R1 = Loads.Word(ctx.R2);
                    ctx.R1 = ctx.R1 + 768u;
                    ctx.R1 = Loads.Halfword(ctx.R1 + 76u);
                    {
                        uint _lhs = ctx.R1;
                        uint _rhs = 16;
                        uint _result = _lhs - _rhs;
                        ctx.N = unchecked((int)(_result) < 0);
                        ctx.Z = _result == 0;
                        ctx.C = _lhs >= _rhs;
                        ctx.V = unchecked(((int)((_lhs ^ _rhs) & (_lhs ^ _result))) < 0);
                    }
                    if (ctx.C == false) {
                        Scheduler.Cycles += 22;
                        _resume = 2;
                    }
                    else {
                        Scheduler.Cycles += 10;
                        // The callee receives the halfword at offset 16 of the object, not the
                        // pointer.
                        ctx.R0 = Loads.Halfword(ctx.R0 + 16u);
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x027EF174;
                        Recomp.PushActiveCall(0x027EF174);
                        FUN_027EA0DC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && Recomp.TryResumeAt(0x027EF174) == false) { return; }
                        _resume = 1;
                    }
                }
                if (_resume == 1) {
                    Scheduler.Cycles += 4;
                    ctx.R3 = ctx.R0;
                }
                while (true) {
                    Scheduler.Cycles += 14;
                    ctx.R0 = ctx.R3;
                    {
                        uint _base = ctx.R13;
                        uint _readAddr = _base;
                        ctx.R3 = Memory.Read32(_readAddr);
                        ctx.R14 = Memory.Read32((_readAddr + 4));
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2);
                        ctx.R13 = _base + 8u;
                    }
                    {
                        uint _jumpDest = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jumpDest, (_jumpDest & 1) != 0);
                        if ((_jumpDest & ~1u) != _returnAddress) {
                            if ((_jumpDest & ~1u) == 0x027EF178) { continue; }
                            // Targets from 0x027EF14A through 0x027EF183 throw.
                            if ((_jumpDest & ~1u) - 0x027EF14A < 0x3A) { throw Recomp.JumpError("FUN_027EF148", 0x027EF180, _jumpDest); }
                            uint _mode = ctx.R14;
                            Recomp.IndirectJump(ctx, _jumpDest);
                            Recomp.TailJump(ctx, _mode, _returnAddress);
                        }
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (uint)((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Stores 1 at R1+2, then tail-jumps to the routine whose address is the literal word
            /// at 0x027EF19C. R14 is left unchanged, so the target returns straight to this
            /// routine's caller.
            /// </summary>
            public static void FUN_027EF188(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EF188);
                uint _returnAddress = ctx.R14 & ~1u;
                Scheduler.Cycles += 36;
                Recomp.NoteBlock(ctx, 0x027EF188);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027EF188); }
                ctx.R12 = Loads.Word(0x027EF19C);
                ctx.R2 = 1;
                // Advances the pointer itself by 16, unlike the gated routines, which read the
                // halfword stored there.
                ctx.R0 = ctx.R0 + 16u;
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R2);
                {
                    uint _jumpDest = ctx.R12;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jumpDest, (_jumpDest & 1) != 0);
                    // A literal equal to the return address acts as a plain return; any other
                    // target goes through IndirectJump and TailJump.
                    if ((_jumpDest & ~1u) != _returnAddress) {
                        // Targets from 0x027EF18A through 0x027EF19B throw.
                        if ((_jumpDest & ~1u) - 0x027EF18A < 0x12) { throw Recomp.JumpError("FUN_027EF188", 0x027EF198, _jumpDest); }
                        uint _mode = ctx.R14;
                        Recomp.IndirectJump(ctx, _jumpDest);
                        Recomp.TailJump(ctx, _mode, _returnAddress);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (uint)((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Stores 1 at R1+2, then tail-jumps to the routine at the literal word 0x027EF1BC. It
            /// passes R0 as the halfword at offset 16 of the object and R1 as the object's address
            /// plus 18.
            /// </summary>
            public static void FUN_027EF1A0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EF1A0);
                uint _returnAddress = ctx.R14 & ~1u;
                Scheduler.Cycles += 46;
                Recomp.NoteBlock(ctx, 0x027EF1A0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027EF1A0); }
                ctx.R2 = 1;
                // The store must use R1 before the next line replaces R1 with the object pointer.
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R2);
                ctx.R1 = ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R1 + 16u);
                ctx.R12 = Loads.Word(0x027EF1BC);
                // R1 becomes an address rather than a loaded halfword, whereas FUN_027EF088 loads
                // the halfword at +18.
                ctx.R1 = ctx.R1 + 18u;
                {
                    uint _jumpDest = ctx.R12;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jumpDest, (_jumpDest & 1) != 0);
                    if ((_jumpDest & ~1u) != _returnAddress) {
                        // Targets from 0x027EF1A2 through 0x027EF1BB throw.
                        if ((_jumpDest & ~1u) - 0x027EF1A2 < 0x1A) { throw Recomp.JumpError("FUN_027EF1A0", 0x027EF1B8, _jumpDest); }
                        uint _mode = ctx.R14;
                        Recomp.IndirectJump(ctx, _jumpDest);
                        Recomp.TailJump(ctx, _mode, _returnAddress);
                    }
                }
                // Thumb state comes from bit 0 of R14, which is still the caller's link unless the
                // tail jump changed it.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (uint)((ctx.R14 & 1) << 5), 255);
            }
        }
    }
}
