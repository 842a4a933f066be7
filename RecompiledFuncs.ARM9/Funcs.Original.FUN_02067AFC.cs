/*
 * Runs a guest ARM routine against the emulated CPU context, charging cycle costs to the scheduler
 * and letting pending events run at block boundaries. It saves R4, R5, R6 and the link register on
 * the guest stack, then makes one call. A loop makes fourteen calls to FUN_0206A620, each with a
 * word read from a 48-byte-stride table. It then makes a fixed run of calls, and ends with a
 * conditional chain of FUN_0202F3DC calls on words loaded from fixed guest addresses. Every call
 * site is paired with a resume label, so an unwinding callee can later re-enter this method just
 * past that call. The epilogue pops the saved registers and dispatches on the popped return
 * address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02067AFC(RecompContext ctx)
        {
            Recomp.NoteEntry(33979132u);
            // Keeps the caller's return address with bit 0 cleared, so the epilogue can tell a
            // plain return from other jump targets.
            uint posFlags = ctx.R14 & ~1u;
            // On re-entry, each key matches the address pushed by one call site, so control lands
            // on the label after that call and skips the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33979138u))
                    goto block_1;
                if (Recomp.TakePendingResume(33979144u))
                    goto block_2;
                if (Recomp.TakePendingResume(33979156u))
                    goto block_3;
                if (Recomp.TakePendingResume(33979166u))
                    goto block_4;
                if (Recomp.TakePendingResume(33979172u))
                    goto block_5;
                if (Recomp.TakePendingResume(33979176u))
                    goto block_6;
                if (Recomp.TakePendingResume(33979180u))
                    goto block_7;
                if (Recomp.TakePendingResume(33979196u))
                    goto block_8;
                if (Recomp.TakePendingResume(33979202u))
                    goto block_9;
                if (Recomp.TakePendingResume(33979212u))
                    goto block_10;
                if (Recomp.TakePendingResume(33979222u))
                    goto block_11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33979104u, 2, true) + CPUTiming.FetchCycles(33979136u, 1, true);
            Recomp.NoteBlock(ctx, 33979132u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33979132u);
            // Stores at SP-16 through SP-4 before SP itself is lowered; the epilogue reads the
            // same four offsets back in the same order.
            uint tempSp0 = (uint)(ctx.R13 - 16);
            Memory.Write32((uint)(tempSp0 + 0), ctx.R4);
            Memory.Write32((uint)(tempSp0 + 4), ctx.R5);
            Memory.Write32((uint)(tempSp0 + 8), ctx.R6);
            Memory.Write32((uint)(tempSp0 + 12), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tempSp0, 4, true);
            ctx.R13 = (uint)(ctx.R13 - 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(33936768u, true);
            // The link value is the call-site address plus one, so bit 0 is set; the epilogue
            // copies bit 0 of a popped address into the CPSR.
            ctx.R14 = 33979139u;
            Recomp.PushActiveCall(33979138u);
            Funcs.FUN_0205D580(ctx);
            Recomp.PopActiveCall();
            // If a callee starts unwinding and this call site cannot take the resume, the method
            // returns at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33979138u))
                return;
            block_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979136u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979224u);
            // Loop setup: R4 holds the table base, R5 is the index starting at 0, and R6 is the
            // 48-byte stride.
            ctx.R4 = 35250668u;
            ctx.R5 = 0u;
            ctx.R6 = 48u;
            block_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979136u, 6, true);
            Recomp.NoteBlock(ctx, 33979144u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33979144u);
            // Builds R0 = word at R4 + R5 * 48. For R5 = 2 that is 96 plus the word at R4. The
            // loaded word is re-read on every pass, so a callee that changes it affects later
            // entries.
            ctx.R0 = ctx.R5;
            ctx.R1 = Loads.Word(ctx.R4);
            uint rd = ctx.R0;
            uint rn = ctx.R6;
            uint rm = ctx.R0;
            ctx.R0 = rd = unchecked(rn * rm);
            uint op1 = ctx.R1;
            uint op2 = ctx.R0;
            ctx.R0 = rd = unchecked(op1 + op2);
            // ADDS flag rules: C is the unsigned carry, seen as the sum wrapping below op1, and V
            // is set when both operands' signs differ from the result's.
            ctx.N = (int)rd < 0;
            ctx.Z = rd == 0u;
            ctx.C = rd < op1;
            ctx.V = (((op1 ^ rd) & (op2 ^ rd)) >> 31) != 0u;
            ctx.R0 = rd;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990176u, true);
            ctx.R14 = 33979157u;
            Recomp.PushActiveCall(33979156u);
            Funcs.FUN_0206A620(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33979156u))
                return;
            block_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979136u, 3, true);
            // Increments the index and compares it with 14. When R5 reaches 14, the result is 0
            // with N and V both clear, so the loop exits after indexes 0 through 13.
            ctx.R5 = unchecked(ctx.R5 + 1u);
            uint op3 = ctx.R5;
            uint rm2 = 14u;
            uint rd2 = unchecked(op3 - rm2);
            ctx.N = (int)rd2 < 0;
            ctx.Z = rd2 == 0u;
            ctx.C = op3 >= rm2;
            ctx.V = (((op3 ^ rm2) & (op3 ^ rd2)) >> 31) != 0u;
            // N != V is the signed less-than condition, so the loop branches back while R5 < 14.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979144u, true);
                goto block_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33979136u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33997464u, true);
            ctx.R14 = 33979167u;
            Recomp.PushActiveCall(33979166u);
            Funcs.FUN_0206C298(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33979166u))
                return;
            block_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979136u, 1, true) + CPUTiming.FetchCycles(33979168u, 2, true);
            // A flag-setting move of 1: only N and Z are updated, and C and V keep the values left
            // by the loop's last compare.
            ctx.R0 = rd2 = 1u;
            ctx.N = (int)rd2 < 0;
            ctx.Z = rd2 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33918840u, true);
            ctx.R14 = 33979173u;
            Recomp.PushActiveCall(33979172u);
            Funcs.FUN_02058F78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33979172u))
                return;
            block_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979168u, 2, true);
            // No argument register is set here, so FUN_0202A15C sees whatever R0 to R3 hold after
            // the previous callee returns. The same holds for the second call below.
            Scheduler.Cycles += CPUTiming.JumpCycles(33726812u, true);
            ctx.R14 = 33979177u;
            Recomp.PushActiveCall(33979176u);
            Funcs.FUN_0202A15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33979176u))
                return;
            block_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979168u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33726812u, true);
            ctx.R14 = 33979181u;
            Recomp.PushActiveCall(33979180u);
            Funcs.FUN_0202A15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33979180u))
                return;
            block_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979168u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979228u);
            ctx.R0 = 35242104u;
            // A zero word at this fixed address skips the whole FUN_0202F3DC chain and goes
            // straight to the epilogue.
            ctx.R0 = Loads.Word((uint)(ctx.R0 + 80));
            uint op4 = ctx.R0;
            uint rm3 = 0u;
            uint rd3 = unchecked(op4 - rm3);
            ctx.N = (int)rd3 < 0;
            ctx.Z = rd3 == 0u;
            ctx.C = op4 >= rm3;
            ctx.V = (((op4 ^ rm3) & (op4 ^ rd3)) >> 31) != 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979222u, true);
                goto block_11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33979168u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33979232u);
            // R4 is reused as a base for the loads after each of the following calls, so the chain
            // depends on the callees leaving R4 unchanged.
            ctx.R4 = 35242232u;
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 32));
            Scheduler.Cycles += CPUTiming.JumpCycles(33747932u, true);
            ctx.R14 = 33979197u;
            Recomp.PushActiveCall(33979196u);
            Funcs.FUN_0202F3DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33979196u))
                return;
            block_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979168u, 2, true) + CPUTiming.FetchCycles(33979200u, 1, true);
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 64));
            Scheduler.Cycles += CPUTiming.JumpCycles(33747932u, true);
            ctx.R14 = 33979203u;
            Recomp.PushActiveCall(33979202u);
            Funcs.FUN_0202F3DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33979202u))
                return;
            block_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979200u, 5, true);
            // Two-level load: it reads a pointer at R4 + 56, then passes the word found 148 bytes
            // past that pointer.
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 56));
            uint op5 = ctx.R0;
            uint rm4 = 148u;
            uint rd4 = unchecked(op5 + rm4);
            ctx.N = (int)rd4 < 0;
            ctx.Z = rd4 == 0u;
            ctx.C = rd4 < op5;
            ctx.V = (((op5 ^ rd4) & (rm4 ^ rd4)) >> 31) != 0u;
            ctx.R0 = rd4;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33747932u, true);
            ctx.R14 = 33979213u;
            Recomp.PushActiveCall(33979212u);
            Funcs.FUN_0202F3DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33979212u))
                return;
            block_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33979200u, 3, true);
            // The last call runs only when the word at R4 + 68 is nonzero. Otherwise the code
            // falls straight into the epilogue.
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 68));
            uint op6 = ctx.R0;
            uint rm5 = 0u;
            uint rd5 = unchecked(op6 - rm5);
            ctx.N = (int)rd5 < 0;
            ctx.Z = rd5 == 0u;
            ctx.C = op6 >= rm5;
            ctx.V = (((op6 ^ rm5) & (op6 ^ rd5)) >> 31) != 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33979222u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33979200u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33747932u, true);
                ctx.R14 = 33979223u;
                Recomp.PushActiveCall(33979222u);
                Funcs.FUN_0202F3DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33979222u))
                    return;
            }
            block_11:
            uint target0;
            bool loop0;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33979200u, 1, true);
                uint tempSp1 = ctx.R13;
                ctx.R4 = Memory.Read32(tempSp1 + 0);
                ctx.R5 = Memory.Read32(tempSp1 + 4);
                ctx.R6 = Memory.Read32(tempSp1 + 8);
                // The return target is popped into a local instead of R14, so R14 still holds the
                // link value from the last call.
                target0 = Memory.Read32(tempSp1 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tempSp1, 4, false);
                ctx.R13 = (uint)(tempSp1 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(target0, (target0 & 1u) != 0u);
                // A target equal to the caller's return address is the normal return path: it
                // skips the dispatch and only updates the CPSR.
                if ((target0 & ~1u) == posFlags)
                    goto block_13;
                switch (target0 & ~1u)
                {
                    case 33979144u:
                        // A popped address equal to the loop head restarts the table loop with the
                        // registers that were just popped.
                        goto block_2;
                    case 33979222u:
                        // This target re-runs the epilogue, which pops another four words from the
                        // new stack pointer.
                        loop0 = true;
                        continue;
                    default:
                    {
                        bool flag0;
                        // Unsigned range test: a target below 33979134 wraps to a huge value, so
                        // only 33979134 through 33979235 count as inside this routine. Any other
                        // in-range target falls through to the jump error.
                        flag0 = (target0 & ~1u) - 33979134u < 102u;
                        if (flag0)
                            break;
                        loop0 = false;
                        goto block_15;
                    }
                }
                throw Recomp.JumpError("FUN_02067AFC", 33979222u, target0);
            block_15:
                uint tempLR1 = ctx.R14;
                // Targets outside the routine are reached by an indirect jump and then a tail jump
                // back toward the saved return. loop0 is false, so control then reaches the CPSR
                // update.
                Recomp.IndirectJump(ctx, target0);
                Recomp.TailJump(ctx, tempLR1, posFlags);
            } while (loop0);
            block_13:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (target0 & 1) << 5, 255);
            return;
        }
    }
}
