/*
 * Runs a guest routine on the emulated CPU state in ctx, with R0 pointing to an object. It saves
 * R4 and LR on the guest stack and writes a fixed word into the object's first field. If the field
 * at offset 4 is nonzero, it calls FUN_02026CE8 and then zeroes that field. It then calls
 * FUN_0202E040 with the object address plus 8, then FUN_0205799C with the object, and returns with
 * R0 set to the object. Each call site is also a resume label, so an unwinding scheduler can
 * re-enter after any of the calls.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using LibRecomp;
// 1:1 recompilation of FUN_0206f20c
namespace RecompiledFuncs.ARM9;

public static partial class Funcs 
{
    public static partial class Original
    {
        public static void FUN_0206F20C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x206F20Cu);
            // Prologue
            uint cpsr_test = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // A resume skips the prologue because the stack frame and R4 were already set up
                // before the unwind.
                if (Recomp.TakePendingResume(0x206F21Eu)) goto loc_206F21E;
                if (Recomp.TakePendingResume(0x206F222u)) goto loc_206F222;
                if (Recomp.TakePendingResume(0x206F22Au)) goto loc_206F22A;
                if (Recomp.TakePendingResume(0x206F230u)) goto loc_206F230;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F200u, 7, true);
            Recomp.NoteBlock(ctx, 0x206F20Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x206F20Cu);
            }

            uint ldm_base_1298_orig = ctx.R13;
            uint ldm_addr_1298 = ldm_base_1298_orig - 8;
            Memory.Write32(ldm_addr_1298, ctx.R4);
            Memory.Write32(ldm_addr_1298 + 4, ctx.R14);
            // The saved cycles are subtracted because the two stores are sequential accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr_1298, 2, true);
            ctx.R13 = ldm_base_1298_orig - 8;
            // R4 keeps the object pointer across the three calls, since R0 is overwritten by each
            // call and by its result.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206F234u);
            ctx.R0 = 0x2101FECu;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            { uint cmp_0 = ctx.R0; uint imm_1 = 0u; uint r_2 = cmp_0 - imm_1; ctx.N = (int)r_2 < 0; ctx.Z = r_2 == 0u; ctx.C = cmp_0 >= imm_1; ctx.V = (int)((cmp_0 ^ imm_1) & (cmp_0 ^ r_2)) < 0; }
            // Z is set only when the word at offset 4 is zero; then both the call and the store of
            // zero are skipped.
            if (ctx.Z) // EQ — use cached ctx.Z flag
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206F222u, true);
                goto loc_206F222;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F200u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8u, true);
            // Bit 0 of the return address is set so the callee returns in Thumb state.
            ctx.R14 = 0x206F21Fu;
            Recomp.PushActiveCall(0x206F21Eu);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            // When an unwind is in progress and cannot stop here, this frame returns at once so
            // the unwind carries on up the host stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206F21Eu))
            {
                return;
            }
loc_206F21E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F200u, 1, true) + CPUTiming.FetchCycles(0x206F220u, 1, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
loc_206F222:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F220u, 4, true);
            ctx.R0 = ctx.R4;
            // For an object at 0x02100000, R0 becomes 0x02100008.
            uint arith_4 = ctx.R0; uint imm_9 = 8u; uint r_10 = arith_4 + imm_9; ctx.C = r_10 < arith_4; ctx.V = (int)(((arith_4 ^ r_10) & (imm_9 ^ r_10)) >> 31) != 0; ctx.Z = r_10 == 0u; ctx.N = (int)r_10 < 0;
            ctx.R0 = r_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202e040u, true);
            ctx.R14 = 0x206F22Bu;
            Recomp.PushActiveCall(0x206F22Au);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206F22Au))
            {
                return;
            }
loc_206F22A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F220u, 3, true);
            uint arith_13 = ctx.R4; uint imm_14 = 0u; uint r_15 = arith_13 + imm_14; ctx.C = r_15 < arith_13; ctx.V = (int)(((arith_13 ^ r_15) & (imm_14 ^ r_15)) >> 31) != 0; ctx.Z = r_15 == 0u; ctx.N = (int)r_15 < 0;
            ctx.R0 = r_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799Cu, true);
            ctx.R14 = 0x206F231u;
            Recomp.PushActiveCall(0x206F230u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206F230u))
            {
                return;
            }
loc_206F230:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206F220u, 2, true);
            uint arith_18 = ctx.R4; uint imm_19 = 0u; uint r_20 = arith_18 + imm_19; ctx.C = r_20 < arith_18; ctx.V = (int)(((arith_18 ^ r_20) & (imm_19 ^ r_20)) >> 31) != 0; ctx.Z = r_20 == 0u; ctx.N = (int)r_20 < 0;
            ctx.R0 = r_20;
            uint sp_base_1520 = ctx.R13;
            uint ldm_base_1520 = sp_base_1520;
            // R4 is restored from the frame, and the saved LR is read into a local as the return
            // target.
            ctx.R4 = Memory.Read32(ldm_base_1520);
            uint ldm_val_1520_1 = Memory.Read32(ldm_base_1520 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_base_1520, 2, false);
            ctx.R13 = sp_base_1520 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ldm_val_1520_1, (ldm_val_1520_1 & 1u) != 0);
            // Indirect return: branch to LR
            {
                uint addr = ldm_val_1520_1;
                // The normal case matches the entry LR, and only the CPSR Thumb bit is updated.
                if ((addr & ~1u) != cpsr_test)
                {
                    if ((addr & ~1u) == 0x206F222u) goto loc_206F222;
                    // Any other address inside this routine has no resume label, so it is reported
                    // as an error.
                    if ((addr & ~1u) >= 0x206F20Eu && (addr & ~1u) < 0x206F238u)
                    {
                        throw Recomp.JumpError("FUN_0206F20C", 0x206F232u, addr);
                    }
                    // Tail call or unknown indirect jump
                    uint old_lr_1520 = ctx.R14;
                    // An address outside the routine is treated as a tail jump, using the LR value
                    // from before the pop.
                    Recomp.IndirectJump(ctx, ldm_val_1520_1);
                    Recomp.TailJump(ctx, old_lr_1520, cpsr_test);
                }
                // CPSR bit 5, the Thumb state, follows bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ldm_val_1520_1 & 1u) << 5), 0xFF);
            }

        }
    }
}
