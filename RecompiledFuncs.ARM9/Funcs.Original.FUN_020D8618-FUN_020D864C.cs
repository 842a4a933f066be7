/*
 * FUN_020D8618 scans a table for the value in R0 and reports through R0 whether a match was found
 * and FUN_020C9E64 then returned nonzero. It reads the entry count from the word at 0x020E5B80 and
 * walks 4-byte entries from 0x020E5CC8, comparing only each entry's low halfword. FUN_020D864C
 * returns the signed halfword stored at 0x0227E180. Both functions charge cycles to
 * Scheduler.Cycles as they go and run pending events at block starts. Both also check the popped
 * or linked return address against the caller's, so a changed return target is dispatched rather
 * than returned through.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D8618(RecompContext ctx) {
            Recomp.NoteEntry(0x020D8618u);
            // Return address with bit 0 cleared; each pop compares its loaded PC against this to
            // decide whether a plain return is enough.
            uint retAddr = ctx.R14 & ~1u;
            const bool isArm = true;
            // On resume after an unwind, control jumps straight to the recorded block and skips
            // the prologue, because the stack frame already exists.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D8624)) goto BLOCK_020d8624;
                if (Recomp.TakePendingResume(0x020D8632)) goto BLOCK_020d8632;
                if (Recomp.TakePendingResume(0x020D863A)) goto BLOCK_020d863a;
                if (Recomp.TakePendingResume(0x020D863C)) goto BLOCK_020d863c;
                if (Recomp.TakePendingResume(0x020D8640)) goto BLOCK_020d8640;
            }
            // 0x020d8618 :	push	{r4,r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8600, 4, isArm); Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8620, 2, isArm);
            Recomp.NoteBlock(ctx, 0x020D8618);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D8618);
            {
                // Stores R4 at the lower address and R14 above it, then lowers R13 by 8; the pops
                // below read them back in the same order.
                uint _addr = ctx.R13;
                uint _newBase = _addr - 8u;
                Memory.Write32(_newBase + 0u, ctx.R4);
                Memory.Write32(_newBase + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_newBase, 2, isArm);
                ctx.R13 = _newBase;
            }
            // 0x020d861a :	ldr	r2, [0x020d8644]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D8644);
            // The literal-pool word is written in as a constant, but the read of that word is
            // still charged in cycles.
            ctx.R2 = 0x020E5B80u;
            ctx.R1 = 0u;
            // Signed loop bound: zero or negative means no entry is examined and the function
            // returns 0.
            ctx.R4 = Loads.Word(ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D8648);
            ctx.R3 = 0x020E5CC8u;
            // 0x020d8622 :	b	0x020d863c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D863C, isArm);
            // Entering at the test rather than the body lets the loop run zero times.
            goto BLOCK_020d863c;
            BLOCK_020d8624:
            // 0x020d8624 :	ldrh	r2, [r3, r1, lsl #2]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8620, 4, isArm);
            Recomp.NoteBlock(ctx, 0x020D8624);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D8624);
            // Index times 4 gives 4-byte entries; only the halfword at each entry's start is read,
            // zero-extended. With a bound of 3, entries at 0x020E5CC8, 0x020E5CCC and 0x020E5CD0
            // are checked.
            ctx.R2 = ctx.R1 << 2;
            ctx.R2 = Loads.Halfword(ctx.R3 + ctx.R2);
            // 0x020d8628 :	cmp	r0, r2
            {
                // Only Z is consumed, by the branch that follows; R0 is compared in full, so a
                // value above 0xFFFF never matches.
                uint _lhs = ctx.R0;
                uint _rhs = ctx.R2;
                uint _res = _lhs - _rhs;
                ctx.Z = _res == 0u;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            // 0x020d862a :	bne	0x020d863a
            if (ctx.Z == false) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D863A, isArm); goto BLOCK_020d863a; }
            // 0x020d862c :	mov	r0, #0x13
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8620, 3, isArm);
            {
                // On a match the searched value in R0 is replaced by 0x13 as the argument to
                // FUN_020C9E64, so the matched value is not kept.
                uint _value = 0x13u;
                ctx.N = (int)_value < 0;
                ctx.Z = _value == 0u;
                ctx.R0 = _value;
            }
            // 0x020d862e :	ldr	r2, =FUN_020c9e64
            // 0x020d8630 :	blx	r2
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64, isArm);
            // Link value is the address after the call with bit 0 set, marking a Thumb-state
            // return.
            ctx.R14 = 0x020D8633u;
            Recomp.PushActiveCall(0x020D8632);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it cannot resume at the instruction after the call,
            // the function returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D8632)) {
                return;
            }
            BLOCK_020d8632:
            // 0x020d8632 :	cmp	r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8620, 2, isArm);
            {
                uint _lhs = ctx.R0;
                uint _rhs = 0u;
                uint _res = _lhs - _rhs;
                ctx.Z = _res == 0u;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            // 0x020d8634 :	beq	0x020d8640
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8640, isArm); goto BLOCK_020d8640; }
            // 0x020d8636 :	mov	r0, #1
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8620, 2, isArm);
            {
                // A match followed by a nonzero result from the callee yields 1; a zero result
                // branches on to return 0.
                uint _value = 0x1u;
                ctx.N = (int)_value < 0;
                ctx.Z = _value == 0u;
                ctx.R0 = _value;
            }
            // 0x020d8638 :	pop	{r4,r14}
            {
                // R4 comes from the lower slot and the new PC from the upper one, undoing the
                // push; R13 rises by 8.
                uint _addr = ctx.R13;
                uint _address = _addr;
                ctx.R4 = Memory.Read32(_address);
                uint _newPC = Memory.Read32(_address + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_address, 2, false);
                ctx.R13 = _addr + 8u;
                
                Scheduler.Cycles += CPUTiming.JumpCycles(_newPC, (_newPC & 1u) != 0u);
                // A PC that differs from the caller's return address goes to a known block of this
                // function if it names one.
                if ((_newPC & ~1u) != retAddr) {
                    uint _target = _newPC & ~1u;
                    switch (_target) {
                        case 0x020D8624: goto BLOCK_020d8624;
                        case 0x020D863A: goto BLOCK_020d863a;
                        case 0x020D863C: goto BLOCK_020d863c;
                        case 0x020D8640: goto BLOCK_020d8640;
                        default: {
                            // Any other address inside this function's range is not a block start
                            // and is an error.
                            if (_target >= 0x020D861Au && _target <= 0x020D864Bu) {
                                throw Recomp.JumpError("FUN_020D8618", 0x020D8638u, _newPC);
                            }
                            // Targets outside the function are run through an indirect jump, then
                            // finished as a tail jump back toward the original caller.
                            uint _outerRet = ctx.R14;
                            Recomp.IndirectJump(ctx, _newPC);
                            Recomp.TailJump(ctx, _outerRet, retAddr);
                            break;
                        }
                    }
                }
                // Only the low control byte of CPSR is written, and bit 5 takes bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_newPC & 1u) << 5), 0x000000FF);
            }
            return;
            BLOCK_020d863a:
            // 0x020d863a :	add	r1, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8620, 1, isArm);
            // R1 counts the entries already checked.
            ctx.R1 = ctx.R1 + 1u;
            BLOCK_020d863c:
            // 0x020d863c :	cmp	r1, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8620, 2, isArm);
            {
                // Signed compare; Z is not updated here and BLT reads only N and V.
                uint _lhs = ctx.R1;
                uint _rhs = ctx.R4;
                uint _res = _lhs - _rhs;
                ctx.N = (int)_res < 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
            }
            // 0x020d863e :	blt	0x020d8624
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8624, isArm); goto BLOCK_020d8624; }
            // Reached both when the loop ends with no match and when the callee returns zero after
            // a match.
            BLOCK_020d8640:
            // 0x020d8640 :	mov	r0, #0
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8640, 2, isArm);
            {
                uint _value = 0x0u;
                ctx.N = (int)_value < 0;
                ctx.Z = _value == 0u;
                ctx.R0 = _value;
            }
            // 0x020d8642 :	pop	{r4,r14}
            {
                uint _addr = ctx.R13;
                uint _address = _addr;
                ctx.R4 = Memory.Read32(_address);
                uint _newPC = Memory.Read32(_address + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_address, 2, false);
                ctx.R13 = _addr + 8u;
                
                Scheduler.Cycles += CPUTiming.JumpCycles(_newPC, (_newPC & 1u) != 0u);
                // Same return-address dispatch as the earlier pop, with this pop's own address
                // given to the error.
                if ((_newPC & ~1u) != retAddr) {
                    uint _target = _newPC & ~1u;
                    switch (_target) {
                        case 0x020D8624: goto BLOCK_020d8624;
                        case 0x020D863A: goto BLOCK_020d863a;
                        case 0x020D863C: goto BLOCK_020d863c;
                        case 0x020D8640: goto BLOCK_020d8640;
                        default: {
                            if (_target >= 0x020D861Au && _target <= 0x020D864Bu) {
                                throw Recomp.JumpError("FUN_020D8618", 0x020D8642u, _newPC);
                            }
                            uint _outerRet = ctx.R14;
                            Recomp.IndirectJump(ctx, _newPC);
                            Recomp.TailJump(ctx, _outerRet, retAddr);
                            break;
                        }
                    }
                }
                // Only the low control byte of CPSR is written, and bit 5 takes bit 0 of the
                // popped PC, so the caller resumes in the matching state.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_newPC & 1u) << 5), 0x000000FF);
            }
            return;
        }

        /// <summary>
        /// Loads the halfword at 0x0227E180 and sign-extends it into R0, so a stored 0xFFFF returns
        /// as 0xFFFFFFFF (-1). Flags from the zero move are set before the load. On return, bit 0
        /// of R14 sets CPSR bit 5, and a R14 that differs from the return address seen at entry is
        /// dispatched as an indirect jump.
        /// </summary>
        public static void FUN_020D864C(RecompContext ctx) {
            Recomp.NoteEntry(0x020D864Cu);
            uint retAddr = ctx.R14 & ~1u;
            const bool isArm = true;
            // 0x020d864c :	ldr	r1, [0x020d8654]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8640, 4, isArm);
            Recomp.NoteBlock(ctx, 0x020D864C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D864C);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D8654);
            ctx.R1 = 0x0227E180u;
            // 0x020d864e :	mov	r0, #0
            {
                uint _value = 0x0u;
                ctx.N = (int)_value < 0;
                ctx.Z = _value == 0u;
                ctx.R0 = _value;
            }
            // 0x020d8650 :	ldrsh	r0, [r1, r0]
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            // 0x020d8652 :	bx	r14
            {
                uint _fallthrough = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_fallthrough, (_fallthrough & 1u) != 0u);
                if ((_fallthrough & ~1u) != retAddr) {
                    uint _target = _fallthrough & ~1u;
                    if (_target >= 0x020D864Eu && _target <= 0x020D8657u) {
                        throw Recomp.JumpError("FUN_020D864C", 0x020D8652u, _fallthrough);
                    }
                    uint _outerRet = ctx.R14;
                    Recomp.IndirectJump(ctx, _fallthrough);
                    Recomp.TailJump(ctx, _outerRet, retAddr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0x000000FF);
            return;
        }
    }
}
