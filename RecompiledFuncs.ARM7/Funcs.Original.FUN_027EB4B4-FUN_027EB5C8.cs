/*
 * Emulates six guest ARM7 routines, each a static method that works on registers and flags in the
 * shared RecompContext and on guest memory through Write32/Read32 and the Loads helpers. Every
 * method charges its blocks to the global Cycles counter and calls HandleEvents once Cycles
 * reaches NextEvent, so scheduled events run at block boundaries. Calls to other guest routines
 * set R14 to the label that follows, wrap the call in PushActiveCall/PopActiveCall, and return
 * early while unwinding unless TryResumeAt accepts that label. Re-entry with a pending resume
 * jumps straight to the matching label. Returns compare the target with the caller's R14 and
 * otherwise hand off to IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves R4 and R14, then calls FUN_037FDC5C. If that call leaves R0 zero, it sets bit 0x40
        /// in the halfword at base+830 and returns with R0 = base+768. Otherwise it calls
        /// FUN_037FDC6C three times, on base+1548, base+1592 and base+1636 in that order.
        /// </summary>
        public static void FUN_027EB4B4(RecompContext ctx) {
            NoteEntry(0x027eb4b4);
            // The caller's return address with the Thumb bit cleared; the exit code compares the
            // popped R14 against it to tell a normal return from a redirected one.
            uint __return_addr = ctx.R14 & ~(uint)1;
            // On re-entry with a pending resume, control skips the prologue and lands just after
            // the call being resumed, so no registers are pushed again on that path.
            if (HasPendingResume) {
                if (TakePendingResume(0x027eb4c4)) {
                    goto L_0x027eb4c4;
                }
                if (TakePendingResume(0x027eb4e8)) {
                    goto L_0x027eb4e8;
                }
                if (TakePendingResume(0x027eb4f4)) {
                    goto L_0x027eb4f4;
                }
                if (TakePendingResume(0x027eb500)) {
                    goto L_0x027eb500;
                }
            }
            // The cost of the whole entry block is charged up front, and events are serviced
            // before any guest state changes.
            Cycles += 34;
            NoteBlock(ctx, 0x027eb4b4);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x027eb4b4);
            }
            uint r13_4 = ctx.R13;
            uint r13_30 = r13_4 - 8;
            // Push {R4, R14} on a descending stack, with R4 at SP-8 and R14 at SP-4; the exit loop
            // pops them from the same offsets. SequentialSaving refunds cycles for the two-word
            // burst.
            Write32(r13_30, ctx.R4);
            Write32(r13_30 + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(r13_30, 2);
            ctx.R13 = r13_4 - 8;
            // R0 gets the pointer stored at 0x027eb508 and R4 the word it points to; R4 is the
            // base for every later offset in this routine.
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027eb508);
            ctx.R4 = Word(ctx.R0);
            Cycles += 4;
            // bl 0x037fdc5c
            ctx.R14 = 0x027eb4c4;
            // R14 is set to the label below, so a normal return or a resume lands at L_0x027eb4c4.
            // While unwinding, the method returns unless TryResumeAt claims this label.
            PushActiveCall(0x027eb4c4);
            FUN_037FDC5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb4c4)) {
                return;
            }
        L_0x027eb4c4:
            Cycles += 24;
            uint r0_41 = (uint)ctx.R0;
            uint r0_45 = r0_41 - 0;
            // Flags mirror a compare of R0 with 0: Z is set only for zero, C is always true and V
            // always false, because nothing is really subtracted.
            ctx.N = (int)r0_45 < 0;
            ctx.Z = r0_45 == 0;
            ctx.C = r0_41 >= 0;
            ctx.V = ((int)((r0_41 ^ (uint)0) & (r0_41 ^ r0_45)) < 0);
            // The five Z-guarded blocks form one conditional path. With R0 zero, base+768 goes
            // into R0, the halfword at base+830 (768+62) gets bit 0x40 set, and control jumps to
            // the exit. For example, 0x0005 becomes 0x0045.
            if (ctx.Z) {
                ctx.R0 = ctx.R4 + 768;
            }
            if (ctx.Z) {
                Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword((uint)(ctx.R0 + 62));
            }
            if (ctx.Z) {
                uint r1_44 = ctx.R1;
                uint r1_47 = r1_44 | 64;
                ctx.R1 = r1_47;
            }
            if (ctx.Z) {
                Cycles += 14;
                uint r0_53 = ctx.R0;
                uint r1_50 = ctx.R1;
                ushort r1_53 = (ushort)r1_50;
                Write16(r0_53 + 62, r1_53);
            }
            if (ctx.Z) {
                Cycles += 22;
                goto L_0x027eb500;
            }
            Cycles += 12;
            // The first argument on the non-zero path is base+524+1024 = base+1548.
            ctx.R0 = ctx.R4 + 524;
            uint r0_68 = ctx.R0;
            uint r0_70 = r0_68 + 1024;
            ctx.R0 = r0_70;
            Cycles += 4;
            // bl 0x037fdc6c
            ctx.R14 = 0x027eb4e8;
            PushActiveCall(0x027eb4e8);
            FUN_037FDC6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb4e8)) {
                return;
            }
        L_0x027eb4e8:
            Cycles += 12;
            // The second call gets base+568+1024 = base+1592, 44 bytes past the first.
            ctx.R0 = ctx.R4 + 568;
            uint r0_120 = ctx.R0;
            uint r0_122 = r0_120 + 1024;
            ctx.R0 = r0_122;
            Cycles += 4;
            // bl 0x037fdc6c
            ctx.R14 = 0x027eb4f4;
            PushActiveCall(0x027eb4f4);
            FUN_037FDC6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb4f4)) {
                return;
            }
        L_0x027eb4f4:
            Cycles += 12;
            // The third call gets base+612+1024 = base+1636, again 44 bytes further on.
            ctx.R0 = ctx.R4 + 612;
            uint r0_172 = ctx.R0;
            uint r0_174 = r0_172 + 1024;
            ctx.R0 = r0_174;
            Cycles += 4;
            // bl 0x037fdc6c
            ctx.R14 = 0x027eb500;
            PushActiveCall(0x027eb500);
            FUN_037FDC6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb500)) {
                return;
            }
        L_0x027eb500:
            while (true) {
                Cycles += 10;
                uint r13_112 = ctx.R13;
                uint r13_179 = r13_112;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(r13_179);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(r13_179 + 4);
                Cycles -= CPUTiming.SequentialSaving(r13_179, 2);
                ctx.R13 = r13_112 + 8;
                uint r14_183 = ctx.R14;
                Cycles += JumpCycles(r14_183, (r14_183 & 1) != 0);
                if ((r14_183 & ~(uint)1) != (__return_addr & ~(uint)1)) {
                    if ((r14_183 & ~(uint)1) == 0x027eb500) {
                        continue;
                    }
                    if ((r14_183 & ~(uint)1) >= 0x027eb4b6 && (r14_183 & ~(uint)1) <= 0x027eb507) {
                        throw JumpError("FUN_027EB4B4", 0x027eb504, r14_183);
                    }
                    uint r14_references_129 = ctx.R14;
                    // A return address other than the caller's is followed through IndirectJump,
                    // and TailJump then receives both the popped R14 and __return_addr.
                    IndirectJump(ctx, r14_183);
                    TailJump(ctx, r14_references_129, __return_addr);
                }
                break;
            }
            // CPSR bit 5 (the Thumb flag) is copied from bit 0 of R14. A return address of
            // 0x02000001 resumes in Thumb state, and 0x02000000 resumes in ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
            return;
        }
        /// <summary>
        /// Stores a zero word at the address in R0, leaves R1 zero, and returns to R14 through the
        /// same exit checks as the other routines.
        /// </summary>
        public static void FUN_027EB50C(RecompContext ctx) {
            NoteEntry(0x027eb50c);
            uint __return_addr = ctx.R14 & ~(uint)1;
            Cycles += 26;
            NoteBlock(ctx, 0x027eb50c);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x027eb50c);
            }
            ctx.R1 = 0u;
            Write32(ctx.R0, ctx.R1);
            uint r14_4 = ctx.R14;
            Cycles += JumpCycles(r14_4, (r14_4 & 1) != 0);
            if ((r14_4 & ~(uint)1) != (__return_addr & ~(uint)1)) {
                if ((r14_4 & ~(uint)1) >= 0x027eb50e && (r14_4 & ~(uint)1) <= 0x027eb517) {
                    throw JumpError("FUN_027EB50C", 0x027eb514, r14_4);
                }
                uint r14_references_41 = ctx.R14;
                IndirectJump(ctx, r14_4);
                TailJump(ctx, r14_references_41, __return_addr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
            return;
        }
        /// <summary>
        /// Loads R1 from the word at 0x027eb524 and tail-jumps to the address stored at 0x027eb528
        /// without changing R14. The target therefore returns straight to this routine's caller and
        /// sees R0, R2 and R3 unchanged.
        /// </summary>
        public static void FUN_027EB518(RecompContext ctx) {
            NoteEntry(0x027eb518);
            uint __return_addr = ctx.R14 & ~(uint)1;
            Cycles += 16;
            NoteBlock(ctx, 0x027eb518);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x027eb518);
            }
            ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027eb524);
            ctx.R12 = Word(0x027eb528);
            uint r12_3 = ctx.R12;
            Cycles += JumpCycles(r12_3, (r12_3 & 1) != 0);
            // If the target equals the caller's return address, the jump is skipped and the method
            // simply returns; a target inside this routine's own range throws JumpError.
            if ((r12_3 & ~(uint)1) != (__return_addr & ~(uint)1)) {
                if ((r12_3 & ~(uint)1) >= 0x027eb51a && (r12_3 & ~(uint)1) <= 0x027eb523) {
                    throw JumpError("FUN_027EB518", 0x027eb520, r12_3);
                }
                uint r14_references_37 = ctx.R14;
                IndirectJump(ctx, r12_3);
                TailJump(ctx, r14_references_37, __return_addr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
            return;
        }
        /// <summary>
        /// Scales the incoming R0 and forwards it, together with the incoming R1, through three
        /// calls that all work on base+1548. The calls run in order: FUN_037FDE80, then
        /// FUN_037FDADC, then FUN_037FDE0C with register and stack arguments built from the
        /// results.
        /// </summary>
        public static void FUN_027EB52C(RecompContext ctx) {
            NoteEntry(0x027eb52c);
            uint __return_addr = ctx.R14 & ~(uint)1;
            if (HasPendingResume) {
                if (TakePendingResume(0x027eb550)) {
                    goto L_0x027eb550;
                }
                if (TakePendingResume(0x027eb56c)) {
                    goto L_0x027eb56c;
                }
                if (TakePendingResume(0x027eb594)) {
                    goto L_0x027eb594;
                }
            }
            Cycles += 54;
            NoteBlock(ctx, 0x027eb52c);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x027eb52c);
            }
            uint r13_4 = ctx.R13;
            uint r13_78 = r13_4 - 28;
            // Push {R3-R8, R14}, seven words or 28 bytes. The next lines reserve 12 more bytes for
            // the three stack arguments written before the last call.
            Write32(r13_78, ctx.R3);
            Write32(r13_78 + 4, ctx.R4);
            Write32(r13_78 + 8, ctx.R5);
            Write32(r13_78 + 12, ctx.R6);
            Write32(r13_78 + 16, ctx.R7);
            Write32(r13_78 + 20, ctx.R8);
            Write32(r13_78 + 24, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(r13_78, 7);
            ctx.R13 = r13_4 - 28;
            ctx.R13 = ctx.R13 - 12;
            ctx.R5 = LibRecomp.ARM7.Loads.Word(0x027eb5a0);
            // R4 and R6 take the incoming R0 and R1, so R0 and R1 are free for the first call's
            // arguments.
            ctx.R4 = ctx.R0;
            // R5 keeps the address of the base pointer (the word stored at 0x027eb5a0), and R0
            // gets the base itself.
            ctx.R0 = Word(ctx.R5);
            ctx.R6 = ctx.R1;
            ctx.R0 = ctx.R0 + 524;
            ctx.R0 = ctx.R0 + 1024;
            Cycles += 4;
            // bl 0x037fde80
            ctx.R14 = 0x027eb550;
            PushActiveCall(0x027eb550);
            FUN_037FDE80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb550)) {
                return;
            }
        L_0x027eb550:
            Cycles += 30;
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027eb5a4);
            ctx.R8 = 0u;
            Cycles += 2 + UnsignedMultiply(ctx.R0);
            // An unsigned 64-bit multiply of the incoming R0 by the constant at 0x027eb5a4. The
            // low word goes to R1 and the high word to R0, and UnsignedMultiply charges cycles by
            // the multiplier value.
            ulong r0_131 = (ulong)ctx.R4 * (ulong)ctx.R0;
            uint r1_134 = (uint)(r0_131 >> 32);
            ctx.R1 = (uint)r0_131;
            ctx.R0 = r1_134;
            // R4 becomes the product shifted right by 6 and truncated to 32 bits: low>>6 gives
            // bits 0..25 and high<<26 the top six. A product of 0x1_00000040 gives 0x00000001 |
            // 0x04000000 = 0x04000001.
            ctx.R4 = ctx.R1 >> 6;
            // R7 and R8 are both zero here and become two of the stack arguments.
            ctx.R7 = ctx.R8;
            uint r4_369 = ctx.R4;
            uint r0_138 = ctx.R0;
            uint r0_140 = r0_138 << 26;
            uint r4_372 = r4_369 | r0_140;
            ctx.R4 = r4_372;
            Cycles += 4;
            // bl 0x037fdadc
            ctx.R14 = 0x027eb56c;
            PushActiveCall(0x027eb56c);
            FUN_037FDADC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb56c)) {
                return;
            }
        L_0x027eb56c:
            Cycles += 70;
            // Outgoing stack arguments are [SP] = 0 (R8), [SP+4] = the incoming R1 (R6) and [SP+8]
            // = 0 (R7).
            uint r13_170 = ctx.R13 + 4;
            Write32(r13_170, ctx.R6);
            Write32(r13_170 + 4, ctx.R7);
            Cycles -= CPUTiming.SequentialSaving(r13_170, 2);
            Write32(ctx.R13, ctx.R8);
            // The base is read again through R5 rather than kept from entry, so any change to the
            // pointed-to slot during the earlier calls is seen here.
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R5);
            uint r4_399 = ctx.R4;
            uint r0_189 = ctx.R0;
            // R5 = scaled value + the R0 that FUN_037FDADC left, with C set on 32-bit overflow; R2
            // then gets R1 plus that carry, like the high half of a 64-bit add. For example,
            // 0xFFFFFFF0 + 0x20 gives R5 = 0x10 and C = 1.
            uint r5_407 = r4_399 + r0_189;
            ctx.N = (int)r5_407 < 0;
            ctx.Z = r5_407 == 0;
            ctx.C = r5_407 < r4_399;
            ctx.V = ((int)((r4_399 ^ r5_407) & (r0_189 ^ r5_407)) < 0);
            ctx.R5 = r5_407;
            ctx.R0 = ctx.R2 + 524;
            ctx.R2 = ctx.R1 + (uint)(ctx.C != false ? 1 : 0);
            ctx.R3 = ctx.R4;
            ctx.R0 = ctx.R0 + 1024;
            // Register arguments for FUN_037FDE0C are R0 = base+1548, R1 = the sum, R2 = R1 plus
            // carry and R3 = the scaled value.
            ctx.R1 = ctx.R5;
            Cycles += 4;
            // bl 0x037fde0c
            ctx.R14 = 0x027eb594;
            PushActiveCall(0x027eb594);
            FUN_037FDE0C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb594)) {
                return;
            }
        L_0x027eb594:
            Cycles += 14;
            // The 12-byte argument area is dropped first, so the pop reads exactly the seven words
            // pushed at entry, including R3.
            ctx.R13 = ctx.R13 + 12;
            uint r13_219 = ctx.R13;
            uint r13_221 = r13_219;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(r13_221);
            ctx.R4 = NTRModern.ARM7.Memory.Read32(r13_221 + 4);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(r13_221 + 8);
            ctx.R6 = NTRModern.ARM7.Memory.Read32(r13_221 + 12);
            ctx.R7 = NTRModern.ARM7.Memory.Read32(r13_221 + 16);
            ctx.R8 = NTRModern.ARM7.Memory.Read32(r13_221 + 20);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(r13_221 + 24);
            Cycles -= CPUTiming.SequentialSaving(r13_221, 7);
            ctx.R13 = r13_219 + 28;
            uint r14_243 = ctx.R14;
            Cycles += JumpCycles(r14_243, (r14_243 & 1) != 0);
            if ((r14_243 & ~(uint)1) != (__return_addr & ~(uint)1)) {
                if ((r14_243 & ~(uint)1) >= 0x027eb52e && (r14_243 & ~(uint)1) <= 0x027eb59f) {
                    throw JumpError("FUN_027EB52C", 0x027eb59c, r14_243);
                }
                uint r14_references_223 = ctx.R14;
                IndirectJump(ctx, r14_243);
                TailJump(ctx, r14_references_223, __return_addr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
            return;
        }
        /// <summary>
        /// Sets R0 to base+1548, reading base through the pointer stored at 0x027eb5c0. It then
        /// tail-jumps to the address stored at 0x027eb5c4 with R14 untouched, so the target returns
        /// directly to this routine's caller.
        /// </summary>
        public static void FUN_027EB5A8(RecompContext ctx) {
            NoteEntry(0x027eb5a8);
            uint __return_addr = ctx.R14 & ~(uint)1;
            Cycles += 30;
            NoteBlock(ctx, 0x027eb5a8);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x027eb5a8);
            }
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027eb5c0);
            ctx.R12 = Word(0x027eb5c4);
            uint r0_4 = (uint)ctx.R0;
            ctx.R0 = Word(r0_4);
            uint r0_7 = ctx.R0;
            uint r0_9 = r0_7 + 524;
            ctx.R0 = r0_9;
            uint r0_12 = r0_9 + 1024;
            ctx.R0 = r0_12;
            uint r12_11 = ctx.R12;
            Cycles += JumpCycles(r12_11, (r12_11 & 1) != 0);
            if ((r12_11 & ~(uint)1) != (__return_addr & ~(uint)1)) {
                if ((r12_11 & ~(uint)1) >= 0x027eb5aa && (r12_11 & ~(uint)1) <= 0x027eb5bf) {
                    throw JumpError("FUN_027EB5A8", 0x027eb5bc, r12_11);
                }
                uint r14_references_49 = ctx.R14;
                IndirectJump(ctx, r12_11);
                TailJump(ctx, r14_references_49, __return_addr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
            return;
        }
        /// <summary>
        /// Increments a counter, then calls FUN_037F84F4 with the (R0, R1) pairs (1, 10), (2, 18)
        /// and (1, 17). It adds (2, 19) only when the halfword at base+508 is non-zero, and (2, 21)
        /// only when the halfword at base+1012 is non-zero.
        /// </summary>
        public static void FUN_027EB5C8(RecompContext ctx) {
            NoteEntry(0x027eb5c8);
            uint __return_addr = ctx.R14 & ~(uint)1;
            if (HasPendingResume) {
                if (TakePendingResume(0x027eb5f0)) {
                    goto L_0x027eb5f0;
                }
                if (TakePendingResume(0x027eb600)) {
                    goto L_0x027eb600;
                }
                if (TakePendingResume(0x027eb60c)) {
                    goto L_0x027eb60c;
                }
                if (TakePendingResume(0x027eb628)) {
                    goto L_0x027eb628;
                }
                if (TakePendingResume(0x027eb644)) {
                    goto L_0x027eb644;
                }
            }
            Cycles += 74;
            NoteBlock(ctx, 0x027eb5c8);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x027eb5c8);
            }
            uint r13_4 = ctx.R13;
            // Push {R4-R6, R14} as 16 bytes; the exit pops them in the same order.
            uint r13_105 = r13_4 - 16;
            Write32(r13_105, ctx.R4);
            Write32(r13_105 + 4, ctx.R5);
            Write32(r13_105 + 8, ctx.R6);
            Write32(r13_105 + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(r13_105, 4);
            ctx.R13 = r13_4 - 16;
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027eb64c);
            ctx.R5 = 1;
            // R6 is the base, read through the pointer at 0x027eb64c. R5 = 1 is reused as the
            // first argument of the first and third calls.
            ctx.R6 = Word(ctx.R0);
            ctx.R0 = ctx.R5;
            // The 32-bit counter at base+1004 is incremented and written back; it wraps from
            // 0xFFFFFFFF to 0 because the addition is plain 32-bit.
            ctx.R2 = LibRecomp.ARM7.Loads.Word((uint)(ctx.R6 + 1004));
            ctx.R1 = 10;
            uint r2_19 = ctx.R2;
            uint r2_21 = r2_19 + 1;
            ctx.R2 = r2_21;
            Write32((uint)(ctx.R6 + 1004), r2_21);
            Cycles += 4;
            // bl 0x037f84f4
            ctx.R14 = 0x027eb5f0;
            PushActiveCall(0x027eb5f0);
            FUN_037F84F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb5f0)) {
                return;
            }
        L_0x027eb5f0:
            Cycles += 16;
            // R4 = 2 is reused as the first argument of the second and fourth calls.
            ctx.R4 = 2u;
            ctx.R0 = ctx.R4;
            ctx.R1 = 18;
            Cycles += 4;
            // bl 0x037f84f4
            ctx.R14 = 0x027eb600;
            PushActiveCall(0x027eb600);
            FUN_037F84F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb600)) {
                return;
            }
        L_0x027eb600:
            Cycles += 12;
            ctx.R0 = ctx.R5;
            ctx.R1 = 17;
            Cycles += 4;
            // bl 0x037f84f4
            ctx.R14 = 0x027eb60c;
            PushActiveCall(0x027eb60c);
            FUN_037F84F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb60c)) {
                return;
            }
        L_0x027eb60c:
            Cycles += 18;
            ctx.R0 = ctx.R6 + 256;
            // base+256+252 = base+508. A zero halfword skips the call with argument 19 and goes on
            // to the next test.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword((uint)(ctx.R0 + 252));
            uint r0_78 = ctx.R0;
            uint r0_80 = r0_78 - 0;
            ctx.N = (int)r0_80 < 0;
            ctx.Z = r0_80 == 0;
            ctx.C = r0_78 >= 0;
            ctx.V = ((int)((r0_78 ^ 0u) & (r0_78 ^ r0_80)) < 0);
            if (ctx.Z) {
                Cycles += 22;
                goto L_0x027eb628;
            }
            Cycles += 12;
            ctx.R0 = ctx.R4;
            ctx.R1 = 19;
            Cycles += 4;
            // bl 0x037f84f4
            ctx.R14 = 0x027eb628;
            PushActiveCall(0x027eb628);
            FUN_037F84F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb628)) {
                return;
            }
        L_0x027eb628:
            Cycles += 18;
            ctx.R0 = ctx.R6 + 768;
            // base+768+244 = base+1012. A zero halfword skips the last call and goes to the exit.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword((uint)(ctx.R0 + 244));
            uint r0_124 = ctx.R0;
            uint r0_126 = r0_124 - 0;
            ctx.N = (int)r0_126 < 0;
            ctx.Z = r0_126 == 0;
            ctx.C = r0_124 >= 0;
            ctx.V = ((int)((r0_124 ^ 0u) & (r0_124 ^ r0_126)) < 0);
            if (ctx.Z) {
                Cycles += 22;
                goto L_0x027eb644;
            }
            Cycles += 12;
            ctx.R0 = 2u;
            ctx.R1 = 21;
            Cycles += 4;
            // bl 0x037f84f4
            ctx.R14 = 0x027eb644;
            PushActiveCall(0x027eb644);
            FUN_037F84F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027eb644)) {
                return;
            }
        L_0x027eb644:
            while (true) {
                Cycles += 10;
                uint r13_173 = ctx.R13;
                uint r13_210 = r13_173;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(r13_210);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(r13_210 + 4);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(r13_210 + 8);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(r13_210 + 12);
                Cycles -= CPUTiming.SequentialSaving(r13_210, 4);
                ctx.R13 = r13_173 + 16;
                uint r14_214 = ctx.R14;
                Cycles += JumpCycles(r14_214, (r14_214 & 1) != 0);
                if ((r14_214 & ~(uint)1) != (__return_addr & ~(uint)1)) {
                    if ((r14_214 & ~(uint)1) == 0x027eb628) {
                        goto L_0x027eb628;
                    }
                    if ((r14_214 & ~(uint)1) == 0x027eb644) {
                        continue;
                    }
                    if ((r14_214 & ~(uint)1) >= 0x027eb5ca && (r14_214 & ~(uint)1) <= 0x027eb64b) {
                        throw JumpError("FUN_027EB5C8", 0x027eb648, r14_214);
                    }
                    uint r14_references_216 = ctx.R14;
                    IndirectJump(ctx, r14_214);
                    TailJump(ctx, r14_references_216, __return_addr);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
            return;
        }
    }
}
