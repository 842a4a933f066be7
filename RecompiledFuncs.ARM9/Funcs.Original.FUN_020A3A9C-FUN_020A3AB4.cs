/*
 * Two routines act on a structure passed in R0, emulated one ARM register at a time with cycle
 * accounting. The first copies bit 0 of R1 into bit 4 of the word at offset 0x68, then tail-jumps
 * to 0x020C4E58 so that code returns straight to the caller. The second checks that the halfword
 * at offset 0x78 is 0x124. If so, it turns the byte at offset 0x6F into a 15-bit value and passes
 * it three times to each of two calls, on a pointer loaded through offset 0x30. It then calls
 * 0x020C412C with the original R0 and R1, restores registers and returns. The second routine runs
 * as a block state machine that can be re-entered at pending resume points.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;


namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_020A3A9C(RecompContext ctx) {
            Recomp.NoteEntry(0x20A3A9C);
            // The return address with its Thumb bit cleared, used later to tell a plain return
            // from a jump elsewhere.
            uint returnTarget = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3A80, 2, true) + CPUTiming.FetchCycles(0x020A3AA0, 7, true);
            Recomp.NoteBlock(ctx, 0x20A3A9C);
            // When the accumulated cycles reach the next scheduled event, events are serviced
            // before this block's work runs, reported at this block's address.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020A3A9C);
            }
            // Load the word at offset 0x68 and clear its bit 4, so the OR below can set that bit
            // fresh.
            ctx.R3 = Loads.Word(ctx.R0 + 0x68);
            ctx.R2 = 0x10;
            ctx.R3 &= ~ctx.R2;
            // Move bit 0 of R1 to bit 31 and then down to bit 4; for example R1 = 1 gives
            // 0x80000000 and then 0x10, while R1 = 0 gives 0.
            ctx.R2 = ctx.R1 << 31;
            uint shifted = ctx.R2 >> 27;
            // The carry is bit 26 of R2, the last bit shifted out by a right shift of 27; only bit
            // 31 of R2 can be set here, so C always ends false.
            ctx.C = (ctx.R2 & 0x04000000U) != 0;
            ctx.R2 = shifted;
            // The OR sets N and Z only; C and V keep the values they already had.
            uint combined = ctx.R2 | ctx.R3;
            ctx.N = (int)combined < 0;
            ctx.Z = combined == 0;
            ctx.R2 = combined;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3AB0);
            // The odd address marks a Thumb target, so control continues at 0x020C4E58.
            ctx.R3 = 0x020C4E59;
            Memory.Write32(ctx.R0 + 0x68, ctx.R2);
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A target equal to the caller's return address is just a return, so no jump is made.
            if ((target & ~1U) != returnTarget) {
                // The unsigned subtraction picks out only the range 0x020A3A9E to 0x020A3AB3,
                // which lies inside this routine past its entry and is refused; lower addresses
                // wrap to large values and pass.
                if ((target & ~1U) - 0x020A3A9E < 22) {
                    throw Recomp.JumpError("FUN_020A3A9C", 0x020A3AAC, target);
                }
                // R14 is captured before the jump because the jumped-to code may overwrite it;
                // TailJump then compares it with returnTarget.
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, returnAddress, returnTarget);
            }
            // Set CPSR bit 5 (the Thumb state bit) from bit 0 of R14, as a branch-exchange to the
            // return address would.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001U) << 5), 0xFF);
        }

        public static void FUN_020A3AB4(RecompContext ctx) {
            Recomp.NoteEntry(0x20A3AB4);
            uint returnTarget = ctx.R14 & ~1U;
            // Holds the address of the next basic block to run; it starts at the entry block
            // unless a resume point is taken below.
            uint block = 0x020A3AB4;
            // On re-entry after an unwind, the checks run in address order and the first resume
            // point accepted chooses the block; if none is accepted, the entry block runs.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A3AE2)) block = 0x020A3AE2;
                else if (Recomp.TakePendingResume(0x020A3AEA)) block = 0x020A3AEA;
                else if (Recomp.TakePendingResume(0x020A3AEC)) block = 0x020A3AEC;
                else if (Recomp.TakePendingResume(0x020A3AFA)) block = 0x020A3AFA;
                else if (Recomp.TakePendingResume(0x020A3B08)) block = 0x020A3B08;
                else if (Recomp.TakePendingResume(0x020A3B16)) block = 0x020A3B16;
                else if (Recomp.TakePendingResume(0x020A3B20)) block = 0x020A3B20;
                else if (Recomp.TakePendingResume(0x020A3B28)) block = 0x020A3B28;
            }
            // Each case runs one basic block and stores its successor in block, and continue
            // dispatches it.
            for (; ; ) {
                switch (block) {
                    case 0x020A3AB4: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3AA0, 6, true) + CPUTiming.FetchCycles(0x020A3AC0, 3, true);
                        Recomp.NoteBlock(ctx, 0x20A3AB4);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x020A3AB4);
                        }
                        // Push R3 to R7 and R14 as six words from the lowest address up, then
                        // lower R13 by 24; the block at 0x020A3B28 pops them in the same order.
                        uint stackTop = ctx.R13;
                        uint frame = stackTop - 24;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4, ctx.R4);
                        Memory.Write32(frame + 8, ctx.R5);
                        Memory.Write32(frame + 12, ctx.R6);
                        Memory.Write32(frame + 16, ctx.R7);
                        Memory.Write32(frame + 20, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = stackTop - 24;
                        // R4 keeps the structure pointer across the calls below, and R7 keeps the
                        // incoming R1 for the final call.
                        ctx.R4 = ctx.R0;
                        ctx.R0 = ctx.R0 + 0x78;
                        ctx.R7 = ctx.R1;
                        ctx.R1 = Loads.Halfword(ctx.R0);
                        // 0x49 shifted left by 2 is 0x124; any other halfword at offset 0x78 skips
                        // straight to the final call.
                        ctx.R0 = 0x49;
                        ctx.R0 = ctx.R0 << 2;
                        uint difference = ctx.R1 - ctx.R0;
                        ctx.Z = difference == 0;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3B20U, true);
                            block = 0x020A3B20;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3AC0, 5, true);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 0x6F;
                        // The byte at offset 0x6F is an index; values above 5 go to the block that
                        // uses a fixed 7 instead of the jump table.
                        ctx.R0 = Memory.Read8(ctx.R0);
                        uint index = ctx.R0;
                        uint limit = 0x5;
                        uint remainder = index - limit;
                        ctx.Z = remainder == 0;
                        ctx.C = index >= limit;
                        if (ctx.C && !ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3AEAU, true);
                            block = 0x020A3AEA;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3AC0, 6, true);
                        ctx.R1 = ctx.R0;
                        // The table entry is read from 0x020A3ADC plus the index, and that entry
                        // added to 0x020A3ADE gives the next block.
                        ctx.R1 = ctx.R1 + 0x020A3AD6;
                        ctx.R1 = Memory.Read8(ctx.R1 + 6);
                        ctx.R1 = ctx.R1 << 16;
                        // The shift pair sign-extends from bit 15; a byte load never sets that
                        // bit, so the entry keeps its value.
                        ctx.R1 = (uint)((int)ctx.R1 >> 16);
                        uint jumpTarget = 0x020A3ADE + ctx.R1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, true);
                        uint switchTarget = jumpTarget & ~1U;
                        // Only two destinations are handled; any other table entry throws
                        // SwitchError.
                        switch (switchTarget) {
                            case 0x020A3AE2:
                            case 0x020A3AEA:
                                block = switchTarget;
                                continue;
                        }
                        throw Recomp.SwitchError("FUN_020A3AB4", 0x020A3ADA, jumpTarget);
                    }
                    case 0x020A3AE2: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3AE0, 4, true);
                        // R0 plus R0 shifted left by 2 is five times the index, plus 6. For
                        // example, index 0 gives 6, index 2 gives 16 and index 5 gives 31, so the
                        // result always fits in 5 bits.
                        ctx.R1 = ctx.R0 << 2;
                        ctx.R0 = ctx.R0 + ctx.R1;
                        ctx.R2 = ctx.R0 + 6;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3AECU, true);
                        block = 0x020A3AEC;
                        continue;
                    }
                    case 0x020A3AEA: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3AE0, 1, true);
                        // Used for indexes above 5, or when the table sends control here.
                        ctx.R2 = 0x7;
                        block = 0x020A3AEC;
                        continue;
                    }
                    case 0x020A3AEC: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3AE0, 7, true);
                        // Copy the 5-bit value into bits 0 to 4, 5 to 9 and 10 to 14. For example,
                        // 16 gives 0x4210 and 7 gives 0x1CE7; the shifts by 16 keep only the low
                        // halfword in R6.
                        ctx.R0 = ctx.R2 << 5;
                        ctx.R1 = ctx.R2 << 10;
                        ctx.R0 = ctx.R0 | ctx.R2;
                        ctx.R0 = ctx.R0 | ctx.R1;
                        ctx.R0 = ctx.R0 << 16;
                        // R5 is the loop counter for the paired calls that follow.
                        ctx.R5 = 0;
                        ctx.R6 = ctx.R0 >> 16;
                        block = 0x020A3AFA;
                        continue;
                    }
                    case 0x020A3AFA: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3AE0, 3, true) + CPUTiming.FetchCycles(0x020A3B00, 4, true);
                        Recomp.NoteBlock(ctx, 0x20A3AFA);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x020A3AFA);
                        }
                        // The first argument is the word at offset 0xA0 of the object whose
                        // pointer is stored at offset 0x30; R1 carries the counter.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x30);
                        ctx.R1 = ctx.R5;
                        ctx.R0 = ctx.R0 + 0xA0;
                        ctx.R0 = Loads.Word(ctx.R0);
                        // Adding zero copies R6 into R2 and sets flags as a flag-setting move
                        // does, so C and V always end false.
                        uint value = ctx.R6;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R2 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E790U, true);
                        // The return address has bit 0 set so the callee returns in Thumb state.
                        ctx.R14 = 0x20A3B09;
                        Recomp.PushActiveCall(0x020A3B08);
                        Funcs.FUN_0201E790(ctx);
                        Recomp.PopActiveCall();
                        // If an unwind is under way and cannot resume at the next block, the
                        // routine returns at once without running the rest.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3B08)) {
                            return;
                        }
                        block = 0x020A3B08;
                        continue;
                    }
                    case 0x020A3B08: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3B00, 7, true);
                        // The arguments are reloaded because R0 to R3 are not preserved across the
                        // call just made.
                        ctx.R0 = Loads.Word(ctx.R4 + 0x30);
                        ctx.R1 = ctx.R5;
                        ctx.R0 = ctx.R0 + 0xA0;
                        ctx.R0 = Loads.Word(ctx.R0);
                        uint value = ctx.R6;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R2 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7E0U, true);
                        ctx.R14 = 0x20A3B17;
                        Recomp.PushActiveCall(0x020A3B16);
                        Funcs.FUN_0201E7E0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3B16)) {
                            return;
                        }
                        block = 0x020A3B16;
                        continue;
                    }
                    case 0x020A3B16: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3B00, 5, true);
                        // Increment R5 modulo 256 with the shift pair. The loop runs with counters
                        // 0, 1 and 2, so each of the two functions is called three times.
                        ctx.R0 = ctx.R5 + 0x1;
                        ctx.R0 = ctx.R0 << 24;
                        ctx.R5 = ctx.R0 >> 24;
                        uint counter = ctx.R5;
                        uint count = 0x3;
                        ctx.C = counter >= count;
                        if (!ctx.C) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3AFAU, true);
                            block = 0x020A3AFA;
                            continue;
                        }
                        block = 0x020A3B20;
                        continue;
                    }
                    case 0x020A3B20: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3B20, 4, true);
                        // The final call gets the structure pointer and the original R1 that was
                        // kept in R7.
                        ctx.R0 = ctx.R4;
                        uint value = ctx.R7;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R1 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C412CU, true);
                        ctx.R14 = 0x20A3B29;
                        Recomp.PushActiveCall(0x020A3B28);
                        Funcs.FUN_020C412C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3B28)) {
                            return;
                        }
                        block = 0x020A3B28;
                        continue;
                    }
                    case 0x020A3B28: {
                        // Pop R3 to R7 from the frame the entry block pushed, and take the saved
                        // R14 as the branch target.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3B20, 1, true);
                        uint stackPointer = ctx.R13;
                        uint address = stackPointer;
                        ctx.R3 = Memory.Read32(address);
                        ctx.R4 = Memory.Read32(address + 4);
                        ctx.R5 = Memory.Read32(address + 8);
                        ctx.R6 = Memory.Read32(address + 12);
                        ctx.R7 = Memory.Read32(address + 16);
                        uint target = Memory.Read32(address + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, false);
                        ctx.R13 = stackPointer + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                        if ((target & ~1U) != returnTarget) {
                            uint switchTarget = target & ~1U;
                            // A popped target that is a known block of this routine continues the
                            // state machine there.
                            switch (switchTarget) {
                                case 0x020A3AE2:
                                case 0x020A3AEA:
                                case 0x020A3AEC:
                                case 0x020A3AFA:
                                case 0x020A3B20:
                                    block = switchTarget;
                                    continue;
                            }
                            // Any other address from 0x020A3AB6 to 0x020A3B29 is refused;
                            // addresses outside that range are followed as indirect jumps.
                            if ((target & ~1U) - 0x020A3AB6 < 116) {
                                throw Recomp.JumpError("FUN_020A3AB4", 0x020A3B28, target);
                            }
                            uint returnAddress = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, returnAddress, returnTarget);
                        }
                        // Set the Thumb state bit from bit 0 of the popped target, as the popping
                        // branch would.
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 0x00000001U) << 5), 0xFF);
                        return;
                    }
                    // An unrecognised block value ends the routine.
                    default:
                        return;
                }
            }
        }
    }
}
