/*
 * Six entry points model ARM7 routines on a shared RecompContext. Registers and condition flags
 * live in ctx, and memory is accessed through Read32, Write32 and Word. The static Cycles counter
 * is charged per block and compared with NextEvent so that HandleEvents can run. Each function
 * keeps its caller's return address in _origReturn, so its exit can tell a plain return from a
 * jump elsewhere; a jump elsewhere goes through IndirectJump and TailJump. Calls to other Funcs
 * are bracketed by PushActiveCall and PopActiveCall, and the resume labels let an entry with a
 * pending resume continue inside the body.
 */
using LibRecomp;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
using Recomp = LibRecomp.ARM7.Recomp;
using CPUTiming = LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs its three calls only when three tests pass: [R5] is nonzero, [R5+4] equals 4, and
        /// [R4+0x18] equals the caller's R0. R5 and R4 are the pointers read from the words at
        /// 0x038019d0 and 0x038019d4, and any failed test goes straight to the epilogue at
        /// 0x038019c8. Between the first two calls it sets [R5+4] to 5 and clears [R5] and
        /// [R4+0x18], so a repeat call with that state fails the first test.
        /// </summary>
        public static void FUN_03801998(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03801998);
            // Each exit of this function compares its branch target, with bit 0 cleared, against
            // this value to choose between a normal return and a jump.
            uint _origReturn = unchecked(ctx.R14 & ~1u);
            // Dispatch into the block containing the requested PC.
            if (Recomp.HasPendingResume) {
                // Only the addresses right after each call are accepted as restart points, and
                // TakePendingResume is tried for them in address order.
                if (Recomp.TakePendingResume(0x038019b4)) { goto resume_LAB_038019b4; }
                if (Recomp.TakePendingResume(0x038019c2)) { goto resume_LAB_038019c2; }
                if (Recomp.TakePendingResume(0x038019c8)) { goto resume_LAB_038019c8; }
            }
            // The block's cost is added first, then HandleEvents runs with this block's address if
            // the counter has reached NextEvent.
            Cycles += 14;
            Recomp.NoteBlock(ctx, 0x03801998);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x03801998); }
            // Pushes R3, R4, R5 and R14 as four words below the old stack pointer, lowest register
            // at the lowest address. The epilogue pops them in the same layout, with the saved R14
            // landing in R3 as the return target.
            uint _t_0 = ctx.R13;
            uint _t_1 = _t_0 - 0x10;
            Write32(_t_1, ctx.R3);
            Write32(_t_1 + 0x4, ctx.R4);
            Write32(_t_1 + 0x8, ctx.R5);
            Write32(_t_1 + 0xc, ctx.R14);
            // The charge for the four consecutive stores is reduced by what SequentialSaving
            // returns for that run.
            Cycles -= CPUTiming.SequentialSaving(_t_1, 0x4);
            ctx.R13 = _t_0 - 0x10;
            // R5 is a pointer fetched from the word at 0x038019d0, and the code uses it again for
            // the writes after the first call.
            ctx.R5 = Word(0x038019d0);
            {
                ctx.R1 = Word(ctx.R5);

                uint _op0 = ctx.R1;
                uint _op1 = 0x0;
                // This mirrors CMP: N and Z come from the result, C is set when no borrow occurs,
                // and V comes from signed overflow. With a zero operand, C is always set and V is
                // always clear.
                uint _r = unchecked(_op0 - _op1);
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _op0 >= _op1;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _r)) >> 31) != 0;
            }
            // A zero word at [R5] skips all the work; the taken branch adds its cost before
            // jumping to the epilogue.
            if (ctx.Z)   /* beq 0x038019c8 */
            {
                Cycles += 4;
                goto resume_LAB_038019c8;
            }
            Cycles += 8;
            {
                ctx.R1 = Word(ctx.R5 + 0x4);

                uint _op0 = ctx.R1;
                uint _op1 = 0x4;
                uint _r = unchecked(_op0 - _op1);
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _op0 >= _op1;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _r)) >> 31) != 0;
            }
            // Proceeds only when [R5+4] is exactly 4; any other value, for example the 5 written
            // by an earlier pass, exits.
            if (!ctx.Z)   /* bne 0x038019c8 */
            {
                Cycles += 4;
                goto resume_LAB_038019c8;
            }
            Cycles += 12;
            ctx.R4 = Word(0x038019d4);
            {
                ctx.R1 = Word(ctx.R4 + 0x18);

                uint _op0 = ctx.R1;
                uint _op1 = ctx.R0;
                uint _r = unchecked(_op0 - _op1);
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _op0 >= _op1;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _r)) >> 31) != 0;
            }
            // The word at offset 0x18 of the second pointer must equal the incoming R0, which is
            // still unmodified here and is passed unchanged to FUN_037FE740.
            if (!ctx.Z)   /* bne 0x038019c8 */
            {
                Cycles += 4;
                goto resume_LAB_038019c8;
            }
            Cycles += 4 + 4;
            // R14 gets the address after the call with bit 0 set. The callee sees this as its
            // return address, and its _origReturn holds it with the bit cleared.
            ctx.R14 = 0x038019b5;
            Recomp.PushActiveCall(0x038019b4);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            // If the callee left unwinding in progress, execution goes on at the next label only
            // when TryResumeAt accepts 0x038019b4. Otherwise this function returns at once,
            // skipping its epilogue and stack restore.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038019b4)) { return; }


        resume_LAB_038019b4:
            Cycles += 14;
            // [R5+4] becomes 5, then both [R5] and [R4+0x18] become 0. The N and Z updates match a
            // flag-setting move of zero, leaving Z set and N clear.
            ctx.R1 = 0x5;
            Write32(ctx.R5 + 0x4, ctx.R1);
            ctx.R1 = 0x0;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            Write32(ctx.R5, ctx.R1);
            Write32(ctx.R4 + 0x18, ctx.R1);
            Cycles += 4;
            ctx.R14 = 0x038019c3;
            Recomp.PushActiveCall(0x038019c2);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038019c2)) { return; }


        resume_LAB_038019c2:
            Cycles += 8;
            // R0 is loaded from the word at 0x038019d8 as the argument for FUN_038019DC.
            ctx.R0 = Word(0x038019d8);
            Cycles += 4;
            ctx.R14 = 0x038019c9;
            Recomp.PushActiveCall(0x038019c8);
            Funcs.FUN_038019DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038019c8)) { return; }


        resume_LAB_038019c8:
            uint _t_9;
            // The epilogue pops R3, R4 and R5, then pops the saved R14 into R3 and branches to it.
            // A target equal to this epilogue's own address runs the loop again and pops another
            // frame. Any other target that is not the caller's return goes through IndirectJump,
            // then TailJump with the current R14 and _origReturn.
            while (true)
            {
                Cycles += 10;
                uint _t_4 = ctx.R13;
                uint _t_5 = _t_4;
                ctx.R3 = Read32(_t_5);
                ctx.R4 = Read32(_t_5 + 0x4);
                ctx.R5 = Read32(_t_5 + 0x8);
                // The charge for the three consecutive loads is reduced by what SequentialSaving
                // returns for that run.
                Cycles -= CPUTiming.SequentialSaving(_t_5, 0x3);
                ctx.R13 = _t_4 + 0xc;
                uint _t_6 = ctx.R13;
                uint _t_7 = _t_6;
                ctx.R3 = Read32(_t_7);
                ctx.R13 = _t_6 + 0x4;
                _t_9 = ctx.R3;
                // JumpCycles is given the target and whether its bit 0 is set.
                Cycles += CPUTiming.JumpCycles(_t_9, ((_t_9 & 0x1u) != 0u));
                if ((_t_9 & ~1u) != _origReturn)
                {
                    if ((_t_9 & ~1u) == 0x038019c8) { continue; }
                    // Addresses from 0x0380199a to 0x038019cd lie in this function but have no
                    // label to land on here, so JumpError is thrown.
                    if ((_t_9 & ~1u) >= 0x0380199a && (_t_9 & ~1u) <= 0x038019cd)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801998", 0x038019cc, _t_9);
                    }
                    uint _tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _t_9);
                    Recomp.TailJump(ctx, _tgt, _origReturn);
                }
                break;
            }
            // CPSR bit 5 is rebuilt from bit 0 of the return address, and the 0xFF mask limits the
            // write to the control byte.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020) | ((int)(((_t_9 & 0x1) << 5)) & 0x000000ff)), 0x000000ff);
            return;
        }

        /// <summary>
        /// Branches to the address held in the word at 0x038019e4 without saving anything, so
        /// registers, including the caller's R0, pass through untouched. If that address is the
        /// caller's return, it simply returns; if it is 0x038019e0, it reloads the word. Inside
        /// 0x038019de to 0x038019e3 it throws; any other address goes to IndirectJump and TailJump.
        /// </summary>
        public static void FUN_038019DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x038019DC);
            uint _origReturn = unchecked(ctx.R14 & ~1u);
            // Dispatch into the block containing the requested PC.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x038019e0)) { goto resume_LAB_038019e0; }
            }
            Cycles += 2;
            Recomp.NoteBlock(ctx, 0x038019DC);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x038019DC); }
            Cycles += 4;


        resume_LAB_038019e0:
            while (true)
            {
                Cycles += 4;
                uint _t_10 = Word(0x038019e4);
                // The jump cost here is computed with the bit 0 flag passed as false, whereas the
                // other exits test bit 0 of the target.
                Cycles += CPUTiming.JumpCycles(_t_10, false);
                if ((_t_10 & ~1u) != _origReturn)
                {
                    if ((_t_10 & ~1u) == 0x038019e0) { continue; }
                    if ((_t_10 & ~1u) >= 0x038019de && (_t_10 & ~1u) <= 0x038019e3)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_038019DC", 0x038019e0, _t_10);
                    }
                    uint _tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _t_10);
                    Recomp.TailJump(ctx, _tgt, _origReturn);
                }
                break;
            }
            // The CPSR bit here is taken from bit 0 of R14, the caller's return address, not from
            // the loaded target.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020) | ((int)(((ctx.R14 & 0x1) << 5)) & 0x000000ff)), 0x000000ff);
            return;
        }

        /// <summary>
        /// Maps bits 4 to 6 of R0 to a selector in R5 and builds a word in R4 from the low bytes of
        /// R0 and R1. It then calls FUN_037FEC48 with R0 set to the selector, R1 to the word and R2
        /// to R6, which is zeroed first, until it returns a non-negative R0. Worked mapping for R0
        /// &amp; 0x70: 0x00 or 0x10 gives 6, 0x20 or 0x30 gives 4, 0x40 or 0x50 gives 9, and 0x60
        /// or 0x70 gives 8.
        /// </summary>
        public static void FUN_038019E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x038019E8);
            uint _origReturn = unchecked(ctx.R14 & ~1u);
            // Dispatch into the block containing the requested PC.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x03801a00)) { goto resume_LAB_03801a00; }
                if (Recomp.TakePendingResume(0x03801a06)) { goto resume_LAB_03801a06; }
                if (Recomp.TakePendingResume(0x03801a12)) { goto resume_LAB_03801a12; }
                if (Recomp.TakePendingResume(0x03801a1a)) { goto resume_LAB_03801a1a; }
                if (Recomp.TakePendingResume(0x03801a20)) { goto resume_LAB_03801a20; }
                if (Recomp.TakePendingResume(0x03801a24)) { goto resume_LAB_03801a24; }
                if (Recomp.TakePendingResume(0x03801a28)) { goto resume_LAB_03801a28; }
                if (Recomp.TakePendingResume(0x03801a2c)) { goto resume_LAB_03801a2c; }
                if (Recomp.TakePendingResume(0x03801a2e)) { goto resume_LAB_03801a2e; }
                if (Recomp.TakePendingResume(0x03801a48)) { goto resume_LAB_03801a48; }
                if (Recomp.TakePendingResume(0x03801a52)) { goto resume_LAB_03801a52; }
            }
            Cycles += 10;
            Recomp.NoteBlock(ctx, 0x038019E8);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x038019E8); }
            // Saves R4, R5 and R6, which this function overwrites, plus R14, which the call
            // replaces.
            uint _t_11 = ctx.R13;
            uint _t_12 = _t_11 - 0x10;
            Write32(_t_12, ctx.R4);
            Write32(_t_12 + 0x4, ctx.R5);
            Write32(_t_12 + 0x8, ctx.R6);
            Write32(_t_12 + 0xc, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(_t_12, 0x4);
            ctx.R13 = _t_11 - 0x10;
            ctx.R2 = 0x00000070;
            // R2 keeps only bits 4 to 6 of R0, so it is one of the eight multiples of 0x10 from 0
            // to 0x70. The comparisons below split that set in halves.
            ctx.R2 = ctx.R2 & ctx.R0;
            {
                // These comparisons leave C untouched; only N, Z and V feed the signed
                // greater-than and greater-or-equal tests that follow.
                uint _op0 = ctx.R2;
                uint _op1 = 0x30;
                uint _r = unchecked(_op0 - _op1);
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _r)) >> 31) != 0;
            }
            // A value above 0x30 goes to the upper half (0x40 to 0x70), and exactly 0x30 goes to
            // selector 4.
            if (!ctx.Z && ctx.N == ctx.V)   /* bgt 0x03801a06 */
            {
                Cycles += 4;
                goto resume_LAB_03801a06;
            }
            Cycles += 2;
            if (ctx.N == ctx.V)   /* bge 0x03801a2c */
            {
                Cycles += 4;
                goto resume_LAB_03801a2c;
            }
            Cycles += 4;
            {
                uint _op0 = ctx.R2;
                uint _op1 = 0x10;
                uint _r = unchecked(_op0 - _op1);
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _r)) >> 31) != 0;
            }
            // R2 is below 0x30 here: 0x20 goes to the test at 0x03801a00, while 0x10 and 0 reach
            // selector 6.
            if (!ctx.Z && ctx.N == ctx.V)   /* bgt 0x03801a00 */
            {
                Cycles += 4;
                goto resume_LAB_03801a00;
            }
            Cycles += 2;
            if (ctx.N == ctx.V)   /* bge 0x03801a20 */
            {
                Cycles += 4;
                goto resume_LAB_03801a20;
            }
            Cycles += 4;
            ctx.Z = ctx.R2 == 0;
            if (ctx.Z)   /* beq 0x03801a20 */
            {
                Cycles += 4;
                goto resume_LAB_03801a20;
            }
            Cycles += 2;
            Cycles += 4;
            goto resume_LAB_03801a2e;


        resume_LAB_03801a00:
            Cycles += 4;
            // Reached with R2 equal to 0x20 from the entry path, so the equality holds and
            // selector 4 is chosen.
            ctx.Z = (ctx.R2 - 0x20) == 0;
            if (ctx.Z)   /* beq 0x03801a2c */
            {
                Cycles += 4;
                goto resume_LAB_03801a2c;
            }
            Cycles += 2;
            Cycles += 4;
            goto resume_LAB_03801a2e;


        resume_LAB_03801a06:
            Cycles += 4;
            {
                uint _op0 = ctx.R2;
                uint _op1 = 0x50;
                uint _r = unchecked(_op0 - _op1);
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _r)) >> 31) != 0;
            }
            // A value above 0x50 continues to the 0x60/0x70 test, while 0x50 and 0x40 both pick
            // selector 9.
            if (!ctx.Z && ctx.N == ctx.V)   /* bgt 0x03801a12 */
            {
                Cycles += 4;
                goto resume_LAB_03801a12;
            }
            Cycles += 2;
            if (ctx.N == ctx.V)   /* bge 0x03801a24 */
            {
                Cycles += 4;
                goto resume_LAB_03801a24;
            }
            Cycles += 4;
            ctx.Z = (ctx.R2 - 0x40) == 0;
            if (ctx.Z)   /* beq 0x03801a24 */
            {
                Cycles += 4;
                goto resume_LAB_03801a24;
            }
            Cycles += 2;
            Cycles += 4;
            goto resume_LAB_03801a2e;


        resume_LAB_03801a12:
            Cycles += 4;
            {
                uint _op0 = ctx.R2;
                uint _op1 = 0x60;
                uint _r = unchecked(_op0 - _op1);
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _r)) >> 31) != 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)   /* bgt 0x03801a1a */
            {
                Cycles += 4;
                goto resume_LAB_03801a1a;
            }
            Cycles += 2;
            // 0x60 picks selector 8 here, and 0x70 reaches the same assignment through 0x03801a1a.
            if (ctx.Z)   /* beq 0x03801a28 */
            {
                Cycles += 4;
                goto resume_LAB_03801a28;
            }
            Cycles += 2;
            Cycles += 4;
            goto resume_LAB_03801a2e;


        resume_LAB_03801a1a:
            Cycles += 4;
            ctx.Z = (ctx.R2 - 0x70) == 0;
            if (ctx.Z)   /* beq 0x03801a28 */
            {
                Cycles += 4;
                goto resume_LAB_03801a28;
            }
            Cycles += 2;
            Cycles += 4;
            goto resume_LAB_03801a2e;


        // Each selector block writes R5 and goes to the common code at 0x03801a2e. Three of them
        // jump there, charging 4 extra cycles; the block at 0x03801a2c falls through.
        resume_LAB_03801a20:
            Cycles += 4;
            ctx.R5 = 0x6;
            Cycles += 4;
            goto resume_LAB_03801a2e;


        resume_LAB_03801a24:
            Cycles += 4;
            ctx.R5 = 0x9;
            Cycles += 4;
            goto resume_LAB_03801a2e;


        resume_LAB_03801a28:
            Cycles += 4;
            ctx.R5 = 0x8;
            Cycles += 4;
            goto resume_LAB_03801a2e;


        resume_LAB_03801a2c:
            Cycles += 2;
            ctx.R5 = 0x4;


        resume_LAB_03801a2e:
            Cycles += 26;
            // Builds R4 as 0x03000000 | (0x80 | (R0 & 0xFF)) << 8 | (R1 & 0xFF). Example: R0 =
            // 0x25 and R1 = 0x07 give 0xA5 << 8 = 0xA500, then 0x0300A500, then R4 = 0x0300A507,
            // and since 0x25 & 0x70 = 0x20, R5 is 4. Bit 15 of R4 is always set.
            ctx.R0 = ctx.R0 << 24;
            ctx.R2 = ctx.R0 >> 24;
            ctx.R0 = 0x00000080;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R2 = ctx.R0 << 8;
            ctx.R0 = 0x3;
            ctx.R0 = ctx.R0 << 24;
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = ctx.R1 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.R4 = ctx.R2;
            ctx.R4 = ctx.R4 | ctx.R0;
            // R6 is zeroed once before the loop and copied into R2 for every call.
            ctx.R6 = 0x0;


        // This is the head of the retry loop. The event check runs on each pass, and the arguments
        // are reloaded from R5, R4 and R6 every time, so whatever FUN_037FEC48 leaves in R0 to R2
        // does not carry into the next call.
        resume_LAB_03801a48:
            Cycles += 10;
            Recomp.NoteBlock(ctx, 0x03801a48);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x03801a48); }
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            {
                uint _op0 = ctx.R6;
                uint _op1 = 0x0;
                // Adding zero copies R6 into R2 and sets the flags from it; C and V always end up
                // clear.
                uint _r = unchecked(_op0 + _op1);
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _op0;
                ctx.V = (((_op0 ^ _r) & (_op1 ^ _r)) >> 31) != 0;
                ctx.R2 = _r;
            }
            Cycles += 4;
            ctx.R14 = 0x03801a53;
            Recomp.PushActiveCall(0x03801a52);
            Funcs.FUN_037FEC48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801a52)) { return; }


        resume_LAB_03801a52:
            Cycles += 4;
            {
                uint _op0 = ctx.R0;
                uint _op1 = 0x0;
                uint _r = unchecked(_op0 - _op1);
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _op0 >= _op1;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _r)) >> 31) != 0;
            }
            // A negative signed R0 from FUN_037FEC48 repeats the call, and zero or positive ends
            // the loop. Comparing with 0 leaves V clear, so the test reduces to the sign bit.
            if (ctx.N != ctx.V)   /* blt 0x03801a48 */
            {
                Cycles += 4;
                goto resume_LAB_03801a48;
            }
            Cycles += 10;
            // Pops R4, R5 and R6 back, then pops the saved R14 into R3 as the branch target.
            uint _t_13 = ctx.R13;
            uint _t_14 = _t_13;
            ctx.R4 = Read32(_t_14);
            ctx.R5 = Read32(_t_14 + 0x4);
            ctx.R6 = Read32(_t_14 + 0x8);
            Cycles -= CPUTiming.SequentialSaving(_t_14, 0x3);
            ctx.R13 = _t_13 + 0xc;
            uint _t_15 = ctx.R13;
            uint _t_16 = _t_15;
            ctx.R3 = Read32(_t_16);
            ctx.R13 = _t_15 + 0x4;
            uint _t_18 = ctx.R3;
            Cycles += CPUTiming.JumpCycles(_t_18, ((_t_18 & 0x1u) != 0u));
            if ((_t_18 & ~1u) != _origReturn)
            {
                // A target equal to one of this function's labels continues at that label with the
                // current register values.
                switch (_t_18 & ~1u)
                {
                    case 0x03801a00:
                    {
                        goto resume_LAB_03801a00;
                    }

                    case 0x03801a06:
                    {
                        goto resume_LAB_03801a06;
                    }

                    case 0x03801a12:
                    {
                        goto resume_LAB_03801a12;
                    }

                    case 0x03801a1a:
                    {
                        goto resume_LAB_03801a1a;
                    }

                    case 0x03801a20:
                    {
                        goto resume_LAB_03801a20;
                    }

                    case 0x03801a24:
                    {
                        goto resume_LAB_03801a24;
                    }

                    case 0x03801a28:
                    {
                        goto resume_LAB_03801a28;
                    }

                    case 0x03801a2c:
                    {
                        goto resume_LAB_03801a2c;
                    }

                    case 0x03801a2e:
                    {
                        goto resume_LAB_03801a2e;
                    }

                    case 0x03801a48:
                    {
                        goto resume_LAB_03801a48;
                    }

                }
                // Any other address from 0x038019ea to 0x03801a5b has no label to land on, so
                // JumpError is thrown.
                if ((_t_18 & ~1u) >= 0x038019ea && (_t_18 & ~1u) <= 0x03801a5b)
                {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_038019E8", 0x03801a5a, _t_18);
                }
                uint _tgt = ctx.R14;
                Recomp.IndirectJump(ctx, _t_18);
                Recomp.TailJump(ctx, _tgt, _origReturn);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020) | ((int)(((_t_18 & 0x1) << 5)) & 0x000000ff)), 0x000000ff);
            return;
        }

        /// <summary>
        /// Returns 1 in R0 when the word pointed to by the word at 0x03801a6c is zero, and 0
        /// otherwise. It has no stack frame and returns through R14.
        /// </summary>
        public static void FUN_03801A5C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03801A5C);
            uint _origReturn = unchecked(ctx.R14 & ~1u);
            // Dispatch into the block containing the requested PC.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x03801a68)) { goto resume_LAB_03801a68; }
            }
            Cycles += 12;
            Recomp.NoteBlock(ctx, 0x03801A5C);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x03801A5C); }
            // Two loads: the first fetches a pointer stored at 0x03801a6c, and the second reads
            // the word it points to.
            ctx.R0 = Word(0x03801a6c);
            ctx.R0 = Word(ctx.R0);

            {
                uint _op0 = ctx.R0;
                uint _op1 = 0x0;
                uint _r = unchecked(_op0 - _op1);
                // Only Z is consumed by the branch below, and N is not updated by this comparison.
                ctx.Z = _r == 0;
                ctx.C = _op0 >= _op1;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _r)) >> 31) != 0;
            }
            if (ctx.Z)
            {
                Cycles += 4;
                {
                    ctx.R0 = 0x1;
                    ctx.N = ((int)ctx.R0) < 0;
                    ctx.Z = ctx.R0 == 0;
                }
                uint _t_22 = ctx.R14;
                Cycles += CPUTiming.JumpCycles(_t_22, ((_t_22 & 0x1u) != 0u));
                if ((_t_22 & ~1u) != _origReturn)
                {
                    // A return address of exactly 0x03801a68 continues at that label, which
                    // overwrites R0 with 0 before trying to return again.
                    if ((_t_22 & ~1u) == 0x03801a68) { goto resume_LAB_03801a68; }
                    if ((_t_22 & ~1u) >= 0x03801a5e && (_t_22 & ~1u) <= 0x03801a6b)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801A5C", 0x03801a66, _t_22);
                    }
                    uint _tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _t_22);
                    Recomp.TailJump(ctx, _tgt, _origReturn);
                }
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020) | ((int)(((ctx.R14 & 0x1) << 5)) & 0x000000ff)), 0x000000ff);
                return;
            }
            Cycles += 4;


        resume_LAB_03801a68:
            while (true)
            {
                Cycles += 4;
                {
                    ctx.R0 = 0x0;
                    ctx.N = ((int)ctx.R0) < 0;
                    ctx.Z = ctx.R0 == 0;
                }
                uint _t_20 = ctx.R14;
                Cycles += CPUTiming.JumpCycles(_t_20, ((_t_20 & 0x1u) != 0u));
                if ((_t_20 & ~1u) != _origReturn)
                {
                    // A return address of 0x03801a68 repeats this block, writing R0 as 0 again.
                    if ((_t_20 & ~1u) == 0x03801a68) { continue; }
                    if ((_t_20 & ~1u) >= 0x03801a5e && (_t_20 & ~1u) <= 0x03801a6b)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801A5C", 0x03801a6a, _t_20);
                    }
                    uint _tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _t_20);
                    Recomp.TailJump(ctx, _tgt, _origReturn);
                }
                break;
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020) | ((int)(((ctx.R14 & 0x1) << 5)) & 0x000000ff)), 0x000000ff);
            return;
        }

        /// <summary>
        /// Writes 1 to the word at the pointer held in 0x03801a7c and the incoming R0 to the word
        /// after it, in that order, then returns. It makes no calls and has no resume labels.
        /// </summary>
        public static void FUN_03801A70(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03801A70);
            uint _origReturn = unchecked(ctx.R14 & ~1u);
            Cycles += 12;
            Recomp.NoteBlock(ctx, 0x03801A70);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x03801A70); }
            ctx.R1 = Word(0x03801a7c);
            {
                ctx.R2 = 0x1;
                ctx.N = ((int)ctx.R2) < 0;
                ctx.Z = ctx.R2 == 0;
            }
            Write32(ctx.R1, ctx.R2);
            Write32(ctx.R1 + 0x4, ctx.R0);
            uint _t_24 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(_t_24, ((_t_24 & 0x1u) != 0u));
            if ((_t_24 & ~1u) != _origReturn)
            {
                // No address in this function can receive a jump, so any target from 0x03801a72 to
                // 0x03801a79 throws.
                if ((_t_24 & ~1u) >= 0x03801a72 && (_t_24 & ~1u) <= 0x03801a79)
                {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801A70", 0x03801a78, _t_24);
                }
                uint _tgt = ctx.R14;
                Recomp.IndirectJump(ctx, _t_24);
                Recomp.TailJump(ctx, _tgt, _origReturn);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020) | ((int)(((ctx.R14 & 0x1) << 5)) & 0x000000ff)), 0x000000ff);
            return;
        }

        /// <summary>
        /// When the word at offset 4 of the pointer read from 0x03801aa0 equals R0, it sets that
        /// word to 5 and clears offset 0. It then calls FUN_038019DC with R0 loaded from the word
        /// at 0x03801aa4; otherwise it returns straight away through the two-word frame.
        /// </summary>
        public static void FUN_03801A80(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03801A80);
            uint _origReturn = unchecked(ctx.R14 & ~1u);
            // Dispatch into the block containing the requested PC.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x03801a98)) { goto resume_LAB_03801a98; }
            }
            Cycles += 14;
            Recomp.NoteBlock(ctx, 0x03801A80);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x03801A80); }
            // Pushes R3 and R14. The epilogue pops the first into R3 and then overwrites it with
            // the second, so the saved R3 is not restored.
            uint _t_25 = ctx.R13;
            uint _t_26 = _t_25 - 0x8;
            Write32(_t_26, ctx.R3);
            Write32(_t_26 + 0x4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(_t_26, 0x2);
            ctx.R13 = _t_25 - 0x8;
            // R1 is a pointer loaded from the word at 0x03801aa0; only its offsets 0 and 4 are
            // used.
            ctx.R1 = Word(0x03801aa0);
            ctx.R2 = Word(ctx.R1 + 0x4);

            {
                uint _op0 = ctx.R2;
                uint _op1 = ctx.R0;
                uint _r = unchecked(_op0 - _op1);
                ctx.N = (_r >> 31) != 0;
                ctx.Z = _r == 0;
                ctx.C = _op0 >= _op1;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _r)) >> 31) != 0;
            }
            // A mismatch skips the writes and the call, going straight to the epilogue.
            if (!ctx.Z)   /* bne 0x03801a98 */
            {
                Cycles += 4;
                goto resume_LAB_03801a98;
            }
            Cycles += 16;
            ctx.R0 = 0x5;
            // 5 is written at offset 4 before offset 0 is cleared, and R0 is then reused for the
            // argument to FUN_038019DC.
            Write32(ctx.R1 + 0x4, ctx.R0);
            ctx.R0 = 0x0;
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Write32(ctx.R1, ctx.R0);
            ctx.R0 = Word(0x03801aa4);
            Cycles += 4;
            ctx.R14 = 0x03801a99;
            Recomp.PushActiveCall(0x03801a98);
            Funcs.FUN_038019DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801a98)) { return; }


        resume_LAB_03801a98:
            uint _t_34;
            // The first pop is discarded and the second yields the return target. A target of
            // 0x03801a98 pops again, and one from 0x03801a82 to 0x03801a9d throws.
            while (true)
            {
                Cycles += 10;
                uint _t_29 = ctx.R13;
                uint _t_30 = _t_29;
                ctx.R3 = Read32(_t_30);
                ctx.R13 = _t_29 + 0x4;
                uint _t_31 = ctx.R13;
                uint _t_32 = _t_31;
                ctx.R3 = Read32(_t_32);
                ctx.R13 = _t_31 + 0x4;
                _t_34 = ctx.R3;
                Cycles += CPUTiming.JumpCycles(_t_34, ((_t_34 & 0x1u) != 0u));
                if ((_t_34 & ~1u) != _origReturn)
                {
                    if ((_t_34 & ~1u) == 0x03801a98) { continue; }
                    if ((_t_34 & ~1u) >= 0x03801a82 && (_t_34 & ~1u) <= 0x03801a9d)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801A80", 0x03801a9c, _t_34);
                    }
                    uint _tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _t_34);
                    Recomp.TailJump(ctx, _tgt, _origReturn);
                }
                break;
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020) | ((int)(((_t_34 & 0x1) << 5)) & 0x000000ff)), 0x000000ff);
            return;
        }
    }

}
