/*
 * Runs one Thumb routine against the register, flag and memory state held in ctx, charging
 * Scheduler.Cycles for each block and letting due events run at block boundaries. It saves R3–R7
 * and the return address, builds local tables on the stack from two fixed memory blocks, and
 * positions values through chains of helper calls whose results land in a structure reached
 * through the word at 36187168 + 4. A loop then reads fixed halfwords each pass, moving a
 * selection index in R5 up or down with wrap-around. The loop ends when bit 0 or bit 1 of another
 * halfword is set. Exit steps run, and R0 returns R5, which is -1 on the bit 1 path. Direct calls
 * are bracketed by Recomp.PushActiveCall/PopActiveCall with a key that also appears in the resume
 * table at entry, so an unwound call chain can re-enter at the matching label. The popped return
 * address is compared with the entry R14 to choose a plain return or a jump to a label or
 * elsewhere.
 */
#nullable disable
#pragma warning disable CS0164 // label unused

namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs from ctx. R0 is copied to R6 and used as a base for offsets 352 to 416.
        /// R1 is copied to R7 and indexes the stack tables, and R7 = 3 or 1 selects special paths.
        /// R2 is saved at sp+4 and is the count that bounds R5.
        /// </summary>
        public static void OV1_FUN_02280A74(RecompContext ctx) {
            // Records entry with the same key that the cycle and event checks below use.
            Recomp.NoteEntry(36178548u);
            // Caches the caller's return address with bit 0 cleared. The end of the method
            // compares the popped return address against it to tell an ordinary return from a
            // jump.
            uint sl = ctx.R14 + 0U & ~1U;
            // Only when a resume is pending does the chain below try each call-site key in order
            // and jump to the label just after that call. If no key matches, execution falls
            // through to the normal entry path.
            if (Recomp.HasPendingResume) {
                // Each key here equals the one passed to Recomp.TryResumeAt after the matching
                // call, which keeps the labels and the resume points aligned.
                if (Recomp.TakePendingResume(36178624u))    goto L0;
                else if (Recomp.TakePendingResume(36178634u)) goto L1;
                else if (Recomp.TakePendingResume(36178636u)) goto L2;
                else if (Recomp.TakePendingResume(36178642u)) goto L3;
                else if (Recomp.TakePendingResume(36178650u)) goto L4;
                else if (Recomp.TakePendingResume(36178654u)) goto L5;
                else if (Recomp.TakePendingResume(36178672u)) goto L6;
                else if (Recomp.TakePendingResume(36178682u)) goto L7;
                else if (Recomp.TakePendingResume(36178684u)) goto L8;
                else if (Recomp.TakePendingResume(36178690u)) goto L9;
                else if (Recomp.TakePendingResume(36178698u)) goto L10;
                else if (Recomp.TakePendingResume(36178702u)) goto L11;
                else if (Recomp.TakePendingResume(36178754u)) goto L12;
                else if (Recomp.TakePendingResume(36178766u)) goto L13;
                else if (Recomp.TakePendingResume(36178804u)) goto L14;
                else if (Recomp.TakePendingResume(36178840u)) goto L15;
                else if (Recomp.TakePendingResume(36178842u)) goto L16;
                else if (Recomp.TakePendingResume(36178910u)) goto L17;
                else if (Recomp.TakePendingResume(36178920u)) goto L18;
                else if (Recomp.TakePendingResume(36178924u)) goto L19;
                else if (Recomp.TakePendingResume(36178950u)) goto L20;
                else if (Recomp.TakePendingResume(36178976u)) goto L21;
                else if (Recomp.TakePendingResume(36178978u)) goto L22;
                else if (Recomp.TakePendingResume(36178994u)) goto L23;
                else if (Recomp.TakePendingResume(36179018u)) goto L24;
                else if (Recomp.TakePendingResume(36179034u)) goto L25;
                else if (Recomp.TakePendingResume(36179086u)) goto L26;
                else if (Recomp.TakePendingResume(36179100u)) goto L27;
                else if (Recomp.TakePendingResume(36179102u)) goto L28;
                else if (Recomp.TakePendingResume(36179150u)) goto L29;
                else if (Recomp.TakePendingResume(36179166u)) goto L30;
                else if (Recomp.TakePendingResume(36179170u)) goto L31;
                else if (Recomp.TakePendingResume(36179190u)) goto L32;
                else if (Recomp.TakePendingResume(36179192u)) goto L33;
                else if (Recomp.TakePendingResume(36179214u)) goto L34;
                else if (Recomp.TakePendingResume(36179224u)) goto L35;
                else if (Recomp.TakePendingResume(36179226u)) goto L36;
                else if (Recomp.TakePendingResume(36179232u)) goto L37;
                else if (Recomp.TakePendingResume(36179240u)) goto L38;
                else if (Recomp.TakePendingResume(36179244u)) goto L39;
                else if (Recomp.TakePendingResume(36179250u)) goto L40;
                else if (Recomp.TakePendingResume(36179270u)) goto L41;
                else if (Recomp.TakePendingResume(36179280u)) goto L42;
                else if (Recomp.TakePendingResume(36179282u)) goto L43;
                else if (Recomp.TakePendingResume(36179288u)) goto L44;
                else if (Recomp.TakePendingResume(36179296u)) goto L45;
                else if (Recomp.TakePendingResume(36179300u)) goto L46;
                else if (Recomp.TakePendingResume(36179336u)) goto L47;
                else if (Recomp.TakePendingResume(36179352u)) goto L48;
                else if (Recomp.TakePendingResume(36179356u)) goto L49;
                else if (Recomp.TakePendingResume(36179392u)) goto L50;
                else if (Recomp.TakePendingResume(36179396u)) goto L51;
                else if (Recomp.TakePendingResume(36179400u)) goto L52;
                else if (Recomp.TakePendingResume(36179430u)) goto L53;
                else if (Recomp.TakePendingResume(36179440u)) goto L54;
                else if (Recomp.TakePendingResume(36179442u)) goto L55;
                else if (Recomp.TakePendingResume(36179458u)) goto L56;
                else if (Recomp.TakePendingResume(36179468u)) goto L57;
                else if (Recomp.TakePendingResume(36179472u)) goto L58;
            }
            // Charges the fixed cost plus the fetches of the entry block before any instruction of
            // the block is modelled.
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(36178528u, 6, true) + CPUTiming.FetchCycles(36178560u, 16, true) + CPUTiming.FetchCycles(36178592u, 13, true);
            Recomp.NoteBlock(ctx, 36178548u);
            // Pending scheduler events run before the block when the cycle count has reached
            // NextEvent. The same check is repeated at the loop heads (L20, L29, L51) so that long
            // loops still let events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36178548u);
            uint useRr = (ctx.R13);
            // Pushes six words, R3–R7 and R14, below the old stack pointer in ascending register
            // order. The popped R14 slot at useR0 + 20 becomes the return address at the end.
            uint useR0 = (ctx.R13 -= 24U);
            Memory.Write32(useR0, ctx.R3);
            Memory.Write32(useR0 + 4U, ctx.R4);
            Memory.Write32(useR0 + 8U, ctx.R5);
            Memory.Write32(useR0 + 12U, ctx.R6);
            Memory.Write32(useR0 + 16U, ctx.R7);
            Memory.Write32(useR0 + 20U, ctx.R14);
            // Subtracts the cycles saved by doing the six stores as one sequential burst rather
            // than six separate accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(useR0, 6, true);
            (ctx.R13) -= 88U;
            // Charges the literal-pool read that loads the address of a 16-byte block into R3. The
            // 88 bytes just reserved hold all of the locals used below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179360u);
            (ctx.R3) = 36186156u;
            // The third argument (R2) is kept at sp+4. Later code reads it as the count that
            // bounds R5, and at L19 it stores count − 1 at sp+32 for the wrap-around.
            Memory.Write32((ctx.R13) + 4U, ctx.R2);
            (ctx.R2) = (ctx.R13) + 72U;
            (ctx.R6) = (ctx.R0);
            (ctx.R7) = (ctx.R1);
            // The two ldmia/stmia pairs below copy the 16-byte block at R3 into sp+72..sp+87,
            // eight bytes at a time, advancing both pointers by 8 after each pair.
            uint useRr1 = (ctx.R3);
            uint useR01 = (useRr1);
            (ctx.R0) = Memory.Read32(useR01);
            (ctx.R1) = Memory.Read32(useR01 + 4U);
            // Two reads in a row are charged as one sequential access, so the saving is subtracted
            // here.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(useR01, 2, false);
            (ctx.R3) = useRr1 + 8U;
            // R2 was set to sp+72 just above, so the first eight bytes land at sp+72.
            uint useRr2 = (ctx.R2);
            uint useR11 = (useRr2);
            Memory.Write32(useR11, ctx.R0);
            Memory.Write32(useR11 + 4U, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(useR11, 2, true);
            (ctx.R2) = useRr2 + 8U;
            // The second pair continues from the advanced pointers: source +8 to destination
            // sp+80.
            uint useRr3 = (ctx.R3);
            uint useR21 = (useRr3);
            (ctx.R0) = Memory.Read32(useR21);
            (ctx.R1) = Memory.Read32(useR21 + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(useR21, 2, false);
            (ctx.R3) = useRr3 + 8U;
            uint useRr4 = (ctx.R2);
            uint useR31 = (useRr4);
            Memory.Write32(useR31, ctx.R0);
            Memory.Write32(useR31 + 4U, ctx.R1);
            // After this, sp+72 holds four words. The entry for index R7 is read at sp+72 + R7*4
            // after L11.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(useR31, 2, true);
            (ctx.R2) = useRr4 + 8U;
            // Copies six halfwords from offsets 8..0x12 of the block at 36185976 into two
            // three-entry stack tables. Offsets 8, 0xA and 0xC go to sp+60..sp+64, and offsets
            // 0xE, 0x10 and 0x12 go to sp+66..sp+70.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179364u);
            (ctx.R2) = 36185976u;
            (ctx.R1) = (ctx.R13) + 60U;
            (ctx.R3) = Loads.Halfword((ctx.R2) + 0xEU);
            (ctx.R0) = (ctx.R13) + 64U;
            (ctx.R0) = (ctx.R0) + 2U;
            // R1 is sp+60, so +6 places offset 0xE at sp+66, the start of the second table.
            Memory.Write16((ctx.R1) + 6U, (ushort)(ctx.R3));
            (ctx.R3) = Loads.Halfword((ctx.R2) + 0x10U);
            (ctx.R5) = (ctx.R13) + 60U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179368u);
            (ctx.R4) = 36187168u;
            Memory.Write16((ctx.R1) + 8U, (ushort)(ctx.R3));
            (ctx.R3) = Loads.Halfword((ctx.R2) + 0x12U);
            Memory.Write16((ctx.R1) + 10U, (ushort)(ctx.R3));
            (ctx.R3) = Loads.Halfword((ctx.R2) + 8U);
            // Offset 8 becomes entry 0 of the first table at sp+60.
            Memory.Write16(ctx.R1, (ushort)(ctx.R3));
            (ctx.R3) = Loads.Halfword((ctx.R2) + 0xAU);
            Memory.Write16((ctx.R1) + 2U, (ushort)(ctx.R3));
            (ctx.R2) = Loads.Halfword((ctx.R2) + 0xCU);
            // The copy is finished. Next, R2 = R7*2 selects entry R7 in both tables: R1 from the
            // table at sp+66 and R0 from the table at sp+60, each read as a signed halfword.
            Memory.Write16((ctx.R1) + 4U, (ushort)(ctx.R2));
            (ctx.R2) = (ctx.R7) << 1;
            (ctx.R1) = Loads.SignedHalfword((ctx.R0) + (ctx.R2));
            (ctx.R0) = Loads.SignedHalfword((ctx.R5) + (ctx.R2));
            {
                // Compares R1 with 0. V computes to false when b is 0, so the branch condition Z
                // || N != V reduces to R1 <= 0 as a signed value.
                uint a = (ctx.R1);
                uint b = 0;
                uint result = a - b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            // Saves the signed entry from the sp+60 table at sp+12. It is reused at L5, and at L40
            // it is offset by 17 * R5.
            Memory.Write32((ctx.R13) + 12U, ctx.R0);
            // Non-positive values take the L2 path, which calls a different second helper with the
            // arguments in the other order. For example, R1 = -5 branches, and R1 = 3 falls
            // through.
            if((ctx.Z || ctx.N != ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(36178636u, true); goto L2; }
            // R1 > 0 path. The value is shifted left by 12 before FUN_020182C8. For example, 3
            // becomes 12288, and C receives bit 20 of the unshifted R1.
            Scheduler.Cycles += CPUTiming.FetchCycles(36178592u, 3, true);
            (ctx.R0) = (ctx.R1) << 12;
            ctx.N = (((int) (ctx.R0)) < 0);
            ctx.Z = ((ctx.R0) == 0);
            (ctx.C) = ((((ctx.R1) & (1048576u))) != 0);
            // Charges the branch to the callee, then sets R14 to the resume key plus 1. The set
            // bit 0 follows the Thumb return-address rule applied at the end of this method.
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36178625u;
            // Marks this call site as active for the duration of the call so that an unwind
            // started inside the callee can identify it.
            Recomp.PushActiveCall(36178624u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
                        // When the callee comes back while unwinding, the method continues at the
                        // following label only if this site's key is accepted. Otherwise it
                        // returns at once and leaves the rest of the unwind to its callers.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178624u)) return;
            L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 5, true);
            {
                // Copies the callee's result from R0 to R1. Adding 0 leaves the value unchanged
                // and makes the computed V false.
                uint a = (ctx.R0);
                uint b = 0;
                uint result = a + b;
                (ctx.V) = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R1) = result;
            }
            (ctx.R0) = 63u;
            {
                // 63 << 24 = 1056964608. C takes bit 8 of 63, which is 0.
                uint value = (ctx.R0) << 24;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R0) & (256u))) != 0);
                (ctx.R0) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 36178635u;
            Recomp.PushActiveCall(36178634u);
            // Called with R0 = 63 << 24 and R1 = the FUN_020182C8 result.
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178634u)) return;
            L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36178650u, true);
            // Skips the non-positive branch. Both branches meet at L4 with the helper result in
            // R0.
            goto L4;
            // R1 <= 0 path. It is the same shift and first call, but the result stays in R0 and
            // the constant goes to R1 for FUN_02019174.
            L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 3, true);
            (ctx.R0) = (ctx.R1) << 12;
            ctx.N = (((int) (ctx.R0)) < 0);
            ctx.Z = ((ctx.R0) == 0);
            (ctx.C) = ((((ctx.R1) & (1048576u))) != 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36178643u;
            Recomp.PushActiveCall(36178642u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178642u)) return;
            L3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 4, true);
            (ctx.R1) = 63u;
            {
                // R1 = 63 << 24, so FUN_02019174 receives the opposite argument order from
                // FUN_02018F44 on the other branch.
                uint value = (ctx.R1) << 24;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R1) & (256u))) != 0);
                (ctx.R1) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 36178651u;
            Recomp.PushActiveCall(36178650u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178650u)) return;
            // Both branches join here. FUN_020189D8 takes the R0 left by whichever second helper
            // ran.
            L4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 36178655u;
            Recomp.PushActiveCall(36178654u);
            // The result is stored at offset 56 of the structure whose address is the word at
            // 36187168 + 4. R4 still holds 36187168 at this point.
            FUN_020189D8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178654u)) return;
            L5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 1, true) + CPUTiming.FetchCycles(36178656u, 5, true);
            (ctx.R1) = Loads.Word((ctx.R4) + 4U);
            Memory.Write32((ctx.R1) + 56U, ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R13) + 12U);
            (ctx.R0) = (ctx.R0) + 192u;
            {
                // Tests the saved sp+60 entry plus 192 against 0. For example, -100 + 192 = 92
                // takes the positive path, while -192 + 192 = 0 goes to L8.
                uint a = (ctx.R0);
                uint b = 0;
                uint result = a - b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            // Same signed <= 0 test as before, selecting between the two helper orderings.
            if((ctx.Z || ctx.N != ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(36178684u, true); goto L8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36178656u, 3, true);
            {
                // The shift by 12 and the two-call chain repeat from the first half, now for the
                // sum held in R0.
                uint value = (ctx.R0) << 12;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R0) & (1048576u))) != 0);
                (ctx.R0) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36178673u;
            Recomp.PushActiveCall(36178672u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178672u)) return;
            L6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178656u, 5, true);
            {
                uint a = (ctx.R0);
                uint b = 0;
                uint result = a + b;
                (ctx.V) = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R1) = result;
            }
            (ctx.R0) = 63u;
            {
                uint value = (ctx.R0) << 24;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R0) & (256u))) != 0);
                (ctx.R0) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 36178683u;
            Recomp.PushActiveCall(36178682u);
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178682u)) return;
            L7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178656u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36178698u, true);
            goto L10;
            // Non-positive sum path, the mirror of L2.
            L8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178656u, 2, true) + CPUTiming.FetchCycles(36178688u, 1, true);
            {
                uint value = (ctx.R0) << 12;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R0) & (1048576u))) != 0);
                (ctx.R0) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36178691u;
            Recomp.PushActiveCall(36178690u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178690u)) return;
            L9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178688u, 4, true);
            (ctx.R1) = 63u;
            {
                uint value = (ctx.R1) << 24;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R1) & (256u))) != 0);
                (ctx.R1) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 36178699u;
            Recomp.PushActiveCall(36178698u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178698u)) return;
            // The join for the second chain. Its FUN_020189D8 result feeds L11.
            L10:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178688u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 36178703u;
            Recomp.PushActiveCall(36178702u);
            FUN_020189D8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178702u)) return;
            // Stores the second result at offset 60 of the same structure and 30 << 14 = 491520 at
            // offset 64. R5 is cleared to 0 as the starting selection, and R3 takes table entry R7
            // from sp+72.
            L11:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178688u, 9, true) + CPUTiming.FetchCycles(36178720u, 3, true);
            (ctx.R1) = Loads.Word((ctx.R4) + 4U);
            (ctx.R5) = 0;
            // R4 is still 36187168 here. It is overwritten with R3*4 on both paths below.
            Memory.Write32((ctx.R1) + 60U, ctx.R0);
            (ctx.R1) = 30u;
            (ctx.R0) = Loads.Word((ctx.R4) + 4U);
            (ctx.R1) = (ctx.R1) << 14;
            Memory.Write32((ctx.R0) + 64U, ctx.R1);
            (ctx.R1) = (ctx.R7) << 2;
            (ctx.R0) = (ctx.R13) + 72U;
            (ctx.R3) = Loads.Word((ctx.R0) + (ctx.R1));
            {
                // Only Z is computed, so the branch that follows tests just R7 == 3.
                uint a = (ctx.R7);
                uint b = 3u;
                uint result = a - b;
                ctx.Z = (result == 0);
            }
            // Indexes other than 3 go to L16, which edits a flag word instead of making the paired
            // FUN_0205A9C8 calls.
            if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36178842u, true); goto L16; }
            // R7 == 3 path. 93 << 2 = 372 is the offset of a word array in the R6 block. R4 = R3*4
            // is the byte index of the chosen entry within it.
            Scheduler.Cycles += CPUTiming.FetchCycles(36178720u, 13, true) + CPUTiming.FetchCycles(36178752u, 1, true);
            (ctx.R0) = 93u;
            (ctx.R0) = (ctx.R0) << 2;
            // sp+40 keeps 372. L14 lowers it to 364 and writes it back.
            Memory.Write32((ctx.R13) + 40U, ctx.R0);
            (ctx.R0) = (ctx.R6) + (ctx.R0);
            (ctx.R4) = (ctx.R3) << 2;
            // sp+28 = R6 + 372, the array base. It is reloaded before each access because calls
            // may change R0–R3.
            Memory.Write32((ctx.R13) + 28U, ctx.R0);
            {
                // R0 = R6 + 372 + R3*4, the address of the chosen word, which is stored at sp+8
                // for L55. The C and V flags are computed from the addition.
                uint a = (ctx.R0);
                uint b = (ctx.R4);
                uint result = a + b;
                ctx.C = (result) < (a);
                (ctx.V) = (((int) (((a) ^ (result)) & ((b) ^ (result)))) < 0);
                (ctx.R0) = result;
            }
            Memory.Write32((ctx.R13) + 8U, ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R13) + 28U);
            (ctx.R1) = 3u;
            (ctx.R0) = Loads.Word((ctx.R0) + (ctx.R4));
            (ctx.R2) = 1u;
            // Only N and Z come from loading R2 = 1. The call gets R0 = the array word, R1 = 3 and
            // R2 = 1.
            ctx.N = (((int) ((ctx.R2))) < 0);
            ctx.Z = (((ctx.R2)) == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
            ctx.R14 = 36178755u;
            Recomp.PushActiveCall(36178754u);
            FUN_0205A9C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178754u)) return;
            L12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178752u, 6, true);
            (ctx.R0) = Loads.Word((ctx.R13) + 28U);
            (ctx.R1) = 4u;
            (ctx.R0) = Loads.Word((ctx.R0) + (ctx.R4));
            (ctx.R2) = 1u;
            ctx.N = (((int) ((ctx.R2))) < 0);
            ctx.Z = (((ctx.R2)) == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
            ctx.R14 = 36178767u;
            Recomp.PushActiveCall(36178766u);
            // Second call with R1 = 4. L53 repeats both calls with R2 = 0 on the way out.
            FUN_0205A9C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178766u)) return;
            L13:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178752u, 9, true) + CPUTiming.FetchCycles(36178784u, 10, true);
            // Stores R5, which is 0, to the word at the fixed address 35250752.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179372u);
            (ctx.R0) = 35250752u;
            (ctx.R1) = Loads.Word((ctx.R13) + 28U);
            // Reaches a pointer through two loads: the word at entry + 156, then the word it
            // points to. Offset 16 of that target receives the word at R6 + 368 (372 − 4).
            Memory.Write32((ctx.R0), ctx.R5);
            (ctx.R1) = Loads.Word((ctx.R1) + (ctx.R4));
            (ctx.R0) = Loads.Word((ctx.R13) + 40U);
            (ctx.R1) = (ctx.R1) + 156U;
            (ctx.R1) = Loads.Word((ctx.R1));
            (ctx.R0) = (ctx.R0) - 4U;
            (ctx.R0) = Loads.Word((ctx.R6) + (ctx.R0));
            (ctx.R1) = Loads.Word((ctx.R1));
            Memory.Write32((ctx.R1) + 16U, ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R13) + 28U);
            (ctx.R0) = Loads.Word((ctx.R0) + (ctx.R4));
            (ctx.R0) = (ctx.R0) + 156U;
            (ctx.R0) = Loads.Word((ctx.R0));
            (ctx.R0) = Loads.Word((ctx.R0));
            {
                // The helper gets the address of offset 12 of the same target. Adding 12 also sets
                // all four flags.
                uint a = (ctx.R0);
                uint b = 12u;
                uint result = a + b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = result < a;
                ctx.V = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R0) = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33745192u, true);
            ctx.R14 = 36178805u;
            Recomp.PushActiveCall(36178804u);
            FUN_0202E928(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178804u)) return;
            L14:;
            // Lowers the offset to 364 (372 − 8) and stores it back at sp+40. The word at R6 + 364
            // is written at offset 24 of the same target.
            Scheduler.Cycles += CPUTiming.FetchCycles(36178784u, 6, true) + CPUTiming.FetchCycles(36178816u, 12, true);
            (ctx.R1) = Loads.Word((ctx.R13) + 28U);
            (ctx.R0) = Loads.Word((ctx.R13) + 40U);
            (ctx.R1) = Loads.Word((ctx.R1) + (ctx.R4));
            (ctx.R0) = (ctx.R0) - 8u;
            (ctx.R1) = (ctx.R1) + 156u;
            (ctx.R1) = Loads.Word((ctx.R1));
            Memory.Write32((ctx.R13) + 40U, ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R6) + (ctx.R0));
            (ctx.R1) = Loads.Word((ctx.R1));
            Memory.Write32((ctx.R1) + 24U, ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R13) + 28U);
            (ctx.R0) = Loads.Word((ctx.R0) + (ctx.R4));
            (ctx.R0) = (ctx.R0) + 156u;
            (ctx.R0) = Loads.Word((ctx.R0));
            (ctx.R0) = Loads.Word((ctx.R0));
            {
                // As at L13, the address of offset 20 is passed to FUN_0202E928.
                uint a = (ctx.R0);
                uint b = 20u;
                uint result = a + b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = result < a;
                ctx.V = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R0) = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33745192u, true);
            ctx.R14 = 36178841u;
            Recomp.PushActiveCall(36178840u);
            FUN_0202E928(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178840u)) return;
            L15:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178816u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36178920u, true);
            // Skips L16 and L17, which handle indexes other than 3.
            goto L18;
            // R7 != 3 path. It recomputes the array address R6 + 372 + R3*4, saves it at sp+8 for
            // L55, and keeps the entry itself at sp+48.
            L16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178816u, 3, true) + CPUTiming.FetchCycles(36178848u, 16, true) + CPUTiming.FetchCycles(36178880u, 7, true);
            (ctx.R0) = 93u;
            (ctx.R0) = (ctx.R0) << 2;
            (ctx.R4) = (ctx.R3) << 2;
            (ctx.R1) = (ctx.R6) + (ctx.R0);
            // sp+56 holds 372 as a scratch offset. It becomes 384 below if the entry test passes.
            Memory.Write32((ctx.R13) + 56U, ctx.R0);
            (ctx.R0) = (ctx.R1) + (ctx.R4);
            Memory.Write32((ctx.R13) + 8U, ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R1) + (ctx.R4));
            (ctx.R1) = Loads.Word((ctx.R13) + 56U);
            // The offset 372 + 44 = 416 is formed and used to read the word at entry + 416.
            Memory.Write32((ctx.R13) + 48U, ctx.R0);
            (ctx.R1) = (ctx.R1) + 44U;
            (ctx.R0) = Loads.Word((ctx.R0) + (ctx.R1));
            (ctx.R12) = (ctx.R0);
            (ctx.R0) = 8U;
            (ctx.R1) = (ctx.R12);
            (ctx.R1) = (ctx.R1) & ~(ctx.R0);
            (ctx.R12) = (ctx.R1);
            (ctx.R0) = Loads.Word((ctx.R13) + 56U);
            (ctx.R1) = Loads.Word((ctx.R13) + 48U);
            // sp+52 is written twice, first with 372 and then with 416. Only the last value
            // remains.
            Memory.Write32((ctx.R13) + 52U, ctx.R0);
            (ctx.R0) = (ctx.R0) + 44U;
            (ctx.R2) = (ctx.R12);
            Memory.Write32((ctx.R13) + 52U, ctx.R0);
            // Writes back the word at entry + 416 with bit 3 cleared. For example, 0x0F becomes
            // 0x07. L55 sets the bit again on exit.
            Memory.Write32((ctx.R1) + (ctx.R0), ctx.R2);
            {
                // Compares the table value R3, not R7, with 3.
                uint a = (ctx.R3);
                uint b = 3u;
                uint result = a - b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = a >= b;
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36178910u, true); goto L17; }
            // When the table value is 3, the word at R6 + 384 (372 + 12) is passed with R1 = 4 and
            // R2 = R5 = 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(36178880u, 8, true);
            (ctx.R0) = Loads.Word((ctx.R13) + 56U);
            (ctx.R1) = 4u;
            (ctx.R0) = (ctx.R0) + 12u;
            Memory.Write32((ctx.R13) + 56U, ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R6) + (ctx.R0));
            {
                uint a = (ctx.R5);
                uint b = 0;
                uint result = a + b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = result < a;
                ctx.V = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R2) = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
            ctx.R14 = 36178911u;
            Recomp.PushActiveCall(36178910u);
            FUN_0205A9C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178910u)) return;
            // Calls through a table. R0 is the object whose address is the word at 36187168 + 4,
            // and the target is the word at offset 44 of the table its first word points to.
            L17:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178880u, 1, true) + CPUTiming.FetchCycles(36178912u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179368u);
            (ctx.R0) = 36187168u;
            (ctx.R0) = Loads.Word((ctx.R0) + 4U);
            (ctx.R1) = Loads.Word((ctx.R0));
            (ctx.R1) = Loads.Word((ctx.R1) + 44U);
            uint r14Pending = (ctx.R1);
            ctx.R14 = 36178921u;
            // The branch cost depends on bit 0 of the target, which marks a Thumb target.
            Scheduler.Cycles += CPUTiming.JumpCycles(r14Pending, (r14Pending & 1) != 0);
            ctx.R14 = 36178921u;
            // Resolves the target through Recomp.LookupFunc at run time. No PushActiveCall bracket
            // is used here, but the resume key is still checked afterwards.
            Recomp.LookupFunc(r14Pending)(ctx);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178920u)) return;
            // Both index paths meet here. FUN_020249A8 is called with whatever R0 holds after the
            // previous step.
            L18:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178912u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 36178925u;
            Recomp.PushActiveCall(36178924u);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178924u)) return;
            // Sets up the loop locals: sp+16 = R6 + R3*4, sp+32 = count − 1, sp+36 = 1 << 19 =
            // 524288, and sp+44 = 372 − 20 = 352.
            L19:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178912u, 10, true) + CPUTiming.FetchCycles(36178944u, 3, true);
            (ctx.R0) = (ctx.R6) + (ctx.R4);
            Memory.Write32((ctx.R13) + 16U, ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R13) + 4U);
            (ctx.R0) = (ctx.R0) - 1u;
            // With count = 0, the value stored is 0xFFFFFFFF, which is -1 as a signed word.
            Memory.Write32((ctx.R13) + 32U, ctx.R0);
            (ctx.R0) = 1u;
            (ctx.R0) = (ctx.R0) << 19;
            Memory.Write32((ctx.R13) + 36U, ctx.R0);
            (ctx.R0) = 93u;
            (ctx.R0) = (ctx.R0) << 2;
            Memory.Write32((ctx.R13) + 44U, ctx.R0);
            (ctx.R0) = (ctx.R0) - 20u;
            // sp+44 is first written as 372 and then lowered to 352. L46 adds it to the entry
            // address.
            Memory.Write32((ctx.R13) + 44U, ctx.R0);
            // Loop head, reached again from L49. Pending events are checked here on each pass.
            L20:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178944u, 2, true);
            Recomp.NoteBlock(ctx, 36178950u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36178950u);
            {
                // Index 3 skips the whole step that moves R5, so R5 stays 0 for it.
                uint a = (ctx.R7);
                uint b = 3u;
                uint result = a - b;
                ctx.Z = (result == 0);
            }
            if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36179034u, true); goto L25; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36178944u, 7, true);
            // Reads the halfword at 34771358 and keeps bit value 64. The shift up by 16 and back
            // down leaves the low 16 bits of the result, which the Z test reads.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179376u);
            (ctx.R0) = 34771358u;
            (ctx.R1) = Loads.Halfword((ctx.R0));
            (ctx.R0) = 64u;
            (ctx.R0) = (ctx.R0) & (ctx.R1);
            (ctx.R0) = (ctx.R0) << 16;
            uint value1 = (ctx.R0) >> 16;
            ctx.Z = (value1 == 0);
            (ctx.R0) = value1;
            // With the bit clear, the step goes straight to the bit 128 test at L23.
            if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36178994u, true); goto L23; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36178944u, 2, true);
            {
                // Signed test of R5 <= 0. Zero or negative values wrap to count − 1 at L21 instead
                // of being decremented.
                uint a = (ctx.R5);
                uint b = 0;
                uint result = a - b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = a >= b;
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            if((ctx.Z || ctx.N != ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(36178976u, true); goto L21; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36178944u, 2, true);
            {
                // R5 > 0: decrements. For example, 2 becomes 1.
                uint a = (ctx.R5);
                uint b = 1u;
                uint result = a - b;
                (ctx.C) = a >= b;
                (ctx.V) = (((int) ((a ^ b) & (a ^ result))) < 0);
                (ctx.R5) = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(36178978u, true);
            goto L22;
            // Wrap case. With count 4 and R5 = 0, R5 becomes 3.
            L21:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178976u, 1, true);
            ctx.R5 = Loads.Word((ctx.R13) + 32U);
            // Builds the call FUN_020CCAA0(150, 0, 0, 16) with 0 as the fifth argument at [sp].
            // The same call follows a move in either direction.
            L22:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178976u, 8, true);
            (ctx.R0) = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            (ctx.R0) = 150u;
            (ctx.R1) = 0;
            (ctx.R2) = 0;
            uint value2 = 16u;
            ctx.N = (((int) (value2)) < 0);
            ctx.Z = (value2 == 0);
            (ctx.R3) = value2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36178995u;
            Recomp.PushActiveCall(36178994u);
            FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178994u)) return;
            // Runs after the bit 64 step as well, so both bits set in one pass move R5 down and
            // then back up.
            L23:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36178976u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179376u);
            (ctx.R0) = 34771358u;
            (ctx.R1) = Loads.Halfword((ctx.R0));
            (ctx.R0) = 128u;
            (ctx.R0) = (ctx.R0) & (ctx.R1);
            (ctx.R0) = (ctx.R0) << 16;
            uint value3 = (ctx.R0) >> 16;
            ctx.Z = (value3 == 0);
            (ctx.R0) = value3;
            // With bit value 128 clear, no upward move happens and the loop goes to L25.
            if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36179034u, true); goto L25; }
            // Increments R5 and compares it with the count at sp+4. As a signed comparison, R5 <
            // count keeps the value.
            Scheduler.Cycles += CPUTiming.FetchCycles(36179008u, 4, true);
            (ctx.R0) = Loads.Word((ctx.R13) + 4U);
            (ctx.R5) = (ctx.R5) + 1u;
            {
                uint a = (ctx.R5);
                uint b = (ctx.R0);
                uint result = a - b;
                ctx.N = (((int) (result)) < 0);
                ctx.C = a >= b;
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            // Otherwise R5 wraps to 0. For example, with count 4, R5 = 3 becomes 4, which is not <
            // 4, so R5 becomes 0.
            if((ctx.N != ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(36179018u, true); goto L24; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179008u, 1, true);
            ctx.R5 = 0;
            L24:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179008u, 8, true);
            (ctx.R0) = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            (ctx.R0) = 150u;
            (ctx.R1) = 0;
            (ctx.R2) = 0;
            uint value4 = 16u;
            ctx.N = (((int) (value4)) < 0);
            ctx.Z = (value4 == 0);
            (ctx.R3) = value4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36179035u;
            Recomp.PushActiveCall(36179034u);
            FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179034u)) return;
            // Reads the halfword at 34771354. The value is kept in R0 so that L28 can test bit
            // value 2 without reading it again.
            L25:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179008u, 3, true) + CPUTiming.FetchCycles(36179040u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179380u);
            (ctx.R0) = 34771354u;
            (ctx.R1) = 1u;
            (ctx.R0) = Loads.Halfword((ctx.R0));
            (ctx.R1) = (ctx.R1) & (ctx.R0);
            (ctx.R1) = (ctx.R1) << 16;
            uint value5 = (ctx.R1) >> 16;
            ctx.Z = (value5 == 0);
            (ctx.R1) = value5;
            // Bit value 1 clear leads to the bit 2 test. Bit value 1 set ends the loop with R5 as
            // the result.
            if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36179102u, true); goto L28; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179040u, 2, true);
            {
                uint a = (ctx.R7);
                uint b = 3u;
                uint result = a - b;
                ctx.Z = (result == 0);
                ctx.C = a >= b;
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            // Only index 3 does the extra store-and-call step before the exit call.
            if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36179086u, true); goto L26; }
            // Writes the word at R6 + 356 (372 − 16) to offset 16 of the two-load target of the
            // entry, then passes offset 12 to FUN_0202E928.
            Scheduler.Cycles += CPUTiming.FetchCycles(36179040u, 10, true) + CPUTiming.FetchCycles(36179072u, 7, true);
            (ctx.R0) = 93u;
            (ctx.R0) = (ctx.R0) << 2;
            (ctx.R1) = (ctx.R6) + (ctx.R0);
            (ctx.R2) = Loads.Word((ctx.R1) + (ctx.R4));
            (ctx.R0) = (ctx.R0) - 16u;
            (ctx.R2) = (ctx.R2) + 156u;
            (ctx.R2) = Loads.Word((ctx.R2));
            (ctx.R0) = Loads.Word((ctx.R6) + (ctx.R0));
            (ctx.R2) = Loads.Word((ctx.R2));
            Memory.Write32((ctx.R2) + 16U, ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R1) + (ctx.R4));
            (ctx.R0) = (ctx.R0) + 156u;
            (ctx.R0) = Loads.Word((ctx.R0));
            (ctx.R0) = Loads.Word((ctx.R0));
            {
                uint a = (ctx.R0);
                uint b = 12u;
                uint result = a + b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = result < a;
                ctx.V = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R0) = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33745192u, true);
            ctx.R14 = 36179087u;
            Recomp.PushActiveCall(36179086u);
            FUN_0202E928(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179086u)) return;
            // Exit call FUN_020CCAA0(39, 0, 0, 16) with 0 at [sp].
            L26:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179072u, 7, true);
            (ctx.R1) = 0;
            (ctx.R0) = 39u;
            (ctx.R2) = 0;
            uint value6 = 16u;
            ctx.N = (((int) (value6)) < 0);
            ctx.Z = (value6 == 0);
            (ctx.R3) = value6;
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36179101u;
            Recomp.PushActiveCall(36179100u);
            FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179100u)) return;
            L27:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179072u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36179392u, true);
            // Leaves the loop with R5 unchanged. L58 returns it in R0.
            goto L50;
            // R0 still holds the halfword from 34771354, and this tests bit value 2.
            L28:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179072u, 1, true) + CPUTiming.FetchCycles(36179104u, 4, true);
            (ctx.R1) = 2u;
            (ctx.R0) = (ctx.R0) & (ctx.R1);
            (ctx.R0) = (ctx.R0) << 16;
            uint value7 = (ctx.R0) >> 16;
            ctx.Z = (value7 == 0);
            (ctx.R0) = value7;
            // Bit value 2 clear goes to L40, which repositions and then goes round the loop again.
            if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36179250u, true); goto L40; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179104u, 2, true);
            {
                uint a = (ctx.R7);
                uint b = 3u;
                uint result = a - b;
                ctx.Z = (result == 0);
            }
            // Index 3 does one store and call before L29. Index 1 and other indexes branch to L31.
            if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36179170u, true); goto L31; }
            // Writes the word at R6 + 360 (372 − 12) to offset 24 of the target, then passes
            // offset 20 to FUN_0202E928.
            Scheduler.Cycles += CPUTiming.FetchCycles(36179104u, 10, true) + CPUTiming.FetchCycles(36179136u, 7, true);
            (ctx.R0) = 93u;
            (ctx.R0) = (ctx.R0) << 2;
            (ctx.R1) = (ctx.R6) + (ctx.R0);
            (ctx.R2) = Loads.Word((ctx.R1) + (ctx.R4));
            (ctx.R0) = (ctx.R0) - 12u;
            (ctx.R2) = (ctx.R2) + 156u;
            (ctx.R2) = Loads.Word((ctx.R2));
            (ctx.R0) = Loads.Word((ctx.R6) + (ctx.R0));
            (ctx.R2) = Loads.Word((ctx.R2));
            Memory.Write32((ctx.R2) + 24U, ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R1) + (ctx.R4));
            (ctx.R0) = (ctx.R0) + 156u;
            (ctx.R0) = Loads.Word((ctx.R0));
            (ctx.R0) = Loads.Word((ctx.R0));
            {
                uint a = (ctx.R0);
                uint b = 20u;
                uint result = a + b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = result < a;
                ctx.V = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R0) = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33745192u, true);
            ctx.R14 = 36179151u;
            Recomp.PushActiveCall(36179150u);
            FUN_0202E928(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179150u)) return;
            // Exit call for bit value 2. It is reached from the index 3 step and from L39 after
            // the other indexes reposition.
            L29:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179136u, 8, true);
            Recomp.NoteBlock(ctx, 36179150u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36179150u);
            (ctx.R1) = 0;
            (ctx.R0) = 40u;
            (ctx.R2) = 0;
            (ctx.R3) = 16u;
            Memory.Write32(ctx.R13, ctx.R1);
            // R5 is loaded with 16, which L30 turns into the return value.
            uint value8 = 16u;
            ctx.N = (((int) (value8)) < 0);
            ctx.Z = (value8 == 0);
            (ctx.R5) = value8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36179167u;
            Recomp.PushActiveCall(36179166u);
            FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179166u)) return;
            L30:;
            // 16 − 17 = 0xFFFFFFFF, so this exit returns -1 in R0.
            Scheduler.Cycles += CPUTiming.FetchCycles(36179136u, 1, true) + CPUTiming.FetchCycles(36179168u, 1, true);
            {
                uint a = (ctx.R5);
                uint b = 17u;
                uint result = a - b;
                (ctx.C) = a >= b;
                (ctx.V) = (((int) ((a ^ b) & (a ^ result))) < 0);
                (ctx.R5) = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(36179392u, true);
            goto L50;
            // Index 1 makes one FUN_020CCAA0(41, …) call and continues at L40 without leaving the
            // loop.
            L31:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179168u, 2, true);
            {
                uint a = (ctx.R7);
                uint b = 1u;
                uint result = a - b;
                ctx.Z = (result == 0);
                ctx.C = a >= b;
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36179192u, true); goto L33; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179168u, 8, true);
            (ctx.R0) = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            (ctx.R0) = 41u;
            (ctx.R1) = 0;
            (ctx.R2) = 0;
            uint value9 = 16u;
            ctx.N = (((int) (value9)) < 0);
            ctx.Z = (value9 == 0);
            (ctx.R3) = value9;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 36179191u;
            Recomp.PushActiveCall(36179190u);
            FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179190u)) return;
            L32:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179168u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36179250u, true);
            goto L40;
            // Other indexes add 17 and then 192 to the saved value at sp+12, and both sums are
            // written back. For example, 10 becomes 219. The two-helper chain is repeated before
            // the exit at L29.
            L33:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179168u, 4, true) + CPUTiming.FetchCycles(36179200u, 4, true);
            (ctx.R0) = Loads.Word((ctx.R13) + 12U);
            // R5 temporarily holds 36187168 for the store at L39. L29 overwrites it with 16.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179368u);
            (ctx.R5) = 36187168u;
            (ctx.R0) = (ctx.R0) + 17u;
            Memory.Write32((ctx.R13) + 12U, ctx.R0);
            (ctx.R0) = (ctx.R0) + 192u;
            Memory.Write32((ctx.R13) + 12U, ctx.R0);
            {
                uint a = (ctx.R0);
                uint b = 0;
                uint result = a - b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            // Signed <= 0 test on the updated sum, as in the earlier chains.
            if((ctx.Z || ctx.N != ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(36179226u, true); goto L36; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179200u, 3, true);
            {
                uint value = (ctx.R0) << 12;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R0) & (1048576u))) != 0);
                (ctx.R0) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36179215u;
            Recomp.PushActiveCall(36179214u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179214u)) return;
            L34:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179200u, 5, true);
            {
                uint a = (ctx.R0);
                uint b = 0;
                uint result = a + b;
                (ctx.V) = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R1) = result;
            }
            (ctx.R0) = 63u;
            {
                uint value = (ctx.R0) << 24;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R0) & (256u))) != 0);
                (ctx.R0) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 36179225u;
            Recomp.PushActiveCall(36179224u);
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179224u)) return;
            L35:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179200u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36179240u, true);
            goto L38;
            L36:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179200u, 3, true);
            {
                uint value = (ctx.R0) << 12;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R0) & (1048576u))) != 0);
                (ctx.R0) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36179233u;
            Recomp.PushActiveCall(36179232u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179232u)) return;
            L37:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179232u, 4, true);
            (ctx.R1) = 63u;
            {
                uint value = (ctx.R1) << 24;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R1) & (256u))) != 0);
                (ctx.R1) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 36179241u;
            Recomp.PushActiveCall(36179240u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179240u)) return;
            L38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179232u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 36179245u;
            Recomp.PushActiveCall(36179244u);
            FUN_020189D8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179244u)) return;
            L39:;
            // The result goes to offset 60 of the structure at the word 36187168 + 4, and then the
            // exit sequence starting at L29 runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(36179232u, 3, true);
            (ctx.R1) = Loads.Word((ctx.R5) + 4U);
            Memory.Write32((ctx.R1) + 60U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(36179150u, true);
            goto L29;
            // R0 = sp+12 + R5*16 + R5 + 192 = sp+12 + 17*R5 + 192. For example, sp+12 = 10 and R5
            // = 2 give 10 + 34 + 192 = 236, which is positive.
            L40:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179232u, 7, true);
            (ctx.R0) = (ctx.R5) << 4;
            (ctx.R1) = (ctx.R5) + (ctx.R0);
            (ctx.R0) = Loads.Word((ctx.R13) + 12U);
            (ctx.R0) = (ctx.R0) + (ctx.R1);
            (ctx.R0) = (ctx.R0) + 192u;
            {
                uint a = (ctx.R0);
                uint b = 0;
                uint result = a - b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            // Same signed split into the two helper orderings as before.
            if((ctx.Z || ctx.N != ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(36179282u, true); goto L43; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179264u, 3, true);
            {
                uint value = (ctx.R0) << 12;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R0) & (1048576u))) != 0);
                (ctx.R0) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36179271u;
            Recomp.PushActiveCall(36179270u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179270u)) return;
            L41:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179264u, 5, true);
            {
                uint a = (ctx.R0);
                uint b = 0;
                uint result = a + b;
                (ctx.V) = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R1) = result;
            }
            (ctx.R0) = 63u;
            {
                uint value = (ctx.R0) << 24;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R0) & (256u))) != 0);
                (ctx.R0) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 36179281u;
            Recomp.PushActiveCall(36179280u);
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179280u)) return;
            L42:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179264u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36179296u, true);
            goto L45;
            L43:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179264u, 3, true);
            {
                uint value = (ctx.R0) << 12;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R0) & (1048576u))) != 0);
                (ctx.R0) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 36179289u;
            Recomp.PushActiveCall(36179288u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179288u)) return;
            L44:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179264u, 4, true);
            (ctx.R1) = 63u;
            {
                uint value = (ctx.R1) << 24;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R1) & (256u))) != 0);
                (ctx.R1) = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 36179297u;
            Recomp.PushActiveCall(36179296u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179296u)) return;
            L45:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179296u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 36179301u;
            Recomp.PushActiveCall(36179300u);
            FUN_020189D8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179300u)) return;
            L46:;
            // Stores the positioned value at offset 60 of the structure. The R7 == 3 comparison is
            // made first so that its flags survive the load and store.
            Scheduler.Cycles += CPUTiming.FetchCycles(36179296u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179368u);
            (ctx.R1) = 36187168u;
            {
                uint a = (ctx.R7);
                uint b = 3u;
                uint result = a - b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = a >= b;
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            (ctx.R1) = Loads.Word((ctx.R1) + 4U);
            Memory.Write32((ctx.R1) + 60U, ctx.R0);
            // Index 3 skips the FUN_01FF8764 call and the three stores at L47.
            if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36179352u, true); goto L48; }
            // R0 = entry + 352, where the entry is read at sp+16 + 372 and 352 comes from sp+44.
            // The call gets R1 = 4096, R2 = 0xFFFFF000 and R3 = 4096.
            Scheduler.Cycles += CPUTiming.FetchCycles(36179296u, 9, true) + CPUTiming.FetchCycles(36179328u, 4, true);
            (ctx.R0) = 93u;
            (ctx.R1) = Loads.Word((ctx.R13) + 16U);
            (ctx.R0) = (ctx.R0) << 2;
            (ctx.R1) = Loads.Word((ctx.R1) + (ctx.R0));
            (ctx.R0) = Loads.Word((ctx.R13) + 44U);
            // 4294963200 is 0xFFFFF000, which is -4096 as a signed word.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179384u);
            (ctx.R2) = 4294963200u;
            (ctx.R0) = (ctx.R1) + (ctx.R0);
            (ctx.R1) = 1u;
            (ctx.R1) = (ctx.R1) << 12;
            Memory.Write32((ctx.R13) + 20U, ctx.R0);
            {
                uint a = (ctx.R1);
                uint b = 0;
                uint result = a + b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = result < a;
                ctx.V = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R3) = result;
            }
            // This call charges a flat 2 cycles instead of a JumpCycles cost.
            Scheduler.Cycles += 2;
            ctx.R14 = 36179337u;
            Recomp.PushActiveCall(36179336u);
            FUN_01FF8764(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179336u)) return;
            // Writes three words into the block at entry + 352 saved at sp+20: 524288 at +36,
            // 1368064 at +40, and 50 << 12 = 204800 at +44.
            L47:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179328u, 8, true);
            (ctx.R1) = Loads.Word((ctx.R13) + 36U);
            (ctx.R0) = Loads.Word((ctx.R13) + 20U);
            Memory.Write32((ctx.R0) + 36U, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179388u);
            (ctx.R1) = 1368064u;
            Memory.Write32((ctx.R0) + 40U, ctx.R1);
            (ctx.R1) = 50u;
            {
                uint value = (ctx.R1) << 12;
                ctx.N = (((int) (value)) < 0);
                ctx.Z = (value == 0);
                (ctx.C) = ((((ctx.R1) & (1048576u))) != 0);
                (ctx.R1) = value;
            }
            Memory.Write32((ctx.R0) + 44U, ctx.R1);
            // Each pass ends with FUN_020249A8 and then goes back to L20.
            L48:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179328u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 36179357u;
            Recomp.PushActiveCall(36179356u);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179356u)) return;
            L49:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179328u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36178950u, true);
            goto L20;
            // Exit sequence. sp+24 is a counter cleared to 0.
            L50:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179392u, 2, true);
            uint value10 = 0;
            ctx.N = (((int) (value10)) < 0);
            ctx.Z = (value10 == 0);
            (ctx.R0) = value10;
            Memory.Write32((ctx.R13) + 24U, ctx.R0);
            // Loop head for the exit wait, which checks for events on each pass.
            L51:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179392u, 2, true);
            Recomp.NoteBlock(ctx, 36179396u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36179396u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 36179401u;
            Recomp.PushActiveCall(36179400u);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179400u)) return;
            L52:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179392u, 5, true);
            (ctx.R0) = Loads.Word((ctx.R13) + 24U);
            (ctx.R0) = (ctx.R0) + 1u;
            Memory.Write32((ctx.R13) + 24U, ctx.R0);
            {
                // Loops while the counter is < 2 (signed), so FUN_020249A8 runs twice. For
                // example, the counter goes 0 → 1 and loops, then 1 → 2 and stops.
                uint a = (ctx.R0);
                uint b = 2u;
                uint result = a - b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = a >= b;
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            if((ctx.N != ctx.V)) { Scheduler.Cycles += CPUTiming.JumpCycles(36179396u, true); goto L51; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179392u, 2, true);
            {
                uint a = (ctx.R7);
                uint b = 3u;
                uint result = a - b;
                ctx.Z = (result == 0);
                ctx.V = (((int) ((a ^ b) & (a ^ result))) < 0);
            }
            // Undoes the setup done for the chosen index: index 3 repeats the paired calls, and
            // other indexes set the bit again at L55.
            if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36179442u, true); goto L55; }
            // R6 is advanced by 372 here, so R6 + R4 addresses the entry directly.
            Scheduler.Cycles += CPUTiming.FetchCycles(36179392u, 5, true) + CPUTiming.FetchCycles(36179424u, 3, true);
            (ctx.R0) = 93u;
            (ctx.R0) = (ctx.R0) << 2;
            {
                uint a = (ctx.R6);
                uint b = (ctx.R0);
                uint result = a + b;
                ctx.C = result < a;
                ctx.V = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R6) = result;
            }
            (ctx.R0) = Loads.Word((ctx.R6) + (ctx.R4));
            (ctx.R1) = 3u;
            // The same two calls as after L11, with R1 = 3 and then 4, but with R2 = 0 instead of
            // 1.
            uint value11 = 0;
            ctx.N = (((int) (value11)) < 0);
            ctx.Z = (value11 == 0);
            (ctx.R2) = value11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
            ctx.R14 = 36179431u;
            Recomp.PushActiveCall(36179430u);
            FUN_0205A9C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179430u)) return;
            L53:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179424u, 5, true);
            (ctx.R0) = Loads.Word((ctx.R6) + (ctx.R4));
            (ctx.R1) = 4u;
            uint value12 = 0;
            ctx.N = (((int) (value12)) < 0);
            ctx.Z = (value12 == 0);
            (ctx.R2) = value12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
            ctx.R14 = 36179441u;
            Recomp.PushActiveCall(36179440u);
            FUN_0205A9C8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179440u)) return;
            L54:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179424u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36179458u, true);
            goto L56;
            // Reloads the entry address saved at sp+8 and sets bit 3 in the word at entry + 416,
            // reversing the clear done at L16.
            L55:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179424u, 7, true) + CPUTiming.FetchCycles(36179456u, 1, true);
            (ctx.R0) = Loads.Word((ctx.R13) + 8U);
            (ctx.R1) = 26u;
            (ctx.R3) = Loads.Word((ctx.R0));
            {
                // 26 << 4 = 416. C receives bit 28 of 26, which is 0.
                uint value = (ctx.R1) << 4;
                ctx.C = ((((ctx.R1) & (268435456u))) != 0);
                (ctx.R1) = value;
            }
            (ctx.R2) = Loads.Word((ctx.R3) + (ctx.R1));
            (ctx.R0) = 8U;
            (ctx.R0) = (ctx.R0) | (ctx.R2);
            ctx.N = (((int) (ctx.R0)) < 0);
            ctx.Z = (ctx.R0) == 0;
            Memory.Write32((ctx.R3) + (ctx.R1), ctx.R0);
            // Same indirect call as at L17, but through slot 24 of the object's table.
            L56:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179456u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179480u);
            (ctx.R0) = 36187168u;
            (ctx.R0) = Loads.Word((ctx.R0) + 4U);
            (ctx.R1) = Loads.Word((ctx.R0));
            (ctx.R1) = Loads.Word((ctx.R1) + 24U);
            uint r14Pending1 = (ctx.R1);
            ctx.R14 = 36179469u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14Pending1, (r14Pending1 & 1) != 0);
            ctx.R14 = 36179469u;
            Recomp.LookupFunc(r14Pending1)(ctx);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179468u)) return;
            L57:;
            Scheduler.Cycles += CPUTiming.FetchCycles(36179456u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 36179473u;
            Recomp.PushActiveCall(36179472u);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179472u)) return;
            // The selection R5 becomes the return value in R0, and the flags are set from it.
            L58:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36179456u, 3, true);
            {
                uint a = (ctx.R5);
                uint b = 0;
                uint result = a + b;
                ctx.N = (((int) (result)) < 0);
                ctx.Z = (result == 0);
                ctx.C = result < a;
                ctx.V = (((int) ((a ^ result) & (b ^ result))) < 0);
                (ctx.R0) = result;
            }
            (ctx.R13) += 88U;
            // Releases the 88-byte frame and pops R3–R7 from the six saved words. The saved R14
            // slot is read into stackVal rather than into a register.
            uint useRr5 = (ctx.R13);
            uint useR61 = (useRr5);
            (ctx.R3) = Memory.Read32(useR61);
            (ctx.R4) = Memory.Read32(useR61 + 4U);
            (ctx.R5) = Memory.Read32(useR61 + 8U);
            (ctx.R6) = Memory.Read32(useR61 + 12U);
            (ctx.R7) = Memory.Read32(useR61 + 16U);
            uint stackVal = Memory.Read32(useR61 + 20U);
            // Subtracts the saving for the six sequential reads, as at entry.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(useR61, 6, false);
            (ctx.R13) = useRr5 + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(stackVal, (stackVal & 1) != 0);
            // A return address equal to the entry R14 is a plain return. Any other value is
            // treated as a jump target.
            if((stackVal & ~1U) != sl) {
                uint useStackPC = stackVal & ~1U;
                // Nested range checks narrow the target down to a small switch that jumps to the
                // matching label inside this method.
                if (useStackPC <= 36179086) {
                    if (useStackPC <= 36178920) {
                        if (useStackPC <= 36178684) {
                            switch (useStackPC) {
                                case 36178636: goto L2;
                                case 36178650: goto L4;
                                case 36178684: goto L8;
                            }
                        } else if (useStackPC <= 36178842) {
                            switch (useStackPC) {
                                case 36178698: goto L10;
                                case 36178842: goto L16;
                            }
                        } else {
                            switch (useStackPC) {
                                case 36178910: goto L17;
                                case 36178920: goto L18;
                            }
                        }
                    } else if (useStackPC <= 36178978) {
                        switch (useStackPC) {
                            case 36178950: goto L20;
                            case 36178976: goto L21;
                            case 36178978: goto L22;
                        }
                    } else if (useStackPC <= 36179018) {
                        switch (useStackPC) {
                            case 36178994: goto L23;
                            case 36179018: goto L24;
                        }
                    } else {
                        switch (useStackPC) {
                            case 36179034: goto L25;
                            case 36179086: goto L26;
                        }
                    }
                } else if (useStackPC <= 36179250) {
                    if (useStackPC <= 36179170) {
                        switch (useStackPC) {
                            case 36179102: goto L28;
                            case 36179150: goto L29;
                            case 36179170: goto L31;
                        }
                    } else if (useStackPC <= 36179226) {
                        switch (useStackPC) {
                            case 36179192: goto L33;
                            case 36179226: goto L36;
                        }
                    } else {
                        switch (useStackPC) {
                            case 36179240: goto L38;
                            case 36179250: goto L40;
                        }
                    }
                } else if (useStackPC <= 36179392) {
                    if (useStackPC <= 36179296) {
                        switch (useStackPC) {
                            case 36179282: goto L43;
                            case 36179296: goto L45;
                        }
                    } else {
                        switch (useStackPC) {
                            case 36179352: goto L48;
                            case 36179392: goto L50;
                        }
                    }
                } else if (useStackPC <= 36179442) {
                    switch (useStackPC) {
                        case 36179396: goto L51;
                        case 36179442: goto L55;
                    }
                } else {
                    switch (useStackPC) {
                        case 36179458: goto L56;
                        case 36179468: goto L57;
                    }
                }
                // A target inside the 934-value window starting at 36178550 that matches no label
                // raises Recomp.JumpError. Because the subtraction is unsigned, lower addresses
                // wrap to large values and fail the test.
                if ((stackVal & ~1U) - 36178550U < 934U) throw Recomp.JumpError("OV1_FUN_02280A74", 36179476U, stackVal);
                // For targets outside the window, the current R14 is kept before
                // Recomp.IndirectJump runs the target, and Recomp.TailJump then gets that value
                // together with the entry return address.
                uint end = ctx.R14;
                Recomp.IndirectJump(ctx, stackVal);
                Recomp.TailJump(ctx, end, sl);
            }
            // Bit 5 of CPSR (mask 0xFFFFFFDF clears it) is set from bit 0 of the return address.
            // For example, the return address = 0x...1 selects Thumb state and an even return
            // address selects ARM state for the code that runs next.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((stackVal & 1) << 5), 0xFF);
        }
    }
}
