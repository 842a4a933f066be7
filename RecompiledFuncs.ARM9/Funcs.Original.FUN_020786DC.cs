/*
 * Clears entries in several fixed-address tables, calls four helpers in a fixed order, then zeroes
 * one field in each of 32 records, all on behalf of an emulated Thumb routine. Every table entry
 * goes through the same steps: skip it if its first field is zero, otherwise call FUN_0203C8C0
 * with R0 pointing at a scratch buffer on the stack. If the byte at offset 8 of that buffer then
 * equals 5, the entry's leading bytes are zeroed. Each basic block adds its fetch cycles to
 * Scheduler.Cycles and runs pending events before it does its work. Every call site and loop head
 * is also a label, so an interrupted run can resume there through Recomp's pending-resume
 * mechanism.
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
        /// <summary>
        /// The method reads and writes guest registers and flags only through ctx, and guest memory
        /// only through Memory and Loads. On return, ctx holds the restored R3 to R7 and R13, along
        /// with whatever the helpers left in R0 to R2.
        /// </summary>
        public static void FUN_020786DC(RecompContext ctx)
        {
            // Records entry at the routine's own address before any resume handling, so this runs
            // on fresh and resumed entries alike.
            Recomp.NoteEntry(0x020786dcu);
            // Bit 0 of a return address marks Thumb state, so it is cleared for comparison. At
            // exit this value tells a normal return apart from a jump elsewhere.
            uint returnAddress = ctx.R14 & ~1u;
            // A resumed run jumps straight to the label whose address matches, skipping the
            // prologue. The stack frame and registers already in ctx must therefore be those of
            // the interrupted run. Each TakePendingResume call checks one candidate address, in
            // ascending order.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020786e6u))
                {
                    goto L_020786e6;
                }
                if (Recomp.TakePendingResume(0x020786f6u))
                {
                    goto L_020786f6;
                }
                if (Recomp.TakePendingResume(0x02078702u))
                {
                    goto L_02078702;
                }
                if (Recomp.TakePendingResume(0x0207870eu))
                {
                    goto L_0207870e;
                }
                if (Recomp.TakePendingResume(0x0207871eu))
                {
                    goto L_0207871e;
                }
                if (Recomp.TakePendingResume(0x0207872au))
                {
                    goto L_0207872a;
                }
                if (Recomp.TakePendingResume(0x02078736u))
                {
                    goto L_02078736;
                }
                if (Recomp.TakePendingResume(0x02078746u))
                {
                    goto L_02078746;
                }
                if (Recomp.TakePendingResume(0x02078752u))
                {
                    goto L_02078752;
                }
                if (Recomp.TakePendingResume(0x0207875eu))
                {
                    goto L_0207875e;
                }
                if (Recomp.TakePendingResume(0x0207876eu))
                {
                    goto L_0207876e;
                }
                if (Recomp.TakePendingResume(0x0207877au))
                {
                    goto L_0207877a;
                }
                if (Recomp.TakePendingResume(0x02078784u))
                {
                    goto L_02078784;
                }
                if (Recomp.TakePendingResume(0x02078790u))
                {
                    goto L_02078790;
                }
                if (Recomp.TakePendingResume(0x020787a0u))
                {
                    goto L_020787a0;
                }
                if (Recomp.TakePendingResume(0x020787acu))
                {
                    goto L_020787ac;
                }
                if (Recomp.TakePendingResume(0x020787b8u))
                {
                    goto L_020787b8;
                }
                if (Recomp.TakePendingResume(0x020787c0u))
                {
                    goto L_020787c0;
                }
                if (Recomp.TakePendingResume(0x020787ccu))
                {
                    goto L_020787cc;
                }
                if (Recomp.TakePendingResume(0x020787e2u))
                {
                    goto L_020787e2;
                }
                if (Recomp.TakePendingResume(0x020787f2u))
                {
                    goto L_020787f2;
                }
                if (Recomp.TakePendingResume(0x02078806u))
                {
                    goto L_02078806;
                }
                if (Recomp.TakePendingResume(0x02078810u))
                {
                    goto L_02078810;
                }
                if (Recomp.TakePendingResume(0x02078820u))
                {
                    goto L_02078820;
                }
                if (Recomp.TakePendingResume(0x0207882au))
                {
                    goto L_0207882a;
                }
                if (Recomp.TakePendingResume(0x0207882eu))
                {
                    goto L_0207882e;
                }
                if (Recomp.TakePendingResume(0x0207883cu))
                {
                    goto L_0207883c;
                }
                if (Recomp.TakePendingResume(0x02078846u))
                {
                    goto L_02078846;
                }
                if (Recomp.TakePendingResume(0x02078854u))
                {
                    goto L_02078854;
                }
            }

            // Charges the fetch cost of the prologue instructions. The cost is split across two
            // 32-byte-aligned fetch regions, which is why two FetchCycles terms appear.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020786c0u, 2, true) + CPUTiming.FetchCycles(0x020786e0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020786dcu);
            // When the accumulated cycles reach the next scheduled event, events are serviced
            // before the block body runs. Every block head below repeats this check.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020786dcu);
            }

            // Emulates a push of R3 to R7 plus R14. The lowest register goes to the lowest
            // address, giving a 24-byte save area below the incoming stack pointer.
            uint target = ctx.R13;
            uint sp = target - 24;
            Memory.Write32(sp + 0x00, ctx.R3);
            Memory.Write32(sp + 0x04, ctx.R4);
            Memory.Write32(sp + 0x08, ctx.R5);
            Memory.Write32(sp + 0x0c, ctx.R6);
            Memory.Write32(sp + 0x10, ctx.R7);
            Memory.Write32(sp + 0x14, ctx.R14);
            // Multi-word stores cost less than six separate ones, so the saving for six sequential
            // words is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = target - 24;
            // Reserves 96 more bytes of scratch space, for a 120-byte frame. Buffers handed to
            // FUN_0203C8C0 sit at offsets 80, 64, 48, 32, 16 and 0 of this space.
            ctx.R13 = ctx.R13 - 96;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078860u);
            // First table: 189 entries (0xbd) with a 4-byte stride, starting at this address. R4
            // is the index and R7 the scratch buffer at sp+80.
            ctx.R6 = 0x0219fc78;
            ctx.R4 = 0;
            ctx.R7 = ctx.R13 + 80;
            L_020786e6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020786e0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020786e6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020786e6u);
            }

            // Entry address = base + index * 4. For index 3 that is base + 12. R5 keeps the entry
            // address for the clearing step.
            ctx.R0 = ctx.R4 << 2;
            ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R0);
            ctx.R5 = ctx.R6 + ctx.R0;
            uint tmp_0 = ctx.R1;
            // A zero leading halfword marks an entry that needs no check, so the helper call is
            // skipped and the loop goes straight to the increment.
            ctx.Z = tmp_0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02078702u, true);
                goto L_02078702;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020786e0u, 3, true);
            // Copies the buffer pointer into R0 as an add of zero. Adding zero leaves C and V
            // always false, and N and Z simply reflect the pointer value.
            uint tmp_1 = ctx.R7;
            uint tmp_2 = 0;
            uint tmp_3 = tmp_1 + tmp_2;
            ctx.N = (int)tmp_3 < 0;
            ctx.Z = tmp_3 == 0;
            ctx.C = tmp_3 < tmp_1;
            ctx.V = (int)((tmp_1 ^ tmp_3) & (tmp_2 ^ tmp_3)) < 0;
            ctx.R0 = tmp_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0u, true);
            // The return address is set with bit 0 on, marking the return as Thumb code, just as a
            // BL from Thumb would.
            ctx.R14 = 0x020786f7u;
            // The call is bracketed by PushActiveCall and PopActiveCall. If an unwind is in
            // progress afterwards and cannot resume at this return point, the method returns at
            // once and leaves the rest of its work undone.
            Recomp.PushActiveCall(0x020786f6u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020786f6u))
            {
                return;
            }

            L_020786f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020786e0u, 3, true);
            // Reads the byte at offset 8 of the buffer the helper just filled. Only the value 5
            // leads to clearing the entry.
            ctx.R0 = Memory.Read8(ctx.R7 + 0x8);
            uint tmp_4 = ctx.R0 - 0x5;
            ctx.Z = tmp_4 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02078702u, true);
                goto L_02078702;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020786e0u, 2, true) + CPUTiming.FetchCycles(0x02078700u, 1, true);
            ctx.R0 = 0;
            // Clears the entry by zeroing its leading halfword and its third byte. The fourth byte
            // of the 4-byte entry is left untouched.
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            Memory.Write8(ctx.R5 + 0x2, (byte)ctx.R0);
            L_02078702:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078700u, 3, true);
            // Increments the index and loops while it is below 189, using a signed comparison (N
            // != V means less-than). Index 188 runs one last time; index 189 falls through.
            ctx.R4 = ctx.R4 + 0x1;
            uint tmp_5 = ctx.R4;
            uint tmp_6 = 0xbd;
            uint tmp_7 = tmp_5 - tmp_6;
            ctx.N = (int)tmp_7 < 0;
            ctx.V = (int)((tmp_5 ^ tmp_6) & (tmp_5 ^ tmp_7)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020786e6u, true);
                goto L_020786e6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078700u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078864u);
            // Second table: 36 entries (0x24) with a 2-byte stride. The test reads a single byte
            // rather than a halfword, and the scratch buffer is at sp+64.
            ctx.R6 = 0x0219f918;
            ctx.R4 = 0;
            ctx.R7 = ctx.R13 + 64;
            L_0207870e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078700u, 5, true);
            Recomp.NoteBlock(ctx, 0x0207870eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0207870eu);
            }

            // Entry address = base + index * 2. For index 5 that is base + 10.
            ctx.R0 = ctx.R4 << 1;
            ctx.R1 = Memory.Read8(ctx.R6 + ctx.R0);
            ctx.R5 = ctx.R6 + ctx.R0;
            uint tmp_8 = ctx.R1;
            ctx.Z = tmp_8 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207872au, true);
                goto L_0207872a;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078700u, 3, true);
            uint tmp_9 = ctx.R7;
            uint tmp_10 = 0;
            uint tmp_11 = tmp_9 + tmp_10;
            ctx.N = (int)tmp_11 < 0;
            ctx.Z = tmp_11 == 0;
            ctx.C = tmp_11 < tmp_9;
            ctx.V = (int)((tmp_9 ^ tmp_11) & (tmp_10 ^ tmp_11)) < 0;
            ctx.R0 = tmp_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0u, true);
            ctx.R14 = 0x0207871fu;
            Recomp.PushActiveCall(0x0207871eu);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207871eu))
            {
                return;
            }

            L_0207871e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078700u, 1, true) + CPUTiming.FetchCycles(0x02078720u, 2, true);
            // Same test as the first table: byte 8 of the helper's buffer is compared with 5.
            ctx.R0 = Memory.Read8(ctx.R7 + 0x8);
            uint tmp_12 = ctx.R0 - 0x5;
            ctx.Z = tmp_12 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207872au, true);
                goto L_0207872a;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078720u, 3, true);
            ctx.R0 = 0;
            // Both bytes of the 2-byte entry are zeroed with separate byte writes.
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            Memory.Write8(ctx.R5 + 0x1, (byte)ctx.R0);
            L_0207872a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078720u, 3, true);
            // Loops while the index is signed-less-than 36.
            ctx.R4 = ctx.R4 + 0x1;
            uint tmp_13 = ctx.R4;
            uint tmp_14 = 0x24;
            uint tmp_15 = tmp_13 - tmp_14;
            ctx.N = (int)tmp_15 < 0;
            ctx.V = (int)((tmp_13 ^ tmp_14) & (tmp_13 ^ tmp_15)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207870eu, true);
                goto L_0207870e;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078720u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078868u);
            // Third table: 45 entries (0x2d) with a 2-byte stride, checked with the same byte
            // test, using the buffer at sp+48.
            ctx.R6 = 0x0219f960;
            ctx.R4 = 0;
            ctx.R7 = ctx.R13 + 48;
            L_02078736:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078720u, 5, true);
            Recomp.NoteBlock(ctx, 0x02078736u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02078736u);
            }

            ctx.R0 = ctx.R4 << 1;
            // The first byte of the 2-byte entry decides whether the helper is called at all.
            ctx.R1 = Memory.Read8(ctx.R6 + ctx.R0);
            ctx.R5 = ctx.R6 + ctx.R0;
            uint tmp_16 = ctx.R1;
            ctx.Z = tmp_16 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02078752u, true);
                goto L_02078752;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078740u, 3, true);
            uint tmp_17 = ctx.R7;
            uint tmp_18 = 0;
            uint tmp_19 = tmp_17 + tmp_18;
            ctx.N = (int)tmp_19 < 0;
            ctx.Z = tmp_19 == 0;
            ctx.C = tmp_19 < tmp_17;
            ctx.V = (int)((tmp_17 ^ tmp_19) & (tmp_18 ^ tmp_19)) < 0;
            ctx.R0 = tmp_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0u, true);
            ctx.R14 = 0x02078747u;
            Recomp.PushActiveCall(0x02078746u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02078746u))
            {
                return;
            }

            L_02078746:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078740u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R7 + 0x8);
            uint tmp_20 = ctx.R0 - 0x5;
            ctx.Z = tmp_20 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02078752u, true);
                goto L_02078752;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078740u, 3, true);
            ctx.R0 = 0;
            // A matching entry has both of its bytes cleared, as in the second table.
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            Memory.Write8(ctx.R5 + 0x1, (byte)ctx.R0);
            L_02078752:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078740u, 3, true);
            // Loops while the index is signed-less-than 45.
            ctx.R4 = ctx.R4 + 0x1;
            uint tmp_21 = ctx.R4;
            uint tmp_22 = 0x2d;
            uint tmp_23 = tmp_21 - tmp_22;
            ctx.N = (int)tmp_23 < 0;
            ctx.V = (int)((tmp_21 ^ tmp_22) & (tmp_21 ^ tmp_23)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02078736u, true);
                goto L_02078736;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078740u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207886cu);
            // Fourth table: 297 entries with a 4-byte stride and a halfword test, like the first
            // table, using the buffer at sp+32.
            ctx.R6 = 0x0219ff6c;
            ctx.R4 = 0;
            ctx.R7 = ctx.R13 + 32;
            L_0207875e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078740u, 1, true) + CPUTiming.FetchCycles(0x02078760u, 4, true);
            Recomp.NoteBlock(ctx, 0x0207875eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0207875eu);
            }

            // Entry address = base + index * 4, with R5 holding it for the clearing step.
            ctx.R0 = ctx.R4 << 2;
            ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R0);
            ctx.R5 = ctx.R6 + ctx.R0;
            uint tmp_24 = ctx.R1;
            ctx.Z = tmp_24 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207877au, true);
                goto L_0207877a;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078760u, 3, true);
            uint tmp_25 = ctx.R7;
            uint tmp_26 = 0;
            uint tmp_27 = tmp_25 + tmp_26;
            ctx.N = (int)tmp_27 < 0;
            ctx.Z = tmp_27 == 0;
            ctx.C = tmp_27 < tmp_25;
            ctx.V = (int)((tmp_25 ^ tmp_27) & (tmp_26 ^ tmp_27)) < 0;
            ctx.R0 = tmp_27;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0u, true);
            ctx.R14 = 0x0207876fu;
            Recomp.PushActiveCall(0x0207876eu);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207876eu))
            {
                return;
            }

            L_0207876e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078760u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R7 + 0x8);
            uint tmp_28 = ctx.R0 - 0x5;
            ctx.Z = tmp_28 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207877au, true);
                goto L_0207877a;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078760u, 3, true);
            ctx.R0 = 0;
            // As in the first table, the halfword and the byte at offset 2 are zeroed on a match.
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            Memory.Write8(ctx.R5 + 0x2, (byte)ctx.R0);
            L_0207877a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078760u, 3, true) + CPUTiming.FetchCycles(0x02078780u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078870u);
            // The bound 0x129 (297) is loaded as a literal word, which is why this block also
            // charges a word read.
            ctx.R0 = 0x129;
            ctx.R4 = ctx.R4 + 0x1;
            uint tmp_29 = ctx.R4;
            uint tmp_30 = ctx.R0;
            uint tmp_31 = tmp_29 - tmp_30;
            ctx.N = (int)tmp_31 < 0;
            ctx.V = (int)((tmp_29 ^ tmp_30) & (tmp_29 ^ tmp_31)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207875eu, true);
                goto L_0207875e;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078780u, 1, true);
            // R4 now counts 32 records with a stride of 0x70 (112) bytes, starting at 0x021a0bcc.
            ctx.R4 = 0;
            L_02078784:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078780u, 6, true);
            Recomp.NoteBlock(ctx, 0x02078784u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02078784u);
            }

            // Record address = 0x021a0bcc + R4 * 112. For R4 = 2 that is 0x021a0bcc + 224.
            ctx.R0 = 0x70;
            ctx.R1 = ctx.R4;
            uint tmp_32 = ctx.R0 * ctx.R1;
            ctx.R1 = tmp_32;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078874u);
            ctx.R0 = 0x021a0bcc;
            ctx.R5 = 0;
            // R5 indexes 8 halfwords inside the record. R6 is the record base, which FUN_02077170
            // receives after the inner loop.
            ctx.R6 = ctx.R0 + ctx.R1;
            L_02078790:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078780u, 5, true);
            Recomp.NoteBlock(ctx, 0x02078790u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02078790u);
            }

            // Halfword address = record + index * 2 + 0x2a. Index 7 reaches record + 0x38.
            ctx.R0 = ctx.R5 << 1;
            ctx.R7 = ctx.R6 + ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R7 + 0x2a);
            uint tmp_33 = ctx.R1;
            uint tmp_34 = 0;
            uint tmp_35 = tmp_33 - tmp_34;
            ctx.N = (int)tmp_35 < 0;
            ctx.Z = tmp_35 == 0;
            ctx.C = tmp_33 >= tmp_34;
            ctx.V = (int)((tmp_33 ^ tmp_34) & (tmp_33 ^ tmp_35)) < 0;
            // A zero halfword skips the helper call. Only the Z result of the compare with zero is
            // used here.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020787acu, true);
                goto L_020787ac;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078780u, 3, true);
            // This loop's scratch buffer is at sp+16, so byte 8 of it is read below at sp+0x18.
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0u, true);
            ctx.R14 = 0x020787a1u;
            Recomp.PushActiveCall(0x020787a0u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020787a0u))
            {
                return;
            }

            L_020787a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787a0u, 4, true);
            ctx.R0 = ctx.R13;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x18);
            uint tmp_36 = ctx.R0 - 0x5;
            ctx.Z = tmp_36 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020787acu, true);
                goto L_020787ac;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787a0u, 2, true);
            ctx.R0 = 0;
            // On a match only this one halfword is cleared. The other halfwords of the record are
            // left as they are.
            Memory.Write16(ctx.R7 + 0x2a, (ushort)ctx.R0);
            L_020787ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787a0u, 3, true);
            // Loops over the 8 halfwords of the current record (index signed-less-than 8).
            ctx.R5 = ctx.R5 + 0x1;
            uint tmp_37 = ctx.R5;
            uint tmp_38 = 0x8;
            uint tmp_39 = tmp_37 - tmp_38;
            ctx.N = (int)tmp_39 < 0;
            ctx.V = (int)((tmp_37 ^ tmp_38) & (tmp_37 ^ tmp_39)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02078790u, true);
                goto L_02078790;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787a0u, 3, true);
            uint tmp_40 = ctx.R6;
            uint tmp_41 = 0;
            uint tmp_42 = tmp_40 + tmp_41;
            ctx.N = (int)tmp_42 < 0;
            ctx.Z = tmp_42 == 0;
            ctx.C = tmp_42 < tmp_40;
            ctx.V = (int)((tmp_40 ^ tmp_42) & (tmp_41 ^ tmp_42)) < 0;
            // After all 8 halfwords are checked, the record's base address goes into R0 for
            // FUN_02077170. This happens for every record, cleared or not.
            ctx.R0 = tmp_42;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02077170u, true);
            ctx.R14 = 0x020787b9u;
            Recomp.PushActiveCall(0x020787b8u);
            // Called once per record, 32 times in all, after that record's inner loop.
            Funcs.FUN_02077170(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020787b8u))
            {
                return;
            }

            L_020787b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787a0u, 3, true);
            // Outer loop: the next record, while R4 is signed-less-than 32.
            ctx.R4 = ctx.R4 + 0x1;
            uint tmp_43 = ctx.R4;
            uint tmp_44 = 0x20;
            uint tmp_45 = tmp_43 - tmp_44;
            ctx.N = (int)tmp_45 < 0;
            ctx.V = (int)((tmp_43 ^ tmp_44) & (tmp_43 ^ tmp_45)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02078784u, true);
                goto L_02078784;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787a0u, 1, true);
            // R4 now counts 15 blocks (0xf) with a stride of 0x256 (598) bytes, starting at
            // 0x021a1b8c.
            ctx.R4 = 0;
            L_020787c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787c0u, 6, true);
            Recomp.NoteBlock(ctx, 0x020787c0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020787c0u);
            }

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078878u);
            ctx.R0 = 0x256;
            ctx.R1 = ctx.R4;
            uint tmp_46 = ctx.R0 * ctx.R1;
            ctx.R1 = tmp_46;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207887cu);
            ctx.R0 = 0x021a1b8c;
            ctx.R5 = 0;
            // Block address = 0x021a1b8c + R4 * 598. For R4 = 1 that is 0x021a1b8c + 598.
            ctx.R6 = ctx.R0 + ctx.R1;
            L_020787cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787c0u, 8, true);
            Recomp.NoteBlock(ctx, 0x020787ccu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020787ccu);
            }

            // Each block holds 18 items (0x12) with a 20-byte stride. The tested halfword is at
            // block + item * 20 + 0xc8. For item 3 that is block + 60 + 200.
            ctx.R0 = 0x14;
            ctx.R7 = ctx.R5;
            uint tmp_47 = ctx.R0 * ctx.R7;
            ctx.R7 = tmp_47;
            ctx.R0 = ctx.R6 + ctx.R7;
            ctx.R0 = ctx.R0 + 0xc8;
            ctx.R1 = Loads.Halfword(ctx.R0);
            uint tmp_48 = ctx.R1;
            uint tmp_49 = 0;
            uint tmp_50 = tmp_48 - tmp_49;
            ctx.N = (int)tmp_50 < 0;
            ctx.Z = tmp_50 == 0;
            ctx.C = tmp_48 >= tmp_49;
            ctx.V = (int)((tmp_48 ^ tmp_49) & (tmp_48 ^ tmp_50)) < 0;
            // A zero halfword means the item is skipped without calling the helper.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020787f2u, true);
                goto L_020787f2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787c0u, 2, true) + CPUTiming.FetchCycles(0x020787e0u, 1, true);
            // This loop's scratch buffer is at the bottom of the frame (sp+0), so the check byte
            // sits at sp+8.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0u, true);
            ctx.R14 = 0x020787e3u;
            Recomp.PushActiveCall(0x020787e2u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020787e2u))
            {
                return;
            }

            L_020787e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787e0u, 4, true);
            ctx.R0 = ctx.R13;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x8);
            uint tmp_51 = ctx.R0 - 0x5;
            ctx.Z = tmp_51 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020787f2u, true);
                goto L_020787f2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787e0u, 4, true);
            // The item address is recomputed from R6 and R7 rather than kept in a register. This
            // relies on R6 and R7 keeping their values across FUN_0203C8C0.
            ctx.R1 = ctx.R6 + ctx.R7;
            ctx.R1 = ctx.R1 + 0xc8;
            ctx.R0 = 0;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            L_020787f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787e0u, 3, true);
            // Inner loop over the 18 items of the current block.
            ctx.R5 = ctx.R5 + 0x1;
            uint tmp_52 = ctx.R5;
            uint tmp_53 = 0x12;
            uint tmp_54 = tmp_52 - tmp_53;
            ctx.N = (int)tmp_54 < 0;
            ctx.V = (int)((tmp_52 ^ tmp_53) & (tmp_52 ^ tmp_54)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020787ccu, true);
                goto L_020787cc;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787e0u, 3, true);
            // Outer loop over the 15 blocks. C is also computed here, but only N and V decide the
            // branch.
            ctx.R4 = ctx.R4 + 0x1;
            uint tmp_55 = ctx.R4;
            uint tmp_56 = 0xf;
            uint tmp_57 = tmp_55 - tmp_56;
            ctx.N = (int)tmp_57 < 0;
            ctx.C = tmp_55 >= tmp_56;
            ctx.V = (int)((tmp_55 ^ tmp_56) & (tmp_55 ^ tmp_57)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020787c0u, true);
                goto L_020787c0;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020787e0u, 1, true) + CPUTiming.FetchCycles(0x02078800u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078880u);
            // Sets up the arguments R0 = 8 and R1 = 0x407 for FUN_020C9D50. The 0x407 is loaded as
            // a literal word.
            ctx.R1 = 0x407;
            uint tmp_58 = 0x8;
            ctx.N = (int)tmp_58 < 0;
            ctx.Z = tmp_58 == 0;
            ctx.R0 = tmp_58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9d50u, true);
            ctx.R14 = 0x02078807u;
            Recomp.PushActiveCall(0x02078806u);
            Funcs.FUN_020C9D50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02078806u))
            {
                return;
            }

            L_02078806:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078800u, 5, true);
            // Calls FUN_020C9EE4 with R0 and R1 both zero. R4 is zeroed too and is used just below
            // as the fallback result.
            ctx.R0 = 0;
            ctx.R1 = 0;
            uint tmp_59 = 0;
            ctx.N = (int)tmp_59 < 0;
            ctx.Z = tmp_59 == 0;
            ctx.R4 = tmp_59;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4u, true);
            ctx.R14 = 0x02078811u;
            Recomp.PushActiveCall(0x02078810u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02078810u))
            {
                return;
            }

            L_02078810:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078800u, 7, true);
            // Keeps only the low 8 bits of the returned R0, adds 1, then truncates to 8 bits
            // again. For example, a return of 0xff becomes 0x100 and then 0.
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.R0 = ctx.R0 + 0x1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            uint tmp_60 = ctx.R0;
            uint tmp_61 = 0x3;
            uint tmp_62 = tmp_60 - tmp_61;
            ctx.C = tmp_60 >= tmp_61;
            ctx.V = (int)((tmp_60 ^ tmp_61) & (tmp_60 ^ tmp_62)) < 0;
            // Results of 3 or more are unsigned-compared and replaced with R4 (zero), so R0 ends
            // up as 0, 1 or 2. A return of 2 becomes 3 and then 0; a return of 1 becomes 2.
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02078820u, true);
                goto L_02078820;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078800u, 1, true);
            uint tmp_63 = ctx.R4;
            uint tmp_64 = 0;
            uint tmp_65 = tmp_63 + tmp_64;
            ctx.C = tmp_65 < tmp_63;
            ctx.V = (int)((tmp_63 ^ tmp_65) & (tmp_64 ^ tmp_65)) < 0;
            ctx.R0 = tmp_65;
            L_02078820:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078820u, 5, true);
            // Passes the wrapped R0 value to FUN_020C9F60 together with R1 = R2 = 0. R5 is also
            // set to zero and is used as the stored value afterwards.
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint tmp_66 = 0;
            ctx.N = (int)tmp_66 < 0;
            ctx.Z = tmp_66 == 0;
            ctx.R5 = tmp_66;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9f60u, true);
            ctx.R14 = 0x0207882bu;
            Recomp.PushActiveCall(0x0207882au);
            Funcs.FUN_020C9F60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207882au))
            {
                return;
            }

            L_0207882a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078820u, 2, true);
            // FUN_02076B98 is called with no arguments set up here; it gets whatever registers
            // FUN_020C9F60 left.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076b98u, true);
            ctx.R14 = 0x0207882fu;
            Recomp.PushActiveCall(0x0207882eu);
            Funcs.FUN_02076B98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207882eu))
            {
                return;
            }

            L_0207882e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078820u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078884u);
            // Stores the low byte of R5, which was set to zero before the FUN_020C9F60 call, at
            // 0x0219f7f4.
            ctx.R0 = 0x0219f7f4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078874u);
            ctx.R4 = 0x021a0bcc;
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078888u);
            // Calls FUN_0203C1A0 with R0 = 0x021a0bcc, the base of the 32-record table, and R1 =
            // 0x0210604c.
            ctx.R1 = 0x0210604c;
            uint tmp_67 = ctx.R4;
            uint tmp_68 = 0;
            uint tmp_69 = tmp_67 + tmp_68;
            ctx.N = (int)tmp_69 < 0;
            ctx.Z = tmp_69 == 0;
            ctx.C = tmp_69 < tmp_67;
            ctx.V = (int)((tmp_67 ^ tmp_69) & (tmp_68 ^ tmp_69)) < 0;
            ctx.R0 = tmp_69;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c1a0u, true);
            ctx.R14 = 0x0207883du;
            Recomp.PushActiveCall(0x0207883cu);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207883cu))
            {
                return;
            }

            L_0207883c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078820u, 2, true) + CPUTiming.FetchCycles(0x02078840u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207888cu);
            // Writes the byte of R5 at 0x021a0c0c + 0xa and + 0xb. R1 is copied from R5 so the
            // final loop stores that same byte.
            ctx.R0 = 0x021a0c0c;
            ctx.R1 = ctx.R5;
            Memory.Write8(ctx.R0 + 0xa, (byte)ctx.R5);
            Memory.Write8(ctx.R0 + 0xb, (byte)ctx.R5);
            // R0 = 0x70 stays loaded for the whole final loop as the record stride. R4 still
            // serves as the table base, taken from the value set before FUN_0203C1A0.
            ctx.R0 = 0x70;
            L_02078846:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078840u, 6, true);
            Recomp.NoteBlock(ctx, 0x02078846u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02078846u);
            }

            // Record address = R4 + R5 * 112. The halfword at offset 0x10 decides whether the
            // record is touched.
            ctx.R2 = ctx.R5;
            uint tmp_70 = ctx.R0 * ctx.R2;
            ctx.R2 = tmp_70;
            ctx.R3 = ctx.R4 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R3 + 0x10);
            uint tmp_71 = ctx.R2;
            ctx.Z = tmp_71 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02078854u, true);
                goto L_02078854;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078840u, 1, true);
            // Records with a nonzero halfword at 0x10 get their byte at offset 0xe set from R1.
            // Records whose halfword is zero are left alone.
            Memory.Write8(ctx.R3 + 0xe, (byte)ctx.R1);
            L_02078854:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02078840u, 3, true);
            // Loops over all 32 records (R5 signed-less-than 32). Z and C are computed too but
            // unused by the branch.
            ctx.R5 = ctx.R5 + 0x1;
            uint tmp_72 = ctx.R5;
            uint tmp_73 = 0x20;
            uint tmp_74 = tmp_72 - tmp_73;
            ctx.N = (int)tmp_74 < 0;
            ctx.Z = tmp_74 == 0;
            ctx.C = tmp_72 >= tmp_73;
            ctx.V = (int)((tmp_72 ^ tmp_73) & (tmp_72 ^ tmp_74)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02078846u, true);
                goto L_02078846;
            }

            // Epilogue: the extra cycle plus fetch cost of the final pop, which also loads the
            // program counter.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02078840u, 2, true);
            // Releases the 96-byte scratch area first, so popBase points at the six saved words
            // written by the prologue.
            ctx.R13 = ctx.R13 + 96;
            uint popBase = ctx.R13;
            ctx.R3 = Memory.Read32(popBase + 0x00);
            ctx.R4 = Memory.Read32(popBase + 0x04);
            ctx.R5 = Memory.Read32(popBase + 0x08);
            ctx.R6 = Memory.Read32(popBase + 0x0c);
            ctx.R7 = Memory.Read32(popBase + 0x10);
            // The word saved from R14 becomes the jump target instead of going back into R14. Its
            // bit 0 selects Thumb state at the destination.
            uint popTarget = Memory.Read32(popBase + 0x14);
            // As with the push, the discount for six sequential loads is subtracted from the cycle
            // count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
            ctx.R13 = popBase + 24;
            // Charges the branch cost at the popped target, in the state given by its low bit.
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1u) != 0);
            // The usual case: the saved return address matches the one the method was entered
            // with, so it leaves by way of the CPSR update.
            if ((popTarget & ~1u) == returnAddress)
            {
                goto L_exit;
            }

            // A popped address that lands on one of this routine's own labels continues there in
            // place, rather than leaving the method.
            switch (popTarget & ~1u)
            {
                case 0x020786e6u:
                    goto L_020786e6;
                case 0x02078702u:
                    goto L_02078702;
                case 0x0207870eu:
                    goto L_0207870e;
                case 0x0207872au:
                    goto L_0207872a;
                case 0x02078736u:
                    goto L_02078736;
                case 0x02078752u:
                    goto L_02078752;
                case 0x0207875eu:
                    goto L_0207875e;
                case 0x0207877au:
                    goto L_0207877a;
                case 0x02078784u:
                    goto L_02078784;
                case 0x02078790u:
                    goto L_02078790;
                case 0x020787acu:
                    goto L_020787ac;
                case 0x020787c0u:
                    goto L_020787c0;
                case 0x020787ccu:
                    goto L_020787cc;
                case 0x020787f2u:
                    goto L_020787f2;
                case 0x02078820u:
                    goto L_02078820;
                case 0x02078846u:
                    goto L_02078846;
                case 0x02078854u:
                    goto L_02078854;
            }

            // Any other address in the 0x1b2-byte span from 0x020786de up to 0x0207888f has no
            // matching label and is reported as a jump error. For example, 0x02078700 falls in the
            // span but is not a case above.
            if ((popTarget & ~1u) - 0x020786deu < 0x1b2u)
            {
                throw Recomp.JumpError("FUN_020786DC", 0x0207885cu, popTarget);
            }

            // Targets outside the routine are dispatched through IndirectJump. The R14 value read
            // just before it is handed to TailJump along with the entry return address.
            uint returnTarget = ctx.R14;
            Recomp.IndirectJump(ctx, popTarget);
            Recomp.TailJump(ctx, returnTarget, returnAddress);
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address, leaving the
            // other bits as they were.
            L_exit:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popTarget & 1u) << 5), 0xff);
        }
    }
}
