/*
 * Like FUN_0205B40C, writes 0x20FF904 to offset 0 of the structure in R0. It then calls the
 * function at offset 8 of the table that the object at offset 4 points to, with that object in R0
 * and 0 in R1. Afterwards it calls FUN_0205799C with the structure in R0. R4 holds the structure
 * pointer across both calls, is saved with the return address in an 8-byte frame, and is returned
 * in R0. Each call has a resume label so an unwound call can continue right after it without
 * redoing the push.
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
        /// 0x205B428 - 10 instructions
        /// </summary>
        public static void FUN_0205B428(RecompContext ctx) {
            NoteEntry(0x205B428);
            var funcExitAddr = ctx.R14 & ~1u;
            // Checked in call order: a resume after the indirect call still runs the FUN_0205799C
            // call, while one at 0x205B440 goes straight to the epilogue.
            if (HasPendingResume) {
                if (TakePendingResume(0x205B43A)) goto Resume0x205B43A;
                if (TakePendingResume(0x205B440)) goto Resume0x205B440;
            }
            ARM.Scheduler.Cycles += CPUTiming.FetchCycles(0x205B420, 9, true);
            NoteBlock(ctx, 0x205B428);
            if (ARM.Scheduler.Cycles >= ARM.Scheduler.NextEvent) HandleEvents(ctx, 0x205B428);
            uint oldSP_8 = ctx.R13; uint newSP_8 = oldSP_8 - 8;
            ARM.Memory.Write32(newSP_8, ctx.R4);
            ARM.Memory.Write32(newSP_8+4, ctx.R14);
            ARM.Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP_8, 2, true);
            ctx.R13 = oldSP_8 - 8;


            {
                // R4 = R0; the add of zero clears C and V, and the move of zero below sets Z and
                // clears N.
                uint lhs_2 = ctx.R0; uint rhs_2 = 0x0; uint res_2 = lhs_2 + rhs_2;
                ctx.C = res_2 < lhs_2;
                ctx.V = (int)((lhs_2 ^ res_2) & (rhs_2 ^ res_2)) < 0;
                ctx.R4 = res_2;
            }
            ARM.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205B444);
            ctx.R0 = 0x20FF904;
            {
                uint imm_4 = 0x0;
                ctx.N = (int)imm_4 < 0;
                ctx.Z = imm_4 == 0;
                ctx.R1 = imm_4;
            }
            ARM.Memory.Write32(ctx.R4, ctx.R0);
            // object = [R4+4], table = [object], target = [table+8]. The target is known only at
            // run time, so LookupFunc resolves it.
            ctx.R0 = Loads.Word(ctx.R4 + 0x4);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 0x8);
            uint target_15 = ctx.R2;
            ctx.R14 = 0x205B43B;
            ARM.Scheduler.Cycles += CPUTiming.JumpCycles(target_15, (target_15 & 0x1) != 0);
            ctx.R14 = 0x205B43B;
            LookupFunc(target_15)(ctx);
            if (IsUnwinding && !TryResumeAt(0x205B43A)) return;
            Resume0x205B43A:

            ARM.Scheduler.Cycles += CPUTiming.FetchCycles(0x205B420, 3, true);
            {
                // Reloads R0 from R4 so FUN_0205799C receives the structure pointer rather than
                // whatever the indirect call left in R0.
                uint lhs_9 = ctx.R4; uint rhs_9 = 0x0; uint res_9 = lhs_9 + rhs_9;
                ctx.N = (int)res_9 < 0;
                ctx.Z = res_9 == 0;
                ctx.C = res_9 < lhs_9;
                ctx.V = (int)((lhs_9 ^ res_9) & (rhs_9 ^ res_9)) < 0;
                ctx.R0 = res_9;
            }
            ARM.Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
            // 0x205B441 is resume point 0x205B440 with bit 0 set for a Thumb return.
            ctx.R14 = 0x205B441;
            PushActiveCall(0x205B440);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x205B440)) return;
            Resume0x205B440:

            ARM.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205B440, 2, true);
            {
                // Returns the structure pointer in R0.
                uint lhs_12 = ctx.R4; uint rhs_12 = 0x0; uint res_12 = lhs_12 + rhs_12;
                ctx.N = (int)res_12 < 0;
                ctx.Z = res_12 == 0;
                ctx.C = res_12 < lhs_12;
                ctx.V = (int)((lhs_12 ^ res_12) & (rhs_12 ^ res_12)) < 0;
                ctx.R0 = res_12;
            }
            uint addr_26 = ctx.R13;
            uint target_26;
            {
                uint mem_26 = addr_26;
                ctx.R4 = ARM.Memory.Read32(mem_26);
                target_26 = ARM.Memory.Read32(mem_26 + 4);
                ctx.R13 = addr_26 + 8;
                ARM.Scheduler.Cycles -= CPUTiming.SequentialSaving(mem_26, 2, false);
                ARM.Scheduler.Cycles += CPUTiming.JumpCycles(target_26, (target_26 & 0x1) != 0);
                if ((target_26 & ~1u) != funcExitAddr) {
                    // A return to 0x205B43A reruns the code after the indirect call, including the
                    // FUN_0205799C call. Other targets from 0x205B42A up to 0x205B448 throw, since
                    // 0x205B448 - 0x205B42A = 0x1E bounds the unsigned check.
                    if ((target_26 & ~1u) == 0x205B43A) goto Resume0x205B43A;
                    // If jumping outside of the recompiled function, do a recursive recompiler invoke
                    if ((target_26 & ~1u) - 0x205B42A < (0x205B444+4-0x205B42A)) throw JumpError("FUN_0205B428", 0x205B442, target_26);
                    uint exitLR = ctx.R14;
                    IndirectJump(ctx, target_26); // jump back into original caller if it's inside this function
                    TailJump(ctx, exitLR, funcExitAddr); // exit this function once the inner jump returns
                }
            }

            // Bit 5 of CPSR is the Thumb state bit. It is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | (target_26&1)<<5, 0xFF);
        }
    }
}
