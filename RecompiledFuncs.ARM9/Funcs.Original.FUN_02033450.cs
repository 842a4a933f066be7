/*
 * Emulates one guest ARM9 routine on the shared register context and memory, charging its cost to
 * the scheduler's Cycles counter. It saves R3–R7 and LR to the guest stack and reads a pointer
 * from R0+8; when that pointer is null it only restores and returns. Otherwise it either zeroes
 * the word at +44 (when a halfword reached through +4 equals 1) or walks five bits of the halfword
 * at +38, calling FUN_0201C300 for each set bit and then zeroing it. Both paths then clear bit 0
 * and set bit 3 of the halfword at +36. If bit 0 of +38 is still set, the function stores 1 into a
 * halfword reached through +4. Numbered labels let a resume, or a return address that points
 * inside the routine, re-enter mid-body.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static unsafe partial class Original
    {
        public static void FUN_02033450(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(33764432);
            // Kept without bit 0 so the return at the end can be matched against it.
            var __original_lr = ctx.R14 & 0xFFFFFFFE;
            // A pending resume re-enters at the label whose guest address it names, skipping the
            // prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33764456)) goto L0;
                if (Recomp.TakePendingResume(33764462)) goto L1;
                if (Recomp.TakePendingResume(33764486)) goto L2;
                if (Recomp.TakePendingResume(33764496)) goto L3;
                if (Recomp.TakePendingResume(33764530)) goto L4;
            }
            Cycles += CPUTiming.FetchCycles(33764416, 4, true);
            Recomp.NoteBlock(ctx, 33764432);
            if (NextEvent <= Cycles)
                Recomp.HandleEvents(ctx, 33764432);
            // Pushes R3–R7 and LR as six words, 24 bytes below the old stack pointer, lowest
            // register at the lowest address.
            var temp_1 = ctx.R13;
            var temp_2 = temp_1 - 24;
            Write32(temp_2 + 0, ctx.R3);
            Write32(temp_2 + 4, ctx.R4);
            Write32(temp_2 + 8, ctx.R5);
            Write32(temp_2 + 12, ctx.R6);
            Write32(temp_2 + 16, ctx.R7);
            Write32(temp_2 + 20, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(temp_2, 6, true);
            ctx.R13 = temp_1 - 24;
            // R5 holds the object pointer for the whole body; it is restored from the stack before
            // returning.
            ctx.R5 = Loads.Word(ctx.R0 + 8);
            var temp_3 = ctx.R5;
            var temp_4 = 0u;
            var temp_5 = temp_3 - temp_4;
            ctx.N = (int)temp_5 < 0;
            ctx.Z = temp_5 == 0;
            ctx.C = temp_3 >= temp_4;
            ctx.V = ((int)((temp_3 ^ temp_4) & (temp_3 ^ temp_5))) < 0;
            // A null pointer skips all work and goes straight to the epilogue.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(33764530, true);
                goto L4;
            }
            Cycles += CPUTiming.FetchCycles(33764416, 4, true) + CPUTiming.FetchCycles(33764448, 1, true);
            ctx.R1 = Loads.Word(ctx.R5 + 4);
            Cycles += CPUTiming.ReadWordCycles(33764532);
            ctx.R0 = 414;
            // The offset 414 is added to the pointer loaded from R5+4, not to R5.
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
            var temp_6 = ctx.R0;
            var temp_7 = 1u;
            var temp_8 = temp_6 - temp_7;
            ctx.Z = temp_8 == 0;
            ctx.C = temp_6 >= temp_7;
            ctx.V = ((int)((temp_6 ^ temp_7) & (temp_6 ^ temp_8))) < 0;
            // Any value other than 1 takes the bit loop; exactly 1 zeroes the word at R5+44 and
            // skips the loop.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(33764456, true);
                goto L0;
            }
            Cycles += CPUTiming.FetchCycles(33764448, 3, true);
            ctx.R0 = 0;
            Write32(ctx.R5 + 44, ctx.R0);
            Cycles += CPUTiming.JumpCycles(33764496, true);
            goto L3;
        L0:
            Cycles += CPUTiming.FetchCycles(33764448, 3, true);
            // R4 counts from 0 to 4, R6 is the mask 1, and R7 is the offset 38 of the bit field.
            ctx.R4 = 0;
            ctx.R6 = 1;
            ctx.R7 = 38;
        L1:
            Cycles += 1 + CPUTiming.FetchCycles(33764448, 5, true);
            Recomp.NoteBlock(ctx, 33764462);
            if (NextEvent <= Cycles)
                Recomp.HandleEvents(ctx, 33764462);
            var temp_9 = ctx.R6;
            var temp_10 = 0u;
            var temp_11 = temp_9 + temp_10;
            ctx.C = temp_11 < temp_9;
            ctx.R0 = temp_11;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R7);
            // Shifting R6 by R4 gives the mask for bit R4, for example 1<<3 = 8 on the fourth
            // pass.
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 0xFF);
            var temp_12 = ctx.R0;
            var temp_13 = ctx.R1;
            var temp_14 = temp_12 & temp_13;
            ctx.Z = temp_14 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(33764486, true);
                goto L2;
            }
            Cycles += CPUTiming.FetchCycles(33764448, 4, true) + CPUTiming.FetchCycles(33764480, 3, true);
            // The second argument is the word at R5+16+4*R4, so each of the five bits has its own
            // word.
            ctx.R1 = Shifter.LSL(ctx.R4, 2);
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            ctx.R1 = ctx.R5 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            var temp_15 = ctx.R0;
            var temp_16 = 164u;
            var temp_17 = temp_15 + temp_16;
            ctx.N = (int)temp_17 < 0;
            ctx.Z = temp_17 == 0;
            ctx.C = temp_17 < temp_15;
            ctx.V = ((int)((temp_15 ^ temp_17) & (temp_16 ^ temp_17))) < 0;
            ctx.R0 = temp_17;
            Cycles += CPUTiming.JumpCycles(33669888, true);
            // The return address points at L2 with bit 0 set, so the callee returns to Thumb code.
            ctx.R14 = 33764487;
            Recomp.PushActiveCall(33764486);
            Funcs.FUN_0201C300(ctx);
            Recomp.PopActiveCall();
            // When the callee unwinds, this frame keeps running only if the resume point is L2;
            // otherwise it returns at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33764486)) return;
        L2:
            Cycles += CPUTiming.FetchCycles(33764480, 3, true);
            var temp_18 = ctx.R4;
            var temp_19 = 1u;
            var temp_20 = temp_18 + temp_19;
            ctx.C = temp_20 < temp_18;
            ctx.R4 = temp_20;
            var temp_21 = ctx.R4;
            var temp_22 = 5u;
            var temp_23 = temp_21 - temp_22;
            ctx.C = temp_21 >= temp_22;
            ctx.V = ((int)((temp_21 ^ temp_22) & (temp_21 ^ temp_23))) < 0;
            // Unsigned compare: R4 values 1–4 loop back, and 5 ends the loop.
            if (!ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(33764462, true);
                goto L1;
            }
            Cycles += CPUTiming.FetchCycles(33764480, 2, true);
            ctx.R0 = 0;
            // After the loop, the whole field at +38 is zeroed, so the bit-0 test at L3 fails on
            // this path.
            Write16(ctx.R5 + 38, (ushort)ctx.R0);
        L3:
            Cycles += CPUTiming.FetchCycles(33764480, 8, true) + CPUTiming.FetchCycles(33764512, 5, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 36);
            ctx.R0 = 1;
            ctx.R2 = 1;
            // Clears bit 0 of the halfword at +36; the halfword is read again before bit 3 is set.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Write16(ctx.R5 + 36, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R5 + 36);
            ctx.R0 = 8;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R5 + 36, (ushort)ctx.R0);
            ctx.R0 = 38;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            var temp_24 = ctx.R0;
            var temp_25 = ctx.R2;
            var temp_26 = temp_24 & temp_25;
            ctx.N = (int)temp_26 < 0;
            ctx.Z = temp_26 == 0;
            // Only the path that zeroed +44 can find bit 0 of +38 set and make the final store.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(33764530, true);
                goto L4;
            }
            Cycles += CPUTiming.FetchCycles(33764512, 4, true);
            ctx.R0 = 103;
            ctx.R1 = Loads.Word(ctx.R5 + 4);
            // 103<<2 is 412, so the 1 goes into the halfword just below the one at +414 read
            // earlier.
            var temp_27 = ctx.R0 << 2;
            ctx.N = (int)temp_27 < 0;
            ctx.Z = temp_27 == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = temp_27;
            Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2);
        L4:
            Cycles += 1 + CPUTiming.FetchCycles(33764512, 1, true);
            // Pops in the same order as the prologue; the saved LR becomes the jump target.
            var temp_28 = ctx.R13;
            var temp_29 = temp_28;
            ctx.R3 = Read32(temp_29);
            ctx.R4 = Read32(temp_29 + 4);
            ctx.R5 = Read32(temp_29 + 8);
            ctx.R6 = Read32(temp_29 + 12);
            ctx.R7 = Read32(temp_29 + 16);
            var temp_30 = Read32(temp_29 + 20);
            Cycles -= CPUTiming.SequentialSaving(temp_29, 6, false);
            ctx.R13 = temp_28 + 24;
            Cycles += CPUTiming.JumpCycles(temp_30, (temp_30 & 1) != 0);
            // The usual case returns to the caller's address and only updates the Thumb state bit.
            if ((temp_30 & ~1u) == __original_lr) goto L5;
            switch (temp_30 & ~1u)
            {
                case 33764456: goto L0;
                case 33764462: goto L1;
                case 33764486: goto L2;
                case 33764496: goto L3;
                case 33764530: goto L4;
                default:
                    // A target inside this routine's own range that matches no label is treated as
                    // an error rather than jumped to.
                    if ((temp_30 & ~1u) - 33764434 < 102) throw Recomp.JumpError("FUN_02033450", 33764530, temp_30);

                    var temp_31 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_30);
                    Recomp.TailJump(ctx, temp_31, __original_lr);
                    break;
            }
        // Sets the CPSR Thumb bit (bit 5) from bit 0 of the popped return address.
        L5:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)(temp_30 & 1)) << 5), 0xFF);
        }
    }
}
