/*
 * Takes a block from a linked list of free nodes, working only through the register context ctx
 * and charging fetch, load and branch cycles to the scheduler as it goes. R0 picks a pointer from
 * a word table. R1 picks a 12-byte record in the array that entry points to; a negative R1 falls
 * back to the index stored in the entry's first word. R2 is the requested size: 32 header bytes
 * are added, the total is rounded up to 32, the record's list at +4 is searched first-fit, a node
 * with 64 or more spare bytes is split, and the chosen node is handed to FUN_02003EA0 for the list
 * at +8. The result in R0 is the node address plus 32, or 0 when the table entry or the search
 * comes up empty. A value from FUN_02004984 is held in R7 and passed back to FUN_02004998 on each
 * of the three exits, and each call site has a label so a pending resume can jump straight back
 * into the body.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Inputs and outputs all pass through ctx registers; the frame it builds lives in emulated
        /// memory at ctx.R13, so every exit pops the same six words it pushed.
        /// </summary>
        public static void FUN_02003F2C(LibRecomp.RecompContext ctx) {
            bool s = true;
            NoteEntry(0x02003f2c);
            // T is the caller's return address with bit 0 cleared; each exit compares the popped
            // return word with it to tell a plain return from a jump elsewhere.
            uint T = (ctx.R14 & 4294967295 & ~1u) & 4294967295;
            // While an unwound call chain is being resumed, the prologue is skipped and control
            // enters at the label after the interrupted call; the tests run in address order and
            // the first match wins.
            if (HasPendingResume) {
                if (TakePendingResume(0x02003f38)) {
                    goto L_02003f38;
                }
                if (TakePendingResume(0x02003f48)) {
                    goto L_02003f48;
                }
                if (TakePendingResume(0x02003f4c)) {
                    goto L_02003f4c;
                }
                if (TakePendingResume(0x02003f52)) {
                    goto L_02003f52;
                }
                if (TakePendingResume(0x02003f6a)) {
                    goto L_02003f6a;
                }
                if (TakePendingResume(0x02003f76)) {
                    goto L_02003f76;
                }
                if (TakePendingResume(0x02003f80)) {
                    goto L_02003f80;
                }
                if (TakePendingResume(0x02003f84)) {
                    goto L_02003f84;
                }
                if (TakePendingResume(0x02003f92)) {
                    goto L_02003f92;
                }
                if (TakePendingResume(0x02003f94)) {
                    goto L_02003f94;
                }
                if (TakePendingResume(0x02003fa8)) {
                    goto L_02003fa8;
                }
                if (TakePendingResume(0x02003fb2)) {
                    goto L_02003fb2;
                }
                if (TakePendingResume(0x02003fb4)) {
                    goto L_02003fb4;
                }
                if (TakePendingResume(0x02003fbc)) {
                    goto L_02003fbc;
                }
                if (TakePendingResume(0x02003fc4)) {
                    goto L_02003fc4;
                }
            }
            // Charges the prologue fetch cycles, then lets any due scheduler events run before the
            // body touches memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f20, 6, s);
            NoteBlock(ctx, 0x02003f2c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x02003f2c);
            }
            // Pushes R3-R7 and LR as six words below the stack pointer, lowest register at the
            // lowest address; the epilogues read them back at the same offsets.
            uint a = ctx.R13;
            uint R8 = a - 24;
            Write32(R8, ctx.R3);
            Write32(R8 + 4, ctx.R4);
            Write32(R8 + 8, ctx.R5);
            Write32(R8 + 12, ctx.R6);
            Write32(R8 + 16, ctx.R7);
            Write32(R8 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R8, 6, s);
            ctx.R13 = a - 24;
            // R6 keeps the table index and R4 the record index, since R0 and R1 are overwritten by
            // the call below.
            ctx.R6 = ctx.R0;
            ctx.R4 = ctx.R1;
            // Adding zero copies the size into R5 and sets the flags the way a flag-setting move
            // does.
            uint a_1 = ctx.R2;
            uint b = 0;
            uint result_add = a_1 + b;
            ctx.N = (int)result_add < 0;
            ctx.Z = result_add == 0;
            ctx.C = result_add < a_1;
            ctx.V = (int)((a_1 ^ result_add) & (b ^ result_add)) < 0;
            ctx.R5 = result_add;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            // Bit 0 of the link value is set so the callee returns in Thumb state; PushActiveCall
            // and PopActiveCall bracket the call so an unwind can name this site.
            ctx.R14 = 0x02003f39;
            PushActiveCall(0x02003f38);
            Funcs.FUN_02004984(ctx);
            PopActiveCall();
            // If the callee started an unwind and this frame cannot resume here, the function
            // leaves at once with the guest state as it stands.
            if (IsUnwinding && !TryResumeAt(0x02003f38)) {
                return;
            }
L_02003f38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f20, 4, s) + CPUTiming.FetchCycles(0x02003f40, 2, s);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003fcc);
            // Base of a word table; the index from R6 is scaled by four, so index 3 reads the word
            // 12 bytes past the base.
            ctx.R1 = 34684160;
            uint b_1 = (ctx.R6 << 2);
            ctx.R2 = b_1;
            ctx.R1 = Loads.Word(ctx.R1 + b_1);
            // R7 holds FUN_02004984's result until it is handed to FUN_02004998 on exit.
            ctx.R7 = ctx.R0;
            uint a_2 = ctx.R1;
            b = 0;
            uint R0 = a_2 - b;
            ctx.N = (int)R0 < 0;
            ctx.Z = R0 == 0;
            ctx.C = a_2 >= b;
            ctx.V = (int)((a_2 ^ b) & (a_2 ^ R0)) < 0;
            // A nonzero entry goes on to the search; a zero entry calls FUN_02004998 with R0 still
            // holding FUN_02004984's result and returns 0.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003f4c, true);
                goto L_02003f4c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f40, 2, s);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x02003f49;
            PushActiveCall(0x02003f48);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02003f48)) {
                return;
            }
L_02003f48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f40, 2, s) + 1;
            b = 0;
            ctx.N = (int)b < 0;
            ctx.Z = b == 0;
            ctx.R0 = b;
            // Pops the six saved words; R3-R7 are restored and the sixth becomes the return target
            // rather than R14.
            uint R13_1 = ctx.R13;
            uint a_3 = R13_1;
            ctx.R3 = Memory.Read32(a_3 + 0);
            ctx.R4 = Memory.Read32(a_3 + 4);
            ctx.R5 = Memory.Read32(a_3 + 8);
            ctx.R6 = Memory.Read32(a_3 + 12);
            ctx.R7 = Memory.Read32(a_3 + 16);
            uint _lrtmp = Memory.Read32(a_3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a_3, 6, false);
            ctx.R13 = R13_1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lrtmp, (_lrtmp & 1) != 0);
            // A popped address other than T jumps straight to a matching label in this routine,
            // throws JumpError if it lies elsewhere inside the routine, and otherwise runs through
            // IndirectJump and then TailJump with the current R14.
            if ((_lrtmp & ~1u) != T) {
                uint _dst = _lrtmp & ~1u;
                switch (_dst) {
                    case 0x02003f4c:
                        goto L_02003f4c;
                    case 0x02003f52:
                        goto L_02003f52;
                    case 0x02003f6a:
                        goto L_02003f6a;
                    case 0x02003f76:
                        goto L_02003f76;
                    case 0x02003f84:
                        goto L_02003f84;
                    case 0x02003f94:
                        goto L_02003f94;
                    case 0x02003fa8:
                        goto L_02003fa8;
                    case 0x02003fb2:
                        goto L_02003fb2;
                    case 0x02003fb4:
                        goto L_02003fb4;
                }
                // One unsigned compare covers the range 0x02003F2E to 0x02003FCF, since lower
                // addresses wrap to huge differences.
                if ((_lrtmp & ~1u) - 0x02003f2e < 162) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02003F2C", 0x02003f4a, _lrtmp);
                }
                uint _retaddr = ctx.R14;
                IndirectJump(ctx, _lrtmp);
                TailJump(ctx, _retaddr, T);
            }
            // Copies bit 0 of the popped address into CPSR bit 5, so an odd address continues in
            // Thumb state and an even one in ARM state.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1 << 5)) | ((_lrtmp & 1) << 5)), 255);
            return;
L_02003f4c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f40, 2, s);
            uint a_5 = ctx.R4;
            uint b_2 = 0;
            uint result_sub = a_5 - b_2;
            ctx.N = (int)result_sub < 0;
            ctx.V = (int)((a_5 ^ b_2) & (a_5 ^ result_sub)) < 0;
            // N == V after subtracting zero holds when R4 is zero or positive as a signed value; a
            // negative R4 such as 0xFFFFFFFF is replaced by the default index in the entry's first
            // word.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003f52, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f40, 1, s);
                ctx.R4 = Loads.Word(ctx.R1 + 0);
            }
L_02003f52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f40, 7, s) + CPUTiming.FetchCycles(0x02003f60, 5, s);
            ctx.R0 = 12;
            // Together with the next two steps, adds 32 header bytes and rounds up to a multiple
            // of 32 by adding 31 and clearing the low five bits: a size of 10 becomes 42, then 73,
            // then 64, and a size of 0 becomes 32.
            ctx.R5 = ctx.R5 + 32;
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            uint a_7 = ctx.R4;
            uint b_3 = ctx.R0;
            uint result_mul = a_7 * b_3;
            ctx.R0 = result_mul;
            // The entry's word at +16 points to an array of 12-byte records, so R6 = base + R4 *
            // 12; record 2 starts 24 bytes in.
            ctx.R6 = ctx.R1 + ctx.R0;
            ctx.R5 = ctx.R5 + 31;
            ctx.R0 = 31;
            ctx.R5 = ctx.R5 & ~ctx.R0;
            // The record's word at +4 heads the free list; an empty list goes straight to the
            // failure exit with R4 = 0.
            ctx.R0 = Loads.Word(ctx.R6 + 4);
            ctx.R4 = ctx.R0;
            uint a_8 = ctx.R0;
            ctx.Z = a_8 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003f76, true);
                goto L_02003f76;
            }
L_02003f6a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f60, 3, s);
            // Notes the block and checks for due events on every pass, so a long list walk still
            // lets the scheduler run.
            Recomp.NoteBlock(ctx, 0x02003f6a);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02003f6a);
            }
            // Each node keeps its size at +8 and its next link at +4; the first node whose size is
            // at least R5, compared as signed values, stops the walk, an exact fit included.
            ctx.R1 = Loads.Word(ctx.R4 + 8);
            uint a_9 = ctx.R5;
            uint b_4 = ctx.R1;
            uint result_sub_2 = a_9 - b_4;
            ctx.N = (int)result_sub_2 < 0;
            ctx.Z = result_sub_2 == 0;
            ctx.V = (int)((a_9 ^ b_4) & (a_9 ^ result_sub_2)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003f76, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f60, 3, s);
                // A null next link ends the walk with R4 = 0, which the check below treats as no
                // fit.
                ctx.R4 = Loads.Word(ctx.R4 + 4);
                uint a_13 = ctx.R4;
                ctx.Z = a_13 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003f6a, true);
                    goto L_02003f6a;
                }
            }
L_02003f76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f60, 2, s);
            uint a_14 = ctx.R4;
            ctx.Z = a_14 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003f84, true);
                goto L_02003f84;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f60, 3, s);
            // No node fits: FUN_02004998 gets the saved R7 in R0 and the routine returns 0.
            uint a_16 = ctx.R7;
            uint b_5 = 0;
            uint result_add_2 = a_16 + b_5;
            ctx.N = (int)result_add_2 < 0;
            ctx.Z = result_add_2 == 0;
            ctx.C = result_add_2 < a_16;
            ctx.V = (int)((a_16 ^ result_add_2) & (b_5 ^ result_add_2)) < 0;
            ctx.R0 = result_add_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x02003f81;
            PushActiveCall(0x02003f80);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02003f80)) {
                return;
            }
L_02003f80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f80, 2, s) + 1;
            b = 0;
            ctx.N = (int)b < 0;
            ctx.Z = b == 0;
            ctx.R0 = b;
            uint R13_2 = ctx.R13;
            uint a_17 = R13_2;
            ctx.R3 = Memory.Read32(a_17 + 0);
            ctx.R4 = Memory.Read32(a_17 + 4);
            ctx.R5 = Memory.Read32(a_17 + 8);
            ctx.R6 = Memory.Read32(a_17 + 12);
            ctx.R7 = Memory.Read32(a_17 + 16);
            uint _lrtmp_1 = Memory.Read32(a_17 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a_17, 6, false);
            ctx.R13 = R13_2 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lrtmp_1, (_lrtmp_1 & 1) != 0);
            if ((_lrtmp_1 & ~1u) != T) {
                uint _dst_1 = _lrtmp_1 & ~1u;
                switch (_dst_1) {
                    case 0x02003f4c:
                        goto L_02003f4c;
                    case 0x02003f52:
                        goto L_02003f52;
                    case 0x02003f6a:
                        goto L_02003f6a;
                    case 0x02003f76:
                        goto L_02003f76;
                    case 0x02003f84:
                        goto L_02003f84;
                    case 0x02003f94:
                        goto L_02003f94;
                    case 0x02003fa8:
                        goto L_02003fa8;
                    case 0x02003fb2:
                        goto L_02003fb2;
                    case 0x02003fb4:
                        goto L_02003fb4;
                }
                if ((_lrtmp_1 & ~1u) - 0x02003f2e < 162) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02003F2C", 0x02003f82, _lrtmp_1);
                }
                uint _retaddr_1 = ctx.R14;
                IndirectJump(ctx, _lrtmp_1);
                TailJump(ctx, _retaddr_1, T);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1 << 5)) | ((_lrtmp_1 & 1) << 5)), 255);
            return;
L_02003f84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f80, 4, s);
            // R1 becomes the spare bytes left after taking R5 from the node; with 64 or more the
            // node is split, with fewer the whole node is taken.
            ctx.R1 = Loads.Word(ctx.R4 + 8);
            ctx.R1 = ctx.R1 - ctx.R5;
            uint a_19 = ctx.R1;
            uint b_6 = 64;
            ctx.C = a_19 >= b_6;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003f94, true);
                goto L_02003f94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f80, 3, s);
            // The whole node goes in R1 to FUN_02003EB0, with the list head still in R0 from the
            // record read; its returned R0 is stored as the record's new head.
            uint a_21 = ctx.R4;
            uint b_7 = 0;
            uint result_add_3 = a_21 + b_7;
            ctx.N = (int)result_add_3 < 0;
            ctx.Z = result_add_3 == 0;
            ctx.C = result_add_3 < a_21;
            ctx.V = (int)((a_21 ^ result_add_3) & (b_7 ^ result_add_3)) < 0;
            ctx.R1 = result_add_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003eb0, true);
            ctx.R14 = 0x02003f93;
            PushActiveCall(0x02003f92);
            Funcs.FUN_02003EB0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02003f92)) {
                return;
            }
L_02003f92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f80, 1, s);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003fb2, true);
            goto L_02003fb2;
L_02003f94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003f80, 6, s) + CPUTiming.FetchCycles(0x02003fa0, 3, s);
            // Splitting: the node keeps R5 bytes and a new node starts R5 bytes after it holding
            // the rest, so a 256-byte node asked for 64 keeps 64 and leaves a 192-byte node at
            // node + 64.
            Memory.Write32(ctx.R4 + 8, ctx.R5);
            ctx.R0 = ctx.R4 + ctx.R5;
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            // The new node copies the old node's word at +0 and its next link at +4, taking its
            // place in the list.
            ctx.R1 = Loads.Word(ctx.R4);
            Memory.Write32(ctx.R4 + ctx.R5, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint a_22 = ctx.R1;
            ctx.Z = a_22 == 0;
            // A non-null next node gets its +0 word pointed at the new node, so +0 serves as the
            // back link.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003fa8, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003fa0, 1, s);
                Memory.Write32(ctx.R1, ctx.R0);
            }
L_02003fa8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003fa0, 3, s);
            // With a predecessor, that node's next link is pointed at the new node; with none, the
            // new node becomes the record's head.
            ctx.R1 = Loads.Word(ctx.R0);
            uint a_23 = ctx.R1;
            ctx.Z = a_23 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003fb2, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003fa0, 2, s);
                Memory.Write32(ctx.R1 + 4, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003fb4, true);
                goto L_02003fb4;
            }
L_02003fb2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003fa0, 1, s);
            // Stores the new head at the record's +4, from FUN_02003EB0's result or from the
            // split-off node.
            Memory.Write32(ctx.R6 + 4, ctx.R0);
L_02003fb4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003fa0, 4, s);
            // The taken node goes in R1, with the record's word at +8 in R0, to FUN_02003EA0,
            // whose result is written back to +8.
            ctx.R0 = Loads.Word(ctx.R6 + 8);
            uint a_24 = ctx.R4;
            uint b_8 = 0;
            uint result_add_4 = a_24 + b_8;
            ctx.N = (int)result_add_4 < 0;
            ctx.Z = result_add_4 == 0;
            ctx.C = result_add_4 < a_24;
            ctx.V = (int)((a_24 ^ result_add_4) & (b_8 ^ result_add_4)) < 0;
            ctx.R1 = result_add_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003ea0, true);
            ctx.R14 = 0x02003fbd;
            PushActiveCall(0x02003fbc);
            Funcs.FUN_02003EA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02003fbc)) {
                return;
            }
L_02003fbc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003fa0, 2, s) + CPUTiming.FetchCycles(0x02003fc0, 2, s);
            Memory.Write32(ctx.R6 + 8, ctx.R0);
            // Hands the held R7 back to FUN_02004998, as both failure exits do.
            uint a_26 = ctx.R7;
            uint b_9 = 0;
            uint result_add_5 = a_26 + b_9;
            ctx.N = (int)result_add_5 < 0;
            ctx.Z = result_add_5 == 0;
            ctx.C = result_add_5 < a_26;
            ctx.V = (int)((a_26 ^ result_add_5) & (b_9 ^ result_add_5)) < 0;
            ctx.R0 = result_add_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x02003fc5;
            PushActiveCall(0x02003fc4);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02003fc4)) {
                return;
            }
L_02003fc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003fc0, 3, s) + 1;
            b = 32;
            // The result skips the 32 header bytes counted into the size, so a node at 0x1000
            // yields 0x1020.
            ctx.R4 = ctx.R4 + b;
            uint a_28 = ctx.R4;
            uint b_10 = 0;
            uint result_add_6 = a_28 + b_10;
            ctx.N = (int)result_add_6 < 0;
            ctx.Z = result_add_6 == 0;
            ctx.C = result_add_6 < a_28;
            ctx.V = (int)((a_28 ^ result_add_6) & (b_10 ^ result_add_6)) < 0;
            ctx.R0 = result_add_6;
            uint R13_3 = ctx.R13;
            uint a_29 = R13_3;
            ctx.R3 = Memory.Read32(a_29 + 0);
            ctx.R4 = Memory.Read32(a_29 + 4);
            ctx.R5 = Memory.Read32(a_29 + 8);
            ctx.R6 = Memory.Read32(a_29 + 12);
            ctx.R7 = Memory.Read32(a_29 + 16);
            uint _lrtmp_2 = Memory.Read32(a_29 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a_29, 6, false);
            ctx.R13 = R13_3 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lrtmp_2, (_lrtmp_2 & 1) != 0);
            if ((_lrtmp_2 & ~1u) != T) {
                uint _dst_2 = _lrtmp_2 & ~1u;
                switch (_dst_2) {
                    case 0x02003f4c:
                        goto L_02003f4c;
                    case 0x02003f52:
                        goto L_02003f52;
                    case 0x02003f6a:
                        goto L_02003f6a;
                    case 0x02003f76:
                        goto L_02003f76;
                    case 0x02003f84:
                        goto L_02003f84;
                    case 0x02003f94:
                        goto L_02003f94;
                    case 0x02003fa8:
                        goto L_02003fa8;
                    case 0x02003fb2:
                        goto L_02003fb2;
                    case 0x02003fb4:
                        goto L_02003fb4;
                }
                if ((_lrtmp_2 & ~1u) - 0x02003f2e < 162) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02003F2C", 0x02003fc8, _lrtmp_2);
                }
                uint _retaddr_2 = ctx.R14;
                IndirectJump(ctx, _lrtmp_2);
                TailJump(ctx, _retaddr_2, T);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1 << 5)) | ((_lrtmp_2 & 1) << 5)), 255);
        }
    }
}
