/*
 * Runs a guest Thumb routine that clears several fields and then calls a fixed series of routines.
 * It saves R3–R7 and R14 on the guest stack and zeroes the halfwords at 35242104 + 8, + 12 and +
 * 14. It calls FUN_0203C118 twice, with the words at 34741492 + 36 and + 28, then FUN_0206A638
 * twice with R1 = 0 at two offsets from the word at 35250668. Next it stores all ones at 34601228
 * + 24 and a zero byte at 35242104. Finally it calls FUN_0205C6E0, FUN_0205C264, FUN_0205C32C and
 * FUN_0205C15C in that order, each with constant arguments.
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
        public static void FUN_0205D580(RecompContext ctx)
        {
            Recomp.NoteEntry(33936768u);
            // target is the caller's return address without the Thumb bit. The exit compares it
            // with the popped return address.
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // Each of the eight resume addresses is the one given to PushActiveCall before one of
            // the eight calls. Re-entry therefore continues just after that call, with the
            // registers and stack already set up.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33936788u))
                    goto l_0205D594;
                if (Recomp.TakePendingResume(33936794u))
                    goto l_0205D59A;
                if (Recomp.TakePendingResume(33936814u))
                    goto l_0205D5AE;
                if (Recomp.TakePendingResume(33936822u))
                    goto l_0205D5B6;
                if (Recomp.TakePendingResume(33936836u))
                    goto l_0205D5C4;
                if (Recomp.TakePendingResume(33936842u))
                    goto l_0205D5CA;
                if (Recomp.TakePendingResume(33936850u))
                    goto l_0205D5D2;
                if (Recomp.TakePendingResume(33936860u))
                    goto l_0205D5DC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33936768u, 10, thumb: true);

            Recomp.NoteBlock(ctx, 33936768u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33936768u);

            // Pushes six words below R13 in register order, with R3 lowest and R14 at offset 20,
            // and lowers R13 by 24. The exit reads them back from the same offsets.
            uint v485248 = ctx.R13;
            uint v485264 = v485248 - 24u;
            Memory.Write32(v485264, ctx.R3);

            Memory.Write32(v485264 + 4u, ctx.R4);

            Memory.Write32(v485264 + 8u, ctx.R5);

            Memory.Write32(v485264 + 12u, ctx.R6);

            Memory.Write32(v485264 + 16u, ctx.R7);

            Memory.Write32(v485264 + 20u, ctx.R14);

            // Takes off the six-word sequential saving once the block's base address is known.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v485264, 6, true);
            ctx.R13 = v485248 - 24u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33936864u);
            // R6 holds 35242104 and R5 holds 0 from here on. Both are read again after several
            // calls, for R5 - 1 and for the byte store at R6.
            ctx.R6 = 35242104u;
            uint v485286 = 0u;
            ctx.N = (int)v485286 < 0;
            ctx.Z = v485286 == 0u;
            ctx.R5 = v485286;
            Memory.Write16(ctx.R6 + 8u, (ushort)ctx.R5);
            Memory.Write16(ctx.R6 + 14u, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33936868u);
            // R4 keeps 34741492 across the first FUN_0203C118 call, because the second call takes
            // its argument from R4 + 28.
            ctx.R4 = 34741492u;
            Memory.Write16(ctx.R6 + 12u, (ushort)ctx.R5);
            ctx.R0 = Loads.Word(ctx.R4 + 36u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472u, thumb: true);
            ctx.R14 = 33936789u;
            Recomp.PushActiveCall(33936788u);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936788u))
                return;
        l_0205D594:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936768u, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R4 + 28u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472u, thumb: true);
            ctx.R14 = 33936795u;
            Recomp.PushActiveCall(33936794u);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936794u))
                return;
        l_0205D59A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936768u, 3, thumb: true) + CPUTiming.FetchCycles(33936800u, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33936872u);
            ctx.R0 = 35250668u;
            // R7 = 9 << 6 = 576 and stays in R7 across the next call. R4 is now the word loaded
            // from 35250668. The first FUN_0206A638 call gets R4 + 480 (576 - 96), and the second
            // gets R4 + 576. For R4 = 1000 the calls receive 1480 and 1576.
            ctx.R7 = 9u;
            ctx.R7 = ctx.R7 << 6;
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 - 96u;
            uint v485296 = ctx.R4;
            uint v485308 = ctx.R0;
            uint v485280 = v485296 + v485308;
            // C is the unsigned carry out of the add and V its signed overflow. N and Z then come
            // from the 0 moved into R1.
            ctx.C = v485280 < v485296;
            ctx.V = (int)((v485296 ^ v485280) & (v485308 ^ v485280)) < 0;
            ctx.R0 = v485280;
            uint v485318 = 0u;
            ctx.N = (int)v485318 < 0;
            ctx.Z = v485318 == 0u;
            ctx.R1 = v485318;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, thumb: true);
            ctx.R14 = 33936815u;
            Recomp.PushActiveCall(33936814u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936814u))
                return;
        l_0205D5AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936800u, 4, thumb: true);
            uint v485326 = ctx.R4;
            uint v485338 = ctx.R7;
            uint v485316 = v485326 + v485338;
            ctx.C = v485316 < v485326;
            ctx.V = (int)((v485326 ^ v485316) & (v485338 ^ v485316)) < 0;
            ctx.R0 = v485316;
            uint v485348 = 0u;
            ctx.N = (int)v485348 < 0;
            ctx.Z = v485348 == 0u;
            ctx.R1 = v485348;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, thumb: true);
            ctx.R14 = 33936823u;
            Recomp.PushActiveCall(33936822u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936822u))
                return;
        l_0205D5B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936800u, 5, thumb: true) + CPUTiming.FetchCycles(33936832u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33936876u);
            ctx.R0 = 34601228u;
            // R5 is still 0, so R1 = 0 - 1 wraps to 4294967295 (all bits set) with C clear. That
            // word is written to 34601228 + 24.
            uint v485358 = ctx.R5;
            uint v485370 = 1u;
            uint v485344 = v485358 - v485370;
            ctx.C = v485358 >= v485370;
            ctx.V = (int)((v485358 ^ v485370) & (v485358 ^ v485344)) < 0;
            ctx.R1 = v485344;
            Memory.Write32(ctx.R0 + 24u, ctx.R1);
            uint v485378 = 0u;
            ctx.N = (int)v485378 < 0;
            ctx.Z = v485378 == 0u;
            ctx.R0 = v485378;
            // Writes the low byte of R5, which is 0, to the byte at 35242104. FUN_0205C6E0 is then
            // called with R0 = 0.
            Memory.Write8(ctx.R6, (byte)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33933024u, thumb: true);
            ctx.R14 = 33936837u;
            Recomp.PushActiveCall(33936836u);
            Funcs.FUN_0205C6E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936836u))
                return;
        l_0205D5C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936832u, 3, thumb: true);
            uint v485388 = 0u;
            ctx.N = (int)v485388 < 0;
            ctx.Z = v485388 == 0u;
            // Calls FUN_0205C264 with R0 = 0.
            ctx.R0 = v485388;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, thumb: true);
            ctx.R14 = 33936843u;
            Recomp.PushActiveCall(33936842u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936842u))
                return;
        l_0205D5CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936832u, 4, thumb: true);
            ctx.R0 = 0u;
            uint v485405 = 1u;
            ctx.N = (int)v485405 < 0;
            ctx.Z = v485405 == 0u;
            // Calls FUN_0205C32C with R0 = 0 and R1 = 1.
            ctx.R1 = v485405;
            Scheduler.Cycles += CPUTiming.JumpCycles(33932076u, thumb: true);
            ctx.R14 = 33936851u;
            Recomp.PushActiveCall(33936850u);
            Funcs.FUN_0205C32C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936850u))
                return;
        l_0205D5D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33936832u, 5, thumb: true);
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            uint v485422 = 0u;
            ctx.N = (int)v485422 < 0;
            ctx.Z = v485422 == 0u;
            // Calls FUN_0205C15C with R0, R1 and R2 all 0.
            ctx.R2 = v485422;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931612u, thumb: true);
            ctx.R14 = 33936861u;
            Recomp.PushActiveCall(33936860u);
            Funcs.FUN_0205C15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33936860u))
                return;
        l_0205D5DC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33936832u, 1, thumb: true);
            // Restores R3–R7 from the six words pushed at entry, takes the saved R14 as the return
            // address, and raises R13 by 24.
            uint v485432 = ctx.R13;
            uint v485450 = v485432;
            ctx.R3 = Memory.Read32(v485450);
            ctx.R4 = Memory.Read32(v485450 + 4u);
            ctx.R5 = Memory.Read32(v485450 + 8u);
            ctx.R6 = Memory.Read32(v485450 + 12u);
            ctx.R7 = Memory.Read32(v485450 + 16u);
            uint v485446 = Memory.Read32(v485450 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v485450, 6, false);
            ctx.R13 = v485432 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(v485446, (v485446 & 1u) != 0u);
            // A popped address that is not the caller's throws if it lies from 33936770 through
            // 33936879, since no label here takes it. Any other such address goes to IndirectJump
            // and then TailJump. The unsigned subtraction checks both bounds in one comparison.
            if ((v485446 & 0xFFFFFFFEu) != target)
            {
                if ((v485446 & 0xFFFFFFFEu) - 33936770u < 110u)
                    throw Recomp.JumpError("FUN_0205D580", 33936860u, v485446);
                uint retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, v485446);
                Recomp.TailJump(ctx, retTarget, target);
            }

            // Bit 0 of the popped address becomes CPSR bit 5, which selects Thumb or ARM state for
            // the caller.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((v485446 & 1u) << 5), 0xFF);
        }
    }
}
