/*
 * Recompiled Thumb routine that takes a record index in R0 and a running count in R1, and returns
 * an updated count in R0. It finds a 22-byte record at 0x020e9f68 + index*22, reads the record's
 * type byte at offset 16, and uses a halfword jump table to pick one of six handlers. Five of
 * those handlers call FUN_020C9EE4. Depending on the result, a handler either returns the count
 * unchanged or goes on to the copy loop, in some cases after storing a byte at 0x021a9b01 or
 * 0x021a9b02. The copy loop appends each nonzero entry among the record's four 4-byte entries to a
 * 6-byte-per-slot array at 0x021a5e58, adding one to the count per entry. Cycle costs are charged
 * to the scheduler as blocks run. Yields inside FUN_020C9EE4 re-enter through the resume labels,
 * and every exit pops the six saved registers and compares the popped return address with the
 * entry LR.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>ARM9 0x020bb924 (Thumb) - FUN_020bb924</summary>
        public static void FUN_020BB924(RecompContext ctx)
        {
            // Function: FUN_020bb924 (ram) @ 0x020bb924 (File: mm3) [Thumb]
            // Mode: Thumb
            LibRecomp.ARM9.Recomp.NoteEntry(0x020bb924);
            // The caller's return address with the Thumb bit cleared. Each epilogue compares the
            // popped LR against it to choose between a plain return and a jump to a label or to
            // outside code.
            uint ret = ctx.R14 & 0xFFFFFFFE;
            // Resume checkpoints for yielding builtins. A continuation re-enters mid-function
            // with saved registers; dispatch by label.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Labels cover the point right after each FUN_020C9EE4 call and the other block
                // starts. A match jumps straight there, skipping the prologue push, so the stack
                // frame built on the first entry is reused.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb94e)) goto block_9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb95e)) goto block_10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb96a)) goto block_11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb97a)) goto block_12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb986)) goto block_13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb990)) goto block_15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb998)) goto block_19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb99c)) goto block_23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb9a4)) goto block_24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb9ac)) goto block_25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb9b8)) goto block_33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb9c0)) goto block_36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb9ca)) goto block_37;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb9d2)) goto block_39;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb9d4)) goto block_42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb9d8)) goto block_43;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bb9e0)) goto block_44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bba02)) goto block_45;
            }
            // Charges fetch time for the first block, then lets pending scheduler events run
            // before any guest register or memory changes. The address passed tells the event
            // handler where the check happened.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb920, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020bb924);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020bb924);
            // PUSH {r3, r4, r5, r6, r7, lr}
            uint alignDst0 = (uint)(ctx.R13);
            // Full-descending push of six words below SP, lowest register at the lowest address.
            // After the adjust, R3 is at SP+0 and LR at SP+20, and every epilogue reads them back
            // in that same order.
            uint alignTarget0 = (uint)(alignDst0 - 24);
            Memory.Write32(alignTarget0, ctx.R3);
            Memory.Write32(alignTarget0 + 4, ctx.R4);
            Memory.Write32(alignTarget0 + 8, ctx.R5);
            Memory.Write32(alignTarget0 + 12, ctx.R6);
            Memory.Write32(alignTarget0 + 16, ctx.R7);
            Memory.Write32(alignTarget0 + 20, ctx.R14);
            // Credits back cycles for the burst of six sequential stores. Each pop uses the same
            // helper with false.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(alignTarget0, 6, true);
            ctx.R13 = (uint)(alignDst0 - 24);
            // The incoming count (R1) moves to R4 and the record index (R0) to R5, so both survive
            // the FUN_020C9EE4 calls. R4 is what every exit returns in R0.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            ctx.R1 = 0x16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba0c);
            ctx.R0 = 0x020e9f78;
            // Scales the index by the 22-byte record size. Index 3 gives R5 = 66, so the type byte
            // read next comes from 0x020e9f78 + 66 = 0x020e9fba, which is offset 16 of the record
            // based at 0x020e9f68 + 66.
            uint mulLeft1 = ctx.R1; uint mulRight1 = (uint)ctx.R5; uint mulResult1 = (uint)(mulLeft1 * mulRight1); ctx.R5 = mulResult1; // MULS R5, R1, R5;
            ctx.R0 = Memory.Read8((uint)(ctx.R0 + ctx.R5));
            uint cmpLeft6 = (uint)ctx.R0; uint cmpRight6 = 5; uint cmpResult6 = (uint)(cmpLeft6 - cmpRight6); ctx.Z = cmpResult6 == 0; ctx.C = cmpLeft6 >= cmpRight6; // CMP R0, #P0x5
            // C set and Z clear means unsigned higher. A type byte above 5, for example 7, skips
            // every handler and goes straight to the copy loop in block_43.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bb9d8, true);
                goto block_43;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb920, 5, true) + CPUTiming.FetchCycles(0x020bb940, 1, true);
            // Doubling the type turns it into a byte offset into a table of 16-bit entries, one
            // for each type 0 to 5.
            uint addLeft0 = ctx.R0; uint addRight0 = (uint)ctx.R0; uint addResult0 = (uint)(addLeft0 + addRight0); ctx.V = ((int)(((addLeft0 ^ addResult0) & (addRight0 ^ addResult0))) < 0); ctx.R0 = addResult0; // ADDS R0, R0, R0
            // ADD R0, pc
            ctx.R0 = ctx.R0 + 0x020bb93c;
            // With PC reading as 0x020bb93c, the entry sits at 0x020bb942 + 2*type. Type 2 reads
            // the halfword at 0x020bb946.
            ctx.R0 = Loads.Halfword((uint)(ctx.R0 + 0x6));
            // Shifting left and then arithmetic-right by 16 sign-extends the halfword, so table
            // entries can be negative offsets. The flags are set from the extended value.
            ctx.R0 = (uint)(ctx.R0 << 16);
            uint unknown_value = (uint)((int)ctx.R0 >> 16);
            ctx.N = ((int)unknown_value) < 0; ctx.Z = unknown_value == 0; ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = unknown_value;
            // Offsets are relative to 0x020bb944. The sum must land on one of the six handler
            // starts below; any other value throws SwitchError instead of jumping to an unknown
            // place.
            uint switchVal = 0x020bb944 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(switchVal, true);
            switch (switchVal & 0xFFFFFFFEu)
            {
                case 0x020bb94e: goto block_9;
                case 0x020bb96a: goto block_11;
                case 0x020bb986: goto block_13;
                case 0x020bb99c: goto block_23;
                case 0x020bb9ac: goto block_25;
                case 0x020bb9d8: goto block_43;
                default: throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020BB924", 0x020bb940, switchVal);
            }
        // Handler: copies record byte 17 to 0x021a9b02, then calls FUN_020C9EE4 with R0 = 0xb and
        // R1 = that byte minus 1.
        block_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb940, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba10);
            ctx.R0 = 0x020e9f79;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba14);
            ctx.R6 = 0x021a9b00;
            // 0x020e9f79 + R5 is offset 17 of the current record, the byte right after the type
            // byte.
            uint loadValue0 = Memory.Read8((uint)(ctx.R0 + ctx.R5)); ctx.R1 = loadValue0; // LDRB R1, [R0, R5]
            ctx.R0 = 0xb;
            Memory.Write8((uint)(ctx.R6 + 0x2), (byte)ctx.R1);
            // R1 wraps to 0xFFFFFFFF when the byte is 0, because SUBS works on the full 32-bit
            // register.
            uint cmpLeft7 = (uint)ctx.R1; uint cmpRight7 = 1; uint cmpResult7 = (uint)(cmpLeft7 - cmpRight7); ctx.N = ((int)(cmpResult7)) < 0; ctx.Z = cmpResult7 == 0; ctx.C = cmpLeft7 >= cmpRight7; ctx.V = ((int)(((cmpLeft7 ^ cmpRight7) & (cmpLeft7 ^ cmpResult7))) < 0); ctx.R1 = cmpResult7; // SUBS R1, R1, #P0x1
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4, true);
            // Bit 0 set in the return address marks a Thumb return. The active-call entry uses the
            // even address, which is also the resume label for block_10.
            ctx.R14 = 0x020bb95f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bb95e);
            Funcs.FUN_020C9EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee yielded, execution either continues at the label after this call (when
            // this frame is the one being resumed) or returns so outer frames can unwind.
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020bb95e)) goto block_10;
                return;
            }
        // A result below 2 (unsigned, so 0 or 1) goes to the copy loop with 0x021a9b02 still
        // holding the record byte. A result of 2 or more clears that byte and returns the count
        // unchanged.
        block_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb940, 1, true) + CPUTiming.FetchCycles(0x020bb960, 1, true);
            uint cmpLeft9 = (uint)ctx.R0; uint cmpRight9 = 2; ctx.C = cmpLeft9 >= cmpRight9; // CMP R0, #P0x2
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bb9d8, true);
                goto block_43;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bb960, 4, true);
            ctx.R0 = 0x0;
            Memory.Write8((uint)(ctx.R6 + 0x2), (byte)ctx.R0);
            // Adding zero moves the saved count into R0 as the return value.
            uint addLeft1 = (uint)ctx.R4; uint addRight1 = 0; uint addResult1 = (uint)(addLeft1 + addRight1); ctx.N = ((int)(addResult1)) < 0; ctx.Z = addResult1 == 0; ctx.C = addLeft1 > addResult1; ctx.V = ((int)((((addLeft1 ^ addResult1) & (addRight1 ^ addResult1))))) < 0; // ADDS R0, R4, #P0x0
            ctx.R0 = addResult1;
            // Epilogue: pops R3 to R7 and the return address in push order, then restores SP.
            uint stackBase0 = ctx.R13; uint stackOff0 = stackBase0;
            ctx.R3 = Memory.Read32(stackOff0);
            ctx.R4 = Memory.Read32(stackOff0 + 4);
            ctx.R5 = Memory.Read32(stackOff0 + 8);
            ctx.R6 = Memory.Read32(stackOff0 + 12);
            ctx.R7 = Memory.Read32(stackOff0 + 16);
            uint unknown_value0 = Memory.Read32(stackOff0 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase0, 6, false);
            ctx.R13 = (uint)(stackBase0 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(unknown_value0, (unknown_value0 & 0x1) != 0);
            // A popped address equal to the entry LR is the normal return. Any other address is
            // treated as a jump: first to a label in this routine, otherwise to outside code.
            if ((unknown_value0 & 0xFFFFFFFE) != ret)
            {
                switch (unknown_value0 & 0xFFFFFFFE)
                {
                    case 0x020bb94e: goto block_9;
                    case 0x020bb96a: goto block_11;
                    case 0x020bb986: goto block_13;
                    case 0x020bb998: goto block_19;
                    case 0x020bb99c: goto block_23;
                    case 0x020bb9ac: goto block_25;
                    case 0x020bb9c0: goto block_36;
                    case 0x020bb9d2: goto block_39;
                    case 0x020bb9d4: goto block_42;
                    case 0x020bb9d8: goto block_43;
                    case 0x020bb9e0: goto block_44;
                    case 0x020bba02: goto block_45;
                }
                // 0x020bb926 + 262 = 0x020bba2c, so a target inside this routine's address range
                // that matches no label raises JumpError. Because the subtraction is unsigned,
                // addresses below 0x020bb926 wrap high and fail the range test.
                if ((unknown_value0 & 0xFFFFFFFE) - 0x020bb926 < 262)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB924", 0x020bb968, unknown_value0);
                }
                uint savedLR = ctx.R14;
                // Runs the outside target, then TailJump finishes using the LR captured just
                // before and the entry return address.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, unknown_value0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, ret);
            }
            // CPSR bit 5 is the ARM Thumb state bit, and it is taken from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((unknown_value0 & 1u) << 5), 0xFF);
            return;
        // Handler: same setup and call as block_9, but a different test on the result.
        block_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb960, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba10);
            ctx.R0 = 0x020e9f79;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba14);
            ctx.R6 = 0x021a9b00;
            uint loadValue1 = Memory.Read8((uint)(ctx.R0 + ctx.R5)); ctx.R1 = loadValue1; // LDRB R1, [R0, R5]
            ctx.R0 = 0xb;
            Memory.Write8((uint)(ctx.R6 + 0x2), (byte)ctx.R1);
            uint cmpLeft10 = (uint)ctx.R1; uint cmpRight10 = 1; uint cmpResult10 = (uint)(cmpLeft10 - cmpRight10); ctx.N = ((int)(cmpResult10)) < 0; ctx.Z = cmpResult10 == 0; ctx.C = cmpLeft10 >= cmpRight10; ctx.V = ((int)(((cmpLeft10 ^ cmpRight10) & (cmpLeft10 ^ cmpResult10))) < 0); ctx.R1 = cmpResult10; // SUBS R1, R1, #P0x1
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4, true);
            ctx.R14 = 0x020bb97b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bb97a);
            Funcs.FUN_020C9EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020bb97a)) goto block_12;
                return;
            }
        block_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb960, 2, true);
            // Only Z is needed here. A result of exactly 1 goes to the copy loop; any other value,
            // 0 included, clears 0x021a9b02 and returns the unchanged count.
            uint subResult2 = (uint)(ctx.R0 - 1); ctx.Z = subResult2 == 0; // SUBS R0, R0, #P0x1
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bb9d8, true);
                goto block_43;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bb960, 1, true) + CPUTiming.FetchCycles(0x020bb980, 3, true);
            ctx.R0 = 0x0;
            Memory.Write8((uint)(ctx.R6 + 0x2), (byte)ctx.R0);
            uint addLeft2 = (uint)ctx.R4; uint addRight2 = 0; uint addResult2 = (uint)(addLeft2 + addRight2); ctx.N = ((int)(addResult2)) < 0; ctx.Z = addResult2 == 0; ctx.C = addLeft2 > addResult2; ctx.V = ((int)((((addLeft2 ^ addResult2) & (addRight2 ^ addResult2))))) < 0; // ADDS R0, R4, #P0x0
            ctx.R0 = addResult2;
            uint stackBase1 = ctx.R13; uint stackOff1 = stackBase1;
            ctx.R3 = Memory.Read32(stackOff1);
            ctx.R4 = Memory.Read32(stackOff1 + 4);
            ctx.R5 = Memory.Read32(stackOff1 + 8);
            ctx.R6 = Memory.Read32(stackOff1 + 12);
            ctx.R7 = Memory.Read32(stackOff1 + 16);
            uint unknown_value1 = Memory.Read32(stackOff1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase1, 6, false);
            ctx.R13 = (uint)(stackBase1 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(unknown_value1, (unknown_value1 & 0x1) != 0);
            if ((unknown_value1 & 0xFFFFFFFE) != ret)
            {
                switch (unknown_value1 & 0xFFFFFFFE)
                {
                    case 0x020bb94e: goto block_9;
                    case 0x020bb96a: goto block_11;
                    case 0x020bb986: goto block_13;
                    case 0x020bb998: goto block_19;
                    case 0x020bb99c: goto block_23;
                    case 0x020bb9ac: goto block_25;
                    case 0x020bb9c0: goto block_36;
                    case 0x020bb9d2: goto block_39;
                    case 0x020bb9d4: goto block_42;
                    case 0x020bb9d8: goto block_43;
                    case 0x020bb9e0: goto block_44;
                    case 0x020bba02: goto block_45;
                }
                if ((unknown_value1 & 0xFFFFFFFE) - 0x020bb926 < 262)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB924", 0x020bb984, unknown_value1);
                }
                uint savedLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, unknown_value1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((unknown_value1 & 1u) << 5), 0xFF);
            return;
        // Handler: calls FUN_020C9EE4 with R0 = 0x27f and R1 = record byte 17, without storing
        // that byte first.
        block_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb980, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba10);
            ctx.R1 = 0x020e9f79;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba18);
            ctx.R0 = 0x27f;
            uint loadValue2 = Memory.Read8((uint)(ctx.R1 + ctx.R5)); ctx.R1 = loadValue2; // LDRB R1, [R1, R5]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4, true);
            ctx.R14 = 0x020bb991;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bb990);
            Funcs.FUN_020C9EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020bb990)) goto block_15;
                return;
            }
        block_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb980, 2, true);
            // A nonzero result reaches block_42 through block_19, which writes 3 to 0x021a9b01
            // before copying. A zero result returns the count unchanged.
            uint cmpLeft11 = (uint)ctx.R0; ctx.Z = cmpLeft11 == 0; // CMP R0, #P0x0
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bb998, true);
                goto block_19;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bb980, 2, true);
            uint addLeft3 = (uint)ctx.R4; uint addRight3 = 0; uint addResult3 = (uint)(addLeft3 + addRight3); ctx.N = ((int)(addResult3)) < 0; ctx.Z = addResult3 == 0; ctx.C = addLeft3 > addResult3; ctx.V = ((int)((((addLeft3 ^ addResult3) & (addRight3 ^ addResult3))))) < 0; // ADDS R0, R4, #P0x0
            ctx.R0 = addResult3;
            uint stackBase2 = ctx.R13; uint stackOff2 = stackBase2;
            ctx.R3 = Memory.Read32(stackOff2);
            ctx.R4 = Memory.Read32(stackOff2 + 4);
            ctx.R5 = Memory.Read32(stackOff2 + 8);
            ctx.R6 = Memory.Read32(stackOff2 + 12);
            ctx.R7 = Memory.Read32(stackOff2 + 16);
            uint unknown_value2 = Memory.Read32(stackOff2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase2, 6, false);
            ctx.R13 = (uint)(stackBase2 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(unknown_value2, (unknown_value2 & 0x1) != 0);
            if ((unknown_value2 & 0xFFFFFFFE) != ret)
            {
                switch (unknown_value2 & 0xFFFFFFFE)
                {
                    case 0x020bb94e: goto block_9;
                    case 0x020bb96a: goto block_11;
                    case 0x020bb986: goto block_13;
                    case 0x020bb998: goto block_19;
                    case 0x020bb99c: goto block_23;
                    case 0x020bb9ac: goto block_25;
                    case 0x020bb9c0: goto block_36;
                    case 0x020bb9d2: goto block_39;
                    case 0x020bb9d4: goto block_42;
                    case 0x020bb9d8: goto block_43;
                    case 0x020bb9e0: goto block_44;
                    case 0x020bba02: goto block_45;
                }
                if ((unknown_value2 & 0xFFFFFFFE) - 0x020bb926 < 262)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB924", 0x020bb996, unknown_value2);
                }
                uint savedLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, unknown_value2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((unknown_value2 & 1u) << 5), 0xFF);
            return;
        // R1 = 3 is the byte block_42 stores at 0x021a9b01.
        block_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb980, 2, true);
            // MOVS R1, #P0x3
            ctx.R1 = 0x3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bb9d4, true);
            goto block_42;
        // Handler: calls FUN_020C9EE4 with R0 = 0x326 and R1 = 0. A nonzero result goes to the
        // copy loop; zero returns the unchanged count.
        block_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb980, 2, true) + CPUTiming.FetchCycles(0x020bb9a0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba1c);
            ctx.R0 = 0x326;
            uint movValue0 = 0x0; ctx.N = ((int)(movValue0)) < 0; ctx.Z = movValue0 == 0; ctx.R1 = movValue0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4, true);
            ctx.R14 = 0x020bb9a5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bb9a4);
            Funcs.FUN_020C9EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020bb9a4)) goto block_24;
                return;
            }
        block_24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb9a0, 2, true);
            uint cmpLeft12 = (uint)ctx.R0; ctx.Z = cmpLeft12 == 0; // CMP R0, #P0x0
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bb9d8, true);
                goto block_43;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bb9a0, 2, true);
            uint addLeft4 = (uint)ctx.R4; uint addRight4 = 0; uint addResult4 = (uint)(addLeft4 + addRight4); ctx.N = ((int)(addResult4)) < 0; ctx.Z = addResult4 == 0; ctx.C = addLeft4 > addResult4; ctx.V = ((int)((((addLeft4 ^ addResult4) & (addRight4 ^ addResult4))))) < 0; // ADDS R0, R4, #P0x0
            ctx.R0 = addResult4;
            uint stackBase3 = ctx.R13; uint stackOff3 = stackBase3;
            ctx.R3 = Memory.Read32(stackOff3);
            ctx.R4 = Memory.Read32(stackOff3 + 4);
            ctx.R5 = Memory.Read32(stackOff3 + 8);
            ctx.R6 = Memory.Read32(stackOff3 + 12);
            ctx.R7 = Memory.Read32(stackOff3 + 16);
            uint unknown_value3 = Memory.Read32(stackOff3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase3, 6, false);
            ctx.R13 = (uint)(stackBase3 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(unknown_value3, (unknown_value3 & 0x1) != 0);
            if ((unknown_value3 & 0xFFFFFFFE) != ret)
            {
                switch (unknown_value3 & 0xFFFFFFFE)
                {
                    case 0x020bb94e: goto block_9;
                    case 0x020bb96a: goto block_11;
                    case 0x020bb986: goto block_13;
                    case 0x020bb998: goto block_19;
                    case 0x020bb99c: goto block_23;
                    case 0x020bb9ac: goto block_25;
                    case 0x020bb9c0: goto block_36;
                    case 0x020bb9d2: goto block_39;
                    case 0x020bb9d4: goto block_42;
                    case 0x020bb9d8: goto block_43;
                    case 0x020bb9e0: goto block_44;
                    case 0x020bba02: goto block_45;
                }
                if ((unknown_value3 & 0xFFFFFFFE) - 0x020bb926 < 262)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB924", 0x020bb9aa, unknown_value3);
                }
                uint savedLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, unknown_value3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((unknown_value3 & 1u) << 5), 0xFF);
            return;
        // Handler with two calls. The first uses R0 = 0x325 and R1 = 0. Callee-saved R6 keeps
        // 0x325 and R7 keeps 0 so the second call can be built from them.
        block_25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb9a0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba20);
            ctx.R6 = 0x325;
            // MOVS R1, #P0x0
            ctx.R1 = 0x0;
            // Adding zero copies 0x325 from R6 into R0 as the first argument.
            uint addLeft5 = (uint)ctx.R6; uint addRight5 = (uint)(0x0); uint addResult5 = (uint)(addLeft5 + addRight5); ctx.C = addResult5 < addLeft5; ctx.V = ((int)(((addLeft5 ^ addResult5) & (addRight5 ^ addResult5))) < 0); ctx.R0 = addResult5; // ADDS R0, R6, #P0x0
            uint movValue1 = 0x0; ctx.N = ((int)(movValue1)) < 0; ctx.Z = movValue1 == 0; ctx.R7 = movValue1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4, true);
            ctx.R14 = 0x020bb9b9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bb9b8);
            Funcs.FUN_020C9EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020bb9b8)) goto block_33;
                return;
            }
        block_33:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb9a0, 2, true);
            uint cmpLeft13 = (uint)ctx.R0; ctx.Z = cmpLeft13 == 0; // CMP R0, #P0x0
            // Zero from the first call leads to the second call in block_36. Nonzero returns the
            // count unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bb9c0, true);
                goto block_36;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bb9a0, 2, true);
            uint addLeft6 = (uint)ctx.R4; uint addRight6 = 0; uint addResult6 = (uint)(addLeft6 + addRight6); ctx.N = ((int)(addResult6)) < 0; ctx.Z = addResult6 == 0; ctx.C = addLeft6 > addResult6; ctx.V = ((int)((((addLeft6 ^ addResult6) & (addRight6 ^ addResult6))))) < 0; // ADDS R0, R4, #P0x0
            ctx.R0 = addResult6;
            uint stackBase4 = ctx.R13; uint stackOff4 = stackBase4;
            ctx.R3 = Memory.Read32(stackOff4);
            ctx.R4 = Memory.Read32(stackOff4 + 4);
            ctx.R5 = Memory.Read32(stackOff4 + 8);
            ctx.R6 = Memory.Read32(stackOff4 + 12);
            ctx.R7 = Memory.Read32(stackOff4 + 16);
            uint unknown_value4 = Memory.Read32(stackOff4 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase4, 6, false);
            ctx.R13 = (uint)(stackBase4 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(unknown_value4, (unknown_value4 & 0x1) != 0);
            if ((unknown_value4 & 0xFFFFFFFE) != ret)
            {
                switch (unknown_value4 & 0xFFFFFFFE)
                {
                    case 0x020bb94e: goto block_9;
                    case 0x020bb96a: goto block_11;
                    case 0x020bb986: goto block_13;
                    case 0x020bb998: goto block_19;
                    case 0x020bb99c: goto block_23;
                    case 0x020bb9ac: goto block_25;
                    case 0x020bb9c0: goto block_36;
                    case 0x020bb9d2: goto block_39;
                    case 0x020bb9d4: goto block_42;
                    case 0x020bb9d8: goto block_43;
                    case 0x020bb9e0: goto block_44;
                    case 0x020bba02: goto block_45;
                }
                if ((unknown_value4 & 0xFFFFFFFE) - 0x020bb926 < 262)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB924", 0x020bb9be, unknown_value4);
                }
                uint savedLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, unknown_value4);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((unknown_value4 & 1u) << 5), 0xFF);
            return;
        // 0x325 + 0x4a = 0x36f becomes R0 for the second call, with R1 taken from R7, which still
        // holds 0.
        block_36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb9c0, 5, true);
            ctx.R6 = (uint)(ctx.R6 + 0x4a);
            ctx.R0 = ctx.R6;
            uint addLeft7 = (uint)ctx.R7; uint addRight7 = 0; uint addResult7 = (uint)(addLeft7 + addRight7); ctx.N = ((int)(addResult7)) < 0; ctx.Z = addResult7 == 0; ctx.C = addLeft7 > addResult7; ctx.V = ((int)((((addLeft7 ^ addResult7) & (addRight7 ^ addResult7))))) < 0; // ADDS R1, R7, #P0x0
            ctx.R1 = addResult7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4, true);
            ctx.R14 = 0x020bb9cb;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bb9ca);
            Funcs.FUN_020C9EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020bb9ca)) goto block_37;
                return;
            }
        block_37:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb9c0, 2, true);
            uint cmpLeft14 = (uint)ctx.R0; ctx.Z = cmpLeft14 == 0; // CMP R0, #P0x0
            // A nonzero result goes through block_39 to write 5 to 0x021a9b01 and then copies.
            // Zero returns the unchanged count.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bb9d2, true);
                goto block_39;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bb9c0, 2, true);
            uint addLeft8 = (uint)ctx.R4; uint addRight8 = 0; uint addResult8 = (uint)(addLeft8 + addRight8); ctx.N = ((int)(addResult8)) < 0; ctx.Z = addResult8 == 0; ctx.C = addLeft8 > addResult8; ctx.V = ((int)((((addLeft8 ^ addResult8) & (addRight8 ^ addResult8))))) < 0; // ADDS R0, R4, #P0x0
            ctx.R0 = addResult8;
            uint stackBase5 = ctx.R13; uint stackOff5 = stackBase5;
            ctx.R3 = Memory.Read32(stackOff5);
            ctx.R4 = Memory.Read32(stackOff5 + 4);
            ctx.R5 = Memory.Read32(stackOff5 + 8);
            ctx.R6 = Memory.Read32(stackOff5 + 12);
            ctx.R7 = Memory.Read32(stackOff5 + 16);
            uint unknown_value5 = Memory.Read32(stackOff5 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase5, 6, false);
            ctx.R13 = (uint)(stackBase5 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(unknown_value5, (unknown_value5 & 0x1) != 0);
            if ((unknown_value5 & 0xFFFFFFFE) != ret)
            {
                switch (unknown_value5 & 0xFFFFFFFE)
                {
                    case 0x020bb94e: goto block_9;
                    case 0x020bb96a: goto block_11;
                    case 0x020bb986: goto block_13;
                    case 0x020bb998: goto block_19;
                    case 0x020bb99c: goto block_23;
                    case 0x020bb9ac: goto block_25;
                    case 0x020bb9c0: goto block_36;
                    case 0x020bb9d2: goto block_39;
                    case 0x020bb9d4: goto block_42;
                    case 0x020bb9d8: goto block_43;
                    case 0x020bb9e0: goto block_44;
                    case 0x020bba02: goto block_45;
                }
                if ((unknown_value5 & 0xFFFFFFFE) - 0x020bb926 < 262)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB924", 0x020bb9d0, unknown_value5);
                }
                uint savedLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, unknown_value5);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((unknown_value5 & 1u) << 5), 0xFF);
            return;
        block_39:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb9c0, 1, true);
            // Falls through into block_42 with R1 = 5.
            ctx.R1 = 0x5;
        // Shared tail of two handlers: stores R1 (3 or 5) as a byte at 0x021a9b01, then falls into
        // the copy setup.
        block_42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb9c0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba14);
            ctx.R0 = 0x021a9b00;
            Memory.Write8((uint)(ctx.R0 + 0x1), (byte)ctx.R1);
        // Copy setup: R5 becomes the record base, R6 the entry counter starting at 0, and R0 the
        // base of the output array of 6-byte slots.
        block_43:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb9c0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba24);
            ctx.R0 = 0x020e9f68;
            ctx.R6 = 0;
            // With index 3, R5 was 66, so the record starts at 0x020e9faa. Its four 4-byte entries
            // fill offsets 0 to 15, just before the type byte at offset 16.
            ctx.R5 = (uint)(ctx.R0 + ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bba28);
            ctx.R0 = 0x021a5e58;
        // Loop head, run once per entry. Scheduler events may run here on each pass.
        block_44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb9e0, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020bb9e0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020bb9e0);
            // Entry i sits at record + 4*i: a halfword at +0 and another at +2. R3 keeps the entry
            // address for the second read.
            ctx.R1 = (uint)(ctx.R6 << 2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R5 + ctx.R1));
            ctx.R3 = (uint)(ctx.R5 + ctx.R1);
            uint cmpLeft16 = (uint)ctx.R2; ctx.Z = cmpLeft16 == 0; // CMP R2, #P0x0
            // A zero first halfword marks an empty entry, which is skipped without using an output
            // slot.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bba02, true);
                goto block_45;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bb9e0, 11, true) + CPUTiming.FetchCycles(0x020bba00, 1, true);
            ctx.R7 = (uint)ctx.R4;
            ctx.R1 = 0x6;
            // The output slot is at count*6. With R4 = 2 the entry goes to 0x021a5e58 + 12 =
            // 0x021a5e64.
            uint mulLeft2 = ctx.R1; uint mulRight2 = (uint)ctx.R7; uint mulResult2 = (uint)(mulLeft2 * mulRight2); ctx.R7 = mulResult2; // MULS R7, R1, R7;
            // Slot layout: halfword at +0 from the entry's first halfword, byte at +2 from the low
            // byte of its second halfword, then the constant 2 at +3 and 0 at +4. Byte +5 is not
            // written.
            Memory.Write16((uint)(ctx.R0 + ctx.R7), (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R3 + 0x2));
            ctx.R1 = (uint)(ctx.R0 + ctx.R7);
            // The count grows by one per nonzero entry, so it indexes the next free slot and
            // becomes the return value.
            ctx.R4 = (uint)(ctx.R4 + 0x1);
            Memory.Write8((uint)(ctx.R1 + 0x2), (byte)ctx.R2);
            // MOVS R2, #P0x2
            ctx.R2 = 0x2;
            Memory.Write8((uint)(ctx.R1 + 0x3), (byte)ctx.R2);
            // MOVS R2, #P0x0
            ctx.R2 = 0x0;
            Memory.Write8((uint)(ctx.R1 + 0x4), (byte)ctx.R2);
        block_45:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bba00, 3, true);
            ctx.R6 = (uint)(ctx.R6 + 0x1);
            // N != V is signed less-than, so the loop runs for R6 = 0, 1, 2 and 3 and stops after
            // four entries.
            uint cmpLeft17 = (uint)ctx.R6; uint cmpRight17 = 4; uint cmpResult17 = (uint)(cmpLeft17 - cmpRight17); ctx.N = ((int)(cmpResult17)) < 0; ctx.V = ((int)(((cmpLeft17 ^ cmpRight17) & (cmpLeft17 ^ cmpResult17))) < 0); // CMP R6, #P0x4
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bb9e0, true);
                goto block_44;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bba00, 2, true);
            // Returns the input count plus the number of nonzero entries copied. For example,
            // input 2 with three nonzero entries returns 5.
            uint addLeft12 = (uint)ctx.R4; uint addRight12 = 0; uint addResult12 = (uint)(addLeft12 + addRight12); ctx.N = ((int)(addResult12)) < 0; ctx.Z = addResult12 == 0; ctx.C = addLeft12 > addResult12; ctx.V = ((int)((((addLeft12 ^ addResult12) & (addRight12 ^ addResult12))))) < 0; // ADDS R0, R4, #P0x0
            ctx.R0 = addResult12;
            uint stackBase7 = ctx.R13; uint stackOff7 = stackBase7;
            ctx.R3 = Memory.Read32(stackOff7);
            ctx.R4 = Memory.Read32(stackOff7 + 4);
            ctx.R5 = Memory.Read32(stackOff7 + 8);
            ctx.R6 = Memory.Read32(stackOff7 + 12);
            ctx.R7 = Memory.Read32(stackOff7 + 16);
            uint unknown_value7 = Memory.Read32(stackOff7 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase7, 6, false);
            ctx.R13 = (uint)(stackBase7 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(unknown_value7, (unknown_value7 & 0x1) != 0);
            if ((unknown_value7 & 0xFFFFFFFE) != ret)
            {
                switch (unknown_value7 & 0xFFFFFFFE)
                {
                    case 0x020bb94e: goto block_9;
                    case 0x020bb96a: goto block_11;
                    case 0x020bb986: goto block_13;
                    case 0x020bb998: goto block_19;
                    case 0x020bb99c: goto block_23;
                    case 0x020bb9ac: goto block_25;
                    case 0x020bb9c0: goto block_36;
                    case 0x020bb9d2: goto block_39;
                    case 0x020bb9d4: goto block_42;
                    case 0x020bb9d8: goto block_43;
                    case 0x020bb9e0: goto block_44;
                    case 0x020bba02: goto block_45;
                }
                if ((unknown_value7 & 0xFFFFFFFE) - 0x020bb926 < 262)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB924", 0x020bba0a, unknown_value7);
                }
                uint savedLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, unknown_value7);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, ret);
            }
            // As on the other exits, the popped return address's low bit sets the instruction
            // state before control goes back to the caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((unknown_value7 & 1u) << 5), 0xFF);
        }
    }
}
