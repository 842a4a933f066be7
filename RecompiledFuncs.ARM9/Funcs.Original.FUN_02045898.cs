/*
 * Runs a Thumb routine on the ARM9 register context. It saves R4-R7 and LR and reserves a 36-byte
 * frame, then hands a 32-byte block at SP+4 to FUN_02019D10. It fills that block from R0-R3 and
 * the caller's three stack arguments and passes it to FUN_020457E0 with R1=0xFFFFFFFF, R2=1 and
 * R3=65535. Cycles are charged to the ARM9 scheduler block by block, and events are handled once
 * the counter reaches NextEvent. A resume pending on entry jumps to the point after either call,
 * and the final pop either returns to the entry LR or dispatches elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02045898(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02045898u);
            // Bit 0 is cleared so that the popped address can be compared with it whatever its
            // Thumb bit. A match at the end means a plain return.
            uint r14SavedForReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Resuming skips the prologue and any earlier call, so the registers and emulated
                // stack must already hold the state of that point.
                if (Recomp.TakePendingResume(0x020458aeu)) goto L0_020458ae;
                if (Recomp.TakePendingResume(0x020458d2u)) goto L1_020458d2;
            }

            // The whole block's fetch cost is charged before any of it runs. That is why the event
            // check below can fire before the push.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02045880u, 4, /* thumb */ true)
                + CPUTiming.FetchCycles(0x020458a0u, 7, /* thumb */ true); /* push_r4_r5_r6_r7_lr */
            Recomp.NoteBlock(ctx, 0x02045898u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02045898u);

            {
                // Five words go below SP, with R4 at the lowest address and LR at the highest. For
                // example, with SP=0x1000, R4 lands at 0xFEC and LR at 0xFFC. SequentialSaving
                // then takes back the cost saved by sequential access.
                uint __addr = ctx.R13, __b0 = __addr - 20u;
                    NTRModern.ARM9.Memory.Write32(__b0, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(__b0 + 4u, ctx.R5);
                    NTRModern.ARM9.Memory.Write32(__b0 + 8u, ctx.R6);
                    NTRModern.ARM9.Memory.Write32(__b0 + 12u, ctx.R7);
                    NTRModern.ARM9.Memory.Write32(__b0 + 16u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__b0, /* r4, r5, r6, r7, lr */ 5, /* thumb */ true); 
            }
            // Together with the next line this makes a 56-byte frame: 20 bytes of saved registers
            // and 36 bytes of locals.
            ctx.R13 = unchecked(ctx.R13 - 20u); /* sub_sp_sp_imm */
            /* AddSpImm: sub_sp_sp_imm */ ctx.R13 = unchecked(ctx.R13 - 36u);
            // R0 and R1 are moved into saved registers so they survive the first call.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            // R3 has no saved register to live in, so it is parked at SP+0 and reloaded after the
            // first call.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
            // FUN_02019D10 gets the address of the 32-byte area SP+4 to SP+35 in R0 and its size,
            // 32, in R1.
            ctx.R0 = ctx.R13 + 4u; /* add_r0_sp_imm */
            ctx.R1 = 32u; /* mov_r1_imm */
            {
                // Adding zero just copies R2 into R7. C and V always come out false, because the
                // result equals val1 and val2 is 0.
                uint val1 = ctx.R2, val2 = 0u, __result = unchecked(val1 + val2);
                ctx.C = __result < val1;
                ctx.V = (int)((val1 ^ __result) & (val2 ^ __result)) < 0;
                ctx.R7 = __result;
            }
            {
                // R4 is set here so that the same value can be turned into R1 after the call.
                uint __result = ctx.R4 = 32u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02019d10u, /* thumb */ true); /* b_bl_prepare */
            // LR holds the address after the call with bit 0 set, marking Thumb. PushActiveCall
            // and PopActiveCall bracket the call.
            ctx.R14 = 0x20458afu; /* ldr_lr_pool */
            Recomp.PushActiveCall(0x020458aeu);
            FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and cannot resume at this point, the function returns at
            // once and leaves its frame as it is.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020458aeu)) return;
            L0_020458ae:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020458a0u, 9, /* thumb */ true)
                + CPUTiming.FetchCycles(0x020458c0u, 9, /* thumb */ true);
            // The R3 value parked at SP+0 is copied into the block at SP+16.
            ctx.R0 = Loads.Word(ctx.R13); /* ldr_r0_sp_imm */
            /* Sub4: sub_r4_imm */ ctx.R4 = unchecked(ctx.R4 - 33u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            // SP+56, +60 and +64 are the caller's SP+0, +4 and +8 (56 = 36 + 20). They are copied
            // to SP+20, +24 and +28.
            ctx.R0 = Loads.Word(ctx.R13 + 56u); /* ldr_r0_sp_imm */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020458d8u);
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
                uint __result = ctx.R2 = 1u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
            // The block now holds R5, R6, R7 and R3 followed by the three stack arguments. SP+32
            // is left as FUN_02019D10 left it.
            ctx.R0 = ctx.R13 + 4u; /* add_r0_sp_imm */
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020457e0u, /* thumb */ true); /* b_bl_prepare */
            ctx.R14 = 0x20458d3u; /* ldr_lr_pool */
            Recomp.PushActiveCall(0x020458d2u);
            FUN_020457E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020458d2u)) return;
            L1_020458d2:
            /* AddSpImm: add_sp_sp_imm */ ctx.R13 = unchecked(ctx.R13 + 36u);
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020458c0u, 2, /* thumb */ true); /* pop_r4_r5_r6_r7_pc */
            uint __poppedPc;
            {
                // The pop reads R4-R7 and the return address from the five saved words, then
                // raises SP by 20 to the caller's value.
                uint __addr = ctx.R13, __b0 = __addr;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(__b0);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(__b0 + 4u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(__b0 + 8u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(__b0 + 12u);
                    uint r15 = NTRModern.ARM9.Memory.Read32(__b0 + 16u);
                    __poppedPc = r15;
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__b0, /* r4, r5, r6, r7, pc */ 5, /* thumb */ false);
                    ctx.R13 = __addr + 20u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1u) != 0u); /* bx_lr */
                    if ((r15 & ~1u) != r14SavedForReturn) /* bx_lr */
                    {
                        // The subtraction is unsigned, so a target below the start wraps and fails
                        // the test. Targets from 0x0204589A to 0x020458DB throw: 0x0204589A + 66 =
                        // 0x020458DC. For example, 0x020458A0 gives 6 < 66 and throws.
                        if (unchecked((r15 & ~1u) - 0x0204589au) < 66u)
                            throw Recomp.JumpError("FUN_02045898", 0x020458d4u, r15);
                        uint __lr = ctx.R14;
                        Recomp.IndirectJump(ctx, r15);
                        // TailJump gets both the LR that was current before the jump and the LR
                        // saved on entry.
                        Recomp.TailJump(ctx, __lr, r14SavedForReturn);
                    }
            }
            // The Thumb bit (CPSR bit 5) follows bit 0 of the popped pc: an odd pc sets it and an
            // even pc clears it.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__poppedPc & 1u) << 5, 255);
        }
    }
}
