using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using Mem = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Original PC: 0x0205E874
        public static void FUN_0205E874(RecompContext ctx)
        {
            // Scans records 0..14 of the 16-byte table at 0x0219C49C. Bit 3 (0x8) of each record's
            // first halfword is always cleared. Records whose halfword at +2 lies in 0x148..0x14F
            // are also re-initialised.
            NoteEntry(0x0205E874);
            uint returnAddress = ctx.R14 & ~1u;
            // A suspended run re-enters at a loop head and skips the prologue. The stack frame and
            // R3, R4, R6, R7, R12 and R14 must still hold what that earlier run left.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0205E88C)) goto L0;
                if (TakePendingResume(0x0205E8D8)) goto L1;
            }
            Cycles += FetchCycles(0x0205E860, 6, true) + FetchCycles(0x0205E880, 6, true);
            NoteBlock(ctx, 0x0205E874);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205E874);
            // push { r1-r3, r4-r7, lr }
            uint r13_100 = ctx.R13;
            // R1-R3 are pushed partly to reserve scratch slots. [sp] and [sp+4] are overwritten
            // below, so on return R1 = 0xFFFF33BD and R2 = 0xF0 rather than the caller's values.
            // R3 comes back unchanged.
            uint addr_0205E874 = r13_100 - 32u;
            Mem.Write32(addr_0205E874, ctx.R1);
            Mem.Write32(addr_0205E874 + 4, ctx.R2);
            Mem.Write32(addr_0205E874 + 8, ctx.R3);
            Mem.Write32(addr_0205E874 + 12, ctx.R4);
            Mem.Write32(addr_0205E874 + 16, ctx.R5);
            Mem.Write32(addr_0205E874 + 20, ctx.R6);
            Mem.Write32(addr_0205E874 + 24, ctx.R7);
            Mem.Write32(addr_0205E874 + 28, ctx.R14);
            // Consecutive stores cost less than separate ones, so the saving is subtracted after
            // the fetch cost was charged.
            Cycles -= SequentialSaving(addr_0205E874, 8, true);
            ctx.R13 = r13_100 - 32u;
            // mov r0, #4
            ctx.R0 = 4u;
            // The pool literal is inlined as a constant, but the cost of reading it is still
            // charged.
            Cycles += ReadWordCycles(0x0205E8E0);
            // ldr r4, [pc, #0x19*4]  ; =0xFFFF33BD
            ctx.R4 = 0xFFFF33BDu;
            // mov r12, r0
            ctx.R12 = ctx.R0;
            // mov r0, #8
            ctx.R0 = 8u;
            // mov r14, r0
            ctx.R14 = ctx.R0;
            // mov r0, #0xf0
            ctx.R0 = 240u;
            Cycles += ReadWordCycles(0x0205E8E4);
            // ldr r6, [pc, #0x18*4]  ; =0x0000BDFC
            ctx.R6 = 0x0000BDFCu;
            // R3 is the record index. R4 and R6 are the values for +4 and +12 of the next
            // re-initialised record.
            ctx.R3 = 0u;
            // str r4, [sp]
            Mem.Write32(ctx.R13 + 0, ctx.R4);
            // str r0, [sp, #4]
            Mem.Write32(ctx.R13 + 4, ctx.R0);
            // mov r7, r14
            ctx.R7 = ctx.R14;
        L0:
            Cycles += FetchCycles(0x0205E880, 10, true) + FetchCycles(0x0205E8A0, 3, true);
            NoteBlock(ctx, 0x0205E88C);
            // This check runs on every iteration, so a full 15-record pass still services due
            // events.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205E88C);
            Cycles += ReadWordCycles(0x0205E8E8);
            // ldr r0, [pc, #0x16*4]  ; =0x0219C49C
            ctx.R0 = 0x0219C49Cu;
            // lsl r5, r3, #4
            ctx.R5 = ctx.R3 << 4;
            // ldrh r1, [r0, r5]
            ctx.R1 = Halfword(ctx.R0 + ctx.R5);
            // add r2, r0, r5
            ctx.R2 = ctx.R0 + ctx.R5;
            // bic r1, r7
            ctx.R1 = ctx.R1 & ~ctx.R7;
            // strh r1, [r0, r5]
            Mem.Write16(ctx.R0 + ctx.R5, (ushort)ctx.R1);
            // ldrh r1, [r2, #2]
            ctx.R1 = Halfword(ctx.R2 + 2);
            Cycles += ReadWordCycles(0x0205E8EC);
            // ldr r0, [pc, #0x14*4]  ; =0x0000FEB8
            ctx.R0 = 0x0000FEB8u;
            // add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // lsl r0, r0, #16
            ctx.R0 = ctx.R0 << 16;
            // lsr r0, r0, #16
            ctx.R0 = ctx.R0 >> 16;
            // cmp r0, #7
            {
                // Field +2 plus 0xFEB8, cut to 16 bits, is at most 7 only for 0x148..0x14F: 0x148
                // gives 0x10000, which becomes 0, and 0x14F gives 7. Only Z and C are needed for
                // the unsigned test.
                uint _a = ctx.R0;
                uint _b = 7u;
                uint _result = _a - _b;
                ctx.Z = _result == 0u;
                ctx.C = _a >= _b;
            }
            // Unsigned higher than 7 means the field is out of range, and the record only loses
            // bit 3.
            if (ctx.C && !ctx.Z)
            {
                Cycles += JumpCycles(0x0205E8D8, true);
                goto L1;
            }
            // Writing 0xA3 to +2 moves the field out of 0x148..0x14F, so a second pass leaves the
            // record alone. Bits 0x4, 0x8 and 0xF0 of the first halfword are then cleared.
            Cycles += FetchCycles(0x0205E8A0, 13, true) + FetchCycles(0x0205E8C0, 10, true);
            // mov r0, #0xa3
            ctx.R0 = 163u;
            // strh r0, [r2, #2]
            Mem.Write16(ctx.R2 + 2, (ushort)ctx.R0);
            // ldrh r1, [r2]
            ctx.R1 = Halfword(ctx.R2);
            // mov r0, r12
            ctx.R0 = ctx.R12;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // strh r1, [r2]
            Mem.Write16(ctx.R2, (ushort)ctx.R1);
            // ldrh r1, [r2]
            ctx.R1 = Halfword(ctx.R2);
            // mov r0, r14
            ctx.R0 = ctx.R14;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // strh r1, [r2]
            Mem.Write16(ctx.R2, (ushort)ctx.R1);
            // ldrh r1, [r2]
            ctx.R1 = Halfword(ctx.R2);
            // ldr r0, [sp, #4]
            ctx.R0 = Word(ctx.R13 + 4);
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // strh r1, [r2]
            Mem.Write16(ctx.R2, (ushort)ctx.R1);
            // str r4, [r2, #4]
            Mem.Write32(ctx.R2 + 4, ctx.R4);
            // mov r0, #0
            ctx.R0 = 0u;
            // str r0, [r2, #8]
            Mem.Write32(ctx.R2 + 8, ctx.R0);
            Cycles += ReadWordCycles(0x0205E8F0);
            // ldr r0, [pc, #0x9*4]  ; =0x000018B7
            ctx.R0 = 0x000018B7u;
            // str r6, [r2, #0xc]
            Mem.Write32(ctx.R2 + 12, ctx.R6);
            // add r4, r4, r0
            ctx.R4 = ctx.R4 + ctx.R0;
            // R4 advances by 0x18B7 only per re-initialised record, and the compare is signed.
            // Starting at 0xFFFF33BD (-52291), seven steps give -8002, which is not below
            // 0xFFFFD73B (-10437), so R4 reloads the start value from [sp]. The +4 values
            // therefore cycle through seven numbers.
            Cycles += ReadWordCycles(0x0205E8F4);
            // ldr r0, [pc, #0x9*4]  ; =0xFFFFD73B
            ctx.R0 = 0xFFFFD73Bu;
            // cmp r4, r0
            {
                uint _a = ctx.R4;
                uint _b = ctx.R0;
                uint _result = _a - _b;
                ctx.N = (int)(_result) < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
            }
            // N != V is signed less-than.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x0205E8D8, true);
                goto L1;
            }
            // After the first wrap, every later re-initialised record gets 0x6D56 at +12 instead
            // of 0xBDFC.
            Cycles += FetchCycles(0x0205E8C0, 2, true);
            // ldr r4, [sp]
            ctx.R4 = Word(ctx.R13 + 0);
            Cycles += ReadWordCycles(0x0205E8F8);
            // ldr r6, [pc, #0x8*4]  ; =0x00006D56
            ctx.R6 = 0x00006D56u;
        L1:
            Cycles += FetchCycles(0x0205E8C0, 3, true);
            // add r3, r3, #1
            ctx.R3 = ctx.R3 + 1u;
            // The loop continues while the index is below 15 (signed), covering records 0..14.
            uint _and = ctx.R3;
            uint _cmp_11 = 15u;
            uint _result_12 = _and - _cmp_11;
            ctx.N = (int)(_result_12) < 0;
            ctx.Z = _result_12 == 0;
            ctx.C = _and >= _cmp_11;
            ctx.V = (int)((_and ^ _cmp_11) & (_and ^ _result_12)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x0205E88C, true);
                goto L0;
            }
            Cycles += 1 + FetchCycles(0x0205E8C0, 1, true);
            // pop { r1-r3, r4-r7, pc }
            uint r13_101 = ctx.R13;
            uint r4_load_addr_105 = r13_101;
            ctx.R1 = Mem.Read32(r4_load_addr_105);
            ctx.R2 = Mem.Read32(r4_load_addr_105 + 4);
            ctx.R3 = Mem.Read32(r4_load_addr_105 + 8);
            ctx.R4 = Mem.Read32(r4_load_addr_105 + 12);
            ctx.R5 = Mem.Read32(r4_load_addr_105 + 16);
            ctx.R6 = Mem.Read32(r4_load_addr_105 + 20);
            ctx.R7 = Mem.Read32(r4_load_addr_105 + 24);
            uint pc_102 = Mem.Read32(r4_load_addr_105 + 28);
            Cycles -= SequentialSaving(r4_load_addr_105, 8, false);
            ctx.R13 = r13_101 + 32u;
            Cycles += JumpCycles(pc_102, (pc_102 & 1) != 0);
            // A popped PC equal to the caller's return address, with the Thumb bit cleared, is a
            // normal return.
            if ((pc_102 & ~1u) == returnAddress) goto L2;
            // A PC that names one of this routine's own block starts re-enters there.
            switch ((pc_102 & ~1u))
            {
                case 0x0205E88C:
                    goto L0;
                case 0x0205E8D8:
                    goto L1;
            }
            // Unsigned wrap lets one compare cover both bounds. Any other target from 0x0205E876
            // to 0x0205E8FB lands inside this routine and raises an error.
            if ((pc_102 & ~1u) - 0x0205E876u < 0x86u)
                throw JumpError("FUN_0205E874", 0x0205E8DE, pc_102);
            uint lr_5 = ctx.R14;
            // Any other target runs as an indirect jump, then control continues at the caller.
            IndirectJump(ctx, pc_102);
            TailJump(ctx, lr_5, returnAddress);
        L2:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((pc_102 & 1) != 0) ? 0x20u : 0u), 0xFF);
        }

        // Original PC: 0x0205E8FC
        public static void FUN_0205E8FC(RecompContext ctx)
        {
            // Sets bits 0 and 1 of record R0's first halfword. It then writes 8 or 16 to the
            // halfword at 0x0219CEAC + R0*320 + 0x18, choosing 16 when bit 8 of that first
            // halfword is set. R0 is used without a range check.
            NoteEntry(0x0205E8FC);
            uint returnAddress = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0205E92E)) goto L0;
                if (TakePendingResume(0x0205E930)) goto L1;
            }
            Cycles += FetchCycles(0x0205E8E0, 2, true) + FetchCycles(0x0205E900, 16, true) + FetchCycles(0x0205E920, 5, true);
            NoteBlock(ctx, 0x0205E8FC);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205E8FC);
            // push { r4, lr }
            uint r13_106 = ctx.R13;
            uint addr_0205E8FC = r13_106 - 8u;
            Mem.Write32(addr_0205E8FC, ctx.R4);
            Mem.Write32(addr_0205E8FC + 4, ctx.R14);
            Cycles -= SequentialSaving(addr_0205E8FC, 2, true);
            ctx.R13 = r13_106 - 8u;
            // Clearing and then setting bit 0 leaves it set, whatever it held before.
            Cycles += ReadWordCycles(0x0205E934);
            // ldr r2, [pc, #0xd*4]  ; =0x0219C49C
            ctx.R2 = 0x0219C49Cu;
            // lsl r1, r0, #4
            ctx.R1 = ctx.R0 << 4;
            // ldrh r4, [r2, r1]
            ctx.R4 = Halfword(ctx.R2 + ctx.R1);
            // mov r3, #1
            ctx.R3 = 1u;
            // bic r4, r3
            ctx.R4 = ctx.R4 & ~ctx.R3;
            // mov r3, #1
            ctx.R3 = 1u;
            // orr r3, r4
            ctx.R3 = ctx.R3 | ctx.R4;
            // strh r3, [r2, r1]
            Mem.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
            // ldrh r4, [r2, r1]
            ctx.R4 = Halfword(ctx.R2 + ctx.R1);
            // mov r3, #2
            ctx.R3 = 2u;
            // orr r3, r4
            ctx.R3 = ctx.R3 | ctx.R4;
            // strh r3, [r2, r1]
            Mem.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
            // lsl r3, r0, #2
            ctx.R3 = ctx.R0 << 2;
            // add r0, r0, r3
            ctx.R0 = ctx.R0 + ctx.R3;
            // R0 + R0*4 = R0*5, and shifting left by 6 gives R0*320. For R0 = 2 that is 0x280, so
            // the write goes to 0x0219CEAC + 0x280 + 0x18 = 0x0219D144.
            Cycles += ReadWordCycles(0x0205E938);
            // ldr r4, [pc, #0x7*4]  ; =0x0219CEAC
            ctx.R4 = 0x0219CEACu;
            // lsl r0, r0, #6
            ctx.R0 = ctx.R0 << 6;
            // add r3, r4, r0
            ctx.R3 = ctx.R4 + ctx.R0;
            // ldrh r0, [r2, r1]
            ctx.R0 = Halfword(ctx.R2 + ctx.R1);
            // This add updates only V; Z and C come from the shift below.
            uint _a_13 = ctx.R3;
            uint _b_13 = 24u;
            uint _result_14 = _a_13 + _b_13;
            ctx.V = (int)((_a_13 ^ _result_14) & (_b_13 ^ _result_14)) < 0;
            ctx.R3 = _result_14;
            // lsl r0, r0, #0x17
            ctx.R0 = ctx.R0 << 23;
            // lsr r0, r0, #0x1f
            uint lsr_15 = ctx.R0 >> 31;
            // Shifting left 23 and then right 31 isolates bit 8. C receives bit 30 of the shifted
            // value, the last bit shifted out.
            ctx.Z = lsr_15 == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = lsr_15;
            // When bit 8 is clear, control goes to L0, which writes 8.
            if ((ctx.Z))
            {
                Cycles += JumpCycles(0x0205E92E, true);
                goto L0;
            }
            Cycles += FetchCycles(0x0205E920, 2, true);
            // mov r0, #0x10
            uint _mov_16 = 16u;
            // A Thumb mov with an immediate also sets N and Z.
            ctx.N = (int)(_mov_16) < 0;
            ctx.Z = _mov_16 == 0;
            ctx.R0 = _mov_16;
            Cycles += JumpCycles(0x0205E930, true);
            goto L1;
        L0:
            Cycles += FetchCycles(0x0205E920, 1, true);
            // mov r0, #8
            uint _mov_17 = 8u;
            ctx.N = (int)(_mov_17) < 0;
            ctx.Z = _mov_17 == 0;
            ctx.R0 = _mov_17;
        L1:
            Cycles += 1 + FetchCycles(0x0205E920, 2, true);
            // strh r0, [r3]
            Mem.Write16(ctx.R3, (ushort)ctx.R0);
            // pop { r4, pc }
            uint r13_108 = ctx.R13;
            uint r4_load_addr_109 = r13_108;
            ctx.R4 = Mem.Read32(r4_load_addr_109);
            uint pc_110 = Mem.Read32(r4_load_addr_109 + 4);
            Cycles -= SequentialSaving(r4_load_addr_109, 2, false);
            ctx.R13 = r13_108 + 8u;
            Cycles += JumpCycles(pc_110, (pc_110 & 1) != 0);
            if ((pc_110 & ~1u) == returnAddress) goto L2;
            if ((pc_110 & ~1u) == 0x0205E92E)
                goto L0;
            switch ((pc_110 & ~1u))
            {
                case 0x0205E930:
                    goto L1;
            }
            // Unsigned wrap makes one compare cover 0x0205E8FE..0x0205E93B. Any unlisted target
            // inside the routine raises an error.
            if ((pc_110 & ~1u) - 0x0205E8FEu < 0x3Eu)
                throw JumpError("FUN_0205E8FC", 0x0205E932, pc_110);
            uint lr_9 = ctx.R14;
            IndirectJump(ctx, pc_110);
            TailJump(ctx, lr_9, returnAddress);
        // The Thumb state follows bit 0 of R14, which this routine leaves as the caller set it.
        L2:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1) != 0) ? 0x20u : 0u), 0xFF);
        }

        // Original PC: 0x0205E93C
        public static void FUN_0205E93C(RecompContext ctx)
        {
            // Releases record R0. It sets to 0xFF any of the four slot bytes at 0x0219F7FC that
            // hold R0, clears bits 0, 1 and 0xF0 of the record's first halfword, and sets +2 to
            // 0xFFFF. If R1 is nonzero, it also sets bit 8 and writes 16 at 0x0219CEAC + R0*320 +
            // 0x18.
            NoteEntry(0x0205E93C);
            uint returnAddress = ctx.R14 & ~1u;
            // Resuming skips the prologue, so R0-R3, R5 and R6 must hold the suspended run's
            // values.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0205E948)) goto L0;
                if (TakePendingResume(0x0205E950)) goto L1;
                if (TakePendingResume(0x0205E994)) goto L2;
            }
            Cycles += FetchCycles(0x0205E920, 2, true) + FetchCycles(0x0205E940, 4, true);
            NoteBlock(ctx, 0x0205E93C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205E93C);
            // push { r4-r6, lr }
            uint r13_117 = ctx.R13;
            uint addr_0205E93C = r13_117 - 16u;
            Mem.Write32(addr_0205E93C, ctx.R4);
            Mem.Write32(addr_0205E93C + 4, ctx.R5);
            Mem.Write32(addr_0205E93C + 8, ctx.R6);
            Mem.Write32(addr_0205E93C + 12, ctx.R14);
            Cycles -= SequentialSaving(addr_0205E93C, 4, true);
            ctx.R13 = r13_117 - 16u;
            // mov r6, #0
            ctx.R6 = 0u;
            // lsl r2, r0, #0x18
            ctx.R2 = ctx.R0 << 24;
            // R2 is R0's low byte, sign-extended to match the ldrsb reads. Index 3 compares as 3,
            // but 0x80 compares as -128, and higher bits of R0 are ignored. R3 = 0 - 1, which is
            // stored as the byte 0xFF.
            Cycles += ReadWordCycles(0x0205E998);
            // ldr r5, [pc, #0x15*4]  ; =0x0219F7FC
            ctx.R5 = 0x0219F7FCu;
            // sub r3, r6, #1
            ctx.R3 = ctx.R6 - 1u;
            // asr r2, r2, #0x18
            ctx.R2 = (uint)((int)ctx.R2 >> 24);
        L0:
            Cycles += FetchCycles(0x0205E940, 3, true);
            NoteBlock(ctx, 0x0205E948);
            // This check at the loop head lets pending events run between slot reads.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0205E948);
            // ldrsb r4, [r5, r6]
            ctx.R4 = (uint)(sbyte)Mem.Read8(ctx.R5 + ctx.R6);
            // cmp r4, r2
            {
                uint _a = ctx.R4;
                uint _b = ctx.R2;
                uint _result = _a - _b;
                ctx.Z = _result == 0u;
            }
            // Every matching slot is cleared, not just the first one. Unequal slots are left
            // untouched.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x0205E950, true);
                goto L1;
            }
            Cycles += FetchCycles(0x0205E940, 1, true);
            // strb r3, [r5, r6]
            Mem.Write8(ctx.R5 + ctx.R6, (byte)ctx.R3);
        L1:
            Cycles += FetchCycles(0x0205E940, 3, true);
            // add r6, r6, #1
            ctx.R6 = ctx.R6 + 1u;
            uint _and = ctx.R6;
            uint _cmp_18 = 4u;
            uint _result_19 = _and - _cmp_18;
            ctx.N = (int)(_result_19) < 0;
            ctx.V = (int)((_and ^ _cmp_18) & (_and ^ _result_19)) < 0;
            // There are four slots, indices 0..3.
            if (((ctx.N != ctx.V))) {
                Cycles += JumpCycles(0x0205E948, true);
                goto L0;
            }
            Cycles += FetchCycles(0x0205E940, 5, true) + FetchCycles(0x0205E960, 14, true);
            Cycles += ReadWordCycles(0x0205E99C);
            // ldr r2, [pc, #0x11*4]  ; =0x0219C49C
            ctx.R2 = 0x0219C49Cu;
            // lsl r3, r0, #4
            ctx.R3 = ctx.R0 << 4;
            // ldrh r5, [r2, r3]
            ctx.R5 = Halfword(ctx.R2 + ctx.R3);
            // mov r4, #1
            ctx.R4 = 1u;
            // bic r5, r4
            ctx.R5 = ctx.R5 & ~ctx.R4;
            // strh r5, [r2, r3]
            Mem.Write16(ctx.R2 + ctx.R3, (ushort)ctx.R5);
            // ldrh r5, [r2, r3]
            ctx.R5 = Halfword(ctx.R2 + ctx.R3);
            // mov r4, #2
            ctx.R4 = 2u;
            // bic r5, r4
            ctx.R5 = ctx.R5 & ~ctx.R4;
            // strh r5, [r2, r3]
            Mem.Write16(ctx.R2 + ctx.R3, (ushort)ctx.R5);
            Cycles += ReadWordCycles(0x0205E9A0);
            // ldr r5, [pc, #0xd*4]  ; =0x0000FFFF
            ctx.R5 = 0x0000FFFFu;
            // 0x0219C49E is the table base + 2, so this sets the record's +2 field to 0xFFFF. That
            // value lies outside 0x148..0x14F, the only range FUN_0205E874 re-initialises.
            Cycles += ReadWordCycles(0x0205E9A4);
            // ldr r4, [pc, #0xd*4]  ; =0x0219C49E
            ctx.R4 = 0x0219C49Eu;
            // strh r5, [r4, r3]
            Mem.Write16(ctx.R4 + ctx.R3, (ushort)ctx.R5);
            // ldrh r5, [r2, r3]
            ctx.R5 = Halfword(ctx.R2 + ctx.R3);
            // mov r4, #0xf0
            ctx.R4 = 240u;
            // bic r5, r4
            ctx.R5 = ctx.R5 & ~ctx.R4;
            // strh r5, [r2, r3]
            Mem.Write16(ctx.R2 + ctx.R3, (ushort)ctx.R5);
            // cmp r1, #0
            uint r1_20 = ctx.R1;
            uint _cmp_22 = 0u;
            uint _result_23 = r1_20 - _cmp_22;
            ctx.N = (int)(_result_23) < 0;
            ctx.Z = _result_23 == 0;
            ctx.C = r1_20 >= _cmp_22;
            ctx.V = (int)((r1_20 ^ _cmp_22) & (r1_20 ^ _result_23)) < 0;
            // When R1 is zero, the routine returns with bit 8 and the 0x0219CEAC entry unchanged.
            if ((ctx.Z))
            {
                Cycles += JumpCycles(0x0205E994, true);
                goto L2;
            }
            Cycles += FetchCycles(0x0205E960, 2, true) + FetchCycles(0x0205E980, 10, true);
            // ldrh r4, [r2, r3]
            ctx.R4 = Halfword(ctx.R2 + ctx.R3);
            // mov r1, #1
            ctx.R1 = 1u;
            // lsl r1, r1, #8
            ctx.R1 = ctx.R1 << 8;
            // orr r1, r4
            ctx.R1 = ctx.R1 | ctx.R4;
            // strh r1, [r2, r3]
            Mem.Write16(ctx.R2 + ctx.R3, (ushort)ctx.R1);
            // lsl r1, r0, #2
            ctx.R1 = ctx.R0 << 2;
            // add r0, r0, r1
            ctx.R0 = ctx.R0 + ctx.R1;
            Cycles += ReadWordCycles(0x0205E9A8);
            // lsl r1, r0, #6
            ctx.R1 = ctx.R0 << 6;
            // ldr r0, [pc, #0x6*4]  ; =0x0219CEAC
            ctx.R0 = 0x0219CEACu;
            // mov r2, #0x10
            ctx.R2 = 16u;
            // This writes 16, the same value FUN_0205E8FC picks when bit 8 is set.
            uint _a_25 = ctx.R0;
            uint _b_25 = ctx.R1;
            uint _result_26 = _a_25 + _b_25;
            ctx.N = (int)(_result_26) < 0;
            ctx.Z = _result_26 == 0;
            ctx.C = _result_26 < _a_25;
            ctx.V = (int)((_a_25 ^ _result_26) & (_b_25 ^ _result_26)) < 0;
            ctx.R0 = _result_26;
            // strh r2, [r0, #0x18]
            Mem.Write16(ctx.R0 + 24, (ushort)ctx.R2);
        L2:
            Cycles += 1 + FetchCycles(0x0205E980, 1, true);
            // pop { r4-r6, pc }
            uint r13_102 = ctx.R13;
            uint r4_load_addr_104 = r13_102;
            ctx.R4 = Mem.Read32(r4_load_addr_104);
            ctx.R5 = Mem.Read32(r4_load_addr_104 + 4);
            ctx.R6 = Mem.Read32(r4_load_addr_104 + 8);
            uint pc_103 = Mem.Read32(r4_load_addr_104 + 12);
            Cycles -= SequentialSaving(r4_load_addr_104, 4, false);
            ctx.R13 = r13_102 + 16u;
            Cycles += JumpCycles(pc_103, (pc_103 & 1) != 0);
            if ((pc_103 & ~1u) == returnAddress) goto L3;
            switch ((pc_103 & ~1u))
            {
                case 0x0205E994:
                    goto L2;
                case 0x0205E948:
                    goto L0;
                case 0x0205E950:
                    goto L1;
            }
            // Unsigned wrap makes one compare cover 0x0205E93E..0x0205E9AB. Any unlisted target
            // inside the routine raises an error.
            if ((pc_103 & ~1u) - 0x0205E93Eu < 0x6Eu)
                throw JumpError("FUN_0205E93C", 0x0205E994, pc_103);
            uint lr_5 = ctx.R14;
            IndirectJump(ctx, pc_103);
            TailJump(ctx, lr_5, returnAddress);
        // The Thumb state follows bit 0 of the caller's R14, which this routine never changes.
        L3:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1) != 0) ? 0x20u : 0u), 0xFF);
        }
    }
}
