/*
 * Recompiled Thumb routines that work on a shared RecompContext register file, emulated Memory and
 * the Scheduler cycle counter. FUN_0201FB78 picks a 36-byte entry from a table at 0x0211F460 by
 * its second argument and may call FUN_0201AEF0 and FUN_0201FD74. It then gets a value from
 * FUN_0201FDA4, hands it to FUN_0201FD00, links it two ways with the word its first argument
 * points to, and returns it, or returns 0. FUN_0201FBE0 tail-jumps to the Thumb code at
 * 0x0201FDF4. FUN_0201FBE8 reads fields of the object in R0, chains several calls, stores a result
 * at offset 48 and sets two byte fields to 1. Each routine charges cycles per block; on exit it
 * uses the popped return address to choose a plain return, a jump back inside itself, or an
 * indirect jump elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in R0 (pointer to a word), R1 (table index) and R2 (compared as signed
        /// against a byte), and the result leaves in R0. R3-R7 and LR are pushed to a 24-byte
        /// frame, and every exit path restores them the same way before choosing where to return.
        /// </summary>
        public static void FUN_0201FB78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201FB78u); // 0x0201FB78
            // This is the caller's return address with the Thumb bit cleared. Each exit compares
            // the popped return address against it to tell a plain return from a jump that must be
            // routed elsewhere.
            var t0_s0 = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, a matching post-call address jumps straight to its label.
            // That skips the cycle charge, the event check and the register push, so the frame is
            // not written again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201FB90u)) goto L_0201FB90;
                if (Recomp.TakePendingResume(0x0201FBA2u)) goto L_0201FBA2;
                if (Recomp.TakePendingResume(0x0201FBAAu)) goto L_0201FBAA;
                if (Recomp.TakePendingResume(0x0201FBB8u)) goto L_0201FBB8;
                if (Recomp.TakePendingResume(0x0201FBBCu)) goto L_0201FBBC;
                if (Recomp.TakePendingResume(0x0201FBC2u)) goto L_0201FBC2;
                if (Recomp.TakePendingResume(0x0201FBCAu)) goto L_0201FBCA;
                if (Recomp.TakePendingResume(0x0201FBD2u)) goto L_0201FBD2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FB60u, 4) + CPUTiming.FetchCycles(0x0201FB80u, 6);
            Recomp.NoteBlock(ctx, 0x0201FB78u); // 0x0201FB78
            // Pending scheduler events are serviced at block entry once the cycle count reaches
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FB78u); // 0x0201FB78
            var t4_sp = ctx.R13;
            var t3_newsp = t4_sp - 24u;
            Memory.Write32(t3_newsp, ctx.R3); // 0x0201FB78
            Memory.Write32(t3_newsp + 4u, ctx.R4); // 0x0201FB7C
            Memory.Write32(t3_newsp + 8u, ctx.R5); // 0x0201FB80
            Memory.Write32(t3_newsp + 12u, ctx.R6); // 0x0201FB84
            Memory.Write32(t3_newsp + 16u, ctx.R7); // 0x0201FB88
            Memory.Write32(t3_newsp + 20u, ctx.R14); // 0x0201FB8C
            // The six stores are charged as one burst: the saving CPUTiming reports for a
            // sequential run of six words is subtracted from the count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t3_newsp, 6, true);
            ctx.R13 = t4_sp - 24u;
            // R6 keeps the third argument and R5 the first so that both survive the calls below.
            // R0 still holds the first argument for FUN_0201F8F0.
            ctx.R6 = ctx.R2;
            ctx.R2 = 36u;
            ctx.R5 = ctx.R0;
            // The entry offset is index times 36. For example, index 2 gives 72, so R4 becomes
            // 0x0211F460 + 0x48 = 0x0211F4A8.
            var t1_index = ctx.R1 * ctx.R2;
            ctx.R2 = t1_index;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201FBDCu);
            ctx.R3 = 0x0211F460u;
            // This is the word the first argument points to. It is tested for zero here and is
            // overwritten with the new result at the end.
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R4 = ctx.R3 + ctx.R2;
            var t8_rhs = ctx.R1;
            var t9_rhs = 0u;
            ctx.N = (int)(t8_rhs - t9_rhs) < 0;
            ctx.Z = (t8_rhs - t9_rhs) == 0u;
            ctx.C = t8_rhs >= t9_rhs;
            ctx.V = (int)((t8_rhs ^ t9_rhs) & (t8_rhs ^ (t8_rhs - t9_rhs))) < 0;
            // A zero word skips FUN_0201F8F0. Otherwise that function gets R0 = first argument, R1
            // = that word, R2 = entry offset and R3 = table base.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FB90u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FB80u, 2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F8F0u, true);
                // The return address carries bit 0 so the callee comes back in Thumb state. If an
                // unwind is still in progress and cannot resume here, this function returns at
                // once without popping its frame.
                ctx.R14 = 0x0201FB91u; // 0x0201FB90
                Recomp.PushActiveCall(0x0201FB90u);
                Funcs.FUN_0201F8F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FB90u)) return;
            }
            L_0201FB90: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FB80u, 4);
            // The halfword at entry+8 is compared unsigned against the word at entry+24. If it is
            // smaller, control goes directly to L_0201FBBC and skips FUN_0201AEF0 and
            // FUN_0201FD74.
            ctx.R1 = Loads.Halfword(ctx.R4 + 8u);
            ctx.R0 = Loads.Word(ctx.R4 + 24u);
            var t22_rhs = ctx.R1;
            var t23_rhs = ctx.R0;
            ctx.C = t22_rhs >= t23_rhs;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FBBCu, true);
                goto L_0201FBBC;
            }
            else
            {
                // This branch runs when the halfword is at least the word, for example 5 against
                // 5.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FB80u, 4) + CPUTiming.FetchCycles(0x0201FBA0u, 1);
                var t27_lhs = ctx.R4;
                var t28_rhs = 0u;
                // Adding zero acts as a flag-setting move, so carry and overflow come out false.
                // R0 becomes the entry pointer and R1 becomes 0. R7 is cleared as well and is the
                // 0 that the early exits return.
                var t29_res = t27_lhs + t28_rhs;
                ctx.C = t29_res < t27_lhs;
                ctx.V = (int)((t27_lhs ^ t29_res) & (t28_rhs ^ t29_res)) < 0;
                ctx.R0 = t29_res;
                ctx.R1 = 0u;
                var t35_res = (uint)0;
                ctx.N = (int)t35_res < 0;
                ctx.Z = t35_res == 0u;
                ctx.R7 = t35_res;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEF0u, true);
                ctx.R14 = 0x0201FBA3u; // 0x0201FBA2
                Recomp.PushActiveCall(0x0201FBA2u);
                Funcs.FUN_0201AEF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FBA2u)) return;
            }
            L_0201FBA2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FBA0u, 2);
            // A zero result from FUN_0201AEF0 ends the function with R0 = R7 = 0.
            var t42_value = (uint)ctx.R0;
            ctx.Z = t42_value == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FBAAu, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FBA0u, 2);
                ctx.R0 = ctx.R7;
                var t44_lhs = ctx.R0;
                var t45_rhs = (uint)0;
                var t46_res = t44_lhs + t45_rhs;
                ctx.N = (int)t46_res < 0;
                ctx.Z = t46_res == 0u;
                ctx.C = t46_res < t44_lhs;
                ctx.V = (int)((t44_lhs ^ t46_res) & (t45_rhs ^ t46_res)) < 0;
                ctx.R0 = t46_res;
                // The epilogue restores R3-R7, takes the saved LR as the return target and
                // releases the 24-byte frame.
                var t47_sp = ctx.R13;
                ctx.R3 = Memory.Read32(t47_sp);
                ctx.R4 = Memory.Read32(t47_sp + 4u);
                ctx.R5 = Memory.Read32(t47_sp + 8u);
                ctx.R6 = Memory.Read32(t47_sp + 12u);
                ctx.R7 = Memory.Read32(t47_sp + 16u);
                var t48_ret = Memory.Read32(t47_sp + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t47_sp, 6, false);
                ctx.R13 = t47_sp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t48_ret, (t48_ret & 1) != 0);
                // A target other than the entry LR can be one of this function's own labels or an
                // unlabelled address inside the function, which throws. Anything else goes to
                // IndirectJump and then TailJump with the current R14 and the entry LR.
                if ((t48_ret & ~1u) != t0_s0)
                {
                    switch (t48_ret & ~1u)
                    {
                        case 0x0201FB90u: goto L_0201FB90;
                        case 0x0201FBAAu: goto L_0201FBAA;
                        case 0x0201FBB8u: goto L_0201FBB8;
                        case 0x0201FBBCu: goto L_0201FBBC;
                        case 0x0201FBCAu: goto L_0201FBCA;
                    }
                    // The range is 0x0201FB7A through 0x0201FBDF. For example, 0x0201FBB0 -
                    // 0x0201FB7A = 0x36 < 0x66 throws, while 0x0201FBE0 gives exactly 0x66 and
                    // goes on to IndirectJump.
                    if ((t48_ret & ~1u) - 0x0201FB7Au < 0x00000066u) throw Recomp.JumpError("FUN_0201FB78", 0x0201FBA8u, t48_ret);
                    var t50_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, t48_ret);
                    Recomp.TailJump(ctx, t50_lr, t0_s0);
                }
                // Bit 5 of CPSR is cleared and then set from bit 0 of the return address, so
                // returning to an odd address resumes in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t48_ret & 1u) << 5), 0xFFu);
                return;
            }
            L_0201FBAA: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FBA0u, 5);
            ctx.R1 = ctx.R0;
            // This reads the byte at offset 0x3D of the pointer FUN_0201AEF0 returned.
            ctx.R1 = ctx.R1 + 0x0000003Du;
            ctx.R1 = Memory.Read8(ctx.R1);
            var t52_rhs = ctx.R6;
            var t53_rhs = ctx.R1;
            var t54_res = t52_rhs - t53_rhs;
            ctx.N = (int)t54_res < 0;
            ctx.Z = t54_res == 0u;
            ctx.C = t52_rhs >= t53_rhs;
            ctx.V = (int)((t52_rhs ^ t53_rhs) & (t52_rhs ^ t54_res)) < 0;
            // N == V means the third argument is signed greater than or equal to the byte. For
            // example, 5 against 5 gives 0 and continues. 3 against 5 gives -2 with N set and V
            // clear, so 0 is returned.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FBB8u, true);
            }
            else
            {
                // The byte is larger than the third argument, so the function restores its frame
                // and returns the 0 held in R7.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FBA0u, 2);
                ctx.R0 = ctx.R7;
                var t58_lhs = ctx.R0;
                var t59_rhs = (uint)0;
                var t60_res = t58_lhs + t59_rhs;
                ctx.N = (int)t60_res < 0;
                ctx.Z = t60_res == 0u;
                ctx.C = t60_res < t58_lhs;
                ctx.V = (int)((t58_lhs ^ t60_res) & (t59_rhs ^ t60_res)) < 0;
                ctx.R0 = t60_res;
                var t61_sp = ctx.R13;
                ctx.R3 = Memory.Read32(t61_sp);
                ctx.R4 = Memory.Read32(t61_sp + 4u);
                ctx.R5 = Memory.Read32(t61_sp + 8u);
                ctx.R6 = Memory.Read32(t61_sp + 12u);
                ctx.R7 = Memory.Read32(t61_sp + 16u);
                var t62_ret = Memory.Read32(t61_sp + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t61_sp, 6, false);
                ctx.R13 = t61_sp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t62_ret, (t62_ret & 1) != 0);
                if ((t62_ret & ~1u) != t0_s0)
                {
                    switch (t62_ret & ~1u)
                    {
                        case 0x0201FB90u: goto L_0201FB90;
                        case 0x0201FBAAu: goto L_0201FBAA;
                        case 0x0201FBB8u: goto L_0201FBB8;
                        case 0x0201FBBCu: goto L_0201FBBC;
                        case 0x0201FBCAu: goto L_0201FBCA;
                    }
                    if ((t62_ret & ~1u) - 0x0201FB7Au < 0x00000066u) throw Recomp.JumpError("FUN_0201FB78", 0x0201FBB6u, t62_ret);
                    var t64_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, t62_ret);
                    Recomp.TailJump(ctx, t64_lr, t0_s0);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t62_ret & 1u) << 5), 0xFFu);
                return;
            }
            L_0201FBB8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FBA0u, 2);
            // FUN_0201FD74 is called with R0 still holding the pointer from FUN_0201AEF0 and R1
            // holding the byte just read.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD74u, true);
            ctx.R14 = 0x0201FBBDu; // 0x0201FBBC
            Recomp.PushActiveCall(0x0201FBBCu);
            Funcs.FUN_0201FD74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FBBCu)) return;
            L_0201FBBC: ;
            // Both branches meet here. The third argument is moved into R0 for FUN_0201FDA4, with
            // carry and overflow cleared by the add of zero.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FBA0u, 2) + CPUTiming.FetchCycles(0x0201FBC0u, 1);
            var t70_lhs = ctx.R6;
            var t71_rhs = (uint)0;
            var t72_res = t70_lhs + t71_rhs;
            ctx.N = (int)t72_res < 0;
            ctx.Z = t72_res == 0u;
            ctx.C = t72_res < t70_lhs;
            ctx.V = (int)((t70_lhs ^ t72_res) & (t71_rhs ^ t72_res)) < 0;
            ctx.R0 = t72_res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FDA4u, true);
            ctx.R14 = 0x0201FBC3u; // 0x0201FBC2
            Recomp.PushActiveCall(0x0201FBC2u);
            Funcs.FUN_0201FDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FBC2u)) return;
            L_0201FBC2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FBC0u, 2);
            var t75_lhs = ctx.R0;
            var t76_rhs = (uint)0;
            var t77_res = t75_lhs + t76_rhs;
            ctx.Z = t77_res == 0u;
            ctx.C = t77_res < t75_lhs;
            ctx.V = (int)((t75_lhs ^ t77_res) & (t76_rhs ^ t77_res)) < 0;
            // The result goes to R6 so that it survives the next call. A zero result makes the
            // function return an explicit 0.
            ctx.R6 = t77_res;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FBCAu, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FBC0u, 2);
                var t79_value = (uint)0;
                ctx.N = (int)t79_value < 0;
                ctx.Z = t79_value == 0;
                ctx.R0 = t79_value;
                var t80_sp = ctx.R13;
                ctx.R3 = Memory.Read32(t80_sp);
                ctx.R4 = Memory.Read32(t80_sp + 4u);
                ctx.R5 = Memory.Read32(t80_sp + 8u);
                ctx.R6 = Memory.Read32(t80_sp + 12u);
                ctx.R7 = Memory.Read32(t80_sp + 16u);
                var t81_ret = Memory.Read32(t80_sp + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t80_sp, 6, false);
                ctx.R13 = t80_sp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t81_ret, (t81_ret & 1) != 0);
                if ((t81_ret & ~1u) != t0_s0)
                {
                    switch (t81_ret & ~1u)
                    {
                        case 0x0201FB90u: goto L_0201FB90;
                        case 0x0201FBAAu: goto L_0201FBAA;
                        case 0x0201FBB8u: goto L_0201FBB8;
                        case 0x0201FBBCu: goto L_0201FBBC;
                        case 0x0201FBCAu: goto L_0201FBCA;
                    }
                    if ((t81_ret & ~1u) - 0x0201FB7Au < 0x00000066u) throw Recomp.JumpError("FUN_0201FB78", 0x0201FBC8u, t81_ret);
                    var t83_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, t81_ret);
                    Recomp.TailJump(ctx, t83_lr, t0_s0);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t81_ret & 1u) << 5), 0xFFu);
                return;
            }
            L_0201FBCA: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FBC0u, 4);
            // FUN_0201FD00 receives the table entry in R0 and the new value in R1.
            ctx.R0 = ctx.R4;
            var t85_lhs = ctx.R6;
            var t86_rhs = (uint)0;
            var t87_res = t85_lhs + t86_rhs;
            ctx.N = (int)t87_res < 0;
            ctx.Z = t87_res == 0u;
            ctx.C = t87_res < t85_lhs;
            ctx.V = (int)((t85_lhs ^ t87_res) & (t86_rhs ^ t87_res)) < 0;
            ctx.R1 = t87_res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD00u, true);
            ctx.R14 = 0x0201FBD3u; // 0x0201FBD2
            Recomp.PushActiveCall(0x0201FBD2u);
            Funcs.FUN_0201FD00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FBD2u)) return;
            L_0201FBD2: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FBC0u, 4);
            // These stores make a two-way link. The new value's first word holds the first
            // argument, and the first argument's word now holds the new value. A later call with
            // the same first argument therefore finds that word nonzero and calls FUN_0201F8F0
            // first.
            Memory.Write32(ctx.R6, ctx.R5);
            Memory.Write32(ctx.R5, ctx.R6);
            var t93_lhs = ctx.R6;
            var t94_rhs = (uint)0;
            var t95_res = t93_lhs + t94_rhs;
            ctx.N = (int)t95_res < 0;
            ctx.Z = t95_res == 0u;
            ctx.C = t95_res < t93_lhs;
            ctx.V = (int)((t93_lhs ^ t95_res) & (t94_rhs ^ t95_res)) < 0;
            // The new value, known to be nonzero here, is returned in R0.
            ctx.R0 = t95_res;
            var t96_sp = ctx.R13;
            ctx.R3 = Memory.Read32(t96_sp);
            ctx.R4 = Memory.Read32(t96_sp + 4u);
            ctx.R5 = Memory.Read32(t96_sp + 8u);
            ctx.R6 = Memory.Read32(t96_sp + 12u);
            ctx.R7 = Memory.Read32(t96_sp + 16u);
            var t97_ret = Memory.Read32(t96_sp + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t96_sp, 6, false);
            ctx.R13 = t96_sp + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(t97_ret, (t97_ret & 1) != 0);
            if ((t97_ret & ~1u) != t0_s0)
            {
                switch (t97_ret & ~1u)
                {
                    case 0x0201FB90u: goto L_0201FB90;
                    case 0x0201FBAAu: goto L_0201FBAA;
                    case 0x0201FBB8u: goto L_0201FBB8;
                    case 0x0201FBBCu: goto L_0201FBBC;
                    case 0x0201FBCAu: goto L_0201FBCA;
                }
                if ((t97_ret & ~1u) - 0x0201FB7Au < 0x00000066u) throw Recomp.JumpError("FUN_0201FB78", 0x0201FBD8u, t97_ret);
                var t99_lr = ctx.R14;
                Recomp.IndirectJump(ctx, t97_ret);
                Recomp.TailJump(ctx, t99_lr, t0_s0);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t97_ret & 1u) << 5), 0xFFu);
        }

        /// <summary>
        /// This leaf stub has no frame, and R0-R2 pass through unchanged. Control goes to the code
        /// at 0x0201FDF4, and bit 0 of 0x0201FDF5 selects Thumb state.
        /// </summary>
        public static void FUN_0201FBE0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201FBE0u); // 0x0201FBE0
            var t0_s0 = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FBE0u, 2);
            Recomp.NoteBlock(ctx, 0x0201FBE0u); // 0x0201FBE0
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FBE0u); // 0x0201FBE0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201FBE4u);
            ctx.R3 = 0x0201FDF5u; // 0x0201FDF4
            var t6_target = (uint)ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(t6_target, (t6_target & 1) != 0);
            if ((t6_target & ~1u) != t0_s0)
            {
                // Only addresses from 0x0201FBE2 through 0x0201FBE7 lie inside this stub and are
                // rejected.
                if ((t6_target & ~1u) - 0x0201FBE2u < 0x00000006u) throw Recomp.JumpError("FUN_0201FBE0", 0x0201FBE2u, t6_target);
                var t7_lr = ctx.R14;
                Recomp.IndirectJump(ctx, t6_target);
                Recomp.TailJump(ctx, t7_lr, t0_s0);
            }
            // This runs only when the target equals the caller's return address, and Thumb state
            // then comes from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFFu);
        }

        /// <summary>
        /// The function takes an object pointer in R0 and keeps it in R5, saving R3, R4, R5 and LR
        /// in a 16-byte frame. Its resume labels let a re-entry continue after any of its four
        /// calls.
        /// </summary>
        public static void FUN_0201FBE8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201FBE8u); // 0x0201FBE8
            var t0_s0 = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201FBF6u)) goto L_0201FBF6;
                if (Recomp.TakePendingResume(0x0201FC08u)) goto L_0201FC08;
                if (Recomp.TakePendingResume(0x0201FC0Eu)) goto L_0201FC0E;
                if (Recomp.TakePendingResume(0x0201FC12u)) goto L_0201FC12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FBE0u, 7);
            Recomp.NoteBlock(ctx, 0x0201FBE8u); // 0x0201FBE8
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FBE8u); // 0x0201FBE8
            var t8_sp = ctx.R13;
            var t7_newsp = t8_sp - 16u;
            Memory.Write32(t7_newsp, ctx.R3); // 0x0201FBE8
            Memory.Write32(t7_newsp + 4u, ctx.R4); // 0x0201FBEC
            Memory.Write32(t7_newsp + 8u, ctx.R5); // 0x0201FBF0
            Memory.Write32(t7_newsp + 12u, ctx.R14); // 0x0201FBF4
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t7_newsp, 4, true);
            ctx.R13 = t8_sp - 16u;
            ctx.R5 = ctx.R0;
            var t11_lhs = ctx.R0;
            var t12_rhs = (uint)0x0000003Cu;
            var t13_res = t11_lhs + t12_rhs;
            ctx.N = (int)t13_res < 0;
            ctx.Z = t13_res == 0u;
            ctx.C = t13_res < t11_lhs;
            ctx.V = (int)((t11_lhs ^ t13_res) & (t12_rhs ^ t13_res)) < 0;
            ctx.R0 = t13_res;
            // R0 becomes the byte at offset 0x3C and is passed to FUN_02005488. R4 becomes the
            // word at offset 4; it is loaded before the call and used after it.
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R5 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005488u, true);
            ctx.R14 = 0x0201FBF7u; // 0x0201FBF6
            Recomp.PushActiveCall(0x0201FBF6u);
            Funcs.FUN_02005488(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FBF6u)) return;
            L_0201FBF6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FBE0u, 3);
            // This reads the word at offset 28 of the object R4 points to, and zero skips
            // FUN_020054F0.
            ctx.R2 = Loads.Word(ctx.R4 + 28u);
            var t16_value = (uint)ctx.R2;
            ctx.Z = t16_value == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FC08u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FBE0u, 2) + CPUTiming.FetchCycles(0x0201FC00u, 4);
                ctx.R0 = ctx.R5;
                var t21_lhs = ctx.R0;
                var t22_rhs = (uint)0x0000003Cu;
                var t23_res = t21_lhs + t22_rhs;
                ctx.N = (int)t23_res < 0;
                ctx.Z = t23_res == 0u;
                ctx.C = t23_res < t21_lhs;
                ctx.V = (int)((t21_lhs ^ t23_res) & (t22_rhs ^ t23_res)) < 0;
                ctx.R0 = t23_res;
                // The byte at 0x3C is reloaded because the previous call may have changed R0. It
                // goes to FUN_020054F0 with R1 = 0xFFFF.
                ctx.R0 = Memory.Read8(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201FC24u);
                ctx.R1 = 0x0000FFFFu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020054F0u, true);
                ctx.R14 = 0x0201FC09u; // 0x0201FC08
                Recomp.PushActiveCall(0x0201FC08u);
                Funcs.FUN_020054F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FC08u)) return;
            }
            L_0201FC08: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC00u, 3);
            var t27_lhs = ctx.R5;
            var t28_rhs = (uint)0;
            var t29_res = t27_lhs + t28_rhs;
            ctx.N = (int)t29_res < 0;
            ctx.Z = t29_res == 0u;
            ctx.C = t29_res < t27_lhs;
            ctx.V = (int)((t27_lhs ^ t29_res) & (t28_rhs ^ t29_res)) < 0;
            // The object pointer goes to FUN_0201FCC0. Its R0 result passes untouched into
            // FUN_02005A04, whose own result is stored at offset 48.
            ctx.R0 = t29_res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FCC0u, true);
            ctx.R14 = 0x0201FC0Fu; // 0x0201FC0E
            Recomp.PushActiveCall(0x0201FC0Eu);
            Funcs.FUN_0201FCC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FC0Eu)) return;
            L_0201FC0E: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC00u, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A04u, true);
            ctx.R14 = 0x0201FC13u; // 0x0201FC12
            Recomp.PushActiveCall(0x0201FC12u);
            Funcs.FUN_02005A04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FC12u)) return;
            L_0201FC12: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FC00u, 7) + CPUTiming.FetchCycles(0x0201FC20u, 1);
            // After this store, byte 1 is written at offsets 0x2F and 0x2C. R5 is advanced by 44
            // only for the second byte store and is restored from the frame right after.
            Memory.Write32(ctx.R5 + 48u, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 + 0x0000002Fu;
            var t40_lhs = ctx.R5;
            var t41_rhs = (uint)44u;
            var t42_res = t40_lhs + t41_rhs;
            ctx.N = (int)t42_res < 0;
            ctx.Z = t42_res == 0u;
            ctx.C = t42_res < t40_lhs;
            ctx.V = (int)((t40_lhs ^ t42_res) & (t41_rhs ^ t42_res)) < 0;
            ctx.R5 = t42_res;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            Memory.Write8(ctx.R5, (byte)ctx.R1);
            var t46_sp = ctx.R13;
            ctx.R3 = Memory.Read32(t46_sp);
            ctx.R4 = Memory.Read32(t46_sp + 4u);
            ctx.R5 = Memory.Read32(t46_sp + 8u);
            var t47_ret = Memory.Read32(t46_sp + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t46_sp, 4, false);
            ctx.R13 = t46_sp + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(t47_ret, (t47_ret & 1) != 0);
            if ((t47_ret & ~1u) != t0_s0)
            {
                // Only 0x0201FC08 is a jump-back target here. Other addresses from 0x0201FBEA
                // through 0x0201FC27 throw; for example, 0x0201FC10 - 0x0201FBEA = 0x26 < 0x3E.
                if ((t47_ret & ~1u) == 0x0201FC08u) goto L_0201FC08;
                if ((t47_ret & ~1u) - 0x0201FBEAu < 0x0000003Eu) throw Recomp.JumpError("FUN_0201FBE8", 0x0201FC20u, t47_ret);
                var t49_lr = ctx.R14;
                Recomp.IndirectJump(ctx, t47_ret);
                Recomp.TailJump(ctx, t49_lr, t0_s0);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t47_ret & 1u) << 5), 0xFFu);
        }
    }
}
