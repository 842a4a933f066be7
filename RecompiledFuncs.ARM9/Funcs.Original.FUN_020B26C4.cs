/*
 * Runs a Thumb routine on ctx that keeps its first argument in R5, makes three calls and hands
 * that argument back in R0. It passes the word loaded from 0x021A77F0 to FUN_020A4490. It then
 * passes the first argument with R1 = 0xFFFFFFFF to FUN_020B27A8, and finally passes the reloaded
 * word with R1 = 1 to FUN_020A5368. Each call records a resume label, so a pending resume
 * re-enters right after the matching call.
 */
using System;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function 0x020B26C4, Address 0x020B26C4 - 0x020B26E8
        public static void FUN_020B26C4(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x020B26C4);
            // epilogPC holds the entry return address without its Thumb bit; the popped LR is
            // checked against it at the end.
            uint epilogPC = (uint)(ctx.R14 & ~1u);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020B26D0)) goto resume_0x020B26D0;
                if (Recomp.TakePendingResume(0x020B26DA)) goto resume_0x020B26DA;
                if (Recomp.TakePendingResume(0x020B26E2)) goto resume_0x020B26E2;
            }
            // Six fetches cover the 12 bytes from 0x020B26C4 to the first return point 0x020B26D0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B26C0u, 6, true);
            Recomp.NoteBlock(ctx, 0x020B26C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B26C4);
            uint sp_0 = ctx.R13;
            uint ea_0 = sp_0 - 0x10;
            // R3 is pushed with R4, R5 and LR, making a 16-byte frame, and it is reloaded from
            // that slot on exit.
            Memory.Write32(ea_0, ctx.R3);
            Memory.Write32(ea_0 + 4, ctx.R4);
            Memory.Write32(ea_0 + 8, ctx.R5);
            Memory.Write32(ea_0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0, 4, true);
            ctx.R13 = sp_0 - 0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B26E8u);
            ctx.R4 = 0x021A77F0;
            uint x0_29 = ctx.R0;
            uint x1_29 = 0u;
            uint add_29 = x0_29 + x1_29;
            // R5 holds the first argument across all calls; adding zero sets N and Z from it and
            // leaves C and V clear.
            ctx.N = ((int)add_29) < 0; ctx.Z = add_29 == 0; ctx.C = add_29 < x0_29; ctx.V = (((x0_29 ^ add_29) & (x1_29 ^ add_29)) >> 31 & 1uL) != 0; ctx.R5 = add_29;
            // R4 keeps the address 0x021A77F0 so the word there can be read again before the third
            // call, since calls may overwrite R0.
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x020B26D1;
            Recomp.PushActiveCall(0x020B26D0);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            // On unwinding the routine returns unless TryResumeAt claims this call's label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B26D0)) return;
        resume_0x020B26D0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B26C0u, 5, true);
            ctx.R1 = 0u;
            uint x0_51 = ctx.R5;
            uint x1_51 = 0u;
            uint add_51 = x0_51 + x1_51;
            // Only C and V are set here because the MVN that follows overwrites N and Z.
            ctx.C = add_51 < x0_51; ctx.V = (((x0_51 ^ add_51) & (x1_51 ^ add_51)) >> 31 & 1uL) != 0; ctx.R0 = add_51;
            uint x1_54 = ctx.R1;
            uint x0_54 = ~x1_54;
            // ~0 is 0xFFFFFFFF, so N ends set and Z cleared.
            ctx.N = ((int)x0_54) < 0; ctx.Z = x0_54 == 0; ctx.R1 = x0_54;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27A8, true);
            ctx.R14 = 0x020B26DB;
            Recomp.PushActiveCall(0x020B26DA);
            Funcs.FUN_020B27A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B26DA)) return;
        resume_0x020B26DA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B26C0u, 3, true) + CPUTiming.FetchCycles(0x020B26E0u, 1, true);
            ctx.R0 = Loads.Word(ctx.R4);
            uint x1_64 = 1u;
            uint x0_64 = x1_64;
            // R1 = 1, so N and Z both end clear.
            ctx.N = ((int)x0_64) < 0; ctx.Z = x0_64 == 0; ctx.R1 = x0_64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x020B26E3;
            Recomp.PushActiveCall(0x020B26E2);
            Funcs.FUN_020A5368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B26E2)) return;
        resume_0x020B26E2:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B26E0u, 2, true);
            uint x0_71 = ctx.R5;
            uint x1_71 = 0u;
            uint add_71 = x0_71 + x1_71;
            // The first argument is returned in R0.
            ctx.N = ((int)add_71) < 0; ctx.Z = add_71 == 0; ctx.C = add_71 < x0_71; ctx.V = (((x0_71 ^ add_71) & (x1_71 ^ add_71)) >> 31 & 1uL) != 0; ctx.R0 = add_71;
            uint sp_71 = ctx.R13;
            uint ea_71 = sp_71;
            ctx.R3 = Memory.Read32(ea_71);
            ctx.R4 = Memory.Read32(ea_71 + 4);
            ctx.R5 = Memory.Read32(ea_71 + 8);
            uint lr_71 = Memory.Read32(ea_71 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_71, 4, false);
            ctx.R13 = sp_71 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_71, (lr_71 & 1u) != 0);
            if ((lr_71 & ~1u) != epilogPC) {
                // Targets from 0x020B26C6 to 0x020B26EB fall inside this routine and raise a
                // JumpError; the unsigned subtraction makes lower addresses wrap and fail the
                // test.
                if ((lr_71 & ~1u) - 0x020B26C6u < 0x26u) throw Recomp.JumpError(nameof(FUN_020B26C4), 0x020B26E4u, lr_71);
                uint savedLR = ctx.R14;
                // Targets outside the routine run through IndirectJump, then TailJump with the
                // current R14 and epilogPC.
                Recomp.IndirectJump(ctx, lr_71);
                Recomp.TailJump(ctx, savedLR, epilogPC);
            }
            // The Thumb state follows the low bit of the return address on a plain return.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((lr_71 & 1u) << 5)), 0xFF);
        }
    }
}
