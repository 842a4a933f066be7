/*
 * Three translated ARM9 routines that run on a RecompContext register file, emulated Memory and a
 * cycle-counting Scheduler, one emulated instruction sequence at a time. Each routine charges
 * fetch cycles and services due events. It pushes its saved registers onto the emulated stack at
 * R13 and makes inner calls with R14 set to the return point and a checkpoint registered. It then
 * pops the frame, returns normally when the popped address matches the entry R14, and otherwise
 * redirects control. Pending-resume checkpoints let a routine re-enter just after an inner call
 * that unwound, skipping every block before that call. FUN_020BB19C fills fields of the structure
 * R0 points to through a chain of calls. FUN_020BB218 and FUN_020BB224 run one or two calls on R0
 * and hand the same pointer back in R0.
 */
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
        /// Builds up the structure whose pointer arrives in R0, keeping that pointer in R4 across
        /// nine direct calls and one indirect call. Each numeric literal such as 34320796 is the
        /// decimal form of an address, here 0x020BB19C.
        /// </summary>
        public static void FUN_020BB19C(RecompContext ctx)
        {
            // Address: 0x020BB19C
            Recomp.NoteEntry(34320796u);
            // The caller's return address with the Thumb bit cleared, compared later against the
            // popped return address to decide between a plain return and a redirect.
            uint ret = ctx.R14 & ~1u;

            // Checkpoints for resuming from inner calls
            int resumeAt = 0;
            if (Recomp.HasPendingResume)
            {
                // Each checkpoint is the return address of one inner call with bit 0 cleared. For
                // example, 34320826 is 0x020BB1BA, matching R14 = 0x020BB1BB at the first call.
                // The first checkpoint that is pending picks the block after that call.
                if (Recomp.TakePendingResume(34320826u)) resumeAt = 1;
                else if (Recomp.TakePendingResume(34320832u)) resumeAt = 2;
                else if (Recomp.TakePendingResume(34320840u)) resumeAt = 3;
                else if (Recomp.TakePendingResume(34320850u)) resumeAt = 4;
                else if (Recomp.TakePendingResume(34320872u)) resumeAt = 5;
                else if (Recomp.TakePendingResume(34320880u)) resumeAt = 6;
                else if (Recomp.TakePendingResume(34320886u)) resumeAt = 7;
                else if (Recomp.TakePendingResume(34320894u)) resumeAt = 8;
                else if (Recomp.TakePendingResume(34320900u)) resumeAt = 9;
                else if (Recomp.TakePendingResume(34320908u)) resumeAt = 10;
            }

            bool taken;
            // A resume value of k skips every block whose guard is below k and runs all later ones
            // in order. For example, resumeAt = 10 skips even the indirect call and goes straight
            // to the epilogue.
            if (resumeAt == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB180u, 2, true) + CPUTiming.FetchCycles(0x020BB1A0u, 13, true);

                Recomp.NoteBlock(ctx, 34320796u);
                // Due events are serviced before the frame is pushed, so they see the registers as
                // they were at entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34320796u);

                // Pushes R1–R5 and R14 as a 24-byte frame, lowest register at the lowest address.
                // The R1–R3 slots at sp+0..8 later double as the outgoing stack-argument area.
                uint addr = ctx.R13;
                addr -= 24u;
                Memory.Write32(addr, ctx.R1);
                Memory.Write32(addr + 4u, ctx.R2);
                Memory.Write32(addr + 8u, ctx.R3);
                Memory.Write32(addr + 12u, ctx.R4);
                Memory.Write32(addr + 16u, ctx.R5);
                Memory.Write32(addr + 20u, ctx.R14);

                // The helper's sequential-access saving for six consecutive words is taken back
                // off the cycle count, and the same is done on the pop.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                ctx.R13 -= 24u;
                // R4 holds the incoming pointer for the rest of the routine, because R0 is reused
                // for arguments and results.
                ctx.R4 = ctx.R0;
                // These stores overwrite the saved R1 and R2 slots with stack arguments 160 and 0.
                // As a result, the epilogue restores R1–R3 from whatever was last stored there,
                // not from their entry values.
                ctx.R0 = 160u;
                Memory.Write32(ctx.R13, ctx.R0);

                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BB210u);
                ctx.R0 = 0x02121CF4u;
                ctx.R3 = 32u;
                // The first argument is the word stored 72 bytes past 0x02121CF4, that is, at
                // 0x02121D3C.
                ctx.R0 = Loads.Word(ctx.R0 + 72u);
                ctx.R1 = 0u;
                ctx.R2 = 32u;

                // R3 = 32 + 224 = 256. This add sets C and V, both false for these values, while N
                // and Z come from the move of 32 into R5 just below.
                uint rn = ctx.R3;
                uint op2 = 224u;
                ctx.R3 = rn + op2;
                ctx.C = ctx.R3 < rn;
                ctx.V = unchecked((int)((rn ^ ctx.R3) & (op2 ^ ctx.R3))) < 0;
                uint __dp = 32u;
                ctx.N = unchecked((int)__dp) < 0;
                ctx.Z = __dp == 0;
                ctx.R5 = __dp;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205221Cu, true);
                // R14 gets the resume address with bit 0 set, so the callee's return lands in
                // Thumb state at the checkpoint.
                ctx.R14 = 0x020BB1BBu;
                Recomp.PushActiveCall(34320826u);
                Funcs.FUN_0205221C(ctx);
                Recomp.PopActiveCall();
                // If an inner call is unwinding and this routine cannot resume at its checkpoint,
                // it returns at once with the frame still pushed.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320826u))
                    return;
            }
            if (resumeAt <= 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB1A0u, 3, true);
                ctx.R0 = ctx.R4;
                // Adding zero copies R4 into R0 and sets flags from it. C and V always come out
                // false, and N and Z reflect the pointer.
                uint rn1 = ctx.R0;
                uint op21 = 0u;
                ctx.R0 = rn1 + op21;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < rn1;
                ctx.V = unchecked((int)((rn1 ^ ctx.R0) & (op21 ^ ctx.R0))) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D09B4u, true);
                ctx.R14 = 0x020BB1C1u;
                Recomp.PushActiveCall(34320832u);
                Funcs.FUN_020D09B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320832u))
                    return;
            }
            if (resumeAt <= 2)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB1C0u, 4, true);
                // The result of FUN_020D09B4 is stored at offset 12 of the structure.
                Memory.Write32(ctx.R4 + 12u, ctx.R0);

                ctx.R0 = ctx.R4;
                uint rn2 = ctx.R0;
                uint op22 = 0u;
                ctx.R0 = rn2 + op22;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < rn2;
                ctx.V = unchecked((int)((rn2 ^ ctx.R0) & (op22 ^ ctx.R0))) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D09BCu, true);
                ctx.R14 = 0x020BB1C9u;
                Recomp.PushActiveCall(34320840u);
                Funcs.FUN_020D09BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320840u))
                    return;
            }
            if (resumeAt <= 3)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB1C0u, 5, true);
                // The result of FUN_020D09BC is stored at offset 16, then R1 is loaded with a
                // constant address as the next call's second argument.
                Memory.Write32(ctx.R4 + 16u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BB214u);
                ctx.R1 = 0x020F4DACu;

                ctx.R0 = ctx.R4;
                uint rn3 = ctx.R0;
                uint op23 = 0u;
                ctx.R0 = rn3 + op23;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < rn3;
                ctx.V = unchecked((int)((rn3 ^ ctx.R0) & (op23 ^ ctx.R0))) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0730u, true);
                ctx.R14 = 0x020BB1D3u;
                Recomp.PushActiveCall(34320850u);
                Funcs.FUN_020D0730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320850u))
                    return;
            }
            if (resumeAt <= 4)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB1C0u, 7, true) + CPUTiming.FetchCycles(0x020BB1E0u, 4, true);
                // Refills the stack-argument slots: R5, which held 32 before the first call, then
                // 19 and 1 at sp+4 and sp+8. R0..R3 carry 1, 1, 0 and 5.
                Memory.Write32(ctx.R13, ctx.R5);
                ctx.R0 = 19u;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = 1u;
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = 1u;
                ctx.R1 = 1u;
                ctx.R2 = 0u;

                uint __dp1 = 5u;
                ctx.N = unchecked((int)__dp1) < 0;
                ctx.Z = __dp1 == 0;
                ctx.R3 = __dp1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B63ACu, true);
                ctx.R14 = 0x020BB1E9u;
                Recomp.PushActiveCall(34320872u);
                Funcs.FUN_020B63AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320872u))
                    return;
            }
            if (resumeAt <= 5)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB1E0u, 4, true);
                ctx.R0 = ctx.R4;
                uint rn4 = ctx.R0;
                uint op24 = 0u;
                ctx.R0 = rn4 + op24;
                ctx.C = ctx.R0 < rn4;
                ctx.V = unchecked((int)((rn4 ^ ctx.R0) & (op24 ^ ctx.R0))) < 0;
                // The first of two calls to FUN_020D090C, with R0 the structure pointer and R1 =
                // 11. The second call passes 12.
                uint __dp2 = 11u;
                ctx.N = unchecked((int)__dp2) < 0;
                ctx.Z = __dp2 == 0;
                ctx.R1 = __dp2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090Cu, true);
                ctx.R14 = 0x020BB1F1u;
                Recomp.PushActiveCall(34320880u);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320880u))
                    return;
            }
            if (resumeAt <= 6)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB1E0u, 3, true);
                // R0 is not reloaded here, so FUN_020D051C receives whatever FUN_020D090C left in
                // R0, with R1 = 1.
                uint __dp4 = 1u;
                ctx.N = unchecked((int)__dp4) < 0;
                ctx.Z = __dp4 == 0;
                ctx.R1 = __dp4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051Cu, true);
                ctx.R14 = 0x020BB1F7u;
                Recomp.PushActiveCall(34320886u);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320886u))
                    return;
            }
            if (resumeAt <= 7)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB1E0u, 4, true);
                ctx.R0 = ctx.R4;
                uint rn5 = ctx.R0;
                uint op25 = 0u;
                ctx.R0 = rn5 + op25;
                ctx.C = ctx.R0 < rn5;
                ctx.V = unchecked((int)((rn5 ^ ctx.R0) & (op25 ^ ctx.R0))) < 0;
                uint __dp3 = 12u;
                ctx.N = unchecked((int)__dp3) < 0;
                ctx.Z = __dp3 == 0;
                ctx.R1 = __dp3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090Cu, true);
                ctx.R14 = 0x020BB1FFu;
                Recomp.PushActiveCall(34320894u);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320894u))
                    return;
            }
            if (resumeAt <= 8)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB1E0u, 1, true) + CPUTiming.FetchCycles(0x020BB200u, 2, true);
                uint __dp5 = 1u;
                ctx.N = unchecked((int)__dp5) < 0;
                ctx.Z = __dp5 == 0;
                ctx.R1 = __dp5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051Cu, true);
                ctx.R14 = 0x020BB205u;
                Recomp.PushActiveCall(34320900u);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320900u))
                    return;
            }
            if (resumeAt <= 9)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB200u, 4, true);
                ctx.R0 = ctx.R4;
                uint rn6 = ctx.R0;
                uint op26 = 0u;
                ctx.R0 = rn6 + op26;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < rn6;
                ctx.V = unchecked((int)((rn6 ^ ctx.R0) & (op26 ^ ctx.R0))) < 0;
                // Reads the structure's first word as a table pointer, then takes the function
                // address in that table's fourth word (offset 12).
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                uint _addr = ctx.R1;
                ctx.R14 = 0x020BB20Du;
                Scheduler.Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1u) != 0u);
                ctx.R14 = 0x020BB20Du;
                // The target is found through Recomp.LookupFunc at run time. Bit 0 of the target
                // chose Thumb or ARM timing above, and no active-call checkpoint is pushed around
                // this call.
                Recomp.LookupFunc(_addr).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320908u))
                    return;
            }
            uint _retaddr;
            // The loop only repeats when the popped return address is the indirect call's own
            // return point; each pass pops another 24-byte frame.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BB200u, 1, true);
                uint _sp = ctx.R13;
                uint ptr = _sp;
                // The restored R1–R3 are the stack-argument values last written to these slots.
                ctx.R1 = Memory.Read32(ptr);
                ctx.R2 = Memory.Read32(ptr + 4u);
                ctx.R3 = Memory.Read32(ptr + 8u);
                ctx.R4 = Memory.Read32(ptr + 12u);
                ctx.R5 = Memory.Read32(ptr + 16u);
                _retaddr = Memory.Read32(ptr + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 6, false);
                ctx.R13 = _sp + 24u;

                // Bit 0 is masked off on both sides, so a return to the same address in a
                // different state still counts as a normal return.
                taken = (_retaddr & ~1u) != ret;
                Scheduler.Cycles += CPUTiming.JumpCycles(_retaddr, (_retaddr & 1u) != 0u);
                if (taken)
                {
                    if ((_retaddr & ~1u) == 34320908u)
                        continue;
                    // 34320798 + 122 = 34320920, so this catches any target from 0x020BB19E up to
                    // the start of FUN_020BB218, that is, inside this routine's own body past its
                    // entry.
                    if ((_retaddr & ~1u) - 34320798u < 122u)
                        throw Recomp.JumpError("FUN_020BB19C", 34320908u, _retaddr);

                    uint __retAddr = ctx.R14;
                    // Any other address is entered through the indirect-jump dispatcher, then
                    // TailJump continues toward the original caller using the entry return
                    // address.
                    Recomp.IndirectJump(ctx, _retaddr);
                    Recomp.TailJump(ctx, __retAddr, ret);
                }
                break;
            }
            // CPSR's T bit (0x20) is rewritten from bit 0 of the return address, so the execution
            // state follows the return address's mode.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retaddr & 1u) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_020CF3B4 with the pointer in R0 and returns that same pointer in R0, keeping
        /// it in R4 across the call.
        /// </summary>
        public static void FUN_020BB218(RecompContext ctx)
        {
            // Address: 0x020BB218
            Recomp.NoteEntry(34320920u);
            // Cleared return address used as in FUN_020BB19C; the single checkpoint 34320928 is
            // 0x020BB220, the call's return point with bit 0 cleared.
            uint ret = ctx.R14 & ~1u;

            // Checkpoint for resuming from the inner call
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34320928u))
            {
                // The prologue and call run unless a resume is pending at this routine's one
                // checkpoint, in which case execution continues at the epilogue.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB200u, 4, true);

                Recomp.NoteBlock(ctx, 34320920u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34320920u);

                uint addr = ctx.R13;
                addr -= 8u;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4u, ctx.R14);

                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 -= 8u;

                uint rn = ctx.R0;
                uint op2 = 0u;
                // R4 takes the argument with flags set. Adding zero leaves C and V false.
                ctx.R4 = rn + op2;
                ctx.N = unchecked((int)ctx.R4) < 0;
                ctx.Z = ctx.R4 == 0;
                ctx.C = ctx.R4 < rn;
                ctx.V = unchecked((int)((rn ^ ctx.R4) & (op2 ^ ctx.R4))) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4u, true);
                ctx.R14 = 0x020BB221u;
                Recomp.PushActiveCall(34320928u);
                Funcs.FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320928u))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BB220u, 2, true);
            // Returns the saved argument pointer, not the callee's R0, then pops R4 and the return
            // address from the 8-byte frame.
            ctx.R0 = ctx.R4;
            uint rn1 = ctx.R0;
            uint op21 = 0u;
            ctx.R0 = rn1 + op21;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < rn1;
            ctx.V = unchecked((int)((rn1 ^ ctx.R0) & (op21 ^ ctx.R0))) < 0;
            uint _sp = ctx.R13;
            uint ptr = _sp;
            ctx.R4 = Memory.Read32(ptr);
            uint _retaddr = Memory.Read32(ptr + 4u);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 2, false);
            ctx.R13 = _sp + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retaddr, (_retaddr & 1u) != 0u);
            if ((_retaddr & ~1u) != ret)
            {
                // 34320922 + 10 covers 0x020BB21A through 0x020BB223, the body of this routine
                // after its entry.
                if ((_retaddr & ~1u) - 34320922u < 10u)
                    throw Recomp.JumpError("FUN_020BB218", 34320930u, _retaddr);

                uint __retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _retaddr);
                Recomp.TailJump(ctx, __retAddr, ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retaddr & 1u) << 5), 255);
        }

        /// <summary>
        /// Keeps the argument in R4, calls FUN_020CF3B4 with R0 still the argument, then
        /// FUN_0205799C with R0 reset to it, and returns it in R0.
        /// </summary>
        public static void FUN_020BB224(RecompContext ctx)
        {
            // Address: 0x020BB224
            Recomp.NoteEntry(34320932u);
            uint ret = ctx.R14 & ~1u;

            // Checkpoints for resuming from inner calls
            int resumeAt = 0;
            if (Recomp.HasPendingResume)
            {
                // The two checkpoints are 0x020BB22C and 0x020BB232, the return points of the two
                // calls. A resume at the second one skips both calls.
                if (Recomp.TakePendingResume(34320940u)) resumeAt = 1;
                else if (Recomp.TakePendingResume(34320946u)) resumeAt = 2;
            }

            if (resumeAt == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB220u, 4, true);

                Recomp.NoteBlock(ctx, 34320932u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34320932u);

                uint addr = ctx.R13;
                addr -= 8u;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4u, ctx.R14);

                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 -= 8u;

                uint rn = ctx.R0;
                uint op2 = 0u;
                ctx.R4 = rn + op2;
                ctx.N = unchecked((int)ctx.R4) < 0;
                ctx.Z = ctx.R4 == 0;
                ctx.C = ctx.R4 < rn;
                ctx.V = unchecked((int)((rn ^ ctx.R4) & (op2 ^ ctx.R4))) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4u, true);
                ctx.R14 = 0x020BB22Du;
                Recomp.PushActiveCall(34320940u);
                Funcs.FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320940u))
                    return;
            }
            if (resumeAt <= 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB220u, 3, true);
                // R0 is reset from R4 because FUN_020CF3B4 may have changed it.
                ctx.R0 = ctx.R4;

                uint rn1 = ctx.R0;
                uint op21 = 0u;
                ctx.R0 = rn1 + op21;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < rn1;
                ctx.V = unchecked((int)((rn1 ^ ctx.R0) & (op21 ^ ctx.R0))) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x020BB233u;
                Recomp.PushActiveCall(34320946u);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320946u))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BB220u, 2, true);
            // As in FUN_020BB218, the original argument is returned in R0 whatever the callees
            // returned.
            ctx.R0 = ctx.R4;
            uint rn2 = ctx.R0;
            uint op22 = 0u;
            ctx.R0 = rn2 + op22;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < rn2;
            ctx.V = unchecked((int)((rn2 ^ ctx.R0) & (op22 ^ ctx.R0))) < 0;
            uint _sp = ctx.R13;
            uint ptr = _sp;
            ctx.R4 = Memory.Read32(ptr);
            uint _retaddr = Memory.Read32(ptr + 4u);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 2, false);
            ctx.R13 = _sp + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retaddr, (_retaddr & 1u) != 0u);
            if ((_retaddr & ~1u) != ret)
            {
                // 34320934 + 16 covers 0x020BB226 through 0x020BB235, this routine's body after
                // its entry.
                if ((_retaddr & ~1u) - 34320934u < 16u)
                    throw Recomp.JumpError("FUN_020BB224", 34320948u, _retaddr);

                uint __retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _retaddr);
                Recomp.TailJump(ctx, __retAddr, ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retaddr & 1u) << 5), 255);
        }
    }
}
