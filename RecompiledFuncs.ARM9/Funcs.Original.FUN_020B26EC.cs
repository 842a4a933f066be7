/*
 * Runs a Thumb routine on ctx that returns its first argument in R0, taking one of two paths
 * chosen by the second argument in R1 and by the word at 0x021A77F0. If either is zero, it only
 * calls FUN_020B25F4 with the first argument. Otherwise it builds a two-word record at sp holding
 * 0x08001000 and R1, and increments the word at R1 + 4. It then passes the record to FUN_020B0008
 * and FUN_020A414C, calls FUN_020B27A8 with the first argument and 0xFFFFFFFF, and ends with
 * FUN_020A539C on the global word. Each call records a resume label, and the final return can also
 * branch back to internal labels.
 */
using System;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function 0x020B26EC, Address 0x020B26EC - 0x020B2764
        public static void FUN_020B26EC(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x020B26EC);
            // epilogPC is the entry return address without bit 0; every exit compares the popped
            // LR against it.
            uint epilogPC = (uint)(ctx.R14 & ~1u);
            // Labels after calls and the branch targets 0x020B2724 and 0x020B2748 can all be
            // resumed; each is tried in address order.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020B2712)) goto resume_0x020B2712;
                if (Recomp.TakePendingResume(0x020B2724)) goto resume_0x020B2724;
                if (Recomp.TakePendingResume(0x020B2730)) goto resume_0x020B2730;
                if (Recomp.TakePendingResume(0x020B2736)) goto resume_0x020B2736;
                if (Recomp.TakePendingResume(0x020B2740)) goto resume_0x020B2740;
                if (Recomp.TakePendingResume(0x020B2746)) goto resume_0x020B2746;
                if (Recomp.TakePendingResume(0x020B2748)) goto resume_0x020B2748;
                if (Recomp.TakePendingResume(0x020B274E)) goto resume_0x020B274E;
            }
            // Four fetches cover the entry block up to the zero test on R1; later blocks are
            // charged only as they run, so a skipped path adds no cycles.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B26E0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020B26EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B26EC);
            uint sp_0 = ctx.R13;
            // Pushes R2–R6 and LR; the R2 and R3 slots at sp and sp+4 then serve as the two-word
            // record, and those same words come back into R2 and R3 on exit.
            uint ea_0 = sp_0 - 0x18;
            Memory.Write32(ea_0, ctx.R2);
            Memory.Write32(ea_0 + 4, ctx.R3);
            Memory.Write32(ea_0 + 8, ctx.R4);
            Memory.Write32(ea_0 + 12, ctx.R5);
            Memory.Write32(ea_0 + 16, ctx.R6);
            Memory.Write32(ea_0 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0, 6, true);
            ctx.R13 = sp_0 - 0x18;
            // R5 keeps the first argument for the later calls and as the return value.
            ctx.R5 = ctx.R0;
            uint x0_19 = ctx.R1;
            // A zero second argument skips all the record work and goes straight to the
            // FUN_020B25F4 call.
            ctx.Z = x0_19 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2748, true);
                goto resume_0x020B2748;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B26E0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2754u);
            ctx.R0 = 0x021A77F0;
            // If the word stored at 0x021A77F0 is zero, the same short path is taken.
            ctx.R0 = Loads.Word(ctx.R0);
            uint x0_28 = ctx.R0;
            ctx.Z = x0_28 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2748, true);
                goto resume_0x020B2748;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B26E0u, 2, true) + CPUTiming.FetchCycles(0x020B2700u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2758u);
            ctx.R0 = 0x08001000;
            // The record is laid out as 0x08001000 at sp and the second argument at sp+4.
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Memory.Write32(ctx.R13, ctx.R0);
            uint x0_38 = ctx.R1;
            uint x1_38 = 0u;
            uint sub_38 = x0_38 - x1_38;
            ctx.Z = sub_38 == 0; ctx.C = x0_38 >= x1_38; ctx.V = (((x0_38 ^ x1_38) & (x0_38 ^ sub_38)) >> 31 & 1uL) != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2712, true);
                goto resume_0x020B2712;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2700u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B275Cu);
            ctx.R0 = 0x02108FF0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2760u);
            ctx.R1 = 0x02108F54;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2764u);
            ctx.R2 = 0x0210B144;
            uint add_43 = 0xEDu;
            ctx.N = ((int)add_43) < 0; ctx.Z = add_43 == 0; ctx.R3 = add_43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8, true);
            ctx.R14 = 0x020B2713;
            Recomp.PushActiveCall(0x020B2712);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2712)) return;
        resume_0x020B2712:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2700u, 5, true);
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R13);
            // 2 << 26 is 0x08000000, so the test looks at bit 27 of the record's first word.
            ctx.R0 = ctx.R0 << 26;
            uint x0_50 = ctx.R0 & ctx.R1;
            ctx.Z = x0_50 == 0u;
            // With 0x08001000 in the record, 0x08001000 & 0x08000000 is nonzero, so the increment
            // below runs; a zero result would skip it.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2724, true);
                goto resume_0x020B2724;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2700u, 2, true) + CPUTiming.FetchCycles(0x020B2720u, 2, true);
            // Reloads the second argument from the record and adds 1 to the word at its offset 4,
            // e.g. 3 becomes 4.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = Loads.Word(ctx.R1 + 4);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R1 + 4, ctx.R0);
        resume_0x020B2724:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2720u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2754u);
            ctx.R4 = 0x021A77F0;
            // R6 = sp, the record's address, is passed in R1 to FUN_020B0008 and in R0 to
            // FUN_020A414C.
            ctx.R6 = ctx.R13;
            // R4 keeps the address 0x021A77F0 so the word there can be read again before
            // FUN_020A539C.
            ctx.R0 = Loads.Word(ctx.R4);
            uint x0_70 = ctx.R6;
            uint x1_70 = 0u;
            uint add_70 = x0_70 + x1_70;
            // Adding zero copies the value and sets N and Z from it; C and V always end clear.
            ctx.N = ((int)add_70) < 0; ctx.Z = add_70 == 0; ctx.C = add_70 < x0_70; ctx.V = (((x0_70 ^ add_70) & (x1_70 ^ add_70)) >> 31 & 1uL) != 0; ctx.R1 = add_70;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            ctx.R14 = 0x020B2731;
            Recomp.PushActiveCall(0x020B2730);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            // On unwinding the routine returns unless TryResumeAt claims this call's label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2730)) return;
        resume_0x020B2730:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2720u, 3, true);
            uint x0_75 = ctx.R6;
            uint x1_75 = 0u;
            uint add_75 = x0_75 + x1_75;
            ctx.N = ((int)add_75) < 0; ctx.Z = add_75 == 0; ctx.C = add_75 < x0_75; ctx.V = (((x0_75 ^ add_75) & (x1_75 ^ add_75)) >> 31 & 1uL) != 0; ctx.R0 = add_75;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020B2737;
            Recomp.PushActiveCall(0x020B2736);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2736)) return;
        resume_0x020B2736:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2720u, 5, true);
            ctx.R1 = 0u;
            uint x0_80 = ctx.R5;
            uint x1_80 = 0u;
            uint add_80 = x0_80 + x1_80;
            // N and Z are not set here because the MVN that follows replaces them.
            ctx.C = add_80 < x0_80; ctx.V = (((x0_80 ^ add_80) & (x1_80 ^ add_80)) >> 31 & 1uL) != 0; ctx.R0 = add_80;
            uint x1_83 = ctx.R1;
            uint x0_83 = ~x1_83;
            // R1 becomes ~0 = 0xFFFFFFFF for FUN_020B27A8, with R0 the first argument; N ends set
            // and Z clear.
            ctx.N = ((int)x0_83) < 0; ctx.Z = x0_83 == 0; ctx.R1 = x0_83;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27A8, true);
            ctx.R14 = 0x020B2741;
            Recomp.PushActiveCall(0x020B2740);
            Funcs.FUN_020B27A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2740)) return;
        resume_0x020B2740:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2740u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4);
            // FUN_020A539C gets the global word in R0 and whatever R1 FUN_020B27A8 left.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A539C, true);
            ctx.R14 = 0x020B2747;
            Recomp.PushActiveCall(0x020B2746);
            Funcs.FUN_020A539C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2746)) return;
        resume_0x020B2746:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2740u, 1, true);
            // The long path jumps over the FUN_020B25F4 call, which only the zero cases reach.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B274E, true);
            goto resume_0x020B274E;
        // Short path for a zero second argument or a zero global word: the first argument is
        // passed in R0.
        resume_0x020B2748:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2740u, 3, true);
            uint x0_88 = ctx.R5;
            uint x1_88 = 0u;
            uint add_88 = x0_88 + x1_88;
            ctx.N = ((int)add_88) < 0; ctx.Z = add_88 == 0; ctx.C = add_88 < x0_88; ctx.V = (((x0_88 ^ add_88) & (x1_88 ^ add_88)) >> 31 & 1uL) != 0; ctx.R0 = add_88;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B25F4, true);
            ctx.R14 = 0x020B274F;
            Recomp.PushActiveCall(0x020B274E);
            Funcs.FUN_020B25F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B274E)) return;
        resume_0x020B274E:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2740u, 2, true);
            uint x0_92 = ctx.R5;
            uint x1_92 = 0u;
            uint add_92 = x0_92 + x1_92;
            // Both paths meet here and return the first argument in R0.
            ctx.N = ((int)add_92) < 0; ctx.Z = add_92 == 0; ctx.C = add_92 < x0_92; ctx.V = (((x0_92 ^ add_92) & (x1_92 ^ add_92)) >> 31 & 1uL) != 0; ctx.R0 = add_92;
            uint sp_92 = ctx.R13;
            uint ea_92 = sp_92;
            // On the long path R2 and R3 receive the record words; on the short path the record
            // was never written, so they get back the values pushed from R2 and R3.
            ctx.R2 = Memory.Read32(ea_92);
            ctx.R3 = Memory.Read32(ea_92 + 4);
            ctx.R4 = Memory.Read32(ea_92 + 8);
            ctx.R5 = Memory.Read32(ea_92 + 12);
            ctx.R6 = Memory.Read32(ea_92 + 16);
            uint lr_92 = Memory.Read32(ea_92 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_92, 6, false);
            // sp returns to its entry value once the 24-byte frame is dropped.
            ctx.R13 = sp_92 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_92, (lr_92 & 1u) != 0);
            if ((lr_92 & ~1u) != epilogPC) {
                // A popped return address that equals one of these branch targets jumps back to
                // that label instead of leaving.
                switch (lr_92 & ~1u) {
                    case 0x020B2712u: goto resume_0x020B2712;
                    case 0x020B2724u: goto resume_0x020B2724;
                    case 0x020B2748u: goto resume_0x020B2748;
                    case 0x020B274Eu: goto resume_0x020B274E;
                }
                // Any other target from 0x020B26EE to 0x020B2767 lies inside the routine without a
                // label and raises a JumpError; lower addresses wrap under the unsigned
                // subtraction and fail the test.
                if ((lr_92 & ~1u) - 0x020B26EEu < 0x7Au) throw Recomp.JumpError(nameof(FUN_020B26EC), 0x020B2750u, lr_92);
                uint savedLR = ctx.R14;
                // Targets outside the routine run through IndirectJump, then TailJump with the
                // current R14 and epilogPC.
                Recomp.IndirectJump(ctx, lr_92);
                Recomp.TailJump(ctx, savedLR, epilogPC);
            }
            // This line is also reached after TailJump returns; in every case bit 5 takes bit 0 of
            // lr_92.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((lr_92 & 1u) << 5)), 0xFF);
        }
    }
}
