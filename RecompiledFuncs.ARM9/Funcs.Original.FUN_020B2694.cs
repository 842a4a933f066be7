/*
 * Runs a Thumb routine on the CPU state in ctx, returning its first argument in R0 after three
 * calls. It spills R0–R3 below the saved R4–R6 and LR, so the second to fourth arguments sit as
 * consecutive words on the stack. The first two calls get the word loaded from 0x021A77F0, with R1
 * pointing at that argument block and then set to the first argument plus 4. The third call gets
 * the first argument plus 4 and the argument block again. Each call records its return label so
 * that a pending resume can jump straight to the code after it, and Scheduler.Cycles is charged
 * along the way.
 */
using System;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function 0x020B2694, Address 0x020B2694 - 0x020B26C0
        public static void FUN_020B2694(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x020B2694);
            // epilogPC is the caller's return address with the Thumb bit cleared; the popped
            // return address is compared with it to tell a plain return from a jump elsewhere.
            uint epilogPC = (uint)(ctx.R14 & ~1u);
            // When Recomp holds a pending resume, each call label is offered to TakePendingResume
            // in turn, and execution continues right after the call it names.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020B26A6)) goto resume_0x020B26A6;
                if (Recomp.TakePendingResume(0x020B26AE)) goto resume_0x020B26AE;
                if (Recomp.TakePendingResume(0x020B26B6)) goto resume_0x020B26B6;
            }
            // The counts 6 and 3 equal the 2-byte steps from 0x020B2694 to 0x020B26A0 and from
            // 0x020B26A0 to the first return point 0x020B26A6, split at the 0x20-byte boundary.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2680u, 6, true) + CPUTiming.FetchCycles(0x020B26A0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020B2694);
            // Pending scheduler events are handled on entry once the cycle count reaches
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2694);
            uint sp_0 = ctx.R13;
            uint ea_0 = sp_0 - 0x10;
            Memory.Write32(ea_0, ctx.R0);
            Memory.Write32(ea_0 + 4, ctx.R1);
            Memory.Write32(ea_0 + 8, ctx.R2);
            Memory.Write32(ea_0 + 12, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0, 4, true);
            ctx.R13 = sp_0 - 0x10;
            uint sp_1 = ctx.R13;
            // After both pushes the frame is R4, R5, R6, LR at sp+0..12 and R0..R3 at sp+16..28.
            uint ea_1 = sp_1 - 0x10;
            Memory.Write32(ea_1, ctx.R4);
            Memory.Write32(ea_1 + 4, ctx.R5);
            Memory.Write32(ea_1 + 8, ctx.R6);
            Memory.Write32(ea_1 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_1, 4, true);
            ctx.R13 = sp_1 - 0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B26C0u);
            ctx.R4 = 0x021A77F0;
            // R5 keeps the first argument across all three calls and becomes the return value.
            ctx.R5 = ctx.R0;
            // sp+20 is the saved copy of R1, so R6 points at R1, R2, R3 as three consecutive
            // words.
            ctx.R6 = ctx.R13 + 20;
            ctx.R0 = Loads.Word(ctx.R4);
            uint x0_16 = ctx.R6;
            uint x1_16 = 0u;
            uint add_16 = x0_16 + x1_16;
            // Adding zero copies R6 into R1 and sets N and Z from it; C and V always come out
            // clear because the sum cannot wrap.
            ctx.N = ((int)add_16) < 0; ctx.Z = add_16 == 0; ctx.C = add_16 < x0_16; ctx.V = (((x0_16 ^ add_16) & (x1_16 ^ add_16)) >> 31 & 1uL) != 0; ctx.R1 = add_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A43FC, true);
            // The return address carries bit 0 for Thumb; the resume label is the same address
            // without it.
            ctx.R14 = 0x020B26A7;
            Recomp.PushActiveCall(0x020B26A6);
            Funcs.FUN_020A43FC(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves Recomp unwinding, this routine returns at once unless
            // TryResumeAt claims this call's label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B26A6)) return;
        resume_0x020B26A6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B26A0u, 4, true);
            // R0 is reloaded from 0x021A77F0 because the first call may have overwritten it.
            ctx.R0 = Loads.Word(ctx.R4);
            uint x0_31 = ctx.R5;
            uint x1_31 = 4u;
            uint add_31 = x0_31 + x1_31;
            ctx.N = ((int)add_31) < 0; ctx.Z = add_31 == 0; ctx.C = add_31 < x0_31; ctx.V = (((x0_31 ^ add_31) & (x1_31 ^ add_31)) >> 31 & 1uL) != 0; ctx.R1 = add_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4414, true);
            ctx.R14 = 0x020B26AF;
            Recomp.PushActiveCall(0x020B26AE);
            Funcs.FUN_020A4414(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B26AE)) return;
        resume_0x020B26AE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B26A0u, 4, true);
            // Third call: R0 is the first argument plus 4, e.g. 0x02200000 becomes 0x02200004, and
            // R1 is the argument block again.
            ctx.R0 = ctx.R5 + 4;
            uint x0_44 = ctx.R6;
            uint x1_44 = 0u;
            uint add_44 = x0_44 + x1_44;
            ctx.N = ((int)add_44) < 0; ctx.Z = add_44 == 0; ctx.C = add_44 < x0_44; ctx.V = (((x0_44 ^ add_44) & (x1_44 ^ add_44)) >> 31 & 1uL) != 0; ctx.R1 = add_44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B25B8, true);
            ctx.R14 = 0x020B26B7;
            Recomp.PushActiveCall(0x020B26B6);
            Funcs.FUN_020B25B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B26B6)) return;
        resume_0x020B26B6:;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020B26A0u, 5, true);
            uint x0_53 = ctx.R5;
            uint x1_53 = 0u;
            uint add_53 = x0_53 + x1_53;
            ctx.N = ((int)add_53) < 0; ctx.Z = add_53 == 0; ctx.C = add_53 < x0_53; ctx.V = (((x0_53 ^ add_53) & (x1_53 ^ add_53)) >> 31 & 1uL) != 0; ctx.R0 = add_53;
            uint sp_53 = ctx.R13;
            uint ea_53 = sp_53;
            // Restores R4–R6, then pops the saved LR into R3 and adds 16 more to drop the R0–R3
            // spill, leaving sp as it was on entry.
            ctx.R4 = Memory.Read32(ea_53);
            ctx.R5 = Memory.Read32(ea_53 + 4);
            ctx.R6 = Memory.Read32(ea_53 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_53, 3, false);
            ctx.R13 = sp_53 + 12;
            uint sp_58 = ctx.R13;
            uint ea_58 = sp_58;
            ctx.R3 = Memory.Read32(ea_58);
            ctx.R13 = sp_58 + 4;
            ctx.R13 = ctx.R13 + 16;
            uint r3_58 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r3_58, (r3_58 & 1u) != 0);
            if ((r3_58 & ~1u) != epilogPC) {
                // The unsigned subtraction folds both bounds into one test: targets from
                // 0x020B2696 to 0x020B26C3 lie inside this routine and raise a JumpError, while
                // lower addresses wrap past the limit and are not caught.
                if ((r3_58 & ~1u) - 0x020B2696u < 0x2Eu) throw Recomp.JumpError(nameof(FUN_020B2694), 0x020B26BEu, r3_58);
                uint savedLR = ctx.R14;
                // Other targets run through IndirectJump, then TailJump with the R14 saved just
                // before and the entry return address.
                Recomp.IndirectJump(ctx, r3_58);
                Recomp.TailJump(ctx, savedLR, epilogPC);
            }
            // Bit 5 of CPSR is the Thumb flag. It is set from the low bit of the return address.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((r3_58 & 1u) << 5)), 0xFF);
        }
    }
}
