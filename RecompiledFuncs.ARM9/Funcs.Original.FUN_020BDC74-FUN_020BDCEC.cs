/*
 * Emulates a group of small ARM Thumb routines that work on singly linked lists whose nodes hold
 * the next pointer at offset 0xC, keeping the modeled registers, N/Z/C/V flags and
 * Scheduler.Cycles in step with each instruction. Three wrappers save R4, call FUN_0205799C and
 * hand back their own argument. FUN_020BDC98 loads a list head and passes it to static_0_020BDCAA,
 * which guards against null before FUN_020BDC9C searches for a node by two 16-bit keys.
 * FUN_020BDCB4 clears two words in every node, then calls a per-node function on nodes with
 * selected flag bits, and FUN_020BDCEC just returns. Each routine records its caller's return
 * address on entry and can resume partway through when a pending resume names one of its points;
 * on exit it either returns normally or jumps indirectly through the popped link value.
 */
#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8604 // Possible null reference argument.
#pragma warning disable CS8632 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context.

using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Keeps R0 across a call to FUN_0205799C: it copies R0 into R4 after saving R4 on the
        /// emulated stack, makes the call, moves R4 back to R0, then restores R4 and the return
        /// address. Assuming the callee keeps R4 intact, as the ARM calling convention requires, R0
        /// = 0x1000 on entry is 0x1000 again on return, with Z set only when that value is zero.
        /// </summary>
        public static void FUN_020BDC74(RecompContext ctx) {
            NoteEntry(0x020BDC74);

            // Caller's return address with the Thumb bit stripped; a later return to exactly this
            // address counts as a normal return that needs no indirect jump.
            var LAB_020BDC74_entry = ctx.R14 & ~1u;

            // When a pending resume names the point just after the call, the push and the call are
            // skipped and execution picks up at the restore code; otherwise the block runs from
            // the start.
            if (!HasPendingResume || !TakePendingResume(0x020BDC7C)) {
                Scheduler.Cycles += FetchCycles(0x020BDC60, 4, true);

                NoteBlock(ctx, 0x020BDC74);
                // Pending scheduler events are serviced once accumulated cycles reach
                // Scheduler.NextEvent, before the block's instructions take effect.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BDC74);

                var r13 = ctx.R13;
                var r13_dst = r13 - 8;
                // Push of R4 then the link register, with R4 at the lower address, matching a
                // two-register push that lowers SP by 8.
                Write32(r13_dst, ctx.R4);
                Write32(r13_dst + 4, ctx.R14);
                // The two stores are sequential, so the amount from SequentialSaving is subtracted
                // from the cycle count.
                Scheduler.Cycles -= SequentialSaving(r13_dst, 2, true);
                ctx.R13 -= 8;
                var r0 = ctx.R0;
                var r0_val = 0u;
                // Adding zero copies R0 into R4 while setting the flags like a flag-setting move:
                // C and V always end false, and N and Z follow the value.
                var r = r0 + r0_val;
                //N Z C V Rd = Op1 + Op2
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < r0;
                ctx.V = (int)((r0 ^ r) & (r0_val ^ r)) < 0;
                ctx.R4 = r;
                Scheduler.Cycles += JumpCycles(0x0205799C, true);
                // Link register set to the resume point with bit 0 set, so the callee returns in
                // Thumb state.
                ctx.R14 = 0x020BDC7D;
                // The call is bracketed by PushActiveCall/PopActiveCall with this resume address;
                // if the context is unwinding afterwards and TryResumeAt does not accept this
                // address, the method exits at once.
                PushActiveCall(0x020BDC7C);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BDC7C)) return;
            }
            // Shared target for both the straight path and a resume at the post-call address.
            Scheduler.Cycles += 1 + FetchCycles(0x020BDC60, 2, true);

            var r4 = ctx.R4;
            var r1 = 0u;
            // Copies the saved argument back into R0 as the result.
            var sum = r4 + r1;
            //N Z C V Rd = Op1 + Op2
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < r4;
            ctx.V = (int)((r4 ^ sum) & (r1 ^ sum)) < 0;
            ctx.R0 = sum;
            var sp = ctx.R13;
            var loc_020BDC9C = sp;
            // Pops R4 and the return address from the two words pushed earlier, then raises SP by
            // 8.
            ctx.R4 = Read32(loc_020BDC9C);
            var r14 = Read32(loc_020BDC9C + 4);
            Scheduler.Cycles -= SequentialSaving(loc_020BDC9C, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += JumpCycles(r14, (r14 & 1u) != 0);
            // A popped address that differs from the entry return address means control leaves by
            // an indirect jump instead of a plain return.
            if ((r14 & ~1u) != LAB_020BDC74_entry) {
                // Unsigned subtraction lets one test cover both bounds: targets from 0x020BDC76 to
                // 0x020BDC7F give 0 to 9 and throw, while an address below 0x020BDC76 wraps to a
                // huge value and passes.
                if ((r14 & ~1u) - 0x020BDC76u < 10) {
                    throw JumpError("FUN_020BDC74", 0x020BDC7E, r14);
                }
                // IndirectJump runs the code at the popped target, and TailJump then receives the
                // link value held before that jump together with this method's entry return
                // address.
                var unresolved = ctx.R14;
                IndirectJump(ctx, r14);
                TailJump(ctx, unresolved, LAB_020BDC74_entry);
            }
            // Thumb state
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Same steps as FUN_020BDC74 at its own addresses: R0 is kept in R4 across the call to
        /// FUN_0205799C and returned unchanged, and the in-range jump check covers 0x020BDC82 to
        /// 0x020BDC8B.
        /// </summary>
        public static void FUN_020BDC80(RecompContext ctx) {
            NoteEntry(0x020BDC80);

            var LAB_020BDC80_entry = ctx.R14 & ~1u;

            if (!HasPendingResume || !TakePendingResume(0x020BDC88)) {
                Scheduler.Cycles += FetchCycles(0x020BDC80, 4, true);

                NoteBlock(ctx, 0x020BDC80);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BDC80);

                var r13 = ctx.R13;
                var r13_dst = r13 - 8;
                Write32(r13_dst, ctx.R4);
                Write32(r13_dst + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(r13_dst, 2, true);
                ctx.R13 -= 8;
                var r0 = ctx.R0;
                var r0_val = 0u;
                var r = r0 + r0_val;
                //N Z C V Rd = Op1 + Op2
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < r0;
                ctx.V = (int)((r0 ^ r) & (r0_val ^ r)) < 0;
                ctx.R4 = r;
                Scheduler.Cycles += JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020BDC89;
                PushActiveCall(0x020BDC88);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BDC88)) return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x020BDC80, 2, true);

            var r4 = ctx.R4;
            var r1 = 0u;
            var sum = r4 + r1;
            //N Z C V Rd = Op1 + Op2
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < r4;
            ctx.V = (int)((r4 ^ sum) & (r1 ^ sum)) < 0;
            ctx.R0 = sum;
            var sp = ctx.R13;
            var loc_020BDC9C = sp;
            ctx.R4 = Read32(loc_020BDC9C);
            var r14 = Read32(loc_020BDC9C + 4);
            Scheduler.Cycles -= SequentialSaving(loc_020BDC9C, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += JumpCycles(r14, (r14 & 1u) != 0);
            if ((r14 & ~1u) != LAB_020BDC80_entry) {
                if ((r14 & ~1u) - 0x020BDC82u < 10) {
                    throw JumpError("FUN_020BDC80", 0x020BDC8A, r14);
                }
                var unresolved = ctx.R14;
                IndirectJump(ctx, r14);
                TailJump(ctx, unresolved, LAB_020BDC80_entry);
            }
            // Thumb state
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Same pattern again: R0 is returned as passed after FUN_0205799C runs, and here the jump
        /// check rejects return targets from 0x020BDC8E to 0x020BDC97.
        /// </summary>
        public static void FUN_020BDC8C(RecompContext ctx) {
            NoteEntry(0x020BDC8C);

            var LAB_020BDC8C_entry = ctx.R14 & ~1u;

            if (!HasPendingResume || !TakePendingResume(0x020BDC94)) {
                Scheduler.Cycles += FetchCycles(0x020BDC80, 4, true);

                NoteBlock(ctx, 0x020BDC8C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BDC8C);

                var r13 = ctx.R13;
                var r13_dst = r13 - 8;
                Write32(r13_dst, ctx.R4);
                Write32(r13_dst + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(r13_dst, 2, true);
                ctx.R13 -= 8;
                var r0 = ctx.R0;
                var r0_val = 0u;
                var r = r0 + r0_val;
                //N Z C V Rd = Op1 + Op2
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < r0;
                ctx.V = (int)((r0 ^ r) & (r0_val ^ r)) < 0;
                ctx.R4 = r;
                Scheduler.Cycles += JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020BDC95;
                PushActiveCall(0x020BDC94);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BDC94)) return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x020BDC80, 2, true);

            var r4 = ctx.R4;
            var r1 = 0u;
            var sum = r4 + r1;
            //N Z C V Rd = Op1 + Op2
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < r4;
            ctx.V = (int)((r4 ^ sum) & (r1 ^ sum)) < 0;
            ctx.R0 = sum;
            var sp = ctx.R13;
            var loc_020BDC9C = sp;
            ctx.R4 = Read32(loc_020BDC9C);
            var r14 = Read32(loc_020BDC9C + 4);
            Scheduler.Cycles -= SequentialSaving(loc_020BDC9C, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += JumpCycles(r14, (r14 & 1u) != 0);
            if ((r14 & ~1u) != LAB_020BDC8C_entry) {
                if ((r14 & ~1u) - 0x020BDC8Eu < 10) {
                    throw JumpError("FUN_020BDC8C", 0x020BDC96u, r14);
                }
                var unresolved = ctx.R14;
                IndirectJump(ctx, r14);
                TailJump(ctx, unresolved, LAB_020BDC8C_entry);
            }
            // Thumb state
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Loads the word at R0 + 4 as a list head and passes it to static_0_020BDCAA with R1 and
        /// R2 unchanged, so the result is whatever that search yields; the saved link value and
        /// entry address go to TailJump afterwards.
        /// </summary>
        public static void FUN_020BDC98(RecompContext ctx) {
            NoteEntry(0x020BDC98);

            var LAB_020BDC98_entry = ctx.R14 & ~1u;

            Scheduler.Cycles += FetchCycles(0x020BDC80, 2, true);

            NoteBlock(ctx, 0x020BDC98);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BDC98);

            ctx.R0 = Word(ctx.R0 + 4);
            Scheduler.Cycles += JumpCycles(0x020BDCAAu, true);
            var lr = ctx.R14;
            Funcs.static_0_020BDCAA(ctx);
            TailJump(ctx, lr, LAB_020BDC98_entry);
        }

        /// <summary>
        /// Walks nodes linked through the word at offset 0xC, starting at R0, and stops at the
        /// first node whose halfword at 0x20 equals R1 and whose halfword at 0x22 equals R2,
        /// returning that node in R0; a null link returns 0. The first node is read without a null
        /// check, so static_0_020BDCAA does that test. Example: with R1 = 5 and R2 = 7, a node
        /// holding 5 and 9 is passed over and a later node holding 5 and 7 is returned.
        /// </summary>
        public static void FUN_020BDC9C(RecompContext ctx) {
            NoteEntry(0x020BDC9C);

            var LAB_020BDC9C_entry = ctx.R14 & ~1u;

            // A pending resume may enter directly at either labelled point inside the routine.
            if (HasPendingResume) {
                if (TakePendingResume(0x020BDCA8)) goto resume_020BDCA8;
                if (TakePendingResume(0x020BDCB0)) goto resume_020BDCB0;
            }
            loop_020BDC9C: ;
            Scheduler.Cycles += FetchCycles(0x020BDC80, 2, true) + FetchCycles(0x020BDCA0, 1, true);

            NoteBlock(ctx, 0x020BDC9C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BDC9C);

            // Only Z is set, because the next branch tests equality alone.
            ctx.R3 = Halfword(ctx.R0 + 0x20);
            var r = ctx.R3 - ctx.R1;
            //N Z C V Rd = Op1 - Op2
            ctx.Z = r == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020BDCA8u, true);
            }
            else {
                // The first key matched, so the second key decides between returning this node and
                // moving on.
                Scheduler.Cycles += FetchCycles(0x020BDCA0, 3, true);
                ctx.R3 = Halfword(ctx.R0 + 0x22);
                var r2 = ctx.R3;
                var r2_arg = ctx.R2;
                r = r2 - r2_arg;
                //N Z C V Rd = Op1 - Op2
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r2 >= r2_arg;
                ctx.V = (int)((r2 ^ r2_arg) & (r2 ^ r)) < 0;
                // Both keys match, and R0 still holds the node, which becomes the result.
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020BDCB0u, true);
                    goto resume_020BDCB0;
                }
            }
            resume_020BDCA8: ;
            Scheduler.Cycles += FetchCycles(0x020BDCA0, 3, true);
            // Follows the link to the next node; a non-zero link repeats the key test on that
            // node.
            ctx.R0 = Word(ctx.R0 + 0xC);
            var r0 = ctx.R0;
            var r0_arg = 0u;
            r = r0 - r0_arg;
            //N Z C V Rd = Op1 - Op2
            ctx.Z = r == 0;
            ctx.C = r0 >= r0_arg;
            ctx.V = (int)((r0 ^ r0_arg) & (r0 ^ r)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020BDC9Cu, true);
                goto loop_020BDC9C;
            }
            Scheduler.Cycles += FetchCycles(0x020BDCA0, 1, true);
            // End of chain: R0 becomes 0, with N clear and Z set.
            var r0_val = 0u;
            r = 0 + r0_val;
            //N Z C V Rd = Op1 + Op2
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            ctx.R0 = r;
            resume_020BDCB0: ;
            uint lr, lr_arg;
            // Return sequence: a jump to the entry return address finishes, and a link value
            // naming one of this routine's own labels re-enters the body there instead of leaving.
            do {
                Scheduler.Cycles += FetchCycles(0x020BDCA0, 1, true);
                lr = ctx.R14;
                Scheduler.Cycles += JumpCycles(lr, (lr & 1u) != 0);
                if ((lr & ~1u) == LAB_020BDC9C_entry) goto done_020BDC9C;
                lr_arg = lr & ~1u;
                if (lr_arg == 0x020BDCA8u) goto resume_020BDCA8;
            } while (lr_arg == 0x020BDCB0u);
            // Targets from 0x020BDC9E to 0x020BDCB1 that are not known labels throw; lower
            // addresses wrap past the bound.
            if ((lr & ~1u) - 0x020BDC9Eu < 20u) {
                throw JumpError("FUN_020BDC9C", 0x020BDCB0u, lr);
            }
            var unresolved = ctx.R14;
            IndirectJump(ctx, lr);
            TailJump(ctx, unresolved, LAB_020BDC9C_entry);
            done_020BDC9C: ;
            // Thumb state
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Null guard in front of the node search: a non-zero R0 is handed to FUN_020BDC9C, whose
        /// result stays in R0, and a zero R0 returns 0 at once with Z set.
        /// </summary>
        public static void static_0_020BDCAA(RecompContext ctx) {
            NoteEntry(0x020BDCAA);

            var LAB_020BDCAA_entry = ctx.R14 & ~1u;

            Scheduler.Cycles += FetchCycles(0x020BDCA0, 2, true);

            NoteBlock(ctx, 0x020BDCAA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BDCAA);

            var r0 = ctx.R0;
            var r0_arg = 0u;
            var r = r0 - r0_arg;
            //N Z C V Rd = Op1 - Op2
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            ctx.C = r0 >= r0_arg;
            ctx.V = (int)((r0 ^ r0_arg) & (r0 ^ r)) < 0;
            // The link register is not changed before entering FUN_020BDC9C, so that routine's
            // return uses the address this method was given; TailJump then receives the same saved
            // value.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020BDC9Cu, true);
                var saved_lr = ctx.R14;
                Funcs.FUN_020BDC9C(ctx);
                TailJump(ctx, saved_lr, LAB_020BDCAA_entry);
                return;
            }
            Scheduler.Cycles += FetchCycles(0x020BDCA0, 2, true);
            var r0_val = 0u;
            r = 0 + r0_val;
            //N Z C V Rd = Op1 + Op2
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            ctx.R0 = r;
            var lr = ctx.R14;
            Scheduler.Cycles += JumpCycles(lr, (lr & 1u) != 0);
            if ((lr & ~1u) != LAB_020BDCAA_entry) {
                if ((lr & ~1u) - 0x020BDCACu < 6) {
                    throw JumpError("static_0_020BDCAA", 0x020BDCB0u, lr);
                }
                var unresolved = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, unresolved, LAB_020BDCAA_entry);
            }
            // Thumb state
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Makes two passes over the list whose head is the word at R0 + 4. The first writes zero
        /// into the words at offsets 0x3C and 0x40 of every node. The second handles each node
        /// whose halfword at 0x24 has bit 1 set and bit 3 clear: it calls the function found
        /// through the node's first word, with R0 = node. R4 carries the next link across that
        /// call, and an empty list, with head 0, skips both passes.
        /// </summary>
        public static void FUN_020BDCB4(RecompContext ctx) {
            NoteEntry(0x020BDCB4);

            var LAB_020BDCB4_entry = ctx.R14 & ~1u;

            // A pending resume may land at any of the five labelled points.
            if (HasPendingResume) {
                if (TakePendingResume(0x020BDCBC)) goto resume_020BDCBC;
                if (TakePendingResume(0x020BDCC2)) goto resume_020BDCC2;
                if (TakePendingResume(0x020BDCCA)) goto resume_020BDCCA;
                if (TakePendingResume(0x020BDCE2)) goto resume_020BDCE2;
                if (TakePendingResume(0x020BDCE4)) goto resume_020BDCE4;
            }
            Scheduler.Cycles += FetchCycles(0x020BDCA0, 4, true);

            NoteBlock(ctx, 0x020BDCB4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BDCB4);

            var r13 = ctx.R13;
            var r13_dst = r13 - 8;
            Write32(r13_dst, ctx.R4);
            Write32(r13_dst + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(r13_dst, 2, true);
            ctx.R13 -= 8;
            // R1 = 0 is the value the clearing loop stores; the loop is entered at its null test,
            // so an empty list stores nothing.
            ctx.R2 = Word(ctx.R0 + 4);
            ctx.R1 = 0;
            Scheduler.Cycles += JumpCycles(0x020BDCC2u, true);
            goto resume_020BDCC2;

            resume_020BDCBC: ;
            Scheduler.Cycles += FetchCycles(0x020BDCA0, 2, true) + FetchCycles(0x020BDCC0, 1, true);

            NoteBlock(ctx, 0x020BDCBC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BDCBC);

            // Zeroes both fields, then advances to the node linked at offset 0xC.
            Write32(ctx.R2 + 0x3C, ctx.R1);
            Write32(ctx.R2 + 0x40, ctx.R1);
            ctx.R2 = Word(ctx.R2 + 0xC);
            resume_020BDCC2: ;
            Scheduler.Cycles += FetchCycles(0x020BDCC0, 2, true);
            var r2 = ctx.R2;
            ctx.Z = r2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020BDCBCu, true);
                goto resume_020BDCBC;
            }

            Scheduler.Cycles += FetchCycles(0x020BDCC0, 2, true);
            // The second pass reloads the head from R0 + 4, because the first pass used up R2
            // while R0 still holds the owner.
            ctx.R0 = Word(ctx.R0 + 4);
            Scheduler.Cycles += JumpCycles(0x020BDCE4u, true);
            goto resume_020BDCE4;

            resume_020BDCCA: ;
            Scheduler.Cycles += FetchCycles(0x020BDCC0, 6, true);

            NoteBlock(ctx, 0x020BDCCA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BDCCA);

            var r0 = ctx.R0;
            ctx.R1 = Halfword(r0 + 0x24);
            // The next link is read before any call, so the walk can continue after the callee
            // runs.
            ctx.R4 = Word(r0 + 0xC);
            // Shifting left 30 then right 31 isolates bit 1 of the halfword: 0x0002 gives 1 and
            // 0x0008 gives 0. Any value other than 1 skips the call.
            ctx.R2 = ctx.R1 << 30;
            ctx.R2 = ctx.R2 >> 31;
            var r2_arg = 1u;
            var r = ctx.R2 - r2_arg;
            //N Z C V Rd = Op1 - Op2
            ctx.Z = r == 0;
            ctx.V = (int)((ctx.R2 ^ r2_arg) & (ctx.R2 ^ r)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020BDCE2u, true);
                goto resume_020BDCE2;
            }
            Scheduler.Cycles += FetchCycles(0x020BDCC0, 3, true);
            // Shifting left 28 then right 31 isolates bit 3, and a set bit skips the node: flags
            // 0x0002 give 0 and the call proceeds, while 0x000A give 1. C receives the last bit
            // shifted out, which is bit 2.
            ctx.R1 = ctx.R1 << 28;
            var r1 = ctx.R1 >> 31;
            //N Z C V Rd = Op2
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            ctx.C = (ctx.R1 & 0x40000000u) != 0;
            ctx.R1 = r1;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020BDCE2u, true);
                goto resume_020BDCE2;
            }
            Scheduler.Cycles += FetchCycles(0x020BDCC0, 2, true) + FetchCycles(0x020BDCE0, 1, true);
            // Double indirection: the node's first word is a pointer, and the word 8 bytes past
            // where it points is the callee address; R0 still holds the node as the argument.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 8);
            var target_020BDCE0 = ctx.R1;
            ctx.R14 = 0x020BDCE3;
            Scheduler.Cycles += JumpCycles(target_020BDCE0, (target_020BDCE0 & 1u) != 0);
            ctx.R14 = 0x020BDCE3u;
            // LookupFunc resolves the runtime address to a method; if the context is unwinding and
            // TryResumeAt does not accept 0x020BDCE2, this method returns.
            LookupFunc(target_020BDCE0)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020BDCE2)) return;

            resume_020BDCE2: ;
            Scheduler.Cycles += FetchCycles(0x020BDCE0, 1, true);
            // Advances to the next node, which was saved in R4 before the call.
            ctx.R0 = ctx.R4;
            resume_020BDCE4: ;
            uint r14, r14_arg;
            do {
                Scheduler.Cycles += FetchCycles(0x020BDCE0, 2, true);
                // A non-null node goes back to the flag test; null ends the walk and pops R4 and
                // the return address.
                var node = ctx.R0;
                var node_arg = 0u;
                var diff = node - node_arg;
                //N Z C V Rd = Op1 - Op2
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = node >= node_arg;
                ctx.V = (int)((node ^ node_arg) & (node ^ diff)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020BDCCAu, true);
                    goto resume_020BDCCA;
                }
                Scheduler.Cycles += 1 + FetchCycles(0x020BDCE0, 1, true);
                var sp = ctx.R13;
                var loc_020BDCF0 = sp;
                ctx.R4 = Read32(loc_020BDCF0);
                r14 = Read32(loc_020BDCF0 + 4);
                Scheduler.Cycles -= SequentialSaving(loc_020BDCF0, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += JumpCycles(r14, (r14 & 1u) != 0);
                if ((r14 & ~1u) == LAB_020BDCB4_entry) goto done_020BDCB4;
                r14_arg = r14 & ~1u;
                // Popped addresses that name a label in this routine re-enter the matching point;
                // splitting at 0x020BDCC2 narrows the comparisons.
                if (r14_arg <= 0x020BDCC2u) {
                    if (r14_arg == 0x020BDCBCu) goto resume_020BDCBC;
                    if (r14_arg == 0x020BDCC2u) goto resume_020BDCC2;
                    break;
                }
                if (r14_arg == 0x020BDCCAu) goto resume_020BDCCA;
                if (r14_arg == 0x020BDCE2u) goto resume_020BDCE2;
            } while (r14_arg == 0x020BDCE4u);
            // The range 0x020BDCB6 to 0x020BDCE9 lies within this routine, so an unmatched target
            // there throws.
            if ((r14 & ~1u) - 0x020BDCB6u < 52u) {
                throw JumpError("FUN_020BDCB4", 0x020BDCE8u, r14);
            }
            var unresolved = ctx.R14;
            IndirectJump(ctx, r14);
            TailJump(ctx, unresolved, LAB_020BDCB4_entry);
            done_020BDCB4: ;
            // Thumb state
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Returns to the caller at once and changes no general registers or flags; only cycle
        /// accounting, event handling and the Thumb-state update from the link register's low bit
        /// take place.
        /// </summary>
        public static void FUN_020BDCEC(RecompContext ctx) {
            NoteEntry(0x020BDCEC);

            var LAB_020BDCEC_entry = ctx.R14 & ~1u;

            Scheduler.Cycles += FetchCycles(0x020BDCE0, 1, true);

            NoteBlock(ctx, 0x020BDCEC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BDCEC);

            var target_020BDCF0 = ctx.R14;
            Scheduler.Cycles += JumpCycles(target_020BDCF0, (target_020BDCF0 & 1u) != 0);
            if ((target_020BDCF0 & ~1u) != LAB_020BDCEC_entry) {
                var lr = ctx.R14;
                IndirectJump(ctx, target_020BDCF0);
                TailJump(ctx, lr, LAB_020BDCEC_entry);
            }
            // Thumb state
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
