/*
 * Runs one ARM9 Thumb routine against the emulated CPU state. It takes a base pointer in R0
 * (possibly zero), an output pointer in R1, a value in R2 and a fallback word in R3. It gets a
 * number from FUN_0201B6CC, reads a stride, and stores FUN_0201B6F8's result at [R1]. It then
 * walks a linked list of halfword ranges headed at R0+0xAC to work out a second output word for
 * [R1+4]. If no range holds the number, it stores the R3 word instead and calls FUN_0202E128 and
 * FUN_0202E19C. Every step charges cycles to Scheduler, and labels L0 to L10 let an unwound call
 * resume mid-function.
 */
using System;
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
        /// <summary>
        /// Reads R0 to R3 from ctx as arguments and writes two words through R1. R4 to R7 come back
        /// restored from the frame before either return.
        /// </summary>
        public static void FUN_02023D1C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02023d1c);
            // Holds the caller's return address with the Thumb bit cleared. Each pop compares the
            // popped LR with it to tell a plain return from a jump anywhere else.
            uint FUN_02023D1C_InstrStart = ctx.R14 & ~1u;
            // While an unwound call is being resumed, control jumps to the label for the first
            // address TakePendingResume accepts. This skips the prologue and every step before
            // that point.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02023d2cu)) goto L0;
                if (Recomp.TakePendingResume(0x02023d34u)) goto L1;
                if (Recomp.TakePendingResume(0x02023d40u)) goto L2;
                if (Recomp.TakePendingResume(0x02023d48u)) goto L3;
                if (Recomp.TakePendingResume(0x02023d56u)) goto L4;
                if (Recomp.TakePendingResume(0x02023d5cu)) goto L5;
                if (Recomp.TakePendingResume(0x02023d66u)) goto L6;
                if (Recomp.TakePendingResume(0x02023d7eu)) goto L7;
                if (Recomp.TakePendingResume(0x02023d80u)) goto L8;
                if (Recomp.TakePendingResume(0x02023d9cu)) goto L9;
                if (Recomp.TakePendingResume(0x02023da8u)) goto L10;
            }
            // Cycles are charged before the block they cover runs. Each later FetchCycles call
            // adds the count for the next straight run of instructions.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d00u, 2, true) + CPUTiming.FetchCycles(0x02023d20u, 5, true);
 
            Recomp.NoteBlock(ctx, 0x02023d1cu);
            // Pending scheduler events are serviced here, before any register or memory is
            // changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02023d1cu);
            }
            {
                var FUN_02023D1C_spsave = ctx.R13;
                // Saves R3 to R7 and LR in a 24-byte frame, lowest address first, so [sp] holds
                // the incoming R3. Subtracting SequentialSaving credits the burst of six
                // sequential stores.
                var FUN_02023D1C_sp = FUN_02023D1C_spsave - 0x18u; // push      { r3, r4, r5, r6, r7, lr }
                Memory.Write32(FUN_02023D1C_sp, ctx.R3);
                Memory.Write32(FUN_02023D1C_sp + 0x4, ctx.R4);
                Memory.Write32(FUN_02023D1C_sp + 0x8, ctx.R5);
                Memory.Write32(FUN_02023D1C_sp + 0xc, ctx.R6);
                Memory.Write32(FUN_02023D1C_sp + 0x10, ctx.R7);
                Memory.Write32(FUN_02023D1C_sp + 0x14, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(FUN_02023D1C_sp, 6, true);
                // R13 is lowered only after the stores, by the same 0x18 used for their addresses.
                ctx.R13 -= 24; // push      { r3, r4, r5, r6, r7, lr }
            }
            // mov       r5,r0
            ctx.R5 = ctx.R0;
            // mov       r6,r1
            ctx.R6 = ctx.R1;
            // mov       r7,r5
            ctx.R7 = ctx.R5;
            // str       r3,[sp]
            Memory.Write32(ctx.R13, ctx.R3);
            // cmp       r5,#0x0
            {
                var FUN_02023D1C_cr = ctx.R5;
                ctx.Z = FUN_02023D1C_cr == 0u;
            }
            // R7 becomes R5+4, or stays 0 when R5 is zero. The same zero-or-plus-4 choice is made
            // again for R0 before L3 and before L4.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023d2cu, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d20u, 1, true);
            // add       r7,r5,#0x4
            ctx.R7 = ctx.R5 + 4;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d20u, 4, true);
            // mov       r0,r7
            ctx.R0 = ctx.R7;
            // add       r1,r2,#0x0
            {
                // This add-immediate-zero form copies R2 into R1 and sets N and Z from it. C and V
                // always end up clear because zero is added.
                var FUN_02023D1C_rn = ctx.R2;
                var FUN_02023D1C_rm = 0u;
                var FUN_02023D1C_rd = FUN_02023D1C_rn + FUN_02023D1C_rm;
                ctx.N = (int)FUN_02023D1C_rd < 0;
                ctx.Z = FUN_02023D1C_rd == 0u;
                ctx.C = FUN_02023D1C_rd < FUN_02023D1C_rn;
                ctx.V = (int)((FUN_02023D1C_rn ^ FUN_02023D1C_rd) & (FUN_02023D1C_rm ^ FUN_02023D1C_rd)) < 0;
                ctx.R1 = FUN_02023D1C_rd;
            }
            // The return address has bit 0 set to mark Thumb state. The active-call entry lets an
            // unwind resume at 0x02023d34.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b6ccu, true);
            ctx.R14 = 0x02023d35u; // bl        FUN_0201b6cc
            Recomp.PushActiveCall(0x02023d34u);
            Funcs.FUN_0201B6CC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this frame is not where it resumes, the method returns
            // at once and leaves the rest to outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023d34u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d20u, 4, true);
            // mov       r4,r0
            ctx.R4 = ctx.R0;
            // The literal-pool word is fixed, so only its read time is charged and 0xFFFF is
            // loaded directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023dacu);
            // ldr       r0,[DAT_02023dac]                               = 0000FFFFh
            ctx.R0 = 0x0000FFFFu;
            // cmp       r4,r0
            {
                var FUN_02023D1C_cr = ctx.R4;
                var FUN_02023D1C_rn = FUN_02023D1C_cr;
                var FUN_02023D1C_rm = ctx.R0;
                var FUN_02023D1C_rd = FUN_02023D1C_rn - FUN_02023D1C_rm;
                ctx.Z = FUN_02023D1C_rd == 0u;
            }
            // Any result other than 0xFFFF stays in R4. On 0xFFFF, R4 is replaced by the halfword
            // at offset 2 of the structure whose address is stored at [R7].
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023d40u, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d20u, 2, true);
            // ldr       r0,[r7]
            ctx.R0 = Loads.Word(ctx.R7);
            // ldrh      r4,[r0,#0x2]
            ctx.R4 = Loads.Halfword(ctx.R0 + 2);
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d40u, 3, true);
            // mov       r0,r5
            ctx.R0 = ctx.R5;
            // cmp       r5,#0x0
            {
                var FUN_02023D1C_cr = ctx.R5;
                ctx.Z = FUN_02023D1C_cr == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023d48u, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d40u, 1, true);
            // add       r0,r5,#0x4
            ctx.R0 = ctx.R5 + 4;
            // R7 becomes the halfword at offset 2 of the object at [[R5+4]+8]. It is the stride
            // multiplied in both address calculations below and is not changed again.
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d40u, 6, true);
            // ldr       r0,[r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // ldr       r0,[r0,#0x8]
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            // ldrh      r7,[r0,#0x2]
            ctx.R7 = Loads.Halfword(ctx.R0 + 2);
            // mov       r0,r5
            ctx.R0 = ctx.R5;
            // cmp       r5,#0x0
            {
                var FUN_02023D1C_cr = ctx.R5;
                ctx.Z = FUN_02023D1C_cr == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023d56u, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d40u, 1, true);
            // add       r0,r5,#0x4
            ctx.R0 = ctx.R5 + 4;
            // R1 takes R4, and R0 is again R5+4 or zero. FUN_0201B6F8's result in R0 is stored to
            // the first output word at L5.
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d40u, 3, true);
            // add       r1,r4,#0x0
            {
                var FUN_02023D1C_rn = ctx.R4;
                var FUN_02023D1C_rm = 0u;
                var FUN_02023D1C_rd = FUN_02023D1C_rn + FUN_02023D1C_rm;
                ctx.N = (int)FUN_02023D1C_rd < 0;
                ctx.Z = FUN_02023D1C_rd == 0u;
                ctx.C = FUN_02023D1C_rd < FUN_02023D1C_rn;
                ctx.V = (int)((FUN_02023D1C_rn ^ FUN_02023D1C_rd) & (FUN_02023D1C_rm ^ FUN_02023D1C_rd)) < 0;
                ctx.R1 = FUN_02023D1C_rd;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b6f8u, true);
            ctx.R14 = 0x02023d5du; // bl        FUN_0201b6f8
            Recomp.PushActiveCall(0x02023d5cu);
            Funcs.FUN_0201B6F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023d5cu)) return;
            // After [R6] is written, R0 is loaded with the list head at R5+0xAC and control enters
            // the loop test at L8. An empty list therefore goes straight to the fallback.
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d40u, 2, true) + CPUTiming.FetchCycles(0x02023d60u, 3, true);
            // str       r0,[r6]
            Memory.Write32(ctx.R6, ctx.R0);
            // mov       r0,r5
            ctx.R0 = ctx.R5;
            // add       r0,#0xac
            ctx.R0 = ctx.R0 + 172;
            // ldr       r0,[r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // b         LAB_02023d80
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023d80u, true);
            goto L8;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d60u, 3, true);
 
            // This is the loop head for each list node. Events are checked here too, so a long
            // walk still lets the scheduler run.
            Recomp.NoteBlock(ctx, 0x02023d66u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02023d66u);
            }
            // ldrh      r2,[r0, #0x0]
            ctx.R2 = Loads.Halfword(ctx.R0);
            // cmp       r2,r4
            {
                var FUN_02023D1C_cr = ctx.R2;
                var FUN_02023D1C_rn = FUN_02023D1C_cr;
                var FUN_02023D1C_rm = ctx.R4;
                var FUN_02023D1C_rd = FUN_02023D1C_rn - FUN_02023D1C_rm;
                ctx.Z = FUN_02023D1C_rd == 0u;
                ctx.C = FUN_02023D1C_rn >= FUN_02023D1C_rm;
            }
            // Each node starts with a low bound halfword at +0 and a high bound at +2. C set with
            // Z clear is the unsigned "higher" test, so the node is skipped when its low bound is
            // above R4.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023d7eu, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d60u, 3, true);
            // ldrh      r1,[r0, #0x2]
            ctx.R1 = Loads.Halfword(ctx.R0 + 2);
            // cmp       r4,r1
            {
                var FUN_02023D1C_cr = ctx.R4;
                var FUN_02023D1C_rn = FUN_02023D1C_cr;
                var FUN_02023D1C_rm = ctx.R1;
                var FUN_02023D1C_rd = FUN_02023D1C_rn - FUN_02023D1C_rm;
                ctx.Z = FUN_02023D1C_rd == 0u;
                ctx.C = FUN_02023D1C_rn >= FUN_02023D1C_rm;
            }
            // The node is also skipped when R4 is above the high bound. A match therefore needs
            // low <= R4 <= high, both ends included.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023d7eu, true);
                goto L7;
            }
            // On a match the address is node+8 plus R7 times (R4 - low), and R4 >= low keeps the
            // subtraction from wrapping. For example, low 10, R4 13 and R7 6 give node+8+18, which
            // is node+26. That address goes to [R6+4].
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02023d60u, 6, true);
            // sub       r1,r4,r2
            ctx.R1 = ctx.R4 - ctx.R2;
            // add       r0,#0x8
            ctx.R0 = ctx.R0 + 8;
            // mul       r1,r7
            ctx.R1 = ctx.R7 * ctx.R1;
            // add       r0,r0,r1
            {
                var FUN_02023D1C_rn = ctx.R0;
                var FUN_02023D1C_rm = ctx.R1;
                var FUN_02023D1C_rd = FUN_02023D1C_rn + FUN_02023D1C_rm;
                ctx.N = (int)FUN_02023D1C_rd < 0;
                ctx.Z = FUN_02023D1C_rd == 0u;
                ctx.C = FUN_02023D1C_rd < FUN_02023D1C_rn;
                ctx.V = (int)((FUN_02023D1C_rn ^ FUN_02023D1C_rd) & (FUN_02023D1C_rm ^ FUN_02023D1C_rd)) < 0;
                ctx.R0 = FUN_02023D1C_rd;
            }
            // str       r0,[r6, #0x4]
            Memory.Write32(ctx.R6 + 4, ctx.R0);
            // pop       { r3, r4, r5, r6, r7, pc }
            {
                // The frame is unwound on the match path. R3 to R7 are restored in push order, and
                // the popped LR becomes the branch target. Subtracting SequentialSaving credits
                // the burst of six loads.
                var FUN_02023D1C_spR3 = ctx.R13;
                var FUN_02023D1C_sp = FUN_02023D1C_spR3;
                ctx.R3 = Memory.Read32(FUN_02023D1C_sp);
                ctx.R4 = Memory.Read32(FUN_02023D1C_sp + 0x4);
                ctx.R5 = Memory.Read32(FUN_02023D1C_sp + 0x8);
                ctx.R6 = Memory.Read32(FUN_02023D1C_sp + 0xc);
                ctx.R7 = Memory.Read32(FUN_02023D1C_sp + 0x10);
                var FUN_02023D1C_lr = Memory.Read32(FUN_02023D1C_sp + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(FUN_02023D1C_sp, 6, false);
                ctx.R13 = FUN_02023D1C_spR3 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_02023D1C_lr, (FUN_02023D1C_lr & 1) != 0);
                // A return to the caller's own address is the usual case and skips the switch. Any
                // other target is first matched against this function's branch labels.
                if ((FUN_02023D1C_lr & ~1u) != FUN_02023D1C_InstrStart) {
                    switch (FUN_02023D1C_lr & ~1u) {
                        // caller resume points
                        case 0x02023d2cu: goto L0; // FUN_02023D1C at 02023d2c
                        case 0x02023d40u: goto L2; // FUN_02023D1C at 02023d40
                        case 0x02023d48u: goto L3; // FUN_02023D1C at 02023d48
                        case 0x02023d56u: goto L4; // FUN_02023D1C at 02023d56
                        case 0x02023d66u: goto L6; // FUN_02023D1C at 02023d66
                        case 0x02023d7eu: goto L7; // FUN_02023D1C at 02023d7e
                        case 0x02023d80u: goto L8; // FUN_02023D1C at 02023d80
                        default:
                            // The unsigned subtraction folds both bounds into one test. It holds
                            // for targets from 0x02023d1e up to but not including 0x02023db0; for
                            // example, 0x02023d30 - 0x02023d1e = 0x12 < 0x92. Such a target lies
                            // inside this function but matched no label, so JumpError is thrown.
                            if ((FUN_02023D1C_lr & ~1u) - 0x02023d1eu < 0x92u) {
                                throw Recomp.JumpError("FUN_02023D1C", 0x02023d7cu, FUN_02023D1C_lr);
                            }
                            // A target outside the function runs through IndirectJump. TailJump
                            // then gets the R14 value saved before that jump and the entry return
                            // address.
                            uint FUN_02023D1C_savedLr = ctx.R14;
                            Recomp.IndirectJump(ctx, FUN_02023D1C_lr);
                            Recomp.TailJump(ctx, FUN_02023D1C_savedLr, FUN_02023D1C_InstrStart);
                            break;
                    }
                }
                // Bit 5 of CPSR is the Thumb flag, set here from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((FUN_02023D1C_lr & 1u) << 5), 0xff);
                return;
            }
            // The node was rejected, so R0 follows the next pointer at offset 4 and drops into the
            // loop test.
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d60u, 1, true);
            // ldr       r0,[r0, #0x4]
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d80u, 2, true);
            // cmp       r0,#0x0
            {
                var FUN_02023D1C_cr = ctx.R0;
                ctx.Z = FUN_02023D1C_cr == 0u;
            }
            // bne       LAB_02023d66
            if (!ctx.Z)
            {
                // A zero pointer ends the walk. Any non-zero node pointer loops back to L6.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023d66u, true);
                goto L6;
            }
            // No node held R4, so [R6+4] gets the R3 word from the frame. FUN_0202E128 is called
            // with R0 = R5+12 and R1 = [R5+0xC8] + R4*R7. For R4 of 3 and R7 of 6, R1 is that base
            // plus 18.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d80u, 12, true);
            // ldr       r0,[sp]
            ctx.R0 = Loads.Word(ctx.R13);
            // mov       r1,r5
            ctx.R1 = ctx.R5;
            // str       r0,[r6, #0x4]
            Memory.Write32(ctx.R6 + 4, ctx.R0);
            // add       r1,#0xc8
            ctx.R1 = ctx.R1 + 200;
            // ldr       r2,[r1]
            ctx.R2 = Loads.Word(ctx.R1);
            // mov       r1,r4
            ctx.R1 = ctx.R4;
            // mov       r0,r5
            ctx.R0 = ctx.R5;
            // mul       r1,r7
            ctx.R1 = ctx.R7 * ctx.R1;
            // add       r0,#0xc
            ctx.R0 = ctx.R0 + 12;
            // add       r1,r2,r1
            {
                var FUN_02023D1C_rn = ctx.R2;
                var FUN_02023D1C_rm = ctx.R1;
                var FUN_02023D1C_rd = FUN_02023D1C_rn + FUN_02023D1C_rm;
                ctx.N = (int)FUN_02023D1C_rd < 0;
                ctx.Z = FUN_02023D1C_rd == 0u;
                ctx.C = FUN_02023D1C_rd < FUN_02023D1C_rn;
                ctx.V = (int)((FUN_02023D1C_rn ^ FUN_02023D1C_rd) & (FUN_02023D1C_rm ^ FUN_02023D1C_rd)) < 0;
                ctx.R1 = FUN_02023D1C_rd;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e128u /* FUN_0202e128 */, true);
            ctx.R14 = 0x02023d9du; // bl        FUN_0202e128
            Recomp.PushActiveCall(0x02023d9cu);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023d9cu)) return;
            // FUN_0202E128's result is not used. FUN_0202E19C gets R0 = R5+12, R1 = the saved R3
            // word and R2 = R7, with N and Z set from R7 by the add-zero form.
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d80u, 2, true) + CPUTiming.FetchCycles(0x02023da0u, 4, true);
            // add       r5,#0xc
            ctx.R5 = ctx.R5 + 12;
            // ldr       r1,[sp]
            ctx.R1 = Loads.Word(ctx.R13);
            // mov       r0,r5
            ctx.R0 = ctx.R5;
            // mov       r2,r7
            ctx.R2 = ctx.R7;
            // add       r2,r2,#0x0
            {
                var FUN_02023D1C_rn = ctx.R2;
                var FUN_02023D1C_rm = 0u;
                var FUN_02023D1C_rd = FUN_02023D1C_rn + FUN_02023D1C_rm;
                ctx.N = (int)FUN_02023D1C_rd < 0;
                ctx.Z = FUN_02023D1C_rd == 0u;
                ctx.C = FUN_02023D1C_rd < FUN_02023D1C_rn;
                ctx.V = (int)((FUN_02023D1C_rn ^ FUN_02023D1C_rd) & (FUN_02023D1C_rm ^ FUN_02023D1C_rd)) < 0;
                ctx.R2 = FUN_02023D1C_rd;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19cu, true);
            ctx.R14 = 0x02023da9u; // bl        FUN_0202e19c
            Recomp.PushActiveCall(0x02023da8u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023da8u)) return;
            // Both calls have returned. This pop restores the frame as on the match path, and its
            // return dispatch differs only in the address passed to JumpError.
            L10:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02023da0u, 1, true);
            // pop       { r3, r4, r5, r6, r7, pc }
            {
                var FUN_02023D1C_spSaveR3 = ctx.R13;
                var FUN_02023D1C_sp = FUN_02023D1C_spSaveR3;
                ctx.R3 = Memory.Read32(FUN_02023D1C_sp);
                ctx.R4 = Memory.Read32(FUN_02023D1C_sp + 0x4);
                ctx.R5 = Memory.Read32(FUN_02023D1C_sp + 0x8);
                ctx.R6 = Memory.Read32(FUN_02023D1C_sp + 0xc);
                ctx.R7 = Memory.Read32(FUN_02023D1C_sp + 0x10);
                var FUN_02023D1C_lr = Memory.Read32(FUN_02023D1C_sp + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(FUN_02023D1C_sp, 6, false);
                ctx.R13 = FUN_02023D1C_spSaveR3 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_02023D1C_lr, (FUN_02023D1C_lr & 1) != 0);
                if ((FUN_02023D1C_lr & ~1u) != FUN_02023D1C_InstrStart) {
                    switch (FUN_02023D1C_lr & ~1u) {
                        // caller resume points
                        case 0x02023d2cu: goto L0; // FUN_02023D1C at 02023d2c
                        case 0x02023d40u: goto L2; // FUN_02023D1C at 02023d40
                        case 0x02023d48u: goto L3; // FUN_02023D1C at 02023d48
                        case 0x02023d56u: goto L4; // FUN_02023D1C at 02023d56
                        case 0x02023d66u: goto L6; // FUN_02023D1C at 02023d66
                        case 0x02023d7eu: goto L7; // FUN_02023D1C at 02023d7e
                        case 0x02023d80u: goto L8; // FUN_02023D1C at 02023d80
                        default:
                            if ((FUN_02023D1C_lr & ~1u) - 0x02023d1eu < 0x92u) {
                                throw Recomp.JumpError("FUN_02023D1C", 0x02023da8u, FUN_02023D1C_lr);
                            }
                            uint FUN_02023D1C_savedLr = ctx.R14;
                            Recomp.IndirectJump(ctx, FUN_02023D1C_lr);
                            Recomp.TailJump(ctx, FUN_02023D1C_savedLr, FUN_02023D1C_InstrStart);
                            break;
                    }
                }
                // The method ends after this write, so updating the Thumb bit is the last effect
                // of the fallback path.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((FUN_02023D1C_lr & 1u) << 5), 0xff);
            }
        }
        }
    }
}
