/*
 * Four routines that run guest code on the registers and memory in ctx. Each one charges fetch
 * cycles, records its entry and blocks, and lets the scheduler run events once Scheduler.Cycles
 * reaches Scheduler.NextEvent. Each returns by comparing the popped or link address with the link
 * address it had on entry. FUN_020D7128 builds a bitmask from calls in a loop, may call two more
 * routines, and shifts a 32-word table. FUN_020D71AC and FUN_020D71C0 write into the block at
 * 36156608, and FUN_020D71CC only returns. Every outgoing call is wrapped in
 * PushActiveCall/PopActiveCall and followed by the unwinding check.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x020D7128
        // Size: 0x84
        public static void FUN_020D7128(RecompContext ctx)
        {
            // Returns a bitmask in R0. Bit i is set when FUN_020D67AC, called with 36154996, (i+1)
            // & 0xFFFF and a pointer to a stack word, leaves that word nonzero. i counts from 0
            // while it is below the signed count from FUN_02044D28. The incoming R0 is the base
            // for the fields it reads and writes afterwards.
            Recomp.NoteEntry(0x20D7128);
            // This is the return address at entry with bit 0 cleared. Every exit compares its jump
            // target against it.
            var lr_0_ = ctx.R14 & ~1u;
            // When an unwound call is being resumed, control jumps straight to the label whose
            // address is pending. This skips the prologue and the entry block's cycle charge.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20D713C)) goto L0;
                if (Recomp.TakePendingResume(0x20D7142)) goto L1;
                if (Recomp.TakePendingResume(0x20D7150)) goto L2;
                if (Recomp.TakePendingResume(0x20D715C)) goto L3;
                if (Recomp.TakePendingResume(0x20D715E)) goto L4;
                if (Recomp.TakePendingResume(0x20D7164)) goto L5;
                if (Recomp.TakePendingResume(0x20D717A)) goto L6;
                if (Recomp.TakePendingResume(0x20D717C)) goto L7;
                if (Recomp.TakePendingResume(0x20D7186)) goto L8;
                if (Recomp.TakePendingResume(0x20D718C)) goto L9;
                if (Recomp.TakePendingResume(0x20D719A)) goto L10;
                if (Recomp.TakePendingResume(0x20D71A0)) goto L11;
            }
            // The entry block charges its fetch first, then records the block, then may hand
            // control to the scheduler before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(34435360u, 8, true);
            Recomp.NoteBlock(ctx, 0x20D7128);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D7128);
            // Pushes R3–R7 and LR into the 24 bytes below SP. The saved-R3 slot at the new SP then
            // serves as the local word whose address goes to FUN_020D67AC, and the final pop loads
            // it back into R3.
            var r0_0_ = ctx.R13;
            var r2_0_ = r0_0_ - 24u;
            Memory.Write32(r2_0_, ctx.R3);
            Memory.Write32(r2_0_ + 4u, ctx.R4);
            Memory.Write32(r2_0_ + 8u, ctx.R5);
            Memory.Write32(r2_0_ + 12u, ctx.R6);
            Memory.Write32(r2_0_ + 16u, ctx.R7);
            Memory.Write32(r2_0_ + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_0_, 6, true);
            ctx.R13 = r0_0_ - 24u;
            // R5 keeps the incoming argument for the whole function. It is the base for the
            // halfword at +42 and the 32-word table starting at +44.
            ctx.R5 = ctx.R0;
            ctx.R6 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34435492u);
            ctx.R0 = 36156532u;
            // Clears the local word before the check, so the early return pops 0 into R3.
            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R0 + 44u);
            var r0_1_ = ctx.R0;
            ctx.Z = (r0_1_ == 0u);
            // A nonzero word continues at L0. A zero word returns at once with R0 = R6 = 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34435388u, true);
            }
            else
            {
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34435360u, 2, true);
                {
                    var lhs = ctx.R6;
                    var rhs = 0u;
                    var res = lhs + rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0u;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                }
                var r3 = ctx.R13;
                var r0_2_ = r3;
                ctx.R3 = Memory.Read32(r0_2_);
                ctx.R4 = Memory.Read32(r0_2_ + 4u);
                ctx.R5 = Memory.Read32(r0_2_ + 8u);
                ctx.R6 = Memory.Read32(r0_2_ + 12u);
                ctx.R7 = Memory.Read32(r0_2_ + 16u);
                var r2_1_ = Memory.Read32(r0_2_ + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r0_2_, 6, false);
                ctx.R13 = r3 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r2_1_, ((r2_1_ & 1u) != 0u));
                // When the popped address differs from the entry LR, a label address inside this
                // function resumes there. Any other address from 34435370 (0x20D712A) below
                // 34435500 (0x20D71AC) throws. Addresses outside that range go to IndirectJump and
                // TailJump.
                if ((r2_1_ & ~1u) != lr_0_)
                {
                    switch (r2_1_ & ~1u)
                    {
                        case 34435388: goto L0;
                        case 34435394: goto L1;
                        case 34435420: goto L3;
                        case 34435422: goto L4;
                        case 34435452: goto L7;
                        case 34435468: goto L9;
                        case 34435482: goto L10;
                        case 34435488: goto L11;
                    }
                    if ((r2_1_ & ~1u) - 34435370 < 130)
                    {
                        throw Recomp.JumpError("FUN_020D7128", 34435386u, r2_1_);
                    }
                    var lr_1_ = ctx.R14;
                    Recomp.IndirectJump(ctx, r2_1_);
                    Recomp.TailJump(ctx, lr_1_, lr_0_);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the popped return address, so the
                // caller continues in the state its return address selects.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((r2_1_ & 1u) << 5), 255);
                return;
            }
            // R4 is the bit index, starting at 0, and R7 is the 1 that gets shifted into place.
            // The jump to L4 skips the increment at L3, so the loop bound is fetched before the
            // first iteration.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435360u, 2, true) + CPUTiming.FetchCycles(34435392u, 1, true);
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var res = lhs + rhs;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R4 = res;
            }
            {
                var res = 1u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R7 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34435422u, true);
            goto L4;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435392u, 7, true);
            Recomp.NoteBlock(ctx, 0x20D7142);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D7142);
            {
                var lhs = ctx.R4;
                var rhs = 1u;
                var res = lhs + rhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R1 = res;
            }
            // The left then right shift by 16 keeps only the low 16 bits of R4 + 1. For example,
            // R4 = 0xFFFF gives 0x10000, which becomes 0.
            ctx.R1 = ctx.R1 << 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34435496u);
            ctx.R0 = 36154996u;
            {
                var res = ctx.R1 >> 16;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R1 & 32768u) != 0u;
                ctx.R1 = res;
            }
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34432940u, true);
            // 34435409 is 0x20D7151, the return address 0x20D7150 with bit 0 set. The callee
            // therefore comes back at L2 in Thumb state.
            ctx.R14 = 34435409u;
            Recomp.PushActiveCall(0x20D7150);
            Funcs.FUN_020D67AC(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and 0x20D7150 is not the resume point, this frame returns
            // as well. Otherwise execution continues at L2.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D7150)) return;
            // A nonzero local word sets bit R4 of R6. For example, R4 = 3 gives R0 = 1 << 3 = 8,
            // which is ORed into the mask.
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435392u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            var r0_3_ = ctx.R0;
            ctx.Z = (r0_3_ == 0u);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34435420u, true);
            }
            else
            {
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34435392u, 3, true);
                {
                    var lhs = ctx.R7;
                    var rhs = 0u;
                    var res = lhs + rhs;
                    ctx.C = res < lhs;
                    ctx.R0 = res;
                }
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 255u);
                ctx.R6 |= ctx.R0;
            }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435392u, 1, true);
            {
                var lhs = ctx.R4;
                var rhs = 1u;
                var res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R4 = res;
            }
            // The bound comes from FUN_02044D28 with R0 = 36154996. It is fetched again on every
            // iteration, not cached.
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435392u, 1, true) + CPUTiming.FetchCycles(34435424u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34435496u);
            ctx.R0 = 36154996u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33836328u, true);
            ctx.R14 = 34435429u;
            Recomp.PushActiveCall(0x20D7164);
            Funcs.FUN_02044D28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D7164)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435424u, 2, true);
            {
                var lhs = ctx.R4;
                var rhs = ctx.R0;
                var res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            // N != V is signed less-than, so the loop runs while R4 < R0. A bound of 0 or below
            // runs no iteration and leaves the mask at 0.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34435394u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34435424u, 5, true);
            // The local word is cleared and R0 stays 0. If the word at R5+44 is zero, the jump to
            // L7 then sees R0 = 0 and returns.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 44u);
            {
                var lhs = ctx.R1;
                var rhs = 0u;
                var res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34435452u, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34435424u, 4, true);
            // Calls FUN_020D70E4 with R0 = 36154996, R1 = the word at R5+44 and R2 = the halfword
            // at R5+42. L6 stores its R0 result in the local word, which the final pop loads into
            // R3.
            ctx.R2 = Loads.Halfword(ctx.R5 + 42u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34435496u);
            ctx.R0 = 36154996u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34435300u, true);
            ctx.R14 = 34435451u;
            Recomp.PushActiveCall(0x20D717A);
            Funcs.FUN_020D70E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D717A)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435424u, 1, true);
            Memory.Write32(ctx.R13, ctx.R0);
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435424u, 2, true);
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            // A zero result returns. A nonzero one passes the word at R5+44 to FUN_02026CE8, and
            // L8 then clears that word.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34435488u, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34435456u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 44u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 34435463u;
            Recomp.PushActiveCall(0x20D7186);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D7186)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435456u, 3, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + 44u, ctx.R0);
            // R0 stays 0 through the loop below and is the value used to clear slots. R3 indexes
            // the table from 1.
            ctx.R3 = 1u;
            // Each nonzero word at R5+44+4*R3 is moved one slot down, and its old slot is zeroed.
            // Zero words are not moved, so gaps remain. For example, after slot 0 is cleared,
            // [A,B,0,C] becomes [B,0,C,0].
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435456u, 5, true);
            Recomp.NoteBlock(ctx, 0x20D718C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D718C);
            ctx.R1 = ctx.R3 << 2;
            ctx.R2 = ctx.R5 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R2 + 44u);
            var r1_0_ = ctx.R1;
            ctx.Z = (r1_0_ == 0u);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34435482u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34435456u, 2, true);
                Memory.Write32(ctx.R2 + 40u, ctx.R1);
                Memory.Write32(ctx.R2 + 44u, ctx.R0);
            }
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435456u, 3, true);
            {
                var lhs = ctx.R3 + 1u;
                ctx.R3 = lhs;
            }
            {
                var lhs = ctx.R3;
                var rhs = 32u;
                var res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            // The loop stops when R3 reaches 32, so only indices 1 to 31 are moved.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34435468u, true);
                goto L9;
            }
            // Every path ends here and returns the mask from R6 in R0. When the popped address is
            // a label inside this function, the goto re-enters the body and this exit code runs
            // again.
            L11:
            uint r1_1_;
            while (true)
            {
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(34435488u, 2, true);
                {
                    var lhs = ctx.R6;
                    var rhs = 0u;
                    var res = lhs + rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0u;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                }
                var r6 = ctx.R13;
                var r0_4_ = r6;
                ctx.R3 = Memory.Read32(r0_4_);
                ctx.R4 = Memory.Read32(r0_4_ + 4u);
                ctx.R5 = Memory.Read32(r0_4_ + 8u);
                ctx.R6 = Memory.Read32(r0_4_ + 12u);
                ctx.R7 = Memory.Read32(r0_4_ + 16u);
                r1_1_ = Memory.Read32(r0_4_ + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r0_4_, 6, false);
                ctx.R13 = r6 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r1_1_, ((r1_1_ & 1u) != 0u));
                if ((r1_1_ & ~1u) == lr_0_)
                {
                    break;
                }
                switch (r1_1_ & ~1u)
                {
                    case 34435388: goto L0;
                    case 34435394: goto L1;
                    case 34435420: goto L3;
                    case 34435422: goto L4;
                    case 34435452: goto L7;
                    case 34435468: goto L9;
                    case 34435482: goto L10;
                    case 34435488: goto L11;
                }
                if ((r1_1_ & ~1u) - 34435370 < 130)
                {
                    throw Recomp.JumpError("FUN_020D7128", 34435490u, r1_1_);
                }
                var lr_1_ = ctx.R14;
                Recomp.IndirectJump(ctx, r1_1_);
                Recomp.TailJump(ctx, lr_1_, lr_0_);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((r1_1_ & 1u) << 5), 255);
        }

        // Address: 0x020D71AC
        // Size: 0x14
        public static void FUN_020D71AC(RecompContext ctx)
        {
            // Stores R0 into the word at 36156608+24 unless the word at 36156608+28 is 9 or 10,
            // then returns to LR.
            Recomp.NoteEntry(0x20D71AC);
            var lr_0_ = ctx.R14 & ~1u;
            // A pending resume at 0x20D71B8 skips the check and the store and goes straight to the
            // return.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20D71B8)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34435488u, 5, true);
                Recomp.NoteBlock(ctx, 0x20D71AC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D71AC);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34435516u);
                ctx.R1 = 36156608u;
                ctx.R2 = Loads.Word(ctx.R1 + 28u);
                // Subtracting 9 and testing unsigned R2 <= 1 catches only 9 and 10. A value of 9
                // gives 0, which is below 1, and 10 gives 1, which is equal. A value of 8 wraps to
                // 0xFFFFFFFF and 11 gives 2, and both of those are stored.
                ctx.R2 -= 9u;
                {
                    var lhs = ctx.R2;
                    var rhs = 1u;
                    var res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                }
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34435512u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34435488u, 1, true);
                    Memory.Write32(ctx.R1 + 24u, ctx.R0);
                }
            }
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34435488u, 1, true);
                {
                    var r14 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14, ((r14 & 1u) != 0u));
                    if ((r14 & ~1u) != lr_0_)
                    {
                        // 34435512 (0x20D71B8) is the address of the return step, so a jump there
                        // runs that step again.
                        if ((r14 & ~1u) == 34435512)
                        {
                            continue;
                        }
                        // Targets from 0x20D71AE below 0x20D71C0 lie inside this function but have
                        // no entry point here, so they throw.
                        if ((r14 & ~1u) - 34435502 < 18)
                        {
                            throw Recomp.JumpError("FUN_020D71AC", 34435512u, r14);
                        }
                        {
                            var lr_1_ = ctx.R14;
                            Recomp.IndirectJump(ctx, r14);
                            Recomp.TailJump(ctx, lr_1_, lr_0_);
                        }
                    }
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }

        // Address: 0x020D71C0
        // Size: 0xC
        public static void FUN_020D71C0(RecompContext ctx)
        {
            // Writes the low 16 bits of R0 and R1 as halfwords at offsets 12 and 2 of the same
            // block that FUN_020D71AC uses, then returns to LR.
            Recomp.NoteEntry(0x20D71C0);
            var lr_0_ = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34435520u, 4, true);
            Recomp.NoteBlock(ctx, 0x20D71C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D71C0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34435528u);
            ctx.R2 = 36156608u;
            Memory.Write16(ctx.R2 + 12u, (ushort)ctx.R0);
            Memory.Write16(ctx.R2 + 2u, (ushort)ctx.R1);
            {
                var r14 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14, ((r14 & 1u) != 0u));
                if ((r14 & ~1u) != lr_0_)
                {
                    // Targets from 0x20D71C2 below 0x20D71CC lie inside this function and throw.
                    if ((r14 & ~1u) - 34435522 < 10)
                    {
                        throw Recomp.JumpError("FUN_020D71C0", 34435526u, r14);
                    }
                    {
                        var lr_1_ = ctx.R14;
                        Recomp.IndirectJump(ctx, r14);
                        Recomp.TailJump(ctx, lr_1_, lr_0_);
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }

        // Address: 0x020D71CC
        // Size: 0x4
        public static void FUN_020D71CC(RecompContext ctx)
        {
            // Does nothing beyond the cycle charge, the event check and the return. Without a
            // range check, any target other than the entry LR goes straight to IndirectJump.
            Recomp.NoteEntry(0x20D71CC);
            var lr_0_ = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34435520u, 1, true);
            Recomp.NoteBlock(ctx, 0x20D71CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D71CC);
            {
                var r14 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14, ((r14 & 1u) != 0u));
                if ((r14 & ~1u) != lr_0_)
                {
                    {
                        var lr_1_ = ctx.R14;
                        Recomp.IndirectJump(ctx, r14);
                        Recomp.TailJump(ctx, lr_1_, lr_0_);
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }

    }

}
