/*
 * Runs two ARM9 routines against the shared RecompContext registers, emulated memory and the
 * scheduler's cycle counter. FUN_0207A240 takes two indices and a value in R0–R2. It fills fields
 * of a record in a 48-byte-stride array, reached through the pointer stored at 0x0219E200, using
 * words from a 36-byte-stride table, calls three helpers, and ends by calling FUN_0207A204.
 * FUN_0207A204 sets further fields of the record at offset 48 from that same pointer. Both methods
 * push their saved registers to the emulated stack on entry and pop them on exit, and each call
 * site registers itself with PushActiveCall so an unwinding run can re-enter at the matching
 * resume label.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Generated method for the function at address 0x0207a204.
        /// </summary>
        /// <param name="ctx">A reference to the recompiler context. Registers can be accessed through this</param>
        public static void FUN_0207A204(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0207A204);
            // The return address is kept with bit 0 cleared so it can be compared with the popped
            // address at exit, since bit 0 only marks Thumb state.
            uint tmp_returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label after the matching
            // call and skips the push, so the emulated stack and R4 must still hold what the
            // earlier pass left there.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207A214)) goto __resume_207A214;
                if (Recomp.TakePendingResume(0x0207A22A)) goto __resume_207A22A;
                if (Recomp.TakePendingResume(0x0207A238)) goto __resume_207A238;
            }
            // The fetch cost of the first block is charged before events are checked, so an event
            // falling due inside this block is serviced at its start.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A200, 8, true);
            Recomp.NoteBlock(ctx, 0x0207A204);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0207A204);
            }

            // STMDB R13!, {R4, R14}
            uint __addr_ff8 = ctx.R13; uint __ea_ff8 = __addr_ff8 - 8;
            // Full-descending push: R4 goes to R13 − 8 and the link register to R13 − 4, and R13
            // is lowered only after both writes.
            Memory.Write32(__ea_ff8 + 0, ctx.R4);
            Memory.Write32(__ea_ff8 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_ff8, 2, true);
            ctx.R13 = __addr_ff8 - 8;
            // Charges the literal-pool read that supplies the constant placed in R4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207A23C);
            ctx.R4 = 0x0219E200;
            ctx.R1 = 1;
            // R0 becomes the pointer stored at 0x0219E200 plus 48, and with R1 = 1 and R2 = 255
            // these are the arguments for FUN_0206BF14. The flags are set as an adds would set
            // them.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R2 = 255;
            uint aluSrc1 = ctx.R0;
            uint aluSrc2 = 48;
            uint aluResult = aluSrc1 + aluSrc2;
            ctx.N = unchecked((aluResult & 0x80000000) != 0);
            ctx.Z = unchecked(aluResult == 0);
            ctx.C = unchecked(aluResult < aluSrc1);
            ctx.V = unchecked(((aluSrc1 ^ aluResult) & (aluSrc2 ^ aluResult)) >> 31 != 0);
            ctx.R0 = aluResult;
            // BL 0x0206BF14
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14, true);
            // The link value is the address after the call with bit 0 set, marking a Thumb return,
            // while PushActiveCall gets the even call-site address that also names the resume
            // label below.
            ctx.R14 = 0x0207A215;
            Recomp.PushActiveCall(0x0207A214);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that does not resume at this site, the method
            // returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207A214)) return;
            __resume_207A214 : {}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A200, 6, true) + CPUTiming.FetchCycles(0x0207A220, 5, true);
            // The pointer at 0x0219E200 is read again before each store, so a change made to it by
            // the callee is used. The record then gets 10 at +68, 149 at +72 and 0 at +76.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 10;
            Memory.Write32(ctx.R0 + 68, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 149;
            Memory.Write32(ctx.R0 + 72, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R4);
            uint value = 0;
            ctx.N = unchecked((value & 0x80000000) != 0);
            ctx.Z = unchecked(value == 0);
            ctx.R1 = value;
            Memory.Write32(ctx.R0 + 76, ctx.R1);
            // BL 0x02075834
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
            ctx.R14 = 0x0207A22B;
            Recomp.PushActiveCall(0x0207A22A);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207A22A)) return;
            __resume_207A22A : {}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A220, 7, true);
            ctx.R1 = Loads.Word(ctx.R4);
            // R0 still holds FUN_02075834's result here, and it is stored at +80 of the same
            // record.
            Memory.Write32(ctx.R1 + 80, ctx.R0);
            // As at the start, FUN_0206A638 receives the record address (pointer + 48) in R0 and 1
            // in R1.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 1;
            uint addSrc1 = ctx.R0;
            uint addSrc2 = 48;
            uint addResult = addSrc1 + addSrc2;
            ctx.N = unchecked((addResult & 0x80000000) != 0);
            ctx.Z = unchecked(addResult == 0);
            ctx.C = unchecked(addResult < addSrc1);
            ctx.V = unchecked(((addSrc1 ^ addResult) & (addSrc2 ^ addResult)) >> 31 != 0);
            ctx.R0 = addResult;
            // BL 0x0206A638
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x0207A239;
            Recomp.PushActiveCall(0x0207A238);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207A238)) return;
            __resume_207A238 : {}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207A220, 1, true);

            // LDMIA R13, {R4, R14}
            uint __addr_193C = ctx.R13; uint __ea_193C = __addr_193C;
            // Pops the saved R4 and return address from the entry frame and raises R13 by 8, so
            // the caller gets back R4 and its stack pointer.
            ctx.R4 = Memory.Read32(__ea_193C + 0);
            uint loadedR14 = Memory.Read32(__ea_193C + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_193C, 2, false);
            ctx.R13 = __addr_193C + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadedR14, (loadedR14 & 1) != 0);
            // A popped address that differs from the entry link value means the stack was changed
            // during this call. A target inside this function's own range cannot be re-entered and
            // raises a jump error, while any other target goes through IndirectJump and then
            // TailJump with the current R14 and the expected return address.
            if ((loadedR14 & ~1u) != tmp_returnAddress)
            {
                if ((loadedR14 & ~1u) >= 0x0207A206 && (loadedR14 & ~1u) <= 0x0207A23F)
                {
                    throw Recomp.JumpError(nameof(FUN_0207A204), 0x0207A238, loadedR14);
                }

                uint savedR14 = ctx.R14;
                Recomp.IndirectJump(ctx, loadedR14);
                Recomp.TailJump(ctx, savedR14, tmp_returnAddress);
            }

            // Bit 0 of the popped return address is copied into CPSR bit 5 (the Thumb state bit).
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((loadedR14 & 1) << 5), 0b11111111);
        }

        /// <summary>
        /// Generated method for the function at address 0x0207a240.
        /// </summary>
        /// <param name="ctx">A reference to the recompiler context. Registers can be accessed through this</param>
        public static void FUN_0207A240(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0207A240);
            uint tmp_returnAddress = ctx.R14 & ~1u;
            // There are six resume points: the three call sites and the three loop labels. An
            // unwind can therefore re-enter mid-loop, with R1, R2, R3 and R7 still holding the
            // loop state.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207A262)) goto __resume_207A262;
                if (Recomp.TakePendingResume(0x0207A27E)) goto __resume_207A27E;
                if (Recomp.TakePendingResume(0x0207A28E)) goto __resume_207A28E;
                if (Recomp.TakePendingResume(0x0207A290)) goto __resume_207A290;
                if (Recomp.TakePendingResume(0x0207A2BA)) goto __resume_207A2BA;
                if (Recomp.TakePendingResume(0x0207A2C6)) goto __resume_207A2C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A240, 16, true) + CPUTiming.FetchCycles(0x0207A260, 1, true);
            Recomp.NoteBlock(ctx, 0x0207A240);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0207A240);
            }

            // STMDB R13!, {R3, R4, R5, R6, R7, R14}
            uint __addr_1AE4 = ctx.R13; uint __ea_1AE4 = __addr_1AE4 - 24;
            // Saves R3–R7 and the link register in a 24-byte frame, lowest register at the lowest
            // address.
            Memory.Write32(__ea_1AE4 + 0, ctx.R3);
            Memory.Write32(__ea_1AE4 + 4, ctx.R4);
            Memory.Write32(__ea_1AE4 + 8, ctx.R5);
            Memory.Write32(__ea_1AE4 + 12, ctx.R6);
            Memory.Write32(__ea_1AE4 + 16, ctx.R7);
            Memory.Write32(__ea_1AE4 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_1AE4, 6, true);
            ctx.R13 = __addr_1AE4 - 24;
            // R5 keeps the first argument, R6 becomes R0 × 36 and R4 becomes R1 × 48, the byte
            // offsets of the table entry and of the record. Example: R0 = 2 and R1 = 1 give R6 =
            // 72 and R4 = 48.
            ctx.R5 = ctx.R0;
            ctx.R0 = 36;
            ctx.R6 = ctx.R5;
            uint product6 = ctx.R0 * ctx.R6;
            ctx.R6 = product6;
            ctx.R4 = ctx.R1;
            ctx.R0 = 48;
            uint product4 = ctx.R0 * ctx.R4;
            ctx.R4 = product4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207A2C8);
            ctx.R0 = 0x0219E200;
            // The third argument is parked in the stack slot that held R3, so it survives the
            // calls. It is read back before the final call and is what the epilogue pops into R3.
            Memory.Write32(ctx.R13, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207A2CC);
            ctx.R2 = 0x02106120;
            ctx.R0 = Loads.Word(ctx.R0);
            // R2 becomes the word at offset 20 (0x02106120 − 0x0210610C) of the 36-byte entry for
            // R5, and R0 becomes the record address, the pointer at 0x0219E200 plus R4. With R1 =
            // 1 these go to FUN_0206BF14.
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R6);
            uint baseSrc1 = ctx.R0;
            uint baseSrc2 = ctx.R4;
            uint baseResult = baseSrc1 + baseSrc2;
            ctx.C = unchecked(baseResult < baseSrc1);
            ctx.V = unchecked(((baseSrc1 ^ baseResult) & (baseSrc2 ^ baseResult)) >> 31 != 0);
            ctx.R0 = baseResult;
            uint one = 1;
            ctx.N = unchecked((one & 0x80000000) != 0);
            ctx.Z = unchecked(one == 0);
            ctx.R1 = one;
            // BL 0x0206BF14
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14, true);
            ctx.R14 = 0x0207A263;
            Recomp.PushActiveCall(0x0207A262);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207A262)) return;
            __resume_207A262 : {}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A260, 14, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207A2C8);
            ctx.R1 = 0x0219E200;
            // R7 keeps the callee's returned R0 as the base of the 48-byte-stride array written in
            // the loop.
            ctx.R7 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = 12;
            ctx.R0 = 10;
            ctx.R1 = ctx.R1 + ctx.R4;
            // Stores 10 at +20 of the record.
            Memory.Write32(ctx.R1 + 20, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207A2D0);
            ctx.R0 = 0x0219F8C0;
            // R2 points at the 12-byte row for R5 in the byte array at 0x0219F8C0, and R3 at the
            // 36-byte entry for R5 in the table at 0x0210610C. With R1 = 0 as the index, control
            // enters at the loop test, so a bound of zero runs no iterations.
            uint product2 = ctx.R5 * ctx.R2;
            ctx.R2 = product2;
            ctx.R2 = ctx.R0 + ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207A2D4);
            ctx.R0 = 0x0210610C;
            ctx.R1 = 0;
            ctx.R3 = ctx.R0 + ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A290, true);
            goto __resume_207A290;
            __resume_207A27E : {}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A260, 1, true) + CPUTiming.FetchCycles(0x0207A280, 2, true);
            Recomp.NoteBlock(ctx, 0x0207A27E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0207A27E);
            }

            // Loop body: a zero byte at row[R1] skips the store, while a nonzero byte b writes b −
            // 1 at R7 + R1 × 48 + 36. Example: R1 = 2 and b = 5 write 4 at R7 + 132.
            ctx.R0 = Memory.Read8(ctx.R2 + ctx.R1);
            uint loadedByte = ctx.R0;
            ctx.Z = unchecked(loadedByte == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A28E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A280, 5, true);
                ctx.R6 = 48;
                uint entryOffset = ctx.R1 * ctx.R6;
                ctx.R6 = entryOffset;
                ctx.R0 = ctx.R0 - 1;
                ctx.R6 = ctx.R7 + ctx.R6;
                Memory.Write32(ctx.R6 + 36, ctx.R0);
            }
            __resume_207A28E : {}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A280, 1, true);
            ctx.R1 = ctx.R1 + 1;
            __resume_207A290 : {}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A280, 3, true);
            // The bound is the word at +32 of the table entry. The N != V test after subtracting
            // is a signed R1 < bound, so a zero or negative bound ends the loop at once. Only N
            // and V are updated here.
            ctx.R0 = Loads.Word(ctx.R3 + 32);
            uint cmpSrc1 = ctx.R1;
            uint cmpSrc2 = ctx.R0;
            uint cmpResult = cmpSrc1 - cmpSrc2;
            ctx.N = unchecked((cmpResult & 0x80000000) != 0);
            ctx.V = unchecked(((cmpSrc1 ^ cmpSrc2) & (cmpSrc1 ^ cmpResult)) >> 31 != 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A27E, true);
                goto __resume_207A27E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A280, 5, true) + CPUTiming.FetchCycles(0x0207A2A0, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207A2C8);
            ctx.R6 = 0x0219E200;
            // After the loop, the entry words at +0 and +4 (0x02106110 is 4 bytes past the table
            // base) are copied to +24 and +28 of the record. The pointer at 0x0219E200 is re-read
            // each time, before FUN_0206A638 is called with the record address and 1.
            ctx.R1 = Loads.Word(ctx.R3);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write32(ctx.R0 + 24, ctx.R1);
            ctx.R0 = 36;
            ctx.R1 = ctx.R5;
            uint product1 = ctx.R0 * ctx.R1;
            ctx.R1 = product1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207A2D8);
            ctx.R0 = 0x02106110;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write32(ctx.R0 + 28, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R1 = 1;
            uint recordSrc1 = ctx.R0;
            uint recordSrc2 = ctx.R4;
            uint recordResult = recordSrc1 + recordSrc2;
            ctx.N = unchecked((recordResult & 0x80000000) != 0);
            ctx.Z = unchecked(recordResult == 0);
            ctx.C = unchecked(recordResult < recordSrc1);
            ctx.V = unchecked(((recordSrc1 ^ recordResult) & (recordSrc2 ^ recordResult)) >> 31 != 0);
            ctx.R0 = recordResult;
            // BL 0x0206A638
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x0207A2BB;
            Recomp.PushActiveCall(0x0207A2BA);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207A2BA)) return;
            __resume_207A2BA : {}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A2A0, 3, true) + CPUTiming.FetchCycles(0x0207A2C0, 3, true);
            ctx.R0 = Loads.Word(ctx.R6);
            uint targetSrc1 = ctx.R0;
            uint targetSrc2 = ctx.R4;
            uint targetResult = targetSrc1 + targetSrc2;
            ctx.N = unchecked((targetResult & 0x80000000) != 0);
            ctx.Z = unchecked(targetResult == 0);
            ctx.C = unchecked(targetResult < targetSrc1);
            ctx.V = unchecked(((targetSrc1 ^ targetResult) & (targetSrc2 ^ targetResult)) >> 31 != 0);
            ctx.R1 = targetResult;
            // The third argument parked on the stack is stored at +16 of the record before
            // FUN_0207A204 runs.
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R1 + 16, ctx.R0);
            // BL 0x0207A204
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A204, true);
            ctx.R14 = 0x0207A2C7;
            Recomp.PushActiveCall(0x0207A2C6);
            Funcs.FUN_0207A204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207A2C6)) return;
            __resume_207A2C6 : {}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207A2C0, 1, true);
            uint stackPointer = ctx.R13;
            uint __addr_318C = stackPointer;
            // The epilogue pops six words, so R3 receives the parked third argument, not its value
            // on entry.
            ctx.R3 = Memory.Read32(__addr_318C + 0);
            ctx.R4 = Memory.Read32(__addr_318C + 4);
            ctx.R5 = Memory.Read32(__addr_318C + 8);
            ctx.R6 = Memory.Read32(__addr_318C + 12);
            ctx.R7 = Memory.Read32(__addr_318C + 16);
            uint loadedR14 = Memory.Read32(__addr_318C + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_318C, 6, false);
            ctx.R13 = stackPointer + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadedR14, (loadedR14 & 1) != 0);
            // An unexpected popped address equal to one of the loop labels jumps back into the
            // loop. Other addresses inside this function raise a jump error, and any outside
            // target is handled by IndirectJump and TailJump.
            if ((loadedR14 & ~1u) != tmp_returnAddress)
            {
                switch (loadedR14 & ~1u)
                {
                    case 0x0207A27E:
                        goto __resume_207A27E;
                    case 0x0207A28E:
                        goto __resume_207A28E;
                    case 0x0207A290:
                        goto __resume_207A290;
                }

                if ((loadedR14 & ~1u) >= 0x0207A242 && (loadedR14 & ~1u) <= 0x0207A2DB)
                {
                    throw Recomp.JumpError(nameof(FUN_0207A240), 0x0207A2C6, loadedR14);
                }

                uint savedR14 = ctx.R14;
                Recomp.IndirectJump(ctx, loadedR14);
                Recomp.TailJump(ctx, savedR14, tmp_returnAddress);
            }

            // As in FUN_0207A204, bit 0 of the popped address selects Thumb or ARM state for the
            // caller.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((loadedR14 & 1) << 5), 0b11111111);
        }
    }
}
