/*
 * Runs one routine against the register and memory state in ctx and returns a status in R0. It
 * compares two words of the object whose pointer arrives in R0 and calls a helper with that object
 * and a constant to get a word through a stack slot. It then gets and checks a record, and may
 * call one of several other helpers, using an 8-byte block at the bottom of its own stack frame.
 * Calls are recorded with resume points so that an unwind can re-enter after any of them. The
 * result is -1 on the early failures, 0 on the full path, or FUN_020A5B64's own R0 when the
 * record's first word matches a constant. Every exit restores R1–R7 from the 32-byte frame pushed
 * on entry and then follows the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry it reads R0 as the object pointer, R2 as a flag tested near the end and R14 as
        /// the return address, and it leaves its result in R0.
        /// </summary>
        public static void FUN_020A5474(RecompContext ctx)
        {
            // Records entry at this routine's address before anything else, including a pending
            // resume.
            Recomp.NoteEntry(34231412u);
            // Keeps the caller's return address with bit 0 cleared, so each exit can tell a plain
            // return from a return address that was changed on the stack.
            var _tail = ctx.R14 & ~1u;
            // On a resumed unwind, each candidate is one call's return address minus its Thumb
            // bit, so a match jumps to the label right after that call and skips the prologue,
            // because the frame already exists.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34231434u)) goto L0;
                if (Recomp.TakePendingResume(34231440u)) goto L1;
                if (Recomp.TakePendingResume(34231448u)) goto L2;
                if (Recomp.TakePendingResume(34231458u)) goto L3;
                if (Recomp.TakePendingResume(34231470u)) goto L4;
                if (Recomp.TakePendingResume(34231488u)) goto L5;
                if (Recomp.TakePendingResume(34231490u)) goto L6;
                if (Recomp.TakePendingResume(34231508u)) goto L7;
                if (Recomp.TakePendingResume(34231518u)) goto L8;
                if (Recomp.TakePendingResume(34231522u)) goto L9;
                if (Recomp.TakePendingResume(34231534u)) goto L10;
                if (Recomp.TakePendingResume(34231540u)) goto L11;
                if (Recomp.TakePendingResume(34231542u)) goto L12;
                if (Recomp.TakePendingResume(34231550u)) goto L13;
                if (Recomp.TakePendingResume(34231556u)) goto L14;
            }
            // Charges the entry block's instruction fetches, then lets due scheduler events run
            // before the push touches memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(34231392u, 6, true) + CPUTiming.FetchCycles(34231424u, 2, true);
            Recomp.NoteBlock(ctx, 34231412u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34231412u);
            // Pushes R1–R7 and the link register as eight words, lowest register at the lowest
            // address. Slots 0, 4 and 8 are later reused as locals, so the R1–R3 values restored
            // at exit are not always the caller's.
            var sp = ctx.R13;
            var addr = sp - 32u;
            Memory.Write32(addr + 0u, ctx.R1);
            Memory.Write32(addr + 4u, ctx.R2);
            Memory.Write32(addr + 8u, ctx.R3);
            Memory.Write32(addr + 12u, ctx.R4);
            Memory.Write32(addr + 16u, ctx.R5);
            Memory.Write32(addr + 20u, ctx.R6);
            Memory.Write32(addr + 24u, ctx.R7);
            Memory.Write32(addr + 28u, (uint)(ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, true);
            // SP moves down only after all eight stores, matching a full-descending push.
            ctx.R13 = sp - 32u;
            // R5 holds the object pointer and R4 the incoming R2 for the rest of the routine,
            // because R0–R3 are overwritten by the calls.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R2;
            ctx.R3 = Loads.Word(ctx.R5 + 36u);
            ctx.R2 = Loads.Word(ctx.R5 + 40u);
            // Worked case: words 10 at +36 and 7 at +40 give R2 = 3, and 3 − 2 = 1 leaves N and V
            // clear, so the branch to L1 is taken. A difference of 1 gives 1 − 2 = −1, N set and V
            // clear, so control falls through.
            ctx.R2 = ctx.R3 - ctx.R2;
            var _fa = ctx.R2;
            var _fb = (uint)(2u);
            var _fr = _fa - _fb;
            ctx.N = ((int)(_fr) < 0);
            ctx.Z = (_fr == 0);
            ctx.C = (_fa >= _fb);
            // V is set only when the operands differ in sign and the result's sign differs from
            // the first operand. This makes N == V a signed greater-or-equal test that still holds
            // when the subtraction overflows.
            ctx.V = (((_fa ^ _fb) & (_fa ^ _fr)) & 0x80000000u) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34231440u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34231424u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34231560u);
            // Failure path: the helper gets the object still in R0 and a constant in R1, then the
            // routine returns −1.
            ctx.R1 = 34638799u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34287796u, true);
            // The link value is the resume address with bit 0 set, the same Thumb marker that the
            // exit code reads from bit 0 of a popped return address.
            ctx.R14 = 34231435u;
            // Push/Pop bracket the call with its resume address, so TryResumeAt below can match
            // this point during an unwind. If it cannot, the routine returns at once and leaves
            // its frame pushed.
            Recomp.PushActiveCall(34231434u);
            Funcs.FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34231434u)) return;
            L0:
            Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34231424u, 3, true);
            ctx.R0 = (uint)(0u);
            // NOT of 0 gives 0xFFFFFFFF, i.e. −1, with N set and Z clear.
            var _nt12345 = ~ctx.R0;
            ctx.N = ((int)(_nt12345) < 0);
            ctx.Z = (_nt12345 == 0);
            ctx.R0 = _nt12345;
            // Each exit pops the eight words pushed on entry in the same order, so R1–R7 come back
            // from slots 0–24 and slot 28 gives the return target.
            var sp0 = ctx.R13;
            var addr0 = sp0;
            ctx.R1 = Memory.Read32(addr0 + 0u);
            ctx.R2 = Memory.Read32(addr0 + 4u);
            ctx.R3 = Memory.Read32(addr0 + 8u);
            ctx.R4 = Memory.Read32(addr0 + 12u);
            ctx.R5 = Memory.Read32(addr0 + 16u);
            ctx.R6 = Memory.Read32(addr0 + 20u);
            ctx.R7 = Memory.Read32(addr0 + 24u);
            var v3 = Memory.Read32(addr0 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 8, false);
            ctx.R13 = sp0 + 32u;
            // Bit 0 of the popped value picks the Thumb or ARM cost for the jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(v3, (v3 & 1u) != 0u);
            var _ret3 = v3 & ~1u;
            // When the popped address equals the entry return address, this is a normal return.
            // Otherwise the stack slot was rewritten, and the value is matched against this
            // routine's own labels before anything else.
            if (_ret3 != _tail)
            {
                switch (_ret3)
                {
                    case 34231440u: goto L1;
                    case 34231458u: goto L3;
                    case 34231490u: goto L6;
                    case 34231522u: goto L9;
                    case 34231542u: goto L12;
                    case 34231550u: goto L13;
                }
                // Unsigned subtraction makes any address below the window wrap to a large value,
                // so only addresses in the 162 bytes from the window's start are caught. Such an
                // address that matched no label above throws JumpError with the routine name, this
                // exit's address and the popped value.
                if (_ret3 - 34231414u < 162u) throw Recomp.JumpError("FUN_020A5474", 34231438u, (uint)(v3));
                var __lr34 = ctx.R14;
                Recomp.IndirectJump(ctx, (uint)v3);
                // An address outside the window is run by IndirectJump, then TailJump gets the
                // current R14 and the entry return address.
                Recomp.TailJump(ctx, __lr34, _tail);
            }
            // This is an ordinary return to the caller. Only the CPSR Thumb bit (0x20) is resynced,
            // taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v3 & 1u) << 5), 0xFF);
            return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231424u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34231564u);
            // R2 gets a constant, and R3 points at stack slot 8 so the callee can leave a word
            // there. L6 reads that word back as R1.
            ctx.R2 = 167772192u;
            ctx.R3 = ctx.R13 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226352u, true);
            ctx.R14 = 34231449u;
            Recomp.PushActiveCall(34231448u);
            Funcs.FUN_020A40B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34231448u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231424u, 2, true);
            var _fa0 = ctx.R0;
            var _fb0 = (uint)(0u);
            var _fr0 = _fa0 - _fb0;
            ctx.Z = (_fr0 == 0);
            ctx.C = (_fa0 >= _fb0);
            ctx.V = (((_fa0 ^ _fb0) & (_fa0 ^ _fr0)) & 0x80000000u) != 0;
            // A zero result from FUN_020A40B0 sends the routine to the −1 exit. Any other value
            // goes on to L3.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34231458u, true);
                goto L3;
            }
            Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34231424u, 2, true) + CPUTiming.FetchCycles(34231456u, 1, true);
            ctx.R0 = (uint)(0u);
            var _nt13455 = ~ctx.R0;
            ctx.N = ((int)(_nt13455) < 0);
            ctx.Z = (_nt13455 == 0);
            ctx.R0 = _nt13455;
            var sp1 = ctx.R13;
            var addr1 = sp1;
            ctx.R1 = Memory.Read32(addr1 + 0u);
            ctx.R2 = Memory.Read32(addr1 + 4u);
            ctx.R3 = Memory.Read32(addr1 + 8u);
            ctx.R4 = Memory.Read32(addr1 + 12u);
            ctx.R5 = Memory.Read32(addr1 + 16u);
            ctx.R6 = Memory.Read32(addr1 + 20u);
            ctx.R7 = Memory.Read32(addr1 + 24u);
            var v4 = Memory.Read32(addr1 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 8, false);
            ctx.R13 = sp1 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v4, (v4 & 1u) != 0u);
            var _ret4 = v4 & ~1u;
            if (_ret4 != _tail)
            {
                switch (_ret4)
                {
                    case 34231440u: goto L1;
                    case 34231458u: goto L3;
                    case 34231490u: goto L6;
                    case 34231522u: goto L9;
                    case 34231542u: goto L12;
                    case 34231550u: goto L13;
                }
                if (_ret4 - 34231414u < 162u) throw Recomp.JumpError("FUN_020A5474", 34231456u, (uint)(v4));
                var __lr35 = ctx.R14;
                Recomp.IndirectJump(ctx, (uint)v4);
                Recomp.TailJump(ctx, __lr35, _tail);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v4 & 1u) << 5), 0xFF);
            return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231456u, 6, true);
            // R6 becomes 0xFFFFFFFF and keeps that value as the −1 passed to FUN_020B0028 and
            // returned from the L8 exit.
            ctx.R6 = (uint)(0u);
            ctx.R6 = ~ctx.R6;
            ctx.R0 = ctx.R5;
            var _da23 = ctx.R6;
            var _db23 = (uint)(0u);
            // Adding zero copies R6 into R1 while setting flags. The sum never wraps, so C and V
            // always come out false, and N and Z just reflect the copied value.
            var _rs23 = _da23 + _db23;
            ctx.N = ((int)(_rs23) < 0);
            ctx.Z = (_rs23 == 0);
            ctx.C = (_rs23 < _da23);
            ctx.V = (((_da23 ^ _rs23) & (_db23 ^ _rs23)) & 0x80000000u) != 0;
            ctx.R1 = _rs23;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275368u, true);
            ctx.R14 = 34231471u;
            Recomp.PushActiveCall(34231470u);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34231470u)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231456u, 5, true);
            ctx.R2 = ctx.R0;
            // R0 from FUN_020B0028 is used as a pointer, and its first word is tested against a
            // constant. On the branch to L6, R0 still holds that constant and becomes slot 0 of
            // the block.
            ctx.R1 = Loads.Word(ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34231568u);
            ctx.R0 = 16777217u;
            var _fa1 = ctx.R1;
            var _fb1 = (uint)(16777217u);
            var _fr1 = _fa1 - _fb1;
            ctx.Z = (_fr1 == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34231490u, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34231456u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34231572u);
            // Match case: FUN_020A5B64 gets the object and a constant. Its R0 is returned
            // unchanged, because the L5 exit writes no result.
            ctx.R1 = 34639266u;
            var _da27 = ctx.R5;
            var _db27 = (uint)(0u);
            var _rs27 = _da27 + _db27;
            ctx.N = ((int)(_rs27) < 0);
            ctx.Z = (_rs27 == 0);
            ctx.C = (_rs27 < _da27);
            ctx.V = (((_da27 ^ _rs27) & (_db27 ^ _rs27)) & 0x80000000u) != 0;
            ctx.R0 = _rs27;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
            ctx.R14 = 34231489u;
            Recomp.PushActiveCall(34231488u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34231488u)) return;
            L5:
            Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34231488u, 1, true);
            var sp2 = ctx.R13;
            var addr2 = sp2;
            ctx.R1 = Memory.Read32(addr2 + 0u);
            ctx.R2 = Memory.Read32(addr2 + 4u);
            ctx.R3 = Memory.Read32(addr2 + 8u);
            ctx.R4 = Memory.Read32(addr2 + 12u);
            ctx.R5 = Memory.Read32(addr2 + 16u);
            ctx.R6 = Memory.Read32(addr2 + 20u);
            ctx.R7 = Memory.Read32(addr2 + 24u);
            var v5 = Memory.Read32(addr2 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 8, false);
            ctx.R13 = sp2 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v5, (v5 & 1u) != 0u);
            var _ret5 = v5 & ~1u;
            if (_ret5 != _tail)
            {
                switch (_ret5)
                {
                    case 34231440u: goto L1;
                    case 34231458u: goto L3;
                    case 34231490u: goto L6;
                    case 34231522u: goto L9;
                    case 34231542u: goto L12;
                    case 34231550u: goto L13;
                }
                if (_ret5 - 34231414u < 162u) throw Recomp.JumpError("FUN_020A5474", 34231488u, (uint)(v5));
                var __lr36 = ctx.R14;
                Recomp.IndirectJump(ctx, (uint)v5);
                Recomp.TailJump(ctx, __lr36, _tail);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v5 & 1u) << 5), 0xFF);
            return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231488u, 9, true);
            // Slots 0 and 4 form an 8-byte block, the constant then zero. R7 keeps its address for
            // the later helper calls.
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R0 = (uint)(0u);
            ctx.R7 = ctx.R13;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // R1 is the word FUN_020A40B0 was given room for at slot 8. R2 still holds the record
            // pointer from FUN_020B0028.
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = ctx.R5;
            var _ra45 = ctx.R7;
            var _rb45 = (uint)(0u);
            var _rs45 = _ra45 + _rb45;
            ctx.N = ((int)(_rs45) < 0);
            ctx.Z = (_rs45 == 0);
            ctx.C = (_rs45 < _ra45);
            ctx.V = (((_ra45 ^ _rs45) & (_rb45 ^ _rs45)) & 0x80000000u) != 0;
            // The block's address goes in R3 for FUN_020AFB18, with the object in R0.
            ctx.R3 = _rs45;
            Scheduler.Cycles += CPUTiming.JumpCycles(34274072u, true);
            ctx.R14 = 34231509u;
            Recomp.PushActiveCall(34231508u);
            Funcs.FUN_020AFB18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34231508u)) return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231488u, 2, true);
            var _fa2 = ctx.R0;
            ctx.Z = (_fa2 == 0);
            // A nonzero result continues at L9. Zero passes the block to FUN_020A414C and then
            // returns −1 from R6.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34231522u, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34231488u, 3, true);
            ctx.R0 = ctx.R7;
            var _ra51 = ctx.R0;
            var _rb51 = (uint)(0u);
            var _rs51 = _ra51 + _rb51;
            ctx.N = ((int)(_rs51) < 0);
            ctx.Z = (_rs51 == 0);
            ctx.C = (_rs51 < _ra51);
            ctx.V = (((_ra51 ^ _rs51) & (_rb51 ^ _rs51)) & 0x80000000u) != 0;
            ctx.R0 = _rs51;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34231519u;
            Recomp.PushActiveCall(34231518u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34231518u)) return;
            L8:
            Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34231488u, 1, true) + CPUTiming.FetchCycles(34231520u, 1, true);
            // R0 is the −1 held in R6. C and V come out false for the same reason as the other
            // add-zero moves.
            ctx.R0 = ctx.R6;
            var _ra54 = ctx.R0;
            var _rb54 = (uint)(0u);
            var _rs54 = _ra54 + _rb54;
            ctx.N = ((int)(_rs54) < 0);
            ctx.Z = (_rs54 == 0);
            ctx.C = (_rs54 < _ra54);
            ctx.V = (((_ra54 ^ _rs54) & (_rb54 ^ _rs54)) & 0x80000000u) != 0;
            ctx.R0 = _rs54;
            var sp3 = ctx.R13;
            var addr3 = sp3;
            ctx.R1 = Memory.Read32(addr3 + 0u);
            ctx.R2 = Memory.Read32(addr3 + 4u);
            ctx.R3 = Memory.Read32(addr3 + 8u);
            ctx.R4 = Memory.Read32(addr3 + 12u);
            ctx.R5 = Memory.Read32(addr3 + 16u);
            ctx.R6 = Memory.Read32(addr3 + 20u);
            ctx.R7 = Memory.Read32(addr3 + 24u);
            var v6 = Memory.Read32(addr3 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 8, false);
            ctx.R13 = sp3 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v6, (v6 & 1u) != 0u);
            var _ret6 = v6 & ~1u;
            if (_ret6 != _tail)
            {
                switch (_ret6)
                {
                    case 34231440u: goto L1;
                    case 34231458u: goto L3;
                    case 34231490u: goto L6;
                    case 34231522u: goto L9;
                    case 34231542u: goto L12;
                    case 34231550u: goto L13;
                }
                if (_ret6 - 34231414u < 162u) throw Recomp.JumpError("FUN_020A5474", 34231520u, (uint)(v6));
                var __lr38 = ctx.R14;
                Recomp.IndirectJump(ctx, (uint)v6);
                Recomp.TailJump(ctx, __lr38, _tail);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v6 & 1u) << 5), 0xFF);
            return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231520u, 2, true);
            var _fa3 = ctx.R4;
            var _fb3 = (uint)(0u);
            var _fr3 = _fa3 - _fb3;
            ctx.Z = (_fr3 == 0);
            // With the incoming R2 zero, the routine takes the L12 call instead.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34231542u, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34231520u, 4, true);
            ctx.R0 = ctx.R5;
            var _da59 = ctx.R6;
            var _db59 = (uint)(0u);
            var _rs59 = _da59 + _db59;
            ctx.N = ((int)(_rs59) < 0);
            ctx.Z = (_rs59 == 0);
            ctx.C = (_rs59 < _da59);
            ctx.V = (((_da59 ^ _rs59) & (_db59 ^ _rs59)) & 0x80000000u) != 0;
            // Nonzero flag path: FUN_020B0028 is called again with the object and −1, and its R0
            // then goes to FUN_020A4174 with the block address in R1.
            ctx.R1 = _rs59;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275368u, true);
            ctx.R14 = 34231535u;
            Recomp.PushActiveCall(34231534u);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34231534u)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231520u, 3, true);
            var _da62 = ctx.R7;
            var _db62 = (uint)(0u);
            var _rs62 = _da62 + _db62;
            ctx.N = ((int)(_rs62) < 0);
            ctx.Z = (_rs62 == 0);
            ctx.C = (_rs62 < _da62);
            ctx.V = (((_da62 ^ _rs62) & (_db62 ^ _rs62)) & 0x80000000u) != 0;
            ctx.R1 = _rs62;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34231541u;
            Recomp.PushActiveCall(34231540u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34231540u)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231520u, 1, true);
            // Joins the zero-flag path at L13 so that both paths finish with the same block
            // handling.
            Scheduler.Cycles += CPUTiming.JumpCycles(34231550u, true);
            goto L13;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231520u, 4, true);
            ctx.R0 = ctx.R5;
            var _da66 = ctx.R0;
            var _db66 = (uint)(0u);
            var _rs66 = _da66 + _db66;
            ctx.C = (_rs66 < _da66);
            ctx.V = (((_da66 ^ _rs66) & (_db66 ^ _rs66)) & 0x80000000u) != 0;
            ctx.R0 = _rs66;
            // Zero-flag path: FUN_020AFFE0 gets the object and 1. N and Z are set from the
            // constant 1, so both end up false.
            ctx.R1 = (uint)(1u);
            ctx.N = ((int)(1u) < 0);
            ctx.Z = (1u == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34275296u, true);
            ctx.R14 = 34231551u;
            Recomp.PushActiveCall(34231550u);
            Funcs.FUN_020AFFE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34231550u)) return;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34231520u, 1, true) + CPUTiming.FetchCycles(34231552u, 2, true);
            // Both flag paths pass the block at SP to FUN_020A414C before the routine returns 0.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34231557u;
            Recomp.PushActiveCall(34231556u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34231556u)) return;
            L14:
            Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34231552u, 2, true);
            // A flag-setting move of 0 sets Z, clears N and leaves C and V unchanged from earlier.
            var _nt73 = (uint)(0u);
            ctx.N = ((int)(_nt73) < 0);
            ctx.Z = (_nt73 == 0);
            ctx.R0 = _nt73;
            var sp4 = ctx.R13;
            var addr4 = sp4;
            ctx.R1 = Memory.Read32(addr4 + 0u);
            ctx.R2 = Memory.Read32(addr4 + 4u);
            ctx.R3 = Memory.Read32(addr4 + 8u);
            ctx.R4 = Memory.Read32(addr4 + 12u);
            ctx.R5 = Memory.Read32(addr4 + 16u);
            ctx.R6 = Memory.Read32(addr4 + 20u);
            ctx.R7 = Memory.Read32(addr4 + 24u);
            var v7 = Memory.Read32(addr4 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr4, 8, false);
            ctx.R13 = sp4 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v7, (v7 & 1u) != 0u);
            var _ret7 = v7 & ~1u;
            if (_ret7 != _tail)
            {
                switch (_ret7)
                {
                    case 34231440u: goto L1;
                    case 34231458u: goto L3;
                    case 34231490u: goto L6;
                    case 34231522u: goto L9;
                    case 34231542u: goto L12;
                    case 34231550u: goto L13;
                }
                if (_ret7 - 34231414u < 162u) throw Recomp.JumpError("FUN_020A5474", 34231558u, (uint)(v7));
                var __lr39 = ctx.R14;
                Recomp.IndirectJump(ctx, (uint)v7);
                Recomp.TailJump(ctx, __lr39, _tail);
            }
            // This last exit writes the Thumb bit from the return address in the same way as the
            // earlier exits and then simply falls off the end.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v7 & 1u) << 5), 0xFF);
        }
    }
}
