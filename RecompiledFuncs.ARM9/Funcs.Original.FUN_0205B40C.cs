/*
 * Writes 0x20FF904 to offset 0 of the structure in R0. It then calls the function whose address is
 * the word at offset 8 of the table that the object at offset 4 points to, passing that object in
 * R0 and 0 in R1. The structure pointer is kept in R4, saved in an 8-byte frame, and returned in
 * R0. A popped return target equal to the instruction after the indirect call loops back over the
 * epilogue instead of leaving.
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
        /// 0x205B40C - 8 instructions
        /// </summary>
        public static void FUN_0205B40C(RecompContext ctx) {
            NoteEntry(0x205B40C);
            var funcExitAddr = ctx.R14 & ~1u;
            // A pending resume skips the push and the call and continues after the indirect call.
            if (HasPendingResume && TakePendingResume(0x205B41E)) goto Resume0x205B41E;
            ARM.Scheduler.Cycles += CPUTiming.FetchCycles(0x205B400, 9, true);
            NoteBlock(ctx, 0x205B40C);
            if (ARM.Scheduler.Cycles >= ARM.Scheduler.NextEvent) HandleEvents(ctx, 0x205B40C);
            uint oldSP_8 = ctx.R13; uint newSP_8 = oldSP_8 - 8;
            ARM.Memory.Write32(newSP_8, ctx.R4);
            ARM.Memory.Write32(newSP_8+4, ctx.R14);
            ARM.Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP_8, 2, true);
            ctx.R13 = oldSP_8 - 8;


            {
                // R4 = R0; the add of zero clears C and V, and the move of zero just after sets Z
                // and clears N.
                uint lhs_2 = ctx.R0; uint rhs_2 = 0x0; uint res_2 = lhs_2 + rhs_2;
                ctx.C = res_2 < lhs_2;
                ctx.V = (int)((lhs_2 ^ res_2) & (rhs_2 ^ res_2)) < 0;
                ctx.R4 = res_2;
            }
            ARM.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205B424);
            ctx.R0 = 0x20FF904;
            {
                uint imm_4 = 0x0;
                ctx.N = (int)imm_4 < 0;
                ctx.Z = imm_4 == 0;
                ctx.R1 = imm_4;
            }
            ARM.Memory.Write32(ctx.R4, ctx.R0);
            // Three chained loads: object = [R4+4], table = [object], target = [table+8]. R0 keeps
            // the object as the call's first argument.
            ctx.R0 = Loads.Word(ctx.R4 + 0x4);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 0x8);
            uint target_15 = ctx.R2;
            ctx.R14 = 0x205B41F;
            ARM.Scheduler.Cycles += CPUTiming.JumpCycles(target_15, (target_15 & 0x1) != 0);
            ctx.R14 = 0x205B41F;
            // The target comes from memory rather than a constant, so LookupFunc resolves it at
            // run time.
            LookupFunc(target_15)(ctx);
            if (IsUnwinding && !TryResumeAt(0x205B41E)) return;
            Resume0x205B41E:

            uint target_10;
            while (true) {

                ARM.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205B400, 1, true) + CPUTiming.FetchCycles(0x205B420, 1, true);
                {
                    uint lhs_9 = ctx.R4; uint rhs_9 = 0x0; uint res_9 = lhs_9 + rhs_9;
                    ctx.N = (int)res_9 < 0;
                    ctx.Z = res_9 == 0;
                    ctx.C = res_9 < lhs_9;
                    ctx.V = (int)((lhs_9 ^ res_9) & (rhs_9 ^ res_9)) < 0;
                    ctx.R0 = res_9;
                }
                {
                    uint addr_10 = ctx.R13;
                    ctx.R4 = ARM.Memory.Read32(addr_10);
                    target_10 = ARM.Memory.Read32(addr_10 + 4);
                    ctx.R13 = addr_10 + 8;
                    ARM.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_10, 2, false);
                    ARM.Scheduler.Cycles += CPUTiming.JumpCycles(target_10, (target_10 & 0x1) != 0);
                    if ((target_10 & ~1u) != funcExitAddr) {
                        // A return to 0x205B41E (bit 0 cleared) lands back after the indirect
                        // call, and continue reruns the epilogue from there. Other targets from
                        // 0x205B40E up to 0x205B428 throw, since 0x205B428 - 0x205B40E = 0x1A
                        // bounds the unsigned check.
                        if ((target_10 & ~1u) == 0x205B41E) continue;
                        // If jumping outside of the recompiled function, do a recursive recompiler invoke
                        if ((target_10 & ~1u) - 0x205B40E < (0x205B424+4-0x205B40E)) throw JumpError("FUN_0205B40C", 0x205B420, target_10);
                        uint exitLR = ctx.R14;
                        IndirectJump(ctx, target_10); // jump back into original caller if it's inside this function
                        TailJump(ctx, exitLR, funcExitAddr); // exit this function once the inner jump returns
                    }
                }
                break;
            }

            // The Thumb bit follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | (target_10&1)<<5, 0xFF);
        }
    }
}
