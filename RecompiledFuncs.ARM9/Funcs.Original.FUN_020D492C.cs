/*
 * Runs one guest routine on the shared RecompContext. It saves R4–R6 and the link register on the
 * guest stack, keeps R0 in R5, R1 in R4 and R2 in R6, and calls FUN_02025094. Next it fills words
 * of the block at R5 and calls FUN_020247D8 with R0 = R5, R1 = 1 and R2 = 0. It returns with R5 in
 * R0. Scheduler cycles are charged around each step, and each call site records a resume point so
 * an unwinding call can re-enter after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020D492C(RecompContext ctx)
            {
                Recomp.NoteEntry(34425132u);
                // The caller's return address with bit 0 cleared, compared at the end with the
                // popped return address to decide whether this is a plain return.
                uint addr4 = ctx.R14 & 0xFFFFFFFEu;
                // On a pending resume, control skips the prologue and goes to the label after
                // whichever call site is matched.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34425144u)) goto _020D4938;
                    if (Recomp.TakePendingResume(34425166u)) goto _020D495A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34425120u, 6, true);
                Recomp.NoteBlock(ctx, 34425132u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34425132u); }
                uint local_14 = ctx.R13;
                // Four words are pushed below the stack pointer: R4 at the lowest address and the
                // link register at addr0+12, the same order the pop reads them back.
                uint addr0 = local_14 - 16u;
                Memory.Write32(addr0, ctx.R4);
                Memory.Write32(addr0 + 4u, ctx.R5);
                Memory.Write32(addr0 + 8u, ctx.R6);
                Memory.Write32(addr0 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 4, true);
                ctx.R5 = ctx.R0;
                ctx.R13 = local_14 - 16u;
                ctx.R4 = ctx.R1;
                {
                    // Adding zero just copies R2 into R6 while setting flags: Z if R2 is 0, N from
                    // bit 31, and C and V always false.
                    uint local_18 = ctx.R2;
                    uint local_1c = 0u;
                    uint uVar1 = local_18 + local_1c;
                    ctx.N = (int)uVar1 < 0;
                    ctx.Z = uVar1 == 0u;
                    ctx.C = uVar1 < local_18;
                    ctx.V = ((((int)local_18 ^ (int)uVar1) & ((int)local_1c ^ (int)uVar1)) & 0x80000000) != 0;
                    ctx.R6 = uVar1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33706132u, true);
                // The return address is one above the resume point, so bit 0 is set.
                ctx.R14 = 34425145u;
                Recomp.PushActiveCall(34425144u);
                Funcs.FUN_02025094(ctx);
                Recomp.PopActiveCall();
                // If an unwind is under way and this frame is not its target, the rest is skipped.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34425144u)) { return; }
            _020D4938:
                Scheduler.Cycles += CPUTiming.FetchCycles(34425120u, 4, true) + CPUTiming.FetchCycles(34425152u, 7, true);
                ctx.R2 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34425172u);
                ctx.R0 = 34681244u;
                ctx.R1 = 1u;
                Memory.Write32(ctx.R5, ctx.R0);
                {
                    // Copies R5 into R0, the first argument for FUN_020247D8.
                    uint local_20 = ctx.R5;
                    uint local_24 = 0u;
                    uint uVar2 = local_20 + local_24;
                    ctx.N = (int)uVar2 < 0;
                    ctx.Z = uVar2 == 0u;
                    ctx.C = uVar2 < local_20;
                    ctx.V = ((((int)local_20 ^ (int)uVar2) & ((int)local_24 ^ (int)uVar2)) & 0x80000000) != 0;
                    ctx.R0 = uVar2;
                }
                Memory.Write32(ctx.R5 + 52u, ctx.R6);
                Memory.Write32(ctx.R5 + 24u, ctx.R4);
                // R2 was zeroed above, so these stores clear the words at offsets 40 and 44.
                Memory.Write32(ctx.R5 + 40u, ctx.R2);
                Memory.Write32(ctx.R5 + 44u, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(33703896u, true);
                ctx.R14 = 34425167u;
                Recomp.PushActiveCall(34425166u);
                Funcs.FUN_020247D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34425166u)) { return; }
            _020D495A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34425152u, 2, true);
                {
                    // Copies R5 into R0 as the result, so the pointer passed in R0 is returned.
                    uint local_28 = ctx.R5;
                    uint local_2c = 0u;
                    uint uVar3 = local_28 + local_2c;
                    ctx.N = (int)uVar3 < 0;
                    ctx.Z = uVar3 == 0u;
                    ctx.C = uVar3 < local_28;
                    ctx.V = ((((int)local_28 ^ (int)uVar3) & ((int)local_2c ^ (int)uVar3)) & 0x80000000) != 0;
                    ctx.R0 = uVar3;
                }
                uint addr1 = ctx.R13;
                uint addr2 = addr1;
                ctx.R4 = Memory.Read32(addr2);
                ctx.R5 = Memory.Read32(addr2 + 4u);
                ctx.R6 = Memory.Read32(addr2 + 8u);
                uint uVar4 = Memory.Read32(addr2 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 4, false);
                ctx.R13 = addr1 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(uVar4, (uVar4 & 1u) != 0);
                // A popped address that differs from the incoming one is followed as an indirect
                // jump. A target from 34425134 to 34425175 throws JumpError instead.
                if ((uVar4 & 0xFFFFFFFEu) != addr4) {
                    if ((uVar4 & 0xFFFFFFFEu) - 34425134u < 42)
                    {
                        throw Recomp.JumpError("FUN_020D492C", 34425168u, uVar4);
                    }
                    // R14 is saved before IndirectJump so that TailJump gets the earlier link
                    // value together with addr4.
                    uint rel_lastLR = ctx.R14;
                    Recomp.IndirectJump(ctx, uVar4);
                    Recomp.TailJump(ctx, rel_lastLR, addr4);
                }
                // Bit 0 of the return address selects the T bit (bit 5), e.g. an odd return
                // address sets Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uVar4 & 1u) << 5), 0xFF);
            }
        }
    }
}
