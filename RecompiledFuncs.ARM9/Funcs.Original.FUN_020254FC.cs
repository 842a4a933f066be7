/*
 * Runs one Thumb routine against the shared RecompContext registers and guest Memory, and charges
 * Scheduler.Cycles for each block it executes. The object passed in R0 holds a cursor word at
 * offset 40 that points at 16-bit codes, and each call reads the code at the cursor and moves the
 * cursor past it. Code 64 followed by 119 adds 245760 to the word at offset 36. Code 10 calls
 * FUN_02023F14 and updates the halfwords at 46 and 44. Any other code goes to a looked-up
 * function, then twice to a function pointer reached through the word at offset 20, then to
 * FUN_02058A74. Pending resumes jump straight to their labels, and the exit either returns to the
 * entry LR or dispatches on the popped LR.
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
        /// Takes the object pointer in R0. On the path ending at popLRReturn, R4–R7 and R13 come
        /// back as they were on entry, while R0–R3, R14 and the flags are clobbered.
        /// </summary>
        public static void FUN_020254FC(RecompContext ctx)
        {
            // LR saved at function entry: resume address for `return;`.
            uint _retLR = ctx.R14 & ~1u;
            Recomp.NoteEntry(33707260);
            uint _tmp1, _cmp1, _cmp2, _cmp3, _add1, _add2, _add3, _target;

            // A pending resume skips the cycle charge, the event check and the prologue. The
            // 284-byte frame and the pushed registers must therefore already be on the guest stack
            // from the interrupted run.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33707308)) goto L0;
                if (Recomp.TakePendingResume(33707318)) goto resume_33707318;
                if (Recomp.TakePendingResume(33707352)) goto L2;
                if (Recomp.TakePendingResume(33707398)) goto resume_33707398;
                if (Recomp.TakePendingResume(33707424)) goto L4;
                if (Recomp.TakePendingResume(33707448)) goto L5;
                if (Recomp.TakePendingResume(33707454)) goto L6;
                if (Recomp.TakePendingResume(33707476)) goto resume_33707476;
                if (Recomp.TakePendingResume(33707482)) goto resume_33707482;
                if (Recomp.TakePendingResume(33707508)) goto L9;
            }

            // The cost of the first block is added before the event check, so HandleEvents sees a
            // cycle count that already includes it.
            Scheduler.Cycles += CPUTiming.FetchCycles(33707232, 2, true) + CPUTiming.FetchCycles(33707264, 5, true);

            Recomp.NoteBlock(ctx, 33707260);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33707260);

            // PUSH {r4, r5, r6, r7, r14}
            uint _sp = ctx.R13;
            // R4 is stored at the lowest address and LR at +16, the same offsets the pop at L9
            // reads back.
            uint _pushAddr = _sp - 20;
            Memory.Write32(_pushAddr + 0, ctx.R4);
            Memory.Write32(_pushAddr + 4, ctx.R5);
            Memory.Write32(_pushAddr + 8, ctx.R6);
            Memory.Write32(_pushAddr + 12, ctx.R7);
            Memory.Write32(_pushAddr + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushAddr, 5, true);
            ctx.R13 = _sp - 20;

            // Local area layout: sp+0 and sp+4 carry extra arguments for the pointer calls, sp+8
            // keeps the byte from offset 33, sp+12 and sp+16 hold working copies of the halfwords
            // at 46 and 44, sp+20 receives a pointer from the callee, and sp+28 is a buffer passed
            // in R3.
            ctx.R13 -= 284;
            // R5 holds the object for the whole routine, and every later field access is relative
            // to it.
            ctx.R5 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R5 + 40);
            ctx.R0 = Loads.Halfword(ctx.R2);
            // Only a code of exactly 64 falls through; anything else goes to the code 10 test at
            // L0.
            _tmp1 = ctx.R0 - (uint)64;
            ctx.Z = _tmp1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33707308, true);
                goto L0;
            }

            // The cursor is first advanced past the 64 and stored. If the following code is 64 or
            // anything but 119, the call ends having consumed only the 64.
            Scheduler.Cycles += CPUTiming.FetchCycles(33707264, 7, true);
            ctx.R3 = ctx.R2 + 2;
            Memory.Write32(ctx.R5 + 40, ctx.R3);
            ctx.R1 = Loads.Halfword(ctx.R2 + 2);
            ctx.R0 = ctx.R5;
            ctx.R0 += (uint)40;
            _cmp1 = ctx.R1;
            _cmp2 = (uint)64;
            _cmp3 = _cmp1 - _cmp2;
            ctx.N = ((int)_cmp3 < 0);
            ctx.Z = (_cmp3 == 0);
            ctx.C = (_cmp1 >= _cmp2);
            ctx.V = ((_cmp1 ^ _cmp2) & (_cmp1 ^ _cmp3) & (1u << 31)) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33707508, true);
                goto L9;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33707264, 2, true);
            _cmp1 = ctx.R1;
            _cmp2 = (uint)119;
            _cmp3 = _cmp1 - _cmp2;
            ctx.N = ((int)_cmp3 < 0);
            ctx.Z = (_cmp3 == 0);
            ctx.C = (_cmp1 >= _cmp2);
            ctx.V = ((_cmp1 ^ _cmp2) & (_cmp1 ^ _cmp3) & (1u << 31)) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33707508, true);
                goto L9;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33707264, 2, true) + CPUTiming.FetchCycles(33707296, 6, true);
            // 15 << 14 = 245760 is added to the word at offset 36, and the sum wraps modulo 2^32.
            ctx.R1 = (uint)15;
            ctx.R2 = Loads.Word(ctx.R5 + 36);
            ctx.R1 <<= 14;
            ctx.R1 = ctx.R2 + ctx.R1;
            Memory.Write32(ctx.R5 + 36, ctx.R1);
            // The cursor becomes the original address + 4, skipping both the 64 and the 119, and
            // is written through R0 = R5 + 40.
            _add1 = ctx.R3;
            _add3 = (uint)2;
            _add2 = _add1 + _add3;
            ctx.N = ((int)_add2 < 0);
            ctx.Z = (_add2 == 0);
            ctx.C = (_add2 < _add1);
            ctx.V = ((_add1 ^ _add2) & (_add3 ^ _add2) & (1u << 31)) != 0;
            ctx.R1 = _add2;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33707508, true);
            goto L9;

        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33707296, 2, true);
            // R0 still holds the code loaded at the cursor.
            _cmp1 = ctx.R0;
            _cmp2 = (uint)10;
            _cmp3 = _cmp1 - _cmp2;
            ctx.N = ((int)_cmp3 < 0);
            ctx.Z = (_cmp3 == 0);
            ctx.C = (_cmp1 >= _cmp2);
            ctx.V = ((_cmp1 ^ _cmp2) & (_cmp1 ^ _cmp3) & (1u << 31)) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33707352, true);
                goto L2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33707296, 3, true);
            // FUN_02023F14 receives the word at offset 16 in R0, and its R0 result is used in the
            // block below.
            ctx.R0 = Loads.Word(ctx.R5 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(33701652, true);
            // The return address is the resume address with bit 0 set. PushActiveCall records the
            // address so that an unwind can come back to resume_33707318.
            ctx.R14 = (uint)33707319;
            Recomp.PushActiveCall(33707318);
            Funcs.FUN_02023F14(ctx);
            Recomp.PopActiveCall();
            // While unwinding, if this frame is not the resume target, the routine returns at once
            // and leaves its guest frame on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33707318)) return;

        resume_33707318:
            Scheduler.Cycles += CPUTiming.FetchCycles(33707296, 5, true) + CPUTiming.FetchCycles(33707328, 12, true);
            ctx.R1 = (uint)46;
            ctx.R3 = Loads.Word(ctx.R5 + 20);
            ctx.R2 = (uint)29;
            // The byte at offset 29 of the object held at offset 20 is read as signed, so 0xFE
            // becomes -2.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R2);
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            ctx.R0 = ctx.R2 + ctx.R0;
            // The shift pair keeps the low 16 bits as a signed value; for example, 0x18000 becomes
            // 0x80000000 and then -32768.
            ctx.R0 <<= 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            // Halfword 46 += sext16(byte 29 + call result). Write16 stores only the low 16 bits.
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write16(ctx.R5 + 46, (ushort)ctx.R0);
            ctx.R0 = (uint)24;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            Memory.Write16(ctx.R5 + 44, (ushort)ctx.R0);
            // The cursor is reloaded from offset 40 and advanced by 2 past the 10.
            ctx.R0 = Loads.Word(ctx.R5 + 40);
            _add1 = ctx.R0;
            _add3 = (uint)2;
            _add2 = _add1 + _add3;
            ctx.N = ((int)_add2 < 0);
            ctx.Z = (_add2 == 0);
            ctx.C = (_add2 < _add1);
            ctx.V = ((_add1 ^ _add2) & (_add3 ^ _add2) & (1u << 31)) != 0;
            ctx.R0 = _add2;
            Memory.Write32(ctx.R5 + 40, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33707508, true);
            goto L9;

        // Handles any code other than 64 or 10. It gathers arguments onto the stack, advances the
        // cursor by 2, and calls the function at offset 12 of the table whose address is the first
        // word of the object at offset 16.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33707328, 4, true) + CPUTiming.FetchCycles(33707360, 16, true) + CPUTiming.FetchCycles(33707392, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += (uint)33;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R1 = (uint)44;
            ctx.R3 = ctx.R13 + 28;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = (uint)46;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // R7 and R4 are callee-saved, so they keep the objects from offsets 16 and 20 across
            // all the calls below.
            ctx.R7 = Loads.Word(ctx.R5 + 16);
            ctx.R4 = Loads.Word(ctx.R5 + 20);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            ctx.R1 += (uint)212;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R2 + 2;
            Memory.Write32(ctx.R5 + 40, ctx.R0);
            Memory.Write32(ctx.R13 + 0, ctx.R1);
            // Copies R7 into R0 while setting the flags; no branch reads these flags.
            _add1 = ctx.R7;
            _add3 = (uint)0;
            _add2 = _add1 + _add3;
            ctx.N = ((int)_add2 < 0);
            ctx.Z = (_add2 == 0);
            ctx.C = (_add2 < _add1);
            ctx.V = ((_add1 ^ _add2) & (_add3 ^ _add2) & (1u << 31)) != 0;
            ctx.R0 = _add2;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R2);
            ctx.R6 = Loads.Word(ctx.R6 + 12);
            // sp+20 is an out-parameter. The two resume blocks later read it as a pointer to
            // signed bytes at offsets 0 and 2.
            ctx.R1 = ctx.R13 + 20;
            _target = ctx.R6;
            ctx.R14 = (uint)33707399;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            ctx.R14 = (uint)33707399;
            // LookupFunc maps the guest address in R6 to its handler, and the unwinding check that
            // follows works as for the direct call.
            Recomp.LookupFunc(_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33707398)) return;

        resume_33707398:
            Scheduler.Cycles += CPUTiming.FetchCycles(33707392, 9, true);
            // The first signed byte of the returned record is added to the stack copy at sp+16;
            // for example, 100 + (-2) = 98.
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.R0 = 0u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            // A zero halfword at offset 30 of R4 skips the first pointer call at L4.
            ctx.R0 = Loads.Halfword(ctx.R4 + 30);
            _cmp1 = ctx.R0;
            ctx.Z = (_cmp1 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33707448, true);
                goto L5;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33707392, 3, true);
            // R1 becomes R7 + 4 unless R7 is 0, so a null object stays null; for example, 0x1000
            // becomes 0x1004.
            ctx.R1 = ctx.R7;
            _cmp1 = ctx.R7;
            ctx.Z = (_cmp1 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33707424, true);
                goto L4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33707392, 1, true);
            ctx.R1 = ctx.R7 + 4;
            goto L4;

        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33707424, 12, true);
            ctx.R0 = (uint)15;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = ctx.R13 + 20;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // The target is the first word of the table whose address is the word at R4 + 24.
            ctx.R6 = Loads.Word(ctx.R4 + 24);
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R6 = Loads.Word(ctx.R6 + 0);
            ctx.R0 = ctx.R4 + 4;
            ctx.R2 = ctx.R2 + 1;
            _add1 = ctx.R3;
            _add3 = (uint)1;
            _add2 = _add1 + _add3;
            ctx.N = ((int)_add2 < 0);
            ctx.Z = (_add2 == 0);
            ctx.C = (_add2 < _add1);
            ctx.V = ((_add1 ^ _add2) & (_add3 ^ _add2) & (1u << 31)) != 0;
            ctx.R3 = _add2;
            _target = ctx.R6;
            ctx.R14 = (uint)33707449;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            ctx.R14 = (uint)33707449;
            Recomp.LookupFunc(_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33707448)) return;

        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33707424, 2, true);
            // The same null-preserving +4 adjustment is applied to R7 itself, so from here R7 no
            // longer points at the object start.
            _cmp1 = ctx.R7;
            ctx.Z = (_cmp1 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33707454, true);
                goto L6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33707424, 1, true);
            ctx.R7 = ctx.R7 + 4;
            goto L6;

        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33707424, 1, true) + CPUTiming.FetchCycles(33707456, 10, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = ctx.R13 + 20;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R6 = Loads.Word(ctx.R4 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R6 = Loads.Word(ctx.R6 + 0);
            ctx.R0 = ctx.R4 + 4;
            _add1 = ctx.R7;
            _add3 = (uint)0;
            _add2 = _add1 + _add3;
            ctx.N = ((int)_add2 < 0);
            ctx.Z = (_add2 == 0);
            ctx.C = (_add2 < _add1);
            ctx.V = ((_add1 ^ _add2) & (_add3 ^ _add2) & (1u << 31)) != 0;
            ctx.R1 = _add2;
            _target = ctx.R6;
            ctx.R14 = (uint)33707477;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            ctx.R14 = (uint)33707477;
            Recomp.LookupFunc(_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33707476)) return;

        resume_33707476:
            Scheduler.Cycles += CPUTiming.FetchCycles(33707456, 3, true);
            _add1 = ctx.R4;
            _add3 = (uint)4;
            _add2 = _add1 + _add3;
            ctx.N = ((int)_add2 < 0);
            ctx.Z = (_add2 == 0);
            ctx.C = (_add2 < _add1);
            ctx.V = ((_add1 ^ _add2) & (_add3 ^ _add2) & (1u << 31)) != 0;
            ctx.R0 = _add2;
            // FUN_02058A74 is called with R0 = R4 + 4.
            Scheduler.Cycles += CPUTiming.JumpCycles(33917556, true);
            ctx.R14 = (uint)33707483;
            Recomp.PushActiveCall(33707482);
            Funcs.FUN_02058A74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33707482)) return;

        resume_33707482:
            Scheduler.Cycles += CPUTiming.FetchCycles(33707456, 3, true) + CPUTiming.FetchCycles(33707488, 10, true);
            ctx.R0 = (uint)44;
            ctx.R2 = Loads.Word(ctx.R5 + 20);
            ctx.R1 = (uint)28;
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            ctx.R1 = (uint)2;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R1 <<= 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            _add1 = ctx.R0;
            _add3 = ctx.R1;
            _add2 = _add1 + _add3;
            ctx.N = ((int)_add2 < 0);
            ctx.Z = (_add2 == 0);
            ctx.C = (_add2 < _add1);
            ctx.V = ((_add1 ^ _add2) & (_add3 ^ _add2) & (1u << 31)) != 0;
            ctx.R0 = _add2;
            Memory.Write16(ctx.R5 + 44, (ushort)ctx.R0);

        // All paths meet here, and the extra cycle is charged on top of the fetch cost.
        L9:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33707488, 2, true);
            // Requires SP to equal its value right after the prologue, so that the pop reads the
            // registers pushed at entry.
            ctx.R13 += (uint)284;
            // POP {r4, r5, r6, r7, r14}
            uint _popAddr = ctx.R13;
            uint _base3 = _popAddr;
            ctx.R4 = Memory.Read32(_base3 + 0);
            ctx.R5 = Memory.Read32(_base3 + 4);
            ctx.R6 = Memory.Read32(_base3 + 8);
            ctx.R7 = Memory.Read32(_base3 + 12);
            uint _popLR = Memory.Read32(_base3 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_base3, 5, false);
            ctx.R13 = _popAddr + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(_popLR, (_popLR & 1) != 0);
            // The normal return happens when the popped LR equals the entry LR, with bit 0
            // ignored.
            if ((_popLR & ~1u) == _retLR) goto popLRReturn;
            uint _switch = _popLR & ~1u;
            // Otherwise the popped LR is treated as a jump target, and an address that matches a
            // label in this routine continues there.
            switch (_switch)
            {
                case 33707308: goto L0;
                case 33707352: goto L2;
                case 33707398: goto resume_33707398;
                case 33707424: goto L4;
                case 33707448: goto L5;
                case 33707454: goto L6;
                case 33707476: goto resume_33707476;
                case 33707508: goto L9;
                default:
                    // An address in 33707262..33707511 that has no label raises JumpError instead
                    // of leaving the routine.
                    if ((_popLR & ~1u) - 33707262 < 250) throw Recomp.JumpError("FUN_020254FC", 33707510, _popLR);
                    // R14 is captured before IndirectJump so that TailJump receives both it and
                    // the entry LR.
                    uint _origLRtc = ctx.R14;
                    Recomp.IndirectJump(ctx, _popLR);
                    Recomp.TailJump(ctx, _origLRtc, _retLR);
                    goto popLRReturn;
            }

        popLRReturn:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((_popLR) & 1u) << 5), 0xFF);
            return;
        }
    }
}
