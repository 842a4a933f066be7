/*
 * Four Thumb routines run against a shared RecompContext. Its registers and flags carry the
 * arguments and results, and Memory serves as both the emulated stack and the data space.
 * FUN_0200E418 walks a zero-terminated array of 16-bit units. For each unit it calls FUN_0200E3B4
 * to fill a small stack scratch slot, then appends the produced bytes to a bounded destination
 * through FUN_0200FDAC. FUN_0200E468 copies a counted run of bytes, FUN_0200E480 calls
 * FUN_0200E4FC and returns its own first argument, and FUN_0200E48C searches a counted byte range
 * for one value. Every routine adds instruction timings to Scheduler.Cycles, calls
 * Recomp.HandleEvents once the next event is due, and on return compares the target with the
 * return address recorded at entry to choose between a plain return, an internal label, an error
 * or an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;
#pragma warning disable CS8981

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes R0 as the destination byte buffer, R1 as the source of 16-bit units and R2 as
            /// the byte limit, and returns in R0 the number of bytes written. It returns 0 without
            /// touching memory when R0 or R1 is zero. Conversion ends at a zero unit, which writes
            /// one 0 byte at destination[count]. It also ends when the next unit's bytes would push
            /// the count above the limit; in that case nothing more is written and no terminator is
            /// added.
            /// </summary>
            public static void FUN_0200E418(RecompContext ctx) {
                Recomp.NoteEntry(0x200e418);
                // This is the entry return address with the Thumb bit cleared. Each pop into PC
                // below compares against it to tell a normal return from an internal or foreign
                // jump.
                uint savedRetAddr = ctx.R14 & ~1U;
                // A pending resume skips the prologue, so the stack frame, R4-R7 and the
                // destination saved at [SP] must already be in place as the interrupted run left
                // them.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x200e42c)) goto resume_0x0200e42c;
                    if (Recomp.TakePendingResume(0x200e432)) goto resume_0x0200e432;
                    if (Recomp.TakePendingResume(0x200e440)) goto resume_0x0200e440;
                    if (Recomp.TakePendingResume(0x200e448)) goto resume_0x0200e448;
                    if (Recomp.TakePendingResume(0x200e45c)) goto resume_0x0200e45c;
                    if (Recomp.TakePendingResume(0x200e462)) goto resume_0x0200e462;
                }
                // Each block first charges its instruction fetch cycles, then runs any due events
                // before touching registers or memory.
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e400, 4, true) + CPUTiming.FetchCycles(0x200e420, 4, true));
                Recomp.NoteBlock(ctx, 0x200e418);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200e418);
                // The prologue pushes R3-R7 and LR as six words below SP, lowest register at the
                // lowest address, and then subtracts the SequentialSaving amount for six
                // consecutive stores.
                uint _sp = ctx.R13;
                uint _ptr = _sp - 24;
                Memory.Write32(_ptr, (ctx.R3));
                Memory.Write32(_ptr + 4, (ctx.R4));
                Memory.Write32(_ptr + 8, (ctx.R5));
                Memory.Write32(_ptr + 12, (ctx.R6));
                Memory.Write32(_ptr + 16, (ctx.R7));
                Memory.Write32(_ptr + 20, (ctx.R14));
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(_ptr, 6, true));
                ctx.R13 = _sp - (24);
                // This reserves eight more bytes of locals. The word at SP keeps the destination
                // pointer across calls, and SP+4 is a 4-byte scratch slot handed to FUN_0200E3B4.
                ctx.R13 -= 8;
                Memory.Write32(ctx.R13, ctx.R0);
                // R5 walks the source, R7 holds the byte limit and R4 counts the bytes written so
                // far; R4-R7 carry this loop state across the calls below.
                ctx.R5 = (ctx.R1);
                ctx.R7 = (ctx.R2);
                ctx.R4 = 0;
                {
                    // Comparing with zero always leaves C set and V clear, so only Z matters; a
                    // null destination branches to the early exit that returns 0.
                    uint a = (ctx.R0);
                    uint b = (0);
                    uint result = (uint)(a - b);
                    ctx.Z = (result == 0);
                    ctx.C = (a >= b);
                    ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
                    _ = result;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e42c, true));
                    goto resume_0x0200e42c;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e420, 2, true));
                {
                    // A null source also falls through to the early exit; any other source enters
                    // the loop at 0x200e432.
                    uint a = (ctx.R5);
                    uint b = (0);
                    uint result = (uint)(a - b);
                    ctx.Z = (result == 0);
                    ctx.C = (a >= b);
                    ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
                    _ = result;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e432, true));
                    goto resume_0x0200e432;
                }
                // The early exit drops the 8-byte local area, sets R0 to 0 with N and Z as MOVS
                // would, and pops the six saved words, the last of which is the return target.
                resume_0x0200e42c:
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x200e420, 3, true));
                ctx.R13 += 8;
                ctx.R0 = (0);
                ctx.N = ((int)(ctx.R0) < 0);
                ctx.Z = (ctx.R0 == 0);
                uint _sp1 = ctx.R13;
                uint _baseAddr = (_sp1);
                ctx.R3 = Memory.Read32(_baseAddr);
                ctx.R4 = Memory.Read32(_baseAddr + 4);
                ctx.R5 = Memory.Read32(_baseAddr + 8);
                ctx.R6 = Memory.Read32(_baseAddr + 12);
                ctx.R7 = Memory.Read32(_baseAddr + 16);
                uint _jumpTarget = Memory.Read32(_baseAddr + 20);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(_baseAddr, 6, false));
                ctx.R13 = (uint)(_sp1 + 24);
                Scheduler.Cycles += (CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1) != 0));
                if ((_jumpTarget & ~1U)==savedRetAddr) goto excluded_0x0200e418;
                // A popped address equal to one of this routine's labels re-enters at that label.
                // An address inside the routine's span that is not a label is reported through
                // Recomp.JumpError, and anything else is dispatched indirectly.
                switch (_jumpTarget & ~1U) {
                    case 0x200e42c: goto resume_0x0200e42c;
                    case 0x200e432: goto resume_0x0200e432;
                    case 0x200e440: goto resume_0x0200e440;
                    case 0x200e462: goto resume_0x0200e462;
                }
                if (((_jumpTarget & ~1U) >= 0x200e41a && (_jumpTarget & ~1U) < 0x200e468)) throw Recomp.JumpError("FUN_0200E418", 0x200e430, _jumpTarget);
                uint _savedReturn = ctx.R14;
                Recomp.IndirectJump(ctx, _jumpTarget);
                Recomp.TailJump(ctx, _savedReturn, savedRetAddr);
                // Sets the CPSR Thumb bit (bit 5) from bit 0 of the popped return address before
                // returning.
                excluded_0x0200e418:
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((_jumpTarget & 1) != 0) ? 1u << 5 : 0), 0xff);
                return;
                // This is the loop head. It reads the next 16-bit unit at R5 into R1, and a zero
                // unit ends the conversion.
                resume_0x0200e432:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e420, 3, true));
                Recomp.NoteBlock(ctx, 0x200e432);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200e432);
                ctx.R1 = Halfword(ctx.R5);
                {
                    uint result = ctx.R1;
                    ctx.Z = (result == 0);
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e440, true));
                    goto resume_0x0200e440;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e420, 4, true));
                // On the terminator path a 0 byte is stored at destination + count. The loop
                // continues while count <= limit, so count can equal the limit here, and the
                // destination then needs room for limit + 1 bytes.
                ctx.R0 = Word(ctx.R13);
                ctx.R1 = 0;
                Memory.Write8(ctx.R0 + ctx.R4, unchecked((byte)(ctx.R1)));
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e462, true));
                goto resume_0x0200e462;
                resume_0x0200e440:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e440, 4, true));
                // R1 still holds the unit just read, and R0 points at the scratch slot. R5 moves
                // past the unit before the call, and the callee's R0 result is then used as the
                // number of bytes produced.
                ctx.R0 = (ctx.R13 + 4);
                {
                    uint a = (ctx.R5);
                    uint b = (2);
                    uint result = (uint)(a + b);
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (result < a);
                    ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                    _ = result;
                    ctx.R5 = (result);
                }
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e3b4, true));
                // LR is set to the Thumb return address with bit 0 set. The active-call push and
                // the IsUnwinding check let an unwind resume at 0x200e448 or leave this routine.
                ctx.R14 = 0x200e449;
                Recomp.PushActiveCall(0x200e448);
                Funcs.FUN_0200E3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200e448)) return;
                resume_0x0200e448:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e440, 4, true));
                // R6 holds the bytes produced for this unit. If count + R6 is unsigned higher than
                // the limit, the routine ends with the current count. Example: with limit 10,
                // count 9 and R6 2, the sum 11 exceeds 10, so it returns 9 and writes no
                // terminator.
                ctx.R6 = (ctx.R0);
                ctx.R0 = (uint)(ctx.R4 + ctx.R6);
                {
                    uint a = (ctx.R0);
                    uint b = (ctx.R7);
                    uint result = (uint)(a - b);
                    ctx.Z = (result == 0);
                    ctx.C = (a >= b);
                    _ = result;
                }
                if (ctx.C && (!ctx.Z)) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e462, true));
                    goto resume_0x0200e462;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e440, 6, true));
                // FUN_0200FDAC is called with R0 = destination + count, R1 = scratch slot and R2 =
                // R6, placing this unit's bytes after those already written.
                ctx.R0 = Word(ctx.R13);
                ctx.R1 = (ctx.R13 + 4);
                ctx.R0 = (uint)(ctx.R0 + ctx.R4);
                {
                    uint a = (ctx.R6);
                    uint b = (0);
                    uint result = (uint)(a + b);
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (result < a);
                    ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                    _ = result;
                    ctx.R2 = (result);
                }
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x200fdac, true));
                ctx.R14 = 0x200e45d;
                Recomp.PushActiveCall(0x200e45c);
                Funcs.FUN_0200FDAC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200e45c)) return;
                resume_0x0200e45c:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e440, 2, true) + CPUTiming.FetchCycles(0x200e460, 1, true));
                // The count advances, and the loop goes back to read the next unit while count <=
                // limit (not carry set with nonzero). Example: with limit 10, a count of 10
                // continues, so a zero unit read next writes the terminator at index 10.
                ctx.R4 = (uint)(ctx.R4 + ctx.R6);
                {
                    uint a = (ctx.R4);
                    uint b = (ctx.R7);
                    uint result = (uint)(a - b);
                    ctx.Z = (result == 0);
                    ctx.C = (a >= b);
                    _ = result;
                }
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e432, true));
                    goto resume_0x0200e432;
                }
                // The common exit returns the count in R0 with N and Z set from it, then unwinds
                // the frame the same way the early exit does.
                resume_0x0200e462:
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x200e460, 3, true));
                {
                    uint a = (ctx.R4);
                    uint b = (0);
                    uint result = (uint)(a + b);
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (result < a);
                    ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                    _ = result;
                    ctx.R0 = (result);
                }
                ctx.R13 += 8;
                uint _sp2 = ctx.R13;
                uint _baseAddr2 = (_sp2);
                ctx.R3 = Memory.Read32(_baseAddr2);
                ctx.R4 = Memory.Read32(_baseAddr2 + 4);
                ctx.R5 = Memory.Read32(_baseAddr2 + 8);
                ctx.R6 = Memory.Read32(_baseAddr2 + 12);
                ctx.R7 = Memory.Read32(_baseAddr2 + 16);
                uint _jumpTarget2 = Memory.Read32(_baseAddr2 + 20);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(_baseAddr2, 6, false));
                ctx.R13 = (uint)(_sp2 + 24);
                Scheduler.Cycles += (CPUTiming.JumpCycles(_jumpTarget2, (_jumpTarget2 & 1) != 0));
                if ((_jumpTarget2 & ~1U)==savedRetAddr) goto excluded_0x0200e466;
                switch (_jumpTarget2 & ~1U) {
                    case 0x200e42c: goto resume_0x0200e42c;
                    case 0x200e432: goto resume_0x0200e432;
                    case 0x200e440: goto resume_0x0200e440;
                    case 0x200e462: goto resume_0x0200e462;
                }
                if (((_jumpTarget2 & ~1U) >= 0x200e41a && (_jumpTarget2 & ~1U) < 0x200e468)) throw Recomp.JumpError("FUN_0200E418", 0x200e466, _jumpTarget2);
                uint _savedReturn2 = ctx.R14;
                Recomp.IndirectJump(ctx, _jumpTarget2);
                Recomp.TailJump(ctx, _savedReturn2, savedRetAddr);
                excluded_0x0200e466:
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((_jumpTarget2 & 1) != 0) ? 1u << 5 : 0), 0xff);
            }

            /// <summary>
            /// Copies R2 bytes from R1 to R0 one byte at a time, in ascending address order. R0 is
            /// left unchanged as the return value, R1 ends just past the last source byte and R2
            /// ends at 0; a zero count copies nothing. When the ranges overlap and the destination
            /// lies above the source, later bytes repeat values already written.
            /// </summary>
            public static void FUN_0200E468(RecompContext ctx) {
                Recomp.NoteEntry(0x200e468);
                uint savedRetAddr = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x200e470)) goto resume_0x0200e470;
                    if (Recomp.TakePendingResume(0x200e47c)) goto resume_0x0200e47c;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e460, 4, true));
                Recomp.NoteBlock(ctx, 0x200e468);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200e468);
                // R3 and R4 are saved as two words, and R4 then becomes the write cursor so that
                // R0 keeps its entry value.
                uint _sp = ctx.R13;
                uint _ptr = _sp - 8;
                Memory.Write32(_ptr, (ctx.R3));
                Memory.Write32(_ptr + 4, (ctx.R4));
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(_ptr, 2, true));
                ctx.R13 = _sp - (8);
                ctx.R4 = (ctx.R0);
                {
                    // A zero count jumps straight to the epilogue. The loop below decrements
                    // before testing, so entering it with 0 would wrap R2 to 0xFFFFFFFF.
                    uint a = (ctx.R2);
                    uint b = (0);
                    uint result = (uint)(a - b);
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (a >= b);
                    ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
                    _ = result;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e47c, true));
                    goto resume_0x0200e47c;
                }
                resume_0x0200e470:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e460, 6, true));
                Recomp.NoteBlock(ctx, 0x200e470);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200e470);
                // The loop body loads a byte, advances the source, stores the byte and advances
                // the destination. It then decrements the count and repeats until the count
                // reaches zero. Example: R2 = 3 runs the body three times and leaves R2 = 0.
                ctx.R3 = Memory.Read8(ctx.R1);
                ctx.R1 = (ctx.R1 + 1);
                Memory.Write8(ctx.R4, unchecked((byte)(ctx.R3)));
                ctx.R4 = (ctx.R4 + 1);
                {
                    uint a = (ctx.R2);
                    uint b = (1);
                    uint result = (uint)(a - b);
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (a >= b);
                    ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
                    _ = result;
                    ctx.R2 = (result);
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e470, true));
                    goto resume_0x0200e470;
                }
                resume_0x0200e47c:
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x200e460, 2, true));
                // Only R3 and R4 are popped; no return address was pushed, so the stack adjustment
                // covers just those two words.
                uint _baseAddr = (ctx.R13);
                ctx.R3 = Memory.Read32(_baseAddr);
                ctx.R4 = Memory.Read32(_baseAddr + 4);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(_baseAddr, 2, false));
                ctx.R13 = (uint)(ctx.R13 + 8);
                // The return target is LR itself rather than a popped word, so the value LR holds
                // at this point decides where control goes.
                uint _jumpTarget = ctx.R14;
                Scheduler.Cycles += (CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1) != 0));
                if ((_jumpTarget & ~1U)==savedRetAddr) goto excluded_0x0200e468;
                switch (_jumpTarget & ~1U) {
                    case 0x200e470: goto resume_0x0200e470;
                    case 0x200e47c: goto resume_0x0200e47c;
                }
                if (((_jumpTarget & ~1U) >= 0x200e46a && (_jumpTarget & ~1U) < 0x200e480)) throw Recomp.JumpError("FUN_0200E468", 0x200e47e, _jumpTarget);
                uint _savedReturn = ctx.R14;
                Recomp.IndirectJump(ctx, _jumpTarget);
                Recomp.TailJump(ctx, _savedReturn, savedRetAddr);
                excluded_0x0200e468:
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((ctx.R14 & 1) != 0) ? 1u << 5 : 0), 0xff);
            }

            /// <summary>
            /// Calls FUN_0200E4FC with the caller's registers unchanged and returns the original
            /// R0, discarding whatever the callee left in R0. R4 and LR are pushed so the first
            /// argument survives the call in R4.
            /// </summary>
            public static void FUN_0200E480(RecompContext ctx) {
                Recomp.NoteEntry(0x200e480);
                uint savedRetAddr = ctx.R14 & ~1U;
                // A pending resume at 0x200e488 skips the prologue and the call, so the frame and
                // R4 must already hold the values from the interrupted run.
                if ((!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x200e488))) {
                    Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e480, 4, true));
                    Recomp.NoteBlock(ctx, 0x200e480);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200e480);
                    uint _sp = ctx.R13;
                    uint _ptr = _sp - 8;
                    Memory.Write32(_ptr, (ctx.R4));
                    Memory.Write32(_ptr + 4, (ctx.R14));
                    Scheduler.Cycles -= (CPUTiming.SequentialSaving(_ptr, 2, true));
                    ctx.R13 = _sp - (8);
                    {
                        uint a = (ctx.R0);
                        uint b = (0);
                        uint result = (uint)(a + b);
                        ctx.N = ((int)(result) < 0);
                        ctx.Z = (result == 0);
                        ctx.C = (result < a);
                        ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                        _ = result;
                        ctx.R4 = (result);
                    }
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e4fc, true));
                    // LR = 0x200e489 is the post-call address with the Thumb bit set. An unwind
                    // that cannot resume at 0x200e488 leaves the routine at once.
                    ctx.R14 = 0x200e489;
                    Recomp.PushActiveCall(0x200e488);
                    Funcs.FUN_0200E4FC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200e488)) return;
                }
                // R0 is restored from R4, and then R4 and the return target saved from LR in the
                // prologue are popped.
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x200e480, 2, true));
                {
                    uint a = (ctx.R4);
                    uint b = (0);
                    uint result = (uint)(a + b);
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (result < a);
                    ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                    _ = result;
                    ctx.R0 = (result);
                }
                uint _sp2 = ctx.R13;
                uint _baseAddr2 = (_sp2);
                ctx.R4 = Memory.Read32(_baseAddr2);
                uint _jumpTarget2 = Memory.Read32(_baseAddr2 + 4);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(_baseAddr2, 2, false));
                ctx.R13 = (uint)(_sp2 + 8);
                Scheduler.Cycles += (CPUTiming.JumpCycles(_jumpTarget2, (_jumpTarget2 & 1) != 0));
                // Only a target that differs from the entry return address is checked against this
                // routine's span and dispatched indirectly. Otherwise the Thumb bit is taken from
                // the target and control returns.
                if ((_jumpTarget2 & ~1U)!=savedRetAddr) {
                    if (((_jumpTarget2 & ~1U) >= 0x200e482 && (_jumpTarget2 & ~1U) < 0x200e48c)) throw Recomp.JumpError("FUN_0200E480", 0x200e48a, _jumpTarget2);
                    uint _savedReturn2 = ctx.R14;
                    Recomp.IndirectJump(ctx, _jumpTarget2);
                    Recomp.TailJump(ctx, _savedReturn2, savedRetAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((_jumpTarget2 & 1) != 0) ? 1u << 5 : 0), 0xff);
            }

            /// <summary>
            /// Searches R2 bytes starting at R0 for the value in the low 8 bits of R1. It returns
            /// in R0 the address of the first match, or 0 when R2 is zero or no byte matches, and
            /// R1 ends holding the last byte read. Example: bytes 5, 7, 9 at 0x1000 with R1 = 0x107
            /// and R2 = 3 compare 5 with 7, then 7 with 7, and the call returns 0x1001.
            /// </summary>
            public static void FUN_0200E48C(RecompContext ctx) {
                Recomp.NoteEntry(0x200e48c);
                uint savedRetAddr = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x200e494)) goto resume_0x0200e494;
                    if (Recomp.TakePendingResume(0x200e4a0)) goto resume_0x0200e4a0;
                    if (Recomp.TakePendingResume(0x200e4a4)) goto resume_0x0200e4a4;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e480, 4, true));
                Recomp.NoteBlock(ctx, 0x200e48c);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200e48c);
                // Shifting left and then right by 24 keeps only the low byte, so R1 = 0x1FF
                // searches for 0xFF.
                ctx.R1 = (ctx.R1 << 24);
                ctx.R3 = (ctx.R1 >> 24);
                {
                    uint a = (ctx.R2);
                    uint b = (0);
                    uint result = (uint)(a - b);
                    ctx.Z = (result == 0);
                    ctx.C = (a >= b);
                    ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
                    _ = result;
                }
                // A zero count skips the loop, which decrements before testing, and returns 0
                // directly.
                if (ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e4a4, true));
                    goto resume_0x0200e4a4;
                }
                resume_0x0200e494:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e480, 4, true));
                Recomp.NoteBlock(ctx, 0x200e494);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200e494);
                // The byte is read and R0 advances before the comparison, so after a match R0
                // points one past the matching byte. Only Z is computed because the branch tests
                // equality alone.
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = (ctx.R0 + 1);
                {
                    uint result = ctx.R1 - ctx.R3;
                    ctx.Z = (result == 0);
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e4a0, true));
                    goto resume_0x0200e4a0;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e480, 2, true));
                {
                    // On a match R0 steps back one to the matched byte's address, and the routine
                    // returns via LR with no stack traffic, since nothing was pushed.
                    uint a = (ctx.R0);
                    uint b = (1);
                    uint result = (uint)(a - b);
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (a >= b);
                    ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
                    _ = result;
                    ctx.R0 = (result);
                }
                {
                    uint _ret = ctx.R14;
                    Scheduler.Cycles += (CPUTiming.JumpCycles(_ret, (_ret & 1) != 0));
                    if ((_ret & ~1U)!=savedRetAddr) {
                        switch (_ret & ~1U) {
                            case 0x200e494: goto resume_0x0200e494;
                            case 0x200e4a0: goto resume_0x0200e4a0;
                            case 0x200e4a4: goto resume_0x0200e4a4;
                        }
                        if (((_ret & ~1U) >= 0x200e48e && (_ret & ~1U) < 0x200e4a8)) throw Recomp.JumpError("FUN_0200E48C", 0x200e49e, _ret);
                        uint _savedReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, _ret);
                        Recomp.TailJump(ctx, _savedReturn, savedRetAddr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((ctx.R14 & 1) != 0) ? 1u << 5 : 0), 0xff);
                    return;
                }
                // On a mismatch the count is decremented, and the loop goes back to 0x200e494
                // while bytes remain.
                resume_0x0200e4a0:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e4a0, 2, true));
                {
                    uint a = (ctx.R2);
                    uint b = (1);
                    uint result = (uint)(a - b);
                    ctx.Z = (result == 0);
                    ctx.C = (a >= b);
                    ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
                    _ = result;
                    ctx.R2 = (result);
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x200e494, true));
                    goto resume_0x0200e494;
                }
                resume_0x0200e4a4:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x200e4a0, 2, true));
                // When the count is exhausted, or was zero on entry, the routine returns 0 with N
                // and Z set as MOVS would, again returning through LR.
                ctx.R0 = (0);
                ctx.N = ((int)(ctx.R0) < 0);
                ctx.Z = (ctx.R0 == 0);
                {
                    uint _ret = ctx.R14;
                    Scheduler.Cycles += (CPUTiming.JumpCycles(_ret, (_ret & 1) != 0));
                    if ((_ret & ~1U)!=savedRetAddr) {
                        switch (_ret & ~1U) {
                            case 0x200e494: goto resume_0x0200e494;
                            case 0x200e4a0: goto resume_0x0200e4a0;
                            case 0x200e4a4: goto resume_0x0200e4a4;
                        }
                        if (((_ret & ~1U) >= 0x200e48e && (_ret & ~1U) < 0x200e4a8)) throw Recomp.JumpError("FUN_0200E48C", 0x200e4a6, _ret);
                        uint _savedReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, _ret);
                        Recomp.TailJump(ctx, _savedReturn, savedRetAddr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((ctx.R14 & 1) != 0) ? 1u << 5 : 0), 0xff);
                }
            }
        }
    }
}
