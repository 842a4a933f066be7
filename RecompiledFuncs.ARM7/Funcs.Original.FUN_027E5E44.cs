/*
 * Emulates a guest routine that takes a pointer in R0 and copies its word at offset 4, and the low
 * half of its word at offset 8, into the structure at offset 1360 of a pointer kept at a fixed
 * address. It then resets several fields of that structure and sets its first halfword to 11. Next
 * it fills the R0 buffer returned by FUN_038050B8 with 17, 0 and 14 before FUN_0380506C, and sets
 * the structure's word at 16 to 1. Finally it hands the R0 it got from FUN_037FE584 back to
 * FUN_037FE598.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E5E44(RecompContext ctx) {
            Recomp.NoteEntry(41836100);
            // This is the entry return address with the Thumb bit cleared; the epilogue compares
            // the popped return address with it to tell a plain return from a redirected one.
            uint originalReturnTarget = ctx.R14 & 0xFFFFFFFEu;
            // When an unwind is being resumed, control jumps straight to the label after the
            // matching call, which skips the prologue and every store made before that call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41836132)) goto unwindResume_41836132;
                if (Recomp.TakePendingResume(41836184)) goto unwindResume_41836184;
                if (Recomp.TakePendingResume(41836208)) goto unwindResume_41836208;
                if (Recomp.TakePendingResume(41836224)) goto unwindResume_41836224;
            }
            Scheduler.Cycles += 54L;
            Recomp.NoteBlock(ctx, 41836100);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41836100);

            // The prologue pushes R3–R7 and R14 full-descending: six words below the old SP, with
            // the lowest register at the lowest address, which matches the pops in the epilogue.
            uint savedSp_41836100 = ctx.R13;
            uint tmp_41836100 = savedSp_41836100 - 24;
            Memory.Write32(tmp_41836100, ctx.R3); tmp_41836100 += 4;
            Memory.Write32(tmp_41836100, ctx.R4); tmp_41836100 += 4;
            Memory.Write32(tmp_41836100, ctx.R5); tmp_41836100 += 4;
            Memory.Write32(tmp_41836100, ctx.R6); tmp_41836100 += 4;
            Memory.Write32(tmp_41836100, ctx.R7); tmp_41836100 += 4;
            Memory.Write32(tmp_41836100, ctx.R14); tmp_41836100 += 4;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSp_41836100 - 24, 6);
            ctx.R13 = savedSp_41836100 - 24;
            ctx.R1 = Loads.Word(41836232u);
            // Shifting left then right by 16 keeps only the low half of R2 in R7 (0x00050020 gives
            // 0x20), while R5 keeps that half in its top bits for the sum below.
            ctx.R2 = Loads.Word(ctx.R0 + 8u);
            ctx.R4 = Loads.Word(ctx.R1 + 1360u);
            ctx.R5 = (ctx.R2 << 16);
            ctx.R6 = Loads.Word(ctx.R0 + 4u);
            ctx.R7 = (ctx.R5 >> 16);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836132u;
            Recomp.PushActiveCall(41836132);
            FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and does not stop at this return address, the function
            // returns at once and leaves the rest of the body to a later resumed entry.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836132)) return;
        unwindResume_41836132:
            Scheduler.Cycles += 164L;
            Memory.Write32(ctx.R4 + 176u, ctx.R6);
            Memory.Write16(ctx.R4 + 184u, (ushort)ctx.R7);
            // Field 180 is field 176 plus the 16-bit value; with R6 = 0x1000 and a low half of
            // 0x20, it becomes 0x1020.
            ctx.R1 = ctx.R6 + (ctx.R5 >> 16);
            Memory.Write32(ctx.R4 + 180u, ctx.R1);
            ctx.R5 = 0u;
            Memory.Write16(ctx.R4 + 174u, (ushort)ctx.R5);
            Memory.Write32(ctx.R4 + 168u, ctx.R5);
            Memory.Write16(ctx.R4 + 172u, (ushort)ctx.R5);
            Memory.Write32(ctx.R4 + 24u, ctx.R5);
            ctx.R1 = 11u;
            Memory.Write16(ctx.R4, (ushort)ctx.R1);
            // R0 here is whatever FUN_037FE584 returned; it is kept in R6 across the next calls
            // and restored into R0 for FUN_037FE598.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836184u;
            Recomp.PushActiveCall(41836184);
            FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836184)) return;
        unwindResume_41836184:
            Scheduler.Cycles += 66L;
            ctx.R1 = 17u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // R5 is still 0 from the field clearing above.
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R5);
            ctx.R1 = 14u;
            Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836208u;
            Recomp.PushActiveCall(41836208);
            FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836208)) return;
        unwindResume_41836208:
            Scheduler.Cycles += 30L;
            ctx.R1 = 1u;
            ctx.R0 = ctx.R6;
            Memory.Write32(ctx.R4 + 16u, ctx.R1);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836224u;
            Recomp.PushActiveCall(41836224);
            FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836224)) return;
        unwindResume_41836224:
            Scheduler.Cycles += 10L;

            uint tmp_41836228 = ctx.R13;
            uint savedSp_41836228 = tmp_41836228;
            ctx.R3 = Memory.Read32(tmp_41836228); tmp_41836228 += 4;
            ctx.R4 = Memory.Read32(tmp_41836228); tmp_41836228 += 4;
            ctx.R5 = Memory.Read32(tmp_41836228); tmp_41836228 += 4;
            ctx.R6 = Memory.Read32(tmp_41836228); tmp_41836228 += 4;
            ctx.R7 = Memory.Read32(tmp_41836228); tmp_41836228 += 4;
            ctx.R14 = Memory.Read32(tmp_41836228); tmp_41836228 += 4;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSp_41836228, 6);
            ctx.R13 = savedSp_41836228 + 24;

            uint targetPC_41836228 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetPC_41836228, (targetPC_41836228 & 1) != 0);
            // A target inside this function, from 41836102 up to 41836231, raises a jump error;
            // lower addresses wrap to huge unsigned values and so pass the check. Any other target
            // is dispatched as an indirect tail jump.
            if ((targetPC_41836228 & ~1u) != originalReturnTarget) {
                if ((targetPC_41836228 & ~1u) - 41836102u < 130u) {
                    throw Recomp.JumpError("FUN_027E5E44", 41836228u, targetPC_41836228);
                }
                uint targetReturnAddressOrSpill_41836228 = ctx.R14;
                Recomp.IndirectJump(ctx, targetPC_41836228);
                Recomp.TailJump(ctx, targetReturnAddressOrSpill_41836228, originalReturnTarget);
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, as an ARM BX
            // return does, so the caller resumes in the right instruction set.
            ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1) << 5, 0xff);
        }
    }
}
