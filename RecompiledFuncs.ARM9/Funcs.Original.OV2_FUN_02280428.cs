/*
 * Runs a recompiled Thumb routine that loops over a running value held in its first stack-passed
 * argument. Each pass of the loop does three things: it copies a table entry into an object
 * reached from the first argument, packs bit fields from that entry's descriptors into two words
 * of a linked block, and turns three values derived from R1, R2 and R3 into results at the first
 * argument plus 388, 392 and 396 through a chain of helper calls. Guest registers, flags and stack
 * live in the shared RecompContext and Memory. Scheduler.Cycles is charged per block so that
 * pending events run at block boundaries. Labels after every call and branch target let a pending
 * resume or an unwind re-enter the body, and the final popped PC is dispatched to a label, to the
 * caller, or to an indirect jump.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes guest arguments in R0–R3 plus two words on the guest stack, and keeps R4–R7 for
        /// the caller by saving them with LR on entry and popping them with PC on exit.
        /// </summary>
        public static void OV2_FUN_02280428(RecompContext ctx) {
            Recomp.NoteEntry(36176936u);
            // Caller's return address with the Thumb bit cleared; the epilogue compares the popped
            // PC with it to tell an ordinary return from any other target.
            uint tmpPC = ctx.R14 & ~1u;
            // With a resume pending, the probes are tried in order and jump to the matching label,
            // each one a call's return address or a branch target. The prologue is then skipped,
            // so saved registers and locals are read back from guest memory as the interrupted run
            // left them.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(36177012u)) { goto SkipToL0; }
                if (Recomp.TakePendingResume(36177020u)) { goto SkipToL1; }
                if (Recomp.TakePendingResume(36177226u)) { goto SkipToL2; }
                if (Recomp.TakePendingResume(36177230u)) { goto SkipToL3; }
                if (Recomp.TakePendingResume(36177232u)) { goto SkipToL4; }
                if (Recomp.TakePendingResume(36177248u)) { goto SkipToL5; }
                if (Recomp.TakePendingResume(36177258u)) { goto SkipToL6; }
                if (Recomp.TakePendingResume(36177260u)) { goto SkipToL7; }
                if (Recomp.TakePendingResume(36177266u)) { goto SkipToL8; }
                if (Recomp.TakePendingResume(36177274u)) { goto SkipToL9; }
                if (Recomp.TakePendingResume(36177278u)) { goto SkipToL10; }
                if (Recomp.TakePendingResume(36177292u)) { goto SkipToL11; }
                if (Recomp.TakePendingResume(36177302u)) { goto SkipToL12; }
                if (Recomp.TakePendingResume(36177304u)) { goto SkipToL13; }
                if (Recomp.TakePendingResume(36177310u)) { goto SkipToL14; }
                if (Recomp.TakePendingResume(36177318u)) { goto SkipToL15; }
                if (Recomp.TakePendingResume(36177322u)) { goto SkipToL16; }
                if (Recomp.TakePendingResume(36177336u)) { goto SkipToL17; }
                if (Recomp.TakePendingResume(36177338u)) { goto SkipToL18; }
                if (Recomp.TakePendingResume(36177354u)) { goto SkipToL19; }
                if (Recomp.TakePendingResume(36177364u)) { goto SkipToL20; }
                if (Recomp.TakePendingResume(36177366u)) { goto SkipToL21; }
                if (Recomp.TakePendingResume(36177372u)) { goto SkipToL22; }
                if (Recomp.TakePendingResume(36177380u)) { goto SkipToL23; }
                if (Recomp.TakePendingResume(36177384u)) { goto SkipToL24; }
                if (Recomp.TakePendingResume(36177392u)) { goto SkipToL25; }
                if (Recomp.TakePendingResume(36177404u)) { goto SkipToL26; }
                if (Recomp.TakePendingResume(36177410u)) { goto SkipToL27; }
            }

            // Charges fetch cycles for the entry block's instructions, spread over three
            // consecutive 32-byte address ranges, before the block runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(36176928u,12,true)
                              + CPUTiming.FetchCycles(36176960u,16,true)
                              + CPUTiming.FetchCycles(36176992u,10,true);
            Recomp.NoteBlock(ctx,36176936u);
            // Within this method, pending events are serviced only here and at the loop head L0,
            // not between the later blocks.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx,36176936u); }
            uint tmpSP = ctx.R13;
            // Emulates PUSH {R4–R7, LR}: five words below SP, lowest register at the lowest
            // address, which the epilogue reads back in the same order from SP+52.
            uint tmpR13 = ctx.R13 - 20u;
            Memory.Write32(tmpR13,ctx.R4);
            Memory.Write32(tmpR13 + 4u,ctx.R5);
            Memory.Write32(tmpR13 + 8u,ctx.R6);
            Memory.Write32(tmpR13 + 12u,ctx.R7);
            Memory.Write32(tmpR13 + 16u,ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpR13,5,true);
            ctx.R13 = tmpSP - 20u;
            // Reserves a 52-byte frame. Layout: [SP] = R0, [SP+4] = R1, [SP+8] = R2, [SP+12] = R3,
            // [SP+16] = R3<<12, [SP+20] = R2<<12, [SP+24] = R0+392, SP+28..40 = field constants.
            // The caller's stack arguments sit at SP+72 and SP+76 (52 + 20 bytes).
            ctx.R13 -= 52u;
            Memory.Write32(ctx.R13,ctx.R0);
            // Both stack arguments are read and written back in place; SP+72 then serves as the
            // loop's running value and SP+76 as a table base.
            ctx.R0 = Loads.Word(ctx.R13 + 72u);
            // R7 = 22<<4 = 352, so R4 below is the first argument plus 352; R7 is later reduced to
            // 292.
            ctx.R7 = 22u;
            Memory.Write32(ctx.R13 + 72u,ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 76u);
            ctx.R7 <<= 4;
            Memory.Write32(ctx.R13 + 76u,ctx.R0);
            ctx.R0 = ctx.R2;
            // Scaled copies used by the conversions; for example R2 = 3 stores 12288. The raw R2
            // and R3 at SP+8 and SP+12 pick each conversion's branch by sign.
            ctx.R0 <<= 12;
            Memory.Write32(ctx.R13 + 20u,ctx.R0);
            ctx.R0 = ctx.R3;
            ctx.R0 <<= 12;
            Memory.Write32(ctx.R13 + 16u,ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R13 + 4u,ctx.R1);
            ctx.R4 = ctx.R0 + ctx.R7;
            ctx.R0 = ctx.R4;
            // SP+24 ends up holding R4+40, the address whose value is adjusted by ±786432 after
            // the second conversion.
            Memory.Write32(ctx.R13 + 24u,ctx.R0);
            ctx.R0 += 40u;
            Memory.Write32(ctx.R13 + 24u,ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36177416u);
            // Constants for the second packed word: 0xFFFF0000>>16 = 0xFFFF at SP+40, 7<<23 =
            // 0x03800000 at SP+36, 7<<26 = 0x1C000000 at SP+32 and 1<<29 = 0x20000000 at SP+28.
            ctx.R0 = 4294901760u;
            Memory.Write32(ctx.R13 + 8u,ctx.R2);
            ctx.R0 >>= 16;
            Memory.Write32(ctx.R13 + 40u,ctx.R0);
            ctx.R0 = 7u;
            ctx.R0 <<= 23;
            Memory.Write32(ctx.R13 + 36u,ctx.R0);
            ctx.R0 = 7u;
            ctx.R0 <<= 26;
            Memory.Write32(ctx.R13 + 32u,ctx.R0);
            ctx.R0 = 1u;
            ctx.R0 <<= 29;
            Memory.Write32(ctx.R13 + 12u,ctx.R3);
            // R6 counts completed passes from zero; the first value of each pass is reduced by 8
            // per completed pass.
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13 + 28u,ctx.R0);
            // SUBS R7, #60 gives R7 = 352 - 60 = 292, the byte offset added to every table lookup.
            // This depends on R7, like R4 and R6, surviving the helper calls, which the ARM
            // calling convention keeps for callee-saved registers.
            uint cmpA = ctx.R7;
            uint cmpB = 60u;
            uint cmpR = cmpA - cmpB;
            ctx.C = cmpA >= cmpB;
            ctx.V = ((cmpA ^ cmpB) & (cmpA ^ cmpR)) >> 31 != 0;
            ctx.R7 = cmpR;
            // Loop head, reached from the prologue, from the back edge at the end of each pass, or
            // from a resume at this address.
            SkipToL0:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176992u,4,true);
            Recomp.NoteBlock(ctx,36177012u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx,36177012u); }
            // The running value and 10 are passed to FUN_020185E8. Its R1 result becomes the table
            // index below, and its R0 result is overwritten before use on this path.
            ctx.R0 = Loads.Word(ctx.R13 + 72u);
            uint logTmp = 10u;
            ctx.N = (int)logTmp < 0;
            ctx.Z = logTmp == 0u;
            ctx.R1 = logTmp;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u,false);
            // LR is the return address with bit 0 set, marking a Thumb return.
            ctx.R14 = 36177021u;
            { Recomp.PushActiveCall(36177020u);
            Funcs.FUN_020185E8(ctx);
            // If an unwind is in progress and cannot resume at this return address, the method
            // returns at once without running its epilogue.
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177020u)) { return; } };
            SkipToL1:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176992u,2,true)
                              + CPUTiming.FetchCycles(36177024u,15,true);
            // Entry address = [SP+76] + index*4 + 292; for example, index 3 reads the word at
            // base+304.
            ctx.R0 = Loads.Word(ctx.R13 + 76u);
            ctx.R1 <<= 2;
            ctx.R0 += ctx.R1;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R7);
            // The word at first argument+156 points to a pointer; the entry is stored at offset 8
            // of the object that second pointer reaches.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 += 156u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R0 + 8u,ctx.R1);
            // Re-reads the same object into R1 and the stored entry into R12. A zero entry skips
            // all block setup and goes straight to the conversions at L4.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 += 156u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 8u);
            ctx.R12 = ctx.R0;
            uint tmpAS = ctx.R0;
            ctx.Z = tmpAS == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177232u,true);
                goto SkipToL4;
            }
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(36177024u,1,true)
                                  + CPUTiming.FetchCycles(36177056u,16,true)
                                  + CPUTiming.FetchCycles(36177088u,16,true)
                                  + CPUTiming.FetchCycles(36177120u,16,true)
                                  + CPUTiming.FetchCycles(36177152u,16,true)
                                  + CPUTiming.FetchCycles(36177184u,14,true);
            // R1 becomes the block at object+4 and R0 the descriptor at entry+28. Its halfwords at
            // +4 and +6 are packed into the block's word at +20, keeping the word's top 16 bits
            // and replacing the low 16 with the halfword at +4.
            ctx.R1 = Loads.Word(ctx.R1 + 4u);
            ctx.R0 = ctx.R12;
            ctx.R0 = Loads.Word(ctx.R0 + 28u);
            ctx.R3 = Loads.Word(ctx.R1 + 20u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36177416u);
            ctx.R2 = 4294901760u;
            ctx.R3 &= ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R0 + 4u);
            ctx.R3 |= ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36177420u);
            // Mask 0xFF8FFFFF clears bits 20–22. Bits 3–5 of the halfword at descriptor+6 are
            // isolated by <<26 >>29 and placed there by <<29 >>9; for example, halfword 0x0018
            // gives field 3, OR-ed in as 0x00300000.
            ctx.R2 = 4287627263u;
            ctx.R2 &= ctx.R3;
            ctx.R3 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R5 = ctx.R3 << 26;
            ctx.R5 >>= 29;
            ctx.R5 <<= 29;
            ctx.R5 >>= 9;
            ctx.R5 |= ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36177424u);
            // Mask 0xFC7FFFFF clears bits 23–25, filled from halfword bits 6–8 (<<23 >>29, then
            // <<29 >>6).
            ctx.R2 = 4236247039u;
            ctx.R2 &= ctx.R5;
            ctx.R5 = ctx.R3 << 23;
            ctx.R5 >>= 29;
            ctx.R5 <<= 29;
            ctx.R5 >>= 6;
            ctx.R5 |= ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36177428u);
            // Mask 0xE3FFFFFF clears bits 26–28, filled from halfword bits 0–2. R3<<22 starts
            // isolating halfword bit 9.
            ctx.R2 = 3825205247u;
            ctx.R2 &= ctx.R5;
            ctx.R5 = ctx.R3 << 29;
            ctx.R5 >>= 29;
            ctx.R5 <<= 29;
            ctx.R5 >>= 3;
            ctx.R3 <<= 22;
            ctx.R5 |= ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36177432u);
            // Mask 0xDFFFFFFF clears bit 29, which is then set from halfword bit 9 (<<22 >>31,
            // then <<31 >>2).
            ctx.R2 = 3758096383u;
            ctx.R3 >>= 31;
            ctx.R3 <<= 31;
            ctx.R2 &= ctx.R5;
            ctx.R3 >>= 2;
            ctx.R2 |= ctx.R3;
            Memory.Write32(ctx.R1 + 20u,ctx.R2);
            // Second packed word at block+24: the low 16 bits are forced to 0xFFFF, fields 20–22,
            // 23–25 and 26–28 each become 7, and bit 29 is set. Bits 16–19 and 30–31 keep their
            // old values.
            ctx.R3 = Loads.Word(ctx.R1 + 24u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36177416u);
            ctx.R2 = 4294901760u;
            ctx.R3 &= ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 40u);
            ctx.R3 |= ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36177420u);
            ctx.R2 = 4287627263u;
            ctx.R3 &= ctx.R2;
            ctx.R2 = 7u;
            ctx.R2 <<= 20;
            ctx.R3 |= ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36177424u);
            ctx.R2 = 4236247039u;
            ctx.R3 &= ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 36u);
            ctx.R3 |= ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36177428u);
            ctx.R2 = 3825205247u;
            ctx.R3 &= ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 32u);
            ctx.R3 |= ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 28u);
            ctx.R2 |= ctx.R3;
            Memory.Write32(ctx.R1 + 24u,ctx.R2);
            // Halfword at block+32 = 8 << (bits 3–5 of the descriptor halfword); for example,
            // field 2 gives 32. The count is at most 7, so the result, at most 1024, fits in 16
            // bits.
            ctx.R2 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R2 <<= 26;
            ctx.C = (ctx.R2 & (1u << 28)) != 0;
            ctx.R3 = ctx.R2 >> 29;
            ctx.R2 = 8u;
            ctx.R2 = Shifter.LSL(ctx.R2,ctx.R3 & 255u);
            Memory.Write16(ctx.R1 + 32u,(ushort)ctx.R2);
            // Same shift for bits 6–8, stored at block+34. R0 is overwritten here, so the
            // descriptor is no longer held after this line.
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R0 <<= 23;
            ctx.C = (ctx.R0 & (1u << 28)) != 0;
            ctx.R2 = ctx.R0 >> 29;
            ctx.R0 = 8u;
            ctx.R0 = Shifter.LSL(ctx.R0,ctx.R2 & 255u);
            Memory.Write16(ctx.R1 + 34u,(ushort)ctx.R0);
            // Both block words at +36 and +40 are set to 4096 (1<<12).
            ctx.R0 = 1u;
            ctx.R0 <<= 12;
            Memory.Write32(ctx.R1 + 36u,ctx.R0);
            Memory.Write32(ctx.R1 + 40u,ctx.R0);
            ctx.R0 = ctx.R12;
            // Second descriptor at entry+32; when it is null, the halfword at block+28 is left
            // unchanged.
            ctx.R0 = Loads.Word(ctx.R0 + 32u);
            uint tmpBB = ctx.R0;
            ctx.Z = tmpBB == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177232u,true);
                goto SkipToL4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36177184u,2,true)
                              + CPUTiming.FetchCycles(36177216u,2,true);
            // Bit 13 of its halfword at +4 selects the form. Clear keeps the low 13 bits (<<19
            // >>19); set doubles them (<<19 >>18). For example, 0x0005 stores 5 and 0x2005 stores
            // 10.
            ctx.R0 = Loads.Halfword(ctx.R0 + 4u);
            ctx.R2 = ctx.R0 << 18;
            ctx.R2 = ctx.R2 >> 31;
            ctx.Z = ctx.R2 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177226u,true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(36177216u,3,true);
                ctx.R0 <<= 19;
                ctx.R0 >>= 18;
                Scheduler.Cycles += CPUTiming.JumpCycles(36177230u,true);
                goto SkipToL3;
            }
            SkipToL2:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177216u,2,true);
            ctx.R0 <<= 19;
            ctx.R0 >>= 19;
            SkipToL3:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177216u,1,true);
            // Only the low 16 bits of R0 are written.
            Memory.Write16(ctx.R1 + 28u,(ushort)ctx.R0);
            SkipToL4:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177216u,5,true);
            // First value for this pass: R1 minus 8 per completed pass; for example, R1 = 40 with
            // R6 = 2 gives 24. A result of zero or below takes the L7 path.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = ctx.R6 << 3;
            ctx.R0 -= ctx.R1;
            uint cmpC = ctx.R0;
            uint cmpD = 0u;
            uint cmpT = cmpC - cmpD;
            ctx.N = (int)cmpT < 0;
            ctx.Z = cmpT == 0u;
            ctx.V = ((cmpC ^ cmpD) & (cmpC ^ cmpT)) >> 31 != 0;
            // Signed "<= 0" test: Z set, or N differing from V after comparing with 0.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177260u,true);
                goto SkipToL7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36177216u,3,true);
            // The value is multiplied by 4096 before FUN_020182C8. The positive path then passes
            // (0x3F000000, result) to FUN_02018F44; the other path passes (result, 0x3F000000) to
            // FUN_02019174.
            uint shiftA = ctx.R0 << 12;
            ctx.N = (int)shiftA < 0;
            ctx.Z = shiftA == 0u;
            ctx.C = (ctx.R0 & (1u << 20)) != 0;
            ctx.R0 = shiftA;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u,false);
            ctx.R14 = 36177249u;
            { Recomp.PushActiveCall(36177248u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177248u)) { return; } };
            SkipToL5:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177248u,5,true);
            uint cmpE = ctx.R0;
            uint cmpF = 0u;
            // R1 = R0 + 0 moves the helper's result into the second argument slot.
            uint cmpU = cmpE + cmpF;
            ctx.V = ((cmpE ^ cmpU) & (cmpF ^ cmpU)) >> 31 != 0;
            ctx.R1 = cmpU;
            ctx.R0 = 63u;
            ctx.R0 <<= 24;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = (ctx.R0 & (1u << 8)) != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u,false);
            ctx.R14 = 36177259u;
            { Recomp.PushActiveCall(36177258u);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177258u)) { return; } };
            SkipToL6:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177248u,1,true);
            // Skips the non-positive path and joins it at the shared FUN_020189D8 call.
            Scheduler.Cycles += CPUTiming.JumpCycles(36177274u,true);
            goto SkipToL9;
            SkipToL7:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177248u,3,true);
            uint shiftB = ctx.R0 << 12;
            ctx.N = (int)shiftB < 0;
            ctx.Z = shiftB == 0u;
            ctx.C = (ctx.R0 & (1u << 20)) != 0;
            ctx.R0 = shiftB;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u,false);
            ctx.R14 = 36177267u;
            { Recomp.PushActiveCall(36177266u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177266u)) { return; } };
            SkipToL8:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177248u,4,true);
            ctx.R1 = 63u;
            ctx.R1 <<= 24;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = (ctx.R1 & (1u << 8)) != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u,false);
            ctx.R14 = 36177275u;
            { Recomp.PushActiveCall(36177274u);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177274u)) { return; } };
            SkipToL9:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177248u,2,true);
            // FUN_020189D8 receives whatever R0 and R1 the previous helper left.
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u,false);
            ctx.R14 = 36177279u;
            { Recomp.PushActiveCall(36177278u);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177278u)) { return; } };
            SkipToL10:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177248u,1,true) + CPUTiming.FetchCycles(36177280u,3,true);
            // The first conversion's result goes to R4+36.
            Memory.Write32(ctx.R4 + 36u,ctx.R0);
            // The second value comes from R2. Its sign chooses the path, while the scaled copy at
            // SP+20 is what gets converted.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            uint cmpG = ctx.R0;
            uint cmpH = 0u;
            uint cmpV = cmpG - cmpH;
            ctx.N = (int)cmpV < 0;
            ctx.Z = cmpV == 0u;
            ctx.C = cmpG >= cmpH;
            ctx.V = ((cmpG ^ cmpH) & (cmpG ^ cmpV)) >> 31 != 0;
            // Signed "<= 0" test on the original R2.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177304u,true);
                goto SkipToL13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36177280u,3,true);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u,false);
            ctx.R14 = 36177293u;
            { Recomp.PushActiveCall(36177292u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177292u)) { return; } };
            SkipToL11:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177280u,5,true);
            uint cmpI = ctx.R0;
            uint cmpJ = 0u;
            uint cmpW = cmpI + cmpJ;
            ctx.V = ((cmpI ^ cmpW) & (cmpJ ^ cmpW)) >> 31 != 0;
            ctx.R1 = cmpW;
            ctx.R0 = 63u;
            ctx.R0 <<= 24;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = (ctx.R0 & (1u << 8)) != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u,false);
            ctx.R14 = 36177303u;
            { Recomp.PushActiveCall(36177302u);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177302u)) { return; } };
            SkipToL12:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177280u,1,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36177318u,true);
            goto SkipToL15;
            SkipToL13:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177280u,3,true);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u,false);
            ctx.R14 = 36177311u;
            { Recomp.PushActiveCall(36177310u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177310u)) { return; } };
            SkipToL14:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177280u,1,true) + CPUTiming.FetchCycles(36177312u,3,true);
            ctx.R1 = 63u;
            ctx.R1 <<= 24;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = (ctx.R1 & (1u << 8)) != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u,false);
            ctx.R14 = 36177319u;
            { Recomp.PushActiveCall(36177318u);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177318u)) { return; } };
            SkipToL15:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177312u,2,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u,false);
            ctx.R14 = 36177323u;
            { Recomp.PushActiveCall(36177322u);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177322u)) { return; } };
            SkipToL16:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177312u,5,true);
            ctx.R1 = 3u;
            ctx.R1 <<= 18;
            // The result is first written to R4+40, then compared with 786432 (3<<18).
            Memory.Write32(ctx.R4 + 40u,ctx.R0);
            uint cmpK = ctx.R0;
            uint cmpL = ctx.R1;
            uint cmpX = cmpK - cmpL;
            ctx.N = (int)cmpX < 0;
            ctx.Z = cmpX == 0u;
            ctx.V = ((cmpK ^ cmpL) & (cmpK ^ cmpX)) >> 31 != 0;
            // At or below 786432 the constant is added, above it subtracted. For example, 500000
            // becomes 1286432 and 1000000 becomes 213568.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177336u,true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(36177312u,2,true);
                ctx.R1 = ctx.R0 - ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(36177338u,true);
                goto SkipToL18;
            }
            SkipToL17:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177312u,1,true);
            ctx.R1 = ctx.R0 + ctx.R1;
            SkipToL18:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177312u,3,true) + CPUTiming.FetchCycles(36177344u,2,true);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            // Writes through the address in SP+24, which is R4+40, so the adjusted value replaces
            // the one stored above.
            Memory.Write32(ctx.R0,ctx.R1);
            // The third value comes from R3, by the same sign test and scaled copy at SP+16; its
            // result goes to R4+44.
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            uint cmpM = ctx.R0;
            uint cmpN = 0u;
            uint cmpY = cmpM - cmpN;
            ctx.N = (int)cmpY < 0;
            ctx.Z = cmpY == 0u;
            ctx.C = cmpM >= cmpN;
            ctx.V = ((cmpM ^ cmpN) & (cmpM ^ cmpY)) >> 31 != 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177366u,true);
                goto SkipToL21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36177344u,3,true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u,false);
            ctx.R14 = 36177355u;
            { Recomp.PushActiveCall(36177354u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177354u)) { return; } };
            SkipToL19:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177344u,5,true);
            uint cmpO = ctx.R0;
            uint cmpP = 0u;
            uint cmpZ = cmpO + cmpP;
            ctx.V = ((cmpO ^ cmpZ) & (cmpP ^ cmpZ)) >> 31 != 0;
            ctx.R1 = cmpZ;
            ctx.R0 = 63u;
            ctx.R0 <<= 24;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = (ctx.R0 & (1u << 8)) != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u,false);
            ctx.R14 = 36177365u;
            { Recomp.PushActiveCall(36177364u);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177364u)) { return; } };
            SkipToL20:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177344u,1,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36177380u,true);
            goto SkipToL23;
            SkipToL21:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177344u,3,true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u,false);
            ctx.R14 = 36177373u;
            { Recomp.PushActiveCall(36177372u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177372u)) { return; } };
            SkipToL22:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177344u,2,true) + CPUTiming.FetchCycles(36177376u,2,true);
            ctx.R1 = 63u;
            ctx.R1 <<= 24;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = (ctx.R1 & (1u << 8)) != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u,false);
            ctx.R14 = 36177381u;
            { Recomp.PushActiveCall(36177380u);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177380u)) { return; } };
            SkipToL23:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177376u,2,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u,false);
            ctx.R14 = 36177385u;
            { Recomp.PushActiveCall(36177384u);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177384u)) { return; } };
            SkipToL24:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177376u,4,true);
            Memory.Write32(ctx.R4 + 44u,ctx.R0);
            // FUN_020308E4 gets the first argument once per pass, after all three slots for that
            // pass are filled.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(33753316u,true);
            ctx.R14 = 36177393u;
            { Recomp.PushActiveCall(36177392u);
            Funcs.FUN_020308E4(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177392u)) { return; } };
            SkipToL25:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177376u,3,true);
            // Loop test: a running value below 10 ends the loop, and because the test is signed,
            // negative values end it too.
            ctx.R0 = Loads.Word(ctx.R13 + 72u);
            uint cmpQ = ctx.R0;
            uint cmpS = 10u;
            uint cmpAB = cmpQ - cmpS;
            ctx.N = (int)cmpAB < 0;
            ctx.Z = cmpAB == 0u;
            ctx.C = cmpQ >= cmpS;
            ctx.V = ((cmpQ ^ cmpS) & (cmpQ ^ cmpAB)) >> 31 != 0;
            // N differing from V means signed less-than.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177410u,true);
                goto SkipToL27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36177376u,3,true);
            // Otherwise the value is passed with 10 to FUN_020185E8, and its R0 result replaces
            // the running value. The body therefore always runs at least once; a starting value of
            // 7 gives exactly one pass.
            uint logU = 10u;
            ctx.N = (int)logU < 0;
            ctx.Z = logU == 0u;
            ctx.R1 = logU;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u,false);
            ctx.R14 = 36177405u;
            { Recomp.PushActiveCall(36177404u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177404u)) { return; } };
            SkipToL26:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177376u,2,true)
                              + CPUTiming.FetchCycles(36177408u,1,true);
            Memory.Write32(ctx.R13 + 72u,ctx.R0);
            // R6 advances, which moves the next pass's first value down by 8.
            uint tmpAU = ctx.R6;
            uint tmpBR = 1u;
            uint tmpCP = tmpAU + tmpBR;
            ctx.C = tmpCP < tmpAU;
            ctx.V = ((tmpAU ^ tmpCP) & (tmpBR ^ tmpCP)) >> 31 != 0;
            ctx.R6 = tmpCP;
            Scheduler.Cycles += CPUTiming.JumpCycles(36177012u,true);
            goto SkipToL0;
            SkipToL27:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36177408u,2,true);
            // Releases the 52-byte frame and emulates POP {R4–R7, PC}, leaving R13 at the value it
            // had on entry.
            ctx.R13 += 52u;
            uint tmpDB = ctx.R13;
            uint ptrDB = tmpDB;
            ctx.R4 = Memory.Read32(ptrDB);
            ctx.R5 = Memory.Read32(ptrDB + 4u);
            ctx.R6 = Memory.Read32(ptrDB + 8u);
            ctx.R7 = Memory.Read32(ptrDB + 12u);
            uint popPCDB = Memory.Read32(ptrDB + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptrDB,5,false);
            ctx.R13 = tmpDB + 20u;
            // Bit 0 of the popped PC selects Thumb timing for the jump and, at L28, the CPSR T
            // bit.
            Scheduler.Cycles += CPUTiming.JumpCycles(popPCDB,(popPCDB & 1u) != 0);
            uint swBase = tmpPC;
            // A popped PC equal to the entry return address is the ordinary return and goes
            // straight to L28.
            if ((popPCDB & ~1u) == swBase) { goto SkipToL28; }
            // Any other target that matches one of this body's branch targets re-enters at that
            // label.
            switch (popPCDB & ~1u) {
                case 36177012u: goto SkipToL0;
                case 36177226u: goto SkipToL2;
                case 36177230u: goto SkipToL3;
                case 36177232u: goto SkipToL4;
                case 36177260u: goto SkipToL7;
                case 36177274u: goto SkipToL9;
                case 36177304u: goto SkipToL13;
                case 36177318u: goto SkipToL15;
                case 36177336u: goto SkipToL17;
                case 36177338u: goto SkipToL18;
                case 36177366u: goto SkipToL21;
                case 36177380u: goto SkipToL23;
                case 36177410u: goto SkipToL27;
                default: {
                    // Addresses from 36176938 up to, but not including, 36176938+498 are inside
                    // the body but have no label, and raise JumpError; the unsigned subtraction
                    // wraps lower addresses to large values, so they fail this test. Addresses
                    // outside the range run as an indirect jump followed by TailJump with the
                    // saved LR and the entry return address.
                    if ((popPCDB & ~1u) - 36176938u < 498u) {
                        throw Recomp.JumpError("OV2_FUN_02280428",36177412u,popPCDB);
                    }
                    uint tmpDC = ctx.R14;
                    Recomp.IndirectJump(ctx,popPCDB);
                    Recomp.TailJump(ctx,tmpDC,swBase);
                } break;
            }
            SkipToL28:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popPCDB & 1u) << 5),0xFF);
        }
    }
}
