/*
 * Runs the same steps as FUN_02045898 but passes R2=0 instead of 1 to FUN_020457E0. It saves R4-R7
 * and LR and reserves a 36-byte frame. It passes the 32-byte block at SP+4 first to FUN_02019D10
 * and then, filled from R0-R3 and the caller's stack arguments, to FUN_020457E0 with R1=0xFFFFFFFF
 * and R3=65535. Resume points after each call allow re-entry, and an unwind that cannot resume
 * returns early. The return path checks the popped address against the LR saved on entry.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020458DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020458dcu);
            // Kept with the Thumb bit removed. The popped return address is compared against this
            // value.
            uint r14SavedForReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // A pending resume at a point after a call skips everything before it. The frame
                // and registers must already match that point.
                if (Recomp.TakePendingResume(0x020458f2u)) goto L0_020458f2;
                if (Recomp.TakePendingResume(0x02045916u)) goto L1_02045916;
            }

            // Fetch cycles for the block are charged before it runs, so HandleEvents may run
            // before the push.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020458c0u, 2, /* thumb */ true)
                + CPUTiming.FetchCycles(0x020458e0u, 9, /* thumb */ true); /* push_r4_r5_r6_r7_lr */
            Recomp.NoteBlock(ctx, 0x020458dcu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020458dcu);

            {
                // R4 goes at SP-20 and LR at SP-4, in ascending order. SP itself is lowered only
                // after all five stores.
                uint __addr = ctx.R13, __b0 = __addr - 20u;
                    NTRModern.ARM9.Memory.Write32(__b0, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(__b0 + 4u, ctx.R5);
                    NTRModern.ARM9.Memory.Write32(__b0 + 8u, ctx.R6);
                    NTRModern.ARM9.Memory.Write32(__b0 + 12u, ctx.R7);
                    NTRModern.ARM9.Memory.Write32(__b0 + 16u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__b0, /* r4, r5, r6, r7, lr */ 5, /* thumb */ true); 
            }
            ctx.R13 = unchecked(ctx.R13 - 20u); /* sub_sp_sp_imm */
            /* AddSpImm: sub_sp_sp_imm */ ctx.R13 = unchecked(ctx.R13 - 36u);
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            // R3 is not in a saved register, so it waits at SP+0 across the first call.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
            // The first call receives the 32-byte area at SP+4 and the count 32.
            ctx.R0 = ctx.R13 + 4u; /* add_r0_sp_imm */
            ctx.R1 = 32u; /* mov_r1_imm */
            {
                // R2 plus 0 lands in R7; the carry and overflow flags are both cleared by this
                // add.
                uint val1 = ctx.R2, val2 = 0u, __result = unchecked(val1 + val2);
                ctx.C = __result < val1;
                ctx.V = (int)((val1 ^ __result) & (val2 ^ __result)) < 0;
                ctx.R7 = __result;
            }
            {
                // The value 32 lives in R4 across the call and is later reduced by 33.
                uint __result = ctx.R4 = 32u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02019d10u, /* thumb */ true); /* b_bl_prepare */
            ctx.R14 = 0x20458f3u; /* ldr_lr_pool */
            Recomp.PushActiveCall(0x020458f2u);
            FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            // An unwind that cannot resume here ends the function without restoring registers or
            // SP.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020458f2u)) return;
            L0_020458f2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020458e0u, 7, /* thumb */ true)
                + CPUTiming.FetchCycles(0x02045900u, 11, /* thumb */ true);
            ctx.R0 = Loads.Word(ctx.R13); /* ldr_r0_sp_imm */
            /* Sub4: sub_r4_imm */ ctx.R4 = unchecked(ctx.R4 - 33u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            // Loads from SP+56, +60 and +64 read the caller's stack arguments and store them at
            // SP+20, +24 and +28.
            ctx.R0 = Loads.Word(ctx.R13 + 56u); /* ldr_r0_sp_imm */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204591cu);
            /* MovImmFast: mov_r3_imm */ ctx.R3 = 65535u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u); /* ldr_r0_sp_imm */
            {
                uint val1 = ctx.R4, val2 = 0u, __result = unchecked(val1 + val2);
                ctx.C = __result < val1;
                ctx.V = (int)((val1 ^ __result) & (val2 ^ __result)) < 0;
                ctx.R1 = __result;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 64u); /* ldr_r0_sp_imm */
            {
                // Sets R2 to 0, which also sets Z and clears N. This is the one difference from
                // FUN_02045898.
                uint __result = ctx.R2 = 0u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
            // R0 points at the block again. Its first words get R5, R6 and R7, the incoming R0-R2.
            ctx.R0 = ctx.R13 + 4u; /* add_r0_sp_imm */
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020457e0u, /* thumb */ true); /* b_bl_prepare */
            ctx.R14 = 0x2045917u; /* ldr_lr_pool */
            Recomp.PushActiveCall(0x02045916u);
            FUN_020457E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02045916u)) return;
            L1_02045916:
            /* AddSpImm: add_sp_sp_imm */ ctx.R13 = unchecked(ctx.R13 + 36u);
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02045900u, 2, /* thumb */ true); /* pop_r4_r5_r6_r7_pc */
            uint r15;
            {
                uint __addr = ctx.R13, __b0 = __addr;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(__b0);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(__b0 + 4u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(__b0 + 8u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(__b0 + 12u);
                    r15 = NTRModern.ARM9.Memory.Read32(__b0 + 16u);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__b0, /* r4, r5, r6, r7, pc */ 5, /* thumb */ false);
                    // SP moves up 20 bytes past the saved words, back to its value on entry.
                    ctx.R13 = __addr + 20u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1u) != 0u); /* bx_lr */
                    if ((r15 & ~1u) != r14SavedForReturn) /* bx_lr */
                    {
                        // Targets from 0x020458DE up to 0x0204591F (0x020458DE + 66 = 0x02045920)
                        // throw JumpError. Lower targets wrap to large values and go to
                        // IndirectJump.
                        if (unchecked((r15 & ~1u) - 0x020458deu) < 66u)
                            throw Recomp.JumpError("FUN_020458DC", 0x02045918u, r15);
                        uint __lr = ctx.R14;
                        Recomp.IndirectJump(ctx, r15);
                        Recomp.TailJump(ctx, __lr, r14SavedForReturn);
                    }
            }
            // The CPSR T bit (bit 5) is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r15 & 1u) << 5, 255);
        }
    }
}
