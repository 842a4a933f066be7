/*
 * Computes the signed 64-bit remainder of r0:r1 divided by r2:r3 (low word in the lower register)
 * and returns it in r0:r1 with the dividend's sign. It works by stepping an ARM9 routine's
 * instructions against the registers in RecompContext and the emulated Memory. When both operands
 * fit in signed 32 bits, the work goes to FUN_020185E8, and r0 becomes the r1 that FUN_020185E8
 * leaves, sign-extended. Otherwise both operands are made non-negative, shifted left until their
 * top bits line up, and divided one bit at a time by non-restoring shift-and-subtract, after which
 * the remainder is shifted back down. Every block charges Scheduler.Cycles through CPUTiming, and
 * loop heads give pending events a chance to run mid-loop. Each exit pops the saved registers and
 * either returns to the caller or dispatches the popped r14.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.Shifter;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are the dividend r0:r1, the divisor r2:r3 and the return address r14; the result
        /// is left in r0:r1. Registers r4–r7, r11, r12 and r14 are reloaded by the pop at each
        /// exit, but not on the early unwinding return after the call to FUN_020185E8.
        /// </summary>
        public static void FUN_020183C0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020183C0u);
            // Bit 0 is cleared so that a popped r14 can be compared by address alone, whatever its
            // Thumb bit; every exit compares against this value to choose between a plain return
            // and a jump.
            uint _return_addr_ = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the first TakePendingResume that matches sends control
            // straight to its label and skips the push below. The later pop then reads the frame
            // that the earlier run pushed.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020183E0u)) goto L_020183E0;
                if (Recomp.TakePendingResume(0x020183F0u)) goto L_020183F0;
                if (Recomp.TakePendingResume(0x02018410u)) goto L_02018410;
                if (Recomp.TakePendingResume(0x02018424u)) goto L_02018424;
                if (Recomp.TakePendingResume(0x02018434u)) goto L_02018434;
                if (Recomp.TakePendingResume(0x02018444u)) goto L_02018444;
                if (Recomp.TakePendingResume(0x0201845Cu)) goto L_0201845C;
                if (Recomp.TakePendingResume(0x02018470u)) goto L_02018470;
                if (Recomp.TakePendingResume(0x02018478u)) goto L_02018478;
                if (Recomp.TakePendingResume(0x02018490u)) goto L_02018490;
                if (Recomp.TakePendingResume(0x020184A0u)) goto L_020184A0;
                if (Recomp.TakePendingResume(0x020184B8u)) goto L_020184B8;
                if (Recomp.TakePendingResume(0x020184D4u)) goto L_020184D4;
                if (Recomp.TakePendingResume(0x02018508u)) goto L_02018508;
                if (Recomp.TakePendingResume(0x02018510u)) goto L_02018510;
                if (Recomp.TakePendingResume(0x02018548u)) goto L_02018548;
                if (Recomp.TakePendingResume(0x02018558u)) goto L_02018558;
                if (Recomp.TakePendingResume(0x02018568u)) goto L_02018568;
                if (Recomp.TakePendingResume(0x0201856Cu)) goto L_0201856C;
            }
            // push {r4-r7, r11, r12, r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020183C0, 4, false);
            // Block heads record the block and call HandleEvents only once Cycles has reached
            // NextEvent, so event handling can happen between any two of these blocks.
            Recomp.NoteBlock(ctx, 0x020183C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020183C0);
            {
                // Stores r4–r7, r11, r12 and r14 in ascending order from r13−28, the layout a
                // full-descending push produces, and moves r13 only after all seven writes.
                // SequentialSaving then takes back the cycles saved by a sequential seven-word
                // burst.
                uint _sp_rewrite_ = ctx.R13;
                uint _sp_tmp_ = _sp_rewrite_ - (uint)(7 * 4);
                Memory.Write32(_sp_tmp_, ctx.R4);
                Memory.Write32(_sp_tmp_ + 4, ctx.R5);
                Memory.Write32(_sp_tmp_ + 8, ctx.R6);
                Memory.Write32(_sp_tmp_ + 12, ctx.R7);
                Memory.Write32(_sp_tmp_ + 16, ctx.R11);
                Memory.Write32(_sp_tmp_ + 20, ctx.R12);
                Memory.Write32(_sp_tmp_ + 24, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_tmp_, 7, true);
                ctx.R13 = _sp_rewrite_ - (uint)(7 * 4);
            }
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // orr r4, r4, #1
            ctx.R4 |= 1u;
            // r4 now holds the dividend's high word with bit 0 forced to 1. Its sign decides the
            // sign of the result at L_02018548 and L_0201856C, and bit 0 selects the remainder
            // over the quotient at L_02018410 and L_02018510. Nothing writes r4 before those
            // tests, so from this entry the remainder branch is always the one taken.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020183E0, false);
        L_020183E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020183E0, 2, false);
            // orrs r5, r3, r2
            {
                // Z set means the whole 64-bit divisor is zero.
                uint _or_res_ = ctx.R3 | ctx.R2;
                ctx.N = (int)_or_res_ < 0;
                ctx.Z = _or_res_ == 0;
                ctx.R5 = _or_res_;
            }
            // A nonzero divisor continues. A zero divisor falls through to the pop and returns
            // with r0:r1 still holding the dividend, since neither register has been written.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020183F0, false);
                goto L_020183F0;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020183E0, 2, false);
            // pop {r4-r7, r11, r12, r14}
            {
                // Reloads the seven registers in push order and releases the 28-byte frame.
                uint _sp_0 = ctx.R13;
                uint _sp_1 = _sp_0;
                ctx.R4 = Memory.Read32(_sp_1);
                ctx.R5 = Memory.Read32(_sp_1 + 4);
                ctx.R6 = Memory.Read32(_sp_1 + 8);
                ctx.R7 = Memory.Read32(_sp_1 + 12);
                ctx.R11 = Memory.Read32(_sp_1 + 16);
                ctx.R12 = Memory.Read32(_sp_1 + 20);
                ctx.R14 = Memory.Read32(_sp_1 + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_1, 7, false);
                ctx.R13 = _sp_0 + (uint)(7 * 4);
            }
            {
                uint _jump_target_ = ctx.R14;
                // JumpCycles is told whether bit 0 of the target is set, that is, whether it is a
                // Thumb address.
                Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target_, (_jump_target_ & 1) != 0);
                // A target equal to the entry link address is an ordinary return; any other
                // address is treated as a jump.
                if ((_jump_target_ & 0xFFFFFFFE) != _return_addr_)
                {
                    // Targets that name a label inside this routine continue locally without
                    // leaving the method.
                    switch (_jump_target_ & 0xFFFFFFFE)
                    {
                    case 0x020183E0u:
                        goto L_020183E0;
                    case 0x020183F0u:
                        goto L_020183F0;
                    case 0x02018424u:
                        goto L_02018424;
                    case 0x02018434u:
                        goto L_02018434;
                    case 0x02018444u:
                        goto L_02018444;
                    case 0x0201845Cu:
                        goto L_0201845C;
                    case 0x02018470u:
                        goto L_02018470;
                    case 0x02018478u:
                        goto L_02018478;
                    case 0x02018490u:
                        goto L_02018490;
                    case 0x020184A0u:
                        goto L_020184A0;
                    case 0x020184B8u:
                        goto L_020184B8;
                    case 0x020184D4u:
                        goto L_020184D4;
                    case 0x02018508u:
                        goto L_02018508;
                    case 0x02018510u:
                        goto L_02018510;
                    case 0x02018548u:
                        goto L_02018548;
                    case 0x02018558u:
                        goto L_02018558;
                    case 0x02018568u:
                        goto L_02018568;
                    case 0x0201856Cu:
                        goto L_0201856C;
                    }
                    // The unsigned subtraction turns this into one range test, 0x020183C2 ≤ target
                    // < 0x02018580; addresses below the start wrap to huge values and fail it. For
                    // example, 0x02018400 gives 0x3E, which is in range but has no label, so it
                    // throws and names the jumping instruction.
                    if ((_jump_target_ & 0xFFFFFFFE) - 0x020183C2u < 0x1BEu)
                        throw Recomp.JumpError("FUN_020183C0", 0x020183ECu, _jump_target_);
                    // A target outside the routine runs through IndirectJump, and TailJump is then
                    // given the popped link and this call's return address.
                    uint _link_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _jump_target_);
                    Recomp.TailJump(ctx, _link_, _return_addr_);
                }
            }
            // Copies bit 0 of r14 into CPSR bit 5, the Thumb state flag, so the caller resumes in
            // the instruction set its link names.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
        L_020183F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020183E0, 4, false) + CPUTiming.FetchCycles(0x02018400, 2, false);
            // r5 = r1 plus r0's sign bit is zero exactly when the dividend fits in signed 32 bits:
            // either r1 = 0 with r0 < 2^31, or r1 = 0xFFFFFFFF with r0's top bit set, where
            // 0xFFFFFFFF + 1 wraps to 0. For example, −5 is 0xFFFFFFFF:0xFFFFFFFB and gives 0. r6
            // does the same for the divisor.
            ctx.R5 = ctx.R0 >> 31;
            ctx.R5 += ctx.R1;
            ctx.R6 = ctx.R2 >> 31;
            ctx.R6 += ctx.R3;
            // orrs r6, r5, r6
            {
                uint _or_res_ = ctx.R5 | ctx.R6;
                ctx.N = (int)_or_res_ < 0;
                ctx.Z = _or_res_ == 0;
                ctx.R6 = _or_res_;
            }
            // If either operand needs more than 32 bits, the 64-bit path at L_02018424 is taken.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018424, false);
                goto L_02018424;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018400, 2, false);
            // mov r1, r2
            ctx.R1 = ctx.R2;
            // Both operands fit: r0 keeps the dividend's low word and r1 receives the divisor's
            // low word for the call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
            // r14 holds the resume address while PushActiveCall and PopActiveCall bracket the
            // call. If the call leaves the runtime unwinding and this frame cannot resume at
            // 0x02018410, the method returns at once without popping its frame.
            ctx.R14 = 0x02018410;
            Recomp.PushActiveCall(0x02018410);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02018410)) return;
        L_02018410:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018400, 4, false) + CPUTiming.FetchCycles(0x02018420, 1, false);
            // ands r4, r4, #1
            {
                // r4 bit 0 was forced to 1 at entry, so Z is clear here and the movne below copies
                // the callee's r1 into r0.
                uint _and_res_ = ctx.R4 & 1u;
                ctx.N = (int)_and_res_ < 0;
                ctx.Z = _and_res_ == 0;
                ctx.R4 = _and_res_;
            }
            // movne r0, r1
            if (!ctx.Z)
                ctx.R0 = ctx.R1;
            // Sign-extends the 32-bit result into r1 to form the 64-bit return value; for example,
            // r0 = 0xFFFFFFFE gives r1 = 0xFFFFFFFF.
            ctx.R1 = (uint)((int)ctx.R0 >> 31);
            // pop {r4-r7, r11, r12, r14}
            {
                uint _sp_0 = ctx.R13;
                uint _sp_1 = _sp_0;
                ctx.R4 = Memory.Read32(_sp_1);
                ctx.R5 = Memory.Read32(_sp_1 + 4);
                ctx.R6 = Memory.Read32(_sp_1 + 8);
                ctx.R7 = Memory.Read32(_sp_1 + 12);
                ctx.R11 = Memory.Read32(_sp_1 + 16);
                ctx.R12 = Memory.Read32(_sp_1 + 20);
                ctx.R14 = Memory.Read32(_sp_1 + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_1, 7, false);
                ctx.R13 = _sp_0 + (uint)(7 * 4);
            }
            {
                // This is the same return dispatch as the divisor-zero exit; an in-range target
                // with no label reports 0x02018420.
                uint _jump_target_ = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target_, (_jump_target_ & 1) != 0);
                if ((_jump_target_ & 0xFFFFFFFE) != _return_addr_)
                {
                    switch (_jump_target_ & 0xFFFFFFFE)
                    {
                    case 0x020183E0u:
                        goto L_020183E0;
                    case 0x020183F0u:
                        goto L_020183F0;
                    case 0x02018424u:
                        goto L_02018424;
                    case 0x02018434u:
                        goto L_02018434;
                    case 0x02018444u:
                        goto L_02018444;
                    case 0x0201845Cu:
                        goto L_0201845C;
                    case 0x02018470u:
                        goto L_02018470;
                    case 0x02018478u:
                        goto L_02018478;
                    case 0x02018490u:
                        goto L_02018490;
                    case 0x020184A0u:
                        goto L_020184A0;
                    case 0x020184B8u:
                        goto L_020184B8;
                    case 0x020184D4u:
                        goto L_020184D4;
                    case 0x02018508u:
                        goto L_02018508;
                    case 0x02018510u:
                        goto L_02018510;
                    case 0x02018548u:
                        goto L_02018548;
                    case 0x02018558u:
                        goto L_02018558;
                    case 0x02018568u:
                        goto L_02018568;
                    case 0x0201856Cu:
                        goto L_0201856C;
                    }
                    if ((_jump_target_ & 0xFFFFFFFE) - 0x020183C2u < 0x1BEu)
                        throw Recomp.JumpError("FUN_020183C0", 0x02018420u, _jump_target_);
                    uint _link_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _jump_target_);
                    Recomp.TailJump(ctx, _link_, _return_addr_);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
        L_02018424:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018420, 2, false);
            // cmp r1, #0
            {
                // A cmp with #0 cannot overflow, so V is 0 and the GE test below just checks that
                // the dividend's high word is non-negative.
                uint _rn = ctx.R1;
                uint _rm = 0u;
                uint _alu_res_ = _rn - _rm;
                ctx.N = (int)_alu_res_ < 0;
                ctx.V = (int)((_rn ^ _rm) & (_rn ^ _alu_res_)) < 0;
            }
            // A non-negative dividend skips the negation.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018434, false);
                goto L_02018434;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018420, 2, false);
            // rsbs r0, r0, #0
            {
                // This is a 64-bit negate of r0:r1: C is clear whenever r0 ≠ 0, and that borrow
                // feeds the reverse subtract of the high word. For example, 0xFFFFFFFF:0xFFFFFFFB
                // becomes 0:5. The value −2^63 (0x80000000:0) comes back unchanged with its top
                // bit still set, which the later top-bit tests allow for.
                uint _rn = 0u;
                uint _rm = ctx.R0;
                uint _alu_res_ = _rn - _rm;
                ctx.C = _rn >= _rm;
                ctx.R0 = _alu_res_;
            }
            // rsc r1, r1, #0
            ctx.R1 = 0u - ctx.R1 - (uint)(!ctx.C ? 1 : 0);
        L_02018434:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018420, 2, false);
            // cmp r3, #0
            {
                // Applies the same sign test and 64-bit negate to the divisor, so from L_02018444
                // on both operands are magnitudes.
                uint _rn = ctx.R3;
                uint _rm = 0u;
                uint _alu_res_ = _rn - _rm;
                ctx.N = (int)_alu_res_ < 0;
                ctx.V = (int)((_rn ^ _rm) & (_rn ^ _alu_res_)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018444, false);
                goto L_02018444;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018420, 1, false) + CPUTiming.FetchCycles(0x02018440, 1, false);
            // rsbs r2, r2, #0
            {
                uint _rn = 0u;
                uint _rm = ctx.R2;
                uint _alu_res_ = _rn - _rm;
                ctx.C = _rn >= _rm;
                ctx.R2 = _alu_res_;
            }
            // rsc r3, r3, #0
            ctx.R3 = 0u - ctx.R3 - (uint)(!ctx.C ? 1 : 0);
        L_02018444:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018440, 2, false);
            // orrs r5, r1, r0
            {
                // Only Z is updated. A zero dividend jumps to L_02018568, which returns 0:0.
                uint _or_res_ = ctx.R1 | ctx.R0;
                ctx.Z = _or_res_ == 0;
                ctx.R5 = _or_res_;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018568, false);
                goto L_02018568;
            }
            // r5 will count the left shifts applied to the divisor, and r6 starts at 1. After
            // normalising, r6 = r5 + 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018440, 4, false);
            // mov r5, #0
            ctx.R5 = 0u;
            // mov r6, #1
            ctx.R6 = 1u;
            // tst r3, r3
            ctx.N = (int)ctx.R3 < 0;
            // A divisor whose top bit is already set needs no shifting, and after the negation
            // only −2^63 can have it set. In that case r5 stays 0 and r6 stays 1.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018470, false);
                goto L_02018470;
            }
        // Normalises the divisor by shifting r2:r3 left one bit per pass and counting the passes
        // in r5, until bit 63 (r3's sign) is set. For example, divisor 3 takes 62 passes, ending
        // with r3 = 0xC0000000, r5 = 62 and then r6 = 63.
        L_0201845C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018440, 1, false) + CPUTiming.FetchCycles(0x02018460, 3, false);
            Recomp.NoteBlock(ctx, 0x0201845C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201845C);
            // add r5, r5, #1
            ctx.R5 += 1u;
            // adds r2, r2, r2
            {
                uint _rn = ctx.R2;
                uint _rm = ctx.R2;
                uint _alu_res_ = _rn + _rm;
                // The carry out of the low word is the bit that the adcs below moves into the high
                // word.
                ctx.C = _alu_res_ < _rn;
                ctx.R2 = _alu_res_;
            }
            // adcs r3, r3, r3
            {
                uint _alu_res_ = ctx.R3 + ctx.R3 + (uint)(ctx.C ? 1 : 0);
                ctx.N = (int)_alu_res_ < 0;
                ctx.R3 = _alu_res_;
            }
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201845C, false);
                goto L_0201845C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018460, 1, false);
            // add r6, r6, r5
            ctx.R6 += ctx.R5;
        // A dividend with its top bit already set (only −2^63) skips its normalisation and keeps
        // the full r6.
        L_02018470:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018460, 2, false);
            // cmp r1, #0
            {
                uint _rn = ctx.R1;
                uint _rm = 0u;
                uint _alu_res_ = _rn - _rm;
                ctx.N = (int)_alu_res_ < 0;
                ctx.V = (int)((_rn ^ _rm) & (_rn ^ _alu_res_)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018490, false);
                goto L_02018490;
            }
        // Normalises the dividend the same way, but each shift uses up one count of r6, and the
        // loop stops when r6 reaches 1, so the dividend is never shifted past the divisor's
        // alignment. r6 ends as the number of quotient bits to produce. For example, dividend 10
        // needs 60 shifts, so with divisor 3, r6 drops from 63 to 3; dividend 1 with divisor 3
        // stops after 62 shifts at r6 = 1.
        L_02018478:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018460, 2, false);
            Recomp.NoteBlock(ctx, 0x02018478);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02018478);
            // cmp r6, #1
            {
                uint _alu_res_ = ctx.R6 - 1u;
                ctx.Z = _alu_res_ == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018490, false);
                goto L_02018490;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018480, 4, false);
            // sub r6, r6, #1
            ctx.R6 -= 1u;
            // adds r0, r0, r0
            {
                uint _rn = ctx.R0;
                uint _rm = ctx.R0;
                uint _alu_res_ = _rn + _rm;
                ctx.C = _alu_res_ < _rn;
                ctx.R0 = _alu_res_;
            }
            // adcs r1, r1, r1
            {
                uint _alu_res_ = ctx.R1 + ctx.R1 + (uint)(ctx.C ? 1 : 0);
                ctx.N = (int)_alu_res_ < 0;
                ctx.R1 = _alu_res_;
            }
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018478, false);
                goto L_02018478;
            }
        // r7 sits above r1, making r7:r1:r0 a signed 65-bit partial remainder, and r11:r12 gathers
        // the quotient with r11 as the high word. The first subtraction is entered directly at
        // L_020184B8.
        L_02018490:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018480, 4, false);
            // mov r7, #0
            ctx.R7 = 0u;
            // mov r12, #0
            ctx.R12 = 0u;
            // mov r11, #0
            ctx.R11 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020184B8, false);
            goto L_020184B8;
        // The partial remainder is non-negative, so a 1 quotient bit is recorded. If bits remain,
        // r7:r1:r0 is doubled and the divisor is subtracted again.
        L_020184A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020184A0, 3, false);
            Recomp.NoteBlock(ctx, 0x020184A0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020184A0);
            // orr r12, r12, #1
            ctx.R12 |= 1u;
            // subs r6, r6, #1
            {
                uint _rn = ctx.R6;
                uint _rm = 1u;
                uint _alu_res_ = _rn - _rm;
                ctx.Z = _alu_res_ == 0;
                ctx.R6 = _alu_res_;
            }
            // When r6 reaches zero the last bit is done, and r0:r1 already holds a non-negative,
            // still-scaled remainder.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018510, false);
                goto L_02018510;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020184A0, 3, false);
            // adds r0, r0, r0
            {
                uint _rn = ctx.R0;
                uint _rm = ctx.R0;
                uint _alu_res_ = _rn + _rm;
                ctx.C = _alu_res_ < _rn;
                ctx.R0 = _alu_res_;
            }
            // adcs r1, r1, r1
            {
                uint _rn = ctx.R1;
                uint _rm = ctx.R1;
                // The carry chain from r0 to r1 to r7 shifts the whole 65-bit remainder left by
                // one bit.
                uint _carry_ = (uint)(ctx.C ? 1 : 0);
                uint _alu_res_ = _rn + _rm + _carry_;
                ctx.C = (ulong)_rn + (ulong)_rm + _carry_ > 0xFFFFFFFF;
                ctx.R1 = _alu_res_;
            }
            // adc r7, r7, r7
            ctx.R7 = ctx.R7 + ctx.R7 + (uint)(ctx.C ? 1 : 0);
        // Subtracts the aligned divisor from r7:r1:r0. A borrow out of r1 lowers r7 by one, so r7
        // goes negative when the divisor did not fit. The quotient is then shifted left, and r7's
        // sign picks the next block.
        L_020184B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020184A0, 2, false) + CPUTiming.FetchCycles(0x020184C0, 5, false);
            // subs r0, r0, r2
            {
                uint _rn = ctx.R0;
                uint _rm = ctx.R2;
                uint _alu_res_ = _rn - _rm;
                ctx.C = _rn >= _rm;
                ctx.R0 = _alu_res_;
            }
            // sbcs r1, r1, r3
            {
                uint _rn = ctx.R1;
                uint _rm = ctx.R3;
                uint _rm_val2_ = (uint)(!ctx.C ? 1 : 0);
                uint _alu_res_ = _rn - _rm - _rm_val2_;
                ctx.C = (ulong)_rn >= (ulong)_rm + (ulong)_rm_val2_;
                ctx.R1 = _alu_res_;
            }
            // sbc r7, r7, #0
            ctx.R7 = ctx.R7 - (uint)(!ctx.C ? 1 : 0);
            // adds r12, r12, r12
            {
                uint _rn = ctx.R12;
                uint _rm = ctx.R12;
                uint _alu_res_ = _rn + _rm;
                ctx.C = _alu_res_ < _rn;
                ctx.R12 = _alu_res_;
            }
            // adc r11, r11, r11
            ctx.R11 = ctx.R11 + ctx.R11 + (uint)(ctx.C ? 1 : 0);
            // cmp r7, #0
            {
                uint _rn = ctx.R7;
                uint _rm = 0u;
                uint _alu_res_ = _rn - _rm;
                ctx.N = (int)_alu_res_ < 0;
                ctx.V = (int)((_rn ^ _rm) & (_rn ^ _alu_res_)) < 0;
            }
            // r7 ≥ 0 (V is 0 for cmp #0) means the subtraction fit, so control goes to set the
            // quotient bit.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020184A0, false);
                goto L_020184A0;
            }
        // Handles a negative partial remainder: the quotient bit just shifted in stays 0, and the
        // divisor is added rather than the value being restored.
        L_020184D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020184C0, 2, false);
            Recomp.NoteBlock(ctx, 0x020184D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020184D4);
            // subs r6, r6, #1
            {
                uint _rn = ctx.R6;
                uint _rm = 1u;
                uint _alu_res_ = _rn - _rm;
                ctx.Z = _alu_res_ == 0;
                ctx.R6 = _alu_res_;
            }
            // If this was the last bit, L_02018508 adds the divisor back once so the remainder
            // ends non-negative.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018508, false);
                goto L_02018508;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020184C0, 1, false) + CPUTiming.FetchCycles(0x020184E0, 8, false) + CPUTiming.FetchCycles(0x02018500, 1, false);
            // adds r0, r0, r0
            {
                uint _rn = ctx.R0;
                uint _rm = ctx.R0;
                uint _alu_res_ = _rn + _rm;
                ctx.C = _alu_res_ < _rn;
                ctx.R0 = _alu_res_;
            }
            // adcs r1, r1, r1
            {
                uint _rn = ctx.R1;
                uint _rm = ctx.R1;
                uint _carry_ = (uint)(ctx.C ? 1 : 0);
                uint _alu_res_ = _rn + _rm + _carry_;
                ctx.C = (ulong)_rn + (ulong)_rm + _carry_ > 0xFFFFFFFF;
                ctx.R1 = _alu_res_;
            }
            // adc r7, r7, r7
            ctx.R7 = ctx.R7 + ctx.R7 + (uint)(ctx.C ? 1 : 0);
            // adds r0, r0, r2
            {
                // Adding after the shift is the non-restoring step. For negative R = R' − D,
                // restoring first would give (R + D)·2 − D, which equals 2R + D, the value this
                // shift-then-add computes.
                uint _rn = ctx.R0;
                uint _rm = ctx.R2;
                uint _alu_res_ = _rn + _rm;
                ctx.C = _alu_res_ < _rn;
                ctx.R0 = _alu_res_;
            }
            // adcs r1, r1, r3
            {
                uint _rn = ctx.R1;
                uint _rm = ctx.R3;
                uint _carry_ = (uint)(ctx.C ? 1 : 0);
                uint _alu_res_ = _rn + _rm + _carry_;
                ctx.C = (ulong)_rn + (ulong)_rm + _carry_ > 0xFFFFFFFF;
                ctx.R1 = _alu_res_;
            }
            // adc r7, r7, #0
            ctx.R7 = ctx.R7 + (uint)(ctx.C ? 1 : 0);
            // adds r12, r12, r12
            {
                uint _rn = ctx.R12;
                uint _rm = ctx.R12;
                uint _alu_res_ = _rn + _rm;
                ctx.C = _alu_res_ < _rn;
                ctx.R12 = _alu_res_;
            }
            // adc r11, r11, r11
            ctx.R11 = ctx.R11 + ctx.R11 + (uint)(ctx.C ? 1 : 0);
            // cmp r7, #0
            {
                uint _rn = ctx.R7;
                uint _rm = 0u;
                uint _alu_res_ = _rn - _rm;
                ctx.N = (int)_alu_res_ < 0;
                ctx.V = (int)((_rn ^ _rm) & (_rn ^ _alu_res_)) < 0;
            }
            // A non-negative result records a 1 bit through L_020184A0; otherwise the loop repeats
            // with another 0 bit.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020184A0, false);
                goto L_020184A0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018500, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020184D4, false);
            goto L_020184D4;
        L_02018508:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018500, 2, false);
            // adds r0, r0, r2
            {
                // Brings the last negative partial remainder back up to its non-negative value in
                // r0:r1; r7 is not needed after this.
                uint _rn = ctx.R0;
                uint _rm = ctx.R2;
                uint _alu_res_ = _rn + _rm;
                ctx.C = _alu_res_ < _rn;
                ctx.R0 = _alu_res_;
            }
            // adc r1, r1, r3
            ctx.R1 = ctx.R1 + ctx.R3 + (uint)(ctx.C ? 1 : 0);
        // For 10 by 3, the three steps leave quotient 3 in r11:r12 and remainder 1<<62 in r0:r1,
        // still scaled by the divisor's 62-bit shift.
        L_02018510:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018500, 4, false);
            // ands r7, r4, #1
            {
                // With r4 bit 0 clear, the quotient r12:r11 becomes the result. With it set, as
                // from this entry, the remainder is kept and shifted back down by r5.
                uint _and_res_ = ctx.R4 & 1u;
                ctx.Z = _and_res_ == 0;
                ctx.R7 = _and_res_;
            }
            // moveq r0, r12
            if (ctx.Z)
                ctx.R0 = ctx.R12;
            // moveq r1, r11
            if (ctx.Z)
                ctx.R1 = ctx.R11;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018548, false);
                goto L_02018548;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018520, 3, false);
            // subs r7, r5, #32
            {
                // For r5 ≥ 32 only r1 reaches r0, and L_0201856C then clears r1. For example, with
                // r5 = 62 and r1 = 0x40000000, r7 = 30 and r0 = 1.
                uint _rn = ctx.R5;
                uint _rm = 32u;
                uint _alu_res_ = _rn - _rm;
                ctx.N = (int)_alu_res_ < 0;
                ctx.V = (int)((_rn ^ _rm) & (_rn ^ _alu_res_)) < 0;
                ctx.R7 = _alu_res_;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles++;
                // lsrpl r0, r1, r7
                ctx.R0 = LSR(ctx.R1, ctx.R7 & 0xFFu);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201856C, false);
                goto L_0201856C;
            }
            // For r5 < 32, this is a two-word right shift by r5, with r1's low bits moved into the
            // top of r0 by 32 − r5.
            Scheduler.Cycles += 3 + CPUTiming.FetchCycles(0x02018520, 5, false);
            // rsb r7, r5, #32
            ctx.R7 = 32u - ctx.R5;
            // lsr r0, r0, r5
            ctx.R0 = LSR(ctx.R0, ctx.R5 & 0xFFu);
            // orr r0, r0, r1, lsl r7
            ctx.R0 |= LSL(ctx.R1, ctx.R7 & 0xFFu);
            // lsr r1, r1, r5
            ctx.R1 = LSR(ctx.R1, ctx.R5 & 0xFFu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018548, false);
        L_02018548:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018540, 2, false);
            // cmp r4, #0
            {
                // The result's sign follows r4, the dividend's high word at entry. A negative r4
                // (LT, since V is 0) sends the result to L_02018558 to be negated.
                uint _rn = ctx.R4;
                uint _rm = 0u;
                uint _alu_res_ = _rn - _rm;
                ctx.N = (int)_alu_res_ < 0;
                ctx.Z = _alu_res_ == 0;
                ctx.C = _rn >= _rm;
                ctx.V = (int)((_rn ^ _rm) & (_rn ^ _alu_res_)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018558, false);
                goto L_02018558;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018540, 2, false);
            // pop {r4-r7, r11, r12, r14}
            {
                uint _sp_0 = ctx.R13;
                uint _sp_1 = _sp_0;
                ctx.R4 = Memory.Read32(_sp_1);
                ctx.R5 = Memory.Read32(_sp_1 + 4);
                ctx.R6 = Memory.Read32(_sp_1 + 8);
                ctx.R7 = Memory.Read32(_sp_1 + 12);
                ctx.R11 = Memory.Read32(_sp_1 + 16);
                ctx.R12 = Memory.Read32(_sp_1 + 20);
                ctx.R14 = Memory.Read32(_sp_1 + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_1, 7, false);
                ctx.R13 = _sp_0 + (uint)(7 * 4);
            }
            {
                // This is the same return dispatch; an in-range target with no label reports
                // 0x02018554.
                uint _jump_target_ = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target_, (_jump_target_ & 1) != 0);
                if ((_jump_target_ & 0xFFFFFFFE) != _return_addr_)
                {
                    switch (_jump_target_ & 0xFFFFFFFE)
                    {
                    case 0x020183E0u:
                        goto L_020183E0;
                    case 0x020183F0u:
                        goto L_020183F0;
                    case 0x02018424u:
                        goto L_02018424;
                    case 0x02018434u:
                        goto L_02018434;
                    case 0x02018444u:
                        goto L_02018444;
                    case 0x0201845Cu:
                        goto L_0201845C;
                    case 0x02018470u:
                        goto L_02018470;
                    case 0x02018478u:
                        goto L_02018478;
                    case 0x02018490u:
                        goto L_02018490;
                    case 0x020184A0u:
                        goto L_020184A0;
                    case 0x020184B8u:
                        goto L_020184B8;
                    case 0x020184D4u:
                        goto L_020184D4;
                    case 0x02018508u:
                        goto L_02018508;
                    case 0x02018510u:
                        goto L_02018510;
                    case 0x02018548u:
                        goto L_02018548;
                    case 0x02018558u:
                        goto L_02018558;
                    case 0x02018568u:
                        goto L_02018568;
                    case 0x0201856Cu:
                        goto L_0201856C;
                    }
                    if ((_jump_target_ & 0xFFFFFFFE) - 0x020183C2u < 0x1BEu)
                        throw Recomp.JumpError("FUN_020183C0", 0x02018554u, _jump_target_);
                    uint _link_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _jump_target_);
                    Recomp.TailJump(ctx, _link_, _return_addr_);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
        // Negates r0:r1 with the same rsbs/rsc pair used earlier on the operands, then pops and
        // returns.
        L_02018558:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018540, 2, false) + CPUTiming.FetchCycles(0x02018560, 2, false);
            Recomp.NoteBlock(ctx, 0x02018558);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02018558);
            // rsbs r0, r0, #0
            {
                uint _rn = 0u;
                uint _rm = ctx.R0;
                uint _alu_res_ = _rn - _rm;
                ctx.N = (int)_alu_res_ < 0;
                ctx.Z = _alu_res_ == 0;
                ctx.C = _rn >= _rm;
                ctx.V = (int)((_rn ^ _rm) & (_rn ^ _alu_res_)) < 0;
                ctx.R0 = _alu_res_;
            }
            // rsc r1, r1, #0
            ctx.R1 = 0u - ctx.R1 - (uint)(!ctx.C ? 1 : 0);
            // pop {r4-r7, r11, r12, r14}
            {
                uint _sp_0 = ctx.R13;
                uint _sp_1 = _sp_0;
                ctx.R4 = Memory.Read32(_sp_1);
                ctx.R5 = Memory.Read32(_sp_1 + 4);
                ctx.R6 = Memory.Read32(_sp_1 + 8);
                ctx.R7 = Memory.Read32(_sp_1 + 12);
                ctx.R11 = Memory.Read32(_sp_1 + 16);
                ctx.R12 = Memory.Read32(_sp_1 + 20);
                ctx.R14 = Memory.Read32(_sp_1 + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_1, 7, false);
                ctx.R13 = _sp_0 + (uint)(7 * 4);
            }
            {
                // This is the same return dispatch; an in-range target with no label reports
                // 0x02018564.
                uint _jump_target_ = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target_, (_jump_target_ & 1) != 0);
                if ((_jump_target_ & 0xFFFFFFFE) != _return_addr_)
                {
                    switch (_jump_target_ & 0xFFFFFFFE)
                    {
                    case 0x020183E0u:
                        goto L_020183E0;
                    case 0x020183F0u:
                        goto L_020183F0;
                    case 0x02018424u:
                        goto L_02018424;
                    case 0x02018434u:
                        goto L_02018434;
                    case 0x02018444u:
                        goto L_02018444;
                    case 0x0201845Cu:
                        goto L_0201845C;
                    case 0x02018470u:
                        goto L_02018470;
                    case 0x02018478u:
                        goto L_02018478;
                    case 0x02018490u:
                        goto L_02018490;
                    case 0x020184A0u:
                        goto L_020184A0;
                    case 0x020184B8u:
                        goto L_020184B8;
                    case 0x020184D4u:
                        goto L_020184D4;
                    case 0x02018508u:
                        goto L_02018508;
                    case 0x02018510u:
                        goto L_02018510;
                    case 0x02018548u:
                        goto L_02018548;
                    case 0x02018558u:
                        goto L_02018558;
                    case 0x02018568u:
                        goto L_02018568;
                    case 0x0201856Cu:
                        goto L_0201856C;
                    }
                    if ((_jump_target_ & 0xFFFFFFFE) - 0x020183C2u < 0x1BEu)
                        throw Recomp.JumpError("FUN_020183C0", 0x02018564u, _jump_target_);
                    uint _link_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _jump_target_);
                    Recomp.TailJump(ctx, _link_, _return_addr_);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
        // For a zero dividend the result is 0 in both words.
        L_02018568:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018560, 1, false);
            // mov r0, #0
            ctx.R0 = 0u;
        // This is also where the r5 ≥ 32 shift ends, and r1 must be cleared there. A negative r4
        // still goes through L_02018558, where a zero result stays zero.
        L_0201856C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018560, 3, false);
            // mov r1, #0
            ctx.R1 = 0u;
            // cmp r4, #0
            {
                uint _rn = ctx.R4;
                uint _rm = 0u;
                uint _alu_res_ = _rn - _rm;
                ctx.N = (int)_alu_res_ < 0;
                ctx.Z = _alu_res_ == 0;
                ctx.C = _rn >= _rm;
                ctx.V = (int)((_rn ^ _rm) & (_rn ^ _alu_res_)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018558, false);
                goto L_02018558;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018560, 2, false);
            // pop {r4-r7, r11, r12, r14}
            {
                uint _sp_0 = ctx.R13;
                uint _sp_1 = _sp_0;
                ctx.R4 = Memory.Read32(_sp_1);
                ctx.R5 = Memory.Read32(_sp_1 + 4);
                ctx.R6 = Memory.Read32(_sp_1 + 8);
                ctx.R7 = Memory.Read32(_sp_1 + 12);
                ctx.R11 = Memory.Read32(_sp_1 + 16);
                ctx.R12 = Memory.Read32(_sp_1 + 20);
                ctx.R14 = Memory.Read32(_sp_1 + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_1, 7, false);
                ctx.R13 = _sp_0 + (uint)(7 * 4);
            }
            {
                // This is the same return dispatch; an in-range target with no label reports
                // 0x0201857C.
                uint _jump_target_ = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target_, (_jump_target_ & 1) != 0);
                if ((_jump_target_ & 0xFFFFFFFE) != _return_addr_)
                {
                    switch (_jump_target_ & 0xFFFFFFFE)
                    {
                    case 0x020183E0u:
                        goto L_020183E0;
                    case 0x020183F0u:
                        goto L_020183F0;
                    case 0x02018424u:
                        goto L_02018424;
                    case 0x02018434u:
                        goto L_02018434;
                    case 0x02018444u:
                        goto L_02018444;
                    case 0x0201845Cu:
                        goto L_0201845C;
                    case 0x02018470u:
                        goto L_02018470;
                    case 0x02018478u:
                        goto L_02018478;
                    case 0x02018490u:
                        goto L_02018490;
                    case 0x020184A0u:
                        goto L_020184A0;
                    case 0x020184B8u:
                        goto L_020184B8;
                    case 0x020184D4u:
                        goto L_020184D4;
                    case 0x02018508u:
                        goto L_02018508;
                    case 0x02018510u:
                        goto L_02018510;
                    case 0x02018548u:
                        goto L_02018548;
                    case 0x02018558u:
                        goto L_02018558;
                    case 0x02018568u:
                        goto L_02018568;
                    case 0x0201856Cu:
                        goto L_0201856C;
                    }
                    if ((_jump_target_ & 0xFFFFFFFE) - 0x020183C2u < 0x1BEu)
                        throw Recomp.JumpError("FUN_020183C0", 0x0201857Cu, _jump_target_);
                    uint _link_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _jump_target_);
                    Recomp.TailJump(ctx, _link_, _return_addr_);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
}
