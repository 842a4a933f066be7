/*
 * Runs a Thumb routine that first reads a word at 0x21324D0 + 56. If that word is non-zero, it
 * returns 0xFFFFFFFF in R0 without making either call. If it is zero, it does the same work as
 * FUN_02045898. That means clearing a 32-byte block at SP+4 via FUN_02019D10, filling it from the
 * incoming R0-R3 and the caller's three stack arguments, and passing it to FUN_020457E0 with
 * R1=0xFFFFFFFF, R2=1 and R3=65535. Both paths share the epilogue at L2, which drops the 36-byte
 * locals and pops R4-R7 and the return address. Three resume points let execution re-enter after
 * the branch or after either call.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02045920(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02045920u);
            // Cleared of its Thumb bit, this is what a normal return must match.
            uint r14SavedForReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Besides the two points after calls, execution can resume at the target of the
                // conditional branch, L0.
                if (Recomp.TakePendingResume(0x0204593au)) goto L0_0204593a;
                if (Recomp.TakePendingResume(0x02045944u)) goto L1_02045944;
                if (Recomp.TakePendingResume(0x02045968u)) goto L2_02045968;
            }

            // The push is charged as part of a 10-instruction fetch.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02045920u, 10, /* thumb */ true); /* push_r4_r5_r6_r7_lr */
            Recomp.NoteBlock(ctx, 0x02045920u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02045920u);

            {
                // Five words are stored below SP, from R4 at the lowest address to LR at the
                // highest.
                uint __addr = ctx.R13, __b0 = __addr - 20u;
                    NTRModern.ARM9.Memory.Write32(__b0, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(__b0 + 4u, ctx.R5);
                    NTRModern.ARM9.Memory.Write32(__b0 + 8u, ctx.R6);
                    NTRModern.ARM9.Memory.Write32(__b0 + 12u, ctx.R7);
                    NTRModern.ARM9.Memory.Write32(__b0 + 16u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__b0, /* r4, r5, r6, r7, lr */ 5, /* thumb */ true); 
            }
            // Saved registers take 20 bytes and locals 36, so the caller's stack arguments later
            // sit at SP+56.
            ctx.R13 = unchecked(ctx.R13 - 20u); /* sub_sp_sp_imm */
            /* AddSpImm: sub_sp_sp_imm */ ctx.R13 = unchecked(ctx.R13 - 36u);
            ctx.R5 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204596cu);
            // The address comes from a literal pool, and the cost of reading it is charged just
            // above.
            ctx.R0 = 0x21324d0u; /* ldr_r0_pool */
            ctx.R6 = ctx.R1;
            // Incoming R1 and R2 are moved into R6 and R7 around this load so they survive the
            // calls. R3 is parked at SP+0.
            ctx.R0 = Loads.Word(ctx.R0 + 56u); /* ldr_r0_r0_imm */
            ctx.R7 = ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
            {
                // Comparing with zero sets Z only when the loaded word is 0. C is always true,
                // because val1 >= 0.
                uint val1 = ctx.R0, val2 = 0u, __result = unchecked(val1 - val2);
                ctx.Z = __result == 0;
                ctx.C = val1 >= val2;
                ctx.V = (int)((val1 ^ val2) & (val1 ^ __result)) < 0;
            }
            // A zero word falls through to L0 and the two calls. Any other value takes the
            // early-exit path.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204593au, /* thumb */ true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02045920u, 3, /* thumb */ true);
                ctx.R0 = 0u;
                {
                    // MVN of 0 gives 0xFFFFFFFF, which sets N and clears Z. It becomes the return
                    // value.
                    uint __result = ctx.R0 = ~ctx.R0;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02045968u, /* thumb */ true);
                // The jump reaches the epilogue with the 36-byte locals still reserved, and L2
                // releases them.
                goto L2_02045968;
            }
            L0_0204593a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02045920u, 3, /* thumb */ true)
                + CPUTiming.FetchCycles(0x02045940u, 2, /* thumb */ true);
            // FUN_02019D10 gets the block address SP+4 and its size, 32.
            ctx.R0 = ctx.R13 + 4u; /* add_r0_sp_imm */
            ctx.R1 = 32u; /* mov_r1_imm */
            {
                uint __result = ctx.R4 = 32u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02019d10u, /* thumb */ true); /* b_bl_prepare */
            ctx.R14 = 0x2045945u; /* ldr_lr_pool */
            Recomp.PushActiveCall(0x02045944u);
            FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            // If unwinding cannot resume here, the function returns with its frame still on the
            // stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02045944u)) return;
            L1_02045944:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02045940u, 14, /* thumb */ true)
                + CPUTiming.FetchCycles(0x02045960u, 4, /* thumb */ true);
            // The R3 parked at SP+0 is moved into the block at SP+16.
            ctx.R0 = Loads.Word( ctx.R13); /* ldr_r0_sp_imm */
            /* Sub4: sub_r4_imm */ ctx.R4 = unchecked(ctx.R4 - 33u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            // These three loads read the caller's stack arguments (56 = 36 + 20) into SP+20, +24
            // and +28.
            ctx.R0 = Loads.Word(ctx.R13 + 56u); /* ldr_r0_sp_imm */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02045970u);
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
                // R2 = 1 is passed to FUN_020457E0.
                uint __result = ctx.R2 = 1u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
            // The block's first three words receive the incoming R0, R1 and R2, held in R5-R7.
            ctx.R0 = ctx.R13 + 4u; /* add_r0_sp_imm */
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020457e0u, /* thumb */ true); /* b_bl_prepare */
            ctx.R14 = 0x2045969u; /* ldr_lr_pool */
            Recomp.PushActiveCall(0x02045968u);
            FUN_020457E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02045968u)) return;
            L2_02045968:
            /* AddSpImm: add_sp_sp_imm */ ctx.R13 = unchecked(ctx.R13 + 36u);
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02045960u, 2, /* thumb */ true); /* pop_r4_r5_r6_r7_pc */
            uint r15;
            {
                uint __addr = ctx.R13, __b0 = __addr;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(__b0);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(__b0 + 4u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(__b0 + 8u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(__b0 + 12u);
                    r15 = NTRModern.ARM9.Memory.Read32(__b0 + 16u);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__b0, /* r4, r5, r6, r7, pc */ 5, /* thumb */ false);
                    // Restores SP to its value on entry, just above the five saved words.
                    ctx.R13 = __addr + 20u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1u) != 0u); /* bx_lr */
                    if ((r15 & ~1u) != r14SavedForReturn) /* bx_lr */
                    {
                        uint __target = r15 & ~1u;
                        // These two targets have labels in this function, so control jumps to them
                        // directly instead of throwing.
                        if (__target == 0x0204593au) goto L0_0204593a;
                        if (__target == 0x02045968u) goto L2_02045968;
                        // Any other target from 0x02045922 up to 0x02045973 throws (0x02045922 +
                        // 82 = 0x02045974). Addresses below the start wrap and go to IndirectJump.
                        if (unchecked(__target - 0x02045922u) < 82u)
                            throw Recomp.JumpError("FUN_02045920", 0x0204596au, r15);
                        uint __lr = ctx.R14;
                        Recomp.IndirectJump(ctx, r15);
                        // TailJump receives the LR current before the jump along with the LR saved
                        // on entry.
                        Recomp.TailJump(ctx, __lr, r14SavedForReturn);
                    }
            }
            // CPSR bit 5, the Thumb bit, is copied from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r15 & 1u) << 5, 255);
        }
    }
}
