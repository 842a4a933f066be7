/*
 * Emulates four guest Thumb routines on a RecompContext, charging fetch, memory and jump cycles
 * and letting the scheduler run events at each routine's first block. FUN_0201ACE0 and
 * FUN_0201AD84 read a flag byte from a data pointer and call FUN_02019E00 once or twice, depending
 * on bit 0x40, with a destination pointer in R1. FUN_0201ACE0 also stores decoded flags and a
 * halfword into the object at R0. FUN_0201AD70 fills two words of the object at R0, and
 * FUN_0201ADA0 loads R4–R11 and SP from a block at R0 and then jumps to R2. Each routine checks
 * its return target against the entry LR, and the two that make calls can be re-entered at a
 * resume label after unwinding.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

public static partial class Funcs {
    public static partial class Original {
        // Address: 0x0201ACE0
        public static void FUN_0201ACE0(RecompContext ctx) {
            // Takes an object base in R0 (kept in R5) and a record in R1. The word at R1+4 points
            // to two header bytes: a flag byte and a byte that becomes a halfword. For example,
            // flags 0xC0 store 1 at +107, 0 at +106 and 1 at +108, call FUN_02019E00 twice, and
            // copy the word at +56 into +24.
            NoteEntry(0x0201ACE0);
            var _regLR = ctx.R14 & 0xFFFFFFFE;
            // After an unwind, control re-enters here and jumps straight to the label after the
            // call or branch being resumed, skipping the prologue so the stack is not pushed a
            // second time.
            if (HasPendingResume) {
                if (TakePendingResume(0x0201ACF4)) goto resume_0201ACF4;
                if (TakePendingResume(0x0201ACF6)) goto resume_0201ACF6;
                if (TakePendingResume(0x0201AD06)) goto resume_0201AD06;
                if (TakePendingResume(0x0201AD08)) goto resume_0201AD08;
                if (TakePendingResume(0x0201AD1A)) goto resume_0201AD1A;
                if (TakePendingResume(0x0201AD1C)) goto resume_0201AD1C;
                if (TakePendingResume(0x0201AD48)) goto resume_0201AD48;
                if (TakePendingResume(0x0201AD54)) goto resume_0201AD54;
                if (TakePendingResume(0x0201AD62)) goto resume_0201AD62;
                if (TakePendingResume(0x0201AD68)) goto resume_0201AD68;
            }
            Cycles += FetchCycles(0x0201ACE0, 8, true);
            NoteBlock(ctx, 0x0201ACE0);
            // Events are handled only once the cycle count reaches the scheduler's next event
            // time, and always before any guest memory is touched.
            if (Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201ACE0);
            }
            // Pushes R4, R5, R6 and LR in ascending address order below SP. The epilogues pop the
            // same four words from the same offsets, so their layout must match.
            var TMP_r13_0 = ctx.R13;
            var TMP_calladdr_0 = (TMP_r13_0 - 0x10);
            Memory.Write32(TMP_calladdr_0, ctx.R4);
            Memory.Write32(TMP_calladdr_0 + 4, ctx.R5);
            Memory.Write32(TMP_calladdr_0 + 8, ctx.R6);
            Memory.Write32(TMP_calladdr_0 + 12, ctx.R14);
            Cycles -= SequentialSaving(TMP_calladdr_0, 4, true);
            ctx.R13 = (TMP_r13_0 - 0x10);
            ctx.R5 = ctx.R0;
            // R0 now points at the flag byte. R1 keeps the full flag byte for the later tests of
            // bits 0x20 and 0x80.
            ctx.R0 = Word(ctx.R1 + 4);
            ctx.R2 = 64;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R4 = ctx.R1;
            // R4 holds bit 0x40 for the rest of the routine. It decides whether the second call
            // runs and which word is copied to +24.
            var _res_0201AD0C = (ctx.R4 & ctx.R2);
            ctx.Z = (_res_0201AD0C == 0);
            ctx.R4 = _res_0201AD0C;
            // When the bit is clear, R3 becomes 0. When it is set, R3 becomes 1 and the clear-path
            // store is skipped. Either way, offset +107 gets a 0/1 flag, not the raw bit.
            if (ctx.Z) {
                Cycles += JumpCycles(0x0201ACF4, true);
            } else {
                Cycles += FetchCycles(0x0201ACE0, 2, true);
                ctx.R3 = 1;
                Cycles += JumpCycles(0x0201ACF6, true);
                goto resume_0201ACF6;
            }
            resume_0201ACF4:
            Cycles += FetchCycles(0x0201ACE0, 1, true);
            ctx.R3 = 0;
            resume_0201ACF6:
            Cycles += FetchCycles(0x0201ACE0, 5, true) + FetchCycles(0x0201AD00, 1, true);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 107;
            Memory.Write8(ctx.R2, (byte)ctx.R3);
            // Same 0/1 pattern for bit 0x20, stored at +106. R4 and R6 are left alone.
            ctx.R2 = 32;
            var _res_0201AD1A = (ctx.R2 & ctx.R1);
            ctx.Z = (_res_0201AD1A == 0);
            if (ctx.Z) {
                Cycles += JumpCycles(0x0201AD06, true);
            } else {
                Cycles += FetchCycles(0x0201AD00, 2, true);
                ctx.R3 = 1;
                Cycles += JumpCycles(0x0201AD08, true);
                goto resume_0201AD08;
            }
            resume_0201AD06:
            Cycles += FetchCycles(0x0201AD00, 1, true);
            ctx.R3 = 0;
            resume_0201AD08:
            Cycles += FetchCycles(0x0201AD00, 7, true);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 106;
            Memory.Write8(ctx.R2, (byte)ctx.R3);
            ctx.R2 = 128;
            // R6 holds bit 0x80. It is tested only when bit 0x40 is set, to choose between the
            // words at +56 and +72.
            ctx.R6 = ctx.R1;
            var _res_0201AD30 = (ctx.R6 & ctx.R2);
            ctx.Z = (_res_0201AD30 == 0);
            ctx.R6 = _res_0201AD30;
            if (ctx.Z) {
                Cycles += JumpCycles(0x0201AD1A, true);
            } else {
                Cycles += FetchCycles(0x0201AD00, 2, true);
                ctx.R2 = 1;
                Cycles += JumpCycles(0x0201AD1C, true);
                goto resume_0201AD1C;
            }
            resume_0201AD1A:
            Cycles += FetchCycles(0x0201AD00, 1, true);
            ctx.R2 = 0;
            resume_0201AD1C:
            Cycles += FetchCycles(0x0201AD00, 2, true) + FetchCycles(0x0201AD20, 16, true) + FetchCycles(0x0201AD40, 4, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 108;
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            // The second header byte is shifted left by 4 and written as a halfword at +104. It is
            // then reread and ORed with 0x4000. For example, a byte of 0x05 leaves 0x4050 there.
            ctx.R1 = Memory.Read8(ctx.R0 + 1);
            // Advances the data pointer past both header bytes, so FUN_02019E00 receives the first
            // byte after the header in R0.
            ctx.R0 = ctx.R0 + 2;
            ctx.R2 = ctx.R1 << 4;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 104;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 104;
            ctx.R2 = Halfword(ctx.R1);
            ctx.R1 = 1;
            ctx.R1 = ctx.R1 << 14;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 104;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R5;
            // R1 = R5+96 is the destination argument. The N, Z, C and V writes reproduce the flags
            // of the add itself.
            var TMP_arg0_42FF0 = ctx.R1;
            var TMP_arg1_42FF0 = 96u;
            var TMP_sum_42FF0 = (uint)(TMP_arg0_42FF0 + TMP_arg1_42FF0);
            ctx.N = (int)TMP_sum_42FF0 < 0;
            ctx.Z = TMP_sum_42FF0 == 0;
            ctx.C = TMP_sum_42FF0 < TMP_arg0_42FF0;
            ctx.V = (int)((TMP_arg0_42FF0 ^ TMP_sum_42FF0) & (TMP_arg1_42FF0 ^ TMP_sum_42FF0)) < 0;
            ctx.R1 = TMP_sum_42FF0;
            Cycles += JumpCycles(0x02019E00, true);
            // The return address has bit 0 set, so the callee returns in Thumb state.
            // PushActiveCall records the resume label for an unwind that happens inside the call.
            ctx.R14 = 0x0201AD49;
            PushActiveCall(0x0201AD48);
            Funcs.FUN_02019E00(ctx);
            PopActiveCall();
            // If an unwind passed through the callee, execution continues here only when
            // TryResumeAt accepts this label. Otherwise the routine returns at once and its frame
            // is left for the unwind.
            if (IsUnwinding) {
                if (!TryResumeAt(0x0201AD48)) return;
            }
            resume_0201AD48:
            Cycles += FetchCycles(0x0201AD40, 2, true);
            // The second call runs only with bit 0x40 set. Its R0 is whatever the first call left
            // there, and its destination is R5+100.
            var _res_0201AD4E = (ctx.R4);
            ctx.Z = (_res_0201AD4E == 0);
            if (ctx.Z) {
                Cycles += JumpCycles(0x0201AD54, true);
            } else {
                Cycles += FetchCycles(0x0201AD40, 4, true);
                ctx.R1 = ctx.R5;
                var TMP_arg0_42FF1 = ctx.R1;
                var TMP_arg1_42FF1 = 100u;
                var TMP_sum_42FF1 = (uint)(TMP_arg0_42FF1 + TMP_arg1_42FF1);
                ctx.N = (int)TMP_sum_42FF1 < 0;
                ctx.Z = TMP_sum_42FF1 == 0;
                ctx.C = TMP_sum_42FF1 < TMP_arg0_42FF1;
                ctx.V = (int)((TMP_arg0_42FF1 ^ TMP_sum_42FF1) & (TMP_arg1_42FF1 ^ TMP_sum_42FF1)) < 0;
                ctx.R1 = TMP_sum_42FF1;
                Cycles += JumpCycles(0x02019E00, true);
                ctx.R14 = 0x0201AD55;
                PushActiveCall(0x0201AD54);
                Funcs.FUN_02019E00(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(0x0201AD54)) return;
                }
            }
            resume_0201AD54:
            Cycles += FetchCycles(0x0201AD40, 2, true);
            // Chooses which word goes to R5+24. With bit 0x40 clear, it is the word at +20. With
            // 0x40 set and 0x80 clear, it is the word at +72. With both set, it is the word at
            // +56.
            var _res_0201AD60 = ctx.R4;
            var arg1_0201AD60 = 0u;
            var TMP_diff_0201AD60 = (uint)(_res_0201AD60 - arg1_0201AD60);
            ctx.N = (int)TMP_diff_0201AD60 < 0;
            ctx.Z = TMP_diff_0201AD60 == 0;
            ctx.C = _res_0201AD60 >= arg1_0201AD60;
            ctx.V = (int)((_res_0201AD60 ^ arg1_0201AD60) & (_res_0201AD60 ^ TMP_diff_0201AD60)) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(0x0201AD68, true);
                goto resume_0201AD68;
            }
            Cycles += FetchCycles(0x0201AD40, 2, true);
            var _res_0201AD66 = ctx.R6;
            var arg1_0201AD66 = 0u;
            var TMP_diff_0201AD66 = (uint)(_res_0201AD66 - arg1_0201AD66);
            ctx.N = (int)TMP_diff_0201AD66 < 0;
            ctx.Z = TMP_diff_0201AD66 == 0;
            ctx.C = _res_0201AD66 >= arg1_0201AD66;
            ctx.V = (int)((_res_0201AD66 ^ arg1_0201AD66) & (_res_0201AD66 ^ TMP_diff_0201AD66)) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(0x0201AD62, true);
            } else {
                Cycles += 1 + FetchCycles(0x0201AD40, 2, true) + FetchCycles(0x0201AD60, 1, true);
                // Both bits are set: the word at +56 is copied to +24, and then the saved
                // registers are popped.
                ctx.R0 = Word(ctx.R5 + 56);
                Memory.Write32(ctx.R5 + 24, ctx.R0);
                var TMP_r13_1 = ctx.R13;
                var TMP_calladdr_1 = TMP_r13_1;
                ctx.R4 = Memory.Read32(TMP_calladdr_1);
                ctx.R5 = Memory.Read32(TMP_calladdr_1 + 4);
                ctx.R6 = Memory.Read32(TMP_calladdr_1 + 8);
                // The fourth saved word is the return address. It is popped into a local rather
                // than into a register, so the return can be checked first.
                var Result_0 = Memory.Read32(TMP_calladdr_1 + 12);
                Cycles -= SequentialSaving(TMP_calladdr_1, 4, false);
                ctx.R13 = (TMP_r13_1 + 16);
                Cycles += JumpCycles(Result_0, (Result_0 & 1) != 0);
                // A popped address equal to the entry LR is a normal return. Otherwise it is
                // either one of this routine's own labels, an invalid address inside the routine,
                // or code elsewhere that is entered through IndirectJump.
                if ((Result_0 & 0xFFFFFFFE) != _regLR) {
                    switch ((Result_0 & 0xFFFFFFFE)) {
                        case 0x0201ACF4:
                            goto resume_0201ACF4;
                        case 0x0201ACF6:
                            goto resume_0201ACF6;
                        case 0x0201AD06:
                            goto resume_0201AD06;
                        case 0x0201AD08:
                            goto resume_0201AD08;
                        case 0x0201AD1A:
                            goto resume_0201AD1A;
                        case 0x0201AD1C:
                            goto resume_0201AD1C;
                        case 0x0201AD54:
                            goto resume_0201AD54;
                        case 0x0201AD62:
                            goto resume_0201AD62;
                        case 0x0201AD68:
                            goto resume_0201AD68;
                    }
                    // The unsigned subtraction turns a range test into a single compare. An
                    // address that falls inside this routine but matches no label cannot be
                    // resumed, so it throws.
                    if ((uint)((Result_0 & 0xFFFFFFFE) - 0x0201ACE2) < 0x8C) {
                        throw JumpError("FUN_0201ACE0", 0x0201AD60, Result_0);
                    }
                    // R14 is saved before IndirectJump runs the foreign target. TailJump then
                    // receives both that saved value and the entry LR.
                    uint _r14_save = ctx.R14;
                    IndirectJump(ctx, Result_0);
                    TailJump(ctx, _r14_save, _regLR);
                }
                // Clears CPSR bit 5, the Thumb state bit, and sets it from bit 0 of the return
                // address, keeping every other CPSR bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((Result_0 & 1) << 5), 0xFF);
                return;
            }
            resume_0201AD62:
            Cycles += 1 + FetchCycles(0x0201AD60, 3, true);
            // Bit 0x40 is set and 0x80 is clear: the word at +72 goes to +24. The pop and
            // return-check sequence matches the one above.
            ctx.R0 = Word(ctx.R5 + 72);
            Memory.Write32(ctx.R5 + 24, ctx.R0);
            var TMP_r13_2 = ctx.R13;
            var TMP_calladdr_2 = TMP_r13_2;
            ctx.R4 = Memory.Read32(TMP_calladdr_2);
            ctx.R5 = Memory.Read32(TMP_calladdr_2 + 4);
            ctx.R6 = Memory.Read32(TMP_calladdr_2 + 8);
            var Result_1 = Memory.Read32(TMP_calladdr_2 + 12);
            Cycles -= SequentialSaving(TMP_calladdr_2, 4, false);
            ctx.R13 = (TMP_r13_2 + 16);
            Cycles += JumpCycles(Result_1, (Result_1 & 1) != 0);
            if ((Result_1 & 0xFFFFFFFE) != _regLR) {
                switch ((Result_1 & 0xFFFFFFFE)) {
                    case 0x0201ACF4:
                        goto resume_0201ACF4;
                    case 0x0201ACF6:
                        goto resume_0201ACF6;
                    case 0x0201AD06:
                        goto resume_0201AD06;
                    case 0x0201AD08:
                        goto resume_0201AD08;
                    case 0x0201AD1A:
                        goto resume_0201AD1A;
                    case 0x0201AD1C:
                        goto resume_0201AD1C;
                    case 0x0201AD54:
                        goto resume_0201AD54;
                    case 0x0201AD62:
                        goto resume_0201AD62;
                    case 0x0201AD68:
                        goto resume_0201AD68;
                }
                if ((uint)((Result_1 & 0xFFFFFFFE) - 0x0201ACE2) < 0x8C) {
                    throw JumpError("FUN_0201ACE0", 0x0201AD66, Result_1);
                }
                uint _r14_save = ctx.R14;
                IndirectJump(ctx, Result_1);
                TailJump(ctx, _r14_save, _regLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((Result_1 & 1) << 5), 0xFF);
            return;
            resume_0201AD68:
            Cycles += 1 + FetchCycles(0x0201AD60, 3, true);
            // Bit 0x40 is clear, so only one call was made and bits 0x80 and 0x20 play no part
            // here. The word at +20 goes to +24.
            ctx.R0 = Word(ctx.R5 + 20);
            Memory.Write32(ctx.R5 + 24, ctx.R0);
            var TMP_r13_3 = ctx.R13;
            var TMP_calladdr_3 = TMP_r13_3;
            ctx.R4 = Memory.Read32(TMP_calladdr_3);
            ctx.R5 = Memory.Read32(TMP_calladdr_3 + 4);
            ctx.R6 = Memory.Read32(TMP_calladdr_3 + 8);
            var Result_2 = Memory.Read32(TMP_calladdr_3 + 12);
            Cycles -= SequentialSaving(TMP_calladdr_3, 4, false);
            ctx.R13 = (TMP_r13_3 + 16);
            Cycles += JumpCycles(Result_2, (Result_2 & 1) != 0);
            if ((Result_2 & 0xFFFFFFFE) != _regLR) {
                switch ((Result_2 & 0xFFFFFFFE)) {
                    case 0x0201ACF4:
                        goto resume_0201ACF4;
                    case 0x0201ACF6:
                        goto resume_0201ACF6;
                    case 0x0201AD06:
                        goto resume_0201AD06;
                    case 0x0201AD08:
                        goto resume_0201AD08;
                    case 0x0201AD1A:
                        goto resume_0201AD1A;
                    case 0x0201AD1C:
                        goto resume_0201AD1C;
                    case 0x0201AD54:
                        goto resume_0201AD54;
                    case 0x0201AD62:
                        goto resume_0201AD62;
                    case 0x0201AD68:
                        goto resume_0201AD68;
                }
                if ((uint)((Result_2 & 0xFFFFFFFE) - 0x0201ACE2) < 0x8C) {
                    throw JumpError("FUN_0201ACE0", 0x0201AD6C, Result_2);
                }
                uint _r14_save = ctx.R14;
                IndirectJump(ctx, Result_2);
                TailJump(ctx, _r14_save, _regLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((Result_2 & 1) << 5), 0xFF);
        }

        // Address: 0x0201AD70
        public static void FUN_0201AD70(RecompContext ctx) {
            // Writes the same literal word to offsets +12 and +16 of the object at R0 and returns
            // 1 in R0. Nothing is pushed, so it returns directly through R14.
            NoteEntry(0x0201AD70);
            var _regLR = ctx.R14 & 0xFFFFFFFE;
            Cycles += FetchCycles(0x0201AD60, 6, true);
            NoteBlock(ctx, 0x0201AD70);
            if (Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201AD70);
            }
            // ReadWordCycles charges the load of each literal from its pool address, and the value
            // itself is written inline.
            Cycles += ReadWordCycles(0x0201AD7C);
            ctx.R1 = 0x020DD1A0;
            Memory.Write32(ctx.R0 + 12, ctx.R1);
            Cycles += ReadWordCycles(0x0201AD80);
            ctx.R1 = 0x020DD1A0;
            Memory.Write32(ctx.R0 + 16, ctx.R1);
            // Moving 1 into R0 also sets N and Z from the result, so both end up false. C and V
            // are left unchanged.
            var _res_0201AD8C = 1u;
            ctx.N = (int)_res_0201AD8C < 0;
            ctx.Z = _res_0201AD8C == 0;
            ctx.R0 = _res_0201AD8C;
            var target_0201AD8E = ctx.R14;
            Cycles += JumpCycles(target_0201AD8E, (target_0201AD8E & 1) != 0);
            // Any target whose address falls inside this routine's span throws, because this
            // routine has no resume labels to jump to.
            if ((target_0201AD8E & 0xFFFFFFFE) != _regLR) {
                if ((uint)((target_0201AD8E & 0xFFFFFFFE) - 0x0201AD72) < 0x12) {
                    throw JumpError("FUN_0201AD70", 0x0201AD7A, target_0201AD8E);
                }
                uint _r14_save = ctx.R14;
                IndirectJump(ctx, target_0201AD8E);
                TailJump(ctx, _r14_save, _regLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        // Address: 0x0201AD84
        public static void FUN_0201AD84(RecompContext ctx) {
            // Reads the flag byte at R0, then calls FUN_02019E00 with R0 pointing two bytes
            // further on and R1 pointing at the stack slot that holds the saved R3. The call runs
            // a second time when bit 0x40 of the flag byte is set.
            NoteEntry(0x0201AD84);
            var _regLR = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume) {
                if (TakePendingResume(0x0201AD92)) goto resume_0201AD92;
                if (TakePendingResume(0x0201AD9E)) goto resume_0201AD9E;
            }
            Cycles += FetchCycles(0x0201AD80, 7, true);
            NoteBlock(ctx, 0x0201AD84);
            if (Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201AD84);
            }
            var TMP_r13_0 = ctx.R13;
            var TMP_calladdr_0 = (TMP_r13_0 - 0x10);
            Memory.Write32(TMP_calladdr_0, ctx.R3);
            Memory.Write32(TMP_calladdr_0 + 4, ctx.R4);
            Memory.Write32(TMP_calladdr_0 + 8, ctx.R5);
            Memory.Write32(TMP_calladdr_0 + 12, ctx.R14);
            Cycles -= SequentialSaving(TMP_calladdr_0, 4, true);
            ctx.R13 = (TMP_r13_0 - 0x10);
            // R5 keeps the flag byte across the first call and is restored from the stack on
            // return.
            ctx.R5 = Memory.Read8(ctx.R0);
            // R4 = SP addresses the slot where R3 was pushed. That slot is the destination passed
            // in R1, and the pop later reloads R3 from it, so R3 after return holds whatever the
            // slot contains by then.
            ctx.R4 = ctx.R13;
            ctx.R0 = ctx.R0 + 2;
            var TMP_arg0_42FF0 = ctx.R4;
            var TMP_arg1_42FF0 = 0u;
            var TMP_sum_42FF0 = (uint)(TMP_arg0_42FF0 + TMP_arg1_42FF0);
            ctx.N = (int)TMP_sum_42FF0 < 0;
            ctx.Z = TMP_sum_42FF0 == 0;
            ctx.C = TMP_sum_42FF0 < TMP_arg0_42FF0;
            ctx.V = (int)((TMP_arg0_42FF0 ^ TMP_sum_42FF0) & (TMP_arg1_42FF0 ^ TMP_sum_42FF0)) < 0;
            ctx.R1 = TMP_sum_42FF0;
            Cycles += JumpCycles(0x02019E00, true);
            ctx.R14 = 0x0201AD93;
            PushActiveCall(0x0201AD92);
            Funcs.FUN_02019E00(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x0201AD92)) return;
            }
            resume_0201AD92:
            Cycles += FetchCycles(0x0201AD80, 3, true);
            // Only bit 0x40 is tested. Any other flag bits have no effect on this routine.
            ctx.R1 = 64;
            var _res_0201AD98 = (ctx.R1 & ctx.R5);
            ctx.N = (int)_res_0201AD98 < 0;
            ctx.Z = _res_0201AD98 == 0;
            if (ctx.Z) {
                Cycles += JumpCycles(0x0201AD9E, true);
            } else {
                Cycles += FetchCycles(0x0201AD80, 3, true);
                // The second call gets the same stack slot as its destination, so whatever it
                // writes replaces what the first call wrote.
                var TMP_arg0_42FF1 = ctx.R4;
                var TMP_arg1_42FF1 = 0u;
                var TMP_sum_42FF1 = (uint)(TMP_arg0_42FF1 + TMP_arg1_42FF1);
                ctx.N = (int)TMP_sum_42FF1 < 0;
                ctx.Z = TMP_sum_42FF1 == 0;
                ctx.C = TMP_sum_42FF1 < TMP_arg0_42FF1;
                ctx.V = (int)((TMP_arg0_42FF1 ^ TMP_sum_42FF1) & (TMP_arg1_42FF1 ^ TMP_sum_42FF1)) < 0;
                ctx.R1 = TMP_sum_42FF1;
                Cycles += JumpCycles(0x02019E00, true);
                ctx.R14 = 0x0201AD9F;
                PushActiveCall(0x0201AD9E);
                Funcs.FUN_02019E00(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(0x0201AD9E)) return;
                }
            }
            resume_0201AD9E:
            uint Result_0;
            // The pop and return check sit in a loop because the only label a return can target is
            // this same point. A popped address of 0x0201AD9E runs the pop again on the new SP.
            do {
                Cycles += 1 + FetchCycles(0x0201AD80, 1, true);
                var TMP_r13_1 = ctx.R13;
                var TMP_calladdr_1 = TMP_r13_1;
                ctx.R3 = Memory.Read32(TMP_calladdr_1);
                ctx.R4 = Memory.Read32(TMP_calladdr_1 + 4);
                ctx.R5 = Memory.Read32(TMP_calladdr_1 + 8);
                Result_0 = Memory.Read32(TMP_calladdr_1 + 12);
                Cycles -= SequentialSaving(TMP_calladdr_1, 4, false);
                ctx.R13 = (TMP_r13_1 + 16);
                Cycles += JumpCycles(Result_0, (Result_0 & 1) != 0);
                if ((Result_0 & 0xFFFFFFFE) != _regLR) {
                    if ((Result_0 & 0xFFFFFFFE) == 0x0201AD9E) {
                        continue;
                    }
                    if ((uint)((Result_0 & 0xFFFFFFFE) - 0x0201AD86) < 0x1A) {
                        throw JumpError("FUN_0201AD84", 0x0201AD9E, Result_0);
                    }
                    uint _r14_save = ctx.R14;
                    IndirectJump(ctx, Result_0);
                    TailJump(ctx, _r14_save, _regLR);
                }
                break;
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((Result_0 & 1) << 5), 0xFF);
        }

        // Address: 0x0201ADA0
        public static void FUN_0201ADA0(RecompContext ctx) {
            // Loads R4–R11 from consecutive words at R0+44 through R0+72, and loads SP from the
            // word at R0+92. It then lowers SP by the word at R0+100 and jumps to the address in
            // R2. R0, R1 and R2 are read but not changed.
            NoteEntry(0x0201ADA0);
            var _regLR = ctx.R14 & 0xFFFFFFFE;
            Cycles += FetchCycles(0x0201ADA0, 16, true) + FetchCycles(0x0201ADC0, 2, true);
            NoteBlock(ctx, 0x0201ADA0);
            if (Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201ADA0);
            }
            ctx.R4 = Word(ctx.R0 + 44);
            ctx.R5 = Word(ctx.R0 + 48);
            ctx.R6 = Word(ctx.R0 + 52);
            ctx.R7 = Word(ctx.R0 + 56);
            ctx.R3 = Word(ctx.R0 + 60);
            // The words for R8 through SP each pass through R3 on the way, so R3 ends up
            // overwritten.
            ctx.R8 = ctx.R3;
            ctx.R3 = Word(ctx.R0 + 64);
            ctx.R9 = ctx.R3;
            ctx.R3 = Word(ctx.R0 + 68);
            ctx.R10 = ctx.R3;
            ctx.R3 = Word(ctx.R0 + 72);
            ctx.R11 = ctx.R3;
            ctx.R3 = Word(ctx.R0 + 92);
            ctx.R13 = ctx.R3;
            // Computes 0 minus the word, with flags, and adds the result to SP. For example, a
            // word of 0x20 gives R3 = 0xFFFFFFE0, and SP 0x02100000 becomes 0x020FFFE0 through
            // 32-bit wraparound.
            ctx.R3 = Word(ctx.R0 + 100);
            var TMP_arg0_0201AE28 = 0u;
            var TMP_arg1_0201AE28 = ctx.R3;
            var TMP_diff_0201AE28 = (uint)(TMP_arg0_0201AE28 - TMP_arg1_0201AE28);
            ctx.N = (int)TMP_diff_0201AE28 < 0;
            ctx.Z = TMP_diff_0201AE28 == 0;
            ctx.C = TMP_arg0_0201AE28 >= TMP_arg1_0201AE28;
            ctx.V = (int)((TMP_arg0_0201AE28 ^ TMP_arg1_0201AE28) & (TMP_arg0_0201AE28 ^ TMP_diff_0201AE28)) < 0;
            ctx.R3 = TMP_diff_0201AE28;
            ctx.R13 = ctx.R13 + ctx.R3;
            // The jump goes to R2, not R14. Only when R2 matches the entry LR does this count as a
            // plain return, and bit 0 of R2 decides the Thumb state used for cycle costing.
            var target_0201AE2C = ctx.R2;
            Cycles += JumpCycles(target_0201AE2C, (target_0201AE2C & 1) != 0);
            if ((target_0201AE2C & 0xFFFFFFFE) != _regLR) {
                if ((uint)((target_0201AE2C & 0xFFFFFFFE) - 0x0201ADA2) < 0x22) {
                    throw JumpError("FUN_0201ADA0", 0x0201ADC2, target_0201AE2C);
                }
                uint _r14_save = ctx.R14;
                IndirectJump(ctx, target_0201AE2C);
                TailJump(ctx, _r14_save, _regLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
