/*
 * Copies the word at offset 0x100 of the structure passed in R0 to 0x219C050, then makes two calls
 * that each take a fixed address in R0 and a pointer into that structure in R1. The first is
 * FUN_0203C018 with R0 = 0x219C054 and R1 = structure + 0x104. The second is FUN_02029164 with R0
 * = 0x219C05C and R1 = structure + 0xF4. R4 holds the structure pointer, so it is pushed with the
 * return address in an 8-byte frame at entry and popped at exit. A resume label after each call
 * lets an unwound call continue right after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using ARM = NTRModern.ARM9;

#pragma warning disable 0684 // CS0684 - Suppresses warnings about delegates comparing equal (since constant funcs will be compared)
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// 0x205B3B8 - 25 instructions
        /// </summary>
        public static void FUN_0205B3B8(RecompContext ctx) {
            NoteEntry(0x205B3B8);
            var funcExitAddr = ctx.R14 & ~1u;
            // On a pending resume, control goes straight to the matching label, so the push and
            // any earlier call are not run again.
            if (HasPendingResume) {
                if (TakePendingResume(0x205B3D0)) goto Resume0x205B3D0;
                if (TakePendingResume(0x205B3DA)) goto Resume0x205B3DA;
            }
            ARM.Scheduler.Cycles += CPUTiming.FetchCycles(0x205B3A0, 4, true) + CPUTiming.FetchCycles(0x205B3C0, 8, true);
            NoteBlock(ctx, 0x205B3B8);
            if (ARM.Scheduler.Cycles >= ARM.Scheduler.NextEvent) HandleEvents(ctx, 0x205B3B8);
            // Stores R4 at the lower word and the return address above it, the same order the exit
            // reads them back.
            uint oldSP_8 = ctx.R13; uint newSP_8 = oldSP_8 - 8;
            ARM.Memory.Write32(newSP_8, ctx.R4);
            ARM.Memory.Write32(newSP_8+4, ctx.R14);
            ARM.Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP_8, 2, true);
            ctx.R13 = oldSP_8 - 8;


            ctx.R1 = 1;
            ctx.R4 = ctx.R0;
            ctx.R1 = ctx.R1 << 8;
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
            ARM.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205B3DC);
            ctx.R0 = 0x219C040;
            ctx.R1 = ctx.R1 + 0x4;
            ARM.Memory.Write32(ctx.R0 + 0x10, ctx.R2);
            ARM.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205B3E0);
            ctx.R0 = 0x219C054;
            {
                // Sets the flags from R4 + 0x104; for a structure at 0x02100000 this passes R1 =
                // 0x02100104.
                uint lhs_11 = ctx.R4; uint rhs_11 = ctx.R1; uint res_11 = lhs_11 + rhs_11;
                ctx.N = (int)res_11 < 0;
                ctx.Z = res_11 == 0;
                ctx.C = res_11 < lhs_11;
                ctx.V = (int)((lhs_11 ^ res_11) & (rhs_11 ^ res_11)) < 0;
                ctx.R1 = res_11;
            }
            ARM.Scheduler.Cycles += CPUTiming.JumpCycles(0x203C018, true);
            // 0x205B3D1 is resume point 0x205B3D0 with bit 0 set to mark a Thumb return.
            ctx.R14 = 0x205B3D1;
            PushActiveCall(0x205B3D0);
            Funcs.FUN_0203C018(ctx);
            PopActiveCall();
            // If the call is unwinding and this frame cannot resume at 0x205B3D0, return at once
            // without running the rest.
            if (IsUnwinding && !TryResumeAt(0x205B3D0)) return;
            Resume0x205B3D0:

            ARM.Scheduler.Cycles += CPUTiming.FetchCycles(0x205B3C0, 5, true);
            // The second call's R1 is the structure + 0xF4, taken from R4 as set before the first
            // call.
            ctx.R4 = ctx.R4 + 0xF4;
            ARM.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205B3E4);
            ctx.R0 = 0x219C05C;
            {
                uint lhs_16 = ctx.R4; uint rhs_16 = 0x0; uint res_16 = lhs_16 + rhs_16;
                ctx.N = (int)res_16 < 0;
                ctx.Z = res_16 == 0;
                ctx.C = res_16 < lhs_16;
                ctx.V = (int)((lhs_16 ^ res_16) & (rhs_16 ^ res_16)) < 0;
                ctx.R1 = res_16;
            }
            ARM.Scheduler.Cycles += CPUTiming.JumpCycles(0x2029164, false);
            ctx.R14 = 0x205B3DB;
            PushActiveCall(0x205B3DA);
            Funcs.FUN_02029164(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x205B3DA)) return;
            Resume0x205B3DA:

            ARM.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205B3C0, 1, true);
            uint addr_22 = ctx.R13;
            uint target_22;
            {
                uint mem_22 = addr_22;
                ctx.R4 = ARM.Memory.Read32(mem_22);
                target_22 = ARM.Memory.Read32(mem_22 + 4);
                ctx.R13 = addr_22 + 8;
                ARM.Scheduler.Cycles -= CPUTiming.SequentialSaving(mem_22, 2, false);
                ARM.Scheduler.Cycles += CPUTiming.JumpCycles(target_22, (target_22 & 0x1) != 0);
                // Any target other than the entry LR (bit 0 ignored) must lie outside this
                // function. The unsigned check spans 0x205B3BA up to 0x205B3E8. For example,
                // 0x205B3C0 - 0x205B3BA = 6 < 0x2E, so it throws, while a target below 0x205B3BA
                // wraps high and passes.
                if ((target_22 & ~1u) != funcExitAddr) {
                    // If jumping outside of the recompiled function, do a recursive recompiler invoke
                    if ((target_22 & ~1u) - 0x205B3BA < (0x205B3E4+4-0x205B3BA)) throw JumpError("FUN_0205B3B8", 0x205B3DA, target_22);
                    uint exitLR = ctx.R14;
                    IndirectJump(ctx, target_22); // jump back into original caller if it's inside this function
                    TailJump(ctx, exitLR, funcExitAddr); // exit this function once the inner jump returns
                }
            }

            // Bit 5 of CPSR is the Thumb state bit. It is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | (target_22&1)<<5, 0xFF);
        }
    }
}
