/*
 * Runs a guest routine on the pointer that arrives in R0 and is kept in R5, inside a 16-byte frame
 * holding R3, R4, R5 and the link register. It calls FUN_0203BFD8 and then sets bit 0 of the word
 * at offset 4 of the pointer stored at R5+24. Next it calls FUN_02029164, followed by a call
 * through a function table reached from the word at 0x219C0D0. Finally it decrements the word at
 * R5+52 and returns R4 in R0, left as it is when the new count is above zero and zeroed otherwise.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203B990(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203B990u);
            var __returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203B99Eu)) goto resumeL0;
                if (Recomp.TakePendingResume(0x203B9B8u)) goto resumeL1;
                if (Recomp.TakePendingResume(0x203B9C6u)) goto resumeL2;
                if (Recomp.TakePendingResume(0x203B9D2u)) goto resumeL3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B980u, 7, true);
            Recomp.NoteBlock(ctx, 0x203B990u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203B990u);
            var sp_01 = ctx.R13;
            var _slot_02 = sp_01 - 16u;
            Memory.Write32(_slot_02, ctx.R3);
            Memory.Write32(_slot_02 + 4u, ctx.R4);
            Memory.Write32(_slot_02 + 8u, ctx.R5);
            Memory.Write32(_slot_02 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_slot_02, 4, true);
            ctx.R13 = sp_01 - 16u;
            // R5 keeps the incoming pointer for the whole routine; R0 becomes R5+40 and R1 becomes
            // R5+28 for FUN_0203BFD8.
            ctx.R5 = ctx.R0;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + 40u;
            var a_10 = ctx.R1;
            var b_11 = 28u;
            var r_12 = a_10 + b_11;
            ctx.N = (int)r_12 < 0;
            ctx.Z = r_12 == 0;
            ctx.C = r_12 < a_10;
            ctx.V = ((a_10 ^ r_12) & (b_11 ^ r_12)) >> 31 != 0;
            ctx.R1 = r_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203BFD8u, true);
            ctx.R14 = 0x203B99Fu;
            Recomp.PushActiveCall(0x203B99Eu);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B99Eu)) return;
            resumeL0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B980u, 1, true) + CPUTiming.FetchCycles(0x203B9A0u, 12, true);
            ctx.R0 = Loads.Word(ctx.R5 + 24u);
            ctx.R1 = 1u;
            ctx.R2 = Loads.Word(ctx.R0 + 4u);
            // The counter check at the end either keeps this R4 or zeroes it before R4 is copied
            // to R0.
            ctx.R4 = 1u;
            // Clearing bit 0 and then OR-ing in 1 leaves bit 0 set and the rest unchanged: 0x10
            // becomes 0x11, and 0x11 stays 0x11.
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R4;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            ctx.R1 = ctx.R5;
            // R0 becomes the pointer loaded from R5+24 plus 244, and R1 becomes R5+40, for
            // FUN_02029164.
            ctx.R0 = ctx.R0 + 244u;
            var a_17 = ctx.R1;
            var b_18 = 40u;
            var r_19 = a_17 + b_18;
            ctx.N = (int)r_19 < 0;
            ctx.Z = r_19 == 0;
            ctx.C = r_19 < a_17;
            ctx.V = ((a_17 ^ r_19) & (b_18 ^ r_19)) >> 31 != 0;
            ctx.R1 = r_19;
            // The mode flag passed to JumpCycles is false for this call, unlike the other direct
            // calls.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2029164u, false);
            ctx.R14 = 0x203B9B9u;
            Recomp.PushActiveCall(0x203B9B8u);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B9B8u)) return;
            resumeL1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B9A0u, 4, true) + CPUTiming.FetchCycles(0x203B9C0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B9D8u);
            // The word at 0x219C0D0 gives an object pointer; its first word gives a table whose
            // word at offset 16 is the call target, called with R0 = that object and R1 = R5+40.
            ctx.R0 = 0x219C0D0u;
            ctx.R1 = ctx.R5;
            ctx.R0 = Loads.Word(ctx.R0);
            var a_25 = ctx.R1;
            var b_26 = 40u;
            var r_27 = a_25 + b_26;
            ctx.N = (int)r_27 < 0;
            ctx.Z = r_27 == 0;
            ctx.C = r_27 < a_25;
            ctx.V = ((a_25 ^ r_27) & (b_26 ^ r_27)) >> 31 != 0;
            ctx.R1 = r_27;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 16u);
            var __jmp = ctx.R2;
            ctx.R14 = 0x203B9C7u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jmp, (__jmp & 1u) != 0);
            ctx.R14 = 0x203B9C7u;
            Recomp.LookupFunc(__jmp)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B9C6u)) return;
            resumeL2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B9C0u, 5, true);
            // The word at R5+52 is decremented in memory and then compared with zero; C is not
            // updated.
            ctx.R0 = Loads.Word(ctx.R5 + 52u);
            ctx.R0 = ctx.R0 - 1u;
            Memory.Write32(ctx.R5 + 52u, ctx.R0);
            var a_32 = ctx.R0;
            var b_33 = 0u;
            var r_34 = a_32 - b_33;
            ctx.N = (int)r_34 < 0;
            ctx.Z = r_34 == 0;
            ctx.V = ((a_32 ^ b_33) & (a_32 ^ r_34)) >> 31 != 0;
            // Signed greater-than means Z is clear and N equals V. A count of 2 becomes 1 and
            // keeps R4, while 1 becomes 0 (Z set) and 0 becomes 0xFFFFFFFF (N set), and both of
            // those zero R4.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203B9D2u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203B9C0u, 1, true);
                ctx.R4 = 0u;
            }
            resumeL3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203B9C0u, 2, true);
            var a_36 = ctx.R4;
            var b_37 = 0u;
            var r_38 = a_36 + b_37;
            ctx.N = (int)r_38 < 0;
            ctx.Z = r_38 == 0;
            ctx.C = r_38 < a_36;
            ctx.V = ((a_36 ^ r_38) & (b_37 ^ r_38)) >> 31 != 0;
            ctx.R0 = r_38;
            var sp_39 = ctx.R13;
            var addr_40 = sp_39;
            ctx.R3 = Memory.Read32(addr_40);
            ctx.R4 = Memory.Read32(addr_40 + 4u);
            ctx.R5 = Memory.Read32(addr_40 + 8u);
            var value_44 = Memory.Read32(addr_40 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_40, 4, false);
            ctx.R13 = sp_39 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_44, (value_44 & 1u) != 0);
            if ((value_44 & ~1u) != __returnAddress)
            {
                // Return addresses equal to the indirect-call site or to the counter branch target
                // re-enter this routine at those labels.
                if ((value_44 & ~1u) == 0x203B9C6u) goto resumeL2;
                if ((value_44 & ~1u) == 0x203B9D2u) goto resumeL3;
                // Any other target from 0x203B992 through 0x203B9DB throws; the unsigned wrap
                // makes lower addresses fail the bound.
                if (unchecked((value_44 & ~1u) - 0x203B992u < 74u)) throw Recomp.JumpError("FUN_0203B990", 0x203B9D4u, value_44);
                var tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, value_44);
                Recomp.TailJump(ctx, tailTarget, __returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_44 & 1u) << 5), 255);
        }
    }
}
