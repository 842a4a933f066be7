/*
 * Two ARM7 routines run against a RecompContext register set and the emulated memory, and charge
 * every block to the shared scheduler cycle counter. Each one pushes registers onto the emulated
 * stack and gets a pointer from FUN_037F87C8. When that pointer is zero, it calls FUN_027EBBB8
 * with 2 and yields zero. Otherwise it writes header halfwords and, through FUN_027F29E8,
 * FUN_027F2A9C and FUN_027F2B0C, fills data at a fixed offset from the pointer. Every call site is
 * wrapped by PushActiveCall/PopActiveCall and an unwinding check, and its return address has a
 * label that a pending resume can jump to directly. FUN_027F25A8 returns through its own epilogue,
 * while FUN_027F2634 hands off to other routines with its frame still pushed.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes one argument in R0, which R4 keeps until it is passed as R1 to FUN_027F29E8. R0 on
        /// return is either zero, when FUN_037F87C8 yields zero, or that routine's result plus
        /// 0x10.
        /// </summary>
        public static void FUN_027F25A8(RecompContext ctx) {
            NoteEntry(0x027F25A8);
            // The caller's return address with bit 0 cleared, so the epilogue can recognise a
            // normal return whether the caller ran in ARM or Thumb state.
            uint lr = ctx.R14 & ~1u;
            // A pending resume jumps straight to the label after the matching call and skips the
            // prologue. The frame and R13 therefore have to be as they were when execution unwound
            // at that call, because the epilogue pops from R13 without pushing again.
            if (HasPendingResume) {
                if (TakePendingResume(0x027F25C4)) goto L_027F25C4;
                if (TakePendingResume(0x027F25D4)) goto L_027F25D4;
                if (TakePendingResume(0x027F25DC)) goto L_027F25DC;
                if (TakePendingResume(0x027F25F0)) goto L_027F25F0;
                if (TakePendingResume(0x027F25F8)) goto L_027F25F8;
                if (TakePendingResume(0x027F2608)) goto L_027F2608;
                if (TakePendingResume(0x027F2624)) goto L_027F2624;
            }
            // The block's cost is added before the event check, so HandleEvents sees a counter
            // that already includes it. Events run once the counter reaches NextEvent, equality
            // included.
            NTRModern.ARM7.Scheduler.Cycles += 46L;
            NoteBlock(ctx, 0x027F25A8);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x027F25A8);
            // R3, R4, R5 and R14 are stored at ascending addresses starting 16 bytes below R13,
            // and then R13 is lowered by 16. R3 sits at the new R13 and R14 at R13+12, which is
            // the layout the epilogue reads back.
            uint push0_4 = ctx.R13;
            uint push0_3 = push0_4 - 0x10;
            NTRModern.ARM7.Memory.Write32(push0_3 + 0, ctx.R3);
            NTRModern.ARM7.Memory.Write32(push0_3 + 4, ctx.R4);
            NTRModern.ARM7.Memory.Write32(push0_3 + 8, ctx.R5);
            NTRModern.ARM7.Memory.Write32(push0_3 + 12, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(push0_3, 4);
            ctx.R13 = push0_4 - 0x10;
            // R1 gets the word stored at a fixed address, and R0 loads through it. FUN_037F87C8
            // then receives that loaded value plus 0x188 in R0 and 0x5a in R1.
            ctx.R1 = Loads.Word(0x027F262C);
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R1 = 0x5a;
            ctx.R0 = ctx.R0 + 0x188;
            NTRModern.ARM7.Scheduler.Cycles += 4L;
            // R14 is set to the label address before the call, so the callee sees this return
            // address and an unwind here can resume at L_027F25C4.
            ctx.R14 = 0x027F25C4;
            PushActiveCall(0x027F25C4);
            Funcs.FUN_037F87C8(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F25C4)) return;
            L_027F25C4:;
            NTRModern.ARM7.Scheduler.Cycles += 8L;
            // This move with flags updates only N and Z; C and V keep their earlier values. R5
            // holds the result for the rest of the routine.
            uint cmp1_1 = ctx.R0;
            ctx.N = (int)cmp1_1 < 0;
            ctx.Z = cmp1_1 == 0;
            ctx.R5 = cmp1_1;
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22L; goto L_027F25DC;
            } /*bne 0x027f25dc*/
            // Zero path: FUN_027EBBB8 gets 2 in R0. Afterwards R0 is reloaded from R5, which is
            // zero here, so the routine returns 0 through the shared epilogue.
            NTRModern.ARM7.Scheduler.Cycles += 8L;
            ctx.R0 = 0x2;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F25D4;
            PushActiveCall(0x027F25D4);
            Funcs.FUN_027EBBB8(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F25D4)) return;
            L_027F25D4:;
            NTRModern.ARM7.Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R5;
            NTRModern.ARM7.Scheduler.Cycles += 22L; goto L_027F2624; /*b 0x027f2624*/
        L_027F25DC:;
            // Non-zero path. The halfword at R5+0xc gets the low 16 bits of the word at a fixed
            // address, because the ushort cast drops the upper half. FUN_027F29E8 then gets
            // R5+0x10 and the caller's original argument in R1.
            NTRModern.ARM7.Scheduler.Cycles += 36L;
            ctx.R2 = Loads.Word(0x027F2630);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5 + 0x10;
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 0xc, (ushort)ctx.R2);
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F25F0;
            PushActiveCall(0x027F25F0);
            Funcs.FUN_027F29E8(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F25F0)) return;
            L_027F25F0:;
            NTRModern.ARM7.Scheduler.Cycles += 8L;
            // FUN_027F2A9C works on R5+0x3c. Its R0 result, saved in R4, becomes an offset past
            // that address for FUN_027F2B0C.
            ctx.R0 = ctx.R5 + 0x3c;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F25F8;
            PushActiveCall(0x027F25F8);
            Funcs.FUN_027F2A9C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F25F8)) return;
            L_027F25F8:;
            NTRModern.ARM7.Scheduler.Cycles += 16L;
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R5 + 0x3c;
            ctx.R0 = ctx.R0 + ctx.R4;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2608;
            PushActiveCall(0x027F2608);
            Funcs.FUN_027F2B0C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2608)) return;
            L_027F2608:;
            // The two results are summed and stored as halfwords. For example, results 10 and 6
            // put 16 at R5+0x16 and 44 (16 + 0x1c) at R5+0x22; each store keeps only the low 16
            // bits. R5+0x24 gets 0x40, and R0 ends as R5+0x10, the return value.
            NTRModern.ARM7.Scheduler.Cycles += 70L;
            ctx.R0 = ctx.R4 + ctx.R0;
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 0x16, (ushort)ctx.R0);
            ctx.R0 = ctx.R0 + 0x1c;
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 0x22, (ushort)ctx.R0);
            ctx.R0 = 0x40;
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 0x24, (ushort)ctx.R0);
            ctx.R0 = ctx.R5 + 0x10;
        // The shared exit for both paths pops R3, R4, R5 and the saved R14, raises R13 by 16, and
        // branches on the popped address.
        L_027F2624:;
            NTRModern.ARM7.Scheduler.Cycles += 10L;
            uint pop1_4 = ctx.R13;
            uint pop1_3 = pop1_4;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(pop1_3 + 0);
            ctx.R4 = NTRModern.ARM7.Memory.Read32(pop1_3 + 4);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(pop1_3 + 8);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(pop1_3 + 12);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(pop1_3, 4);
            ctx.R13 = pop1_4 + 0x10;
            uint arbranch1 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(arbranch1, (arbranch1 & 1u) != 0u);
            // A popped address equal to the entry lr is a normal return. The two in-routine labels
            // that are branch targets are dispatched directly.
            if ((arbranch1 & ~1u) == lr) goto L_027F2678;
            if ((arbranch1 & ~1u) == 0x027F25DC) goto L_027F25DC; else if ((arbranch1 & ~1u) == 0x027F2624) goto L_027F2624;
            // Any other address from 0x027F25AA to 0x027F262B raises JumpError. Because the
            // subtraction is unsigned, addresses below the start wrap to large values: 0x027F2600
            // gives 0x56 and throws, while 0x027F2500 wraps and falls through.
            if (((arbranch1 & ~1u) - 0x027F25AA) <= 0x00000081) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027F25A8", 0x027F2628, arbranch1);
            // An address outside the routine goes through IndirectJump, then TailJump with the
            // popped R14 and the entry lr.
            uint tailcallRa1 = ctx.R14;
            IndirectJump(ctx, arbranch1);
            TailJump(ctx, tailcallRa1, lr);
        L_027F2678:;
            // CPSR bit 5, the ARM Thumb state bit, is copied from bit 0 of R14. Returning to an
            // odd address continues in Thumb state, and returning to an even one continues in ARM
            // state.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((ctx.R14 & 1u)) << 5), 0xff);
            return;
        }
        /// <summary>
        /// Takes one argument in R0, which R5 keeps until it is passed to FUN_027F29E8. Every exit
        /// hands off to static_2_027F282C, static_2_027F2808 or FUN_027F27FC while the 32-byte
        /// frame pushed at entry is still on the emulated stack, because this routine never pops
        /// it. R6 stays 0 until near the end and supplies the zero bytes in several writes.
        /// </summary>
        public static void FUN_027F2634(RecompContext ctx) {
            NoteEntry(0x027F2634);
            uint lr = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x027F2650)) goto L_027F2650;
                if (TakePendingResume(0x027F2670)) goto L_027F2670;
                if (TakePendingResume(0x027F2680)) goto L_027F2680;
                if (TakePendingResume(0x027F2688)) goto L_027F2688;
                if (TakePendingResume(0x027F269C)) goto L_027F269C;
                if (TakePendingResume(0x027F26B4)) goto L_027F26B4;
                if (TakePendingResume(0x027F26C4)) goto L_027F26C4;
                if (TakePendingResume(0x027F26DC)) goto L_027F26DC;
                if (TakePendingResume(0x027F26E8)) goto L_027F26E8;
                if (TakePendingResume(0x027F2700)) goto L_027F2700;
                if (TakePendingResume(0x027F2724)) goto L_027F2724;
                if (TakePendingResume(0x027F2740)) goto L_027F2740;
                if (TakePendingResume(0x027F274C)) goto L_027F274C;
                if (TakePendingResume(0x027F2758)) goto L_027F2758;
                if (TakePendingResume(0x027F2764)) goto L_027F2764;
                if (TakePendingResume(0x027F2770)) goto L_027F2770;
                if (TakePendingResume(0x027F2780)) goto L_027F2780;
                if (TakePendingResume(0x027F2794)) goto L_027F2794;
                if (TakePendingResume(0x027F27A4)) goto L_027F27A4;
                if (TakePendingResume(0x027F27B4)) goto L_027F27B4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 46L;
            NoteBlock(ctx, 0x027F2634);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x027F2634);
            // R4 through R10 and R14 are pushed as eight words (32 bytes), with R4 at the new R13.
            uint push0_4 = ctx.R13;
            uint push0_3 = push0_4 - 0x20;
            NTRModern.ARM7.Memory.Write32(push0_3 + 0, ctx.R4);
            NTRModern.ARM7.Memory.Write32(push0_3 + 4, ctx.R5);
            NTRModern.ARM7.Memory.Write32(push0_3 + 8, ctx.R6);
            NTRModern.ARM7.Memory.Write32(push0_3 + 12, ctx.R7);
            NTRModern.ARM7.Memory.Write32(push0_3 + 16, ctx.R8);
            NTRModern.ARM7.Memory.Write32(push0_3 + 20, ctx.R9);
            NTRModern.ARM7.Memory.Write32(push0_3 + 24, ctx.R10);
            NTRModern.ARM7.Memory.Write32(push0_3 + 28, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(push0_3, 8);
            ctx.R13 = push0_4 - 0x20;
            // R8 holds a pointer taken from a fixed address, and the word it points to is reloaded
            // at each use rather than kept. R4 is that word plus 0x34c, and FUN_027F20C4 gets the
            // word itself in R0.
            ctx.R8 = Loads.Word(0x027F2834);
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R8);
            ctx.R6 = 0x0;
            ctx.R4 = ctx.R0 + 0x34c;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2650;
            PushActiveCall(0x027F2650);
            Funcs.FUN_027F20C4(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2650)) return;
            L_027F2650:;
            NTRModern.ARM7.Scheduler.Cycles += 12L;
            // Against zero, C always ends true and V always false: x >= 0 holds for any unsigned
            // x, and (x ^ 0) & (x ^ x) is 0. On zero, R0 becomes R6, which is 0, before the
            // hand-off.
            uint cmp1_1 = ctx.R0;
            uint cmp1_2 = 0;
            uint cmp1_3 = cmp1_1 - cmp1_2;
            ctx.N = (int)cmp1_3 < 0;
            ctx.Z = cmp1_3 == 0;
            ctx.C = cmp1_1 >= cmp1_2;
            ctx.V = (int)((cmp1_1 ^ cmp1_2) & (cmp1_1 ^ cmp1_3)) < 0;
            if (ctx.Z) { ctx.R0 = ctx.R6; }
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                // R14 is captured before static_2_027F282C runs and is passed to TailJump together
                // with the entry lr.
                uint tailcallTarget2_4 = ctx.R14;
                Funcs.static_2_027F282C(ctx);
                TailJump(ctx, tailcallTarget2_4, lr);
                return;
            } /*beq 0x027f282c*/
            // FUN_037F87C8 gets the shared word plus 0x188 in R0 and the halfword at R4+0xa0 plus
            // 0x78 in R1. For example, a halfword of 0x20 gives 0x98.
            NTRModern.ARM7.Scheduler.Cycles += 24L;
            ctx.R0 = Loads.Word(ctx.R8);
            ctx.R1 = Loads.Halfword(ctx.R4 + 0xa0);
            ctx.R0 = ctx.R0 + 0x188;
            ctx.R1 = ctx.R1 + 0x78;
            NTRModern.ARM7.Scheduler.Cycles += 4L;
            ctx.R14 = 0x027F2670;
            PushActiveCall(0x027F2670);
            Funcs.FUN_037F87C8(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2670)) return;
            L_027F2670:;
            NTRModern.ARM7.Scheduler.Cycles += 8L;
            // The result is kept in R7. Zero leads to FUN_027EBBB8 with 2, then a hand-off with R0
            // equal to 0.
            uint cmp1_5 = ctx.R0;
            ctx.N = (int)cmp1_5 < 0;
            ctx.Z = cmp1_5 == 0;
            ctx.R7 = cmp1_5;
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22L; goto L_027F2688;
            } /*bne 0x027f2688*/
            NTRModern.ARM7.Scheduler.Cycles += 8L;
            ctx.R0 = 0x2;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2680;
            PushActiveCall(0x027F2680);
            Funcs.FUN_027EBBB8(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2680)) return;
            L_027F2680:;
            NTRModern.ARM7.Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R7;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            uint tailcallTarget2_97 = ctx.R14;
            Funcs.static_2_027F282C(ctx);
            TailJump(ctx, tailcallTarget2_97, lr);
            return; /*b 0x027f282c*/
        L_027F2688:;
            // The halfword at R7+0xc gets the low 16 bits of a fixed word. FUN_027F29E8 then gets
            // R7+0x10 and the caller's argument in R1.
            NTRModern.ARM7.Scheduler.Cycles += 36L;
            ctx.R0 = Loads.Word(0x027F2838);
            ctx.R1 = ctx.R5;
            NTRModern.ARM7.Memory.Write16(ctx.R7 + 0xc, (ushort)ctx.R0);
            ctx.R0 = ctx.R7 + 0x10;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F269C;
            PushActiveCall(0x027F269C);
            Funcs.FUN_027F29E8(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F269C)) return;
            L_027F269C:;
            // Two halfwords are copied from offsets 0x6e and 0x7c past R4 into R7+0x44 and
            // R7+0x46, just before the area at R7+0x48.
            NTRModern.ARM7.Scheduler.Cycles += 56L;
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x6e);
            ctx.R0 = ctx.R7 + 0x48;
            NTRModern.ARM7.Memory.Write16(ctx.R7 + 0x44, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x7c);
            NTRModern.ARM7.Memory.Write16(ctx.R7 + 0x46, (ushort)ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F26B4;
            PushActiveCall(0x027F26B4);
            Funcs.FUN_027F2A9C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F26B4)) return;
            L_027F26B4:;
            NTRModern.ARM7.Scheduler.Cycles += 16L;
            // R4 now holds FUN_027F2A9C's result, so its old value (shared word + 0x34c) is lost
            // and is recomputed further down.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R7 + 0x48;
            ctx.R0 = ctx.R0 + ctx.R4;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F26C4;
            PushActiveCall(0x027F26C4);
            Funcs.FUN_027F2B0C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F26C4)) return;
            L_027F26C4:;
            NTRModern.ARM7.Scheduler.Cycles += 24L;
            // R9 is the sum of the two results, and R4 = R7 + 0x48 + R9. For example, results 10
            // and 6 put R4 at R7+0x58. Each following FUN_027EB86C call gets an address in R0 and
            // a byte in R1, and the addresses step by one.
            ctx.R9 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R7 + 0x48;
            ctx.R4 = ctx.R0 + ctx.R9;
            ctx.R0 = ctx.R4;
            ctx.R1 = 0x3;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F26DC;
            PushActiveCall(0x027F26DC);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F26DC)) return;
            L_027F26DC:;
            NTRModern.ARM7.Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R4 + 0x1;
            ctx.R1 = 0x1;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F26E8;
            PushActiveCall(0x027F26E8);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F26E8)) return;
            L_027F26E8:;
            // This byte is the low byte of the halfword at the shared word plus 0x3be (0x300 +
            // 0xbe).
            NTRModern.ARM7.Scheduler.Cycles += 28L;
            ctx.R1 = Loads.Word(ctx.R8);
            ctx.R0 = ctx.R4 + 0x2;
            ctx.R1 = ctx.R1 + 0x300;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0xbe);
            ctx.R1 = ctx.R1 & 0xff;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2700;
            PushActiveCall(0x027F2700);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2700)) return;
            L_027F2700:;
            NTRModern.ARM7.Scheduler.Cycles += 38L;
            ctx.R1 = Loads.Word(ctx.R8);
            // R9 advances by the three bytes just written, so R5 equals the old R4 plus 3 and
            // starts a ten-byte run. R4 and R10 are taken here from a fresh load of the shared
            // word, because R8 is later overwritten with a halfword.
            ctx.R9 = ctx.R9 + 0x3;
            ctx.R0 = ctx.R7 + 0x48;
            ctx.R5 = ctx.R0 + ctx.R9;
            ctx.R4 = ctx.R1 + 0x34c;
            ctx.R10 = ctx.R1 + 0x31c;
            ctx.R0 = ctx.R5;
            ctx.R1 = 0xdd;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2724;
            PushActiveCall(0x027F2724);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2724)) return;
            L_027F2724:;
            // The byte is the halfword at the shared word plus 0x3e4, plus 8, masked to 8 bits.
            // For example, 0xfc gives 0x104, which masks to 0x04.
            NTRModern.ARM7.Scheduler.Cycles += 32L;
            ctx.R1 = Loads.Word(ctx.R8);
            ctx.R0 = ctx.R5 + 0x1;
            ctx.R1 = ctx.R1 + 0x300;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0xe4);
            ctx.R1 = ctx.R1 + 0x8;
            ctx.R1 = ctx.R1 & 0xff;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2740;
            PushActiveCall(0x027F2740);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2740)) return;
            L_027F2740:;
            NTRModern.ARM7.Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R5 + 0x2;
            // R6 is still 0, so this byte, and the one at R5+5, is zero.
            ctx.R1 = ctx.R6;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F274C;
            PushActiveCall(0x027F274C);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F274C)) return;
            L_027F274C:;
            NTRModern.ARM7.Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R5 + 0x3;
            ctx.R1 = 0x9;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2758;
            PushActiveCall(0x027F2758);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2758)) return;
            L_027F2758:;
            NTRModern.ARM7.Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R5 + 0x4;
            ctx.R1 = 0xbf;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2764;
            PushActiveCall(0x027F2764);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2764)) return;
            L_027F2764:;
            NTRModern.ARM7.Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R5 + 0x5;
            ctx.R1 = ctx.R6;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2770;
            PushActiveCall(0x027F2770);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2770)) return;
            L_027F2770:;
            NTRModern.ARM7.Scheduler.Cycles += 18L;
            // The halfword at R10+0x20 (shared word + 0x33c) goes out low byte first, then high
            // byte.
            ctx.R1 = Loads.Halfword(ctx.R10 + 0x20);
            ctx.R0 = ctx.R5 + 0x6;
            ctx.R1 = ctx.R1 & 0xff;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2780;
            PushActiveCall(0x027F2780);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2780)) return;
            L_027F2780:;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R1 = Loads.Halfword(ctx.R10 + 0x20);
            ctx.R0 = ctx.R5 + 0x7;
            // The signed shift matches an unsigned one because the loaded halfword is
            // zero-extended and so non-negative. For example, 0x1234 writes 0x34 and then 0x12.
            ctx.R1 = (uint)((int)ctx.R1 >> 8);
            ctx.R1 = ctx.R1 & 0xff;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F2794;
            PushActiveCall(0x027F2794);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F2794)) return;
            L_027F2794:;
            NTRModern.ARM7.Scheduler.Cycles += 18L;
            // From here R8 no longer holds the pointer. It now holds the halfword 4 bytes below
            // the pointer's value, written low byte at R5+8 and high byte at R5+9.
            ctx.R8 = Loads.Halfword(ctx.R8 - 0x4);
            ctx.R0 = ctx.R5 + 0x8;
            ctx.R1 = ctx.R8 & 0xff;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F27A4;
            PushActiveCall(0x027F27A4);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F27A4)) return;
            L_027F27A4:;
            NTRModern.ARM7.Scheduler.Cycles += 16L;
            ctx.R1 = ctx.R8 >> 8;
            ctx.R0 = ctx.R5 + 0x9;
            ctx.R1 = ctx.R1 & 0xff;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F27B4;
            PushActiveCall(0x027F27B4);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // Execution unwound at a cooperative function-call boundary.
            if (IsUnwinding && !TryResumeAt(0x027F27B4)) return;
            L_027F27B4:;
            NTRModern.ARM7.Scheduler.Cycles += 18L;
            // R10 becomes 10, the number of bytes written from R5. A zero halfword at R4+0xa0
            // hands off to static_2_027F2808 with R0 equal to 0.
            ctx.R0 = Loads.Halfword(ctx.R4 + 0xa0);
            ctx.R10 = ctx.R6 + 0xa;
            uint cmp1_345 = ctx.R0;
            uint cmp1_346 = 0;
            uint cmp1_347 = cmp1_345 - cmp1_346;
            ctx.N = (int)cmp1_347 < 0;
            ctx.Z = cmp1_347 == 0;
            ctx.C = cmp1_345 >= cmp1_346;
            ctx.V = (int)((cmp1_345 ^ cmp1_346) & (cmp1_345 ^ cmp1_347)) < 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                uint tailcallTarget2_348 = ctx.R14;
                Funcs.static_2_027F2808(ctx);
                TailJump(ctx, tailcallTarget2_348, lr);
                return;
            } /*beq 0x027f2808*/
            // R6 is the word at R4+0x9c, plus one when bit 0 of the halfword at R4+0xa2 is set.
            // For example, 5 with 0x3 gives 6, and 5 with 0x2 stays 5. The test updates only N and
            // Z, and R0 still holds that halfword when control passes to FUN_027F27FC with R8
            // cleared.
            NTRModern.ARM7.Scheduler.Cycles += 28L;
            ctx.R0 = Loads.Halfword(ctx.R4 + 0xa2);
            ctx.R6 = Loads.Word(ctx.R4 + 0x9c);
            uint tst1_351 = ctx.R0 & 0x1;
            ctx.N = (int)tst1_351 < 0;
            ctx.Z = tst1_351 == 0;
            if (!ctx.Z) {
                ctx.R6 = ctx.R6 + 0x1;
            }
            ctx.R8 = 0x0;
            NTRModern.ARM7.Scheduler.Cycles += 22L;
            uint tailcallTarget2_352 = ctx.R14;
            Funcs.FUN_027F27FC(ctx);
            TailJump(ctx, tailcallTarget2_352, lr);
            return;
        }
    }
}
