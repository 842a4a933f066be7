/*
 * Runs the Thumb routine at 0x020B9BC4 on the ARM9 register context, memory and cycle counter,
 * with R0 as a pointer to a structure it fills in. It calls FUN_020261A8 with 0x02195b58 and then
 * FUN_020D09BC. A halfword reached through FUN_020D09BC's result selects a 0x28-byte entry in the
 * table at 0x020f101c. The result of FUN_02026998, possibly passed through FUN_020CFADC, is stored
 * at offset 16, and entry words plus that result go to FUN_020CFBF0. After FUN_020D0730 and an
 * indirect call through the structure's first word, it ends with FUN_020B63AC. Each call site
 * records its return address so that a pending resume can re-enter at the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// <para>Original address: 0x020B9BC4 – 0x020B9C50, Ghidra name: FUN_020b9bc4</para>
        /// </summary>
        public static void FUN_020B9BC4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9BC4);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped return address with it to choose between a plain return, a jump back into
            // this method, or an indirect jump.
            var savedReturn = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, control goes straight to the label of the first address
            // TakePendingResume accepts and skips the prologue. The registers and stack must then
            // already hold what the code at that label expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B9BD0)) goto resume_0x020B9BD0;
                if (Recomp.TakePendingResume(0x020B9BD6)) goto resume_0x020B9BD6;
                if (Recomp.TakePendingResume(0x020B9BEC)) goto resume_0x020B9BEC;
                if (Recomp.TakePendingResume(0x020B9BF2)) goto resume_0x020B9BF2;
                if (Recomp.TakePendingResume(0x020B9C06)) goto resume_0x020B9C06;
                if (Recomp.TakePendingResume(0x020B9C08)) goto resume_0x020B9C08;
                if (Recomp.TakePendingResume(0x020B9C22)) goto resume_0x020B9C22;
                if (Recomp.TakePendingResume(0x020B9C2A)) goto resume_0x020B9C2A;
                if (Recomp.TakePendingResume(0x020B9C36)) goto resume_0x020B9C36;
                if (Recomp.TakePendingResume(0x020B9C4E)) goto resume_0x020B9C4E;
            }
            // Fetch cycles for the entry block are charged before the event check, so an event
            // that falls due within them is handled before the prologue runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BC0, 6, true);
        loop_0x020B9BC4:
            Recomp.NoteBlock(ctx, 0x020B9BC4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B9BC4);
            {
                // Pushes R3–R6 and R14 as five words below SP, lowest register at the lowest
                // address, and credits cycles back through SequentialSaving. SP drops by 0x14 only
                // after all five stores.
                var temp_r13_1 = ctx.R13;
                var newSP = temp_r13_1 - 0x14;
                Memory.Write32(newSP + 0x00, ctx.R3);
                Memory.Write32(newSP + 0x04, ctx.R4);
                Memory.Write32(newSP + 0x08, ctx.R5);
                Memory.Write32(newSP + 0x0c, ctx.R6);
                Memory.Write32(newSP + 0x10, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 5, true);
                ctx.R13 = temp_r13_1 - 0x14;
            }
            // Reserves three more words at SP+0, +4 and +8, which are later filled with the stack
            // arguments for FUN_020CFBF0 and FUN_020B63AC.
            ctx.R13 = ctx.R13 - 0xc;
            {
                // Copying through an add of zero sets N and Z from the value, and C and V always
                // end false. R5 keeps the incoming structure pointer for the rest of the routine.
                var temp_r0_35 = ctx.R0;
                var temp_r0_36 = temp_r0_35 + 0;
                ctx.N = (int)temp_r0_36 < 0;
                ctx.Z = temp_r0_36 == 0;
                ctx.C = temp_r0_36 < temp_r0_35;
                ctx.V = (int)((temp_r0_35 ^ temp_r0_36) & (0 ^ temp_r0_36)) < 0;
                ctx.R5 = temp_r0_36;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9C54);
            // This is the same constant that FUN_020B9C64 passes to FUN_020261C4.
            ctx.R0 = 0x02195b58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020261a8, true);
            // R14 gets the return address with bit 0 set for Thumb, and the resume label below is
            // that address minus one. If the callee leaves unwinding in progress, the method
            // returns unless TryResumeAt accepts this address.
            ctx.R14 = 0x020B9BD1;
            Recomp.PushActiveCall(0x020B9BD0);
            FUN_020261A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9BD0)) return;
        resume_0x020B9BD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BC0, 3, true);
            {
                var temp_r5_3 = ctx.R5;
                var temp_r5_4 = temp_r5_3 + 0;
                ctx.N = (int)temp_r5_4 < 0;
                ctx.Z = temp_r5_4 == 0;
                ctx.C = temp_r5_4 < temp_r5_3;
                ctx.V = (int)((temp_r5_3 ^ temp_r5_4) & (0 ^ temp_r5_4)) < 0;
                ctx.R0 = temp_r5_4;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d09bc, true);
            ctx.R14 = 0x020B9BD7;
            Recomp.PushActiveCall(0x020B9BD6);
            FUN_020D09BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9BD6)) return;
        resume_0x020B9BD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BC0, 5, true) + CPUTiming.FetchCycles(0x020B9BE0, 6, true);
            // FUN_020D09BC received the structure pointer in R0. Its result is kept at structure
            // offset 12 and then read as the address of a halfword.
            Memory.Write32(ctx.R5 + 12, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9C58);
            ctx.R3 = 0x020f101c;
            // The halfword minus one is an index into 0x28-byte entries at 0x020f101c. A halfword
            // of 3 gives index 2, product 0x50 and R4 = 0x020F106C. A halfword of 0 gives index
            // 0xFFFFFFFF, whose wrapped product 0xFFFFFFD8 puts R4 one entry below the base.
            ctx.R1 = ctx.R0 + 0xffffffff;
            ctx.R0 = 0x28;
            ctx.R2 = ctx.R1;
            {
                var temp_r0_37 = ctx.R0 * ctx.R2;
                ctx.R2 = temp_r0_37;
            }
            // R0 becomes 0x28 − 0x60, which wraps to 0xFFFFFFC8 (−56 signed), as the first
            // argument to FUN_02026998. R1 holds the index, R2 the byte offset and R3 the table
            // base.
            ctx.R0 = ctx.R0 - 0x60;
            {
                var temp_r3_2 = ctx.R3;
                var temp_r2_2 = ctx.R2;
                var temp_r4_1 = temp_r3_2 + temp_r2_2;
                ctx.N = (int)temp_r4_1 < 0;
                ctx.Z = temp_r4_1 == 0;
                ctx.C = temp_r4_1 < temp_r3_2;
                ctx.V = (int)((temp_r3_2 ^ temp_r4_1) & (temp_r2_2 ^ temp_r4_1)) < 0;
                // R4 now holds the selected entry's address. Its words at offsets 8, 12, 24 and 28
                // feed the FUN_020CFBF0 call.
                ctx.R4 = temp_r4_1;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020B9BED;
            Recomp.PushActiveCall(0x020B9BEC);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9BEC)) return;
        resume_0x020B9BEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BE0, 3, true);
            {
                var temp_r0_39 = ctx.R0;
                var temp_r0_40 = temp_r0_39 + 0;
                ctx.N = (int)temp_r0_40 < 0;
                ctx.Z = temp_r0_40 == 0;
                ctx.C = temp_r0_40 < temp_r0_39;
                ctx.V = (int)((temp_r0_39 ^ temp_r0_40) & (0 ^ temp_r0_40)) < 0;
                // R6 keeps FUN_02026998's result, and R0 still holds the same value when
                // FUN_02026E04 is called.
                ctx.R6 = temp_r0_40;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020B9BF3;
            Recomp.PushActiveCall(0x020B9BF2);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9BF2)) return;
        resume_0x020B9BF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BE0, 6, true);
            // The pointer returned by FUN_02026E04 gets 0x38 in its first word and 1 in its
            // second.
            ctx.R1 = 0x38;
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            {
                var temp_r6_5 = ctx.R6;
                // Only Z from this test of R6 drives the branch. A zero result from FUN_02026998
                // skips FUN_020CFADC, so 0 is the value stored at offset 16.
                ctx.Z = temp_r6_5 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9C08, true);
                goto resume_0x020B9C08;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BE0, 1, true) + CPUTiming.FetchCycles(0x020B9C00, 3, true);
            // FUN_020CFADC gets R6 and the table entry address, and its result replaces R6.
            ctx.R0 = ctx.R6;
            {
                var temp_r4_2 = ctx.R4;
                var temp_r4_3 = temp_r4_2 + 0;
                ctx.N = (int)temp_r4_3 < 0;
                ctx.Z = temp_r4_3 == 0;
                ctx.C = temp_r4_3 < temp_r4_2;
                ctx.V = (int)((temp_r4_2 ^ temp_r4_3) & (0 ^ temp_r4_3)) < 0;
                ctx.R1 = temp_r4_3;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfadc, true);
            ctx.R14 = 0x020B9C07;
            Recomp.PushActiveCall(0x020B9C06);
            FUN_020CFADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9C06)) return;
        resume_0x020B9C06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C00, 1, true);
            ctx.R6 = ctx.R0;
        resume_0x020B9C08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C00, 12, true) + CPUTiming.FetchCycles(0x020B9C20, 1, true);
            // Stack slot 0 gets entry word 12, slot 1 word 24 and slot 2 word 28. R0 is R6 read
            // back from offset 16 after it was stored there, R1 and R3 both take entry word 8, and
            // R2 is entry word 12 minus one. R0 and R2 are reused for the slot values, so moving
            // these loads would change the arguments.
            ctx.R2 = Loads.Word(ctx.R4 + 12);
            Memory.Write32(ctx.R5 + 16, ctx.R6);
            Memory.Write32(ctx.R13 + 0, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R4 + 24);
            ctx.R1 = Loads.Word(ctx.R4 + 8);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            ctx.R2 = ctx.R2 + 0xffffffff;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 16);
            {
                var temp_r1_12 = ctx.R1;
                var temp_r1_13 = temp_r1_12 + 0;
                ctx.N = (int)temp_r1_13 < 0;
                ctx.Z = temp_r1_13 == 0;
                ctx.C = temp_r1_13 < temp_r1_12;
                ctx.V = (int)((temp_r1_12 ^ temp_r1_13) & (0 ^ temp_r1_13)) < 0;
                ctx.R3 = temp_r1_13;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfbf0, true);
            ctx.R14 = 0x020B9C23;
            Recomp.PushActiveCall(0x020B9C22);
            FUN_020CFBF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9C22)) return;
        resume_0x020B9C22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C20, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9C5C);
            // FUN_020D0730 gets the structure pointer and the constant 0x020f12c4.
            ctx.R1 = 0x020f12c4;
            {
                var temp_r5_5 = ctx.R5;
                var temp_r5_6 = temp_r5_5 + 0;
                ctx.N = (int)temp_r5_6 < 0;
                ctx.Z = temp_r5_6 == 0;
                ctx.C = temp_r5_6 < temp_r5_5;
                ctx.V = (int)((temp_r5_5 ^ temp_r5_6) & (0 ^ temp_r5_6)) < 0;
                ctx.R0 = temp_r5_6;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0730, true);
            ctx.R14 = 0x020B9C2B;
            Recomp.PushActiveCall(0x020B9C2A);
            FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9C2A)) return;
        resume_0x020B9C2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C20, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9C60);
            ctx.R0 = 0xffff;
            // Offset 20 of the structure is set to the halfword 0xFFFF.
            Memory.Write16(ctx.R5 + 20, (ushort)ctx.R0);
            {
                var temp_r5_7 = ctx.R5;
                var temp_r5_8 = temp_r5_7 + 0;
                ctx.N = (int)temp_r5_8 < 0;
                ctx.Z = temp_r5_8 == 0;
                ctx.C = temp_r5_8 < temp_r5_7;
                ctx.V = (int)((temp_r5_7 ^ temp_r5_8) & (0 ^ temp_r5_8)) < 0;
                ctx.R0 = temp_r5_8;
            }
            // The structure's first word is read as the address of a table, and the word at offset
            // 12 of that table is the function called with R0 = the structure. Bit 0 of the target
            // selects Thumb timing. This call has no Push/PopActiveCall bracket, but it still
            // resumes at 0x020B9C36 when unwinding.
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            {
                var temp_r1_14 = ctx.R1;
                ctx.R14 = 0x020B9C37;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_r1_14, (temp_r1_14 & 1) != 0);
                ctx.R14 = 0x020B9C37;
                Recomp.LookupFunc(temp_r1_14)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9C36)) return;
            }
        resume_0x020B9C36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C20, 5, true) + CPUTiming.FetchCycles(0x020B9C40, 7, true);
            // FUN_020B63AC gets stack slots 0x17, 0x14 and 0, and R0–R3 = 1, 3, 8, 3. Setting R3
            // updates only N and Z, so C and V keep whatever the indirect call left.
            ctx.R0 = 0x17;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 0x14;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 1;
            ctx.R1 = 3;
            ctx.R2 = 8;
            {
                var temp_0x0226A0CC_11 = 3u;
                ctx.N = (int)temp_0x0226A0CC_11 < 0;
                ctx.Z = temp_0x0226A0CC_11 == 0;
                ctx.R3 = temp_0x0226A0CC_11;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b63ac, true);
            ctx.R14 = 0x020B9C4F;
            Recomp.PushActiveCall(0x020B9C4E);
            FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9C4E)) return;
        resume_0x020B9C4E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9C40, 2, true);
            // Releases the three argument words, then pops R3–R6 and the return address from the
            // five saved words.
            ctx.R13 = ctx.R13 + 0xc;
            {
                var temp_r13_2 = ctx.R13;
                var temp_r13_3 = temp_r13_2;
                ctx.R3 = Memory.Read32(temp_r13_3 + 0x00);
                ctx.R4 = Memory.Read32(temp_r13_3 + 0x04);
                ctx.R5 = Memory.Read32(temp_r13_3 + 0x08);
                ctx.R6 = Memory.Read32(temp_r13_3 + 0x0c);
                var returnAddress = Memory.Read32(temp_r13_3 + 0x10);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_3, 5, false);
                ctx.R13 = temp_r13_2 + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                // A popped address equal to the entry R14 is a normal return. Otherwise 0x020B9C08
                // and 0x020B9C36 re-enter this method at their labels, and other addresses from
                // 0x020B9BC6 to 0x020B9C63 throw. For example, 0x020B9C00 − 0x020B9BC6 = 0x3A <
                // 0x9E. Lower addresses wrap to large unsigned values and, with higher ones, go
                // through IndirectJump and TailJump.
                if ((returnAddress & ~1u) != savedReturn)
                {
                    switch (returnAddress & ~1u)
                    {
                    case 0x020b9c08: goto resume_0x020B9C08;
                    case 0x020b9c36: goto resume_0x020B9C36;
                    }
                    if ((returnAddress & ~1u) - 0x020b9bc6 < 0x9e)
                        throw Recomp.JumpError("FUN_020B9BC4", 0x020b9c50, returnAddress);
                    var savedTailReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, savedTailReturn, savedReturn);
                }
                // CPSR bit 5, the Thumb state bit, is copied from bit 0 of the popped return
                // address; the other bits come from the current CPSR.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnAddress & 1) << 5), 0xFF);
            }
        }
    }
}
