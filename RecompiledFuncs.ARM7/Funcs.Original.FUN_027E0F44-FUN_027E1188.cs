/*
 * Emulates five guest ARM7 routines on a shared RecompContext register file and guest memory,
 * charging Scheduler.Cycles and servicing events when the count reaches Scheduler.NextEvent. Each
 * method records its entry and keeps R14 with bit 0 cleared as the expected return address. It
 * ends with an indirect jump: a target equal to that address skips dispatch, a target inside the
 * method's own address range raises JumpError, and any other target goes through IndirectJump and
 * TailJump. Every method then rewrites CPSR bit 5 from bit 0 of R14 or of the jump value. Calls
 * out are bracketed by PushActiveCall and PopActiveCall and check IsUnwinding afterwards.
 * FUN_027E0F54 builds a stack block for FUN_027E0FB4, while FUN_027E0FC0 copies caller structure
 * fields into a global area and runs a fixed chain of helpers, including FUN_027E1188.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Loads a constant into R12 and branches to it, returning directly when that target equals
        /// the caller's R14.
        /// </summary>
        public static void FUN_027E0F44(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E0F44);
            // A jump to exactly this address counts as an ordinary return and bypasses the
            // dispatch below.
            uint r14_as_target = ctx.R14 & ~1u;
        // The block's cycle charge and event check run unless a pending resume is taken at
        // 0x027E0F48; a taken resume continues straight at the entry label.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E0F48u))
        {
            Scheduler.Cycles += 2;
            Recomp.NoteBlock(ctx, 0x027E0F44);
            // Events are serviced only once the count reaches the next event, and before the
            // block's remaining cycles are added.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0F44);
            Scheduler.Cycles += 22;
        }
    // entry:
    //   27e0f44: LDR       r12,[DAT_027e0f4c]             = 0x3802039
        entry:
        Scheduler.Cycles += 30;
        ctx.R12 = 0x03802039u;
    // L_027E0F48:
    //   27e0f48: BX        r12
        uint jump = ctx.R12;
        // Bit 0 of the target is passed to JumpCycles as its state flag.
        Scheduler.Cycles += CPUTiming.JumpCycles(jump, (jump & 1) != 0);
        if ((jump & ~1u) != r14_as_target)
        {
        switch (jump & ~1u)
        {
            // A target of 0x27E0F48 re-runs this method's own block from the entry label instead
            // of leaving.
            case 0x27E0F48:
            goto entry;
            default:
            {
                // This is an unsigned range check. Targets 0x27E0F46 through 0x27E0F53 fall inside
                // this routine and are rejected. A lower target such as 0x27E0F40 wraps to a huge
                // value and passes on to IndirectJump.
                if ((jump & ~1u) - 0x27E0F46 < 0xE)
                throw Recomp.JumpError("FUN_027E0F44", 0x027E0F4C, jump);
                // R14 is captured before IndirectJump, so TailJump receives the return value from
                // before the jump.
                uint returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, jump);
                Recomp.TailJump(ctx, returnTarget, r14_as_target);
                break;
            }
        }
        }
        // Bit 5 of CPSR, the ARM Thumb state bit, is replaced by bit 0 of R14.
        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Builds a 0x50-byte block on the stack below a saved R3/R14 pair. It passes the block's
        /// base in R1 and the address of offset 0x1C in R0 to FUN_027E0FB4, then unwinds and
        /// returns through the saved R14.
        /// </summary>
        public static void FUN_027E0F54(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E0F54);
            uint r14_as_target = ctx.R14 & ~1u;
        // A resume taken at call site 0x027E0FA0 skips the push, the block setup and the call, and
        // lands at the epilogue, so the frame must already be on the stack.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E0FA0u))
        {
            Scheduler.Cycles += 334;
            Recomp.NoteBlock(ctx, 0x027E0F54);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0F54);

        // The push stores R3 at entry SP-8 and R14 at SP-4. Store cycles are credited back through
        // SequentialSaving before SP drops by 8.
        uint old_sp_v3 = ctx.R13;
        uint stack_addr = old_sp_v3 - 8u;
        Write32(stack_addr, ctx.R3);
        Write32(stack_addr + 4u, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(stack_addr, 2); /* push {R3, R14} */
        ctx.R13 = old_sp_v3 - 8u;
            ctx.R13 -= 0x50;
            ctx.R1 = Word(0x027E0FA8u);
            // The caller's R0 is stored at +0x44 before R0 is reused, so the block keeps the
            // incoming argument.
            Write32(ctx.R13 + 0x44, ctx.R0);
            ctx.R0 = Word(0x027E0FACu);
            Write32(ctx.R13 + 0x1C, ctx.R1);
            ctx.R1 = Word(0x027E0FB0u);
            Write32(ctx.R13 + 0x48, ctx.R0);
            ctx.R0 = 7;
            // 7 << 6 gives 0x1C0, which is stored at +0x4C.
            ctx.R0 <<= 6;
            ctx.R2 = 4;
            ctx.R3 = 3;
            Write32(ctx.R13 + 0x20, ctx.R1);
            ctx.R1 = 6;
            Write32(ctx.R13 + 0x4C, ctx.R0);
            ctx.R0 = 0x40;
            uint lsl_result = ctx.R1 << 8;
            // Carry is bit 24 of the value before the shift, the last bit shifted out by LSL #8.
            // For 6 that bit is 0, and R1 becomes 0x600.
            ctx.C = (ctx.R1 & 0x01000000u) != 0;
            ctx.R1 = lsl_result;
            Write32(ctx.R13 + 0x38, ctx.R0);
            ctx.R0 = 5;
            Write32(ctx.R13 + 0x24, ctx.R1);
            ctx.R1 = 0;
            Write32(ctx.R13 + 0x10, ctx.R0);
            ctx.R0 = 7;
            Write32(ctx.R13 + 0x3C, ctx.R1);
            ctx.R1 = 8;
            Write32(ctx.R13 + 4, ctx.R0);
            var bl_fat_v11 = 9u;
            // The flags mirror a flag-setting move of 9, so N and Z both end false.
            ctx.N = (int)(bl_fat_v11) < 0;
            ctx.Z = bl_fat_v11 == 0;
            ctx.R0 = bl_fat_v11;
            Write32(ctx.R13 + 0xC, ctx.R0);
            Write32(ctx.R13 + 0x40, ctx.R1);
            Write32(ctx.R13 + 0x14, ctx.R1);
            // Resulting block: +0 and +8 hold 3, +4 holds 7, +0xC holds 9, +0x10 holds 5, and
            // +0x14 and +0x40 hold 8. +0x18 and +0x28 hold 4, +0x24 holds 0x600, +0x38 holds 0x40,
            // +0x3C holds 0 and +0x4C holds 0x1C0. +0x1C, +0x20 and +0x48 hold words read from
            // 0x027E0FA8, 0x027E0FB0 and 0x027E0FAC.
            ctx.R0 = ctx.R13 + 0x1C;
            ctx.R1 = ctx.R13;
            Write32(ctx.R13 + 0x28, ctx.R2);
            Write32(ctx.R13, ctx.R3);
            Write32(ctx.R13 + 8, ctx.R3);
            Write32(ctx.R13 + 0x18, ctx.R2);
            Scheduler.Cycles += 18;
        // L_027E0FA0:
        //   27e0fa0: BL        FUN_027e0fb4
            ctx.R14 = 0x027E0FA1u;
            // The return address set just above has bit 0 set, unlike the call sites in
            // FUN_027E0FC0.
            Recomp.PushActiveCall(0x027E0FA0);
            Funcs.FUN_027E0FB4(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves an unwind in progress that does not resume here, this method
            // returns at once and skips its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0FA0u)) return;
        }
        Scheduler.Cycles += 12;
        // Releasing 0x50 bytes puts SP back at the saved R3. The first read loads saved R3, then
        // the second overwrites R3 with saved R14. R3 therefore ends as the return target, and SP
        // is back at its entry value.
        ctx.R13 = ctx.R13 + 0x50;
        uint pop_addr_v13 = ctx.R13;
        uint pop_sp0_v14 = pop_addr_v13;
        ctx.R3 = Read32(pop_sp0_v14);
        ctx.R13 = pop_addr_v13 + 4u;
        uint pop_addr_v15 = ctx.R13;
        uint pop_sp0_v16 = pop_addr_v15;
        ctx.R3 = Read32(pop_sp0_v16);
        ctx.R13 = pop_addr_v15 + 4u;
        uint jump = ctx.R3;
        Scheduler.Cycles += CPUTiming.JumpCycles(jump, (jump & 1) != 0);
        if ((jump & ~1u) != r14_as_target)
        {
            // Targets 0x27E0F56 through 0x27E0FA7 lie inside this routine and raise JumpError.
            if ((jump & ~1u) - 0x27E0F56 < 0x52)
            throw Recomp.JumpError("FUN_027E0F54", 0x027E0FA6, jump);
            uint returnTarget = ctx.R14;
            Recomp.IndirectJump(ctx, jump);
            Recomp.TailJump(ctx, returnTarget, r14_as_target);
        }
        // Unlike the other methods, the Thumb bit here comes from the popped target.
        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (jump & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Branches to an address read from the word at 0x027E0FBC, returning directly if it equals
        /// the caller's R14.
        /// </summary>
        public static void FUN_027E0FB4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E0FB4);
            uint r14_as_target = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E0FB8u))
        {
            Scheduler.Cycles += 2;
            Recomp.NoteBlock(ctx, 0x027E0FB4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0FB4);
            Scheduler.Cycles += 22;
        }
    // entry:
    //   27e0fb4: LDR       r0,[DAT_027e0fbc]
        entry:
        Scheduler.Cycles += 6;
        // The target stays in a local, and ctx.R0 is not written. JumpCycles is given false as the
        // state flag whatever bit 0 holds.
        uint jump = Word(0x027E0FBCu);
    // L_027E0FB8:
    //   27e0fb8: BX        r0
        Scheduler.Cycles += CPUTiming.JumpCycles(jump, false);
        if ((jump & ~1u) != r14_as_target)
        {
        switch (jump & ~1u)
        {
            case 0x27E0FB8:
            goto entry;
            default:
            {
                // Targets 0x27E0FB6 through 0x27E0FBB are rejected.
                if ((jump & ~1u) - 0x27E0FB6 < 0x6)
                throw Recomp.JumpError("FUN_027E0FB4", 0x027E0FB8u, jump);
                uint returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, jump);
                Recomp.TailJump(ctx, returnTarget, r14_as_target);
                break;
            }
        }
        }
        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Takes structure pointers in R0 and R1 and copies their fields into a global area whose
        /// base is read from 0x027E1148. It then runs a fixed chain of helper calls, fills a
        /// 32-byte run, writes results back into the R0 structure and returns through the saved
        /// R14.
        /// </summary>
        public static void FUN_027E0FC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E0FC0);
            uint r14_as_target = ctx.R14 & ~1u;
        // Each resume address is a call site below. A match jumps to the label just after that
        // call, skipping the push and all earlier work, so the saved registers must already be on
        // the stack.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x027E1008u)) goto bl_fat_v0;
            if (Recomp.TakePendingResume(0x027E1020u)) goto bl_fat_v1;
            if (Recomp.TakePendingResume(0x027E1030u)) goto bl_fat_v2;
            if (Recomp.TakePendingResume(0x027E1040u)) goto bl_fat_v3;
            if (Recomp.TakePendingResume(0x027E1084u)) goto bl_fat_v4;
            if (Recomp.TakePendingResume(0x027E10ACu)) goto bl_fat_v5;
            if (Recomp.TakePendingResume(0x027E10B4u)) goto bl_fat_v6;
            if (Recomp.TakePendingResume(0x027E10DCu)) goto bl_fat_v7;
            if (Recomp.TakePendingResume(0x027E10E4u)) goto bl_fat_v8;
            if (Recomp.TakePendingResume(0x027E10E8u)) goto bl_fat_v9;
            if (Recomp.TakePendingResume(0x027E110Cu)) goto bl_fat_v10;
            if (Recomp.TakePendingResume(0x027E1118u)) goto bl_fat_v11;
            if (Recomp.TakePendingResume(0x027E111Cu)) goto bl_fat_v12;
            if (Recomp.TakePendingResume(0x027E1128u)) goto bl_fat_v13;
            if (Recomp.TakePendingResume(0x027E1140u)) goto bl_fat_v14;
        }
        Scheduler.Cycles += 168;
        Recomp.NoteBlock(ctx, 0x027E0FC0);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0FC0);

        // Saves R2–R10 and R14 in 0x28 bytes, with R2 lowest. The same ten registers are restored
        // before return.
        uint old_sp_v17 = ctx.R13;
        uint stack_addr = old_sp_v17 - 0x28u;
        Write32(stack_addr, ctx.R2);
        Write32(stack_addr + 4u, ctx.R3);
        Write32(stack_addr + 8u, ctx.R4);
        Write32(stack_addr + 0xcu, ctx.R5);
        Write32(stack_addr + 0x10u, ctx.R6);
        Write32(stack_addr + 0x14u, ctx.R7);
        Write32(stack_addr + 0x18u, ctx.R8);
        Write32(stack_addr + 0x1cu, ctx.R9);
        Write32(stack_addr + 0x20u, ctx.R10);
        Write32(stack_addr + 0x24u, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(stack_addr, 10); /* push {R2-R10,R14} */
        ctx.R13 = old_sp_v17 - 0x28u;
        // From here R6 holds the caller's R1 structure, R7 the caller's R0 structure and R8 the
        // global base.
        ctx.R6 = ctx.R1;
        ctx.R1 = Word(ctx.R6);
        ctx.R8 = Word(0x027E1148u);
        ctx.R7 = ctx.R0;
        // Base+0x540 gets R6 word 0, and +0x544 and +0x548 get R7 words 0x24 and 0x28. +0x54C and
        // +0x550 are cleared with R5 = 0.
        Write32(ctx.R8 + 0x540, ctx.R1);
        ctx.R0 = Word(ctx.R7 + 0x24);
        ctx.R4 = Word(0x027E114Cu);
        Write32(ctx.R8 + 0x544, ctx.R0);
        ctx.R0 = Word(ctx.R7 + 0x28);
        ctx.R1 = Word(0x027E1150u);
        Write32(ctx.R8 + 0x548, ctx.R0);
        ctx.R5 = 0;
        Write32(ctx.R8 + 0x54c, ctx.R5);
        ctx.R0 = ctx.R4;
        // The first FUN_037FCC78 call gets R0 from 0x027E114C, also kept in R4, R1 from
        // 0x027E1150, and R2 = 2.
        ctx.R2 = 2;
        Write32(ctx.R8 + 0x550, ctx.R5);
        Scheduler.Cycles += 4;
    // L_027E1008:
    //   27e1008: BL        FUN_037fcc78
        ctx.R14 = 0x027E1008u;
        Recomp.PushActiveCall(0x027E1008);
        Funcs.FUN_037FCC78(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1008u)) return;
        bl_fat_v0:
        Scheduler.Cycles += 28;
        ctx.R10 = Word(0x027E1154u);
        ctx.R9 = 4;
        ctx.R1 = Word(0x027E1158u);
        ctx.R0 = ctx.R10;
        // The second call uses R9 = 4 as its length argument, and the third reuses R9 for R2
        // before R9 is reloaded.
        ctx.R2 = ctx.R9;
        Scheduler.Cycles += 4;
    // L_027E1020:
    //   27e1020: BL        FUN_037fcc78
        ctx.R14 = 0x027E1020u;
        Recomp.PushActiveCall(0x027E1020);
        Funcs.FUN_037FCC78(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1020u)) return;
        bl_fat_v1:
        Scheduler.Cycles += 20;
        ctx.R2 = ctx.R9;
        ctx.R0 = Word(0x027E115Cu);
        ctx.R1 = Word(0x027E1160u);
        Scheduler.Cycles += 4;
    // L_027E1030:
    //   27e1030: BL        FUN_037fcc78
        ctx.R14 = 0x027E1030u;
        Recomp.PushActiveCall(0x027E1030);
        Funcs.FUN_037FCC78(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1030u)) return;
        bl_fat_v2:
        Scheduler.Cycles += 20;
        ctx.R0 = Word(0x027E1164u);
        ctx.R1 = Word(0x027E1168u);
        ctx.R2 = 0x20;
        Scheduler.Cycles += 4;
    // L_027E1040:
    //   27e1040: BL        FUN_037fcc78
        ctx.R14 = 0x027E1040u;
        Recomp.PushActiveCall(0x027E1040);
        Funcs.FUN_037FCC78(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1040u)) return;
        bl_fat_v3:
        Scheduler.Cycles += 194;
        Write32(ctx.R7 + 0x14, ctx.R10);
        Write32(ctx.R7 + 0x10, ctx.R4);
        ctx.R0 = Word(ctx.R6 + 8);
        ctx.R9 = Word(0x027E116Cu);
        // Six R6 words at offsets 8, 0x18, 0x10, 4, 0x14 and 0xC are copied to base+0x578 through
        // +0x58C in that order.
        Write32(ctx.R8 + 0x578, ctx.R0);
        ctx.R1 = Word(ctx.R6 + 0x18);
        ctx.R0 = ctx.R9;
        Write32(ctx.R8 + 0x57c, ctx.R1);
        ctx.R1 = Word(ctx.R6 + 0x10);
        Write32(ctx.R8 + 0x580, ctx.R1);
        ctx.R1 = Word(ctx.R6 + 4);
        Write32(ctx.R8 + 0x584, ctx.R1);
        ctx.R1 = Word(ctx.R6 + 0x14);
        Write32(ctx.R8 + 0x588, ctx.R1);
        ctx.R1 = Word(ctx.R6 + 0xc);
        Write32(ctx.R8 + 0x58c, ctx.R1);
        Scheduler.Cycles += 4;
    // L_027E1084:
    //   27e1084: BL        FUN_037fce3c
        ctx.R14 = 0x027E1084u;
        Recomp.PushActiveCall(0x027E1084);
        Funcs.FUN_037FCE3C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1084u)) return;
        bl_fat_v4:
        Scheduler.Cycles += 74;
        ctx.R3 = ctx.R9;
        ctx.R0 = 0x400;
        // FUN_037FC634 takes stack words besides its registers: [SP] = 0x400 and [SP+4] = R6 word
        // 4. The second call below uses 0x1000 and R6 word 0xC.
        Write32(ctx.R13, ctx.R0);
        ctx.R0 = Word(ctx.R6 + 4);
        ctx.R8 = Word(0x027E1170u);
        Write32(ctx.R13 + 4, ctx.R0);
        ctx.R0 = ctx.R8;
        ctx.R1 = Word(0x027E1174u);
        ctx.R2 = ctx.R5;
        Scheduler.Cycles += 4;
    // L_027E10AC:
    //   27e10ac: BL        FUN_037fc634
        ctx.R14 = 0x027E10ACu;
        Recomp.PushActiveCall(0x027E10AC);
        Funcs.FUN_037FC634(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E10ACu)) return;
        bl_fat_v5:
        Scheduler.Cycles += 8;
        // FUN_037FC930 receives the same R0 that went to the preceding FUN_037FC634.
        ctx.R0 = ctx.R8;
        Scheduler.Cycles += 4;
    // L_027E10B4:
    //   27e10b4: BL        FUN_037fc930
        ctx.R14 = 0x027E10B4u;
        Recomp.PushActiveCall(0x027E10B4);
        Funcs.FUN_037FC930(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E10B4u)) return;
        bl_fat_v6:
        Scheduler.Cycles += 76;
        ctx.R0 = 0x1000;
        Write32(ctx.R13, ctx.R0);
        ctx.R0 = Word(ctx.R6 + 0xc);
        ctx.R8 = Word(0x027E1178u);
        Write32(ctx.R13 + 4, ctx.R0);
        ctx.R0 = ctx.R8;
        ctx.R1 = Word(0x027E117Cu);
        ctx.R2 = ctx.R5;
        ctx.R3 = Word(0x027E1180u);
        Scheduler.Cycles += 4;
    // L_027E10DC:
    //   27e10dc: BL        FUN_037fc634
        ctx.R14 = 0x027E10DCu;
        Recomp.PushActiveCall(0x027E10DC);
        Funcs.FUN_037FC634(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E10DCu)) return;
        bl_fat_v7:
        Scheduler.Cycles += 8;
        ctx.R0 = ctx.R8;
        Scheduler.Cycles += 4;
    // L_027E10E4:
    //   27e10e4: BL        FUN_037fc930
        ctx.R14 = 0x027E10E4u;
        Recomp.PushActiveCall(0x027E10E4);
        Funcs.FUN_037FC930(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E10E4u)) return;
        bl_fat_v8:
        Scheduler.Cycles += 4;
        // R1 takes R5. It becomes the byte written by the loop and the word stored at base+0x574
        // afterwards.
        ctx.R1 = ctx.R5;
        // L_027E10E8:
        bl_fat_v9:
        Scheduler.Cycles += 38;
        
        // Each loop pass notes the block and may service events.
        Recomp.NoteBlock(ctx, 0x027E10E8);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E10E8);
        // The address uses R5 before its increment. Starting from R5 = 0, the loop writes R1's low
        // byte to R4+0x1554 through R4+0x1573 and exits with R5 = 0x20.
        ctx.R0 = ctx.R4 + ctx.R5;
        ctx.R0 = ctx.R0 + 0x1000;
        ctx.R5 = ctx.R5 + 1;
        Write8(ctx.R0 + 0x554, (byte)ctx.R1);
        uint bl_fat_v18 = ctx.R5;
        uint bne_s_v19 = 0x20;
        uint bl_fat_v20 = bl_fat_v18 - bne_s_v19;
        ctx.N = (int)(bl_fat_v20) < 0;
        ctx.Z = bl_fat_v20 == 0;
        ctx.C = bl_fat_v18 >= bne_s_v19;
        ctx.V = (int)((bl_fat_v18 ^ bne_s_v19) & (bl_fat_v18 ^ bl_fat_v20)) < 0;
        // N != V is a signed less-than test, so the loop repeats while R5 < 0x20 as a signed
        // value.
        if(ctx.N != ctx.V) {
            Scheduler.Cycles += 22;
            goto bl_fat_v9;
        }
        Scheduler.Cycles += 28;
        // The base is reread from its literal because R0 was used as the loop address.
        ctx.R0 = Word(0x027E1148u);
        Write32(ctx.R0 + 0x574, ctx.R1);
        Scheduler.Cycles += 4;
    // L_027E110C:
    //   27e110c: BL        FUN_037fe040
        ctx.R14 = 0x027E110Cu;
        Recomp.PushActiveCall(0x027E110C);
        Funcs.FUN_037FE040(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E110Cu)) return;
        bl_fat_v10:
        Scheduler.Cycles += 8;
        var old_r0_v21 = ctx.R0;
        var cmp_z_v22 = 0;
        var bx_idx_v23 = old_r0_v21 - cmp_z_v22;
        ctx.N = (int)(bx_idx_v23) < 0;
        ctx.Z = bx_idx_v23 == 0;
        ctx.C = old_r0_v21 >= cmp_z_v22;
        ctx.V = (int)((old_r0_v21 ^ cmp_z_v22) & (old_r0_v21 ^ bx_idx_v23)) < 0;
        // A nonzero R0 from FUN_037FE040 skips the FUN_037FDFFC call; a zero R0 runs it first.
        if (ctx.Z == false) {
            Scheduler.Cycles += 22;
            goto bl_fat_v11;
        }
        Scheduler.Cycles += 4;
        Scheduler.Cycles += 4;
    // L_027E1118:
    //   27e1118: BL        FUN_037fdffc
        ctx.R14 = 0x027E1118u;
        Recomp.PushActiveCall(0x027E1118);
        Funcs.FUN_037FDFFC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1118u)) return;
        bl_fat_v11:
        Scheduler.Cycles += 4;
        Scheduler.Cycles += 22;
    // L_027E111C:
    //   27e111c: BL        FUN_027e1188
        ctx.R14 = 0x027E111Cu;
        Recomp.PushActiveCall(0x027E111C);
        Funcs.FUN_027E1188(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E111Cu)) return;
        bl_fat_v12:
        Scheduler.Cycles += 14;
        ctx.R1 = Word(0x027E1184u);
        // FUN_027E1194 gets R0 = 0xA and R1 from the word at 0x027E1184.
        ctx.R0 = 0xa;
        Scheduler.Cycles += 22;
    // L_027E1128:
    //   27e1128: BL        FUN_027e1194
        ctx.R14 = 0x027E1128u;
        Recomp.PushActiveCall(0x027E1128);
        Funcs.FUN_027E1194(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1128u)) return;
        bl_fat_v13:
        Scheduler.Cycles += 54;
        // R7+0x18 is set to 2 and R7+0xC to R6 word 0x14 before R7 is passed to FUN_027E9550.
        ctx.R0 = 2;
        Write32(ctx.R7 + 0x18, ctx.R0);
        ctx.R1 = Word(ctx.R6 + 0x14);
        ctx.R0 = ctx.R7;
        Write32(ctx.R7 + 0xc, ctx.R1);
        Scheduler.Cycles += 22;
    // L_027E1140:
    //   27e1140: BL        FUN_027e9550
        ctx.R14 = 0x027E1140u;
        Recomp.PushActiveCall(0x027E1140);
        Funcs.FUN_027E9550(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1140u)) return;
        bl_fat_v14:
        Scheduler.Cycles += 10;
        // Restores the ten registers saved at entry, and the restored R14 becomes the return
        // target.
        uint pop_addr_v24 = ctx.R13;
        uint pop_sp0_v25 = pop_addr_v24;
        ctx.R2 = Read32(pop_sp0_v25);
        ctx.R3 = Read32(pop_sp0_v25 + 4u);
        ctx.R4 = Read32(pop_sp0_v25 + 8u);
        ctx.R5 = Read32(pop_sp0_v25 + 0xcu);
        ctx.R6 = Read32(pop_sp0_v25 + 0x10u);
        ctx.R7 = Read32(pop_sp0_v25 + 0x14u);
        ctx.R8 = Read32(pop_sp0_v25 + 0x18u);
        ctx.R9 = Read32(pop_sp0_v25 + 0x1cu);
        ctx.R10 = Read32(pop_sp0_v25 + 0x20u);
        ctx.R14 = Read32(pop_sp0_v25 + 0x24u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_sp0_v25, 10); /* pop {R2,R3,R4,R5,R6,R7,R8,R9,R10,R14} */
        ctx.R13 = pop_addr_v24 + 0x28u;
        uint jump = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(jump, (jump & 1) != 0);
        if ((jump & ~1u) != r14_as_target)
        {
        switch (jump & ~1u)
        {
            // Targets 0x27E10E8 and 0x27E1118 re-enter this method's own labels. Other targets
            // from 0x27E0FC2 to 0x27E1147 raise JumpError.
            case 0x27E10E8:
            goto bl_fat_v9;
            case 0x27E1118:
            goto bl_fat_v11;
            default:
            {
                if ((jump & ~1u) - 0x27E0FC2 < 0x186)
                throw Recomp.JumpError("FUN_027E0FC0", 0x027E1144, jump);
                uint returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, jump);
                Recomp.TailJump(ctx, returnTarget, r14_as_target);
                break;
            }
        }
        }
        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Tail branch through a word loaded from 0x027E1190 into R12. There is no resume check, so
        /// the cycle charge and event check run on every entry.
        /// </summary>
        public static void FUN_027E1188(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E1188);
            uint r14_as_target = ctx.R14 & ~1u;
            Scheduler.Cycles += 10;
        Recomp.NoteBlock(ctx, 0x027E1188);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E1188);
    // entry:
    //   27e1188: LDR       r12,[DAT_027e1190]
        ctx.R12 = Word(0x027E1190u);
    // L_027E118C:
    //   27e118c: BX        r12
        uint jump = ctx.R12;
        Scheduler.Cycles += CPUTiming.JumpCycles(jump, (jump & 1) != 0);
        if ((jump & ~1u) != r14_as_target)
        {
            // Targets 0x27E118A through 0x27E118F are rejected.
            if ((jump & ~1u) - 0x27E118A < 0x6)
            throw Recomp.JumpError("FUN_027E1188", 0x027E118Cu, jump);
            uint returnTarget = ctx.R14;
            Recomp.IndirectJump(ctx, jump);
            Recomp.TailJump(ctx, returnTarget, r14_as_target);
        }
        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }

    }
}
