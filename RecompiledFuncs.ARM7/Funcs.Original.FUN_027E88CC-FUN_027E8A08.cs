/*
 * Five methods run emulated ARM7 routines on the register context in ctx and on emulated memory,
 * and each one ends by filling a small record at the pointer FUN_038050B8 returns and then calling
 * FUN_0380506C. FUN_027E88CC and FUN_027E8A08 run straight through: they save registers, read
 * fields of the block R0 points to, call helpers, write the record, restore and return.
 * FUN_027E895C, FUN_027E89BC, static_2_027E8988 and static_2_027E89C4 work as one routine split at
 * branch targets. FUN_027E895C pushes a frame, makes a 520-byte buffer and starts a counter in R8.
 * FUN_027E89BC tests the counter, static_2_027E8988 is the loop body, and static_2_027E89C4 is the
 * shared exit that pops the frame FUN_027E895C pushed. Each method charges cycles to Scheduler and
 * can be re-entered just after any call through its pending-resume labels.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 points to a block. The low half of its +4 word goes to offset 246 of the object read
        /// from slot 1360 of a fixed base. A 640-byte stack area is filled by FUN_027E12F0 and
        /// FUN_027E36B8, and the status in FUN_027E36B8's result is reported as a type 0x21 record.
        /// R3, R4, R5 and R14 are pushed and popped, so the caller gets them back unchanged.
        /// </summary>
        public static void FUN_027E88CC(RecompContext ctx)
        {
            NoteEntry(0x27E88CC);
            // The entry return address with the Thumb bit cleared lets the epilogue tell a plain
            // return from a changed link value.
            uint r14_0 = ctx.R14 & ~1U;
            // When the runtime is resuming a suspended call chain, each check matches the return
            // address of one of the four calls below and jumps to the label after that call,
            // skipping the prologue and the work already done.
            if (HasPendingResume) {
            if (TakePendingResume(0x27E88F4))
                goto L_00_27E8914;
            if (TakePendingResume(0x27E8910))
                goto L_00_27E8928;
            if (TakePendingResume(0x27E8918))
                goto L_00_27E8930;
            if (TakePendingResume(0x27E894C))
                goto L_00_27E8944;
            }
            // The block's cycle cost is charged before it runs; once the running total reaches the
            // next scheduled event, events are handled before the body goes on.
            Scheduler.Cycles += 74;
            NoteBlock(ctx, 0x27E88CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x27E88CC);
            }
            uint ptr_1 = ctx.R13;
            // R3 is pushed at the lowest address and R14 at ptr_2 + 12; the pop at L_00_27E8944
            // reads them back in the same order.
            uint ptr_2 = ptr_1 - 16;
            Memory.Write32(ptr_2, ctx.R3);
            Memory.Write32(ptr_2 + 4, ctx.R4);
            Memory.Write32(ptr_2 + 8, ctx.R5);
            Memory.Write32(ptr_2 + 12, ctx.R14);
            // Four sequential stores cost less than four single ones, so the saving is taken off
            // the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_2, 4);
            ctx.R13 = ptr_1 - 16;
            // This 640 bytes of locals must be released by the same amount before the pop, or the
            // pop would read the wrong words.
            ctx.R13 = ctx.R13 - 640;
            ctx.R1 = Loads.Word(41847128);
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            ctx.R5 = Loads.Word(ctx.R1 + 1360);
            ctx.R4 = ctx.R13;
            // Only the low 16 bits of the input block's +4 word are stored.
            Memory.Write16(ctx.R5 + 246, (ushort)ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5 + 232;
            Scheduler.Cycles += 22;
            // The decimal value is 0x27E88F4, the same return address given to PushActiveCall. If
            // an unwind passes through this call and TryResumeAt cannot resume here, the method
            // returns at once.
            ctx.R14 = 41847028;
            PushActiveCall(0x27E88F4);
            Funcs.FUN_027E12F0(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E88F4))
                return;
L_00_27E8914:;
            Scheduler.Cycles += 30;
            ctx.R1 = Loads.Halfword(ctx.R5 + 236);
            ctx.R0 = ctx.R13 + 128;
            // Adding 16 and then shifting left and right by 16 keeps the sum in 16 bits: a field
            // of 0xFFF8 gives 0x10008, which becomes 0x0008.
            ctx.R1 = ctx.R1 + 16;
            ctx.R1 = ctx.R1 << 16;
            ctx.R2 = ctx.R4;
            ctx.R1 = ctx.R1 >> 16;
            Scheduler.Cycles += 22;
            ctx.R14 = 41847056;
            PushActiveCall(0x27E8910);
            Funcs.FUN_027E36B8(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E8910))
                return;
L_00_27E8928:;
            Scheduler.Cycles += 8;
            // R4 holds FUN_027E36B8's result across the next call, because FUN_038050B8 replaces
            // R0.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += 4;
            ctx.R14 = 41847064;
            PushActiveCall(0x27E8918);
            Funcs.FUN_038050B8(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E8918))
                return;
L_00_27E8930:;
            Scheduler.Cycles += 68;
            // The first halfword at the pointer FUN_038050B8 returned gets record type 0x21.
            ctx.R1 = 0x21;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 4);
            uint tmp_3 = ctx.R1;
            uint tmp_4 = 0;
            uint tmp_5 = tmp_3 - tmp_4;
            // These are the flags an ARM compare with zero sets; only Z is used below, and it
            // tests the status halfword at R4+4.
            ctx.N = (int)tmp_5 < 0;
            ctx.Z = tmp_5 == 0;
            ctx.C = tmp_3 >= tmp_4;
            ctx.V = (int)((tmp_3 ^ tmp_4) & (tmp_3 ^ tmp_5)) < 0;
            // None of the guarded lines changes Z, so the separate ifs act as two branches. A
            // status of zero writes only 0 at +2. Any other status writes 1 at +2, 1 + 580 = 581
            // at +4, and a fresh read of the status at +6.
            if (ctx.Z) {
            ctx.R1 = 0;
            }
            if (ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
            ctx.R1 = 1;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
            ctx.R1 = ctx.R1 + 580;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 2;
            ctx.R1 = Loads.Halfword(ctx.R4 + 4);
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 41847116;
            PushActiveCall(0x27E894C);
            // R0 still holds the filled record pointer when FUN_0380506C runs.
            Funcs.FUN_0380506C(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E894C))
                return;
L_00_27E8944:;
            Scheduler.Cycles += 14;
            // The 640 bytes of locals are released first, so the pop finds the four words the
            // prologue pushed.
            ctx.R13 = ctx.R13 + 640;
            uint ptr_6 = ctx.R13;
            uint ptr_7 = ptr_6;
            ctx.R3 = Memory.Read32(ptr_7);
            ctx.R4 = Memory.Read32(ptr_7 + 4);
            ctx.R5 = Memory.Read32(ptr_7 + 8);
            ctx.R14 = Memory.Read32(ptr_7 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_7, 4);
            ctx.R13 = ptr_6 + 16;
            uint target_8 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_8, (target_8 & 1) != 0);
            // A popped address equal to the entry address is a plain return. In the unsigned test
            // only 0x27E88CE through 0x27E8957 come out below 138; for example 0x27E8900 -
            // 0x27E88CE = 50. Those targets land inside this method and raise JumpError. Lower
            // addresses wrap to huge values, so other targets go through IndirectJump and then
            // TailJump.
            if ((target_8 & ~1U) != r14_0)
            {
                if ((target_8 & ~1U) - 0x27E88CE < 138)
                {
                    throw JumpError("FUN_027E88CC", 0x27E8954, target_8);
                }
                {
                    uint old = ctx.R14;
                    IndirectJump(ctx, target_8);
                    TailJump(ctx, old, r14_0);
                }
            }
            // Bit 5 of CPSR, the ARM Thumb state bit, is set from bit 0 of the return address, as
            // an interworking return does.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | ((ctx.R14 & 1) << 5)), 0xFF);
        }

        /// <summary>
        /// This method sets up the frame and buffer, fills the buffer through FUN_037FE90C, and
        /// hands the loop registers to FUN_027E89BC without popping its own frame.
        /// </summary>
        public static void FUN_027E895C(RecompContext ctx)
        {
            NoteEntry(0x27E895C);
            uint r14_0 = ctx.R14 & ~1U;
            uint ptr_1;
            uint ptr_2;
            // There is only one call to resume after. When resuming there, the whole prologue and
            // call are skipped and execution goes on with the loop setup.
            if (!HasPendingResume || !TakePendingResume(0x27E8978)) {
            Scheduler.Cycles += 42;
            NoteBlock(ctx, 0x27E895C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x27E895C);
            }
            ptr_1 = ctx.R13;
            // R4 through R8 and R14 (24 bytes) are pushed here. The exit code in FUN_027E89BC and
            // static_2_027E89C4 releases the 520 bytes and pops these same six words.
            ptr_2 = ptr_1 - 24;
            Memory.Write32(ptr_2, ctx.R4);
            Memory.Write32(ptr_2 + 4, ctx.R5);
            Memory.Write32(ptr_2 + 8, ctx.R6);
            Memory.Write32(ptr_2 + 12, ctx.R7);
            Memory.Write32(ptr_2 + 16, ctx.R8);
            Memory.Write32(ptr_2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_2, 6);
            ctx.R13 = ptr_1 - 24;
            ctx.R13 = ctx.R13 - 520;
            ctx.R7 = ctx.R13;
            // FUN_037FE90C gets the caller's block advanced by 4 in R0, the 520-byte buffer in R1
            // and 6 in R2.
            ctx.R0 = ctx.R0 + 4;
            ctx.R1 = ctx.R7;
            ctx.R2 = 6;
            Scheduler.Cycles += 4;
            ctx.R14 = 41847160;
            PushActiveCall(0x27E8978);
            Funcs.FUN_037FE90C(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E8978))
                return;
            }
            Scheduler.Cycles += 16;
            // R8 is the retry counter starting at 0. R6 (sp + 8), R7 (the buffer) and R5 (19) are
            // the arguments static_2_027E8988 passes to FUN_027E2F00 on each pass.
            ctx.R8 = 0;
            ctx.R6 = ctx.R13 + 8;
            ctx.R5 = 19;
            Scheduler.Cycles += 22;
            uint target_3 = ctx.R14;
            // Execution goes on in the loop test rather than returning, so the frame stays live
            // until the shared exit pops it.
            Funcs.FUN_027E89BC(ctx);
            TailJump(ctx, target_3, r14_0);
        }

        /// <summary>
        /// The loop body calls FUN_027E2F00 and then chooses between a retry and the exit from the
        /// status halfword at +4 of the result.
        /// </summary>
        public static void static_2_027E8988(RecompContext ctx)
        {
            NoteEntry(0x27E8988);
            uint r14_0 = ctx.R14 & ~1U;
            if (HasPendingResume) {
            if (TakePendingResume(0x27E8998))
                goto L_00_27E899C;
            if (TakePendingResume(0x27E89B8))
                goto L_00_27E89A4;
            }
            Scheduler.Cycles += 16;
            NoteBlock(ctx, 0x27E8988);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x27E8988);
            }
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            ctx.R2 = ctx.R5;
            Scheduler.Cycles += 22;
            ctx.R14 = 41847192;
            PushActiveCall(0x27E8998);
            Funcs.FUN_027E2F00(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E8998))
                return;
L_00_27E899C:;
            Scheduler.Cycles += 18;
            // R4 keeps the result pointer, because the exit path reads its +4 halfword again to
            // build the record.
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            uint tmp_4 = ctx.R0;
            uint tmp_5 = 0;
            uint tmp_6 = tmp_4 - tmp_5;
            ctx.N = (int)tmp_6 < 0;
            ctx.Z = tmp_6 == 0;
            ctx.C = tmp_4 >= tmp_5;
            ctx.V = (int)((tmp_4 ^ tmp_5) & (tmp_4 ^ tmp_6)) < 0;
            uint target_7;
            // A status of 0 ends the loop at once through the exit path.
            if (ctx.Z) {
            Scheduler.Cycles += 22;
            target_7 = ctx.R14;
            Funcs.static_2_027E89C4(ctx);
            TailJump(ctx, target_7, r14_0);
            return;
            }
            Scheduler.Cycles += 8;
            uint tmp_8 = ctx.R0;
            uint tmp_9 = 7;
            uint tmp_10 = tmp_8 - tmp_9;
            ctx.N = (int)tmp_10 < 0;
            ctx.Z = tmp_10 == 0;
            ctx.C = tmp_8 >= tmp_9;
            ctx.V = (int)((tmp_8 ^ tmp_9) & (tmp_8 ^ tmp_10)) < 0;
            // Statuses 7 and 12 reach L_00_27E89A4 to retry. Any other non-zero status fails the
            // check for 12 and exits.
            if (ctx.Z) {
            Scheduler.Cycles += 22;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 8;
            uint tmp_11 = ctx.R0;
            uint tmp_12 = 12;
            uint tmp_13 = tmp_11 - tmp_12;
            ctx.N = (int)tmp_13 < 0;
            ctx.Z = tmp_13 == 0;
            ctx.C = tmp_11 >= tmp_12;
            ctx.V = (int)((tmp_11 ^ tmp_12) & (tmp_11 ^ tmp_13)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += 22;
            uint target_14 = ctx.R14;
            Funcs.static_2_027E89C4(ctx);
            TailJump(ctx, target_14, r14_0);
            return;
            }
            }
L_00_27E89A4:;
            Scheduler.Cycles += 4;
            // With R8 starting at 0, one retry makes it 1 and a second makes it 2. The test 2 < 2
            // then fails, so FUN_027E2F00 runs at most twice, and the last result in R4 is
            // reported whatever its status.
            ctx.R8 = ctx.R8 + 1;
            // Each retry is a nested C# call rather than a jump, so it adds one frame; the counter
            // limit keeps this to two.
            Funcs.FUN_027E89BC(ctx);
        }

        /// <summary>
        /// This is the loop test and the exit that reports the last result and pops FUN_027E895C's
        /// frame.
        /// </summary>
        public static void FUN_027E89BC(RecompContext ctx)
        {
            NoteEntry(0x27E89BC);
            uint r14_0 = ctx.R14 & ~1U;
            if (HasPendingResume) {
            if (TakePendingResume(0x27E89C8))
                goto L_00_27E89D8;
            if (TakePendingResume(0x27E89FC))
                goto L_00_27E8A04;
            }
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x27E89BC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x27E89BC);
            }
            uint tmp_1 = ctx.R8;
            uint tmp_2 = 2;
            uint tmp_3 = tmp_1 - tmp_2;
            ctx.N = (int)tmp_3 < 0;
            ctx.Z = tmp_3 == 0;
            ctx.C = tmp_1 >= tmp_2;
            ctx.V = (int)((tmp_1 ^ tmp_2) & (tmp_1 ^ tmp_3)) < 0;
            uint target_4;
            // N differing from V after the compare means signed less-than. So R8 of 0 or 1 runs
            // the body again, and R8 of 2 or more falls through to the exit with R4 from the last
            // pass.
            if (ctx.N != ctx.V) {
            Scheduler.Cycles += 22;
            target_4 = ctx.R14;
            Funcs.static_2_027E8988(ctx);
            TailJump(ctx, target_4, r14_0);
            return;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 41847240;
            PushActiveCall(0x27E89C8);
            Funcs.FUN_038050B8(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E89C8))
                return;
L_00_27E89D8:;
            Scheduler.Cycles += 68;
            // The record type is 0x22. A status of 0 gives 0 at +2; any other status gives 1 at
            // +2, 1 + 4 = 5 at +4, and a copy of the status at +6.
            ctx.R1 = 0x22;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 4);
            uint tmp_5 = ctx.R1;
            uint tmp_6 = 0;
            uint tmp_7 = tmp_5 - tmp_6;
            ctx.N = (int)tmp_7 < 0;
            ctx.Z = tmp_7 == 0;
            ctx.C = tmp_5 >= tmp_6;
            ctx.V = (int)((tmp_5 ^ tmp_6) & (tmp_5 ^ tmp_7)) < 0;
            if (ctx.Z) {
            ctx.R1 = 0;
            }
            if (ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
            ctx.R1 = 1;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
            ctx.R1 = ctx.R1 + 4;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 2;
            ctx.R1 = Loads.Halfword(ctx.R4 + 4);
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 41847292;
            PushActiveCall(0x27E89FC);
            Funcs.FUN_0380506C(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E89FC))
                return;
L_00_27E8A04:;
            Scheduler.Cycles += 14;
            // The 520-byte buffer is released, then the six words FUN_027E895C pushed are popped,
            // so R4 through R8 and R14 return to that caller's values.
            ctx.R13 = ctx.R13 + 520;
            uint ptr_8 = ctx.R13;
            uint ptr_9 = ptr_8;
            ctx.R4 = Memory.Read32(ptr_9);
            ctx.R5 = Memory.Read32(ptr_9 + 4);
            ctx.R6 = Memory.Read32(ptr_9 + 8);
            ctx.R7 = Memory.Read32(ptr_9 + 12);
            ctx.R8 = Memory.Read32(ptr_9 + 16);
            ctx.R14 = Memory.Read32(ptr_9 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_9, 6);
            ctx.R13 = ptr_8 + 24;
            uint target_10 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_10, (target_10 & 1) != 0);
            if ((target_10 & ~1U) != r14_0)
            {
                // Targets from 0x27E89BE through 0x27E8A07 fall inside this method and raise
                // JumpError.
                if ((target_10 & ~1U) - 0x27E89BE < 74)
                {
                    throw JumpError("FUN_027E89BC", 0x27E8A04, target_10);
                }
                {
                    uint old = ctx.R14;
                    IndirectJump(ctx, target_10);
                    TailJump(ctx, old, r14_0);
                }
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | ((ctx.R14 & 1) << 5)), 0xFF);
        }

        /// <summary>
        /// The body jumps here when the status is 0, or when it is non-zero and neither 7 nor 12.
        /// The code matches the tail of FUN_027E89BC, so it shares that method's resume addresses
        /// and relies on R4 set by static_2_027E8988.
        /// </summary>
        public static void static_2_027E89C4(RecompContext ctx)
        {
            NoteEntry(0x27E89C4);
            uint r14_0 = ctx.R14 & ~1U;
            if (HasPendingResume) {
            if (TakePendingResume(0x27E89C8))
                goto L_00_27E89D8;
            if (TakePendingResume(0x27E89FC))
                goto L_00_27E8A04;
            }
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x27E89C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x27E89C4);
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 41847240;
            PushActiveCall(0x27E89C8);
            Funcs.FUN_038050B8(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E89C8))
                return;
L_00_27E89D8:;
            Scheduler.Cycles += 68;
            ctx.R1 = 0x22;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 4);
            uint tmp_1 = ctx.R1;
            uint tmp_2 = 0;
            uint tmp_3 = tmp_1 - tmp_2;
            ctx.N = (int)tmp_3 < 0;
            ctx.Z = tmp_3 == 0;
            ctx.C = tmp_1 >= tmp_2;
            ctx.V = (int)((tmp_1 ^ tmp_2) & (tmp_1 ^ tmp_3)) < 0;
            if (ctx.Z) {
            ctx.R1 = 0;
            }
            if (ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
            ctx.R1 = 1;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
            ctx.R1 = ctx.R1 + 4;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 2;
            ctx.R1 = Loads.Halfword(ctx.R4 + 4);
            }
            if (!ctx.Z) {
            Scheduler.Cycles += 14;
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 41847292;
            PushActiveCall(0x27E89FC);
            Funcs.FUN_0380506C(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E89FC))
                return;
L_00_27E8A04:;
            Scheduler.Cycles += 14;
            ctx.R13 = ctx.R13 + 520;
            uint ptr_4 = ctx.R13;
            uint ptr_5 = ptr_4;
            ctx.R4 = Memory.Read32(ptr_5);
            ctx.R5 = Memory.Read32(ptr_5 + 4);
            ctx.R6 = Memory.Read32(ptr_5 + 8);
            ctx.R7 = Memory.Read32(ptr_5 + 12);
            ctx.R8 = Memory.Read32(ptr_5 + 16);
            ctx.R14 = Memory.Read32(ptr_5 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_5, 6);
            ctx.R13 = ptr_4 + 24;
            uint target_6 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_6, (target_6 & 1) != 0);
            if ((target_6 & ~1U) != r14_0)
            {
                // Here the rejected range is 0x27E89C6 through 0x27E8A07, because 0x27E89C6 + 66 =
                // 0x27E8A08.
                if ((target_6 & ~1U) - 0x27E89C6 < 66)
                {
                    throw JumpError("static_2_027E89C4", 0x27E8A04, target_6);
                }
                {
                    uint old = ctx.R14;
                    IndirectJump(ctx, target_6);
                    TailJump(ctx, old, r14_0);
                }
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | ((ctx.R14 & 1) << 5)), 0xFF);
        }

        /// <summary>
        /// Words from the input block are copied into slots of a fixed base and of the object at
        /// the block's +4. FUN_027E8A58 is called with the block's +16 word, and a type 3 record
        /// with 0 at +2 is written.
        /// </summary>
        public static void FUN_027E8A08(RecompContext ctx)
        {
            NoteEntry(0x27E8A08);
            uint r14_0 = ctx.R14 & ~1U;
            if (HasPendingResume) {
            if (TakePendingResume(0x27E8A34))
                goto L_00_27E8A3C;
            if (TakePendingResume(0x27E8A38))
                goto L_00_27E8A40;
            if (TakePendingResume(0x27E8A4C))
                goto L_00_27E8A54;
            }
            Scheduler.Cycles += 124;
            NoteBlock(ctx, 0x27E8A08);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x27E8A08);
            }
            uint ptr_1 = ctx.R13;
            uint ptr_2 = ptr_1 - 8;
            Memory.Write32(ptr_2, ctx.R3);
            Memory.Write32(ptr_2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_2, 2);
            ctx.R13 = ptr_1 - 8;
            // R3 is the object from the block's +4. The base's +1356 slot gets R3. The +8 word
            // goes to the base's +1360 slot and to the object's first word, and the +12 word goes
            // to the object's +8.
            ctx.R3 = Loads.Word(ctx.R0 + 4);
            ctx.R1 = Loads.Word(41847380);
            Memory.Write32(ctx.R1 + 1356, ctx.R3);
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            Memory.Write32(ctx.R1 + 1360, ctx.R2);
            Memory.Write32(ctx.R3, ctx.R2);
            ctx.R1 = Loads.Word(ctx.R0 + 12);
            Memory.Write32(ctx.R3 + 8, ctx.R1);
            // R0 is overwritten last, because every earlier read uses it as the block base.
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            Scheduler.Cycles += 22;
            ctx.R14 = 41847348;
            PushActiveCall(0x27E8A34);
            Funcs.FUN_027E8A58(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E8A34))
                return;
L_00_27E8A3C:;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 41847352;
            PushActiveCall(0x27E8A38);
            Funcs.FUN_038050B8(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E8A38))
                return;
L_00_27E8A40:;
            Scheduler.Cycles += 48;
            // Unlike the other records, this one carries fixed values and no status: 3 at +0 and 0
            // at +2.
            ctx.R1 = 0x3;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 0;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Scheduler.Cycles += 4;
            ctx.R14 = 41847372;
            PushActiveCall(0x27E8A4C);
            Funcs.FUN_0380506C(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x27E8A4C))
                return;
L_00_27E8A54:;
            Scheduler.Cycles += 10;
            // No locals were reserved, so the two pushed words are popped straight from the
            // current stack pointer.
            uint ptr_3 = ctx.R13;
            uint ptr_4 = ptr_3;
            ctx.R3 = Memory.Read32(ptr_4);
            ctx.R14 = Memory.Read32(ptr_4 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_4, 2);
            ctx.R13 = ptr_3 + 8;
            uint target_5 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_5, (target_5 & 1) != 0);
            if ((target_5 & ~1U) != r14_0)
            {
                // Targets from 0x27E8A0A through 0x27E8A53 fall inside this method and raise
                // JumpError.
                if ((target_5 & ~1U) - 0x27E8A0A < 74)
                {
                    throw JumpError("FUN_027E8A08", 0x27E8A50, target_5);
                }
                {
                    uint old = ctx.R14;
                    IndirectJump(ctx, target_5);
                    TailJump(ctx, old, r14_0);
                }
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | ((ctx.R14 & 1) << 5)), 0xFF);
        }
    }
}
