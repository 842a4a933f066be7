/*
 * Each method runs one short guest routine against the emulated ARM9 registers and flags in ctx
 * and the shared emulated memory, and charges its cost to NTRModern.ARM9.Scheduler.Cycles as it
 * goes. Every method follows the same shape. It pushes R4 and R14 at R13-8, does its work, and
 * calls other routines through a push/call/pop bracket so the runtime can unwind or resume at a
 * call site. It then pops the frame and decides from the popped return address whether to return
 * normally, resume inside itself, throw, or jump elsewhere. FUN_02093674 stores the result of
 * FUN_02026998 into the word at 0x021a7514. FUN_0209369C hands a nonzero word there to
 * FUN_02026CE8 and then zeroes it, so the two are meant to run in that order.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original {
        /// <summary>
        /// Keeps its argument in R4 across calls to FUN_020250AC and FUN_0205799C, passing it in R0
        /// to both, and returns that same argument in R0 with R4 restored from the stack.
        /// </summary>
        public static void FUN_020935E8(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020935e8);
            // Captures the caller's return address with bit 0 cleared at entry, before any call
            // overwrites R14, so the epilogue can tell whether the popped return address is the
            // expected one.
            uint ctx_lr_masked = (uint)(ctx.R14 & 0xfffffffe);
            // When the runtime is resuming, control jumps straight to the label after the matching
            // call site and skips the prologue. The frame pushed earlier must therefore still be
            // at R13 in emulated memory, because the epilogue pops from there.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020935f0)) goto L_0x020935f0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020935f6)) goto L_0x020935f6;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020935e0, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020935e8);
            // Pending scheduler events are serviced once per block entry, only after this block's
            // fetch cycles have been added, so the comparison sees the cost of the code about to
            // run.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020935e8);
            // R13 is read once, and both stores use that value before R13 is lowered by 8. R4 goes
            // to the lower word and R14 to the word above it, which is the layout every epilogue
            // here pops.
            uint r13_read_0x020935e8 = ctx.R13;
            uint addr_0x020935e8 = r13_read_0x020935e8 - 8;
            NTRModern.ARM9.Memory.Write32(addr_0x020935e8, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr_0x020935e8 + 4, (uint)ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x020935e8, 2, true);
            ctx.R13 = r13_read_0x020935e8 - 8;
            // Adding zero is a flag-setting copy of R0 into R4: C and V always come out false, and
            // N and Z follow the value. For example, R0 = 0x80000000 gives N true, Z false, C
            // false, V false.
            uint tmp7 = (uint)ctx.R0;
            uint tmp8 = 0;
            uint result1 = (uint)(tmp7 + tmp8);
            ctx.N = ((int)result1) < 0;
            ctx.Z = (result1) == 0;
            ctx.C = (result1) < tmp7;
            ctx.V = (((tmp7 ^ result1) & (tmp8 ^ result1)) & 0x80000000) != 0;
            ctx.R4 = result1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020250ac, true);
            // The return label 0x020935f0 is passed with bit 0 set; the epilogues in this file
            // test that same bit in the popped return address to choose the CPSR state bit.
            ctx.R14 = 0x020935f1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020935f0);
            Funcs.FUN_020250AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the runtime is unwinding and this call site is not the resume target, the method
            // returns at once without popping its frame, leaving R13 and the saved words as they
            // are.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020935f0)) {
                return;
            }
            L_0x020935f0:;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020935e0, 3, true);
            // R4 still holds the argument saved before the first call, so the second call receives
            // the same R0 value regardless of what FUN_020250AC left in R0.
            uint result2 = (uint)ctx.R4;
            uint tmp2 = 0;
            uint tmp1 = (uint)(result2 + tmp2);
            ctx.N = ((int)tmp1) < 0;
            ctx.Z = (tmp1) == 0;
            ctx.C = (tmp1) < result2;
            ctx.V = (((result2 ^ tmp1) & (tmp2 ^ tmp1)) & 0x80000000) != 0;
            ctx.R0 = tmp1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799c, true);
            ctx.R14 = 0x020935f7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020935f6);
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020935f6)) {
                return;
            }
            L_0x020935f6:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020935e0, 2, true);
            uint result4 = (uint)ctx.R4;
            uint tmp4 = 0;
            uint result3 = (uint)(result4 + tmp4);
            ctx.N = ((int)result3) < 0;
            ctx.Z = (result3) == 0;
            ctx.C = (result3) < result4;
            ctx.V = (((result4 ^ result3) & (tmp4 ^ result3)) & 0x80000000) != 0;
            ctx.R0 = result3;
            uint r13_read_0x020935f6 = ctx.R13;
            uint addr_0x020935f6 = r13_read_0x020935f6;
            // The pop reads R4 and the return address from R13 and R13+4, mirroring the push, then
            // raises R13 by 8 so the caller sees its stack pointer as it was at entry.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_0x020935f6);
            uint saving2 = NTRModern.ARM9.Memory.Read32(addr_0x020935f6 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x020935f6, 2, false);
            ctx.R13 = r13_read_0x020935f6 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(saving2, (saving2 & 1) != 0);
            // A popped return address that, ignoring bit 0, matches the entry R14 is the normal
            // case and falls through to the CPSR update; anything else was altered on the stack
            // and needs handling here.
            if ((saving2 & 0xfffffffe) != ctx_lr_masked) {
                // The unsigned subtraction makes this a range test for 0x020935ea through
                // 0x020935f9, inside this method's body. For example, 0x020935f1 masks to
                // 0x020935f0, and 0x020935f0 - 0x020935ea = 6 < 0x10, so it throws. An address
                // below the range wraps to a huge value and is jumped to instead.
                if ((saving2 & 0xfffffffe) - 0x020935ea < 0x10) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020935E8", 0x020935f8, (uint)saving2);
                }
                // R14 is read before IndirectJump, which receives ctx and can change its
                // registers; TailJump then gets the value R14 held at that point together with the
                // entry return address.
                uint continuation = (uint)ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, saving2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, continuation, ctx_lr_masked);
            }
            // CPSR bit 5 is set from bit 0 of the return address, so the state after return matches
            // the kind of return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((saving2 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Works on the structure at R0 and always returns 1 in R0. If the count at R0+0xa6c is
        /// nonzero, it decrements the word that R0+0xa68 points at. When that word reaches zero, it
        /// also decrements the count and advances the pointer by 0x58. Finally, if the count is
        /// still nonzero, it calls FUN_0209356C with the same R0.
        /// </summary>
        public static void FUN_020935FC(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020935fc);
            uint ctx_lr_masked = (uint)(ctx.R14 & 0xfffffffe);
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02093634)) goto L_0x02093634;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02093640)) goto L_0x02093640;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020935e0, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093600, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020935fc);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020935fc);
            uint r13_read_0x020935fc = ctx.R13;
            uint addr_0x020935fc = r13_read_0x020935fc - 8;
            NTRModern.ARM9.Memory.Write32(addr_0x020935fc, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr_0x020935fc + 4, (uint)ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x020935fc, 2, true);
            ctx.R13 = r13_read_0x020935fc - 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02093644);
            ctx.R2 = 0x0000a6c;
            // The count at R0+0xa6c is tested first; zero skips all updates and goes straight to
            // the return of 1.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
            uint result4 = (uint)ctx.R1;
            uint tmp4 = 0;
            uint tmp1_4 = (uint)(result4 - tmp4);
            ctx.Z = (tmp1_4) == 0;
            ctx.C = (result4) >= tmp4;
            ctx.V = (((result4 ^ tmp4) & (result4 ^ tmp1_4)) & 0x80000000) != 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02093640, true);
                goto L_0x02093640;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093600, 10, true);
            // R1 becomes 0xa68 (0xa6c - 4), so R3 is the pointer stored at R0+0xa68, and the word
            // it points to is decremented in place.
            ctx.R1 = ctx.R2 - 4;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)ctx.R3);
            // This subtraction does not touch the flags, and 0 - 1 wraps to 0xFFFFFFFF; only the
            // reload and compare below decide the branch.
            ctx.R1 -= 1;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R3, (uint)ctx.R1);
            ctx.R1 = ctx.R2 - 4;
            // The pointer and the word are read again from memory rather than reusing R1, so the
            // test sees the value just written.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)ctx.R1);
            uint result1_7 = (uint)ctx.R1;
            uint tmp1_7 = 0;
            uint tmp1_1_7 = (uint)(result1_7 - tmp1_7);
            ctx.Z = (tmp1_1_7) == 0;
            ctx.C = (result1_7) >= tmp1_7;
            ctx.V = (((result1_7 ^ tmp1_7) & (result1_7 ^ tmp1_1_7)) & 0x80000000) != 0;
            // A word that is still nonzero after the decrement ends the work here, and the method
            // returns 1 without touching the count or the pointer.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02093640, true);
                goto L_0x02093640;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093600, 3, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093620, 7, true);
            // The count at R0+0xa6c drops by one once the pointed-to word has reached zero.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
            ctx.R1 -= 1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, (uint)ctx.R1);
            ctx.R1 = ctx.R2 - 4;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            // R4 is set to the address of the pointer field itself, R0+0xa68, and the stored
            // pointer advances by 0x58. Reaching that address means the pointer ran off the end of
            // a run of 0x58-byte slots.
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R3 += 0x58;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, (uint)ctx.R3);
            uint tmp1 = (uint)ctx.R3 - ctx.R4;
            ctx.Z = (tmp1) == 0;
            // On reaching R0+0xa68, the pointer wraps back to R0+0x18. A pointer starting at
            // R0+0x18 lands exactly on R0+0xa68 after (0xa68 - 0x18) / 0x58 = 30 steps, so it
            // cycles through 30 positions.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093620, 3, true);
                ctx.R3 = ctx.R0;
                ctx.R3 += 0x18;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, (uint)ctx.R3);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02093634, true);
            }
            // Reached by falling through from either branch above or by a resume; R0 must still be
            // the structure base here.
            L_0x02093634:;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093620, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02093644);
            ctx.R1 = 0x0000a6c;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            uint result1_16 = (uint)ctx.R1;
            uint tmp1_16 = 0;
            uint tmp1_1_16 = (uint)(result1_16 - tmp1_16);
            ctx.N = ((int)tmp1_1_16) < 0;
            ctx.Z = (tmp1_1_16) == 0;
            ctx.C = (result1_16) >= tmp1_16;
            ctx.V = (((result1_16 ^ tmp1_16) & (result1_16 ^ tmp1_1_16)) & 0x80000000) != 0;
            // With the count now zero, the call is skipped; otherwise FUN_0209356C runs with R0
            // unchanged as the structure base.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02093640, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093620, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0209356c, true);
                ctx.R14 = 0x02093641;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02093640);
                Funcs.FUN_0209356C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02093640)) {
                    return;
                }
            }
            L_0x02093640:;
            uint saving2;
            // The loop lets a popped return address of 0x02093640, this method's own epilogue, run
            // the pop again on the next frame instead of leaving the method.
            while (true) {
                NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093640, 2, true);
                // R0 is set to 1 on every path, including after FUN_0209356C returns, so the
                // callee's R0 is discarded.
                ctx.R0 = 1;
                ctx.N = ((int)ctx.R0) < 0;
                ctx.Z = (ctx.R0) == 0;
                uint r13_read_0x02093640 = ctx.R13;
                uint addr_0x02093640 = r13_read_0x02093640;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_0x02093640);
                saving2 = NTRModern.ARM9.Memory.Read32(addr_0x02093640 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x02093640, 2, false);
                ctx.R13 = r13_read_0x02093640 + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(saving2, (saving2 & 1) != 0);
                if ((saving2 & 0xfffffffe) != ctx_lr_masked) {
                    // Return addresses that name this method's own labels resume there rather than
                    // being treated as an error or an outside jump.
                    if ((saving2 & 0xfffffffe) == 0x02093634) {
                        goto L_0x02093634;
                    }
                    if ((saving2 & 0xfffffffe) == 0x02093640) {
                        continue;
                    }
                    // Any other address from 0x020935fe up to 0x02093647 lies inside this method
                    // and throws; addresses outside that range go through IndirectJump.
                    if ((saving2 & 0xfffffffe) - 0x020935fe < 0x4a) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020935FC", 0x02093642, (uint)saving2);
                    }
                    uint continuation = (uint)ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, saving2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, continuation, ctx_lr_masked);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((saving2 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Keeps its argument in R4, passes it in R0 to FUN_020250AC, and returns it unchanged in
        /// R0 with R4 restored.
        /// </summary>
        public static void FUN_02093648(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02093648);
            uint ctx_lr_masked = (uint)(ctx.R14 & 0xfffffffe);
            // The prologue and call are skipped only when a resume is pending and its target is
            // 0x02093650, the single call site here. TakePendingResume is not reached unless
            // HasPendingResume is true.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x02093650)) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093640, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02093648);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02093648);
                uint r13_read_0x02093648 = ctx.R13;
                uint addr_0x02093648 = r13_read_0x02093648 - 8;
                NTRModern.ARM9.Memory.Write32(addr_0x02093648, (uint)ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr_0x02093648 + 4, (uint)ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x02093648, 2, true);
                ctx.R13 = r13_read_0x02093648 - 8;
                uint tmp7 = (uint)ctx.R0;
                uint tmp8 = 0;
                uint result1 = (uint)(tmp7 + tmp8);
                ctx.N = ((int)result1) < 0;
                ctx.Z = (result1) == 0;
                ctx.C = (result1) < tmp7;
                ctx.V = (((tmp7 ^ result1) & (tmp8 ^ result1)) & 0x80000000) != 0;
                ctx.R4 = result1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020250ac, true);
                ctx.R14 = 0x02093651;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02093650);
                Funcs.FUN_020250AC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02093650)) {
                    return;
                }
            }
            // Runs both after the call returns and on resume, and copies the saved argument back
            // into R0 with the same flag rules as the earlier copy.
            NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093640, 2, true);
            uint result4 = (uint)ctx.R4;
            uint tmp2 = 0;
            uint result3 = (uint)(result4 + tmp2);
            ctx.N = ((int)result3) < 0;
            ctx.Z = (result3) == 0;
            ctx.C = (result3) < result4;
            ctx.V = (((result4 ^ result3) & (tmp2 ^ result3)) & 0x80000000) != 0;
            ctx.R0 = result3;
            uint r13_read_0x02093650 = ctx.R13;
            uint addr_0x02093650 = r13_read_0x02093650;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_0x02093650);
            uint saving4 = NTRModern.ARM9.Memory.Read32(addr_0x02093650 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x02093650, 2, false);
            ctx.R13 = r13_read_0x02093650 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(saving4, (saving4 & 1) != 0);
            if ((saving4 & 0xfffffffe) != ctx_lr_masked) {
                // The check covers 0x0209364a through 0x02093653; for example, 0x02093650 -
                // 0x0209364a = 6 < 10, so that address throws.
                if ((saving4 & 0xfffffffe) - 0x0209364a < 10) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02093648", 0x02093652, (uint)saving4);
                }
                uint continuation = (uint)ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, saving4);
                LibRecomp.ARM9.Recomp.TailJump(ctx, continuation, ctx_lr_masked);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((saving4 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Fills the 24-byte block at R0 so that offset 0 holds 0x02107e40 and offsets 4 through 20
        /// hold zero. It then calls FUN_0209345C with R0 still pointing at the block and returns
        /// that same pointer in R0.
        /// </summary>
        public static void FUN_02093654(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02093654);
            uint ctx_lr_masked = (uint)(ctx.R14 & 0xfffffffe);
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0209366c)) {
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093640, 6, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093660, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02093654);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02093654);
                uint r13_read_0x02093654 = ctx.R13;
                uint addr_0x02093654 = r13_read_0x02093654 - 8;
                NTRModern.ARM9.Memory.Write32(addr_0x02093654, (uint)ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr_0x02093654 + 4, (uint)ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x02093654, 2, true);
                ctx.R13 = r13_read_0x02093654 - 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02093670);
                // The constant is loaded before R0 is copied, but it is stored at offset 0 only
                // after all the zero stores.
                ctx.R2 = 0x02107e40;
                uint tmp7 = (uint)ctx.R0;
                uint tmp8 = 0;
                uint result1 = (uint)(tmp7 + tmp8);
                // The copy of R0 into R4 sets only C and V here (both false); N and Z are set by
                // the load of zero just below, which leaves N false and Z true.
                ctx.C = (result1) < tmp7;
                ctx.V = (((tmp7 ^ result1) & (tmp8 ^ result1)) & 0x80000000) != 0;
                ctx.R4 = result1;
                uint tmp1_6 = 0;
                ctx.N = ((int)tmp1_6) < 0;
                ctx.Z = (tmp1_6) == 0;
                ctx.R1 = tmp1_6;
                // All five zero stores use R1 and offsets from R4, so every word from R4+4 to
                // R4+20 is cleared whatever it held before.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 4), (uint)ctx.R1);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 12), (uint)ctx.R1);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 8), (uint)ctx.R1);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 20), (uint)ctx.R1);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 16), (uint)ctx.R1);
                NTRModern.ARM9.Memory.Write32((uint)ctx.R4, (uint)ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0209345c, true);
                ctx.R14 = 0x0209366d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0209366c);
                // R0 is never changed in the prologue, so FUN_0209345C receives the block pointer
                // along with R1 = 0 and R2 = 0x02107e40.
                Funcs.FUN_0209345C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209366c)) {
                    return;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093660, 2, true);
            uint result4 = (uint)ctx.R4;
            uint tmp2 = 0;
            uint result3 = (uint)(result4 + tmp2);
            ctx.N = ((int)result3) < 0;
            ctx.Z = (result3) == 0;
            ctx.C = (result3) < result4;
            ctx.V = (((result4 ^ result3) & (tmp2 ^ result3)) & 0x80000000) != 0;
            // The return value is the block pointer kept in R4, not whatever FUN_0209345C left in
            // R0.
            ctx.R0 = result3;
            uint r13_read_0x0209366c = ctx.R13;
            uint addr_0x0209366c = r13_read_0x0209366c;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_0x0209366c);
            uint saving6 = NTRModern.ARM9.Memory.Read32(addr_0x0209366c + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x0209366c, 2, false);
            ctx.R13 = r13_read_0x0209366c + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(saving6, (saving6 & 1) != 0);
            if ((saving6 & 0xfffffffe) != ctx_lr_masked) {
                // The check covers 0x02093656 through 0x02093673, the body of this method after
                // its entry.
                if ((saving6 & 0xfffffffe) - 0x02093656 < 0x1e) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02093654", 0x0209366e, (uint)saving6);
                }
                uint continuation = (uint)ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, saving6);
                LibRecomp.ARM9.Recomp.TailJump(ctx, continuation, ctx_lr_masked);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((saving6 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Takes a count in R0, calls FUN_02026998 with count * 0x30, and stores that call's R0 at
        /// 0x021a7514. It then calls FUN_02022768 with R0 = 0x021a7518, R1 = that stored value, R2
        /// = the count and R3 = 0x30, and returns whatever that call leaves in R0.
        /// </summary>
        public static void FUN_02093674(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02093674);
            uint ctx_lr_masked = (uint)(ctx.R14 & 0xfffffffe);
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02093680)) goto L_0x02093680;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02093690)) goto L_0x02093690;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093660, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02093674);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02093674);
            uint r13_read_0x02093674 = ctx.R13;
            uint addr_0x02093674 = r13_read_0x02093674 - 8;
            NTRModern.ARM9.Memory.Write32(addr_0x02093674, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr_0x02093674 + 4, (uint)ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x02093674, 2, true);
            ctx.R13 = r13_read_0x02093674 - 8;
            uint tmp7 = (uint)ctx.R0;
            uint tmp8 = 0;
            uint result1 = (uint)(tmp7 + tmp8);
            ctx.C = (result1) < tmp7;
            ctx.V = (((tmp7 ^ result1) & (tmp8 ^ result1)) & 0x80000000) != 0;
            ctx.R4 = result1;
            ctx.R0 = 0x30;
            // The product is a 32-bit unsigned multiply that wraps silently; for example, a count
            // of 5 gives 5 * 0x30 = 0xF0.
            uint result0 = (uint)ctx.R4 * ctx.R0;
            ctx.R0 = result0;
            // Only N and Z are taken from the product, while C and V keep the values set by the
            // preceding copy.
            ctx.N = ((int)result0) < 0;
            ctx.Z = (result0) == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x02093681;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02093680);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02093680)) {
                return;
            }
            L_0x02093680:;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093680, 8, true);
            // The result of FUN_02026998 is moved into R1 before R0 is reused for the fixed
            // address, so it is both stored at 0x021a7514 and passed as the second argument.
            ctx.R1 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02093694);
            ctx.R0 = 0x021a7514;
            uint tmp2 = (uint)ctx.R4;
            uint tmp3 = 0;
            uint result2 = (uint)(tmp2 + tmp3);
            ctx.C = (result2) < tmp2;
            ctx.V = (((tmp2 ^ result2) & (tmp3 ^ result2)) & 0x80000000) != 0;
            ctx.R2 = result2;
            // This stored word is what FUN_0209369C later tests and clears.
            NTRModern.ARM9.Memory.Write32((uint)ctx.R0, (uint)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02093698);
            ctx.R0 = 0x021a7518;
            uint tmp1_3 = 0x30;
            ctx.N = ((int)tmp1_3) < 0;
            ctx.Z = (tmp1_3) == 0;
            // R3 = 0x30 matches the multiplier used for the first call, and R2 is the original
            // count taken from R4.
            ctx.R3 = tmp1_3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02022768, true);
            ctx.R14 = 0x02093691;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02093690);
            Funcs.FUN_02022768(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02093690)) {
                return;
            }
            L_0x02093690:;
            // Nothing writes R0 after FUN_02022768 returns, so its R0 becomes this method's
            // result.
            NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093680, 1, true);
            uint r13_read_0x02093690 = ctx.R13;
            uint addr_0x02093690 = r13_read_0x02093690;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_0x02093690);
            uint saving5 = NTRModern.ARM9.Memory.Read32(addr_0x02093690 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x02093690, 2, false);
            ctx.R13 = r13_read_0x02093690 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(saving5, (saving5 & 1) != 0);
            if ((saving5 & 0xfffffffe) != ctx_lr_masked) {
                // The check covers 0x02093676 through 0x0209369b.
                if ((saving5 & 0xfffffffe) - 0x02093676 < 0x26) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02093674", 0x02093690, (uint)saving5);
                }
                uint continuation = (uint)ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, saving5);
                LibRecomp.ARM9.Recomp.TailJump(ctx, continuation, ctx_lr_masked);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((saving5 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Reads the word at 0x021a7514. If it is nonzero, the method passes it in R0 to
        /// FUN_02026CE8 and then stores zero there; if it is zero, nothing is called. R0 is 0 on
        /// return in both cases.
        /// </summary>
        public static void FUN_0209369C(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0209369c);
            uint ctx_lr_masked = (uint)(ctx.R14 & 0xfffffffe);
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020936aa)) goto L_0x020936aa;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020936ae)) goto L_0x020936ae;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02093680, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020936a0, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0209369c);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0209369c);
            uint r13_read_0x0209369c = ctx.R13;
            uint addr_0x0209369c = r13_read_0x0209369c - 8;
            NTRModern.ARM9.Memory.Write32(addr_0x0209369c, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr_0x0209369c + 4, (uint)ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x0209369c, 2, true);
            ctx.R13 = r13_read_0x0209369c - 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020936b0);
            ctx.R4 = 0x021a7514;
            // R4 holds the fixed address across the call so the same word can be cleared
            // afterwards, and it is restored from the stack on exit.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            uint result1 = (uint)ctx.R0;
            uint tmp1 = 0;
            uint tmp1_1 = (uint)(result1 - tmp1);
            ctx.N = ((int)tmp1_1) < 0;
            ctx.Z = (tmp1_1) == 0;
            ctx.C = (result1) >= tmp1;
            ctx.V = (((result1 ^ tmp1) & (result1 ^ tmp1_1)) & 0x80000000) != 0;
            // A zero word skips the call and the clear; R0 already holds that zero as the result.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020936ae, true);
                goto L_0x020936ae;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020936a0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026ce8, true);
            ctx.R14 = 0x020936ab;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020936aa);
            // R0 is the loaded word, and R4 is not passed as an argument.
            Funcs.FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020936aa)) {
                return;
            }
            L_0x020936aa:;
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020936a0, 2, true);
            // Clearing the word after the call means a second run finds zero and makes no call,
            // unless something stores a new value at 0x021a7514 in between.
            ctx.R0 = 0;
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = (ctx.R0) == 0;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R4, (uint)ctx.R0);
            L_0x020936ae:;
            uint saving4;
            // A popped return address equal to this epilogue's own label runs the pop again on the
            // next frame.
            while (true) {
                NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020936a0, 1, true);
                uint r13_read_0x020936ae = ctx.R13;
                uint addr_0x020936ae = r13_read_0x020936ae;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_0x020936ae);
                saving4 = NTRModern.ARM9.Memory.Read32(addr_0x020936ae + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0x020936ae, 2, false);
                ctx.R13 = r13_read_0x020936ae + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(saving4, (saving4 & 1) != 0);
                if ((saving4 & 0xfffffffe) != ctx_lr_masked) {
                    if ((saving4 & 0xfffffffe) == 0x020936ae) {
                        continue;
                    }
                    // Other addresses from 0x0209369e through 0x020936b3 are inside this method
                    // and throw; everything else goes through IndirectJump.
                    if ((saving4 & 0xfffffffe) - 0x0209369e < 0x16) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209369C", 0x020936ae, (uint)saving4);
                    }
                    uint continuation = (uint)ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, saving4);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, continuation, ctx_lr_masked);
                }
                break;
            }
            // Only CPSR bit 5 is replaced; every other bit is kept from the current CPSR before
            // the write with mask 0xFF.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((saving4 & 1) << 5), 0xFF);
        }
    }
}
