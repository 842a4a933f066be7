/*
 * Emulates an ARM9 Thumb routine over a RecompContext register file, with emulated memory reached
 * through Word, Halfword, Read8 and Write32. It takes a base pointer in R0 and pointers in R1, R2
 * and R3. For each of the count entries named by the R1 record, it finds an object through the R0
 * table, ORs a computed value into that object's word at +0x14, and stores two values at +0x24 and
 * +0x28. Scheduler.Cycles is charged per executed block, and pending events are handled at entry
 * and at each loop head. The pending-resume checks let a later call re-enter at a saved label
 * after an unwind.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads a halfword offset at R1+0, an entry count at R1+2 and a flag byte at R1+3, plus
        /// two words at R3 and R3+4. On return R3 to R7 and R13 hold their entry values, while R0
        /// to R2 do not.
        /// </summary>
        public static void FUN_0201C42C(RecompContext ctx)
        {
            NoteEntry(0x0201C42Cu);
            // The caller's return address with the Thumb bit cleared, compared later against the
            // popped LR to tell a normal return from an internal jump.
            uint entryReturn = ctx.R14 & ~1u;
            // When an unwind is being resumed, each TakePendingResume call checks one label
            // address and jumps into the body, skipping the prologue and its cycle charges.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0201C454u)) goto L_0201C454;
                if (TakePendingResume(0x0201C456u)) goto L_0201C456;
                if (TakePendingResume(0x0201C472u)) goto L_0201C472;
                if (TakePendingResume(0x0201C492u)) goto L_0201C492;
                if (TakePendingResume(0x0201C494u)) goto L_0201C494;
                if (TakePendingResume(0x0201C49Eu)) goto L_0201C49E;
                if (TakePendingResume(0x0201C4A0u)) goto L_0201C4A0;
                if (TakePendingResume(0x0201C4CCu)) goto L_0201C4CC;
                if (TakePendingResume(0x0201C4CEu)) goto L_0201C4CE;
                if (TakePendingResume(0x0201C4D2u)) goto L_0201C4D2;
                if (TakePendingResume(0x0201C4E4u)) goto L_0201C4E4;
                if (TakePendingResume(0x0201C4E6u)) goto L_0201C4E6;
                if (TakePendingResume(0x0201C4EAu)) goto L_0201C4EA;
                if (TakePendingResume(0x0201C4F6u)) goto L_0201C4F6;
            }
            Scheduler.Cycles += FetchCycles(0x0201C420u, 10, true) + FetchCycles(0x0201C440u, 8, true);
            NoteBlock(ctx, 0x0201C42Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0201C42Cu);
            // Pushes R3 to R7 and LR below SP in ascending order; the epilogue reads the frame
            // back at the same offsets.
            uint sp = ctx.R13;
            uint frame = sp - 0x18u;
            Write32(frame + 0x00, ctx.R3);
            Write32(frame + 0x04, ctx.R4);
            Write32(frame + 0x08, ctx.R5);
            Write32(frame + 0x0C, ctx.R6);
            Write32(frame + 0x10, ctx.R7);
            Write32(frame + 0x14, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(frame, 6, true);
            // The first 24 bytes cover the push frame and the second 24 hold locals: [sp+0] R1,
            // [sp+4] R3, [sp+8] masked value, [sp+0xC] shifted field, [sp+0x10] entry-index base,
            // [sp+0x14] mask.
            ctx.R13 = sp - 24u;
            ctx.R13 = ctx.R13 - 24u;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R0 = Halfword(ctx.R0 + 0x0);
            Write32((uint)(ctx.R13 + 0x0), ( uint)ctx.R1);
            Write32((uint)(ctx.R13 + 0x4), ( uint)ctx.R3);
            // Entry indices live at R0 plus the halfword at R1+0, so [sp+0x10] is the base for the
            // per-entry byte reads.
            ctx.R0 = (uint)(ctx.R5 + ctx.R0); /* ADD */;
            Write32((uint)(ctx.R13 + 0x10), ( uint)ctx.R0);
            ctx.R0 = ( uint)ctx.R3;
            ctx.R1 = Word(ctx.R0 + 0x0);
            ctx.R0 = 0x07;
            ctx.R0 <<= 26;
            // Keeps bits 26 to 28 of the word at R3. If they equal 5, the source is the word at
            // R2+0x18; otherwise it is the word at R2+0x8.
            ctx.R1 &= ctx.R0;
            ctx.R0 = 0x05;
            ctx.R0 <<= 26;
            var typeDiff = ctx.R1 - ctx.R0; ctx.Z = typeDiff == 0; /* CMP */;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0201C454u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x0201C440u, 2, true);
                ctx.R0 = Word(ctx.R2 + 0x8);
                Scheduler.Cycles += JumpCycles(0x0201C456u, true);
                goto L_0201C456;
            }
            L_0201C454:
            Scheduler.Cycles += FetchCycles(0x0201C440u, 1, true);
            ctx.R0 = Word(ctx.R2 + 0x18);
            L_0201C456:
            Scheduler.Cycles += FetchCycles(0x0201C440u, 5, true) + FetchCycles(0x0201C460u, 5, true);
            // The left-then-right shift keeps only the low 16 bits, zero-extended, before the
            // 0x1FFFFFFF mask and the store to [sp+8].
            ctx.R0 <<= 16;
            ctx.R1 = ctx.R0 >> 16; /* LSR */
            Scheduler.Cycles += ReadWordCycles(0x0201C508u);
            ctx.R0 = 0x1FFFFFFF;
            ctx.R0 &= ctx.R1;
            Write32((uint)(ctx.R13 + 0x8), ( uint)ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x0);
            ctx.R6 = 0;
            ctx.R0 = Read8(ctx.R0 + 0x2);
            uint count = ctx.R0;
            var zero = 0x00000000u;
            // An unsigned compare with zero always sets C, so the loop is skipped only when the
            // count byte is zero.
            var countDiff = count - zero; ctx.Z = countDiff == 0; ctx.C = count >= zero; ctx.V = (int)((count ^ zero) & (count ^ countDiff)) < 0; /* CMP */;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0201C4F6u, true);
                goto L_0201C4F6;
            }
            Scheduler.Cycles += FetchCycles(0x0201C460u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x0201C50Cu);
            // 0x7FF << 11 masks bits 11 to 21. R7 is the table start at R5+4.
            ctx.R0 = 0x7FF;
            ctx.R7 = (uint)(ctx.R5 + 0x4);
            ctx.R0 <<= 11;
            Write32((uint)(ctx.R13 + 0x14), ( uint)ctx.R0);
            L_0201C472:
            Scheduler.Cycles += FetchCycles(0x0201C460u, 4, true);
            NoteBlock(ctx, 0x0201C472u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0201C472u);
            // Loop head with R6 as the entry position. R0 is the entry's index byte, and a zero
            // base pointer R5 yields a null object in R4.
            ctx.R0 = Word(ctx.R13 + 0x10);
            var baseAddr = ( uint)ctx.R5;
            ctx.Z = baseAddr == 0; /* CMP */
            ctx.R0 = Read8((uint)(ctx.R0 + ctx.R6)); /* LDRB */;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0201C49Eu, true);
                goto L_0201C49E;
            }
            Scheduler.Cycles += FetchCycles(0x0201C460u, 2, true);
            var tableAddr = ( uint)ctx.R7;
            ctx.Z = tableAddr == 0; /* CMP */
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0201C492u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x0201C460u, 1, true) + FetchCycles(0x0201C480u, 2, true);
                ctx.R1 = Read8((uint)(ctx.R5 + 0x5));
                uint index = ctx.R0;
                uint limit = ctx.R1;
                // An index at or above the byte at R5+5 is out of range and gives a null entry
                // address.
                ctx.C = index >= limit; /* CMP */;
                if (ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(0x0201C492u, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x0201C480u, 7, true);
                    // The entry address is R7 + off + 4 + stride*index, where off is the halfword
                    // at R5+0xA and stride is the halfword at R7+off. For example, off 8, stride
                    // 0x10 and index 3 give R5+0x40.
                    ctx.R1 = Halfword(ctx.R5 + 0xA);
                    ctx.R2 = (uint)(ctx.R7 + ctx.R1);
                    ctx.R1 = Halfword(ctx.R7 + ctx.R1);
                    ctx.R2 = (uint)(ctx.R2 + 0x4);
                    var offset = ctx.R1 * ctx.R0; unchecked { ctx.R0 = offset; }
                    ctx.R0 = (uint)(ctx.R2 + ctx.R0); /* ADD */;
                    Scheduler.Cycles += JumpCycles(0x0201C494u, true);
                    goto L_0201C494;
                }
            }
            L_0201C492:
            Scheduler.Cycles += FetchCycles(0x0201C480u, 1, true);
            // Null entry address, which also leads to R4 = 0 below.
            ctx.R0 = 0x00000000;
            L_0201C494:
            Scheduler.Cycles += FetchCycles(0x0201C480u, 2, true);
            var entryAddr = ( uint)ctx.R0;
            ctx.Z = entryAddr == 0; /* CMP */;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0201C49Eu, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x0201C480u, 3, true);
                // The entry word is an offset from R5, so the object is at R5 plus that word.
                ctx.R0 = Word(ctx.R0);
                ctx.R4 = (uint)(ctx.R5 + ctx.R0);
                Scheduler.Cycles += JumpCycles(0x0201C4A0u, true);
                goto L_0201C4A0;
            }
            L_0201C49E:
            Scheduler.Cycles += FetchCycles(0x0201C480u, 1, true);
            ctx.R4 = 0x00000000;
            L_0201C4A0:
            Scheduler.Cycles += FetchCycles(0x0201C4A0u, 16, true) + FetchCycles(0x0201C4C0u, 2, true);
            // ORs (word at the R3 pointer) + [sp+8] into the object's word at +0x14. Bits already
            // set there are kept.
            ctx.R1 = Word(ctx.R13 + 0x4);
            ctx.R0 = Word(ctx.R4 + 0x14);
            ctx.R2 = Word(ctx.R1 + 0x0);
            ctx.R1 = Word(ctx.R13 + 0x8);
            ctx.R1 = (uint)(ctx.R2 + ctx.R1); /* ADD */;
            ctx.R0 = ( uint)ctx.R0 | ( uint)ctx.R1;
            Write32((uint)(ctx.R4 + 0x14), ( uint)ctx.R0);
            // Splits the second R3 word: bits 0 to 10 stay in R0, and bits 11 to 21 are shifted
            // down to [sp+0xC] for the height pass.
            ctx.R0 = Word(ctx.R13 + 0x4);
            ctx.R2 = Word(ctx.R13 + 0x14);
            ctx.R1 = Word(ctx.R0 + 0x4);
            Scheduler.Cycles += ReadWordCycles(0x0201C50Cu);
            ctx.R0 = 0x7FF;
            ctx.R0 &= ctx.R1;
            ctx.R1 &= ctx.R2;
            ctx.R1 >>= 11;
            Write32((uint)(ctx.R13 + 0xC), ( uint)ctx.R1);
            ctx.R1 = Halfword(ctx.R4 + 0x20);
            var widthNew = ( uint)ctx.R0;
            var widthOld = ( uint)ctx.R1;
            // Equal values skip the call and store 1 << 12 = 0x1000 directly.
            var widthDiff = widthNew - widthOld; ctx.Z = widthDiff == 0; ctx.V = (int)((widthNew ^ widthOld) & (widthNew ^ widthDiff)) < 0; /* CMP */;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0201C4CEu, true);
                goto L_0201C4CE;
            }
            Scheduler.Cycles += FetchCycles(0x0201C4C0u, 4, true);
            // Both operands are passed shifted left by 12. The LSL flags set C from bit 20 of the
            // old value, the last bit shifted out.
            ctx.R0 = ctx.R0 << 12;
            uint widthShifted = ctx.R1 << 12;
            ctx.N = (int)widthShifted < 0; ctx.Z = widthShifted == 0; ctx.C = (ctx.R1 & 0x00100000u) != 0; /* LSL */;
            ctx.R1 = widthShifted;
            Scheduler.Cycles += 2;
            // The return address has bit 0 set to keep Thumb state. If an unwind cannot resume at
            // the label, the routine returns without running its epilogue.
            ctx.R14 = 0x0201C4CD;
            PushActiveCall(0x0201C4CC);
            RecompiledFuncs.ARM9.Funcs.FUN_01FF8F20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201C4CC)) return;
            L_0201C4CC:
            Scheduler.Cycles += FetchCycles(0x0201C4C0u, 1, true);
            Scheduler.Cycles += JumpCycles(0x0201C4D2u, true);
            goto L_0201C4D2;
            L_0201C4CE:
            Scheduler.Cycles += FetchCycles(0x0201C4C0u, 2, true);
            ctx.R0 = 0x00000001;
            ctx.R0 <<= 12;
            L_0201C4D2:
            Scheduler.Cycles += FetchCycles(0x0201C4C0u, 5, true);
            // The width result, either 0x1000 or the call's R0, is stored at +0x24.
            Write32((uint)(ctx.R4 + 0x24), ( uint)ctx.R0);
            ctx.R1 = Halfword(ctx.R4 + 0x22);
            ctx.R0 = Word(ctx.R13 + 0xC);
            var heightNew = ( uint)ctx.R0;
            var heightOld = ( uint)ctx.R1;
            // The same steps as the width pass: the bits 11 to 21 field is compared with the
            // halfword at +0x22, and the result goes to +0x28.
            var heightDiff = heightNew - heightOld; ctx.Z = heightDiff == 0; ctx.V = (int)((heightNew ^ heightOld) & (heightNew ^ heightDiff)) < 0; /* CMP */;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0201C4E6u, true);
                goto L_0201C4E6;
            }
            Scheduler.Cycles += FetchCycles(0x0201C4C0u, 2, true) + FetchCycles(0x0201C4E0u, 2, true);
            ctx.R0 = ctx.R0 << 12;
            uint heightShifted = ctx.R1 << 12;
            ctx.N = (int)heightShifted < 0; ctx.Z = heightShifted == 0; ctx.C = (ctx.R1 & 0x00100000u) != 0; /* LSL */;
            ctx.R1 = heightShifted;
            Scheduler.Cycles += 2;
            // The second call site has its own resume label, so an unwind can re-enter after
            // either call.
            ctx.R14 = 0x0201C4E5;
            PushActiveCall(0x0201C4E4);
            RecompiledFuncs.ARM9.Funcs.FUN_01FF8F20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201C4E4)) return;
            L_0201C4E4:
            Scheduler.Cycles += FetchCycles(0x0201C4E0u, 1, true);
            Scheduler.Cycles += JumpCycles(0x0201C4EAu, true);
            goto L_0201C4EA;
            L_0201C4E6:
            Scheduler.Cycles += FetchCycles(0x0201C4E0u, 2, true);
            ctx.R0 = 0x00000001;
            ctx.R0 <<= 12;
            L_0201C4EA:
            Scheduler.Cycles += FetchCycles(0x0201C4E0u, 6, true);
            Write32((uint)(ctx.R4 + 0x28), ( uint)ctx.R0);
            // The count is read again from the record on every iteration rather than cached, and
            // the loop runs while R6 < count.
            ctx.R0 = Word(ctx.R13 + 0x0);
            ctx.R6 = (uint)(ctx.R6 + 0x1);
            ctx.R0 = Read8(ctx.R0 + 0x2);
            var position = ( uint)ctx.R6;
            var total = ( uint)ctx.R0;
            var positionDiff = position - total; ctx.C = position >= total; ctx.V = (int)((position ^ total) & (position ^ positionDiff)) < 0; /* CMP */;
            if (!ctx.C)
            {
                Scheduler.Cycles += JumpCycles(0x0201C472u, true);
                goto L_0201C472;
            }
            L_0201C4F6:
            Scheduler.Cycles += 1 + FetchCycles(0x0201C4E0u, 5, true) + FetchCycles(0x0201C500u, 3, true);
            ctx.R0 = Word(ctx.R13 + 0x0);
            ctx.R1 = Read8(ctx.R0 + 0x3);
            ctx.R0 = 1;
            uint marked = ( uint)ctx.R1 | ( uint)ctx.R0;
            ctx.N = (int)marked < 0; ctx.Z = marked == 0;
            ctx.R1 = marked;
            ctx.R0 = Word(ctx.R13 + 0x0);
            Write8((uint)(ctx.R0 + 0x3), (byte)(ctx.R1));
            // Drops the 24 bytes of locals first, so popAddr points at the pushed R3 to R7 and LR.
            ctx.R13 = (uint)(ctx.R13 + 0x18); /* ADD */;
            uint popBase = ctx.R13;
            uint popAddr = popBase;
            ctx.R3 = Read32(popAddr);
            ctx.R4 = Read32(popAddr + 0x4);
            ctx.R5 = Read32(popAddr + 0x8);
            ctx.R6 = Read32(popAddr + 0xC);
            ctx.R7 = Read32(popAddr + 0x10);
            uint LR = Read32(popAddr + 0x14);
            Scheduler.Cycles -= SequentialSaving(popAddr, 6, false);
            ctx.R13 = (uint)(popBase + 0x18);
            Scheduler.Cycles += JumpCycles(LR, (LR & 0x1) != 0);
            // The normal exit: the popped LR matches the caller's return address.
            if ((LR & ~(uint)1) == entryReturn) goto L_Return;
            // A popped LR that names one of this routine's labels continues inside the body.
            switch (LR & ~(uint)1) {
            case 0x0201C454u: goto L_0201C454;
            case 0x0201C456u: goto L_0201C456;
            case 0x0201C472u: goto L_0201C472;
            case 0x0201C492u: goto L_0201C492;
            case 0x0201C494u: goto L_0201C494;
            case 0x0201C49Eu: goto L_0201C49E;
            case 0x0201C4A0u: goto L_0201C4A0;
            case 0x0201C4CEu: goto L_0201C4CE;
            case 0x0201C4D2u: goto L_0201C4D2;
            case 0x0201C4E6u: goto L_0201C4E6;
            case 0x0201C4EAu: goto L_0201C4EA;
            case 0x0201C4F6u: goto L_0201C4F6;
            }
            // Any other address inside this routine's range (0x0201C42E up to 0x0201C510) is not a
            // valid target and raises JumpError.
            if ((LR & ~(uint)1) - 0x0201C42Eu < 226) throw JumpError("FUN_0201C42C", 0x0201C504u, LR);
            // Targets outside the routine are dispatched by IndirectJump, and TailJump then uses
            // the saved R14 and entryReturn.
            uint savedLr = ctx.R14;
            IndirectJump(ctx, LR);
            TailJump(ctx, savedLr, entryReturn);
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped LR.
            L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((LR & 0x1) << 5), 0xFF);
        }
    }
}
