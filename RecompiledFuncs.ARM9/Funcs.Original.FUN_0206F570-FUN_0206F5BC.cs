/*
 * Emulates four ARM9 Thumb routines that work on a structure whose address arrives in r0, with
 * results returned in r0. FUN_0206F570 returns the address of 32-byte entry r1 in a table, or 0
 * when r1 is out of range; FUN_0206F58C returns 0; FUN_0206F590 updates the word at r0+0xb0 from a
 * record in r1 and calls FUN_0202E128; FUN_0206F5BC looks an entry up through FUN_0206F570 and
 * then writes into the bytes at entry+8 from the pointer in r2. Each routine charges fetch and
 * jump cycles to Scheduler.Cycles and services events once the count reaches Scheduler.NextEvent.
 * Each also returns by comparing the target address with the return address saved on entry. Calls
 * out are bracketed by PushActiveCall/PopActiveCall, and the pending-resume checks at entry let an
 * unwinding run re-enter at the label just after a call.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Uses r1 as a signed index into a table at r0. It returns the entry address in r0, or 0
        /// when r1 is negative or not below the count word at r0+0xb8.
        /// </summary>
        public static void FUN_0206F570(RecompContext ctx) {
            Recomp.NoteEntry(34_010_480);
            // The caller's return address is kept with its Thumb bit cleared, so that every exit
            // path can tell a normal return from a changed target.
            uint _FUN_0206f570_origR14 = ctx.R14 & ~1u;
            // 34_010_504 is 0x206F588, the decimal form of label L_0206f588. A pending resume
            // there jumps in before the entry block's cycles and NoteBlock are charged again.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34_010_504)) goto L_0206f588;

            // FETCH cycles for block 0x206f570
            Scheduler.Cycles += CPUTiming.FetchCycles(34_010_464, 2, true);
            Recomp.NoteBlock(ctx, 34_010_480);
            // Pending scheduler events are handled at block entry once the cycle count reaches
            // NextEvent, so timed events are not delayed past this point.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34_010_480);
            {
                // This compares r1 with 0. Subtracting zero leaves V clear, so N alone carries the
                // sign of r1.
                uint _dst = ctx.R1;
                uint _src2 = 0;
                uint _result = _dst - _src2;
                ctx.N = (_result & 0x80000000) != 0;
                ctx.C = _dst >= _src2;
                ctx.V = ((_dst ^ _src2) & (_dst ^ _result) & 0x80000000) != 0;
            }
            // This is a signed less-than test. For example, r1 = 0xFFFFFFFF gives N=1 and V=0, so
            // the code branches and returns 0.
            if (ctx.N != ctx.V /* BLT 0x206f588 */) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_010_504, true);
                goto L_0206f588;
            }

            // Reached only when r1 >= 0. The count is then read from the word at r0+0xb8.
            Scheduler.Cycles += CPUTiming.FetchCycles(34_010_464, 5, true);
            ctx.R2 = ctx.R0;
            ctx.R2 += 0xb8;
            ctx.R2 = Loads.Word(ctx.R2);
            {
                uint _dst = ctx.R1;
                uint _src2 = ctx.R2;
                uint _result = _dst - _src2;
                ctx.N = (_result & 0x80000000) != 0;
                ctx.C = _dst >= _src2;
                ctx.V = ((_dst ^ _src2) & (_dst ^ _result) & 0x80000000) != 0;
            }
            // This is a signed greater-or-equal test. With count 4, r1 = 4 gives a result of 0
            // with N=V=0, so the code branches and returns 0. With r1 = 3 the result is 0xFFFFFFFF
            // with N=1, so execution falls through.
            if (ctx.N == ctx.V /* BGE 0x206f588 */) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_010_504, true);
                goto L_0206f588;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34_010_464, 1, true) + CPUTiming.FetchCycles(34_010_496, 4, true);

            // LDR r0, [r0, #0xb4]
            ctx.R0 += 0xb4;
            // The table base is the word at r0+0xb4. r0 is overwritten, because the structure
            // pointer is no longer needed.
            ctx.R2 = Loads.Word(ctx.R0);
            // Each entry is 32 bytes. For example, r1 = 3 gives an offset of 0x60, so the result
            // is the base plus 0x60.
            ctx.R0 = ctx.R1 << 5;
            {
                uint _dst = ctx.R2;
                uint _src2 = ctx.R0;
                uint _result = _dst + _src2;
                ctx.N = (_result & 0x80000000) != 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _dst;
                ctx.V = ((_dst ^ _result) & (_src2 ^ _result) & 0x80000000) != 0;
                ctx.R0 = _result;
            }
            {
                // This emulates BX lr. If lr still equals the entry return address, only the Thumb
                // bit is updated before returning.
                uint _FUN_0206f570_localR14 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_FUN_0206f570_localR14, (_FUN_0206f570_localR14 & 1u) != 0);
                if ((_FUN_0206f570_localR14 & ~1u) != _FUN_0206f570_origR14) {
                    // A changed return target that is this function's own label restarts execution
                    // there rather than leaving.
                    if ((_FUN_0206f570_localR14 & ~1u) == 0x206f588) goto L_0206f588;
                    // The unsigned subtraction wraps for addresses below 0x206F572, so only
                    // targets from 0x206F572 up to 0x206F58B are rejected. For example, 0x206F580
                    // gives 0xE < 0x1A and throws.
                    if ((_FUN_0206f570_localR14 & ~1u) - 0x206f572 < 0x1a) throw Recomp.JumpError("FUN_0206F570", 0x206f586, _FUN_0206f570_localR14);
                    uint _fun_0206f570_savedLR = ctx.R14;
                    // Any other changed target is run through IndirectJump. TailJump then
                    // continues with the lr value saved just before that jump.
                    Recomp.IndirectJump(ctx, _FUN_0206f570_localR14);
                    Recomp.TailJump(ctx, _fun_0206f570_savedLR, _FUN_0206f570_origR14);
                }
                // CPSR bit 5 (the Thumb state) is rebuilt from bit 0 of the return address. For
                // example, lr = 0x0206F5C5 sets it, and an even address clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }

            // This is the shared failure exit for both range checks. It returns 0 with N and Z
            // updated as a flag-setting MOV would.
            L_0206f588:
            {
                // FETCH cycles for block 0x206f588
                Scheduler.Cycles += CPUTiming.FetchCycles(34_010_496, 2, true);

                // MOV r0, #0
                ctx.R0 = 0;
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0;
                uint _FUN_0206f570_localR14 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_FUN_0206f570_localR14, (_FUN_0206f570_localR14 & 1u) != 0);
                if ((_FUN_0206f570_localR14 & ~1u) != _FUN_0206f570_origR14) {
                    if ((_FUN_0206f570_localR14 & ~1u) == 0x206f588) goto L_0206f588;
                    if ((_FUN_0206f570_localR14 & ~1u) - 0x206f572 < 0x1a) throw Recomp.JumpError("FUN_0206F570", 0x206f58a, _FUN_0206f570_localR14);
                    uint _fun_0206f570_savedLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _FUN_0206f570_localR14);
                    Recomp.TailJump(ctx, _fun_0206f570_savedLR, _FUN_0206f570_origR14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
        }

        /// <summary>
        /// Always loads 0 into r0, sets N=0 and Z=1, and returns through lr with the same
        /// return-target handling as the other routines.
        /// </summary>
        public static void FUN_0206F58C(RecompContext ctx) {
            Recomp.NoteEntry(34_010_508);
            uint _FUN_0206f58c_origR14 = ctx.R14 & ~1u;
            // FETCH cycles for block 0x206f58c
            Scheduler.Cycles += CPUTiming.FetchCycles(34_010_496, 2, true);
            Recomp.NoteBlock(ctx, 34_010_508);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34_010_508);
            // MOV r0, #0
            ctx.R0 = 0;
            ctx.N = (ctx.R0 & 0x80000000) != 0;
            ctx.Z = ctx.R0 == 0;
            uint _FUN_0206f58c_localR14 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_FUN_0206f58c_localR14, (_FUN_0206f58c_localR14 & 1u) != 0);
            if ((_FUN_0206f58c_localR14 & ~1u) != _FUN_0206f58c_origR14) {
                // Only the address 0x206F58E, between this routine's two instructions, counts as
                // an illegal target here.
                if ((_FUN_0206f58c_localR14 & ~1u) - 0x206f58e < 2) throw Recomp.JumpError("FUN_0206F58C", 0x206f58e, _FUN_0206f58c_localR14);
                uint _fun_0206f58c_savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, _FUN_0206f58c_localR14);
                Recomp.TailJump(ctx, _fun_0206f58c_savedLR, _FUN_0206f58c_origR14);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Returns 0 in r0 when r1 is 0 or the word at r1+24 is 0xFFFFFFFF. Otherwise it stores the
        /// word at r0+0xac plus that word into r0+0xb0, calls FUN_0202E128, and returns 1. r3 and
        /// the return address are saved on the stack for the whole call.
        /// </summary>
        public static void FUN_0206F590(RecompContext ctx) {
            Recomp.NoteEntry(34_010_512);
            uint _FUN_0206f590_origR14 = ctx.R14 & ~1u;
            // Each of the three resume points maps to a label. 34_010_552 is 0x206F5B8, the point
            // just after the FUN_0202E128 call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34_010_528)) goto L_0206f5a0;
                if (Recomp.TakePendingResume(34_010_532)) goto L_0206f5a4;
                if (Recomp.TakePendingResume(34_010_552)) goto L_0206f5b8;
            }

            // FETCH cycles for block 0x206f590
            Scheduler.Cycles += CPUTiming.FetchCycles(34_010_496, 3, true);
            Recomp.NoteBlock(ctx, 34_010_512);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34_010_512);

            {
                // This emulates PUSH {r3, lr}. r3 goes to the lower address and lr to SP-4, and
                // every pop path below reads the same layout back.
                uint _spAddr = ctx.R13 - 8;
                Memory.Write32(_spAddr + 0, ctx.R3);
                Memory.Write32(_spAddr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spAddr, 2, true);
                ctx.R13 = ctx.R13 - 8;
            }
            {
                uint _dst = ctx.R1;
                uint _src2 = 0;
                uint _result = _dst - _src2;
                ctx.Z = _result == 0;
                ctx.C = _dst >= _src2;
                ctx.V = ((_dst ^ _src2) & (_dst ^ _result) & 0x80000000) != 0;
            }
            // A zero r1 skips the record read entirely and goes straight to the return-0 exit.
            if (ctx.Z /* BEQ 0x206f5a0 */) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_010_528, true);
                goto L_0206f5a0;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34_010_496, 5, true);
            // The word at r1+24 is kept in r2, because the L_0206f5a4 path adds it to the word at
            // r0+0xac.
            ctx.R2 = Loads.Word(ctx.R1 + 24);
            ctx.R1 = 0;
            // NOT of 0 builds 0xFFFFFFFF for the comparison, so only an all-ones field falls
            // through to the return-0 path.
            ctx.R1 = ~(ctx.R1);
            {
                uint _dst = ctx.R2;
                uint _src2 = ctx.R1;
                uint _result = _dst - _src2;
                ctx.Z = _result == 0;
                ctx.C = _dst >= _src2;
                ctx.V = ((_dst ^ _src2) & (_dst ^ _result) & 0x80000000) != 0;
            }
            if (!ctx.Z /* BNE 0x206f5a4 */) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34_010_532, true);
                goto L_0206f5a4;
            }

            // This is reached by the r1 == 0 branch, by fall-through when the field is 0xFFFFFFFF,
            // or by a popped target equal to this label.
            L_0206f5a0:
            {
                // FETCH cycles for block 0x206f5a0
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_010_528, 2, true);

                // MOV r0, #0
                ctx.R0 = 0;
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0;
                {
                    // This emulates POP {r3, pc}. r3 is restored, and the saved return address
                    // becomes the jump target after SP moves back by 8.
                    uint _spAddr = ctx.R13;
                    ctx.R3 = Memory.Read32(_spAddr + 0);
                    uint _popLR = Memory.Read32(_spAddr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spAddr, 2, false);
                    ctx.R13 = ctx.R13 + 8;
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(_popLR, (_popLR & 1u) != 0);
                        if ((_popLR & ~1u) != _FUN_0206f590_origR14) {
                            // A popped address that names one of this routine's labels resumes
                            // execution at that label instead of leaving.
                            switch (_popLR & ~1u) {
                                case 0x206f5a0: goto L_0206f5a0;
                                case 0x206f5a4: goto L_0206f5a4;
                            }
                            // Targets from 0x206F592 up to 0x206F5BB, inside this routine but not
                            // at a handled label, raise a jump error.
                            if ((_popLR & ~1u) - 0x206f592 < 42) throw Recomp.JumpError("FUN_0206F590", 0x206f5a2, _popLR);
                            uint _fun_0206f590_savedLR = ctx.R14;
                            Recomp.IndirectJump(ctx, _popLR);
                            Recomp.TailJump(ctx, _fun_0206f590_savedLR, _FUN_0206f590_origR14);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_popLR & 1) << 5), 0xFF);
                        return;
                    }
                }
            }

            L_0206f5a4:
            {
                // FETCH cycles for block 0x206f5a4
                Scheduler.Cycles += CPUTiming.FetchCycles(34_010_528, 10, true);

                // LDR r1, [r0, #0xac]
                ctx.R1 = ctx.R0;
                ctx.R1 += 0xac;
                ctx.R1 = Loads.Word(ctx.R1);
                // For example, if the word at r0+0xac is 0x100 and the word at r1+24 is 0x20, r1
                // becomes 0x120.
                ctx.R1 += ctx.R2;
                ctx.R2 = ctx.R0;
                // r2 is derived from r0 before r0 is advanced by 8. That ordering lets the later
                // store still reach the original structure's +0xb0 field.
                ctx.R2 += 0xb0;
                {
                    uint _dst = ctx.R0;
                    uint _src2 = 8;
                    uint _result = _dst + _src2;
                    ctx.N = (_result & 0x80000000) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _dst;
                    ctx.V = ((_dst ^ _result) & (_src2 ^ _result) & 0x80000000) != 0;
                    ctx.R0 = _result;
                }
                // The store uses the address computed earlier, not the advanced r0, so it writes
                // the sum into the original r0+0xb0.
                Memory.Write32(ctx.R2, ctx.R1);
                // BL 0x202e128

                Scheduler.Cycles += CPUTiming.JumpCycles(33_743_144, true);
                // 34_010_553 is 0x206F5B9, the resume address 0x206F5B8 with bit 0 set so the
                // callee returns in Thumb state.
                ctx.R14 = 34_010_553u;
                Recomp.PushActiveCall(34_010_552);
                // The callee receives the original r0 plus 8 in r0, the stored sum in r1, and the
                // address of the +0xb0 field in r2.
                Funcs.FUN_0202E128(ctx);
                Recomp.PopActiveCall();
                // When an unwind is in progress and cannot resume at 0x206F5B8, this routine
                // returns immediately without popping its stack frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_010_552)) return;

            }

            // After the call, the routine reports success with 1 whatever the callee left in r0,
            // then restores r3 and returns through the saved address.
            L_0206f5b8:
            {
                // FETCH cycles for block 0x206f5b8
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_010_528, 2, true);

                // MOV r0, #1
                ctx.R0 = 1;
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0;
                {
                    uint _spAddr = ctx.R13;
                    ctx.R3 = Memory.Read32(_spAddr + 0);
                    uint _popLR = Memory.Read32(_spAddr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spAddr, 2, false);
                    ctx.R13 = ctx.R13 + 8;
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(_popLR, (_popLR & 1u) != 0);
                        if ((_popLR & ~1u) != _FUN_0206f590_origR14) {
                            switch (_popLR & ~1u) {
                                case 0x206f5a0: goto L_0206f5a0;
                                case 0x206f5a4: goto L_0206f5a4;
                            }
                            // This is the same in-range guard as the other exit path, with a
                            // different source address given to the error.
                            if ((_popLR & ~1u) - 0x206f592 < 42) throw Recomp.JumpError("FUN_0206F590", 0x206f5ba, _popLR);
                            uint _fun_0206f590_savedLR = ctx.R14;
                            Recomp.IndirectJump(ctx, _popLR);
                            Recomp.TailJump(ctx, _fun_0206f590_savedLR, _FUN_0206f590_origR14);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_popLR & 1) << 5), 0xFF);
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Looks up entry r1 of the table at r0 through FUN_0206F570 and returns 0 when there is
        /// none. Otherwise it writes into the entry's bytes at +8 based on the pointer in r2,
        /// returns 1, and preserves r3, r4 and r5 for the caller.
        /// </summary>
        public static void FUN_0206F5BC(RecompContext ctx) {
            Recomp.NoteEntry(34_010_556);
            uint _FUN_0206f5bc_origR14 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                // The six resume points are the labels after each call and each branch target, so
                // an unwound run can re-enter mid-routine.
                if (Recomp.TakePendingResume(34_010_564)) goto L_0206f5c4;
                if (Recomp.TakePendingResume(34_010_572)) goto L_0206f5cc;
                if (Recomp.TakePendingResume(34_010_582)) goto L_0206f5d6;
                if (Recomp.TakePendingResume(34_010_588)) goto L_0206f5dc;
                if (Recomp.TakePendingResume(34_010_600)) goto L_0206f5e8;
                if (Recomp.TakePendingResume(34_010_604)) goto L_0206f5ec;
            }

            // FETCH cycles for block 0x206f5bc
            Scheduler.Cycles += CPUTiming.FetchCycles(34_010_528, 2, true) + CPUTiming.FetchCycles(34_010_560, 2, true);
            Recomp.NoteBlock(ctx, 34_010_556);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34_010_556);
            // BL 0x206f570

            {
                // This emulates PUSH {r3, r4, r5, lr}: four words at SP-16 through SP-4, restored
                // in the same order by both pop paths.
                uint _spAddr = ctx.R13 - 16;
                Memory.Write32(_spAddr + 0, ctx.R3);
                Memory.Write32(_spAddr + 4, ctx.R4);
                Memory.Write32(_spAddr + 8, ctx.R5);
                Memory.Write32(_spAddr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spAddr, 4, true);
                ctx.R13 = ctx.R13 - 16;
            }
            {
                uint _dst = ctx.R2;
                uint _src2 = 0;
                uint _result = _dst + _src2;
                ctx.N = (_result & 0x80000000) != 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _dst;
                ctx.V = ((_dst ^ _result) & (_src2 ^ _result) & 0x80000000) != 0;
                // The r2 argument moves into r5, a register this routine saves and restores, so it
                // survives the calls to FUN_0206F570 and FUN_0200FD20.
                ctx.R5 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34_010_480, true);
            ctx.R14 = 34_010_565u;
            Recomp.PushActiveCall(34_010_564);
            // r0 and r1 pass through unchanged, so the entry lookup uses the caller's structure
            // pointer and index.
            Funcs.FUN_0206F570(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_010_564)) return;

            L_0206f5c4:
            {
                // FETCH cycles for block 0x206f5c4
                Scheduler.Cycles += CPUTiming.FetchCycles(34_010_560, 2, true);

                {
                    uint _dst = ctx.R0;
                    uint _src2 = 0;
                    uint _result = _dst + _src2;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _dst;
                    ctx.V = ((_dst ^ _result) & (_src2 ^ _result) & 0x80000000) != 0;
                    // The entry address, or 0, is kept in r4. Z records whether the lookup failed.
                    ctx.R4 = _result;
                }
                if (!ctx.Z /* BNE 0x206f5cc */) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34_010_572, true);
                    goto L_0206f5cc;
                }

                // A failed lookup returns 0 and skips every write into the entry.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_010_560, 2, true);

                // MOV r0, #0
                ctx.R0 = 0;
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0;
                {
                    // Restoring r3, r4 and r5 here undoes the use of r4 and r5 as scratch
                    // registers before returning.
                    uint _spAddr = ctx.R13;
                    ctx.R3 = Memory.Read32(_spAddr + 0);
                    ctx.R4 = Memory.Read32(_spAddr + 4);
                    ctx.R5 = Memory.Read32(_spAddr + 8);
                    uint _popLR = Memory.Read32(_spAddr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spAddr, 4, false);
                    ctx.R13 = ctx.R13 + 16;
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(_popLR, (_popLR & 1u) != 0);
                        if ((_popLR & ~1u) != _FUN_0206f5bc_origR14) {
                            switch (_popLR & ~1u) {
                                // Three labels are valid re-entry targets for a popped address.
                                // Any other address inside the routine is rejected below.
                                case 0x206f5cc: goto L_0206f5cc;
                                case 0x206f5d6: goto L_0206f5d6;
                                case 0x206f5ec: goto L_0206f5ec;
                            }
                            // Targets from 0x206F5BE up to 0x206F5EF without a matching label
                            // raise a jump error.
                            if ((_popLR & ~1u) - 0x206f5be < 50) throw Recomp.JumpError("FUN_0206F5BC", 0x206f5ca, _popLR);
                            uint _fun_0206f5bc_savedLR = ctx.R14;
                            Recomp.IndirectJump(ctx, _popLR);
                            Recomp.TailJump(ctx, _fun_0206f5bc_savedLR, _FUN_0206f5bc_origR14);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_popLR & 1) << 5), 0xFF);
                        return;
                    }
                }
            }

            L_0206f5cc:
            {
                // FETCH cycles for block 0x206f5cc
                Scheduler.Cycles += CPUTiming.FetchCycles(34_010_560, 2, true);

                {
                    uint _dst = ctx.R5;
                    uint _src2 = 0;
                    uint _result = _dst - _src2;
                    ctx.Z = _result == 0;
                    ctx.C = _dst >= _src2;
                    ctx.V = ((_dst ^ _src2) & (_dst ^ _result) & 0x80000000) != 0;
                }
                // A zero r2 argument takes the short path. It writes one zero byte at entry+8 and
                // returns 1 without calling either helper.
                if (!ctx.Z /* BNE 0x206f5d6 */) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34_010_582, true);
                    goto L_0206f5d6;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34_010_560, 3, true);

                // MOV r0, #0
                ctx.R0 = 0;
                Memory.Write8(ctx.R4 + 8, (byte)ctx.R0);
                // B 0x206f5ec
                Scheduler.Cycles += CPUTiming.JumpCycles(34_010_604, true);
                goto L_0206f5ec;
            }

            L_0206f5d6:
            {
                // FETCH cycles for block 0x206f5d6
                Scheduler.Cycles += CPUTiming.FetchCycles(34_010_560, 3, true);

                {
                    uint _dst = ctx.R5;
                    uint _src2 = 0;
                    uint _result = _dst + _src2;
                    ctx.N = (_result & 0x80000000) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _dst;
                    ctx.V = ((_dst ^ _result) & (_src2 ^ _result) & 0x80000000) != 0;
                    // The saved r2 argument is passed as r0 to FUN_0200FD20.
                    ctx.R0 = _result;
                }
                // BL 0x200fd20

                Scheduler.Cycles += CPUTiming.JumpCycles(33_619_232, true);
                // Return address 0x206F5DD is the resume label 0x206F5DC with the Thumb bit set.
                ctx.R14 = 34_010_589u;
                Recomp.PushActiveCall(34_010_588);
                Funcs.FUN_0200FD20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_010_588)) return;

            }

            L_0206f5dc:
            {
                // FETCH cycles for block 0x206f5dc
                Scheduler.Cycles += CPUTiming.FetchCycles(34_010_560, 2, true) + CPUTiming.FetchCycles(34_010_592, 4, true);

                // MOV r0, r4
                ctx.R0 = ctx.R4;
                // ADD r0, #8
                ctx.R0 += 8;
                // MOV r2, #0xf
                ctx.R2 = 15;
                ctx.N = (ctx.R2 & 0x80000000) != 0;
                ctx.Z = ctx.R2 == 0;
                {
                    uint _dst = ctx.R5;
                    uint _src2 = 0;
                    uint _result = _dst + _src2;
                    ctx.C = _result < _dst;
                    ctx.V = ((_dst ^ _result) & (_src2 ^ _result) & 0x80000000) != 0;
                    // The helper's arguments are r0 = entry+8, r1 = the saved r2 argument, and r2
                    // = 15.
                    ctx.R1 = _result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33_619_372, true);
                ctx.R14 = 34_010_601u;
                Recomp.PushActiveCall(34_010_600);
                Funcs.FUN_0200FDAC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_010_600)) return;

            }

            L_0206f5e8:
            {
                // FETCH cycles for block 0x206f5e8
                Scheduler.Cycles += CPUTiming.FetchCycles(34_010_592, 2, true);

                // MOV r0, #0
                ctx.R0 = 0;
                // The byte at entry+23 is entry+8 plus 15, so it is the last byte of the 16 bytes
                // starting at +8, set to 0 after the helper call.
                Memory.Write8(ctx.R4 + 23, (byte)ctx.R0);
            }

            // Both the zero-r2 path and the helper path reach this exit, which returns 1 and
            // restores the saved registers.
            L_0206f5ec:
            {
                // FETCH cycles for block 0x206f5ec
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_010_592, 2, true);

                // MOV r0, #1
                ctx.R0 = 1;
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0;
                {
                    uint _spAddr = ctx.R13;
                    ctx.R3 = Memory.Read32(_spAddr + 0);
                    ctx.R4 = Memory.Read32(_spAddr + 4);
                    ctx.R5 = Memory.Read32(_spAddr + 8);
                    uint _popLR = Memory.Read32(_spAddr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spAddr, 4, false);
                    ctx.R13 = ctx.R13 + 16;
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(_popLR, (_popLR & 1u) != 0);
                        if ((_popLR & ~1u) != _FUN_0206f5bc_origR14) {
                            switch (_popLR & ~1u) {
                                case 0x206f5cc: goto L_0206f5cc;
                                case 0x206f5d6: goto L_0206f5d6;
                                case 0x206f5ec: goto L_0206f5ec;
                            }
                            if ((_popLR & ~1u) - 0x206f5be < 50) throw Recomp.JumpError("FUN_0206F5BC", 0x206f5ee, _popLR);
                            uint _fun_0206f5bc_savedLR = ctx.R14;
                            Recomp.IndirectJump(ctx, _popLR);
                            Recomp.TailJump(ctx, _fun_0206f5bc_savedLR, _FUN_0206f5bc_origR14);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_popLR & 1) << 5), 0xFF);
                        return;
                    }
                }
            }

        }

    }
}
