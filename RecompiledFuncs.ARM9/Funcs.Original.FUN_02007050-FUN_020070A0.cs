/*
 * Emulates two ARM Thumb guest routines in C#, where each group of statements carries out the
 * Thumb instruction quoted in the comment above it, using the registers and flags in RecompContext
 * and the emulated Memory. Each method adds fetch, transfer and branch costs to Scheduler.Cycles,
 * and handles events once the count reaches Scheduler.NextEvent. Calls to other guest routines go
 * through Funcs with R14 set to the return address. PushActiveCall/PopActiveCall and the resume
 * labels let the runtime unwind out of a method and later re-enter it just after the call it left.
 * FUN_02007050 passes stack buffers built from its pointer argument to helper calls and returns 1
 * or 0 in R0; FUN_020070A0 fills a 20-byte stack area through helper calls and returns 1 in R0
 * only when it equals the five words at the pointer it was given.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a pointer in R0 and returns R6 in R0. The result is 0 if FUN_02006D5C returns 0,
        /// and in that case the FUN_02006DD8 call is skipped. Otherwise the result is 1 exactly
        /// when FUN_02006E7C returns the same value that FUN_02006F0C gave for the argument. The
        /// frame holds a two-word area at SP, passed to FUN_02006F48, and a buffer at SP+8 whose
        /// address stays in R7 and goes to FUN_02006C5C, FUN_02006D5C, FUN_02006E7C and
        /// FUN_02006DD8.
        /// </summary>
        public static void FUN_02007050(RecompContext ctx) // size 0x50
        {
            // Entry, labels and resume points use guest addresses in decimal; 33583184 is
            // 0x02007050, as in the method name.
            Recomp.NoteEntry(33583184);
            uint _scratch0;
            ulong _ltemp;
            uint _tmp;
            uint _identify;
            uint _lhs;
            uint _rhs;
            uint _target;
            // Bit 0 only marks Thumb state, so it is cleared here to compare with the popped
            // target at the end.
            uint _returnAddress = ctx.R14 & ~1u;
            // A pending resume means the runtime left this method during one of its calls. Jumping
            // to the label after that call skips the prologue, whose saved registers and frame are
            // still in guest memory.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33583200)) goto _resume_33583200;
                if (Recomp.TakePendingResume(33583210)) goto _resume_33583210;
                if (Recomp.TakePendingResume(33583218)) goto _resume_33583218;
                if (Recomp.TakePendingResume(33583228)) goto _resume_33583228;
                if (Recomp.TakePendingResume(33583236)) goto _resume_33583236;
                if (Recomp.TakePendingResume(33583246)) goto _resume_33583246;
                if (Recomp.TakePendingResume(33583252)) goto _resume_33583252;
                if (Recomp.TakePendingResume(33583258)) goto _resume_33583258;
            }
            // The first argument is the 32-byte aligned line holding the code and the second is
            // the halfword count: six instructions plus the two-halfword bl give 8.
            Scheduler.Cycles += CPUTiming.FetchCycles(33583168, 8, true);
            Recomp.NoteBlock(ctx, 33583184);
            // Events that are due are handled at block entry, before any of the block's
            // instructions run.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33583184);
            }
            // push {r3, r4, r5, r6, r7, lr}
            _scratch0 = ctx.R13;
            // The lowest register goes to the lowest address, so the pop at the end reads R3 from
            // SP and the return target from SP+20.
            _ltemp = _scratch0 - 24;
            Memory.Write32((uint)_ltemp, ctx.R3);
            Memory.Write32((uint)(_ltemp + 4), ctx.R4);
            Memory.Write32((uint)(_ltemp + 8), ctx.R5);
            Memory.Write32((uint)(_ltemp + 12), ctx.R6);
            Memory.Write32((uint)(_ltemp + 16), ctx.R7);
            Memory.Write32((uint)(_ltemp + 20), ctx.R14);
            // The six-word block transfer reduces the charge by SequentialSaving rather than
            // charging each Write32 separately; the pop does the same for its reads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_ltemp, 6, true);
            // Below the 24-byte save area, the sub that follows opens an 80-byte frame: the two
            // words at SP and the buffer at SP+8.
            ctx.R13 = _scratch0 - 24;
            // sub sp, #0x50
            ctx.R13 = ctx.R13 - 80;
            // add r7, sp, #8
            ctx.R7 = ctx.R13 + 8;
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // add r0, r7, #0
            _tmp = ctx.R7;
            // Adding 0 can never carry or overflow, so C and V always come out false; N and Z are
            // skipped because the next mov overwrites them.
            _identify = _tmp + 0;
            ctx.C = _identify < _tmp;
            ctx.V = (int)((_tmp ^ _identify) & (0u ^ _identify)) < 0;
            ctx.R0 = _identify;
            // mov r6, #0
            _identify = 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            // R6 is the value returned at the end; it stays 0 unless the compare after
            // FUN_02006E7C finds equal values.
            ctx.R6 = _identify;
            // bl FUN_02006C5C
            Scheduler.Cycles += CPUTiming.JumpCycles(33582172, true);
            // The return address is the next instruction with bit 0 set for Thumb: 33583200 plus 1
            // gives 33583201.
            ctx.R14 = 33583201;
            Recomp.PushActiveCall(33583200);
            Funcs.FUN_02006C5C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and TryResumeAt does not take this call site, the
            // method returns at once without popping its frame; the entry dispatch later brings
            // control back to the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583200))
            {
                return;
            }
        _resume_33583200:;
            // mov r5, sp
            Scheduler.Cycles += CPUTiming.FetchCycles(33583200, 5, true);
            // SP is passed to FUN_02006F48 along with the argument, and the ldmia below reads the
            // two words there back.
            ctx.R5 = ctx.R13;
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r1, r4, #0
            _tmp = ctx.R4;
            _identify = _tmp + 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.C = _identify < _tmp;
            ctx.V = (int)((_tmp ^ _identify) & (0u ^ _identify)) < 0;
            ctx.R1 = _identify;
            // bl FUN_02006F48
            Scheduler.Cycles += CPUTiming.JumpCycles(33582920, true);
            ctx.R14 = 33583211;
            Recomp.PushActiveCall(33583210);
            Funcs.FUN_02006F48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583210))
            {
                return;
            }
        _resume_33583210:;
            // add r0, r7, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583200, 4, true) + 1;
            _tmp = ctx.R7;
            _identify = _tmp + 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.C = _identify < _tmp;
            ctx.V = (int)((_tmp ^ _identify) & (0u ^ _identify)) < 0;
            ctx.R0 = _identify;
            // ldmia r5!, {r1, r2}
            _scratch0 = ctx.R5;
            _ltemp = _scratch0;
            // The two words at SP become R1 and R2 for FUN_02006D5C, and the writeback moves R5 to
            // SP+8.
            ctx.R1 = Memory.Read32((uint)_ltemp);
            ctx.R2 = Memory.Read32((uint)(_ltemp + 4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_ltemp, 2, false);
            ctx.R5 = _scratch0 + 8;
            // bl FUN_02006D5C
            Scheduler.Cycles += CPUTiming.JumpCycles(33582428, true);
            ctx.R14 = 33583219;
            Recomp.PushActiveCall(33583218);
            Funcs.FUN_02006D5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583218))
            {
                return;
            }
        _resume_33583218:;
            // cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583200, 2, true);
            // Only Z is computed because the beq right after is the only reader of this compare's
            // flags.
            _identify = ctx.R0;
            ctx.Z = _identify == 0;
            // beq #0x200709A
            if (ctx.Z)
            {
                // A zero result goes straight to the epilogue label with R6 still 0, so
                // FUN_02006DD8 runs only after a nonzero FUN_02006D5C.
                Scheduler.Cycles += CPUTiming.JumpCycles(33583258, true);
                goto _resume_33583258;
            }
            // add r0, r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583200, 3, true);
            _tmp = ctx.R4;
            _identify = _tmp + 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.C = _identify < _tmp;
            ctx.V = (int)((_tmp ^ _identify) & (0u ^ _identify)) < 0;
            ctx.R0 = _identify;
            // bl FUN_02006F0C
            Scheduler.Cycles += CPUTiming.JumpCycles(33582860, true);
            ctx.R14 = 33583229;
            Recomp.PushActiveCall(33583228);
            Funcs.FUN_02006F0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583228))
            {
                return;
            }
        _resume_33583228:;
            // mov r5, r0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583200, 2, true) + CPUTiming.FetchCycles(33583232, 2, true);
            // R5 keeps FUN_02006F0C's result across FUN_02006F20 for the compare with
            // FUN_02006E7C's result.
            ctx.R5 = ctx.R0;
            // add r0, r4, #0
            _tmp = ctx.R4;
            _identify = _tmp + 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.C = _identify < _tmp;
            ctx.V = (int)((_tmp ^ _identify) & (0u ^ _identify)) < 0;
            ctx.R0 = _identify;
            // bl FUN_02006F20
            Scheduler.Cycles += CPUTiming.JumpCycles(33582880, true);
            ctx.R14 = 33583237;
            Recomp.PushActiveCall(33583236);
            Funcs.FUN_02006F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583236))
            {
                return;
            }
        _resume_33583236:;
            // ldr r1, [r4, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33583232, 5, true);
            // R4 still holds the entry argument, so this passes the word 4 bytes past it as
            // FUN_02006E7C's second argument.
            ctx.R1 = Word(ctx.R4 + 4);
            // mov r0, r7
            ctx.R0 = ctx.R7;
            // add r2, r5, #0
            _tmp = ctx.R5;
            _identify = _tmp + 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.C = _identify < _tmp;
            ctx.V = (int)((_tmp ^ _identify) & (0u ^ _identify)) < 0;
            ctx.R2 = _identify;
            // bl FUN_02006E7C
            Scheduler.Cycles += CPUTiming.JumpCycles(33582716, true);
            ctx.R14 = 33583247;
            Recomp.PushActiveCall(33583246);
            Funcs.FUN_02006E7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583246))
            {
                return;
            }
        _resume_33583246:;
            // cmp r5, r0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583232, 2, true);
            _lhs = ctx.R5;
            _rhs = ctx.R0;
            _identify = _lhs - _rhs;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.C = _lhs >= _rhs;
            ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _identify)) < 0;
            // bne #0x2007094
            if (!ctx.Z != false)
            {
                // The condition reduces to !ctx.Z: unequal values jump past mov r6, #1, leaving
                // the result 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(33583252, true);
                goto _resume_33583252;
            }
            // mov r6, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33583232, 1, true);
            _identify = 1;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.R6 = _identify;
        // Both the equal and the unequal paths arrive here; SP+8 is the same buffer R7 points to.
        _resume_33583252:;
            // add r0, sp, #8
            Scheduler.Cycles += CPUTiming.FetchCycles(33583232, 3, true);
            ctx.R0 = ctx.R13 + 8;
            // bl FUN_02006DD8
            Scheduler.Cycles += CPUTiming.JumpCycles(33582552, true);
            ctx.R14 = 33583259;
            Recomp.PushActiveCall(33583258);
            Funcs.FUN_02006DD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583258))
            {
                return;
            }
        _resume_33583258:;
            // add r0, r6, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583232, 3, true) + 1;
            // R6 is 1 only on the equal path; it is 0 after an early zero from FUN_02006D5C or
            // after a mismatch.
            _tmp = ctx.R6;
            _identify = _tmp + 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.C = _identify < _tmp;
            ctx.V = (int)((_tmp ^ _identify) & (0u ^ _identify)) < 0;
            ctx.R0 = _identify;
            // add sp, #0x50
            ctx.R13 = ctx.R13 + 80;
            // pop {r3, r4, r5, r6, r7, pc}
            _scratch0 = ctx.R13;
            // The pop loads the return target into _target instead of jumping, so the checks below
            // can pick where control goes.
            _ltemp = _scratch0;
            ctx.R3 = Memory.Read32((uint)_ltemp);
            ctx.R4 = Memory.Read32((uint)(_ltemp + 4));
            ctx.R5 = Memory.Read32((uint)(_ltemp + 8));
            ctx.R6 = Memory.Read32((uint)(_ltemp + 12));
            ctx.R7 = Memory.Read32((uint)(_ltemp + 16));
            _target = Memory.Read32((uint)(_ltemp + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_ltemp, 6, false);
            ctx.R13 = _scratch0 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & (1)) != 0);
            // A normal return matches the entry R14 and exits through _return. A target at one of
            // the labels continues there. Any other address from 33583186 to below 33583264, the
            // rest of this method's 80 bytes, throws because no label exists for it.
            if ((_target & ~1u) == _returnAddress) goto _return;
            if ((_target & ~1u) == 33583252) goto _resume_33583252;
            if ((_target & ~1u) == 33583258) goto _resume_33583258;
            if ((_target & ~1u) >= 33583186 && (_target & ~1u) < 33583264)
            {
                throw Recomp.JumpError("FUN_02007050", 33583262, _target);
            }
            // Targets outside the method go to IndirectJump; then the R14 saved just before it and
            // the entry return address are passed to TailJump.
            _tmp = ctx.R14;
            Recomp.IndirectJump(ctx, _target);
            Recomp.TailJump(ctx, _tmp, _returnAddress);
        // Bit 5 of CPSR is the Thumb state bit; it is set from bit 0 of the return address.
        _return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes a pointer in R0, values in R1 and R2 and a flag in R3, and returns 1 in R0 when
        /// the five words left at SP+72 equal the five words at the R0 pointer, else 0. When R3 is
        /// nonzero, FUN_0200CC28 is called with 1 before FUN_0200CE60, then called again after it
        /// with the value the first call returned. When R3 is zero, both of these calls are
        /// skipped.
        /// </summary>
        public static void FUN_020070A0(RecompContext ctx) // size 0x70
        {
            Recomp.NoteEntry(33583264);
            uint _scratch0;
            ulong _ltemp;
            uint _tmp;
            uint _identify;
            uint _lhs;
            uint _rhs;
            uint _target;
            uint _returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33583288)) goto _resume_33583288;
                if (Recomp.TakePendingResume(33583300)) goto _resume_33583300;
                if (Recomp.TakePendingResume(33583310)) goto _resume_33583310;
                if (Recomp.TakePendingResume(33583312)) goto _resume_33583312;
                if (Recomp.TakePendingResume(33583330)) goto _resume_33583330;
                if (Recomp.TakePendingResume(33583340)) goto _resume_33583340;
                if (Recomp.TakePendingResume(33583344)) goto _resume_33583344;
                if (Recomp.TakePendingResume(33583358)) goto _resume_33583358;
                if (Recomp.TakePendingResume(33583366)) goto _resume_33583366;
            }
            // Twelve halfwords: ten instructions before the call plus the two-halfword bl.
            Scheduler.Cycles += CPUTiming.FetchCycles(33583264, 12, true);
            Recomp.NoteBlock(ctx, 33583264);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33583264);
            }
            // push {r4, r5, r6, r7, lr}
            _scratch0 = ctx.R13;
            _ltemp = _scratch0 - 20;
            Memory.Write32((uint)_ltemp, ctx.R4);
            Memory.Write32((uint)(_ltemp + 4), ctx.R5);
            Memory.Write32((uint)(_ltemp + 8), ctx.R6);
            Memory.Write32((uint)(_ltemp + 12), ctx.R7);
            Memory.Write32((uint)(_ltemp + 16), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_ltemp, 5, true);
            // The sub that follows opens a 92-byte frame: a fifth-argument slot at SP, the third
            // argument spilled at SP+4, a buffer at SP+8 and the 20-byte compare area at SP+72.
            ctx.R13 = _scratch0 - 20;
            // sub sp, #0x5c
            ctx.R13 = ctx.R13 - 92;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r7, r1
            ctx.R7 = ctx.R1;
            // str r2, [sp, #4]
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            // add r0, sp, #0x48
            ctx.R0 = ctx.R13 + 72;
            // mov r1, #0
            ctx.R1 = 0;
            // mov r2, #0x14
            ctx.R2 = 20;
            // add r4, r3, #0
            _tmp = ctx.R3;
            // R4 keeps the fourth argument, which is tested twice to decide whether FUN_0200CC28
            // runs.
            _identify = _tmp + 0;
            ctx.C = _identify < _tmp;
            ctx.V = (int)((_tmp ^ _identify) & (0u ^ _identify)) < 0;
            ctx.R4 = _identify;
            // mov r6, #0
            _identify = 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.R6 = _identify;
            // bl FUN_01FF98E8
            Scheduler.Cycles += 2;
            ctx.R14 = 33583289;
            Recomp.PushActiveCall(33583288);
            // Arguments are SP+72, 0 and 20, the same 20-byte area the compare loop later reads.
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583288))
            {
                return;
            }
        _resume_33583288:;
            // ldr r2, =0x2115BFC
            Scheduler.Cycles += CPUTiming.FetchCycles(33583264, 4, true) + CPUTiming.FetchCycles(33583296, 2, true);
            // The literal load is charged as a word read at the pool address 33583372, while its
            // value is used directly as the constant 34692092.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33583372);
            // R0 takes the word at offset 20 of this address before R2 is replaced by the word at
            // offset 24, with SP+8 in R1.
            ctx.R2 = 34692092;
            // add r1, sp, #8
            ctx.R1 = ctx.R13 + 8;
            // ldr r0, [r2, #0x14]
            ctx.R0 = Word(ctx.R2 + 20);
            // ldr r2, [r2, #0x18]
            ctx.R2 = Word(ctx.R2 + 24);
            // bl FUN_01FF9A60
            Scheduler.Cycles += 2;
            ctx.R14 = 33583301;
            Recomp.PushActiveCall(33583300);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583300))
            {
                return;
            }
        _resume_33583300:;
            // cmp r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583296, 2, true);
            // Only Z drives the beq; a zero fourth argument skips FUN_0200CC28 and leaves R6 at 0.
            _lhs = ctx.R4;
            _identify = _lhs - 0;
            ctx.Z = _identify == 0;
            ctx.C = _lhs >= 0;
            ctx.V = (int)((_lhs ^ 0) & (_lhs ^ _identify)) < 0;
            // beq #0x20070D0
            if (ctx.Z)
            {
                // The target label is also a resume point, so both paths continue from the same
                // code.
                Scheduler.Cycles += CPUTiming.JumpCycles(33583312, true);
                goto _resume_33583312;
            }
            // mov r0, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33583296, 3, true);
            _identify = 1;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.R0 = _identify;
            // bl FUN_0200CC28
            Scheduler.Cycles += CPUTiming.JumpCycles(33606696, true);
            ctx.R14 = 33583311;
            Recomp.PushActiveCall(33583310);
            Funcs.FUN_0200CC28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583310))
            {
                return;
            }
        _resume_33583310:;
            // mov r6, r0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583296, 1, true);
            // R6 keeps the first FUN_0200CC28 result, so it can be passed to the second call after
            // FUN_0200CE60.
            ctx.R6 = ctx.R0;
        // The offset-24 word of 34692092 is loaded again here for FUN_0200CE60, together with the
        // spilled third argument and the second argument.
        _resume_33583312:;
            // ldr r0, =0x2115BFC
            Scheduler.Cycles += CPUTiming.FetchCycles(33583296, 8, true) + CPUTiming.FetchCycles(33583328, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33583372);
            ctx.R0 = 34692092;
            // ldr r2, [sp, #4]
            ctx.R2 = Word(ctx.R13 + 4);
            // ldr r0, [r0, #0x18]
            ctx.R0 = Word(ctx.R0 + 24);
            // add r1, r7, #0
            _tmp = ctx.R7;
            _identify = _tmp + 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.C = _identify < _tmp;
            ctx.V = (int)((_tmp ^ _identify) & (0u ^ _identify)) < 0;
            // Under the ARM calling convention R0 to R3 carry four arguments, so the word stored
            // at SP next is FUN_0200CE60's fifth argument.
            ctx.R1 = _identify;
            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // add r0, sp, #0x48
            ctx.R0 = ctx.R13 + 72;
            // add r3, sp, #8
            ctx.R3 = ctx.R13 + 8;
            // bl FUN_0200CE60
            Scheduler.Cycles += CPUTiming.JumpCycles(33607264, true);
            ctx.R14 = 33583331;
            Recomp.PushActiveCall(33583330);
            Funcs.FUN_0200CE60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583330))
            {
                return;
            }
        _resume_33583330:;
            // cmp r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583328, 2, true);
            // The same test of the fourth argument as before: the second FUN_0200CC28 call runs
            // only when the first one did.
            _identify = ctx.R4;
            ctx.Z = _identify == 0;
            // beq #0x20070EC
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33583340, true);
                goto _resume_33583340;
            }
            // add r0, r6, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583328, 3, true);
            _tmp = ctx.R6;
            _identify = _tmp + 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.C = _identify < _tmp;
            ctx.V = (int)((_tmp ^ _identify) & (0u ^ _identify)) < 0;
            ctx.R0 = _identify;
            // bl FUN_0200CC28
            Scheduler.Cycles += CPUTiming.JumpCycles(33606696, true);
            ctx.R14 = 33583341;
            Recomp.PushActiveCall(33583340);
            Funcs.FUN_0200CC28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33583340))
            {
                return;
            }
        _resume_33583340:;
            // mov r3, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583328, 2, true);
            // R3 is the byte offset into both five-word areas, starting at 0, and R2 is the base
            // of the area at SP+72.
            ctx.R3 = 0;
            // add r2, sp, #0x48
            ctx.R2 = ctx.R13 + 72;
        _resume_33583344:;
            // ldr r1, [r2, r3]
            Scheduler.Cycles += CPUTiming.FetchCycles(33583328, 4, true);
            // The loop head is its own block, so events are checked on every pass, including after
            // the blt jumps back.
            Recomp.NoteBlock(ctx, 33583344);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33583344);
            }
            // Compares the word at SP+72+R3 with the word at the first argument plus R3. A
            // mismatch leaves R3 at the offset of the first differing word.
            ctx.R1 = Word(ctx.R2 + ctx.R3);
            // ldr r0, [r5, r3]
            ctx.R0 = Word(ctx.R5 + ctx.R3);
            // cmp r1, r0
            _lhs = ctx.R1;
            _rhs = ctx.R0;
            _identify = _lhs - _rhs;
            ctx.Z = _identify == 0;
            // bne #0x20070FE
            if (!ctx.Z != false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33583358, true);
                goto _resume_33583358;
            }
            // add r3, #4
            Scheduler.Cycles += CPUTiming.FetchCycles(33583328, 3, true);
            ctx.R3 = ctx.R3 + 4;
            // cmp r3, #0x14
            _lhs = ctx.R3;
            _rhs = 20;
            // R3 ranges only from 4 to 20 here, so the unsigned test through C gives the same
            // result as blt's signed less-than. The loop ends when R3 reaches 20.
            ctx.C = _lhs >= _rhs;
            // blt #0x20070F0
            if (!ctx.C != false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33583344, true);
                goto _resume_33583344;
            }
        // Reached after a mismatch or after all five words matched. For example, a difference in
        // the third word exits with R3 = 8 and returns 0; no difference leaves R3 = 20 and returns
        // 1.
        _resume_33583358:;
            // mov r0, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33583328, 1, true) + CPUTiming.FetchCycles(33583360, 2, true);
            // R0 is preset to 1 and replaced by 0 only when R3 is not 20.
            ctx.R0 = 1;
            // cmp r3, #0x14
            _lhs = ctx.R3;
            _rhs = 20;
            _identify = _lhs - _rhs;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.C = _lhs >= _rhs;
            ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _identify)) < 0;
            // beq #0x2007106
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33583366, true);
                goto _resume_33583366;
            }
            // mov r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33583360, 1, true);
            _identify = 0;
            ctx.N = (int)_identify < 0;
            ctx.Z = _identify == 0;
            ctx.R0 = _identify;
        _resume_33583366:;
            // add sp, #0x5c
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33583360, 2, true);
            ctx.R13 = ctx.R13 + 92;
            // pop {r4, r5, r6, r7, pc}
            _scratch0 = ctx.R13;
            _ltemp = _scratch0;
            ctx.R4 = Memory.Read32((uint)_ltemp);
            ctx.R5 = Memory.Read32((uint)(_ltemp + 4));
            ctx.R6 = Memory.Read32((uint)(_ltemp + 8));
            ctx.R7 = Memory.Read32((uint)(_ltemp + 12));
            _target = Memory.Read32((uint)(_ltemp + 16));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_ltemp, 5, false);
            ctx.R13 = _scratch0 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & (1)) != 0);
            // The same exit dispatch as FUN_02007050. Here the range that throws is 33583266 to
            // below 33583376, the rest of this method's 0x70 bytes, and five labels can be
            // continued.
            if ((_target & ~1u) == _returnAddress) goto _return;
            if ((_target & ~1u) == 33583312) goto _resume_33583312;
            if ((_target & ~1u) == 33583340) goto _resume_33583340;
            if ((_target & ~1u) == 33583344) goto _resume_33583344;
            if ((_target & ~1u) == 33583358) goto _resume_33583358;
            if ((_target & ~1u) == 33583366) goto _resume_33583366;
            if ((_target & ~1u) >= 33583266 && (_target & ~1u) < 33583376)
            {
                throw Recomp.JumpError("FUN_020070A0", 33583368, _target);
            }
            _tmp = ctx.R14;
            Recomp.IndirectJump(ctx, _target);
            Recomp.TailJump(ctx, _tmp, _returnAddress);
        _return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 0xFF);
        }
    }
}
