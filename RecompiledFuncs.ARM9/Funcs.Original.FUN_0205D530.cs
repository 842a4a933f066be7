/*
 * Runs a guest Thumb routine on the shared RecompContext. It pushes R3 and the return address onto
 * the guest stack. When R0 is non-zero and bit 17 of the word at 35242104 + 72 is set, it clears
 * that bit, calls FUN_0203C118 with the word at 34741492 + 96, and then calls FUN_02058AA0 with 0.
 * When R0 is zero it instead calls FUN_0205C15C with R0, R1 and R2 all 0. Each path adds its
 * modelled cost to Scheduler.Cycles, and each call is bracketed by PushActiveCall/PopActiveCall so
 * that an unwind can later resume here, at the label after that call.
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
        /// Takes its input in R0 and its return address in R14. Bit 0 of R14 is ignored when the
        /// return address is compared at exit.
        /// </summary>
        public static void FUN_0205D530(RecompContext ctx)
        {
            Recomp.NoteEntry(33936688u);
            // target keeps the caller's return address with the Thumb bit cleared. Both exits
            // compare the popped address against it to choose between a plain return and an
            // indirect jump.
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // Each resume address leads to a label in this method. 33936734, 33936740 and 33936752
            // are the addresses given to PushActiveCall before the three calls, so resuming there
            // continues right after that call without repeating the prologue or the stack push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33936710u))
                    goto l_0205D546;
                if (Recomp.TakePendingResume(33936712u))
                    goto l_0205D548;
                if (Recomp.TakePendingResume(33936734u))
                    goto l_0205D55E;
                if (Recomp.TakePendingResume(33936740u))
                    goto l_0205D564;
                if (Recomp.TakePendingResume(33936742u))
                    goto l_0205D566;
                if (Recomp.TakePendingResume(33936752u))
                    goto l_0205D570;
            }

            // The entry block's fetch cost is charged before the event check, so HandleEvents runs
            // as soon as the running count reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33936672u, 3, thumb: true);

            Recomp.NoteBlock(ctx, 33936688u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33936688u);

            // Pushes two words below R13, with R3 at the lower address and R14 four bytes above
            // it. For R13 = 4096, R3 goes to 4088, R14 to 4092, and R13 becomes 4088. The exits
            // pop the words from the same offsets.
            uint v485248 = ctx.R13;
            uint v485256 = v485248 - 8u;
            Memory.Write32(v485256, ctx.R3);

            Memory.Write32(v485256 + 4u, ctx.R14);

            // Takes off the saving CPUTiming reports for the two-word sequential store, once the
            // stack address is known.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v485256, 2, true);
            ctx.R13 = v485248 - 8u;
            // Compares R0 with 0. Because nothing is subtracted, C always ends set and V clear, so
            // only Z decides the branch. R0 == 0 goes straight to the FUN_0205C15C path at
            // l_0205D566.
            uint v485276 = ctx.R0;
            uint v485288 = ctx.R0 - 0u;
            ctx.Z = v485288 == 0u;
            ctx.C = v485276 >= 0u;
            ctx.V = (int)((v485276 ^ 0u) & (v485276 ^ v485288)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33936742u, thumb: true);
                goto l_0205D566;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33936672u, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(33936704u, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33936756u);
            // Tests the word at 35242104 + 72 against 2 << 16 = 131072, which is bit 17. If that
            // bit is clear, R0 becomes 0 at l_0205D546. If it is set, R0 becomes 1 and control
            // skips to l_0205D548.
            ctx.R0 = 35242104u;
            ctx.R1 = Loads.Word(ctx.R0 + 72u);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 << 16;
            uint v485298 = ctx.R0 & ctx.R1;
            ctx.Z = v485298 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33936710u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33936704u, 2, thumb: true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33936712u, thumb: true);
                goto l_0205D548;
            }

        l_0205D546:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936704u, 1, thumb: true);
            ctx.R0 = 0u;

        l_0205D548:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936704u, 2, thumb: true);
            // Re-tests the 0/1 value now in R0. Zero means bit 17 was clear, and the method pops
            // and returns at l_0205D570 without making any call.
            uint v485308 = ctx.R0;
            uint v485320 = ctx.R0 + 0u;
            ctx.N = (int)v485320 < 0;
            ctx.Z = v485320 == 0u;
            ctx.C = v485308 >= 0u;
            ctx.V = (int)((v485308 ^ 0u) & (v485308 ^ v485320)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33936752u, thumb: true);
                goto l_0205D570;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33936704u, 9, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33936756u);
            // Clears bit 17 of the word at 35242104 + 72. 4294836223 has every bit set except
            // 131072, so a stored 131073 becomes 1. N and Z follow the masked value.
            ctx.R1 = 35242104u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33936760u);
            ctx.R0 = 4294836223u;
            ctx.R2 = Loads.Word(ctx.R1 + 72u);
            uint v485330 = ctx.R0 & ctx.R2;
            ctx.N = (int)v485330 < 0;
            ctx.Z = v485330 == 0u;
            ctx.R0 = v485330;
            Memory.Write32(ctx.R1 + 72u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33936764u);
            // Passes the word at 34741492 + 96 to FUN_0203C118. R14 is the resume address plus 1,
            // so bit 0 marks a Thumb return.
            ctx.R0 = 34741492u;
            ctx.R0 = Loads.Word(ctx.R0 + 96u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472u, thumb: true);
            ctx.R14 = 33936735u;
            Recomp.PushActiveCall(33936734u);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            // After an unwind has started in the callee, the method returns unless TryResumeAt
            // accepts this call's address. If it does, execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936734u))
                return;
        l_0205D55E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936704u, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(33936736u, 2, thumb: true);
            // Calls FUN_02058AA0 with R0 = 0. N and Z are set from that zero, as a Thumb move sets
            // them.
            uint v485340 = 0u;
            ctx.N = (int)v485340 < 0;
            ctx.Z = v485340 == 0u;
            ctx.R0 = v485340;
            Scheduler.Cycles += CPUTiming.JumpCycles(33917600u, thumb: true);
            ctx.R14 = 33936741u;
            Recomp.PushActiveCall(33936740u);
            Funcs.FUN_02058AA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936740u))
                return;
        l_0205D564:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33936736u, 1, thumb: true);
            // Pops R3 and the saved return address from the two words pushed at entry, and raises
            // R13 by 8.
            uint v485350 = ctx.R13;
            uint v485362 = v485350;
            ctx.R3 = Memory.Read32(v485362);
            uint v485358 = Memory.Read32(v485362 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v485362, 2, false);
            ctx.R13 = v485350 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v485358, (v485358 & 1u) != 0u);
            uint retTarget;
            // A popped address other than the caller's is treated as a jump. Label addresses in
            // this method re-enter those labels. Any other address from 33936690 up to but not
            // including 33936768 throws. The unsigned subtraction covers both bounds: 33936680 -
            // 33936690 wraps to a huge value and passes through, while 33936767 gives 77 and
            // throws.
            if ((v485358 & 0xFFFFFFFEu) != target)
            {
                switch (v485358 & 0xFFFFFFFEu)
                {
                    case 33936710u:
                        goto l_0205D546;
                    case 33936712u:
                        goto l_0205D548;
                    case 33936742u:
                        goto l_0205D566;
                    case 33936752u:
                        goto l_0205D570;
                }

                if ((v485358 & 0xFFFFFFFEu) - 33936690u < 78u)
                    throw Recomp.JumpError("FUN_0205D530", 33936740u, v485358);
                retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, v485358);
                Recomp.TailJump(ctx, retTarget, target);
            }

            // Sets the CPSR Thumb bit (0x20) from bit 0 of the return address, as a BX return
            // would.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((v485358 & 1u) << 5), 0xFF);
            return;
        l_0205D566:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936736u, 5, thumb: true);
            // Path taken when R0 was 0 at entry. It calls FUN_0205C15C with R0, R1 and R2 all 0.
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            uint v485370 = 0u;
            ctx.N = (int)v485370 < 0;
            ctx.Z = v485370 == 0u;
            ctx.R2 = v485370;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931612u, thumb: true);
            ctx.R14 = 33936753u;
            Recomp.PushActiveCall(33936752u);
            Funcs.FUN_0205C15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936752u))
                return;
        l_0205D570:
            uint v485380;
            uint v485392;
            uint v485388;
            // Pops R3 and the return address the same way as l_0205D564. A popped address equal to
            // 33936752, this label's own address, repeats the pop. The other label addresses jump
            // back into the method.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33936736u, 1, thumb: true);
                v485380 = ctx.R13;
                v485392 = v485380;
                ctx.R3 = Memory.Read32(v485392);
                v485388 = Memory.Read32(v485392 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v485392, 2, false);
                ctx.R13 = v485380 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(v485388, (v485388 & 1u) != 0u);
                if ((v485388 & 0xFFFFFFFEu) == target)
                    goto l_0205D5EA;
                switch (v485388 & 0xFFFFFFFEu)
                {
                    case 33936710u:
                        goto l_0205D546;
                    case 33936712u:
                        goto l_0205D548;
                    case 33936742u:
                        goto l_0205D566;
                }
            }
            while ((v485388 & 0xFFFFFFFEu) == 33936752u);

            // Same unsigned range test as the other exit: addresses 33936690 through 33936767
            // throw, and others go to IndirectJump and then TailJump.
            if ((v485388 & 0xFFFFFFFEu) - 33936690u < 78u)
                throw Recomp.JumpError("FUN_0205D530", 33936752u, v485388);
            uint retTarget2 = ctx.R14;
            Recomp.IndirectJump(ctx, v485388);
            Recomp.TailJump(ctx, retTarget2, target);
        l_0205D5EA:
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((v485388 & 1u) << 5), 0xFF);
        }
    }
}
