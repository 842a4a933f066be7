/*
 * Runs one emulated Thumb routine as a loop over basic blocks: `block` holds the guest address of
 * the next block, and each case charges cycles, updates the register context and picks the next
 * address. The routine pushes R3–R7 and LR and reserves 56 bytes of locals. It clears bit 1 of the
 * halfword at R1+4. Then, depending on the selector in R2 and bit 0 of that halfword, it sets
 * fields at R1+36..44 and builds three-word values on the stack through a chain of helper calls.
 * It ends by copying a 12-byte result to the buffer passed in R0. Each helper call records its
 * return site so a pending resume can re-enter at that block, and the epilogue either returns to
 * the caller's LR or sends any other popped address through an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {

    public static partial class Original {

        public static void FUN_020389F4(LibRecomp.RecompContext ctx) {
            // Zero stops the dispatch loop; none of the switch cases uses 0 as a block address.
            const uint Done = 0u;
            NoteEntry(0x020389F4u);
            // The caller's link register with bit 0 cleared; the epilogue compares the popped
            // return address against it to decide whether this is a normal return.
            var returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint block = 0x020389F4u;
            // When a resume is pending, the first listed address that TakePendingResume accepts
            // becomes the starting block, so execution continues after the interrupted call
            // instead of re-running the prologue. If none is accepted, execution starts at the
            // entry block.
            if (HasPendingResume) {
                // Every entry is a case label of the switch below; only the entry block is left
                // out.
                uint[] resumePoints = {
                    0x02038A24u, 0x02038A26u, 0x02038A2Eu, 0x02038A38u, 0x02038A4Eu,
                    0x02038A52u, 0x02038A56u, 0x02038A58u, 0x02038A5Cu, 0x02038A60u,
                    0x02038A66u, 0x02038A6Cu, 0x02038A6Eu, 0x02038A70u, 0x02038A7Eu,
                    0x02038A8Eu, 0x02038AAAu, 0x02038AB4u, 0x02038AC0u, 0x02038ADCu,
                    0x02038AE0u, 0x02038AE4u, 0x02038AF6u, 0x02038B00u, 0x02038B0Au,
                };
                foreach (var resumePoint in resumePoints) {
                    if (TakePendingResume(resumePoint)) {
                        block = resumePoint;
                        break;
                    }
                }
            }
            // Holds the address popped by the epilogue; it outlives the loop so the Thumb bit can
            // be set from it afterwards.
            uint target = 0;
            while (block != Done) {
                switch (block) {
                    case 0x020389F4u: {
                        // Cycles are charged per group of fetched instructions, and due scheduler
                        // events are handled before any guest state changes.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020389E0u, 6, true) + CPUTiming.FetchCycles(0x02038A00u, 8, true);
                        NoteBlock(ctx, 0x020389F4u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020389F4u);
                        // Pushes R3–R7 and LR as a 24-byte frame with the lowest register at the
                        // lowest address, then lowers SP by another 56 bytes for locals; every SP
                        // offset used later is relative to this final SP.
                        var savedSp = ctx.R13;
                        var frame = savedSp - 24;
                        Write32(frame, ctx.R3);
                        Write32(frame + 4, ctx.R4);
                        Write32(frame + 8, ctx.R5);
                        Write32(frame + 12, ctx.R6);
                        Write32(frame + 16, ctx.R7);
                        Write32(frame + 20, ctx.R14);
                        // The six-word store counts as one burst, so the sequential-access saving
                        // is subtracted once for all six words.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = savedSp - 24;
                        ctx.R13 = ctx.R13 - 56;
                        // From here R4 holds the pointer passed in R1, R5 the selector passed in
                        // R2, and R6 the output pointer passed in R0.
                        ctx.R4 = ctx.R1;
                        ctx.R5 = ctx.R2;
                        ctx.R2 = Halfword(ctx.R4 + 4);
                        ctx.R1 = 2;
                        ctx.R7 = 0;
                        // Clears bit 1 of the halfword at R4+4 (mask 2, so 0x0007 becomes 0x0005)
                        // before storing it back. The caller's R3 is stored at SP+0, where block
                        // 0x02038A7E reloads it.
                        ctx.R2 = ctx.R2 & ~ctx.R1;
                        // R7 becomes 0xFFFFFFFF, so the following compare falls through only when
                        // the selector was 0xFFFFFFFF (-1).
                        ctx.R7 = ~ctx.R7;
                        ctx.R6 = ctx.R0;
                        Write32(ctx.R13, ctx.R3);
                        Write16(ctx.R4 + 4, (ushort)(ctx.R2));
                        ctx.Z = ctx.R5 - ctx.R7 == 0;
                        if (!ctx.Z) {
                            // Any selector other than -1 continues at 0x02038A2E.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038A2Eu, true);
                            block = 0x02038A2Eu;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A00u, 4, true);
                        ctx.R1 = Halfword(ctx.R4 + 4);
                        // Shifting left and then right by 31 isolates bit 0 of the halfword:
                        // 0x0005 gives 1 and 0x0004 gives 0. Only a set bit branches to
                        // 0x02038A26.
                        ctx.R1 = ctx.R1 << 31;
                        ctx.R1 = ctx.R1 >> 31;
                        ctx.Z = ctx.R1 == 0;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038A26u, true);
                            block = 0x02038A26u;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A00u, 4, true) + CPUTiming.FetchCycles(0x02038A20u, 2, true);
                        // Selector -1 with bit 0 clear: R0 still holds the caller's output
                        // pointer, R1 becomes the original R4+48, and R2 becomes the original
                        // R4+24, because R4 is advanced by 24 first. After the call this path goes
                        // straight to the epilogue.
                        ctx.R1 = ctx.R4;
                        ctx.R4 = ctx.R4 + 24;
                        ctx.R1 = ctx.R1 + 48;
                        // Adding 0 copies R4 into R2 and sets N and Z from the value; C and V end
                        // up clear.
                        ctx.R2 = AddWithFlags(ctx, ctx.R4, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBC0u, true);
                        // LR gets the return site with bit 0 set for Thumb state, and the same
                        // address without bit 0 is recorded as the active call, so an unwind can
                        // resume at this site.
                        ctx.R14 = 0x02038A25u;
                        PushActiveCall(0x02038A24u);
                        Funcs.FUN_0202CBC0(ctx);
                        PopActiveCall();
                        // If an unwind is in progress and does not resume at this site, the
                        // function returns at once, without running later blocks or popping its
                        // frame.
                        if (IsUnwinding && !TryResumeAt(0x02038A24u)) return;
                        block = 0x02038A24u;
                        continue;
                    }
                    case 0x02038A24u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A20u, 1, true);
                        // Return site of the selector -1 path: nothing else remains to do, so it
                        // jumps to the epilogue.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B0Au, true);
                        block = 0x02038B0Au;
                        continue;
                    }
                    case 0x02038A26u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A20u, 4, true);
                        // Selector -1 with bit 0 set: R0 becomes SP+44 and R1 becomes R4+48, and
                        // the path joins the shared call at 0x02038AE0, skipping every field
                        // update and the rounding chain.
                        ctx.R1 = ctx.R4;
                        ctx.R0 = ctx.R13 + 44;
                        ctx.R1 = AddWithFlags(ctx, ctx.R1, 48u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038AE0u, true);
                        block = 0x02038AE0u;
                        continue;
                    }
                    case 0x02038A2Eu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A20u, 1, true);
                        // Z still holds the result of the selector compare from the entry block.
                        // On the path from there Z is clear, so execution falls through.
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038A7Eu, true);
                            block = 0x02038A7Eu;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A20u, 4, true);
                        // Calls FUN_020290C0 with R0 = R4+36, the first of the three words that
                        // the selector table may overwrite afterwards.
                        ctx.R0 = ctx.R4;
                        ctx.R0 = AddWithFlags(ctx, ctx.R0, 36u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020290C0u, false);
                        ctx.R14 = 0x02038A39u;
                        PushActiveCall(0x02038A38u);
                        Funcs.FUN_020290C0(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02038A38u)) return;
                        block = 0x02038A38u;
                        continue;
                    }
                    case 0x02038A38u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A20u, 2, true);
                        // Unsigned compare with 5: selectors above 5 skip the table and go to
                        // 0x02038A70. For example, R5 = 7 gives C set and Z clear.
                        ctx.Z = ctx.R5 - 5u == 0;
                        ctx.C = ctx.R5 >= 5u;
                        if (ctx.C && !ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038A70u, true);
                            block = 0x02038A70u;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A20u, 2, true) + CPUTiming.FetchCycles(0x02038A40u, 4, true);
                        // The offset byte is read from 0x02038A42 + 6 + R5, which is 0x02038A48 +
                        // R5, and added to 0x02038A4A. Because Read8 yields 0..255, the shift pair
                        // leaves the byte unchanged, so the offset is never negative. For example,
                        // R5 = 2 reads the byte at 0x02038A4A, and an offset byte of 4 would give
                        // the target 0x02038A4E.
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 0x02038A42u;
                        ctx.R0 = Read8(ctx.R0 + 6);
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = (uint)((int)ctx.R0 >> 16);
                        uint tableTarget = 0x02038A4Au + ctx.R0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
                        block = tableTarget & 0xFFFFFFFEu;
                        // Only these six targets are accepted; any other computed address raises a
                        // switch error instead of entering the middle of a block.
                        if (block is 0x02038A4Eu or 0x02038A56u or 0x02038A5Cu or 0x02038A60u or 0x02038A66u or 0x02038A6Cu) {
                            continue;
                        }
                        throw SwitchError("FUN_020389F4", 0x02038A46u, tableTarget);
                    }
                    // The six table cases each store either 0x1000 (4096) or 0xFFFFF000 (-4096 as
                    // signed) into one of R4+36, R4+40 or R4+44. Then they all meet at 0x02038A70.
                    case 0x02038A4Eu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A40u, 2, true);
                        // R0 = 1 << 12 = 0x1000. The code then falls into the adjacent store
                        // block, so no jump cost is charged.
                        ctx.R0 = 1;
                        ctx.R0 = ctx.R0 << 12;
                        block = 0x02038A52u;
                        continue;
                    }
                    case 0x02038A52u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A40u, 2, true);
                        // 0x02038A52 is also the branch target of 0x02038A5C, so it records its
                        // own block and handles due events before storing R0 at R4+44.
                        NoteBlock(ctx, 0x02038A52u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02038A52u);
                        Write32(ctx.R4 + 44, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038A70u, true);
                        block = 0x02038A70u;
                        continue;
                    }
                    case 0x02038A56u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A40u, 1, true);
                        // R7 was set to all ones in the entry block; shifted left by 12 it gives
                        // 0xFFFFF000.
                        ctx.R0 = ctx.R7 << 12;
                        block = 0x02038A58u;
                        continue;
                    }
                    case 0x02038A58u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A40u, 2, true);
                        NoteBlock(ctx, 0x02038A58u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02038A58u);
                        // Shared store at R4+36, reached from 0x02038A56 and 0x02038A60.
                        Write32(ctx.R4 + 36, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038A70u, true);
                        block = 0x02038A70u;
                        continue;
                    }
                    case 0x02038A5Cu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A40u, 2, true);
                        // Loads 0xFFFFF000 and reuses the R4+44 store at 0x02038A52.
                        ctx.R0 = ctx.R7 << 12;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038A52u, true);
                        block = 0x02038A52u;
                        continue;
                    }
                    case 0x02038A60u: {
                        // Loads 0x1000 and branches back to the R4+36 store at 0x02038A58.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A60u, 3, true);
                        ctx.R0 = 1;
                        ctx.R0 = ctx.R0 << 12;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038A58u, true);
                        block = 0x02038A58u;
                        continue;
                    }
                    case 0x02038A66u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A60u, 3, true);
                        // Loads 0x1000 and branches to the R4+40 store at 0x02038A6E.
                        ctx.R0 = 1;
                        ctx.R0 = ctx.R0 << 12;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038A6Eu, true);
                        block = 0x02038A6Eu;
                        continue;
                    }
                    case 0x02038A6Cu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A60u, 1, true);
                        // The 0xFFFFF000 variant for R4+40 falls straight into the shared store
                        // that follows.
                        ctx.R0 = ctx.R7 << 12;
                        block = 0x02038A6Eu;
                        continue;
                    }
                    case 0x02038A6Eu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A60u, 1, true);
                        // Stores at R4+40, then falls through to the optional call at 0x02038A70.
                        Write32(ctx.R4 + 40, ctx.R0);
                        block = 0x02038A70u;
                        continue;
                    }
                    case 0x02038A70u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A60u, 3, true);
                        // SP+80 lies just above the 56 bytes of locals and the 24 pushed bytes, so
                        // this is the first word the caller left on its stack. When that word is
                        // zero the call is skipped. Otherwise FUN_02038B10 receives that word in
                        // R0 and R4+36 in R1.
                        ctx.R0 = Word(ctx.R13 + 80);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038A7Eu, true);
                        }
                        else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A60u, 4, true);
                            ctx.R1 = ctx.R4;
                            ctx.R1 = AddWithFlags(ctx, ctx.R1, 36u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
                            ctx.R14 = 0x02038A7Fu;
                            PushActiveCall(0x02038A7Eu);
                            Funcs.FUN_02038B10(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x02038A7Eu)) return;
                        }
                        block = 0x02038A7Eu;
                        continue;
                    }
                    case 0x02038A7Eu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A60u, 1, true) + CPUTiming.FetchCycles(0x02038A80u, 7, true);
                        // Loads the caller's saved R3 into R0 and the word at R4+72 into R2. R1
                        // and R3 are filled with the sign bits of those values, so R1:R0 and R3:R2
                        // form signed 64-bit operands for FUN_020185C8. For example, R0 =
                        // 0xFFFFFFFE gives R1 = 0xFFFFFFFF.
                        ctx.R0 = Word(ctx.R13);
                        ctx.R2 = Word(ctx.R4 + 72);
                        ctx.R5 = ctx.R4;
                        ctx.R1 = (uint)((int)ctx.R0 >> 31);
                        ctx.R3 = (uint)((int)ctx.R2 >> 31);
                        // R5 now points at R4+36, the first of the three words passed in turn to
                        // the FUN_0202CBE8 calls.
                        ctx.R5 = AddWithFlags(ctx, ctx.R5, 36u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
                        ctx.R14 = 0x02038A8Fu;
                        PushActiveCall(0x02038A8Eu);
                        Funcs.FUN_020185C8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02038A8Eu)) return;
                        block = 0x02038A8Eu;
                        continue;
                    }
                    case 0x02038A8Eu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038A80u, 9, true) + CPUTiming.FetchCycles(0x02038AA0u, 5, true);
                        // Treats the returned R1:R0 as one 64-bit value, adds 0x800 (2 << 10) with
                        // the carry propagated into R1, and keeps bits 12..43. This rounds to the
                        // nearest multiple of 4096 before dropping 12 bits. For example, 0:0x1800
                        // becomes 0x2000 and yields 2, while 0:0x17FF yields 1.
                        ctx.R2 = 2;
                        ctx.R3 = 0;
                        ctx.R2 = ctx.R2 << 10;
                        uint low = ctx.R0;
                        uint sum = low + ctx.R2;
                        ctx.C = sum < low;
                        ctx.R2 = sum;
                        ctx.R1 = ctx.R1 + ctx.R3 + (ctx.C ? 1u : 0u);
                        ctx.R0 = ctx.R1 << 20;
                        ctx.R1 = ctx.R2 >> 12;
                        ctx.R1 = ctx.R1 | ctx.R0;
                        // The rounded value is stored at SP+4. R7 keeps that address as R1 for all
                        // three FUN_0202CBE8 calls, whose R0 is R4+36, R4+40 and R4+44 in turn.
                        ctx.R7 = ctx.R13 + 4;
                        Write32(ctx.R13 + 4, ctx.R1);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = AddWithFlags(ctx, ctx.R7, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBE8u, true);
                        ctx.R14 = 0x02038AABu;
                        PushActiveCall(0x02038AAAu);
                        Funcs.FUN_0202CBE8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02038AAAu)) return;
                        block = 0x02038AAAu;
                        continue;
                    }
                    case 0x02038AAAu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038AA0u, 5, true);
                        // The call results are kept in order at SP+8, SP+12 and SP+16, forming one
                        // three-word group.
                        Write32(ctx.R13 + 8, ctx.R0);
                        ctx.R0 = ctx.R5 + 4;
                        ctx.R1 = AddWithFlags(ctx, ctx.R7, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBE8u, true);
                        ctx.R14 = 0x02038AB5u;
                        PushActiveCall(0x02038AB4u);
                        Funcs.FUN_0202CBE8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02038AB4u)) return;
                        block = 0x02038AB4u;
                        continue;
                    }
                    case 0x02038AB4u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038AA0u, 6, true);
                        ctx.R5 = ctx.R5 + 8;
                        Write32(ctx.R13 + 12, ctx.R0);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = AddWithFlags(ctx, ctx.R7, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBE8u, true);
                        ctx.R14 = 0x02038AC1u;
                        PushActiveCall(0x02038AC0u);
                        Funcs.FUN_0202CBE8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02038AC0u)) return;
                        block = 0x02038AC0u;
                        continue;
                    }
                    case 0x02038AC0u: {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02038AC0u, 14, true);
                        // Copies the three words at SP+8..16 to SP+20..28, the first two as a
                        // burst and the third singly. It then calls FUN_0202CBC0 with R0 = SP+32,
                        // R1 = R4+48 and R2 = SP+20.
                        ctx.R3 = ctx.R13 + 20;
                        ctx.R5 = ctx.R13 + 8;
                        Write32(ctx.R13 + 16, ctx.R0);
                        uint source = ctx.R5;
                        ctx.R0 = Read32(source);
                        ctx.R1 = Read32(source + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R5 = source + 8;
                        ctx.R2 = ctx.R3;
                        uint destination = ctx.R3;
                        Write32(destination, ctx.R0);
                        Write32(destination + 4, ctx.R1);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(destination, 2, true);
                        ctx.R3 = destination + 8;
                        ctx.R0 = Word(ctx.R5);
                        ctx.R1 = ctx.R4;
                        ctx.R5 = ctx.R13 + 32;
                        Write32(ctx.R3, ctx.R0);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = AddWithFlags(ctx, ctx.R1, 48u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBC0u, true);
                        ctx.R14 = 0x02038ADDu;
                        PushActiveCall(0x02038ADCu);
                        Funcs.FUN_0202CBC0(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02038ADCu)) return;
                        block = 0x02038ADCu;
                        continue;
                    }
                    case 0x02038ADCu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038AC0u, 2, true);
                        // FUN_02029164 gets R0 = SP+44 and R1 = SP+32, the area passed as R0 to
                        // the previous call. The selector -1 path reaches the same call with R4+48
                        // in R1 instead.
                        ctx.R0 = ctx.R13 + 44;
                        ctx.R1 = AddWithFlags(ctx, ctx.R5, 0u);
                        block = 0x02038AE0u;
                        continue;
                    }
                    case 0x02038AE0u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038AE0u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
                        ctx.R14 = 0x02038AE5u;
                        PushActiveCall(0x02038AE4u);
                        Funcs.FUN_02029164(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02038AE4u)) return;
                        block = 0x02038AE4u;
                        continue;
                    }
                    case 0x02038AE4u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038AE0u, 4, true);
                        // Bit 0 of the halfword at R4+4 picks the last step. When it is set, the
                        // word at R4+8 is added to the word at SP+48. When it is clear,
                        // FUN_0203BFD8 is called with R0 = SP+44 and R1 = R4+24.
                        ctx.R0 = Halfword(ctx.R4 + 4);
                        ctx.R0 = ctx.R0 << 31;
                        ctx.R0 = ctx.R0 >> 31;
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038AF6u, true);
                            block = 0x02038AF6u;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038AE0u, 5, true);
                        ctx.R1 = Word(ctx.R13 + 48);
                        ctx.R0 = Word(ctx.R4 + 8);
                        ctx.R0 = AddWithFlags(ctx, ctx.R1, ctx.R0);
                        Write32(ctx.R13 + 48, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B00u, true);
                        block = 0x02038B00u;
                        continue;
                    }
                    case 0x02038AF6u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02038AE0u, 5, true);
                        // R4 is advanced by 24 here, but it is not read again before the epilogue
                        // restores it.
                        ctx.R4 = ctx.R4 + 24;
                        ctx.R0 = ctx.R13 + 44;
                        ctx.R1 = AddWithFlags(ctx, ctx.R4, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
                        ctx.R14 = 0x02038B01u;
                        PushActiveCall(0x02038B00u);
                        Funcs.FUN_0203BFD8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02038B00u)) return;
                        block = 0x02038B00u;
                        continue;
                    }
                    case 0x02038B00u: {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02038B00u, 5, true);
                        // Copies the 12 bytes at SP+44..52 to the caller's buffer, whose pointer
                        // was kept in R6 from R0, with two words as a burst and the third singly.
                        ctx.R2 = ctx.R13 + 44;
                        uint source = ctx.R2;
                        ctx.R0 = Read32(source);
                        ctx.R1 = Read32(source + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R2 = source + 8;
                        uint destination = ctx.R6;
                        Write32(destination, ctx.R0);
                        Write32(destination + 4, ctx.R1);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(destination, 2, true);
                        ctx.R6 = destination + 8;
                        ctx.R0 = Word(ctx.R2);
                        Write32(ctx.R6, ctx.R0);
                        block = 0x02038B0Au;
                        continue;
                    }
                    case 0x02038B0Au: {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02038B00u, 2, true);
                        // Releases the 56 bytes of locals, then pops R3–R7 and the saved LR, so
                        // every pushed register gets back the caller's value.
                        ctx.R13 = ctx.R13 + 56;
                        uint frame = ctx.R13;
                        ctx.R3 = Read32(frame);
                        ctx.R4 = Read32(frame + 4);
                        ctx.R5 = Read32(frame + 8);
                        ctx.R6 = Read32(frame + 12);
                        ctx.R7 = Read32(frame + 16);
                        target = Read32(frame + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                        ctx.R13 = frame + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        // A popped address equal to the caller's LR, ignoring bit 0, is a normal
                        // return and ends the loop.
                        if ((target & ~1u) == returnAddress) {
                            block = Done;
                            continue;
                        }
                        block = target & 0xFFFFFFFEu;
                        // A popped address that matches a block of this function keeps running in
                        // the loop.
                        if (block is 0x02038A26u or 0x02038A2Eu or 0x02038A4Eu or 0x02038A52u or 0x02038A56u
                                or 0x02038A58u or 0x02038A5Cu or 0x02038A60u or 0x02038A66u or 0x02038A6Cu
                                or 0x02038A6Eu or 0x02038A70u or 0x02038A7Eu or 0x02038AE0u or 0x02038AF6u
                                or 0x02038B00u or 0x02038B0Au) {
                            continue;
                        }
                        // Any other address from 0x020389F6 up to 0x02038B0D lies inside this
                        // function but not at a known block, so it raises a jump error.
                        if ((target & ~1u) - 0x020389F6u < 0x118u) {
                            throw JumpError("FUN_020389F4", 0x02038B0Cu, target);
                        }
                        // An address outside the function goes through IndirectJump; TailJump then
                        // receives the LR from before that jump and the caller's return address.
                        var savedLr = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, savedLr, returnAddress);
                        block = Done;
                        continue;
                    }
                }
            }
            // The Thumb bit (CPSR bit 5) is set from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((target & 1u) << 5), 0xFF);

            // Adds two words and sets N, Z, C and V as a flag-setting add would: C on unsigned
            // carry out, and V when the result's sign differs from the signs of both operands. For
            // example, 0x7FFFFFFF + 1 gives 0x80000000 with N and V set, and 0xFFFFFFFF + 1 gives
            // 0 with Z and C set.
            static uint AddWithFlags(LibRecomp.RecompContext ctx, uint lhs, uint rhs) {
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                return result;
            }
        }
    }
}
