/*
 * Feeds R2 bytes from the pointer in R1 into a state block at R0 that keeps a 64-bit byte count at
 * +16/+20 (the words FUN_0200CA38 zeroes) and a 64-byte buffer at +24. The low six bits of the
 * count, read before the count grows, give how many bytes are already buffered. Input that does
 * not fill the buffer is handed to FUN_01FF9A60 with the buffer position and nothing else runs.
 * Otherwise the buffer is topped up and FUN_0200C700 gets the state, each further full 64-byte run
 * goes through the buffer the same way, and the leftover tail is placed at the buffer start. Every
 * FUN_01FF9A60 call gets R0 = input pointer, R1 = buffer position, R2 = byte count.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /*
         * FUN_0200CA60
         *
         * Callees:
         *    FUN_0200C700, FUN_01FF9A60
         */
        public static void FUN_0200CA60(RecompContext ctx)
        {
            Recomp.NoteEntry(0x200CA60);
            // The return target at entry, with its Thumb bit cleared, is what both epilogues
            // compare against.
            uint entryMask = ctx.R14 & unchecked((uint)~1);
            #pragma warning disable CS0429 // Unreachable expression: some call targets are always functions
            // When execution resumes after an unwind, control jumps to the label just after the
            // call that was active and skips the prologue, so the frame already on the stack is
            // reused.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x200CA9A)) goto L_FUN_0200CA60_3A;
                if (Recomp.TakePendingResume(0x200CA9C)) goto L_FUN_0200CA60_3C;
                if (Recomp.TakePendingResume(0x200CAAA)) goto L_FUN_0200CA60_4A;
                if (Recomp.TakePendingResume(0x200CAB0)) goto L_FUN_0200CA60_50;
                if (Recomp.TakePendingResume(0x200CAC2)) goto L_FUN_0200CA60_62;
                if (Recomp.TakePendingResume(0x200CACC)) goto L_FUN_0200CA60_6C;
                if (Recomp.TakePendingResume(0x200CAD4)) goto L_FUN_0200CA60_74;
                if (Recomp.TakePendingResume(0x200CADA)) goto L_FUN_0200CA60_7A;
                if (Recomp.TakePendingResume(0x200CAEE)) goto L_FUN_0200CA60_8E;
            }
            #pragma warning restore CS0429
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CA60, 16, true) + CPUTiming.FetchCycles(0x200CA80, 6, true);
            Recomp.NoteBlock(ctx, 0x200CA60);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200CA60);

            // Pushes R3–R7 and LR as a 24-byte frame; its lowest slot, [SP], is later reused to
            // hold the remaining length.
            var addr = (uint)(ctx.R13) - 24;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32((uint)(addr + 4), ctx.R4);
            Memory.Write32((uint)(addr + 8), ctx.R5);
            Memory.Write32((uint)(addr + 12), ctx.R6);
            Memory.Write32((uint)(addr + 16), ctx.R7);
            Memory.Write32((uint)(addr + 20), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = ((uint)(ctx.R13)) - 24;

            ctx.R5 = ctx.R0;
            // R4 is the low count word, and R1 = low & 0x3F is the number of bytes already
            // buffered, taken before the length is added.
            ctx.R4 = Loads.Word((uint)(ctx.R5 + 16));
            ctx.R7 = ctx.R1;
            ctx.R0 = 0x3F;
            ctx.R1 = ctx.R4;
            ctx.R1 &= ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ((uint)(ctx.R0 + 16));
            ctx.R3 = ctx.R2;
            // start cmn, inlined
            var cmnLhs1 = ctx.R4;
            // Adds the length to the low count word, and the carry out goes into the high word:
            // low 0xFFFFFFF0 plus 0x20 gives 0x10 with C set, so the word at +20 grows by one.
            var cmnSum1 = cmnLhs1 + ctx.R3;
            ctx.C = cmnSum1 < cmnLhs1;
            // end cmn, inlined

            ctx.R4 = cmnSum1;
            ctx.R6 = Loads.Word((uint)(ctx.R0 + 4));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200CAF0);
            ctx.R3 = 0x0;
            // [SP] now holds the caller's length until the epilogue reloads the slot as R3.
            Memory.Write32((uint)(ctx.R13), ctx.R2);
            // High word = high + 0 + carry, which completes the 64-bit add.
            ctx.R6 = ((uint)((uint)((uint)(ctx.R6) + ctx.R3) + (uint)(ctx.C ? 1 : 0)));
            Memory.Write32((uint)(ctx.R0 + 4), ctx.R6);
            ctx.R0 = 0x40;
            // R6 is the free space in the buffer; with 58 bytes buffered it is 6.
            ctx.R6 = (uint)(ctx.R0 - ctx.R1);
            ctx.R0 = ctx.R2;
            Memory.Write32((uint)(ctx.R5 + 16), ctx.R4);
            {
                // start cmp, inlined
                var cmpLhs1 = ctx.R6;
                var cmpRhs1 = ctx.R0;
                var cmpRes1 = cmpLhs1 - cmpRhs1;
                ctx.Z = cmpRes1 == 0;
                ctx.C = cmpLhs1 >= cmpRhs1;
                // end cmp, inlined
            }
            // The test is unsigned. The data only stays in the buffer when the free space is
            // strictly greater than the length. A length equal to or larger than the free space
            // goes to the block path at 3C. With 10 buffered and a length of 20, the space is 54 >
            // 20, so execution falls through.
            if (!(ctx.C && !(ctx.Z))) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200CA9C, true);
                goto L_FUN_0200CA60_3C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CA80, 2, true);
            {
                // start cmp_imm, inlined
                var cmpimmLhs3 = ctx.R0;
                var cmpimmRhs3 = 0x0u;
                var cmpimmRes3 = cmpimmLhs3 - cmpimmRhs3;
                ctx.N = (int)(cmpimmRes3) < 0;
                ctx.Z = cmpimmRes3 == 0;
                ctx.C = cmpimmLhs3 >= cmpimmRhs3;
                ctx.V = ((cmpimmLhs3 ^ cmpimmRhs3) & (cmpimmLhs3 ^ cmpimmRes3)) >> 31 != 0;
                // end cmp_imm, inlined
            }
            // A zero length returns without calling anything.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200CAEE, true);
                goto L_FUN_0200CA60_8E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CA80, 5, true);
            // The destination is the buffer at +24 plus the buffered count, and R2 still holds the
            // full length.
            ctx.R5 = ((uint)(ctx.R5 + 24));
            ctx.R0 = ctx.R7;
            // start add, inlined
            var addLhs1 = ctx.R5;
            var addRhs1 = ctx.R1;
            var addSum1 = (uint)(addLhs1 + addRhs1);
            ctx.N = (int)(addSum1) < 0;
            ctx.Z = addSum1 == 0;
            ctx.C = addSum1 < addLhs1;
            ctx.V = ((addLhs1 ^ addSum1) & (addRhs1 ^ addSum1)) >> 31 != 0;
            // end add, inlined

            ctx.R1 = addSum1;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x200CA9B;
            Recomp.PushActiveCall(0x200CA9A);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200CA9A)) return;
            L_FUN_0200CA60_3A: ;

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200CA80, 1, true);
            // Restores R3–R7 and takes the return address from the frame; the frame is the same
            // one the prologue pushed.
            var addr1 = ctx.R13;
            ctx.R3 = Memory.Read32((uint)(addr1));
            ctx.R4 = Memory.Read32((uint)(addr1 + 4));
            ctx.R5 = Memory.Read32((uint)(addr1 + 8));
            ctx.R6 = Memory.Read32((uint)(addr1 + 12));
            ctx.R7 = Memory.Read32((uint)(addr1 + 16));
            var returnAddress = Memory.Read32((uint)(addr1 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 6, false);
            ctx.R13 = ((uint)(ctx.R13)) + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 0x1) != 0);
            if ((returnAddress & unchecked((uint)~1)) != entryMask) {
                // A popped address that matches one of this method's branch targets continues at
                // that label. Any other address inside the method raises an error. An address
                // outside the method is followed as an indirect jump, then a tail jump.
                switch (returnAddress & unchecked((uint)~1)) {
                    case 0x200CA9C: goto L_FUN_0200CA60_3C;
                    case 0x200CAC2: goto L_FUN_0200CA60_62;
                    case 0x200CADA: goto L_FUN_0200CA60_7A;
                    case 0x200CAEE: goto L_FUN_0200CA60_8E;
                }
                if ((returnAddress & unchecked((uint)~1)) >= (0x200CA62 & unchecked((uint)~1)) && (returnAddress & unchecked((uint)~1)) <= (0x200CAF2 & unchecked((uint)~1)))
                    throw Recomp.JumpError("FUN_0200CA60", 0x200CA9A, returnAddress);
                var nextEntryAddr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, nextEntryAddr, entryMask);
            }
            // Sets the Thumb flag in CPSR bit 5 from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 0xFF);
            return;
            L_FUN_0200CA60_3C: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CA80, 2, true) + CPUTiming.FetchCycles(0x200CAA0, 5, true);
            // Top-up call: the destination is the buffer plus the buffered count, and the length
            // is R6, so the buffered count plus R6 comes to exactly 64.
            ctx.R2 = ctx.R5;
            ctx.R2 = ((uint)(ctx.R2 + 24));
            ctx.R1 = ((uint)(ctx.R2 + ctx.R1));
            ctx.R0 = ctx.R7;
            // start add_imm, inlined
            var addLhs2 = ctx.R6;
            var addRhs2 = 0x0u;
            var addSum2 = (uint)(addLhs2 + addRhs2);
            ctx.N = (int)(addSum2) < 0;
            ctx.Z = addSum2 == 0;
            ctx.C = addSum2 < addLhs2;
            ctx.V = ((addLhs2 ^ addSum2) & (addRhs2 ^ addSum2)) >> 31 != 0;
            // end add_imm, inlined

            ctx.R2 = addSum2;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x200CAAB;
            Recomp.PushActiveCall(0x200CAAA);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200CAAA)) return;
            L_FUN_0200CA60_4A: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CAA0, 3, true);
            // start add_imm, inlined
            var addLhs3 = ctx.R5;
            var addRhs3 = 0x0u;
            var addSum3 = (uint)(addLhs3 + addRhs3);
            ctx.N = (int)(addSum3) < 0;
            ctx.Z = addSum3 == 0;
            ctx.C = addSum3 < addLhs3;
            ctx.V = ((addLhs3 ^ addSum3) & (addRhs3 ^ addSum3)) >> 31 != 0;
            // end add_imm, inlined

            ctx.R0 = addSum3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200C700, true);
            ctx.R14 = 0x200CAB1;
            Recomp.PushActiveCall(0x200CAB0);
            // FUN_0200C700 receives the state pointer in R0 once the buffer is topped up.
            Funcs.FUN_0200C700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200CAB0)) return;
            L_FUN_0200CA60_50: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CAA0, 7, true);
            // Remaining = length − R6, and R4 = input pointer moved past the bytes just used. R6 =
            // remaining >> 6 is the number of full blocks. With 58 buffered and a length of 100: 6
            // bytes are used, 94 are left, one full block runs and 30 bytes remain.
            ctx.R0 = Loads.Word((uint)(ctx.R13));
            ctx.R4 = ((uint)(ctx.R7 + ctx.R6));
            ctx.R0 = ((uint)(ctx.R0 - ctx.R6));
            ctx.R6 = ((uint)(ctx.R0) >> 6);
            Memory.Write32((uint)(ctx.R13), ctx.R0);
            {
                // start cmp_imm, inlined
                var cmpimmLhs4 = ctx.R6;
                var cmpimmRhs4 = 0x0u;
                var cmpimmRes4 = cmpimmLhs4 - cmpimmRhs4;
                ctx.N = (int)(cmpimmRes4) < 0;
                ctx.Z = cmpimmRes4 == 0;
                ctx.V = ((cmpimmLhs4 ^ cmpimmRhs4) & (cmpimmLhs4 ^ cmpimmRes4)) >> 31 != 0;
                // end cmp_imm, inlined
            }
            // With no full blocks, control skips to the tail step. Because of the shift, R6 is
            // below 2^26, so this signed test acts as a zero test.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200CADA, true);
                goto L_FUN_0200CA60_7A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CAA0, 1, true) + CPUTiming.FetchCycles(0x200CAC0, 1, true);
            ctx.R7 = ctx.R5;
            // R7 is the buffer start and stays fixed through the loop.
            ctx.R7 = ((uint)(ctx.R7 + 24));
            L_FUN_0200CA60_62: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CAC0, 5, true);
            // The event check at the loop head lets long inputs yield to the scheduler once per
            // block.
            Recomp.NoteBlock(ctx, 0x200CAC2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200CAC2);
            ctx.R0 = ctx.R4;
            // start add_imm, inlined
            var addLhs4 = ctx.R7;
            var addRhs4 = 0x0u;
            var addSum4 = (uint)(addLhs4 + addRhs4);
            ctx.C = addSum4 < addLhs4;
            ctx.V = ((addLhs4 ^ addSum4) & (addRhs4 ^ addSum4)) >> 31 != 0;
            // end add_imm, inlined

            ctx.R1 = addSum4;
            // Each pass gives FUN_01FF9A60 64 bytes from R4 with the buffer at R7, then gives
            // FUN_0200C700 the state, then advances R4 by 64.
            ctx.R2 = 0x40;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x200CACD;
            Recomp.PushActiveCall(0x200CACC);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200CACC)) return;
            L_FUN_0200CA60_6C: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CAC0, 4, true);
            ctx.R0 = ctx.R5;
            // start add_imm, inlined
            var addLhs5 = ctx.R4;
            var addRhs5 = 0x40u;
            var addSum5 = (uint)(addLhs5 + addRhs5);
            ctx.N = (int)(addSum5) < 0;
            ctx.Z = addSum5 == 0;
            ctx.C = addSum5 < addLhs5;
            ctx.V = ((addLhs5 ^ addSum5) & (addRhs5 ^ addSum5)) >> 31 != 0;
            // end add_imm, inlined

            ctx.R4 = addSum5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200C700, true);
            ctx.R14 = 0x200CAD5;
            Recomp.PushActiveCall(0x200CAD4);
            Funcs.FUN_0200C700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200CAD4)) return;
            L_FUN_0200CA60_74: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CAC0, 3, true);
            // Counts down the blocks; the loop repeats while the counter is still positive.
            ctx.R6 = ((uint)(ctx.R6 - 1));
            {
                // start cmp_imm, inlined
                var cmpimmLhs5 = ctx.R6;
                var cmpimmRhs5 = 0x0u;
                var cmpimmRes5 = cmpimmLhs5 - cmpimmRhs5;
                ctx.N = (int)(cmpimmRes5) < 0;
                ctx.Z = cmpimmRes5 == 0;
                ctx.V = ((cmpimmLhs5 ^ cmpimmRhs5) & (cmpimmLhs5 ^ cmpimmRes5)) >> 31 != 0;
                // end cmp_imm, inlined
            }
            if (!(ctx.Z) && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200CAC2, true);
                goto L_FUN_0200CA60_62;
            }
            L_FUN_0200CA60_7A: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CAC0, 3, true) + CPUTiming.FetchCycles(0x200CAE0, 2, true);
            // Tail = remaining & 0x3F: in the 100-byte example, 94 & 63 = 30 bytes from R4 go to
            // the buffer start.
            ctx.R0 = Loads.Word((uint)(ctx.R13));
            ctx.R1 = 0x3F;
            // start add_imm, inlined
            var addLhs6 = ctx.R0;
            var addRhs6 = 0x0u;
            var addSum6 = (uint)(addLhs6 + addRhs6);
            ctx.C = addSum6 < addLhs6;
            ctx.V = ((addLhs6 ^ addSum6) & (addRhs6 ^ addSum6)) >> 31 != 0;
            // end add_imm, inlined

            ctx.R2 = addSum6;
            ctx.R2 &= ctx.R1;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            // When the input ends on a 64-byte boundary there is no tail, and the method returns
            // at once.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200CAEE, true);
                goto L_FUN_0200CA60_8E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CAE0, 5, true);
            // R5 is moved to the buffer start here; the epilogue restores the caller's R5 from the
            // frame.
            ctx.R5 = ((uint)(ctx.R5 + 24));
            ctx.R0 = ctx.R4;
            // start add_imm, inlined
            var addLhs7 = ctx.R5;
            var addRhs7 = 0x0u;
            var addSum7 = (uint)(addLhs7 + addRhs7);
            ctx.N = (int)(addSum7) < 0;
            ctx.Z = addSum7 == 0;
            ctx.C = addSum7 < addLhs7;
            ctx.V = ((addLhs7 ^ addSum7) & (addRhs7 ^ addSum7)) >> 31 != 0;
            // end add_imm, inlined

            ctx.R1 = addSum7;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x200CAEF;
            Recomp.PushActiveCall(0x200CAEE);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200CAEE)) return;
            L_FUN_0200CA60_8E: ;

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200CAE0, 1, true);
            var addr2 = ctx.R13;
            // The second epilogue pops the same 24-byte frame as the first one.
            ctx.R3 = Memory.Read32((uint)(addr2));
            ctx.R4 = Memory.Read32((uint)(addr2 + 4));
            ctx.R5 = Memory.Read32((uint)(addr2 + 8));
            ctx.R6 = Memory.Read32((uint)(addr2 + 12));
            ctx.R7 = Memory.Read32((uint)(addr2 + 16));
            var returnAddress2 = Memory.Read32((uint)(addr2 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 6, false);
            ctx.R13 = ((uint)(ctx.R13)) + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress2, (returnAddress2 & 0x1) != 0);
            // Handles the popped address the same way as the first epilogue: a branch target
            // inside the method continues at its label, any other inside address raises an error,
            // and an outside address is followed as an indirect jump.
            if ((returnAddress2 & unchecked((uint)~1)) != entryMask) {
                switch (returnAddress2 & unchecked((uint)~1)) {
                    case 0x200CA9C: goto L_FUN_0200CA60_3C;
                    case 0x200CAC2: goto L_FUN_0200CA60_62;
                    case 0x200CADA: goto L_FUN_0200CA60_7A;
                    case 0x200CAEE: goto L_FUN_0200CA60_8E;
                }
                if ((returnAddress2 & unchecked((uint)~1)) >= (0x200CA62 & unchecked((uint)~1)) && (returnAddress2 & unchecked((uint)~1)) <= (0x200CAF2 & unchecked((uint)~1)))
                    throw Recomp.JumpError("FUN_0200CA60", 0x200CAEE, returnAddress2);
                var nextEntryAddr2 = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress2);
                Recomp.TailJump(ctx, nextEntryAddr2, entryMask);
            }
            // The low bit of the popped address picks the instruction state written into CPSR bit
            // 5.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress2 & 1u) << 5), 0xFF);
        }
    }
}
