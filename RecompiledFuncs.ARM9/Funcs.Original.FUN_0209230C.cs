/*
 * Runs one Thumb routine on the CPU state in ctx. It saves R3–R7 and LR on the emulated stack,
 * reserves an 80-byte frame, and uses R0 times 176 as an offset into byte and halfword tables.
 * When the indexed byte is 1 or 2, it passes a frame buffer at SP+64 to FUN_0203C8C0 and
 * FUN_02075FE4, then to FUN_0203C8C0 and FUN_02075F7C, and tests a result byte for 12 after each
 * pair. R0 comes back as 110 if either test hits and 100 otherwise. Cycle costs go into
 * Scheduler.Cycles at each step, and the L_ labels let a pending resume re-enter just after any
 * call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0209230C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x209230C);
            // Keeps the caller's return address with the Thumb bit cleared, so the exit path can
            // tell a plain return from a jump elsewhere.
            uint _rt = ctx.R14 & ~1u;
            // On a resume, control skips the prologue and continues after the call whose address
            // was recorded, so the frame and registers must already hold what that point expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2092322)) { goto L_0; }
                if (Recomp.TakePendingResume(0x209233C)) { goto L_1; }
                if (Recomp.TakePendingResume(0x2092346)) { goto L_2; }
                if (Recomp.TakePendingResume(0x2092350)) { goto L_3; }
                if (Recomp.TakePendingResume(0x2092358)) { goto L_4; }
                if (Recomp.TakePendingResume(0x2092362)) { goto L_5; }
                if (Recomp.TakePendingResume(0x2092368)) { goto L_6; }
                if (Recomp.TakePendingResume(0x209236A)) { goto L_7; }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2092300, 9, true);
            Recomp.NoteBlock(ctx, 0x209230C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x209230C); }
            {
                // Stores R3, R4, R5, R6, R7 and LR at ascending addresses below SP and then lowers
                // SP by 24, which the epilogue undoes in the same order.
                uint _a = ctx.R13;
                uint _ov = _a - 24u;
                Memory.Write32(_ov, ctx.R3);
                Memory.Write32(_ov + 4, ctx.R4);
                Memory.Write32(_ov + 8, ctx.R5);
                Memory.Write32(_ov + 12, ctx.R6);
                Memory.Write32(_ov + 16, ctx.R7);
                Memory.Write32(_ov + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ov, 6, true);
                ctx.R13 = _a - 24u;
            }
            // Makes an 80-byte local frame, SP+0 to SP+79, used by the helper calls below.
            ctx.R13 = ctx.R13 - 80u;
            // The offset is R0 * 176. For example, R0 = 3 gives 528, so the byte read comes from
            // 0x21A5EF5 + 528 = 0x21A6105.
            ctx.R1 = 176u;
            {
                uint _rn = ctx.R0;
                uint _p = _rn * ctx.R1;
                ctx.R1 = _p;
            }

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092370);
            ctx.R0 = 0x21A5EF5u;
            // R4 holds the default result of 100, returned unchanged whenever no later test sets
            // it to 110.
            ctx.R4 = 100u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            {
                uint _v = ctx.R0 - 1u;
                ctx.Z = _v == 0;
            }

            // A byte of 1 or 2 takes the longer path at L_0; any other value jumps straight to L_7
            // and returns 100.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2092322, true); }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2092300, 1, true) + CPUTiming.FetchCycles(0x2092320, 1, true);
                { uint _v = ctx.R0 - 2u; ctx.Z = _v == 0; }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x209236A, true); goto L_7;
                }
            }
        L_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2092320, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092374);
            ctx.R0 = 0x21A5EEAu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092378);
            ctx.R2 = 0x21A1B8Cu;
            // Reuses the same 176-stride offset to read a signed halfword from a second table,
            // then scales it by 598. An entry of 2 gives 1196, so R5 = 0x21A1B8C + 1196 =
            // 0x21A2038.
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209237C);
            ctx.R0 = 598u;
            ctx.R7 = ctx.R13 + 64u;
            {
                uint _rm = ctx.R1;
                uint _p = _rm * ctx.R0;
                ctx.R0 = _p;
            }

            ctx.R5 = ctx.R2 + ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R5 + 20u);
            ctx.R0 = 0u;
            // Clears the word at SP+76 before the first call; R7 keeps SP+64 as the buffer shared
            // by all four calls.
            Memory.Write32(ctx.R13 + 76u, ctx.R0);
            {
                uint _rn = ctx.R7;
                uint _add = 0u;
                uint _in = _rn + _add;
                ctx.N = (int)_in < 0;
                ctx.Z = _in == 0;
                ctx.C = _in < _rn;
                ctx.V = ((_rn ^ _in) & (_add ^ _in)) >> 31 != 0;
                ctx.R0 = _in;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0, true);
            // The return address has bit 0 set to mark Thumb, while the resume key is the same
            // address without that bit.
            ctx.R14 = 0x209233Du;
            Recomp.PushActiveCall(0x209233C);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            // If a callee started unwinding and execution cannot resume here, this frame returns
            // at once and leaves its saved registers on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209233C)) { return; }
        L_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2092320, 2, true) + CPUTiming.FetchCycles(0x2092340, 3, true);
            // FUN_02075FE4 gets SP+12 in R0 and the buffer SP+64 in R1.
            ctx.R6 = ctx.R13 + 12u;
            ctx.R0 = ctx.R6;
            {
                uint _rn = ctx.R7;
                uint _add = 0u;
                uint _in = _rn + _add;
                ctx.N = (int)_in < 0;
                ctx.Z = _in == 0;
                ctx.C = _in < _rn;
                ctx.V = ((_rn ^ _in) & (_add ^ _in)) >> 31 != 0;
                ctx.R1 = _in;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075FE4, true);
            ctx.R14 = 0x2092347u;
            Recomp.PushActiveCall(0x2092346);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2092346)) { return; }
        L_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2092340, 4, true);
            // SP+12 plus 51 is SP+63, the byte checked against 12. A match sets the result to 110
            // and skips the second pair of calls.
            ctx.R6 = ctx.R6 + 51u;
            ctx.R0 = Memory.Read8(ctx.R6);
            {
                uint _v = ctx.R0 - 12u;
                ctx.Z = _v == 0;
            }

            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2092350, true); }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2092340, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2092368, true);
                goto L_6;
            }
        L_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2092340, 4, true);
            // The second call to FUN_0203C8C0 reads its halfword argument from offset 40 of the
            // same 598-byte record.
            ctx.R1 = Loads.Halfword(ctx.R5 + 40u);
            {
                uint _rn = ctx.R7;
                uint _add = 0u;
                uint _in = _rn + _add;
                ctx.N = (int)_in < 0;
                ctx.Z = _in == 0;
                ctx.C = _in < _rn;
                ctx.V = ((_rn ^ _in) & (_add ^ _in)) >> 31 != 0;
                ctx.R0 = _in;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0, true);
            ctx.R14 = 0x2092359u;
            Recomp.PushActiveCall(0x2092358);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2092358)) { return; }
        L_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2092340, 4, true) + CPUTiming.FetchCycles(0x2092360, 1, true);
            // FUN_02075F7C gets SP in R0 and SP+64 in R1, and the byte at SP+10 is then tested.
            ctx.R5 = ctx.R13;
            ctx.R0 = ctx.R5;
            {
                uint _rn = ctx.R7;
                uint _add = 0u;
                uint _in = _rn + _add;
                ctx.N = (int)_in < 0;
                ctx.Z = _in == 0;
                ctx.C = _in < _rn;
                ctx.V = ((_rn ^ _in) & (_add ^ _in)) >> 31 != 0;
                ctx.R1 = _in;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075F7C, true);
            ctx.R14 = 0x2092363u;
            Recomp.PushActiveCall(0x2092362);
            Funcs.FUN_02075F7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2092362)) { return; }
        L_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2092360, 3, true);
            ctx.R0 = Memory.Read8(ctx.R5 + 10u);
            {
                uint _v = ctx.R0 - 12u;
                ctx.Z = _v == 0;
            }

            // Any value other than 12 keeps R4 at 100; 12 falls into L_6 and sets 110.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209236A, true);
                goto L_7;
            }
        L_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2092360, 1, true);
            ctx.R4 = 110u;
        L_7:
            uint _ra;
            {
                // The flag-setting copy moves R4 into R0 as the result; with an addend of 0, C and
                // V always end false.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2092360, 3, true);
                {
                    uint _rn = ctx.R4;
                    uint _add = 0u;
                    uint _in = _rn + _add;
                    ctx.N = (int)_in < 0;
                    ctx.Z = _in == 0;
                    ctx.C = _in < _rn;
                    ctx.V = ((_rn ^ _in) & (_add ^ _in)) >> 31 != 0;
                    ctx.R0 = _in;
                }
                // Drops the 80-byte frame first, so the six saved words sit at SP+0 to SP+20.
                ctx.R13 = ctx.R13 + 80u;
                ctx.R3 = Memory.Read32(ctx.R13);
                ctx.R4 = Memory.Read32(ctx.R13 + 4u);
                ctx.R5 = Memory.Read32(ctx.R13 + 8u);
                ctx.R6 = Memory.Read32(ctx.R13 + 12u);
                ctx.R7 = Memory.Read32(ctx.R13 + 16u);
                _ra = Memory.Read32(ctx.R13 + 20u);
                // Subtracts the saving that SequentialSaving reports for the six consecutive
                // loads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
                ctx.R13 += 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ra, (_ra & 1) != 0);
                // The usual case: the popped address equals the caller's, so only the Thumb state
                // is applied at L_8.
                if ((_ra & ~1u) == _rt)
                { goto L_8; }
                // A popped address that lands on a label inside this routine jumps there directly.
                switch (_ra & ~1u)
                {
                    case 0x2092322:
                        goto L_0;
                    case 0x2092350:
                        goto L_3;
                    case 0x2092368:
                        goto L_6;
                    case 0x209236A:
                        goto L_7;
                    default:
                        // Unsigned subtraction makes addresses below 0x209230E wrap to large
                        // values, so only 0x209230E to 0x209237F, which has no label, raises a
                        // JumpError.
                        if ((_ra & ~1u) - 0x209230E < 0x72)
                            throw Recomp.JumpError("FUN_0209230C", 0x209236E, _ra);
                        break;
                }
                // Any other target runs through IndirectJump, and TailJump then continues with the
                // saved R14 and the caller's address.
                uint _return = ctx.R14;
                Recomp.IndirectJump(ctx, _ra);
                Recomp.TailJump(ctx, _return, _rt);
            }
        // Bit 0 of the popped address sets or clears CPSR bit 5, the Thumb state bit.
        L_8:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ra & 1u) << 5), 0xFF);
        }
    }
}
