/*
 * Emulates one ARM9 Thumb routine that takes three arguments in R0–R2 and reads a 32-bit code from
 * the structure that R2 points to. It dispatches on that code through a chain of signed and
 * equality comparisons. Each accepted code runs a short sequence of calls into other emulated
 * routines and returns 1 in R0; codes that match nothing, or fail a later check, reach a shared
 * fallback sequence that returns 0. The frame pushed at entry is popped by one of four identical
 * epilogues, and timing is charged to the shared Cycles counter throughout. Each call site is also
 * a resume point, so the scheduler can unwind out of a callee and later re-enter this method at
 * the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020ACBE4(RecompContext ctx)
        {
            NoteEntry(34261988u);
            // Bit 0 of the link register marks a Thumb caller. It is cleared so that targets
            // popped in the epilogues are compared by address alone.
            var _returnAddress = ctx.R14 & ~1u;
            // On re-entry after an unwind, the pending resume address selects the label to
            // continue from and the prologue is skipped. Each listed value is the guest address of
            // that label. If none matches, execution falls into the normal prologue.
            if (HasPendingResume)
            {
                if (TakePendingResume(34262026u)) goto L0;
                if (TakePendingResume(34262042u)) goto L1;
                if (TakePendingResume(34262050u)) goto L2;
                if (TakePendingResume(34262060u)) goto L3;
                if (TakePendingResume(34262064u)) goto L4;
                if (TakePendingResume(34262072u)) goto L5;
                if (TakePendingResume(34262080u)) goto L6;
                if (TakePendingResume(34262084u)) goto L7;
                if (TakePendingResume(34262100u)) goto L8;
                if (TakePendingResume(34262120u)) goto L9;
                if (TakePendingResume(34262134u)) goto L10;
                if (TakePendingResume(34262138u)) goto L11;
                if (TakePendingResume(34262144u)) goto L12;
                if (TakePendingResume(34262154u)) goto L13;
            }
            Cycles += CPUTiming.FetchCycles(34261984u, 8, true);
            NoteBlock(ctx, 34261988u);
            // Events are serviced only on a fresh entry; a resumed entry jumps past this check.
            if (Cycles >= NextEvent) HandleEvents(ctx, 34261988u);
            // Pushes R3–R7 and the link register as six words below SP, with the lowest register
            // at the lowest address, then lowers SP by 24. The epilogues read back this exact
            // layout.
            var reg = ctx.R13;
            var addr = reg - 24u;
            Write32(addr, ctx.R3);
            Write32(addr + 4u, ctx.R4);
            Write32(addr + 8u, ctx.R5);
            Write32(addr + 12u, ctx.R6);
            Write32(addr + 16u, ctx.R7);
            Write32(addr + 20u, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = reg - 24u;
            // The three arguments are moved into callee-saved registers because R0–R2 are reused
            // for the calls below: the R2 pointer goes to R4, R0 to R5 and R1 to R6.
            ctx.R4 = ctx.R2;
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4);
            // Charges the word read that supplies the constant placed in R2 next.
            Cycles += CPUTiming.ReadWordCycles(34262160u);
            ctx.R2 = 167772192u;
            ctx.R6 = ctx.R1;
            {
                // Mirrors an ARM compare. N is the sign of the difference, and V is set when the
                // operands differ in sign and the result's sign differs from lhs, so N==V means
                // lhs >= rhs as signed integers.
                uint lhs = ctx.R0;
                uint rhs = ctx.R2;
                uint value = (uint)(lhs - rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ value)) >> 31 != 0;
            }
            // The condition !Z && N==V is signed greater-than, so codes above the constant go to
            // L0 for a second set of checks.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34262026u, true);
                goto L0;
            }
            Cycles += CPUTiming.FetchCycles(34261984u, 1, true);
            // Greater-than was already ruled out, so N==V here means equal: only that exact code
            // goes to L7.
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34262084u, true);
                goto L7;
            }
            Cycles += CPUTiming.FetchCycles(34261984u, 3, true);
            Cycles += CPUTiming.ReadWordCycles(34262164u);
            ctx.R2 = 83886084u;
            {
                uint lhs = ctx.R0;
                uint rhs = ctx.R2;
                uint value = (uint)(lhs - rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ value)) >> 31 != 0;
            }
            // Codes below the first constant but above this second constant c take the fallback.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34262138u, true);
                goto L11;
            }
            Cycles += CPUTiming.FetchCycles(34261984u, 2, true) + CPUTiming.FetchCycles(34262016u, 1, true);
            // R1 = c - 2. Codes below it go to L11 and c - 2 goes to L2. Of the two codes left, c
            // goes to L4 and c - 1 falls to L11. For example, code c - 1 fails the less-than test
            // and the equality test against c - 2, is not equal to c, and reaches the final jump
            // to L11.
            ctx.R1 = ctx.R2 - 2u;
            {
                uint lhs = ctx.R0;
                uint rhs = ctx.R1;
                uint value = (uint)(lhs - rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ value)) >> 31 != 0;
            }
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34262138u, true);
                goto L11;
            }
            Cycles += CPUTiming.FetchCycles(34262016u, 1, true);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34262050u, true);
                goto L2;
            }
            Cycles += CPUTiming.FetchCycles(34262016u, 2, true);
            {
                uint lhs = ctx.R0;
                uint rhs = ctx.R2;
                uint value = (uint)(lhs - rhs);
                ctx.Z = value == 0;
                // Only Z is read after this compare; C and V are still updated as the ARM compare
                // would set them.
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ value)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34262064u, true);
                goto L4;
            }
            Cycles += CPUTiming.FetchCycles(34262016u, 1, true);
            Cycles += CPUTiming.JumpCycles(34262138u, true);
            goto L11;
            L0:
            Cycles += CPUTiming.FetchCycles(34262016u, 4, true);
            // L0 handles codes above the first constant by comparing them against that constant
            // plus 96. A greater code goes to L1, an equal code goes to L7, and anything in
            // between takes the fallback.
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 + 96u;
            {
                uint lhs = ctx.R0;
                uint rhs = ctx.R1;
                uint value = (uint)(lhs - rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ value)) >> 31 != 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34262042u, true);
                goto L1;
            }
            Cycles += CPUTiming.FetchCycles(34262016u, 3, true);
            ctx.R2 = ctx.R2 + 96u;
            {
                // Only equality matters here, so only Z is computed.
                uint value = ctx.R0 - ctx.R2;
                ctx.Z = value == 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34262084u, true);
                goto L7;
            }
            Cycles += CPUTiming.FetchCycles(34262016u, 1, true);
            Cycles += CPUTiming.JumpCycles(34262138u, true);
            goto L11;
            L1:
            Cycles += CPUTiming.FetchCycles(34262016u, 3, true);
            Cycles += CPUTiming.ReadWordCycles(34262168u);
            // A code above the first constant plus 96 reaches L7 only if it equals this third
            // constant; any other value takes the fallback.
            ctx.R1 = 167804928u;
            {
                uint value = ctx.R0 - ctx.R1;
                ctx.Z = value == 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34262084u, true);
                goto L7;
            }
            Cycles += CPUTiming.FetchCycles(34262048u, 1, true);
            Cycles += CPUTiming.JumpCycles(34262138u, true);
            goto L11;
            L2:
            Cycles += CPUTiming.FetchCycles(34262048u, 5, true);
            // Path for code c - 2. The word at offset 4 of the argument structure is negated and
            // passed as R1, with the second argument as R0.
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            ctx.R0 = ctx.R6;
            {
                uint rhs = ctx.R1;
                uint lhs = 0u;
                uint value = (uint)(lhs - rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ value)) >> 31 != 0;
                // This is 0 - R1, a two's-complement negation: a field of 5 becomes 0xFFFFFFFB,
                // which is -5. C ends up set only when the field is 0.
                ctx.R1 = value;
            }
            Cycles += CPUTiming.JumpCycles(34245108u, true);
            // The link value is the address just after the call with bit 0 set, which marks a
            // return into Thumb code. PushActiveCall and PopActiveCall bracket the callee so that
            // it appears on the tracked call stack.
            ctx.R14 = 34262061u;
            PushActiveCall(34262060u);
            FUN_020A89F4(ctx);
            PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not accept this call site, the
            // method returns at once and leaves the rest of the routine undone.
            if (IsUnwinding && !TryResumeAt(34262060u)) return;
            L3:
            Cycles += 1 + CPUTiming.FetchCycles(34262048u, 2, true);
            {
                // This path reports success by returning 1.
                uint value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            // Epilogue: restores R3–R7 from the frame and takes the saved link word as the branch
            // target.
            var sp = ctx.R13;
            addr = sp;
            ctx.R3 = Read32(addr);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            var _target = Read32(addr + 20u);
            Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = sp + 24u;
            Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            // Normally the popped target equals the entry return address, and the method just
            // returns. If the saved slot was changed, a target at one of this routine's labels
            // continues there.
            if ((_target & ~1u) != _returnAddress) 
            {
                switch (_target & ~1u)
                {
                    case 34262026: goto L0;
                    case 34262042: goto L1;
                    case 34262050: goto L2;
                    case 34262064: goto L4;
                    case 34262084: goto L7;
                    case 34262138: goto L11;
                }
                // Unsigned subtraction makes this a range check over this routine's span. A target
                // of 34262000 gives 10, which is below 186, so it throws; a target below the start
                // wraps to a huge value and falls through to IndirectJump.
                if (_target - 34261990 < 186) throw JumpError("FUN_020ACBE4", 34262062u, _target);
                var _return = ctx.R14;
                IndirectJump(ctx, _target);
                // TailJump receives both the link register left by IndirectJump and the entry
                // return address.
                TailJump(ctx, _return, _returnAddress);
            }
            // CPSR bit 5 is the Thumb flag. It is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_target & 1u) << 5), 0xFF);
            return;
            L4:
            Cycles += CPUTiming.FetchCycles(34262048u, 4, true);
            // Path for code c. FUN_02019174 is called with R0 = 0 and R1 = the field at offset 4,
            // and its result is then passed as R1 to FUN_020AC7EC.
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            {
                uint value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 34262073u;
            PushActiveCall(34262072u);
            FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262072u)) return;
            L5:
            Cycles += CPUTiming.FetchCycles(34262048u, 4, true);
            ctx.R1 = ctx.R0;
            {
                // Adding 0 copies R6 into R0 while setting flags, as a flag-setting Thumb move
                // does.
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint value = (uint)(lhs + rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = value < lhs;
                ctx.V = ((lhs ^ value) & (rhs ^ value)) >> 31 != 0;
                ctx.R0 = value;
            }
            Cycles += CPUTiming.JumpCycles(34260972u, true);
            ctx.R14 = 34262081u;
            PushActiveCall(34262080u);
            FUN_020AC7EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262080u)) return;
            L6:
            Cycles += 1 + CPUTiming.FetchCycles(34262080u, 2, true);
            {
                // Both calls on this path finished, so it returns 1.
                uint value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            sp = ctx.R13;
            addr = sp;
            ctx.R3 = Read32(addr);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            _target = Read32(addr + 20u);
            Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = sp + 24u;
            Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            if ((_target & ~1u) != _returnAddress) 
            {
                switch (_target & ~1u)
                {
                    case 34262026: goto L0;
                    case 34262042: goto L1;
                    case 34262050: goto L2;
                    case 34262064: goto L4;
                    case 34262084: goto L7;
                    case 34262138: goto L11;
                }
                if (_target - 34261990 < 186) throw JumpError("FUN_020ACBE4", 34262082u, _target);
                var _return1 = ctx.R14;
                IndirectJump(ctx, _target);
                TailJump(ctx, _return1, _returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_target & 1u) << 5), 0xFF);
            return;
            L7:
            Cycles += CPUTiming.FetchCycles(34262080u, 4, true);
            // The shared path for the exact-match codes loads the pointer stored at offset 4 and
            // reads the word at offset 24 of what it points to. A zero there sends the code to the
            // fallback.
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            ctx.R0 = Loads.Word(ctx.R0 + 24u);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34262138u, true);
                goto L11;
            }
            Cycles += CPUTiming.FetchCycles(34262080u, 4, true);
            // FUN_020B0008 receives the first argument in R0 and the structure pointer in R1.
            ctx.R0 = ctx.R5;
            {
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint value = (uint)(lhs + rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = value < lhs;
                ctx.V = ((lhs ^ value) & (rhs ^ value)) >> 31 != 0;
                ctx.R1 = value;
            }
            Cycles += CPUTiming.JumpCycles(34275336u, true);
            ctx.R14 = 34262101u;
            PushActiveCall(34262100u);
            FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262100u)) return;
            L8:
            Cycles += CPUTiming.FetchCycles(34262080u, 6, true) + CPUTiming.FetchCycles(34262112u, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 88u;
            // The lowest frame slot, where R3 was saved, is overwritten with R5 + 88 as the
            // stacked fifth argument of the next call. The epilogues later load that value into
            // R3.
            Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            {
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint value = (uint)(lhs + rhs);
                ctx.C = value < lhs;
                ctx.V = ((lhs ^ value) & (rhs ^ value)) >> 31 != 0;
                ctx.R0 = value;
            }
            // R7 = 1 is set before the call because R7 is callee-saved, so the value survives the
            // call and becomes the return value at L10.
            ctx.R2 = 4u;
            ctx.R3 = 1u;
            {
                uint value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R7 = value;
            }
            Cycles += CPUTiming.JumpCycles(34274476u, true);
            ctx.R14 = 34262121u;
            PushActiveCall(34262120u);
            FUN_020AFCAC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262120u)) return;
            L9:
            Cycles += CPUTiming.FetchCycles(34262112u, 2, true);
            var mod = ctx.R0;
            // A zero result from FUN_020AFCAC sends control to the fallback before R5 is changed.
            ctx.Z = mod == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34262138u, true);
                goto L11;
            }
            Cycles += CPUTiming.FetchCycles(34262112u, 5, true);
            // R5 is advanced by 88 only on this path. The pointer passed as R1 is the same one
            // stored as the fifth argument above.
            ctx.R5 = ctx.R5 + 88u;
            ctx.R0 = ctx.R6;
            {
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint value = (uint)(lhs + rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = value < lhs;
                ctx.V = ((lhs ^ value) & (rhs ^ value)) >> 31 != 0;
                ctx.R1 = value;
            }
            Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34262135u;
            PushActiveCall(34262134u);
            FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262134u)) return;
            L10:
            Cycles += 1 + CPUTiming.FetchCycles(34262112u, 2, true);
            {
                // Returns R7, which is 1, in R0 before the pop restores the caller's R7.
                uint lhs = ctx.R7;
                uint rhs = 0u;
                uint value = (uint)(lhs + rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = value < lhs;
                ctx.V = ((lhs ^ value) & (rhs ^ value)) >> 31 != 0;
                ctx.R0 = value;
            }
            sp = ctx.R13;
            addr = sp;
            ctx.R3 = Read32(addr);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            _target = Read32(addr + 20u);
            Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = sp + 24u;
            Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            if ((_target & ~1u) != _returnAddress) 
            {
                switch (_target & ~1u)
                {
                    case 34262026: goto L0;
                    case 34262042: goto L1;
                    case 34262050: goto L2;
                    case 34262064: goto L4;
                    case 34262084: goto L7;
                    case 34262138: goto L11;
                }
                if (_target - 34261990 < 186) throw JumpError("FUN_020ACBE4", 34262136u, _target);
                var _return2 = ctx.R14;
                IndirectJump(ctx, _target);
                TailJump(ctx, _return2, _returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_target & 1u) << 5), 0xFF);
            return;
            L11:
            Cycles += CPUTiming.FetchCycles(34262112u, 3, true);
            {
                // Fallback shared by every rejected code and failed check. R5 still holds the
                // original first argument on every path into here, because the +88 step at L9
                // happens only after its zero check.
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint value = (uint)(lhs + rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = value < lhs;
                ctx.V = ((lhs ^ value) & (rhs ^ value)) >> 31 != 0;
                ctx.R0 = value;
            }
            // FUN_020A8D40 receives the structure pointer, and its result becomes R2 for the next
            // call.
            Cycles += CPUTiming.JumpCycles(34245952u, true);
            ctx.R14 = 34262145u;
            PushActiveCall(34262144u);
            FUN_020A8D40(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262144u)) return;
            L12:
            Cycles += CPUTiming.FetchCycles(34262144u, 5, true);
            ctx.R2 = ctx.R0;
            // Charges the word read that supplies the constant in R1.
            Cycles += CPUTiming.ReadWordCycles(34262172u);
            ctx.R1 = 34644449u;
            {
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint value = (uint)(lhs + rhs);
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = value < lhs;
                ctx.V = ((lhs ^ value) & (rhs ^ value)) >> 31 != 0;
                ctx.R0 = value;
            }
            // FUN_020B30B4 receives the first argument in R0, the constant in R1 and the previous
            // result in R2.
            Cycles += CPUTiming.JumpCycles(34287796u, true);
            ctx.R14 = 34262155u;
            PushActiveCall(34262154u);
            FUN_020B30B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262154u)) return;
            L13:
            Cycles += 1 + CPUTiming.FetchCycles(34262144u, 2, true);
            {
                // The fallback always returns 0, which callers can tell apart from the 1 returned
                // by every accepted path.
                uint value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            sp = ctx.R13;
            addr = sp;
            ctx.R3 = Read32(addr);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            _target = Read32(addr + 20u);
            Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = sp + 24u;
            Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            // This repeats the same target handling as the other epilogues, with this call site's
            // address reported if the jump is rejected.
            if ((_target & ~1u) != _returnAddress) 
            {
                switch (_target & ~1u)
                {
                    case 34262026: goto L0;
                    case 34262042: goto L1;
                    case 34262050: goto L2;
                    case 34262064: goto L4;
                    case 34262084: goto L7;
                    case 34262138: goto L11;
                }
                if (_target - 34261990 < 186) throw JumpError("FUN_020ACBE4", 34262156u, _target);
                var _return3 = ctx.R14;
                IndirectJump(ctx, _target);
                TailJump(ctx, _return3, _returnAddress);
            }
            // This is the last epilogue, so the method ends here after setting the Thumb bit.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_target & 1u) << 5), 0xFF);
        }
    }
}
