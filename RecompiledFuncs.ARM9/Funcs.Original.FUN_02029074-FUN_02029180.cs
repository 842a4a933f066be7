/*
 * Eight routines that work on a shared RecompContext: registers and flags live in ctx, data lives
 * in Memory, and each routine adds its cycle cost to Scheduler.Cycles as it runs. Three of them
 * (0x02029074, 0x0202909C and 0x02029180) initialise an object at r0. They store constant words
 * into its first word, call FUN_02027118 and FUN_0205799C, and return the object pointer in r0.
 * The rest treat r0, r1 and r2 as pointers to three-word records, and clear, build, compare,
 * subtract or copy them. The routines that make calls can be re-entered at a post-call label
 * through the pending-resume protocol, and all eight end by checking their return target against
 * the caller's link value.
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
        /// Stores 0x020FAC78 into the word at r0 and calls FUN_02027118. It then overwrites that
        /// word with 0x020FAC14 and calls FUN_02027118 again, then FUN_0205799C, each time with r0
        /// set to the same pointer, and returns that pointer in r0. r4 carries the pointer across
        /// the calls, which is why it is pushed with the return word in an 8-byte frame and
        /// restored on exit.
        /// </summary>
        public static void FUN_02029074(RecompContext ctx) {
            Recomp.NoteEntry(0x02_029074);

            // Bit 0 marks Thumb state and is masked off so the epilogue compares addresses only;
            // it is read now because every nested call below overwrites R14.
            uint returnAddress = ctx.R14 & ~(uint)0b1;


            // When a resume is pending, control jumps straight to the post-call label whose
            // address TakePendingResume accepts, bypassing the prologue, the frame push and the
            // event check. The code after each label therefore relies on R4, R13 and the stack
            // frame still holding the values they had when that call was made. If no address
            // matches, execution starts normally.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02_029080)) {
                    goto L02_029080;
                } else if (Recomp.TakePendingResume(0x02_02908A)) {
                    goto L02_02908A;
                } else if (Recomp.TakePendingResume(0x02_029090)) {
                    goto L02_029090;
                }
            }

            // Saved registers: r4
            // Arguments: r0
            // Prologue
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_029060, 6, thumb: true);
            Recomp.NoteBlock(ctx, 0x02_029074);
            // Pending scheduler events are serviced only here at entry, after the prologue fetch
            // cost is added; the resume path above skips this check.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02_029074);
            }

            // Pushes r4 at sp and the return word at sp+4; the epilogue reads the return target
            // back from sp+4.
            uint sp_base = ctx.R13;
            uint sp = sp_base - 8;
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4, ctx.R14);

            // Save

            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
            // SP is lowered only after both words are written, and the epilogue adds the same 8
            // bytes back.
            ctx.R13 -= 8;

            // Charges a word read at 0x02029094 for obtaining the constant placed in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02_029094);
            ctx.R1 = 0x020F_AC78;
            // Adding zero copies r0 into r4 while setting flags. C is always false because result
            // equals addend, and V is always false because addend ^ result is zero, so only N and
            // Z depend on the value. For r0 = 0x80000000 this gives N true and Z false.
            uint addend = ctx.R0;
            uint result = addend + 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend;
            ctx.V = (int)((addend ^ result) & (0u ^ result)) < 0;
            ctx.R4 = result;
            // Writes the first constant into the first word of the object at r4.
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02_027118, thumb: true);
            // The return address has bit 0 set, marking the continuation as Thumb code; it is
            // label L02_029080's address plus one.
            ctx.R14 = 0x02_029081;
            // The same address is pushed here, tested by TryResumeAt after the call and accepted
            // by TakePendingResume at entry, so all three must stay in agreement.
            Recomp.PushActiveCall(0x02_029080);
            Funcs.FUN_02027118(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding and this frame cannot resume at the return point, the
            // routine returns at once without restoring r4 or SP; otherwise it falls through to
            // the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02_029080)) { return; }
        L02_029080:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_029080, 5, thumb: true);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02_029098);
            ctx.R0 = 0x020F_AC14;
            // Overwrites the same first word with the second constant before the second call.
            Memory.Write32(ctx.R4, ctx.R0);
            // The flag-setting copy puts the object pointer back in r0 as the argument, since the
            // first callee may have changed r0.
            addend = ctx.R4;
            result = addend + 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend;
            ctx.V = (int)((addend ^ result) & (0u ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02_027118, thumb: true);
            ctx.R14 = 0x02_02908B;
            Recomp.PushActiveCall(0x02_02908A);
            Funcs.FUN_02027118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02_02908A)) { return; }
        L02_02908A:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_029080, 3, thumb: true);

            // Reloads r0 from r4 again as the argument to FUN_0205799C.
            addend = ctx.R4;
            result = addend + 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend;
            ctx.V = (int)((addend ^ result) & (0u ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02_05799C, thumb: true);
            ctx.R14 = 0x02_029091;
            Recomp.PushActiveCall(0x02_029090);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02_029090)) { return; }
        L02_029090:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02_029080, 2, thumb: true);

            // The object pointer becomes the return value in r0.
            addend = ctx.R4;
            result = addend + 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend;
            ctx.V = (int)((addend ^ result) & (0u ^ result)) < 0;
            ctx.R0 = result;
            // Epilogue

            uint r13 = ctx.R13;
            uint sp_copy = r13;
            // Restores r4 from the frame.
            ctx.R4 = Memory.Read32(sp_copy);
            // The return target is popped from the frame, not taken from R14, which holds the
            // return address set for the last nested call.
            uint targetAddress = Memory.Read32(sp_copy + 4);
            // Subtracts the saving for a two-word sequential read, matching the pair popped above.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_copy, 2, false);
            ctx.R13 = r13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetAddress, thumb: (targetAddress & 1) != 0);
            // Only a return to somewhere other than the caller reaches this block. A target inside
            // this routine's own range (0x02029076–0x0202909B) is rejected with JumpError. Any
            // other target is entered through IndirectJump, and TailJump is then given the current
            // R14 and the entry return address.
            if ((targetAddress & ~(uint)0b1) != returnAddress) {
                if ((targetAddress & ~(uint)0b1) is >= 0x0202_9076 and <= 0x0202_909B) {
                    throw Recomp.JumpError("FUN_02029074", 0x02_029092, targetAddress);
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, targetAddress);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            // CPSR bit 5 (the Thumb bit) is taken from bit 0 of the current the return address. At
            // this point the return address still holds the return address set for the last nested
            // call.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (targetAddress & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Runs the same sequence as FUN_02029074, with the same constants, callees and return
        /// value. Only the addresses used for resume points, cycle accounting and the self-range
        /// check differ.
        /// </summary>
        public static void FUN_0202909C(RecompContext ctx) {
            Recomp.NoteEntry(0x02_02909C);

            uint returnAddress = ctx.R14 & ~(uint)0b1;


            // Resume dispatch to one of the two post-call labels below, skipping the prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02_0290A8)) {
                    goto L02_0290A8;
                } else if (Recomp.TakePendingResume(0x02_0290B2)) {
                    goto L02_0290B2;
                }
            }

            // Saved registers: r4
            // Arguments: r0
            // Prologue
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_029080, 2, thumb: true) + CPUTiming.FetchCycles(0x02_0290A0, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x02_02909C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02_02909C);
            }

            uint sp_base = ctx.R13;
            uint sp = sp_base - 8;
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4, ctx.R14);

            // Save

            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
            ctx.R13 -= 8;

            // Charges the word read that supplies the first constant in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02_0290B8);
            ctx.R1 = 0x020F_AC78;
            uint addend = ctx.R0;
            uint result = addend + 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend;
            ctx.V = (int)((addend ^ result) & (0u ^ result)) < 0;
            ctx.R4 = result;
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02_027118, thumb: true);
            ctx.R14 = 0x02_0290A9;
            // Pushed here, tested after the call and matched at entry, so the three uses of
            // 0x020290A8 must agree.
            Recomp.PushActiveCall(0x02_0290A8);
            Funcs.FUN_02027118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02_0290A8)) { return; }
        L02_0290A8:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_0290A0, 5, thumb: true);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02_0290BC);
            ctx.R0 = 0x020F_AC14;
            // The second constant replaces the first in the object's first word.
            Memory.Write32(ctx.R4, ctx.R0);
            addend = ctx.R4;
            result = addend + 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend;
            ctx.V = (int)((addend ^ result) & (0u ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02_027118, thumb: true);
            ctx.R14 = 0x02_0290B3;
            Recomp.PushActiveCall(0x02_0290B2);
            Funcs.FUN_02027118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02_0290B2)) { return; }
        L02_0290B2:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02_0290A0, 2, thumb: true);

            addend = ctx.R4;
            result = addend + 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend;
            ctx.V = (int)((addend ^ result) & (0u ^ result)) < 0;
            ctx.R0 = result;
            // Epilogue

            uint r13 = ctx.R13;
            uint sp_copy = r13;
            ctx.R4 = Memory.Read32(sp_copy);
            uint targetAddress = Memory.Read32(sp_copy + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_copy, 2, false);
            ctx.R13 = r13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetAddress, thumb: (targetAddress & 1) != 0);
            if ((targetAddress & ~(uint)0b1) != returnAddress) {
                // Targets within 0x0202909E–0x020290BF count as jumps back into this routine and
                // raise JumpError.
                if ((targetAddress & ~(uint)0b1) is >= 0x02_0290_9E and <= 0x02_0290_BF) {
                    throw Recomp.JumpError("FUN_0202909C", 0x02_0290B4, targetAddress);
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, targetAddress);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            // Copies bit 0 of the popped target into CPSR bit 5, so a target with bit 0 set leaves
            // Thumb state selected.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (targetAddress & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Zeros the three words at r0, r0+4 and r0+8. r1 is the zero source and stays 0 for the
        /// caller. No frame is pushed, so the return target is R14 itself.
        /// </summary>
        public static void FUN_020290C0(RecompContext ctx) {
            Recomp.NoteEntry(0x02_0290_C0);

            uint returnAddress = ctx.R14 & ~(uint)0b1;


            // Arguments: r0

            // Prologue
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_0290_C0, 5, thumb: false);
            Recomp.NoteBlock(ctx, 0x02_0290_C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02_0290_C0);
            }

            ctx.R1 = 0;
            // Writes go highest offset first; since the same zero is stored each time, the order
            // does not change the result.
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R1);

            // Epilogue
            uint targetAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetAddress, thumb: (targetAddress & 1) != 0);
            if ((targetAddress & ~(uint)0b1) != returnAddress) {
                if ((targetAddress & ~(uint)0b1) is >= 0x02_0290_C2 and <= 0x02_0290_D3) {
                    throw Recomp.JumpError("FUN_020290C0", 0x02_0290_D0, targetAddress);
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, targetAddress);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            // With no frame, the Thumb bit comes straight from R14.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Fills the record at r0 from three separate pointers: the word at r1 goes to offset 0,
        /// the word at r2 to 4, and the word at r3 to 8. If r1, r2 and r3 point at 5, 6 and 7, the
        /// record becomes {5, 6, 7}.
        /// </summary>
        public static void FUN_020290D4(RecompContext ctx) {
            Recomp.NoteEntry(0x02_0290_D4);

            uint returnAddress = ctx.R14 & ~(uint)0b1;


            // Arguments: r0, r1, r2, r3

            // Prologue
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_0290_C0, 3, thumb: false) + CPUTiming.FetchCycles(0x02_0290_E0, 4, thumb: false);
            Recomp.NoteBlock(ctx, 0x02_0290_D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02_0290_D4);
            }

            // All three loads finish before any store, so a source word that lies inside the
            // record at r0 is read before it can be overwritten.
            ctx.R12 = Loads.Word(ctx.R1);
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R1 = Loads.Word(ctx.R3);
            Memory.Write32(ctx.R0, ctx.R12);
            Memory.Write32(ctx.R0 + 4, ctx.R2);
            Memory.Write32(ctx.R0 + 8, ctx.R1);

            // Epilogue
            uint targetAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetAddress, thumb: (targetAddress & 1) != 0);
            if ((targetAddress & ~(uint)0b1) != returnAddress) {
                if ((targetAddress & ~(uint)0b1) is >= 0x02_0290_D6 and <= 0x02_0290_EF) {
                    throw Recomp.JumpError("FUN_020290D4", 0x02_0290_EC, targetAddress);
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, targetAddress);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Compares the three-word records at r0 and r1 and returns 0 in r0 when all three words
        /// match, 1 otherwise.
        /// </summary>
        public static void FUN_020290F0(RecompContext ctx) {
            Recomp.NoteEntry(0x02_0290_F0);

            uint returnAddress = ctx.R14 & ~(uint)0b1;


            // Arguments: r0, r1

            // Prologue
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_0290_E0, 4, thumb: false) + CPUTiming.FetchCycles(0x02_029100, 8, thumb: false);
            Recomp.NoteBlock(ctx, 0x02_0290_F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02_0290_F0);
            }

            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R1);
            // Compares the first words as a subtraction; C is set when there is no borrow, and
            // only Z matters for the result.
            uint minuend = ctx.R3;
            uint subtrahend = ctx.R2;
            uint result = minuend - subtrahend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = minuend >= subtrahend;
            ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ result)) < 0;
            // Every later step is guarded by Z. Once a pair differs, Z stays false, the remaining
            // loads and compares are skipped, and the result falls to 1.
            if (ctx.Z) {
                ctx.R3 = Loads.Word(ctx.R0 + 4);
            }
            if (ctx.Z) {
                ctx.R2 = Loads.Word(ctx.R1 + 4);
            }
            if (ctx.Z) {
                minuend = ctx.R3;
                subtrahend = ctx.R2;
                result = minuend - subtrahend;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = minuend >= subtrahend;
                ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ result)) < 0;
            }
            if (ctx.Z) {
                ctx.R2 = Loads.Word(ctx.R0 + 8);
            }
            if (ctx.Z) {
                // r0 is reused for the second record's third word; its pointer is no longer needed
                // because only the flags decide the result.
                ctx.R0 = Loads.Word(ctx.R1 + 8);
            }
            if (ctx.Z) {
                minuend = ctx.R2;
                subtrahend = ctx.R0;
                result = minuend - subtrahend;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = minuend >= subtrahend;
                ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ result)) < 0;
            }
            // With records {1,2,3} and {1,2,4}, the first two compares leave Z true, then 3 - 4 =
            // 0xFFFFFFFF clears Z and r0 becomes 1. With {1,2,3} and {9,2,3}, Z is cleared at the
            // first compare and the other words are never loaded.
            if (!ctx.Z) {
                ctx.R0 = 1;
            }
            // The assignment above leaves Z untouched, so exactly one of these two assignments
            // runs.
            if (ctx.Z) {
                ctx.R0 = 0;
            }

            // Epilogue
            uint targetAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetAddress, thumb: (targetAddress & 1) != 0);
            if ((targetAddress & ~(uint)0b1) != returnAddress) {
                if ((targetAddress & ~(uint)0b1) is >= 0x02_0290_F2 and <= 0x02_02911F) {
                    throw Recomp.JumpError("FUN_020290F0", 0x02_02911C, targetAddress);
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, targetAddress);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Subtracts the record at r2 from the record at r1 word by word and stores the three
        /// differences in the record at r0. Subtraction wraps, so 0 - 1 gives 0xFFFFFFFF. With r1
        /// -&gt; {10, 20, 30} and r2 -&gt; {1, 2, 3}, the record at r0 becomes {9, 18, 27}.
        /// </summary>
        public static void FUN_02029120(RecompContext ctx) {
            Recomp.NoteEntry(0x02_0291_20);

            uint returnAddress = ctx.R14 & ~(uint)0b1;


            // Saved registers: r0,r1,r2,r3,r4,r14
            // Arguments: r0, r1, r2
            // Prologue
            Scheduler.Cycles += 3 + CPUTiming.FetchCycles(0x02_0291_20, 8, thumb: false) + CPUTiming.FetchCycles(0x02_0291_40, 8, thumb: false) + CPUTiming.FetchCycles(0x02_0291_60, 1, thumb: false);
            Recomp.NoteBlock(ctx, 0x02_0291_20);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02_0291_20);
            }

            // Pushes six words (r0–r3, r4 and the return word); the lowest three slots double as
            // the scratch area for the differences.
            uint sp_base = ctx.R13;
            uint sp = sp_base - 24;
            Memory.Write32(sp, ctx.R0);
            Memory.Write32(sp + 4, ctx.R1);
            Memory.Write32(sp + 8, ctx.R2);
            Memory.Write32(sp + 12, ctx.R3);
            Memory.Write32(sp + 16, ctx.R4);
            Memory.Write32(sp + 20, ctx.R14);

            // Save

            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 -= 24;

            ctx.R3 = Loads.Word(ctx.R2 + 4);
            // R14 can serve as scratch because the return target is already saved at sp+20 and is
            // read back from there.
            ctx.R14 = Loads.Word(ctx.R2);
            uint address = ctx.R1;
            // Reads the first two words of the r1 record as a pair, then removes the
            // sequential-access saving from the cycle count.
            ctx.R4 = Memory.Read32(address);
            ctx.R12 = Memory.Read32(address + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R12 -= ctx.R3;
            ctx.R3 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = Loads.Word(ctx.R2 + 8);
            ctx.R4 -= ctx.R14;
            // R2 now holds the third difference; R4 and R12 hold the first and second.
            ctx.R2 = ctx.R3 - ctx.R2;
            // The destination pointer moves to r3 and the stack pointer to r1 because r0–r2 are
            // about to be reloaded with the differences.
            ctx.R1 = ctx.R13;
            ctx.R3 = ctx.R0;
            // The differences overwrite the saved r0–r2 slots. As a result the final pop returns
            // them in r0, r1 and r2, while r3 and r4 get their entry values back.
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R12);
            Memory.Write32(ctx.R13 + 8, ctx.R2);
            address = ctx.R1;
            ctx.R0 = Memory.Read32(address);
            ctx.R1 = Memory.Read32(address + 4);
            ctx.R2 = Memory.Read32(address + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 3, false);
            address = ctx.R3;
            // These stores come after every read of both input records, so the output record may
            // be the same as either input.
            Memory.Write32(address, ctx.R0);
            Memory.Write32(address + 4, ctx.R1);
            Memory.Write32(address + 8, ctx.R2);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 3, true);
            uint r13 = ctx.R13;
            address = r13;
            ctx.R0 = Memory.Read32(address);
            ctx.R1 = Memory.Read32(address + 4);
            ctx.R2 = Memory.Read32(address + 8);
            ctx.R3 = Memory.Read32(address + 12);
            ctx.R4 = Memory.Read32(address + 16);
            // The return target is the word pushed at sp+20, and SP is restored by the full 24
            // bytes.
            uint targetAddress = Memory.Read32(address + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, false);
            ctx.R13 = r13 + 24;

            // Epilogue
            Scheduler.Cycles += CPUTiming.JumpCycles(targetAddress, thumb: (targetAddress & 1) != 0);
            if ((targetAddress & ~(uint)0b1) != returnAddress) {
                // Targets within 0x02029122–0x02029163 count as jumps back into this routine and
                // raise JumpError.
                if ((targetAddress & ~(uint)0b1) is >= 0x02_0291_22 and <= 0x02_0291_63) {
                    throw Recomp.JumpError("FUN_02029120", 0x02_0291_60, targetAddress);
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, targetAddress);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (targetAddress & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Copies the three words of the record at r1 into the record at r0. r0 is unchanged, and
        /// r3, r2 and r1 end up holding the first, second and third copied words.
        /// </summary>
        public static void FUN_02029164(RecompContext ctx) {
            Recomp.NoteEntry(0x02_0291_64);

            uint returnAddress = ctx.R14 & ~(uint)0b1;


            // Arguments: r0, r1

            // Prologue
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_0291_60, 7, thumb: false);
            Recomp.NoteBlock(ctx, 0x02_0291_64);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02_0291_64);
            }

            // All loads precede the stores, so if the destination overlaps the source, each source
            // word is still read before anything is written.
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.R2 = Loads.Word(ctx.R1 + 4);
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            Memory.Write32(ctx.R0, ctx.R3);
            Memory.Write32(ctx.R0 + 4, ctx.R2);
            Memory.Write32(ctx.R0 + 8, ctx.R1);

            // Epilogue
            uint targetAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetAddress, thumb: (targetAddress & 1) != 0);
            if ((targetAddress & ~(uint)0b1) != returnAddress) {
                if ((targetAddress & ~(uint)0b1) is >= 0x02_0291_66 and <= 0x02_0291_7F) {
                    throw Recomp.JumpError("FUN_02029164", 0x02_0291_7C, targetAddress);
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, targetAddress);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Stores 0x020FAC14 into the first word of the object at r0, then calls FUN_02027118 and
        /// FUN_0205799C with r0 set to the object. It returns the object pointer in r0. Unlike the
        /// first two routines, it copies r0 into r4 with a plain move, so no flags are updated.
        /// </summary>
        public static void FUN_02029180(RecompContext ctx) {
            Recomp.NoteEntry(0x02_0291_80);

            uint returnAddress = ctx.R14 & ~(uint)0b1;


            // Resume dispatch to either post-call label, skipping the prologue; r4 must still hold
            // the object pointer.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02_0291_94)) {
                    goto L02_0291_94;
                } else if (Recomp.TakePendingResume(0x02_0291_9C)) {
                    goto L02_0291_9C;
                }
            }

            // Saved registers: r4
            // Arguments: r0
            // Prologue
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_0291_80, 5, thumb: false);
            Recomp.NoteBlock(ctx, 0x02_0291_80);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02_0291_80);
            }

            uint sp_base = ctx.R13;
            uint sp = sp_base - 8;
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4, ctx.R14);

            // Save

            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
            ctx.R13 -= 8;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02_0291A4);
            ctx.R1 = 0x020F_AC14;
            // r4 keeps the object pointer through both calls and becomes the return value.
            ctx.R4 = ctx.R0;
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02_027118, thumb: true);
            // This return address has bit 0 clear, unlike the ones in the first two routines.
            ctx.R14 = 0x02_0291_94;
            Recomp.PushActiveCall(0x02_0291_94);
            Funcs.FUN_02027118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02_0291_94)) { return; }
        L02_0291_94:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02_0291_80, 2, thumb: false);

            // Reloads the argument, since FUN_02027118 may have changed r0.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02_05799C, thumb: true);
            ctx.R14 = 0x02_0291_9C;
            Recomp.PushActiveCall(0x02_0291_9C);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02_0291_9C)) { return; }
        L02_0291_9C:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02_0291_80, 1, thumb: false) + CPUTiming.FetchCycles(0x02_0291_A0, 1, thumb: false);

            // Returns the object pointer, not whatever FUN_0205799C left in r0.
            ctx.R0 = ctx.R4;

            // Epilogue

            uint r13 = ctx.R13;
            sp = r13;
            ctx.R4 = Memory.Read32(sp);
            uint targetAddress = Memory.Read32(sp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
            ctx.R13 = r13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetAddress, thumb: (targetAddress & 1) != 0);
            // Targets within 0x02029182–0x020291A7 count as jumps back into this routine and raise
            // JumpError.
            if ((targetAddress & ~(uint)0b1) != returnAddress) {
                if ((targetAddress & ~(uint)0b1) is >= 0x02_0291_82 and <= 0x02_0291_A7) {
                    throw Recomp.JumpError("FUN_02029180", 0x02_0291_A0, targetAddress);
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, targetAddress);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            // Copies bit 0 of the popped target into CPSR bit 5.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (targetAddress & 1u) << 5, 0xFF);
        }
    }
}
